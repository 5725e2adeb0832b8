// Stand-in for DevExpress (not served by any registry here): a modal dialog showing a control with
// the given buttons; returns the button pressed.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static class XtraDialog
    {
        public static DialogResult Show(Control content, string caption, MessageBoxButtons buttons)
        {
            using (var form = new XtraForm { Text = caption, StartPosition = FormStartPosition.CenterParent, ClientSize = new System.Drawing.Size(content.Width + 24, content.Height + 64) })
            {
                var strip = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
                DialogResult[] results = buttons == MessageBoxButtons.OK ? new[] { DialogResult.OK }
                    : buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.Cancel, DialogResult.OK }
                    : buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.No, DialogResult.Yes }
                    : buttons == MessageBoxButtons.YesNoCancel ? new[] { DialogResult.Cancel, DialogResult.No, DialogResult.Yes }
                    : buttons == MessageBoxButtons.RetryCancel ? new[] { DialogResult.Cancel, DialogResult.Retry }
                    : new[] { DialogResult.Ignore, DialogResult.Retry, DialogResult.Abort };
                foreach (DialogResult r in results)
                    strip.Controls.Add(new SimpleButton { Text = r.ToString(), DialogResult = r });
                content.Dock = DockStyle.Fill;
                form.Controls.Add(content);
                form.Controls.Add(strip);
                return form.ShowDialog();
            }
        }
    }
}
