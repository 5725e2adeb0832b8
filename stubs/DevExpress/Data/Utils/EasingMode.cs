// Stand-in for DevExpress (not served by any registry here): the easing of animated transitions.
namespace DevExpress.Data.Utils
{
    public enum EasingMode { EaseIn, EaseOut, EaseInOut }
}
