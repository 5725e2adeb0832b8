using System.Drawing;
using System.Windows.Forms;

namespace Valralio.Shared
{
    /// <summary>
    /// Dims a form while a dialog is open over it: Shadow() lays a dark, partly transparent window
    /// over the form's bounds, Close() takes it away.
    /// </summary>
    public class FormDim
    {
        readonly Form form;
        readonly double level;
        Form shade;

        public FormDim(Form form, double level)
        {
            this.form = form;
            this.level = level;
        }

        public void Shadow()
        {
            if (shade != null)
            {
                return;
            }

            shade = new Form();
            shade.FormBorderStyle = FormBorderStyle.None;
            shade.ShowInTaskbar = false;
            shade.StartPosition = FormStartPosition.Manual;
            shade.BackColor = Color.Black;
            shade.Opacity = level;
            shade.Bounds = form.Bounds;
            shade.Show(form);
        }

        public void Close()
        {
            if (shade == null)
            {
                return;
            }

            shade.Close();
            shade.Dispose();
            shade = null;
        }
    }
}
