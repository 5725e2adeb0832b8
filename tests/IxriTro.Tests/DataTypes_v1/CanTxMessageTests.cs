using System.Collections.Generic;
using Valralio.DataTypes_v1;
using Xunit;

namespace IxriTro.Tests.DataTypes_v1
{
    public class CanTxMessageTests
    {
        [Fact]
        public void Message_encodes_to_44_bytes_and_decodes_back()
        {
            var log = new List<object> { new ANALOG_Input { reference_idx = 0 }, new ANALOG_Input { reference_idx = 300 } };
            var msg = new CAN_TX_Message(ref log) { id = 0x18FF0102, port = 2, frequency_10ms = 20, dlc = 6 };
            msg.is_fixed[1] = 0; msg.parameter[1] = 300; msg.mask[1] = 0x0FF0; msg.shift[1] = 4; msg.offset[1] = 3;
            msg.fixed_value[0] = 0xAB; msg.is_little_endian[1] = 1;
            var raw = new byte[44];
            msg.Get_Item_In_Raw_Format(ref raw);

            var back = new CAN_TX_Message();
            back.Build_Item_From_Raw_Data(raw);

            Assert.Equal((0x18FF0102u, (byte)2, (byte)1, (byte)20, (byte)6), (back.id, back.port, back.enabled, back.frequency_10ms, back.dlc));
            Assert.Equal((0xAB, 300, 0x0FF0, 4, 3, 1), (back.fixed_value[0], back.parameter[1], back.mask[1], back.shift[1], back.offset[1], back.is_little_endian[1]));
        }

        [Fact]
        public void A_32bit_parameter_is_found_by_its_reference_index()
        {
            // The first 32-bit item takes slots 0 and 1, so the second has reference_idx 2 but
            // sits at position 1.
            var log = new List<object>
            {
                new INTERN_Channel(0, "a", "a", 0, 119, 0) { reference_idx = 0 },
                new INTERN_Channel(1, "b", "b", 0, 119, 0) { reference_idx = 2 },
            };
            var msg = new CAN_TX_Message(ref log);
            msg.is_fixed[0] = 0; msg.parameter[0] = 2;
            var raw = new byte[44];
            msg.Get_Item_In_Raw_Format(ref raw);

            Assert.Equal(0x01, raw[9]);
        }
    }
}
