/*
 * Adapts a driver CanChannel to the shared tool interface. Connect opens the channel and moves the
 * state to stopped, or leaves it disconnected. Start copies baud, mode and termination onto the
 * channel, then puts it on the bus and marks it running. Stop takes the channel off the bus again.
 * Transmit_Message works only while the state is running. Receive drains the channel into the base
 * queue.
 */
using System;
using CanDriver;
using Valralio.SDM_V2.DataTypes;
using static Valralio.SDM_V2.COMMS.CAN;

namespace Valralio.SDM_V2.COMMS
{
    /// <summary>
    /// A CAN tool reached through its vendor driver (CanDriver.CanChannel): Connect opens the
    /// tool's channel, Start puts it on the bus at the chosen baud rate and mode, Stop takes it
    /// off again.
    /// </summary>
    public abstract class CanDriverTool : CanToolBase
    {
        protected CanChannel channel;

        protected CanDriverTool(string tool)
        {
            channel = new CanChannel(tool);
        }

        public override bool Connect()
        {
            // A failed Open leaves the state disconnected, and Start and Stop then refuse until
            // Connect succeeds.
            state = channel.Open() ? CAN_STATE.stopped : CAN_STATE.disconnected;
            comms_log = Get_Status_Info();
            return state == CAN_STATE.stopped;
        }
        public override bool Start(bool clear_previous_data)
        {
            if (state == CAN_STATE.disconnected)
                return false;
            // Bits_Per_Second returns 0 for the default UNDEFINED baud or any unlisted rate.
            channel.Bitrate = Bits_Per_Second(baud);
            channel.Listen_Only = mode == CAN_MODE.LISTEN;
            channel.Loopback = mode == CAN_MODE.LOOPBACK;
            channel.Terminated = termination == CAN_TERMINATION.term_120;
            // Clear_RX_Queue calls Receive first, so frames still waiting in the channel are
            // dropped as well.
            if (clear_previous_data)
                Clear_RX_Queue();
            // If Bus_On fails, the state is left unchanged, so the result is false unless the
            // channel was already running.
            if (channel.Bus_On())
                state = CAN_STATE.running;
            comms_log = Get_Status_Info();
            return state == CAN_STATE.running;
        }
        public override bool Stop()
        {
            if (state == CAN_STATE.disconnected)
                return false;
            channel.Bus_Off();
            state = CAN_STATE.stopped;
            return true;
        }
        public override bool Set_Filter(int filter_idx, uint filter_id, uint filter_mask, bool IDis29bit)
        {
            channel.Set_Acceptance(filter_idx, filter_id, filter_mask, IDis29bit);
            return true;
        }
        public override bool Clear_Filters()
        {
            channel.Clear_Acceptance();
            return true;
        }
        public override bool Transmit_Message(CAN_Message txmsg, bool IDis29bit)
        {
            if (state != CAN_STATE.running)
                return false;
            return channel.Write(new CanFrame { Id = txmsg.id, Extended = IDis29bit, Dlc = txmsg.dlc, Data = txmsg.bytes });
        }
        protected override void Receive()
        {
            CanFrame f;
            // Reads until the channel returns null; each frame passes through Enqueue, which
            // applies the soft filter.
            while ((f = channel.Read()) != null)
                Enqueue(new CAN_Message(CAN_Message.CAN_MSG_TYPE.RX, f.Id, f.Dlc, f.Data, f.Time_us));
        }
        public override string Get_Status_Info()
        {
            // TrimStart strips the enum prefix, so b500K shows as 500K. Last_Error is appended in
            // parentheses only when it is non-empty.
            return channel.Tool + " " + baud.ToString().TrimStart('b') + " " + mode.ToString() + " " + state.ToString() + (channel.Last_Error != "" ? " (" + channel.Last_Error + ")" : "");
        }

        static int Bits_Per_Second(CAN_BAUD baud)
        {
            switch (baud)
            {
                case CAN_BAUD.b62K5: return 62500;
                case CAN_BAUD.b125K: return 125000;
                case CAN_BAUD.b250K: return 250000;
                case CAN_BAUD.b500K: return 500000;
                case CAN_BAUD.b1000K: return 1000000;
                case CAN_BAUD.b1333K: return 1333000;
            }
            return 0;
        }
    }
}
