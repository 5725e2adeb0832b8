using System.Windows.Forms;

namespace IxriTro
{
    /// <summary>
    /// The application message filter the main window installs at its start. Every message is
    /// passed on to its control.
    /// </summary>
    public class AMFilter : IMessageFilter
    {
        SDM_Form form;

        public AMFilter(SDM_Form _form)
        {
            form = _form;
        }

        public bool PreFilterMessage(ref Message m)
        {
            return false;
        }
    }
}
