// Stand-in for DevExpress (not served by any registry here): grid and vertical grid namespaces
// that IxriTro's files import but use no type of; each exists through one internal marker type.
namespace DevExpress.XtraGrid.Views.BandedGrid { internal static class GridNamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Card { internal static class GridNamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class GridNamespaceMarker { } }
namespace DevExpress.XtraVerticalGrid.Handler { internal static class GridNamespaceMarker { } }
