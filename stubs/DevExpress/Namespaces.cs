// Stand-in for DevExpress (WinForms control suite, not served by any registry here).
// Namespaces that IxriTro's files import but use no type of: each exists here through one internal
// marker type (DevExpress.Utils.Design exists through its SmartTag child).
namespace DevExpress.Sparkline { internal static class NamespaceMarker { } }
namespace DevExpress.UserSkins { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Design.SmartTag { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.ButtonPanel { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Customization { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Popup { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting { internal static class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Commands { internal static class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Layout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Model { internal static class NamespaceMarker { } }
namespace DevExpress.XtraSpellChecker { internal static class NamespaceMarker { } }
