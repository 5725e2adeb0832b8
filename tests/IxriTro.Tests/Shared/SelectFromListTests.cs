/*
 * Checks SelectFromList as a modal dialog driven by key presses: a typed filter followed by Enter
 * picks an item, and Escape returns the preselected item or nothing, depending on a flag.
 */
using System.Windows.Forms;
using Valralio.Shared;
using Xunit;

namespace IxriTro.Tests.Shared
{
    public class SelectFromListTests
    {
        [Fact]
        public void Typed_filter_then_enter_picks_the_item_by_its_position_in_the_full_list()
        {
            SelectFromList list = null;
            Sta.Run(() =>
            {
                list = new SelectFromList();
                // The title set here is the one When_Shown looks for.
                list.Set_Title("Pick");
                list.Add(new[] { "alpha", "beta", "gamma" });
                Sta.When_Shown("Pick", f =>
                {
                    // Only "gamma" contains "mm", so it is the single row left. The result still
                    // gives its index in the full list, 2.
                    Sta.Find<TextBox>(f).Text = "MM";
                    // Enter is sent to the form's own key handler, as key preview would see it.
                    Sta.Press(f, Keys.Enter);
                });
                list.ShowDialog();
            });
            Assert.Equal(2, list.result_index);
            Assert.Equal("gamma", list.result_string);
        }

        [Theory]
        [InlineData(true, 1, "beta")]
        [InlineData(false, -1, null)]
        public void Escape_returns_the_preselected_item_only_when_asked(bool return_initial, int index, string text)
        {
            SelectFromList list = null;
            Sta.Run(() =>
            {
                list = new SelectFromList();
                list.Set_Title("Pick");
                list.Add(new[] { "alpha", "beta" });
                // "beta" is preselected by its text, at index 1 of the list.
                list.Preselect_Option("beta");
                list.return_initial_index_on_escape = return_initial;
                Sta.When_Shown("Pick", f => Sta.Press(f, Keys.Escape));
                list.ShowDialog();
            });
            Assert.Equal(index, list.result_index);
            Assert.Equal(text, list.result_string);
        }
    }
}
