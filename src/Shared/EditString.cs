/*
 * Prompts for a single line of text constrained by a mask. Set_Mask splits the pattern into a
 * prefix label, the placeholder span and a suffix label, and sizes the box to the span.
 * Handle_KeyPress refuses each typed character that Fits says cannot stand at the caret. On Enter,
 * Accept rechecks the whole text against the same rule plus the empty and length options.
 * Set_String gives both the starting text and the answer kept on Escape; set the allow_ and
 * position options before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Valralio.Shared
{
    /// <summary>
    /// A dialog to type one string into a mask. In the mask 'L' stands for a letter or digit and
    /// 'X' for any character; the characters before the first and after the last placeholder are
    /// shown around the box ("CAN Device \"LLLL\"" asks for up to four letters or digits).
    /// Enter accepts the text when it suits the mask, Escape keeps the string given by Set_String.
    /// </summary>
    public class EditString : ValralioXtraForm
    {
        public string result_string = "";

        public bool allow_space_char = false;
        public bool allow_shorter_than_mask = false;
        public bool allow_empty_string = true;
        public bool select_all_when_show = true;
        public bool position_center_screen = false;

        string mask = "";
        readonly Label prefix_label;
        readonly Label suffix_label;
        readonly TextBox text_box;

        public EditString()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            FlowLayoutPanel row = new FlowLayoutPanel();
            row.AutoSize = true;
            row.WrapContents = false;
            row.Padding = new Padding(8);

            prefix_label = new Label();
            prefix_label.AutoSize = true;
            prefix_label.Anchor = AnchorStyles.Left;
            suffix_label = new Label();
            suffix_label.AutoSize = true;
            suffix_label.Anchor = AnchorStyles.Left;
            text_box = new TextBox();
            text_box.KeyPress += Handle_KeyPress;

            row.Controls.Add(prefix_label);
            row.Controls.Add(text_box);
            row.Controls.Add(suffix_label);
            Controls.Add(row);

            KeyDown += Handle_KeyDown;
        }

        public void Set_Title(string title)
        {
            Text = title;
        }

        public void Set_Mask(string new_mask)
        {
            // Any uppercase L or X counts as a placeholder, and everything from the first to the
            // last one becomes the mask. With "CAN Device \"LLLL\"", first is 12 and last is 15,
            // giving prefix "CAN Device \"", mask "LLLL" and suffix "\"". In a mask such as
            // "LL-LL" the '-' accepts any character, since Fits only tests for 'L'.
            int first = new_mask.IndexOfAny(new[] { 'L', 'X' });
            int last = new_mask.LastIndexOfAny(new[] { 'L', 'X' });

            if (first < 0)
            {
                // With no placeholder the whole text becomes the caption and the mask is empty.
                // Fits then refuses every position, so only an empty string can be accepted;
                // MaxLength and width keep their earlier values.
                mask = "";
                prefix_label.Text = new_mask;
                suffix_label.Text = "";
                return;
            }

            prefix_label.Text = new_mask.Substring(0, first);
            mask = new_mask.Substring(first, last - first + 1);
            suffix_label.Text = new_mask.Substring(last + 1);

            text_box.MaxLength = mask.Length;
            // Wide enough for the mask's length in 'W' glyphs, plus 8 pixels.
            text_box.Width = TextRenderer.MeasureText(new string('W', mask.Length), text_box.Font).Width + 8;
        }

        public void Set_String(string value)
        {
            result_string = value;
            text_box.Text = value;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (position_center_screen)
            {
                CenterToScreen();
            }
            else
            {
                Location = Cursor.Position;
            }

            text_box.Focus();
            if (select_all_when_show)
            {
                text_box.SelectAll();
            }
            else
            {
                text_box.SelectionStart = text_box.Text.Length;
            }
        }

        /// <summary>
        /// True when c may stand at position pos of the mask.
        /// </summary>
        bool Fits(char c, int pos)
        {
            if (pos >= mask.Length)
            {
                return false;
            }
            // A space is decided by allow_space_char before the mask is consulted, so it may stand
            // even at an 'L' position.
            if (c == ' ')
            {
                return allow_space_char;
            }
            if (mask[pos] == 'L')
            {
                return char.IsLetterOrDigit(c);
            }
            return !char.IsControl(c);
        }

        void Handle_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and control shortcuts such as Ctrl+V pass through unchecked; only
            // printable characters are tested.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            // Tested against the caret (or the start of the selection), so with "LLLL" and the
            // caret at 4 any further character is refused.
            if (!Fits(e.KeyChar, text_box.SelectionStart))
            {
                e.Handled = true;
            }
        }

        void Handle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                Accept();
            }
        }

        void Accept()
        {
            string text = text_box.Text;

            if (text.Length == 0 && !allow_empty_string)
            {
                return;
            }
            // Length is enforced only for non-empty text under a mask: with "LLLL", "AB" is
            // refused unless allow_shorter_than_mask is set, while "AB1C" passes.
            if (mask.Length > 0 && text.Length < mask.Length && text.Length > 0 && !allow_shorter_than_mask)
            {
                return;
            }
            // Rechecks every character because pasted text and edits in the middle never went
            // through Handle_KeyPress position by position.
            for (int i = 0; i < text.Length; i++)
            {
                if (!Fits(text[i], i))
                {
                    return;
                }
            }

            result_string = text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
