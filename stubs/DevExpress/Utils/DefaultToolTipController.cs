// Stand-in for DevExpress (not served by any registry here): the component that holds the
// application's default tooltip controller.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController() { }
        public DefaultToolTipController(IContainer container) { container?.Add(this); }

        public ToolTipController DefaultController => ToolTipController.DefaultController;

        public void SetAllowHtmlText(Control control, DefaultBoolean value) { }
    }
}
