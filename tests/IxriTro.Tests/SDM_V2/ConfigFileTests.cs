/*
 * Checks that SDM V2 configurations survive the device image made by
 * FlexCfg_Export_Config_to_Array and the encrypted file written by
 * Save_Encrypted_Configuration_To_File. Sdm550 builds one configuration that touches many
 * sections. Sections splits an image into its sections through the directory, and
 * Assert_Same_Sections compares two images section by section. Further tests check comparison
 * flags, the refusal of damaged and foreign files, and the loading of V1 files built byte by byte
 * and encrypted with the key read from the configuration class. Error and conversion boxes are
 * answered by handlers registered before the load that shows them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using IxriTro.Tests.Shared;
using Valralio.SDM_V2;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.Display_Pages;
using Valralio.SDM_V2.Display_Pages.Display_Objects;
using Xunit;

namespace IxriTro.Tests.SDM_V2
{
    public class ConfigFileTests
    {
        /// <summary>
        /// An SDM 550 with a renamed input, a CAN bus with a receive channel, a transmit message
        /// and a device name, a fixed page with a setting, a custom page with objects, a note and
        /// a changed setting.
        /// </summary>
        static SDM_550_Config_V2 Sdm550()
        {
            var c = new SDM_550_Config_V2(0);
            var an1 = (ANALOG_Input)c.AN_Inputs[0];
            an1.channel_enabled = 1;
            an1.label = "OILP";
            ((AUX_Output)c.AUX_Outputs[0]).enabled = 1;
            var bus = (CAN_Protocol)c.CAN_Buses[0];
            bus.hardware.CAN_Decoding_Mode = 2;
            bus.can_devices.Add("ECU");
            bus.rx_list.Add(new CAN_DataChannel(bus) { label = "RPM", channel_enabled = 1 });
            var tx = new CAN_TX_Message(c) { can_id = 0x321, tx_period_ms = 50 };
            tx.values[2].is_fixed = false;
            tx.values[2].parameter = 1;
            bus.tx_list.Add(tx);
            // The configuration is compiled first; the AUX output and the fixed page setting both
            // take the analog input's reference as it stands after that compile.
            c.External_Trigger_Compile_Configuration();
            ((AUX_Output)c.AUX_Outputs[0]).source_ref = an1.Get_Source_Ref();
            // The fixed page is a new page built from the first non-custom page offered with
            // settings, while the existing first display page serves as the custom page.
            var fixedpage = new Display_Page_V2(c, c.Pages_Selection.Cast<Display_Page_V2>().First(p => !p.is_custom && p.Settings.Count > 0));
            ((Display_Page_Setting_V2)fixedpage.Settings[0]).value = (short)an1.Get_Source_Ref();
            c.Display_Pages.Add(fixedpage);
            var custom = (Display_Page_V2)c.Display_Pages[0];
            custom.theme = 1;
            custom.Settings.Add(BASE_Graph_Obj.Create_New_Object_from_Name("TEXT LABEL", c, custom));
            custom.Settings.Add(BASE_Graph_Obj.Create_New_Object_from_Name("LINE", c, custom));
            c.Notes.Add("first note".ToCharArray());
            // SHIFT_LIGHT_1 is found by name, and First throws if the settings lack it.
            c.FUNCTION_Settings.Cast<Valralio.SETTINGS.DSet>().First(s => s.SETTING == "SHIFT_LIGHT_1").VALUE = "80";
            return c;
        }

        /// <summary>
        /// The sections of an image by type, as the directory lists them.
        /// </summary>
        static Dictionary<string, byte[]> Sections(byte[] image)
        {
            var list = new Dictionary<string, byte[]>();
            // The entry count is a 16-bit little-endian value in bytes 8 and 9. The directory
            // starts at byte 48 with 7 bytes per entry, and section data starts right after it.
            int entries = image[8] | image[9] << 8;
            int data_start = 48 + 7 * entries;
            // Each entry holds its type in its first byte and, from its fourth byte, a 32-bit
            // address relative to the data start.
            var starts = Enumerable.Range(0, entries).Select(e => new
            {
                type = (Valralio_Config_V2.CFGTYP)image[48 + 7 * e],
                address = BitConverter.ToInt32(image, 48 + 7 * e + 3),
            }).ToList();
            foreach (var s in starts)
            {
                // A section ends where the next higher address begins, or at the image's end for
                // the last one. For example, with 3 entries the data starts at 69, and a section
                // at 10 followed by one at 40 covers image bytes 79 to 108.
                int end = starts.Select(o => o.address).Where(a => a > s.address).DefaultIfEmpty(image.Length - data_start).Min();
                // The keys are type names, so if two entries share a type, only the later one is
                // kept.
                list[s.type.ToString()] = image.Skip(data_start + s.address).Take(end - s.address).ToArray();
            }
            return list;
        }

        static void Assert_Same_Sections(byte[] expected, byte[] actual)
        {
            var a = Sections(expected);
            var b = Sections(actual);
            // The two images must hold the same section types and each section's bytes must match;
            // the message names the section that differs.
            Assert.Equal(a.Keys.OrderBy(k => k), b.Keys.OrderBy(k => k));
            foreach (string k in a.Keys)
                Assert.True(a[k].SequenceEqual(b[k]), "section " + k + " differs");
        }

        [Fact]
        public void A_configuration_goes_to_a_device_image_and_back_section_by_section()
        {
            var c = Sdm550();
            // The image is read back as an SDM 550 and exported again, and the two images must
            // match section by section. Labels, both display pages (the existing one plus the
            // added fixed one) and the changed setting must come back too.
            byte[] image = c.FlexCfg_Export_Config_to_Array(false);
            var back = (Valralio_Config_V2)Valralio_Config_V2.Valralio_Config_from_Array(image, Valralio_Config_V2.CONFIG_GENERATION.SDM_V2);
            Assert.IsType<SDM_550_Config_V2>(back);
            Assert_Same_Sections(image, back.FlexCfg_Export_Config_to_Array(false));
            Assert.Equal("OILP", ((ANALOG_Input)back.AN_Inputs[0]).Label);
            Assert.Equal("RPM", ((CAN_Protocol)back.CAN_Buses[0]).rx_list.Single().Label);
            Assert.Equal(2, back.Display_Pages.Count);
            Assert.Equal("80", back.FUNCTION_Settings.Cast<Valralio.SETTINGS.DSet>().First(s => s.SETTING == "SHIFT_LIGHT_1").VALUE);
        }

        [Fact]
        public void Comparing_two_configurations_flags_exactly_the_settings_and_channels_that_differ()
        {
            var c = Sdm550();
            var other = Sdm550();
            // The last setting named SETTINGS_MODULES_ALARM_1 gets its second label as its value,
            // and the analog input's gauge maximum and the CAN channel's label are changed as
            // well.
            var alarm = other.FUNCTION_Settings.Cast<Valralio.SETTINGS.DSet>().Last(s => s.SETTING == "SETTINGS_MODULES_ALARM_1");
            alarm.VALUE = alarm.labels[1];
            ((ANALOG_Input)other.AN_Inputs[0]).gauge_max = 99;
            ((CAN_Protocol)other.CAN_Buses[0]).rx_list[0].label = "RPM2";
            c.compare_config = other;
            // Update_DataConfigStatus, given a fresh tree list, sets the DIFFERENT flags against
            // compare_config.
            c.Update_DataConfigStatus(new DevExpress.XtraTreeList.TreeList());
            Assert.Equal(new[] { alarm.ID }, c.FUNCTION_Settings.Cast<Valralio.SETTINGS.DSet>().Where(s => s.DIFFERENT).Select(s => s.ID));
            var channels = c.AN_Inputs.Concat(c.DI_Inputs).Concat(c.FREQ_Inputs).Concat(c.INT_Channels).Concat(c.MATH_Channels).Concat(((CAN_Protocol)c.CAN_Buses[0]).rx_list);
            // Exactly the analog input and the CAN receive channel must be flagged, so a gauge
            // maximum change counts as a channel difference just like a label change.
            Assert.Equal(new object[] { c.AN_Inputs[0], ((CAN_Protocol)c.CAN_Buses[0]).rx_list[0] }, channels.Where(d => ((DataChannel)d).DIFFERENT));
            // CheckFrameForNameChange over the analog inputs must also report a difference.
            Valralio_Config_V2.CheckFrameForNameChange(c, c.AN_Inputs, out string info, true, out bool changed, out bool different);
            Assert.True(different);
        }

        static string Temp(string name)
        {
            // A GUID in each name keeps the files of different tests and runs apart.
            return Path.Combine(Path.GetTempPath(), "ixritro_" + Guid.NewGuid().ToString("N") + name);
        }

        [Fact]
        public void A_configuration_saved_to_an_encrypted_file_loads_back_section_by_section()
        {
            var c = Sdm550();
            string path = Temp(".esav");
            Assert.Equal(0, Valralio_Config_V2.Save_Encrypted_Configuration_To_File(c, path, out string name));
            // The returned name is the file name only, while after loading the device id records
            // the full path.
            Assert.Equal(Path.GetFileName(path), name);
            Assert.NotEqual(new byte[] { 0xAA, 0x55, 0xAA }, File.ReadAllBytes(path).Take(3));
            var back = (Valralio_Config_V2)Valralio_Config_V2.Load_Configuration_from_File(path, null);
            // Sections are compared on the images exported with true from the saved and the loaded
            // configuration.
            Assert_Same_Sections(c.FlexCfg_Export_Config_to_Array(true), back.FlexCfg_Export_Config_to_Array(true));
            Assert.Equal(path, back.device_id.config_fullfilename);
            File.Delete(path);
        }

        [Fact]
        public void Labels_names_equations_flags_units_and_points_edited_come_back_after_save_and_load()
        {
            var c = Sdm550();
            var an2 = (ANALOG_Input)c.AN_Inputs[1];
            // Before saving, the test edits a second label and its units, further labels, an
            // internal channel's enable flag, a disabled CAN channel, a message name, a math
            // equation and one 2D table point.
            an2.Label = "FUELP";
            an2.Internal_Units = Valralio.Domain._UNITS.IntUnits.PRESSURE_bar.ToString();
            ((AUX_Output)c.AUX_Outputs[1]).Label = "PUMP";
            ((LED_RGB)c.LED_Outputs[0]).Label = "SHIFT";
            ((INTERN_Channel)c.INT_Channels[0]).Enabled = true;
            var bus = (CAN_Protocol)c.CAN_Buses[0];
            bus.rx_list.Add(new CAN_DataChannel(bus) { label = "SPEED", channel_enabled = 0 });
            bus.tx_list[0].Message_Name = "GAUGES";
            var math = new MATH_Channel(c) { label = "CALC" };
            c.MATH_Channels.Add(math);
            math.EQUATION = "OILP+5";
            var table = new MATH_Table_2D(c) { label = "MAP" };
            table.y_values[3] = 99;
            c.MATH_2D_Tables.Add(table);
            string path = Temp(".esav");
            Assert.Equal(0, Valralio_Config_V2.Save_Encrypted_Configuration_To_File(c, path, out string name));
            var back = (Valralio_Config_V2)Valralio_Config_V2.Load_Configuration_from_File(path, null);
            File.Delete(path);
            Assert.Equal("FUELP", ((ANALOG_Input)back.AN_Inputs[1]).Label);
            // The units are compared through internal_units, the stored field, since
            // Internal_Units was set from an enum name.
            Assert.Equal(an2.internal_units, ((ANALOG_Input)back.AN_Inputs[1]).internal_units);
            Assert.Equal("PUMP", ((AUX_Output)back.AUX_Outputs[1]).Label);
            Assert.Equal("SHIFT", ((LED_RGB)back.LED_Outputs[0]).Label);
            Assert.True(((INTERN_Channel)back.INT_Channels[0]).Enabled);
            Assert.Equal("SPEED", ((CAN_Protocol)back.CAN_Buses[0]).rx_list[1].Label);
            Assert.Equal("GAUGES", ((CAN_Protocol)back.CAN_Buses[0]).tx_list[0].Message_Name);
            Assert.Equal("OILP+5", ((MATH_Channel)back.MATH_Channels[0]).EQUATION);
            Assert.Equal(99, ((MATH_Table_2D)back.MATH_2D_Tables[0]).y_values[3]);
        }

        /// <summary>
        /// The bytes written encrypted with the configuration file key, as the program's files are.
        /// </summary>
        static string Encrypted_File(byte[] content)
        {
            // The key is the value of the private static field bfo of the configuration class,
            // read by reflection, and the content is encrypted with it through
            // CryptoHelp.EncryptFileInMemory.
            string key = (string)typeof(Valralio_Config_V2).GetField("bfo", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            string path = Temp(".esav");
            nb.CryptoHelp.EncryptFileInMemory(new MemoryStream(content), path, key);
            return path;
        }

        [Fact]
        public void A_damaged_file_is_refused_and_a_foreign_one_with_the_error_message()
        {
            string damaged = Temp(".esav");
            Valralio_Config_V2.Save_Encrypted_Configuration_To_File(Sdm550(), damaged, out string name);
            // Keeping only the first 100 bytes truncates the saved file, and the load must return
            // null; a 64-byte array of zeros must likewise give no configuration.
            File.WriteAllBytes(damaged, File.ReadAllBytes(damaged).Take(100).ToArray());
            Assert.Null(Valralio_Config_V2.Load_Configuration_from_File(damaged, null));
            Assert.Null(Valralio_Config_V2.Valralio_Config_from_Array(new byte[64], Valralio_Config_V2.CONFIG_GENERATION.SDM_V2));

            string foreign = Encrypted_File(System.Text.Encoding.ASCII.GetBytes("not a configuration at all"));
            // The variable starts as a non-null string, so the null asserted later proves the load
            // ran and returned null.
            object loaded = "";
            bool told = false;
            Sta.Run(() =>
            {
                // The foreign file is encrypted like real ones but holds plain text, so the load
                // must show the failure box; its handler records that the box appeared.
                Sta.When_Shown("Failed to load configuration", f => { told = true; Sta.Click(f, "OK"); });
                loaded = Valralio_Config_V2.Load_Configuration_from_File(foreign, null);
            });
            Assert.Null(loaded);
            Assert.True(told);
            File.Delete(damaged);
            File.Delete(foreign);
        }

        /// <summary>
        /// A V1 file of the model (header, then its configuration memory) with the first analog
        /// input on, a math channel and a CAN message, encrypted like the program's files.
        /// </summary>
        static string V1_File(Valralio.SDM_V1.Valralio_Config v1)
        {
            var math = new Valralio.DataTypes_v1.MATH_Channel { label = "Sum", enabled = 1 };
            var tx = new Valralio.DataTypes_v1.CAN_TX_Message { id = 0x123, dlc = 4, enabled = 1 };
            // The body is the model's settings range, after a 16-byte header that holds the device
            // type big-endian in bytes 0 and 1 and the body length big-endian in bytes 8 to 11.
            int len = v1.ADDR_SETTINGS_RANGE_END - v1.ADDR_SETTINGS_RANGE_START;
            var file = new byte[16 + len];
            file[0] = (byte)(v1.device_type >> 8); file[1] = (byte)v1.device_type;
            file[8] = (byte)(len >> 24); file[9] = (byte)(len >> 16); file[10] = (byte)(len >> 8); file[11] = (byte)len;
            // start maps a device address to its file offset: if the range began at 0x100, address
            // 0x120 would land at 16 + 0x20 = 48.
            int start = 16 - v1.ADDR_SETTINGS_RANGE_START;
            // A 1 at the analog area's address switches the first input on; the math channel and
            // the CAN message are copied in as their raw 48-byte and 44-byte forms.
            file[start + v1.ADDR_ANALOGS] = 1;
            var raw = new byte[48];
            math.Get_Item_In_Raw_Format(ref raw);
            raw.CopyTo(file, start + v1.ADDR_MATH_CHANNELS);
            var traw = new byte[44];
            tx.Get_Item_In_Raw_Format(ref traw);
            traw.CopyTo(file, start + v1.ADDR_CAN_TX);
            return Encrypted_File(file);
        }

        static Valralio_Config_V2 Load_V1_File(Valralio.SDM_V1.Valralio_Config v1)
        {
            string path = V1_File(v1);
            Valralio_Config_V2 back = null;
            Sta.Run(() =>
            {
                // Loading a V1 file shows a conversion box and then a results box, each answered
                // with OK.
                Sta.When_Shown("Configuration [v1 > v2] [conversion process]", f => Sta.Click(f, "OK"));
                Sta.When_Shown("Conversion results", f => Sta.Click(f, "OK"));
                back = (Valralio_Config_V2)Valralio_Config_V2.Load_Configuration_from_File(path, null);
            });
            File.Delete(path);
            // The converted configuration records its V1 source in config_source, and its notes
            // must equal the V1 model's.
            Assert.StartsWith("v1 : ", back.device_id.config_source);
            Assert.Equal(v1.Notes.Select(n => new string(n)), back.Notes.Select(n => new string(n)));
            return back;
        }

        [Fact]
        public void A_V1_550_or_700_file_loads_as_a_V2_configuration_with_its_notes_and_channels()
        {
            // The V1 550 file must load as an SDM 550 with its first analog input on, a math
            // channel named Sum, and the CAN message with id 0x123 last on the first bus. A 700
            // file must give an SDM 700.
            var back = Load_V1_File(new Valralio.SDM_V1.SDM_550_Config());
            Assert.IsType<SDM_550_Config_V2>(back);
            Assert.Equal(1, ((ANALOG_Input)back.AN_Inputs[0]).channel_enabled);
            Assert.Equal("Sum", ((MATH_Channel)back.MATH_Channels.Single()).Label);
            Assert.Equal(0x123u, ((CAN_Protocol)back.CAN_Buses[0]).tx_list.Last().can_id);
            Assert.IsType<SDM_700_Config_V2>(Load_V1_File(new Valralio.SDM_V1.SDM_700_Config()));
        }

        [Fact]
        public void A_V1_file_of_another_device_is_refused_with_the_error_message()
        {
            // A V1 file of the 500 model is refused: both failure boxes are answered, the first
            // one is recorded, and the load must return null.
            string path = V1_File(new Valralio.SDM_V1.SDM_500_Config());
            object loaded = "";
            bool told = false;
            Sta.Run(() =>
            {
                Sta.When_Shown("Failed to open configuration", f => { told = true; Sta.Click(f, "OK"); });
                Sta.When_Shown("Failed to load configuration", f => Sta.Click(f, "OK"));
                loaded = Valralio_Config_V2.Load_Configuration_from_File(path, null);
            });
            File.Delete(path);
            Assert.Null(loaded);
            Assert.True(told);
        }
    }
}
