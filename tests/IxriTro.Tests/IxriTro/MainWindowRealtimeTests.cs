/*
 * Tests the Realtime tab's streams from a DeviceServer. A check button starts a stream, and the
 * window's realtime timer fills the realtime_grid_data list. Stop, a refusal or a link that falls
 * silent ends the stream. Pump_Until lets the window's messages and timer run on the test thread
 * until the expected rows appear. A stopped state is checked as the timer disabled and the stream
 * button unchecked, plus btn_run_stop checked in two tests.
 */
extern alias standin;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using IxriTro.Tests.Shared;
using standin::DeviceStandIn;
using Valralio.SDM_V2;
using Valralio.SDM_V2.DataTypes;
using Xunit;
using static IxriTro.Tests.MainWindowTests;

namespace IxriTro.Tests
{
    // The Realtime tab's streams from the device stand-in, started with their buttons.
    [Collection("device stand-in")]
    public class MainWindowRealtimeTests : SettingsKept
    {
        /// <summary>Lets the window run (its realtime timer ticks) until done holds or the limit passes.</summary>
        static void Pump_Until(Func<bool> done, int limit_ms = 5000)
        {
            Stopwatch w = Stopwatch.StartNew();
            // Returns without failing when the limit passes, so the assertions that follow report
            // a stream that never arrived.
            while (!done() && w.ElapsedMilliseconds < limit_ms)
            {
                // DoEvents runs pending messages on this thread, including the realtime timer's
                // ticks; the short sleep keeps the loop from spinning.
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        [Fact]
        public void A_can1_stream_shows_the_device_messages_one_row_per_id_and_stop_ends_it()
        {
            With_Device_Window(new DeviceServer(), f =>
            {
                // An SDM330 streams its channels and both CAN buses, no RS232.
                Assert.Equal(LayoutVisibility.Always, Field<LayoutControlItem>(f, "layoutItem_CAN2_Stream").Visibility);
                Assert.Equal(LayoutVisibility.Never, Field<LayoutControlItem>(f, "layoutItem_RS232_Stream").Visibility);
                BindingList<object> rows = Field<BindingList<object>>(f, "realtime_grid_data");
                Field<CheckButton>(f, "btn_can0").Checked = true;
                // Four rows, each counted more than once, show that a repeated id updates its row
                // instead of adding a new one.
                Pump_Until(() => rows.Count == 4 && rows.Cast<CAN_Message>().All(m => m.CNT > 1));
                // Ids are compared as sorted strings. The check below ties each id to its number:
                // a message with B0 "06" gives 6 % 4 = 2, so its id must be 0x102.
                Assert.Equal(new[] { "100", "101", "102", "103" }, rows.Cast<CAN_Message>().Select(m => m.ID).OrderBy(i => i));
                // The stand-in numbers its messages in their first data bytes, ids taking turns.
                Assert.All(rows.Cast<CAN_Message>(), m => Assert.Equal(m.id - 0x100, Convert.ToUInt32(m.B0, 16) % 4));
                Assert.All(rows.Cast<CAN_Message>(), m => Assert.Equal("8", m.DLC));

                Sta.Click(f, "Stop");
                Assert.False(Field<Timer>(f, "realtime_timer").Enabled);
                Assert.False(Field<CheckButton>(f, "btn_can0").Checked);
            });
        }

        [Fact]
        public void A_channel_value_follows_the_data_buffer_the_device_streams()
        {
            DeviceServer dev = new DeviceServer { Data_Words = new ushort[32] };
            dev.Data_Words[0] = 1234;
            With_Device_Window(dev, f =>
            {
                // The first analog input is the first channel of the data buffer once enabled;
                // the streamed values are read with the configuration read back from the device.
                ((DataChannel)Config(f).AN_Inputs[0]).channel_enabled = 1;
                Sta.When_Shown("Media Library Mismatch", d => Sta.Click(d, "Leave Device unchanged"));
                // Writing and then reading back makes the window's configuration the device's own,
                // enabled channel included; without this the channels stream is refused, as the
                // next test shows.
                Menu(f, "Device", "Write Configuration");
                Menu(f, "Device", "Read Configuration");
                DataChannel chan = (DataChannel)Config(f).DataBuffer[0];
                BindingList<object> rows = Field<BindingList<object>>(f, "realtime_grid_data");
                // The expected text comes from the channel's own conversion, applied to the
                // channel read back from the device rather than the one enabled above.
                string expected = DataChannel.Get_Real_Value_without_Units(1234, chan);

                Field<CheckButton>(f, "btn_rt_dbg").Checked = true;
                Pump_Until(() => rows.Count > 0 && ((RealTime_Channel)rows[0]).Value == expected);
                Assert.Equal(chan.Label, ((RealTime_Channel)rows[0]).Label);
                Assert.Equal(expected, ((RealTime_Channel)rows[0]).Value);

                // Changing the server's word mid-stream checks that the row follows live values,
                // not just the first one read.
                dev.Data_Words[0] = 2000;
                expected = DataChannel.Get_Real_Value_without_Units(2000, chan);
                Pump_Until(() => ((RealTime_Channel)rows[0]).Value == expected);
                Assert.Equal(expected, ((RealTime_Channel)rows[0]).Value);
            });
        }

        [Fact]
        public void The_channels_stream_is_refused_while_the_configuration_is_not_the_device_one()
        {
            bool told = false;
            With_Device_Window(new DeviceServer(), f =>
            {
                // The configuration comes from a file here, not from the device.
                Sta.When_Shown("Device Config", d => { told = true; Sta.Click(d, "OK"); });
                // Checking the button while the configuration came from a file shows the Device
                // Config message and leaves everything stopped.
                Field<CheckButton>(f, "btn_rt_dbg").Checked = true;
                Assert.False(Field<Timer>(f, "realtime_timer").Enabled);
                Assert.False(Field<CheckButton>(f, "btn_rt_dbg").Checked);
                Assert.True(Field<CheckButton>(f, "btn_run_stop").Checked);
            });
            Assert.True(told);
        }

        [Fact]
        public void A_stream_that_stops_arriving_times_out_and_the_window_shows_it_stopped()
        {
            DeviceServer dev = new DeviceServer();
            With_Device_Window(dev, f =>
            {
                Timer timer = Field<Timer>(f, "realtime_timer");
                CheckButton run_stop = Field<CheckButton>(f, "btn_run_stop");
                BindingList<object> rows = Field<BindingList<object>>(f, "realtime_grid_data");
                Field<CheckButton>(f, "btn_can1").Checked = true;
                Pump_Until(() => rows.Count > 0);
                // Once rows arrive, btn_run_stop is unchecked; this is its running state, against
                // which the later checked state is compared.
                Assert.False(run_stop.Checked);

                dev.Stop();
                // The 15 s limit gives the window time to notice the silence after Stop before the
                // assertions run.
                Pump_Until(() => !timer.Enabled, 15000);
                Assert.False(timer.Enabled);
                Assert.True(run_stop.Checked);
                Assert.False(Field<CheckButton>(f, "btn_can1").Checked);
            });
        }
    }
}
