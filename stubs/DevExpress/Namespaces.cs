// Stand-in for DevExpress (WinForms control suite, not served by any registry here).
// Namespaces that IxriTro's files import: each exists here through one internal marker type
// until the stand-in's controls fill it.
namespace DevExpress.XtraEditors.ButtonPanel { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Columns { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid { internal static class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Layout { internal static class NamespaceMarker { } }
