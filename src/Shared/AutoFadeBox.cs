/*
 * A borderless topmost notice that closes itself on a timer. Each 50 ms tick, started on first
 * show, adds to elapsed_msec; opacity stays full until show_msec, falls linearly to zero over
 * fade_msec, then the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valralio.Shared
{
    /// <summary>
    /// A short notice shown in the middle of an area (usually the calling window's bounds) that
    /// stays for show_msec milliseconds, then fades out over fade_msec milliseconds and closes.
    /// </summary>
    public class AutoFadeBox : Form
    {
        const int fade_step_msec = 50;

        readonly int show_msec;
        readonly int fade_msec;
        readonly Timer timer = new Timer();
        int elapsed_msec;

        public AutoFadeBox(string message, int font_size_delta, int show_msec, int fade_msec, Rectangle area)
        {
            this.show_msec = show_msec;
            this.fade_msec = fade_msec;

            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.Info;

            Label label = new Label();
            label.AutoSize = true;
            label.Padding = new Padding(16);
            label.Font = new Font(Font.FontFamily, Font.Size + font_size_delta);
            label.Text = message;
            Controls.Add(label);

            Size size = label.PreferredSize;
            // Centred from the label's preferred size: an area at X 100, 800 wide, with a label
            // 200 wide gives X 400.
            Location = new Point(area.X + (area.Width - size.Width) / 2, area.Y + (area.Height - size.Height) / 2);

            timer.Interval = fade_step_msec;
            timer.Tick += Handle_Tick;
            Shown += (s, e) => timer.Start();
        }

        /// <summary>
        /// Shown without taking focus from the active window.
        /// </summary>
        protected override bool ShowWithoutActivation => true;

        void Handle_Tick(object sender, EventArgs e)
        {
            elapsed_msec += fade_step_msec;

            // Tested before the fade, so fade_msec 0 closes at show_msec without dividing by zero;
            // show 1000 and fade 500 close on the thirtieth tick.
            if (elapsed_msec >= show_msec + fade_msec)
            {
                timer.Stop();
                Close();
            }
            else if (elapsed_msec > show_msec)
            {
                // At 1250 ms of show 1000 and fade 500, opacity is 0.5.
                Opacity = 1.0 - (double)(elapsed_msec - show_msec) / fade_msec;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
