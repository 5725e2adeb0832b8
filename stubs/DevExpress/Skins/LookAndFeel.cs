// Stand-in for DevExpress look-and-feel (DevExpress is not served by any registry here): the
// application's chosen skin, by name.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; private set; } = "Office White";

        public void SetSkinStyle(string skinName, string paletteName)
        {
            SkinName = skinName;
        }
    }

    public class DefaultLookAndFeel : System.ComponentModel.Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(System.ComponentModel.IContainer container) { container?.Add(this); }

        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}
