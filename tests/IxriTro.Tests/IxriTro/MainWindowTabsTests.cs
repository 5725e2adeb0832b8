/*
 * Drives the Display tab's page thumbnails and buttons, the layout editor and the page preview,
 * plus one CAN transmit row on the Realtime tab, by raising control events directly. Each test
 * loads a saved .esav file, or writes and reads back a DeviceServer's configuration. It then
 * checks Display_Pages, the thumbnail images, the selected page index, or the frame the server
 * received. Dialogs titled with raw keys such as gallery_title and STR_WARNING are answered by
 * handlers registered before the click that opens them.
 */
extern alias standin;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using IxriTro.Tests.Shared;
using standin::DeviceStandIn;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2;
using Xunit;
using static IxriTro.Tests.MainWindowTests;

namespace IxriTro.Tests
{
    // The Display and Realtime tabs of the main window, driven as a user would.
    [Collection("device stand-in")]
    public class MainWindowTabsTests : SettingsKept
    {
        /// <summary>
        /// Raises the control's protected OnClick through Sta.Raise, so the handler runs without
        /// any mouse input.
        /// </summary>
        static void Click(Control c) => Sta.Raise(c, "OnClick", EventArgs.Empty);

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
                    // The second item of the first gallery group is checked as the new page's
                    // choice, and Escape then closes the gallery; the count below shows the page
                    // is still added.
                    Sta.Find<GalleryControl>(d).Gallery.Groups[0].Items[1].Checked = true;
                    Sta.Press(d, Keys.Escape);
                });
                Click(Field<Control>(f, "add_page_button"));
                Assert.Equal(2, cfg.Display_Pages.Count);
                // Thumbnails are numbered from 1, so the new second page appears in page_2.
                Assert.NotNull(Field<PictureBox>(f, "page_2").Image);

                Click(Field<PictureBox>(f, "page_1"));
                // Clicking page_1 gives index 0, because selected_page_index counts from zero.
                Assert.Equal(0, Field<int>(f, "selected_page_index"));

                Sta.When_Shown("STR_DELETE_PAGE", d => Sta.Click(d, "Yes"));
                Click(Field<Control>(f, "delete_page_button"));
                // The selected first page is deleted, which leaves only the added page, whose
                // layout description is System Page; its old thumbnail, page_2, is cleared.
                Assert.Equal("System Page", ((Valralio.SDM_V2.Display_Pages.Display_Page_V2)Assert.Single(cfg.Display_Pages)).layout_description);
                Assert.Null(Field<PictureBox>(f, "page_2").Image);
            });
        }

        [Fact]
        public void Pages_move_up_and_down_copy_and_no_custom_page_is_added_past_the_device_limit()
        {
            MainWindowTests.With_Window(f =>
            {
                MainWindowTests.Load(f, MainWindowTests.Config_File("pages.esav"));
                Valralio_Config_V2 cfg = MainWindowTests.Config(f);
                Sta.When_Shown("gallery_title", d =>
                {
                    Sta.Find<GalleryControl>(d).Gallery.Groups[0].Items[1].Checked = true;
                    Sta.Press(d, Keys.Escape);
                });
                Click(Field<Control>(f, "add_page_button"));
                // Joins the page names in list order, so each move or copy can be checked as one
                // string.
                Func<string> order = () => string.Join(",", cfg.Display_Pages.Cast<Valralio.SDM_V2.Display_Pages.Display_Page_V2>().Select(p => p.name));
                Assert.Equal("CFG PAGE,System Page", order());

                Click(Field<PictureBox>(f, "page_2"));
                // Moving page_2 up swaps the two pages, and the selection follows the moved page
                // to index 0.
                Click(Field<Control>(f, "move_page_up_button"));
                Assert.Equal("System Page,CFG PAGE", order());
                Assert.Equal(0, Field<int>(f, "selected_page_index"));
                Click(Field<Control>(f, "move_page_down_button"));
                Assert.Equal("CFG PAGE,System Page", order());

                // The custom page is copied only once the question about a page with the same
                // layout is answered yes.
                Click(Field<PictureBox>(f, "page_1"));
                Sta.When_Shown("STR_WARNING", d => Sta.Click(d, "No"));
                Click(Field<Control>(f, "copy_page_button"));
                Assert.Equal(2, cfg.Display_Pages.Count);
                Sta.When_Shown("STR_WARNING", d => Sta.Click(d, "Yes"));
                Click(Field<Control>(f, "copy_page_button"));
                // The copy is appended at the end of the list, after System Page, not next to the
                // page it was copied from.
                Assert.Equal("CFG PAGE,System Page,CFG PAGE", order());
                Assert.NotNull(Field<PictureBox>(f, "page_3").Image);

                // With as many custom pages as the device holds, a copy is refused.
                while (cfg.Display_Pages.Count < cfg.DEV_max_custom_pages + 1)
                    cfg.Display_Pages.Add(new Valralio.SDM_V2.Display_Pages.Display_Page_V2(cfg, (Valralio.SDM_V2.Display_Pages.Display_Page_V2)cfg.Display_Pages[0]));
                bool refused = false;
                // refused is true only if the warning holds a control whose text contains the
                // STR_MAX_CUSTOM_PAGES_REACHED key.
                Sta.When_Shown("STR_WARNING", d => { refused = Sta.Find<Control>(d, c => c.Text.Contains("STR_MAX_CUSTOM_PAGES_REACHED")) != null; Sta.Click(d, "OK"); });
                Click(Field<Control>(f, "copy_page_button"));
                Assert.True(refused);
                // With a limit of 4, the loop above adds two copies to the three pages, making
                // five: four custom pages plus System Page. The refused copy leaves the count at
                // five.
                Assert.Equal(cfg.DEV_max_custom_pages + 1, cfg.Display_Pages.Count);
            });
        }

        [Fact]
        public void Edit_page_opens_the_layout_editor_on_the_custom_page_and_its_thumbnail_shows_the_edit()
        {
            MainWindowTests.With_Window(f =>
            {
                MainWindowTests.Load(f, MainWindowTests.Config_File("edit.esav"));
                var page = (Valralio.SDM_V2.Display_Pages.Display_Page_V2)MainWindowTests.Config(f).Display_Pages[0];
                Click(Field<PictureBox>(f, "page_1"));
                // The thumbnail from before the edit is kept, so a reference comparison can show
                // that the edit replaced it.
                Image before = Field<PictureBox>(f, "page_1").Image;
                // The editor's window is titled with the page's layout description (none here).
                Sta.When_Shown(page.layout_description, host =>
                {
                    // A LINE is added through the editor found in the host window, which is then
                    // closed so the button click below returns; the page ends up with that single
                    // object.
                    Display_Pages.DisplayPagesTests.Add_Object(Sta.Find<Valralio.SDM_V2.Display_Pages.CustomPageLayoutEditor>(host), "LINE");
                    host.Close();
                });
                Click(Field<Control>(f, "edit_page_button"));
                Assert.Single(page.Settings);
                Assert.NotSame(before, Field<PictureBox>(f, "page_1").Image);
            });
        }

        [Fact]
        public void A_click_on_an_object_of_the_previewed_custom_page_edits_that_object()
        {
            MainWindowTests.With_Window(f =>
            {
                MainWindowTests.Load(f, MainWindowTests.Config_File("preview.esav"));
                Valralio_Config_V2 cfg = MainWindowTests.Config(f);
                var page = (Valralio.SDM_V2.Display_Pages.Display_Page_V2)cfg.Display_Pages[0];
                var text = (Valralio.SDM_V2.Display_Pages.Display_Objects.BASE_Graph_Obj)Valralio.SDM_V2.Display_Pages.Display_Objects.BASE_Graph_Obj.Create_New_Object_from_Name("TEXT LABEL", cfg, page);
                page.Settings.Add(text);
                Click(Field<PictureBox>(f, "page_1"));

                // The preview zooms the page into its box: the click lands on the object's centre.
                PictureBox preview = Field<PictureBox>(f, "page_preview");
                // The page holds only the text label, so it has exactly one hotspot.
                Rectangle spot = page.Hotspots.Single();
                // The image is scaled by the smaller of the two box-to-image ratios and centred.
                // The click point is the centred image's offset plus the hotspot's centre times
                // the scale. For example, a 200x100 image in a 400x300 box gets scale 2 and a
                // vertical offset of 50, so a 20x10 hotspot at (10,10) is clicked at (40,80).
                float scale = Math.Min((float)preview.ClientSize.Width / preview.Image.Width, (float)preview.ClientSize.Height / preview.Image.Height);
                int x = (int)((preview.ClientSize.Width - preview.Image.Width * scale) / 2 + (spot.X + spot.Width / 2) * scale);
                int y = (int)((preview.ClientSize.Height - preview.Image.Height * scale) / 2 + (spot.Y + spot.Height / 2) * scale);
                bool selected = false;
                // SELECTED and the property grid's object are read while the editor is open; once
                // it closes, the object must no longer be selected.
                Sta.When_Shown("TEXT LABEL", d => { selected = text.SELECTED && Sta.Find<PropertyGrid>(d).SelectedObject == text; d.Close(); });
                Sta.Raise(preview, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                Assert.True(selected);
                Assert.False(text.SELECTED);
            });
        }

        [Fact]
        public void The_send_button_of_a_can_transmit_row_sends_it_to_the_device()
        {
            DeviceServer dev = new DeviceServer();
            MainWindowTests.With_Device_Window(dev, f =>
            {
                // Writing finds the device; reading its configuration back sets up the rows again.
                Sta.When_Shown("Media Library Mismatch", d => Sta.Click(d, "Leave Device unchanged"));
                MainWindowTests.Menu(f, "Device", "Write Configuration");
                MainWindowTests.Menu(f, "Device", "Read Configuration");
                // The Realtime tab is selected so the CAN grid is laid out;
                // GetCellDisplayRectangle returns an empty rectangle for cells that are not
                // displayed.
                Field<DevExpress.XtraTab.XtraTabControl>(f, "dataTabControl").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(f, "xtraTabPage_Realtime");
                DataGridView grid = Sta.Find<DataGridView>(Field<Control>(f, "list_can"));
                // The first row of the static tool_tx_msgs list is filled with hex text for the
                // id, a length of 2 and two data bytes.
                CAN_TX_Control_Item row = (CAN_TX_Control_Item)Valralio.SDM_V2.COMMS.CAN.tool_tx_msgs[0];
                row.ID = "123";
                row.DLC = "2";
                row.B0 = "AB";
                row.B1 = "CD";

                // The mouse goes down and clicks on the row's send button.
                Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Name == "FREQ").Index, 0, false);
                // The send button sits in the column named FREQ, and the point is the centre of
                // that column's cell in the first row; the cursor is placed on the same point.
                Point at = new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
                Cursor.Position = grid.PointToScreen(at);
                // Down, up and click are raised in the order a real click produces them.
                Sta.Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
                Sta.Raise(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
                Sta.Raise(grid, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
                // The fading note is closed here so that no later test finds it open.
                Form note = Application.OpenForms.OfType<Valralio.Shared.AutoFadeBox>().Single();
                // The note's text, gathered from all its child controls, must name the id as 123h.
                Assert.Contains("CAN Message sent ID=123h", string.Join(" ", note.Controls.Cast<Control>().Select(c => c.Text)));
                note.Close();
            });
            byte[] sent = dev.Transmitted_Can.Single();
            // In the recorded frame, bytes 1 to 4 hold the id as a 32-bit integer and the data
            // starts at byte 7, here AB CD for the length of 2.
            Assert.Equal(0x123u, BitConverter.ToUInt32(sent, 1));
            Assert.Equal(new byte[] { 0xAB, 0xCD }, sent.Skip(7).Take(2).ToArray());
        }
    }
}
