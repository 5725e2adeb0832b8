/*
 * Every public entry ends in Show_Dialog. It builds a modal form at run time with an optional
 * system icon, the message and a row of buttons, and returns the index of the button pressed or
 * -1. ShowMessage turns a MessageBoxButtons value into caption and DialogResult arrays, plays the
 * matching system sound and maps the index back to a DialogResult. Multi_Option returns the index
 * itself. Apart from the two read-only OK arrays, nothing is kept between calls.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Valralio.Shared
{
    /// <summary>
    /// The program's message boxes. Every one is the same small dialog: the title, an icon, the
    /// message and one button per answer; the answer is the button pressed.
    /// </summary>
    public static class MBox
    {
        /// <summary>
        /// Shared by every single-OK box; Show_Dialog and ShowMessage only read them.
        /// </summary>
        static readonly string[] ok_captions = { "OK" };
        static readonly DialogResult[] ok_results = { DialogResult.OK };

        public static void ErrorMessage(string title, string message)
        {
            // Default index 0 focuses the only button, so Enter confirms it.
            ShowMessage(title, message, 0, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBeepSound.Hand);
        }

        public static void InfoMessage(string title, string message)
        {
            ShowMessage(title, message, 0, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBeepSound.Asterisk);
        }

        /// <summary>
        /// A message that closes itself after close_after_msec milliseconds unless OK is pressed first.
        /// </summary>
        public static void InfoMessageAutoClose(string title, string message, int close_after_msec)
        {
            // Unlike InfoMessage, this plays no sound, and it returns nothing whether OK, Escape
            // or the timer closed it.
            Show_Dialog(title, message, MessageBoxIcon.Information, ok_captions, null, 0, 0, close_after_msec);
        }

        /// <summary>
        /// A warning with an OK button; font_size (points) enlarges the message text when not 0.
        /// </summary>
        public static void WarningMessage(string title, string message, int font_size = 0)
        {
            Play(MessageBeepSound.Exclamation);
            // Calling Show_Dialog directly is what lets font_size through; the sound starts before
            // it because Show_Dialog does not return until the box closes.
            Show_Dialog(title, message, MessageBoxIcon.Warning, ok_captions, null, 0, font_size, 0);
        }

        /// <summary>
        /// A warning asking Yes, No or Cancel; default_button is the index of the focused button.
        /// </summary>
        public static DialogResult WarningQuestion(string title, string message, int default_button = 0)
        {
            // Index 0 is Yes, 1 is No and 2 is Cancel; an index outside that range leaves no
            // button focused or bound to Enter.
            return ShowMessage(title, message, default_button, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBeepSound.Exclamation);
        }

        /// <summary>
        /// A warning asking Yes or No, with the button of default_result focused (Yes for None).
        /// </summary>
        public static DialogResult WarningQuestion(string title, string message, DialogResult default_result)
        {
            // Only No moves the focus to the second button; Yes, None, Cancel or any other value
            // focuses Yes.
            return ShowMessage(title, message, default_result == DialogResult.No ? 1 : 0, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBeepSound.Exclamation);
        }

        /// <summary>
        /// A question asking Yes or No; default_button is the index of the focused button.
        /// </summary>
        public static DialogResult Question(string title, string message, int default_button = 0)
        {
            // A box closed with Escape or the close box answers No.
            return ShowMessage(title, message, default_button, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBeepSound.Question);
        }

        /// <summary>
        /// One button per option (with its image when option_images holds one); returns the index
        /// of the option chosen, -1 when the dialog is closed without one.
        /// </summary>
        public static int Multi_Option(string title, string message, MessageBoxIcon icon, string[] options, Image[] option_images, int default_option)
        {
            // A default_option outside the options leaves no default button. Where option_images
            // is shorter than options or holds nulls, those buttons stay plain.
            return Show_Dialog(title, message, icon, options, option_images, default_option, 0, 0);
        }

        public static DialogResult ShowMessage(string title, string message, int default_button, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBeepSound beep)
        {
            string[] captions;
            DialogResult[] results;

            // Each captions entry pairs with the results entry at the same index, and the last
            // entry is what a closed box answers. OK and any value not listed here get the single
            // OK.
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    captions = new[] { "OK", "Cancel" };
                    results = new[] { DialogResult.OK, DialogResult.Cancel };
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    captions = new[] { "Abort", "Retry", "Ignore" };
                    results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                    break;
                case MessageBoxButtons.YesNoCancel:
                    captions = new[] { "Yes", "No", "Cancel" };
                    results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                    break;
                case MessageBoxButtons.YesNo:
                    captions = new[] { "Yes", "No" };
                    results = new[] { DialogResult.Yes, DialogResult.No };
                    break;
                case MessageBoxButtons.RetryCancel:
                    captions = new[] { "Retry", "Cancel" };
                    results = new[] { DialogResult.Retry, DialogResult.Cancel };
                    break;
                default:
                    captions = ok_captions;
                    results = ok_results;
                    break;
            }

            Play(beep);

            // For YesNo, a box closed by Escape answers No; for OK it answers OK, the only entry.
            int pressed = Show_Dialog(title, message, icon, captions, null, default_button, 0, 0);

            // Closing the box without a button counts as its last (cancelling) answer.
            return pressed < 0 ? results[results.Length - 1] : results[pressed];
        }

        static void Play(MessageBeepSound beep)
        {
            // Sound values not listed here play nothing.
            switch (beep)
            {
                case MessageBeepSound.Hand:
                case MessageBeepSound.Error:
                    SystemSounds.Hand.Play();
                    break;
                case MessageBeepSound.Exclamation:
                case MessageBeepSound.Warning:
                    SystemSounds.Exclamation.Play();
                    break;
                case MessageBeepSound.Asterisk:
                case MessageBeepSound.Information:
                    SystemSounds.Asterisk.Play();
                    break;
                case MessageBeepSound.Question:
                    SystemSounds.Question.Play();
                    break;
                case MessageBeepSound.Beep:
                    SystemSounds.Beep.Play();
                    break;
            }
        }

        /// <summary>
        /// Shows the dialog and returns the index of the button pressed, -1 when it was closed
        /// otherwise (Escape, the close box or the auto-close timer).
        /// </summary>
        static int Show_Dialog(string title, string message, MessageBoxIcon icon, string[] captions, Image[] images, int default_button, int font_size, int auto_close_msec)
        {
            // Stays -1 unless a button's Click handler overwrites it, so Escape, the close box and
            // the timer all report -1.
            int pressed = -1;

            using (XtraForm form = new XtraForm())
            {
                form.Text = title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowIcon = false;
                form.ShowInTaskbar = false;
                // KeyPreview lets the Escape handler below fire even when a button has focus.
                form.KeyPreview = true;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                form.StartPosition = FormStartPosition.CenterParent;
                form.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) form.Close(); };

                TableLayoutPanel table = new TableLayoutPanel();
                table.AutoSize = true;
                // Row 0 holds the icon in column 0 and the message in column 1; row 1 holds the
                // buttons, spanning both columns. With no icon, column 0 stays empty.
                table.ColumnCount = 2;
                table.Padding = new Padding(12);

                Icon system_icon = Get_System_Icon(icon);
                if (system_icon != null)
                {
                    PictureBox picture = new PictureBox();
                    picture.Image = system_icon.ToBitmap();
                    picture.SizeMode = PictureBoxSizeMode.AutoSize;
                    table.Controls.Add(picture, 0, 0);
                }

                Label text = new Label();
                text.AutoSize = true;
                // A height of 0 sets no height limit: the text wraps at 600 pixels wide and the
                // label grows downward.
                text.MaximumSize = new Size(600, 0);
                text.Margin = new Padding(8, 4, 4, 12);
                text.Text = message;
                if (font_size > 0)
                {
                    // font_size is in points, the Font constructor's default unit; the label keeps
                    // its own font family.
                    text.Font = new Font(text.Font.FontFamily, font_size);
                }
                table.Controls.Add(text, 1, 0);

                FlowLayoutPanel buttons = new FlowLayoutPanel();
                buttons.AutoSize = true;
                buttons.FlowDirection = FlowDirection.LeftToRight;
                buttons.Anchor = AnchorStyles.Right;

                for (int i = 0; i < captions.Length; i++)
                {
                    // A copy per iteration is needed because the lambda would otherwise capture
                    // the single loop variable, and every button would report captions.Length.
                    int index = i;
                    SimpleButton button = new SimpleButton();
                    button.Text = captions[i];
                    button.AutoSize = true;
                    button.MinimumSize = new Size(80, 26);
                    if (images != null && i < images.Length && images[i] != null)
                    {
                        button.ImageOptions.Image = images[i];
                    }
                    button.Click += (s, e) => { pressed = index; form.Close(); };
                    buttons.Controls.Add(button);

                    // AcceptButton makes Enter press this button, and selecting it on Shown gives
                    // it the focus once the form is visible.
                    if (i == default_button)
                    {
                        form.AcceptButton = button;
                        form.Shown += (s, e) => button.Select();
                    }
                }
                table.Controls.Add(buttons, 0, 1);
                table.SetColumnSpan(buttons, 2);

                form.Controls.Add(table);

                Timer close_timer = null;
                if (auto_close_msec > 0)
                {
                    close_timer = new Timer();
                    close_timer.Interval = auto_close_msec;
                    // Stopping first keeps the timer from ticking again, and starting on Shown
                    // makes the delay count from when the box appears. A timer close leaves
                    // pressed at -1.
                    close_timer.Tick += (s, e) => { close_timer.Stop(); form.Close(); };
                    form.Shown += (s, e) => close_timer.Start();
                }

                form.ShowDialog();

                if (close_timer != null)
                {
                    // The timer was not added to the form, so disposing the form does not dispose
                    // it.
                    close_timer.Dispose();
                }
            }

            return pressed;
        }

        static Icon Get_System_Icon(MessageBoxIcon icon)
        {
            // MessageBoxIcon.Hand, Stop, Exclamation and Asterisk share values with Error, Warning
            // and Information, so they land in these cases too; None gets no icon.
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                default:
                    return null;
            }
        }
    }
}
