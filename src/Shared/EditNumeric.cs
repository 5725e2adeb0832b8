/*
 * Asks for one number. The form opens at the mouse pointer or the screen centre, with the text box
 * holding the initial value and all of it selected. The form-level key handler then decides what
 * Enter and Escape do. On Enter the trimmed text is parsed with the invariant culture; if it
 * parses, it is stored in result, valid_input is set and the form closes with OK. Text that does
 * not parse leaves the dialog open. Callers read valid_input and result after the dialog closes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Valralio.Shared
{
    /// <summary>
    /// A dialog asking for one number under a caption. Enter accepts a number that parses
    /// (a whole number when integer_only), setting valid_input and result; Escape leaves
    /// valid_input false.
    /// </summary>
    public class EditNumeric : ValralioXtraForm
    {
        public bool valid_input = false;
        public double result;
        /// <summary>
        /// Read in OnShown, so it must be set before the form is shown.
        /// </summary>
        public bool position_center_screen = false;

        readonly bool integer_only;
        readonly TextBox text_box;

        public EditNumeric(string caption, double initial_value, bool integer_only)
        {
            this.integer_only = integer_only;
            result = initial_value;

            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            // KeyPreview lets Handle_KeyDown see Enter and Escape even while the text box has
            // focus.
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            FlowLayoutPanel column = new FlowLayoutPanel();
            column.AutoSize = true;
            column.FlowDirection = FlowDirection.TopDown;
            column.Padding = new Padding(8);

            Label label = new Label();
            label.AutoSize = true;
            label.Text = caption;

            text_box = new TextBox();
            text_box.Width = 160;
            // Written with the invariant culture so it parses back the same way on Enter: 2.5
            // shows as "2.5", not "2,5".
            text_box.Text = initial_value.ToString(CultureInfo.InvariantCulture);

            column.Controls.Add(label);
            column.Controls.Add(text_box);
            Controls.Add(column);

            KeyDown += Handle_KeyDown;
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
            text_box.SelectAll();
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

                // Integer allows only a sign and surrounding white space, so "42" and " -7" parse
                // but "4.2" and "1e3" do not. Float also takes a decimal point and an exponent, so
                // "1e3" gives 1000. Neither style takes thousands separators.
                NumberStyles style = integer_only ? NumberStyles.Integer : NumberStyles.Float;
                double value;

                if (double.TryParse(text_box.Text.Trim(), style, CultureInfo.InvariantCulture, out value))
                {
                    result = value;
                    valid_input = true;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }
    }
}
