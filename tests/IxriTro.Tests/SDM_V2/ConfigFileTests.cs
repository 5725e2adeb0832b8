using System;
using System.Collections.Generic;
using System.Linq;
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
        /// and a device name, a fixed page with a setting, a custom page with objects and a note.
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
            c.External_Trigger_Compile_Configuration();
            ((AUX_Output)c.AUX_Outputs[0]).source_ref = an1.Get_Source_Ref();
            var fixedpage = new Display_Page_V2(c, c.Pages_Selection.Cast<Display_Page_V2>().First(p => !p.is_custom && p.Settings.Count > 0));
            ((Display_Page_Setting_V2)fixedpage.Settings[0]).value = (short)an1.Get_Source_Ref();
            c.Display_Pages.Add(fixedpage);
            var custom = (Display_Page_V2)c.Display_Pages[0];
            custom.theme = 1;
            custom.Settings.Add(BASE_Graph_Obj.Create_New_Object_from_Name("TEXT LABEL", c, custom));
            custom.Settings.Add(BASE_Graph_Obj.Create_New_Object_from_Name("LINE", c, custom));
            c.Notes.Add("first note".ToCharArray());
            return c;
        }

        /// <summary>
        /// The sections of an image by type, as the directory lists them.
        /// </summary>
        static Dictionary<string, byte[]> Sections(byte[] image)
        {
            var list = new Dictionary<string, byte[]>();
            int entries = image[8] | image[9] << 8;
            int data_start = 48 + 7 * entries;
            var starts = Enumerable.Range(0, entries).Select(e => new
            {
                type = (Valralio_Config_V2.CFGTYP)image[48 + 7 * e],
                address = BitConverter.ToInt32(image, 48 + 7 * e + 3),
            }).ToList();
            foreach (var s in starts)
            {
                int end = starts.Select(o => o.address).Where(a => a > s.address).DefaultIfEmpty(image.Length - data_start).Min();
                list[s.type.ToString()] = image.Skip(data_start + s.address).Take(end - s.address).ToArray();
            }
            return list;
        }

        static void Assert_Same_Sections(byte[] expected, byte[] actual)
        {
            var a = Sections(expected);
            var b = Sections(actual);
            Assert.Equal(a.Keys.OrderBy(k => k), b.Keys.OrderBy(k => k));
            foreach (string k in a.Keys)
                Assert.True(a[k].SequenceEqual(b[k]), "section " + k + " differs");
        }

        [Fact]
        public void A_configuration_goes_to_a_device_image_and_back_section_by_section()
        {
            var c = Sdm550();
            byte[] image = c.FlexCfg_Export_Config_to_Array(false);
            var back = (Valralio_Config_V2)Valralio_Config_V2.Valralio_Config_from_Array(image, Valralio_Config_V2.CONFIG_GENERATION.SDM_V2);
            Assert.IsType<SDM_550_Config_V2>(back);
            Assert_Same_Sections(image, back.FlexCfg_Export_Config_to_Array(false));
            Assert.Equal("OILP", ((ANALOG_Input)back.AN_Inputs[0]).Label);
            Assert.Equal("RPM", ((CAN_Protocol)back.CAN_Buses[0]).rx_list.Single().Label);
            Assert.Equal(2, back.Display_Pages.Count);
        }
    }
}
