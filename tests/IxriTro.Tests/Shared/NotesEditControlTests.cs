/*
 * Checks that NotesEditControl, after its memo text is edited, wraps the text to maxLineLength
 * characters per line, cuts it to maxLineCount lines, and shows the wrapped text back in the memo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using Valralio.Shared;
using Xunit;

namespace IxriTro.Tests.Shared
{
    public class NotesEditControlTests
    {
        [Fact]
        public void Edited_notes_come_back_wrapped_to_the_line_length()
        {
            List<char[]> notes = null;
            string text = null;
            Sta.Run(() =>
            {
                ValralioXtraForm form = new ValralioXtraForm { Text = "Notes" };
                // Limits are five characters per line and two lines.
                NotesEditControl control = new NotesEditControl(form) { maxLineLength = 5, maxLineCount = 2 };
                form.Controls.Add(control);
                control.Set_Notes(new List<char[]> { "ab".ToCharArray(), "cd".ToCharArray() });
                Sta.When_Shown("Notes", f =>
                {
                    // The visible memo is picked, so a hidden MemoEdit on the form is not matched.
                    MemoEdit memo = Sta.Find<MemoEdit>(f, m => m.Visible);
                    // Trace: "abcdefg" is split into "abcde" plus "fg", and "fg" runs into the
                    // next line, giving "fgx". "lost" falls past the second line and is dropped.
                    memo.Text = string.Join(Environment.NewLine, "abcdefg", "x", "lost");
                    text = memo.Text;
                    notes = control.Get_Notes();
                    f.Close();
                });
                form.ShowDialog();
            });
            Assert.Equal(new[] { "abcde", "fgx" }, notes.Select(n => new string(n)));
            Assert.Equal("abcde" + Environment.NewLine + "fgx", text);
        }
    }
}
