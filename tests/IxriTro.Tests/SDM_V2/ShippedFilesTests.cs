/*
 * Checks the files placed beside the program by driving the program's own dialogs. Each test body
 * runs in a separate AppDomain whose base directory ends with a separator, with the UI on an STA
 * thread. Each dialog is answered by a When_Shown handler registered before the call that opens
 * it. One test loads every .esav in both configuration folders through the open dialogs. The other
 * loads each layout for the screen width of two device types, once from the gallery and once from
 * the load dialog, and compares the page bytes with the file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using IxriTro.Tests.Shared;
using Valralio.SDM_V2;
using Valralio.SDM_V2.Display_Pages;
using Valralio.SDM_V2.Display_Pages.Display_Objects;
using Xunit;

namespace IxriTro.Tests.SDM_V2
{
    // The files the build puts beside the program: default and example configurations, and the
    // layout editor's gallery.
    public class ShippedFilesTests
    {
        /// <summary>
        /// The test host gives this path without a trailing separator, so the tests' own lookups go
        /// through Path.Combine.
        /// </summary>
        static readonly string dir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Runs body where the base directory ends with a separator, as it does for IxriTro.exe:
        /// the program appends the folder names to it, and the test host gives it none.
        /// </summary>
        static void In_Program_Folder(CrossAppDomainDelegate body)
        {
            // The new domain keeps the current configuration file. Unloading in finally releases
            // the domain even when the body fails.
            AppDomain domain = AppDomain.CreateDomain("program folder", null, new AppDomainSetup { ApplicationBase = dir + Path.DirectorySeparatorChar, ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile });
            try { domain.DoCallBack(body); } finally { AppDomain.Unload(domain); }
        }

        [Fact]
        public void Every_default_and_example_configuration_loads_from_its_folder_as_its_device_type() => In_Program_Folder(() =>
        {
            // Each button in the first dialog is paired with the folder whose files are listed for
            // it.
            foreach (var folder in new[] { new { button = "Default Configurations", path = "config_files" }, new { button = "Example Configurations", path = "examples_library" } })
            {
                string[] files = Directory.GetFiles(Path.Combine(dir, folder.path), "*.esav");
                Assert.NotEmpty(files);
                foreach (string file in files)
                {
                    object loaded = null;
                    Sta.Run(() =>
                    {
                        // The file is named without its folder: the file dialog opens in it.
                        Sta.When_Shown("Open configuration from ...", d => Sta.Click(d, folder.button));
                        Sta.When_Shown("Select configuration file to load ...", d =>
                        {
                            Sta.Find<ComboBox>(d, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.GetFileName(file);
                            Sta.Click(d, "Open");
                        });
                        string last = "", favorite = "";
                        loaded = Valralio_Config_V2.Select_and_Load_Configuration_from_File(-1, -1, ref last, ref favorite, null);
                    });
                    // The file's name starts with its device type.
                    Assert.Equal(Path.GetFileNameWithoutExtension(file).Split(' ')[0], ((Valralio_Config_V2)loaded).device_id.type.ToString());
                }
            }
        });

        /// <summary>
        /// A page's layout is the raw bytes of each object, in Settings order, joined together. A
        /// layout file must match this byte for byte.
        /// </summary>
        static byte[] Layout(Display_Page_V2 page) => page.Settings.Cast<BASE_Graph_Obj>().SelectMany(o => o.Get_Item_In_Raw_Format()).ToArray();

        [Fact]
        public void The_gallery_and_the_built_in_layouts_load_each_layout_of_the_screen_width() => In_Program_Folder(() =>
        {
            // The two device types differ in DEV_screen_size.Width, so each one gets its own set
            // of layout files.
            foreach (Valralio_Config_V2 cfg in new Valralio_Config_V2[] { new SDM_330_Config_V2(0), new SDM_550_Config_V2(0) })
            {
                cfg.DEV_realtime_layout_edit = false;
                Display_Page_V2 page = (Display_Page_V2)cfg.Display_Pages[0];
                // In the order the gallery lists them.
                FileInfo[] files = new DirectoryInfo(Path.Combine(dir, "custom_pages")).GetFiles().Where(f => f.Name.StartsWith("CUSTOM" + cfg.DEV_screen_size.Width)).ToArray();
                Assert.NotEmpty(files);
                Sta.Run(() =>
                {
                    // The editor sits in a shown form so that its buttons can be found and their
                    // clicks raised.
                    Form host = new Form { Size = new Size(1000, 800) };
                    CustomPageLayoutEditor editor = new CustomPageLayoutEditor(host, null, page, 0, 0);
                    editor.Dock = DockStyle.Fill;
                    host.Controls.Add(editor);
                    host.Show();
                    for (int i = 0; i < files.Length; i++)
                    {
                        byte[] expected = File.ReadAllBytes(files[i].FullName);
                        Sta.When_Shown("Select Item For More Info", d =>
                        {
                            // Checking item i picks file i, and Escape then closes the dialog.
                            Sta.Find<GalleryControl>(d).Gallery.Groups[0].Items[i].Checked = true;
                            Sta.Press(d, Keys.Escape);
                        });
                        Sta.Raise(Sta.Find<Button>(editor, b => b.Name == "galleryButton"), "OnClick", EventArgs.Empty);
                        Assert.Equal(expected, Layout(page));
                        // Every object loaded must end within the screen width.
                        Assert.All(page.Settings.Cast<BASE_Graph_Obj>(), o => Assert.True(o.X2 <= cfg.DEV_screen_size.Width));

                        // Clearing the page means the load path has to rebuild the layout itself,
                        // rather than pass on what the gallery left.
                        page.Settings.Clear();
                        Sta.When_Shown("Select Layout", d =>
                        {
                            Sta.Find<TextBox>(d).Text = files[i].Name;
                            // Enter accepts the typed file name.
                            Sta.Press(d, Keys.Enter);
                        });
                        Sta.Raise(Sta.Find<Button>(editor, b => b.Name == "loadButton"), "OnClick", EventArgs.Empty);
                        Assert.Equal(expected, Layout(page));
                    }
                    host.Close();
                });
            }
        });
    }
}
