/*
 * Checks that FormDim puts one owned cover form exactly over a shown form at the opacity given,
 * and that Close takes the cover away and disposes it.
 */
using System.Linq;
using System.Windows.Forms;
using Valralio.Shared;
using Xunit;

namespace IxriTro.Tests.Shared
{
    public class FormDimTests
    {
        [Fact]
        public void Shadow_covers_the_form_and_close_takes_the_cover_away()
        {
            Form cover = null;
            bool gone = false;
            Sta.Run(() =>
            {
                // A manual start position keeps these bounds, so the cover's bounds can be
                // compared exactly.
                using (Form form = new Form { Text = "main", StartPosition = FormStartPosition.Manual, Bounds = new System.Drawing.Rectangle(10, 20, 300, 200) })
                {
                    form.Show();
                    FormDim dim = new FormDim(form, 0.6);
                    dim.Shadow();
                    // Single throws unless Shadow created exactly one owned form.
                    cover = form.OwnedForms.Single();
                    Assert.Equal(form.Bounds, cover.Bounds);
                    Assert.Equal(0.6, cover.Opacity, 2);
                    dim.Close();
                    // This is checked inside the using block, before the main form is disposed.
                    gone = form.OwnedForms.Length == 0 && cover.IsDisposed;
                }
            });
            Assert.True(gone);
        }
    }
}
