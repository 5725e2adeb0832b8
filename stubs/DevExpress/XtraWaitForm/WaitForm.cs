// Stand-in for DevExpress (not served by any registry here): the base of a wait form shown by
// SplashScreenManager (the program's WaitForm1 derives from it): a small borderless window with a
// caption, a description and a running progress bar.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : Form
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(Control.DefaultFont.FontFamily, 10f, FontStyle.Bold), Text = "Please wait" };
        readonly Label description = new Label { Dock = DockStyle.Top, Height = 20, Text = "Loading ..." };

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ClientSize = new Size(320, 76);
            Padding = new Padding(8);
            Controls.Add(new ProgressBar { Dock = DockStyle.Top, Height = 14, Style = ProgressBarStyle.Marquee });
            Controls.Add(description);
            Controls.Add(caption);
        }

        public virtual void SetCaption(string text) => caption.Text = text;
        public virtual void SetDescription(string text) => description.Text = text;
    }
}
