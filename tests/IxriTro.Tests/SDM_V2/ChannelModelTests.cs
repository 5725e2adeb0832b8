/*
 * Checks the channel references kept when a configuration is compiled again, the two kinds of flag
 * channel, and the conversion between base and display values.
 */
using Valralio.SDM_V2.DataTypes;
using Xunit;

namespace IxriTro.Tests.SDM_V2
{
    public class ChannelModelTests
    {
        [Fact]
        public void Recompiled_channel_keeps_its_old_reference_for_rematching()
        {
            var ch = new DataChannel("Oil", 24, 0, 0, 0, 0);
            // After 5 is set with true and 7 with false, the reference is 7 while previous_idx
            // keeps 5 for rematching.
            ch.Set_Source_Ref(5, true);

            ch.Set_Source_Ref(7, false);

            Assert.Equal(7, ch.Get_Source_Ref());
            Assert.Equal(5, ch.previous_idx);
        }

        [Fact]
        public void Flag_reference_is_0x1000_plus_its_buffer_position()
        {
            var flag = new FlagChannel(new DataChannel(), "F", 0x0004, false, false, 2);
            flag.Set_Source_Ref(2, true);

            flag.Set_Source_Ref(3, false);

            // A flag's reference is 0x1000 plus its position, so position 3 gives 0x1003, while
            // previous_idx keeps the plain 2.
            Assert.Equal(0x1003, flag.Get_Source_Ref());
            Assert.Equal(2, flag.previous_idx);
        }

        [Fact]
        public void Bit_flag_tests_its_mask_and_enumeration_flag_the_whole_value()
        {
            var word = new DataChannel { raw_value = 6 };
            var bit = new FlagChannel(word, "bit", 0x0004, false, false, 0);
            var state = new FlagChannel(word, "state", 4, true, false, 0);

            // With raw value 6, the bit flag finds its mask set (6 & 4 = 4) and gives 1. The
            // enumeration flag compares the whole value, 6 against 4, and gives 0.
            Assert.Equal(1, bit.Get_Value());
            Assert.Equal(0, state.Get_Value());
        }

        [Fact]
        public void Display_value_goes_back_to_the_same_base_value()
        {
            var ch = new DataChannel("Volt", 36, 2, 0, 1, 0);

            // The text shows one decimal, "12.3 V", yet 12.34 converts back to exactly 1234.
            Assert.Equal("12.3 V", DataChannel.Get_Real_Value_with_Units(1234, ch));
            Assert.Equal(1234, DataChannel.Get_Base_Value_from_Display(12.34, ch));
        }
    }
}
