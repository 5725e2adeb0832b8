/*
 * Checks that MetricImperialUnitsSelection writes the chosen units into the UnitsPreferences
 * object it was given, once its action button is clicked inside a modal form.
 */
using Valralio.Shared;
using Xunit;

namespace IxriTro.Tests.Shared
{
    public class MetricImperialUnitsSelectionTests
    {
        [Fact]
        public void Finish_stores_the_units_chosen()
        {
            // Only the pressure choice is clicked, so speed must keep its starting value, kph.
            UnitsPreferences units = new UnitsPreferences { pres_units = UnitsPreferences.PRES.bar, speed_units = UnitsPreferences.SPD.kph };
            Sta.Run(() =>
            {
                ValralioXtraForm form = new ValralioXtraForm { Text = "Units" };
                MetricImperialUnitsSelection selection = new MetricImperialUnitsSelection(units);
                // The action button gets the caption "Finish", which the click below looks for.
                selection.Set_Action_Button("Finish");
                form.Controls.Add(selection);
                Sta.When_Shown("Units", f =>
                {
                    Sta.Click(f, "Imperial (psi)");
                    // The callback does not close the form itself, so the test relies on Finish
                    // ending the dialog before Sta.Run's timeout.
                    Sta.Click(f, "Finish");
                });
                form.ShowDialog();
            });
            Assert.Equal(UnitsPreferences.PRES.psi, units.pres_units);
            Assert.Equal(UnitsPreferences.SPD.kph, units.speed_units);
        }
    }
}
