// Stand-in for DevExpress (not served by any registry here): the DevExpress.XtraEditors
// enumerations the code uses.
namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum MessageBeepSound { None, Asterisk, Beep, Exclamation, Hand, Information, Question, Warning, Error }
}
