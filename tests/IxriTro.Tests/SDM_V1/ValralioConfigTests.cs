/*
 * Tests for the V1 configuration model: they build V1 files by hand from a model's memory layout
 * and read them back, check that short or mislabelled files are refused, and check how compiling
 * lays out the log and flag buffers. They also cover the info text and the custom flag numbering.
 * The image tests go through the static reader and check the model it picks by device type. The
 * compiling test reaches the protected compile step through a small subclass.
 */
using System;
using System.IO;
using System.Linq;
using Valralio.DataTypes_v1;
using Valralio.SDM_V1;
using Xunit;

namespace IxriTro.Tests.SDM_V1
{
    public class ValralioConfigTests
    {
        // A V1 file of the model: header, then its configuration memory image.
        static byte[] Image(Valralio_Config c, Action<byte[]> fill)
        {
            // The image covers the model's settings range, for example from
            // ADDR_SETTINGS_RANGE_START up to (not including) ADDR_SETTINGS_RANGE_END.
            int len = c.ADDR_SETTINGS_RANGE_END - c.ADDR_SETTINGS_RANGE_START;
            // A 16-byte header comes first, then the image. The reader must see exactly this total
            // length.
            var file = new byte[16 + len];
            // The device type is written big-endian into bytes 0 and 1, and the reader uses it to
            // pick the model class.
            file[0] = (byte)(c.device_type >> 8); file[1] = (byte)c.device_type;
            // The image length is written big-endian into bytes 8 to 11, so a length of 0x1234
            // gives bytes 00 00 12 34.
            file[8] = (byte)(len >> 24); file[9] = (byte)(len >> 16); file[10] = (byte)(len >> 8); file[11] = (byte)len;
            var image = new byte[len];
            fill(image);
            image.CopyTo(file, 16);
            return file;
        }

        [Fact]
        public void A_V1_image_reads_back_into_the_same_settings_and_channels()
        {
            var model = new SDM_500_Config();
            var math = new MATH_Channel { label = "Sum", enabled = 1, internal_units = 13 };
            var tx = new CAN_TX_Message { id = 0x123, dlc = 4 };
            var file = Image(model, image =>
            {
                // The byte at offset 8 * 2 + 1 past ADDR_SETTINGS is the one the test expects back
                // as the value of Settings[2].
                image[model.ADDR_SETTINGS + 8 * 2 + 1] = 42;
                image[model.ADDR_ANALOGS] = 1;
                var raw = new byte[48];
                math.Get_Item_In_Raw_Format(ref raw);
                // The copy lands 48 bytes past the start of the math area, one 48-byte record in,
                // so it should read back as MATH_Channels[1].
                raw.CopyTo(image, model.ADDR_MATH_CHANNELS + 48);
                var traw = new byte[44];
                tx.Get_Item_In_Raw_Format(ref traw);
                // At the start of the CAN transmit area, so it reads back as the first transmit
                // message of bus 0.
                traw.CopyTo(image, model.ADDR_CAN_TX);
            });

            var config = (Valralio_Config)Valralio_Config.Get_V1_Configuration_From_File(new MemoryStream(file));

            Assert.IsType<SDM_500_Config>(config);
            Assert.Equal(42, ((Valralio_Device_Setting)config.Settings[2]).value);
            Assert.Equal(1, ((Data_Item)config.AN_Inputs[0]).enabled);
            Assert.Equal("Sum", ((MATH_Channel)config.MATH_Channels[1]).label);
            Assert.Equal(0x123u, ((CAN_Protocol)config.CAN_Buses[0]).tx_list[0].id);
            Assert.Equal(new object[] { config.AN_Inputs[0], config.MATH_Channels[1] }, config.LogBuffer);
        }

        [Fact]
        public void A_short_or_damaged_image_is_refused()
        {
            var file = Image(new SDM_700_Config(), image => { });

            // Ten bytes cannot even hold the 16-byte header.
            Assert.Null(Valralio_Config.Get_V1_Configuration_From_File(new MemoryStream(file, 0, 10)));
            // One byte short of the length the header declares.
            Assert.Null(Valralio_Config.Get_V1_Configuration_From_File(new MemoryStream(file, 0, file.Length - 1)));
            file[1] = 99;   // no device type 99
            Assert.Null(Valralio_Config.Get_V1_Configuration_From_File(new MemoryStream(file)));
        }

        /// <summary>
        /// Compile_Configuration is not reachable from outside the model, so this subclass exposes
        /// it.
        /// </summary>
        class Compiled : SDM_500_Config
        {
            public int Compile() { return Compile_Configuration(); }
        }

        [Fact]
        public void Compiling_numbers_32bit_items_two_slots_and_attaches_flags_to_their_parent()
        {
            var config = new Compiled();
            var bus = (CAN_Protocol)config.CAN_Buses[0];
            bus.hardware.CAN_Decoding_Mode = 1;
            var status = new CAN_Data_Item { label = "Status", internal_units = 48, INSTANCE = 0 };
            var flag = new CAN_Data_Item { label = "Bit", internal_units = 49, INSTANCE = 1 };
            bus.rx_list.Add(flag);
            bus.rx_list.Add(status);
            var afr = (Data_Item)config.INT_Channels.Find(x => ((Data_Item)x).label == "Air fuel ratio (NB)");
            var knock = (Data_Item)config.INT_Channels.Find(x => ((Data_Item)x).label == "Knock count");
            afr.enabled = 1;
            knock.enabled = 1;

            // Three items are logged. Status takes slot 0, the air fuel ratio takes slots 1 and 2,
            // and knock starts at slot 3.
            Assert.Equal(3, config.Compile());
            // Status is logged first even though the flag item was added to rx_list before it.
            Assert.Equal(new object[] { status, afr, knock }, config.LogBuffer);
            Assert.Equal(new ushort[] { 0, 1, 3 }, new[] { status.reference_idx, afr.reference_idx, knock.reference_idx });
            Assert.Equal(new object[] { flag }, config.FlagBuffer);
            // The flag takes its parent's type, 48, the internal_units of the status item.
            Assert.Equal(48, flag.parentbitfieldtype);
        }

        [Fact]
        public void Config_info_text_describes_a_PCA()
        {
            var config = new PCA_2001_Config { firmwareversion2bytes = 0x0112 };

            string text = config.Get_Config_Info_Text();

            // Firmware 0x0112 is shown as "1.18": 0x01 gives 1 and 0x12 gives 18.
            Assert.StartsWith("SDM Logger Platform Ver: 2001\nCFG 1.18", text);
            Assert.Contains("\tHG_AN1:", text);
            // A model with no info text gives an empty string.
            Assert.Equal("", new SDM_700_Config().Get_Config_Info_Text());
        }

        [Fact]
        public void The_PCAs_32_custom_flags_are_the_16_bits_of_their_two_maps()
        {
            var config = new PCA_2001_Config();

            // The flag numbers repeat every 16. For example, i = 17 gives 1 << 1 = 2.
            Assert.Equal(Enumerable.Range(0, 32).Select(i => (ushort)(1 << i % 16)), config.FLAGS_Custom.Cast<CUSTOM_Flag>().Select(f => f.flag_number));
        }
    }
}
