extern alias standin;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using standin::DeviceStandIn;
using IxriTro.Tests.Shared;
using Valralio.SDM_V2;
using Valralio.SDM_V2.COMMS;
using Valralio.SDM_V2.Display_Pages;
using Valralio.SDM_V2.Display_Pages.Display_Objects;
using Xunit;

namespace IxriTro.Tests.Display_Pages
{
    // Display pages, custom page objects and the layout editor.
    [Collection("device stand-in")]
    public class DisplayPagesTests
    {
        static Display_Page_V2 Custom_Page(Valralio_Config_V2 cfg, params string[] objects)
        {
            Display_Page_V2 page = new Display_Page_V2(cfg, (Display_Page_V2)cfg.Pages_Selection[0]);
            foreach (string name in objects)
                page.Settings.Add(BASE_Graph_Obj.Create_New_Object_from_Name(name, cfg, page));
            return page;
        }

        [Fact]
        public void A_device_models_pages_render_at_its_screen_size()
        {
            SDM_550_Config_V2 cfg = new SDM_550_Config_V2(0);
            foreach (Display_Page_V2 p in cfg.Pages_Selection)
                Assert.Equal(cfg.DEV_screen_size, p.Page_View.Size);
            // One object of each kind, all in the middle: the box (drawn fifth) fills it.
            Display_Page_V2 page = Custom_Page(cfg, BASE_Graph_Obj.Screen800_Objects().ToArray());
            Rectangle box = page.Hotspots[4];
            Point middle = new Point(box.X + box.Width / 2, box.Y + box.Height / 2);
            Bitmap view = page.Page_View;
            Assert.Equal(Color.White.ToArgb(), view.GetPixel(middle.X, middle.Y).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), view.GetPixel(2, 2).ToArgb());
        }

        [Fact]
        public void Custom_pages_are_numbered_in_list_order_and_a_copy_has_its_own_objects()
        {
            SDM_550_Config_V2 cfg = new SDM_550_Config_V2(0);
            Display_Page_V2 first = (Display_Page_V2)cfg.Display_Pages[0];
            first.Settings.Add(BASE_Graph_Obj.Create_New_Object_from_Name("LINE", cfg, first));
            cfg.Display_Pages.Add(new Display_Page_V2(cfg, (Display_Page_V2)cfg.Pages_Selection[1]));
            Display_Page_V2 copy = new Display_Page_V2(cfg, first);
            cfg.Display_Pages.Add(copy);
            ((BASE_Graph_Obj)copy.Settings[0]).X += 10;
            ushort n = 0;
            foreach (Display_Page_V2 p in cfg.Display_Pages)
                if (p.Set_Custom_Page_Ref_Index(n)) n++;
            Assert.Equal(new[] { 1, 202, 2 }, cfg.Display_Pages.Cast<Display_Page_V2>().Select(p => p.REF_IDX));
            Assert.NotEqual(((BASE_Graph_Obj)first.Settings[0]).X, ((BASE_Graph_Obj)copy.Settings[0]).X);
            Assert.Equal(16 + 32, first.Size_Bytes());
            Assert.Equal(first.Size_Bytes() + ((Display_Page_V2)cfg.Display_Pages[1]).Size_Bytes(), cfg.Calculate_Custom_Page_Data_Address_Offset(2));
        }

        static void Click(Control editor, string name)
        {
            Sta.Raise(Sta.Find<Button>(editor, c => c.Name == name), "OnClick", EventArgs.Empty);
        }

        static void Key(Control editor, Keys key)
        {
            Message m = new Message();
            editor.GetType().GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { m, key });
        }

        /// <summary>Opens page in the editor as the main window does, runs edit and closes it.</summary>
        static void Edit(Display_Page_V2 page, Action<CustomPageLayoutEditor> edit)
        {
            Sta.Run(() =>
            {
                Form host = new Form { Size = new Size(1000, 800) };
                CustomPageLayoutEditor editor = new CustomPageLayoutEditor(host, null, page, 0, page.parent_config.Display_Pages.IndexOf(page));
                editor.Dock = DockStyle.Fill;
                host.Controls.Add(editor);
                host.Show();
                edit(editor);
                host.Close();
            });
        }

        internal static void Add_Object(CustomPageLayoutEditor editor, string name)
        {
            Sta.When_Shown("Select Item From List", f =>
            {
                Sta.Find<TextBox>(f).Text = name;
                Sta.Press(f, Keys.Enter);
            });
            Click(editor, "addButton");
        }

        [Fact]
        public void The_layout_editor_adds_moves_duplicates_and_deletes_objects_and_saves_them_into_the_page()
        {
            SDM_330_Config_V2 cfg = new SDM_330_Config_V2(0);
            cfg.DEV_realtime_layout_edit = false;
            Display_Page_V2 page = (Display_Page_V2)cfg.Display_Pages[0];
            BASE_Graph_Obj line = null, copy = null;
            Edit(page, editor =>
            {
                Add_Object(editor, "LINE");
                line = (BASE_Graph_Obj)page.Settings.Single();
                Key(editor, Keys.Right | Keys.Control);
                Key(editor, Keys.Down);
                Click(editor, "duplicateButton");
                copy = (BASE_Graph_Obj)page.Settings[1];
                Click(editor, "deleteButton");
            });
            BASE_Graph_Obj start = (BASE_Graph_Obj)BASE_Graph_Obj.Create_New_Object_from_Name("LINE", cfg, page);
            BASE_Graph_Obj saved = (BASE_Graph_Obj)page.Settings.Single();
            Assert.Same(line, saved);
            Assert.Equal(new[] { start.X + 4, start.Y + 1, start.X2 + 4, start.Y2 + 1 }, new[] { saved.X, saved.Y, saved.X2, saved.Y2 });
            Assert.Equal(new[] { saved.X + 30, saved.Y + 30, saved.X2 + 30, saved.Y2 + 30 }, new[] { copy.X, copy.Y, copy.X2, copy.Y2 });
            Assert.False(saved.SELECTED);
        }

        [Fact]
        public void The_editor_sends_the_layout_to_the_devices_scratchpad_as_it_changes()
        {
            With_Device(dev =>
            {
                SDM_330_Config_V2 cfg = new SDM_330_Config_V2(0);
                Display_Page_V2 page = (Display_Page_V2)cfg.Display_Pages[0];
                Edit(page, editor => Add_Object(editor, "LINE"));
                Assert.Equal(page.Get_Bytes(), DEVICE_Comms.Read_Device_Config((uint)cfg.ADDR_CUSTOM_PAGE_SCRATCHPAD, page.Size_Bytes()));
                Assert.Equal(2, dev.Reload_Count);
                // Opened again over another layout in the scratchpad, the first send replaces all of
                // it, the line's zero bytes too.
                DEVICE_Comms.Write_Device_Configuration(Enumerable.Repeat((byte)0xFF, page.Size_Bytes()).ToArray(), cfg.ADDR_CUSTOM_PAGE_SCRATCHPAD, page.Size_Bytes(), null, false, false);
                Edit(page, editor => { });
                Assert.Equal(page.Get_Bytes(), DEVICE_Comms.Read_Device_Config((uint)cfg.ADDR_CUSTOM_PAGE_SCRATCHPAD, page.Size_Bytes()));
            });
        }

        /// <summary>Runs act with a device stand-in found on Ethernet.</summary>
        static void With_Device(Action<DeviceServer> act)
        {
            DeviceServer dev = new DeviceServer();
            dev.Start(0);
            try
            {
                IxriTro.Properties.Settings.Default.eth_host = "127.0.0.1";
                IxriTro.Properties.Settings.Default.eth_port = dev.Port;
                DEVICE_Comms.Set_Comms_Mode(2 | 32);
                act(dev);
            }
            finally
            {
                dev.Stop();
            }
        }

        [Fact]
        public void The_expert_button_clears_the_layout_only_on_cancel()
        {
            SDM_330_Config_V2 cfg = new SDM_330_Config_V2(0);
            Display_Page_V2 page = (Display_Page_V2)cfg.Display_Pages[0];
            Edit(page, editor =>
            {
                Add_Object(editor, "LINE");
                Sta.When_Shown("Goto Advanced Editing?", d => Sta.Click(d, "Yes"));
                Click(editor, "expertButton");
                Assert.Single(page.Settings);
                Sta.When_Shown("Goto Advanced Editing?", d => Sta.Click(d, "Cancel"));
                Click(editor, "expertButton");
                Assert.Empty(page.Settings);
            });
        }

        [Fact]
        public void Only_a_drag_that_starts_on_an_object_moves_it_and_the_move_goes_to_the_device()
        {
            With_Device(dev =>
            {
                SDM_330_Config_V2 cfg = new SDM_330_Config_V2(0);
                Display_Page_V2 page = (Display_Page_V2)cfg.Display_Pages[0];
                BASE_Graph_Obj box = null;
                int start_x = 0;
                Edit(page, editor =>
                {
                    Add_Object(editor, "BOX");
                    box = (BASE_Graph_Obj)page.Settings.Single();
                    start_x = box.X;
                    page.CHANGED = false;
                    Control picture = Sta.Find<DevExpress.XtraEditors.PictureEdit>(editor);
                    Point middle = new Point(picture.Width / 2, picture.Height / 2);
                    // A drag on empty space leaves the selected box where it is.
                    Drag(picture, new Point(1, 1), new Point(middle.X + 40, 1));
                    Assert.Equal(start_x, box.X);
                    // A drag from the box's middle, released where the last move was seen.
                    Drag(picture, middle, new Point(middle.X + 40, middle.Y));
                });
                Assert.True(box.X > start_x);
                Assert.True(page.CHANGED);
                Assert.Equal(page.Get_Bytes(), DEVICE_Comms.Read_Device_Config((uint)cfg.ADDR_CUSTOM_PAGE_SCRATCHPAD, page.Size_Bytes()));
            });
        }

        static void Drag(Control picture, Point from, Point to)
        {
            Sta.Raise(picture, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            System.Threading.Thread.Sleep(50);
            Sta.Raise(picture, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            Sta.Raise(picture, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        }

        [Fact]
        public void An_object_reads_back_from_its_raw_form()
        {
            SDM_550_Config_V2 cfg = new SDM_550_Config_V2(0);
            Display_Page_V2 page = Custom_Page(cfg);
            TEXT_Obj text = (TEXT_Obj)BASE_Graph_Obj.Create_New_Object_from_Name("TEXT LABEL", cfg, page);
            text.Text = "OIL PRESSURE HIGH!";
            text.X = -5;
            TEXT_Obj read = (TEXT_Obj)BASE_Graph_Obj.Create_New_Object_from_Bytes(text.Get_Item_In_Raw_Format(), cfg, page, false);
            Assert.Equal("OIL PRESSURE HIG", read.Text);
            Assert.Equal(-5, read.X);
            Assert.Equal(text.Get_Item_In_Raw_Format(), read.Get_Item_In_Raw_Format());
            Assert.Null(BASE_Graph_Obj.Create_New_Object_from_Bytes(new byte[32], cfg, page, false));
        }
    }
}
