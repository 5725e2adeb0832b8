// Stand-in for DevExpress (not served by any registry here): a form whose icon is set through
// IconOptions.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }

        public FormIconOptions IconOptions { get; }
    }

    public class FormIconOptions
    {
        readonly Form form;

        internal FormIconOptions(Form form) { this.form = form; }

        public Icon Icon { get => form.Icon; set => form.Icon = value; }
    }
}
