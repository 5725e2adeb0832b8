/*
 * Checks that MBox dialogs return what was pressed. Each test registers its answer with When_Shown
 * before the blocking call, and that answer clicks a button by its caption on the form found by
 * its title.
 */
using System.Windows.Forms;
using Valralio.Shared;
using Xunit;

namespace IxriTro.Tests.Shared
{
    public class MBoxTests
    {
        [Fact]
        public void A_question_returns_the_button_pressed()
        {
            DialogResult answer = DialogResult.None;
            Sta.Run(() =>
            {
                Sta.When_Shown("Delete", f => Sta.Click(f, "No"));
                // The call blocks until the timer's click on "No" closes the box.
                answer = MBox.WarningQuestion("Delete", "Delete the item?", 0);
            });
            Assert.Equal(DialogResult.No, answer);
        }

        [Fact]
        public void Multi_option_returns_the_index_of_the_option_chosen()
        {
            int answer = -2;
            Sta.Run(() =>
            {
                Sta.When_Shown("Update", f => Sta.Click(f, "Continue"));
                // "Continue" is the second of the two options, so the expected index is 1.
                answer = MBox.Multi_Option("Update", "Update the firmware?", MessageBoxIcon.Warning, new[] { "Update", "Continue" }, null, 0);
            });
            Assert.Equal(1, answer);
        }
    }
}
