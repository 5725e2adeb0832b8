/*
 * Hosts a memo editor that limits typed text to at most maxLineCount lines of at most
 * maxLineLength characters each, plus a read-only comparison memo that stays hidden until
 * Set_Compare_Notes fills it. Notes come in through Set_Notes and go out through Get_Notes as one
 * char array per line. When built with a parent form, the control turns that form into a dialog
 * with no icon, minimize or maximize box, or taskbar entry, which closes on Escape.
 * Calculate_Form_Size then sizes the form from a measured sample string. Each edit passes through
 * notes_txtbox_EditValueChanging, which rewrites the text and stores a caret position for
 * setCaretPosition to apply later.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Valralio.Shared
{
    public class NotesEditControl : UserControl
    {
        /// <summary>
        /// Form that hosts the control. It is null after the parameterless constructor, and then
        /// sizing and Escape-closing do nothing.
        /// </summary>
        private DevExpress.XtraEditors.XtraForm parent;
        public int maxLineCount = 1;
        public int maxLineLength = 64;
        public int max_form_height = 600;
        /// <summary>
        /// Caret index captured before an edit is rewritten, then adjusted by handleCaretPosition
        /// and applied by setCaretPosition.
        /// </summary>
        private int inputCaretPosition = 0;
        public bool start_at_center_screen = true;
        public NotesEditControl()
        {
            InitializeComponent();
        }


        public NotesEditControl(DevExpress.XtraEditors.XtraForm _parent)
        {
            InitializeComponent();
            parent = _parent;
            this.Dock = DockStyle.Fill;
            memo_edit_notes.Properties.ScrollBars = ScrollBars.None;
            memo_edit_notes_compare.Properties.ScrollBars = ScrollBars.None;

            if (parent != null)
            {
                // Field initializers run before this body, so the flag is always true here and
                // changing it later has no effect. The form is centred on its parent.
                if (start_at_center_screen)
                {
                    parent.StartPosition = FormStartPosition.CenterParent;
                }
                parent.FormBorderStyle = FormBorderStyle.Sizable;
                parent.ShowIcon = false;
                parent.MinimizeBox = false;
                parent.MaximizeBox = false;
                parent.ShowInTaskbar = false;
                // KeyPreview lets the form see keys before the focused editor, so Escape reaches
                // layoutControl_KeyDown from any child control.
                parent.KeyPreview = true;
                parent.KeyDown += layoutControl_KeyDown;
            }
        }


        private SizeF measureStringSize()
        {
            // A 1x1 bitmap supplies a Graphics object for measuring text in the notes font without
            // drawing anything on screen.
            using (var g = Graphics.FromImage(new Bitmap(1, 1)))
                return g.MeasureString(Consts.BIG_STRING, memo_edit_notes.Font);
        }


        private void notes_txtbox_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue == null)
                return;

            if (!this.IsHandleCreated)
                return;

            StringBuilder sb = new StringBuilder();
            inputCaretPosition = memo_edit_notes.SelectionStart;

            string editValue = (string)e.NewValue;

            List<string> lineList = new List<string>();

            lineList.AddRange(editValue.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None));

            // Only the first maxLineCount lines are visited, so any lines after them are dropped.
            // With the defaults (1 line, 64 characters), a 70-character entry is cut to its first
            // 64 characters.
            for (int i = 0; i < maxLineCount && i < lineList.Count; i++)
            {
                string line = lineList[i];

                // remove overflow
                if (line.Length >= maxLineLength)
                {
                    // When the line is exactly maxLineLength long, the overflow is an empty
                    // string.
                    string overflow = line.Substring(maxLineLength, line.Length - maxLineLength);

                    lineList[i] = line.Substring(0, maxLineLength);

                    // On the last allowed line the overflow is discarded. The break skips the
                    // AppendLine below, so the line is not written twice.
                    if (i == maxLineCount - 1)
                    {
                        sb.AppendLine(lineList[i]);
                        break;
                    }
                    else if (i < lineList.Count - 1)
                    {
                        // The overflow is carried to the start of the next line, which is checked
                        // in turn, so long text wraps forward.
                        lineList[i + 1] = overflow + lineList[i + 1];
                    }
                    else lineList.Add(overflow);
                }

                // AppendLine ends each kept line with a newline; the one after the last kept line is removed below.
                sb.AppendLine(lineList[i]);

            }

            if (sb.Length > 0)
                sb.Length -= System.Environment.NewLine.Length;

            // Replacing NewValue makes the editor take the trimmed text instead of what was typed.
            e.NewValue = sb.ToString();

            handleCaretPosition(sb.ToString());

            // Deferred so the caret is set on a later message, after the editor has applied the
            // new value.
            this.BeginInvoke(new MethodInvoker(setCaretPosition));
        }

        private void handleCaretPosition(string draftValue)
        {
            int currPos = inputCaretPosition;

            for (; currPos < draftValue.Length - 1; currPos++)
            {
                if (currPos + System.Environment.NewLine.Length - 1 >= draftValue.Length)
                    break;

                if (inputCaretPosition <= 0)
                    break;

                // Every test reads inputCaretPosition rather than currPos, so each pass repeats
                // the same comparison and currPos only bounds the loop. With a \r\n newline,
                // "ab\r\ncd" and the caret at 3, the text at index 2 is the newline, so the caret
                // becomes 5.
                if (draftValue.Substring(inputCaretPosition - 1, System.Environment.NewLine.Length) == System.Environment.NewLine)
                {
                    inputCaretPosition += 2;
                    break;
                }
            }
        }

        /// <summary>
        /// Each line gets a trailing newline, so the text ends with an empty line, and an empty
        /// list gives an empty editor. Select(0, 0) puts the caret at the start, and the compare
        /// memo is hidden.
        /// </summary>
        public void Set_Notes(List<char[]> txtlist)
        {

            string result = "";

            for (int i = 0; i < txtlist.Count; i++)
            {
                result += new string(txtlist[i]) + System.Environment.NewLine;
            }
            memo_edit_notes.Text = result;
            memo_edit_notes.Select(0, 0);
            layoutControlItem_notes_compare.Visibility = LayoutVisibility.Never;
        }

        public void Set_Compare_Notes(List<char[]> txtlist)
        {
            string result = "";
            for (int i = 0; i < txtlist.Count; i++)
            {
                result += new string(txtlist[i]) + System.Environment.NewLine;
            }

            memo_edit_notes_compare.Text = result;
            layoutControlItem_notes_compare.Visibility = LayoutVisibility.Always;
            // Comparison text is shown read-only and disabled, so only the main memo can be
            // edited.
            memo_edit_notes_compare.ReadOnly = true;
            memo_edit_notes_compare.Enabled = false;
        }

        public void Calculate_Form_Size()
        {
            if (parent != null)
            {
                SizeF result = measureStringSize();

                // Example: a measured width of 80 and height of 15 with the defaults gives
                // 80*64/10+20 = 532 wide and 15*1+60 = 75 high. With the compare memo shown, the
                // height becomes 75+25 = 100.
                int width = (int)(result.Width * maxLineLength / 10f + 20);
                int height = (int)(result.Height * maxLineCount + 60);
                if (layoutControlItem_notes_compare.Visibility == LayoutVisibility.Always)
                    height = height + (height - 50);

                // Only the height is capped; the width is not.
                if (height > max_form_height)
                    height = max_form_height;
                Size set_size = new Size(width, height);

                parent.Size = set_size;
                // Setting MinimumSize to the same size lets the user enlarge the form but not
                // shrink it below the computed size.
                parent.MinimumSize = set_size;
            }
        }


        /// <summary>
        /// Inverse of Set_Notes. Because empty lines are dropped, blank lines inside the text are
        /// lost too.
        /// </summary>
        public List<char[]> Get_Notes()
        {
            string[] lines = memo_edit_notes.Lines;
            List<char[]> chars = new List<char[]>();

            for (int i = 0; i < lines.Length; i++)
            {
                // Empty lines are dropped, including the one after the trailing newline that
                // Set_Notes adds.
                bool valid_line = lines[i] != string.Empty;

                if (valid_line)
                {
                    chars.Add(lines[i].ToCharArray());
                }
            }

            return chars;
        }

        private void layoutControl_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
            {
                OnEscape();
            }
        }
        /// <summary>
        /// Closes the host form the same way Escape does, and does nothing without a parent.
        /// </summary>
        public void OnEscape()
        {
            if (parent != null)
                parent.Close();
        }

        private void setCaretPosition()
        {
            // Runs through BeginInvoke from the EditValueChanging handler.
            memo_edit_notes.SelectionStart = inputCaretPosition;
        }
        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.memo_edit_notes = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_notes = new DevExpress.XtraLayout.LayoutControlItem();
            this.memo_edit_notes_compare = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlItem_notes_compare = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.memo_edit_notes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_notes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_edit_notes_compare.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_notes_compare)).BeginInit();
            this.SuspendLayout();
            // 
            // memo_edit_notes
            // 
            this.memo_edit_notes.Location = new System.Drawing.Point(4, 4);
            this.memo_edit_notes.Name = "memo_edit_notes";
            this.memo_edit_notes.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.memo_edit_notes.Properties.Appearance.Options.UseFont = true;
            this.memo_edit_notes.Size = new System.Drawing.Size(536, 127);
            this.memo_edit_notes.StyleController = this.layoutControl1;
            this.memo_edit_notes.TabIndex = 0;
            this.memo_edit_notes.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.notes_txtbox_EditValueChanging);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memo_edit_notes_compare);
            this.layoutControl1.Controls.Add(this.memo_edit_notes);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(544, 267);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_notes,
            this.layoutControlItem_notes_compare});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(544, 267);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem_notes
            // 
            this.layoutControlItem_notes.Control = this.memo_edit_notes;
            this.layoutControlItem_notes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_notes.Name = "layoutControlItem_notes";
            this.layoutControlItem_notes.Size = new System.Drawing.Size(540, 131);
            this.layoutControlItem_notes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_notes.TextVisible = false;
            // 
            // memo_edit_notes_compare
            // 
            this.memo_edit_notes_compare.Location = new System.Drawing.Point(4, 135);
            this.memo_edit_notes_compare.Name = "memo_edit_notes_compare";
            this.memo_edit_notes_compare.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.memo_edit_notes_compare.Properties.Appearance.Options.UseFont = true;
            this.memo_edit_notes_compare.Size = new System.Drawing.Size(536, 128);
            this.memo_edit_notes_compare.StyleController = this.layoutControl1;
            this.memo_edit_notes_compare.TabIndex = 2;
            // 
            // layoutControlItem_notes_compare
            // 
            this.layoutControlItem_notes_compare.Control = this.memo_edit_notes_compare;
            this.layoutControlItem_notes_compare.Location = new System.Drawing.Point(0, 131);
            this.layoutControlItem_notes_compare.Name = "layoutControlItem_notes_compare";
            this.layoutControlItem_notes_compare.Size = new System.Drawing.Size(540, 132);
            this.layoutControlItem_notes_compare.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_notes_compare.TextVisible = false;
            // 
            // NotesEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "NotesEditControl";
            this.Size = new System.Drawing.Size(544, 267);
            ((System.ComponentModel.ISupportInitialize)(this.memo_edit_notes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_notes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_edit_notes_compare.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_notes_compare)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private MemoEdit memo_edit_notes;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem_notes;
        private MemoEdit memo_edit_notes_compare;
        private LayoutControlItem layoutControlItem_notes_compare;
    }
}
