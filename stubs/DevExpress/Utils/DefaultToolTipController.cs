// Stand-in for DevExpress (not served by any registry here): the component that holds the
// application's default tooltip controller.
using System.ComponentModel;

namespace DevExpress.Utils
{
    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController() { }
        public DefaultToolTipController(IContainer container) { container?.Add(this); }

        public ToolTipController DefaultController => ToolTipController.DefaultController;
    }
}
