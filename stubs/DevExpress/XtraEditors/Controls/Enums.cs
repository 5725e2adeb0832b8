// Stand-in for DevExpress (not served by any registry here): the DevExpress.XtraEditors.Controls
// enumerations the code uses.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, SpinUp, SpinDown, Close, OK, Delete }

    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}
