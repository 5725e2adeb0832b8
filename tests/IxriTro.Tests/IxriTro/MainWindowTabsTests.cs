extern alias standin;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using IxriTro.Tests.Shared;
using Valralio.SDM_V2;
using Xunit;

namespace IxriTro.Tests
{
    // The Display and Realtime tabs of the main window, driven as a user would.
    [Collection("device stand-in")]
    public class MainWindowTabsTests : SettingsKept
    {
        static T Field<T>(SDM_Form f, string name) => (T)typeof(SDM_Form).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);

        static void Click(Control c) => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });

        [Fact]
        public void A_thumbnail_selects_its_page_and_the_buttons_add_and_delete_pages()
        {
            MainWindowTests.With_Window(f =>
            {
                MainWindowTests.Load(f, MainWindowTests.Config_File("display.esav"));
                Valralio_Config_V2 cfg = MainWindowTests.Config(f);
                // A new SDM330 configuration starts with the one configuration page.
                Assert.Single(cfg.Display_Pages);

                Sta.When_Shown("gallery_title", d =>
                {
                    Sta.Find<GalleryControl>(d).Gallery.Groups[0].Items[1].Checked = true;
                    Sta.Press(d, Keys.Escape);
                });
                Click(Field<Control>(f, "add_page_button"));
                Assert.Equal(2, cfg.Display_Pages.Count);
                Assert.NotNull(Field<PictureBox>(f, "page_2").Image);

                Click(Field<PictureBox>(f, "page_1"));
                Assert.Equal(0, Field<int>(f, "selected_page_index"));

                Sta.When_Shown("STR_DELETE_PAGE", d => Sta.Click(d, "Yes"));
                Click(Field<Control>(f, "delete_page_button"));
                Assert.Equal("System Page", ((Valralio.SDM_V2.Display_Pages.Display_Page_V2)Assert.Single(cfg.Display_Pages)).layout_description);
                Assert.Null(Field<PictureBox>(f, "page_2").Image);
            });
        }
    }
}
