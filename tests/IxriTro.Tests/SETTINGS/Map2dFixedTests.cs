/*
 * Checks how Map2dFixed reads a comma-separated definition line and turns its raw values to and
 * from bytes, for an int16 map, a byte map and a line too short to fill the map.
 */
using Valralio.SETTINGS;
using Xunit;

namespace IxriTro.Tests.SETTINGS
{
    public class Map2dFixedTests
    {
        [Fact]
        public void Int16_map_is_read_from_its_csv_line_and_its_bytes_round_trip()
        {
            // The test expects the units "bar" to come from the "PRESSURE_bar" field. It also
            // expects the three numbers after "rpm" to become the input points.
            var map = new Map2dFixed("Boost target,int16,-100,3000,50,PRESSURE_bar,2,0,1,Engine speed,rpm,1000,2500.5,4000");

            Assert.True(map.is_int16);
            Assert.Equal(-100, map.min_val);
            Assert.Equal(3000, map.max_val);
            Assert.Equal("bar", map.out_channel_units);
            Assert.Equal("Engine speed", map.in_channel_label);
            Assert.Equal(new[] { 1000, 2500.5, 4000 }, map.in_channel_points);

            // The int16 values are read as little-endian pairs: 34,12 gives 0x1234, FF,FF gives -1
            // because the value is signed, and 10,00 gives 16.
            map.Set_From_Bytes(new byte[] { 0x34, 0x12, 0xFF, 0xFF, 0x10, 0x00 });
            Assert.Equal(new short[] { 0x1234, -1, 16 }, map.out_chan_raw_values);
            Assert.Equal(new byte[] { 0x34, 0x12, 0xFF, 0xFF, 0x10, 0x00 }, map.Get_Bytes());
        }

        [Fact]
        public void Byte_map_ignores_bytes_past_its_points()
        {
            // This map has two input points (10 and 20), so it holds two raw values.
            var map = new Map2dFixed("Duty,byte,0,100,0,FRACTION,0,0,0,Temp,degC,10,20");

            // The third byte, 9, has no point and is dropped. 200 stays 200 in the short array and
            // is not taken as a signed byte.
            map.Set_From_Bytes(new byte[] { 7, 200, 9 });

            Assert.Equal(new short[] { 7, 200 }, map.out_chan_raw_values);
            Assert.Equal(new byte[] { 7, 200 }, map.Get_Bytes());
        }

        [Fact]
        public void Short_line_leaves_the_map_empty()
        {
            // With only three fields, the test expects the raw values to stay null.
            var map = new Map2dFixed("Duty,byte,0");

            Assert.Null(map.out_chan_raw_values);
        }
    }
}
