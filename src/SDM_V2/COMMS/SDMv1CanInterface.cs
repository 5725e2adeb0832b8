using System;
using System.Diagnostics;
using Valralio.SDM_V2.DataTypes;
using static Valralio.SDM_V2.COMMS.CAN;

namespace Valralio.SDM_V2.COMMS
{
    /// <summary>
    /// A Valralio SDM connected by USB, used as a CAN tool on its first CAN bus: frames go out
    /// with the USB link's CAN_TRANSMIT, and the frames the SDM receives come back through its
    /// CAN1 message stream. The bus speed and filters are the SDM's own (its configuration), so
    /// Set_Filter is not supported.
    /// </summary>
    public class SDMv1CanInterface : CanToolBase
    {
        protected String name = "Valralio SDMv1";
        const byte BUS = 0;
        /// <summary>
        /// Every STREAM_POLL is a USB request, so the stream is polled at most every 5 ms.
        /// </summary>
        Stopwatch poll_timer = new Stopwatch();

        public override bool Connect()
        {
            byte[] answer;
            state = USB.Request(DeviceFrame.CMD.IDENTIFY, null, out answer) == 0 ? CAN_STATE.stopped : CAN_STATE.disconnected;
            comms_log = Get_Status_Info();
            return state == CAN_STATE.stopped;
        }
        public override bool Start(bool clear_previous_data)
        {
            byte[] answer;
            if (state == CAN_STATE.disconnected || USB.Request(DeviceFrame.CMD.STREAM_MODE, new byte[] { (byte)DEVICE_Comms.STREAM_MODE.CAN1_MSGS_USB }, out answer) != 0)
                return false;
            state = CAN_STATE.running;
            comms_log = Get_Status_Info();
            if (clear_previous_data)
                Clear_RX_Queue();
            return true;
        }
        public override bool Stop()
        {
            byte[] answer;
            if (state == CAN_STATE.disconnected || USB.Request(DeviceFrame.CMD.STREAM_MODE, new byte[] { (byte)DEVICE_Comms.STREAM_MODE.STOP }, out answer) != 0)
                return false;
            state = CAN_STATE.stopped;
            return true;
        }
        public override bool Set_Filter(int filter_idx, uint filter_id, uint filter_mask, bool IDis29bit)
        {
            return false;
        }
        public override bool Clear_Filters()
        {
            return true;
        }
        public override bool Transmit_Message(CAN_Message txmsg, bool IDis29bit)
        {
            if (state != CAN_STATE.running || mode == CAN_MODE.LISTEN)
                return false;
            byte[] p = new byte[15];
            p[0] = BUS;
            DeviceFrame.Put_UInt32(p, 1, txmsg.id);
            p[5] = txmsg.dlc;
            p[6] = (byte)(IDis29bit ? 1 : 0);
            Array.Copy(txmsg.bytes, 0, p, 7, Math.Min(8, txmsg.bytes.Length));
            byte[] answer;
            return USB.Request(DeviceFrame.CMD.CAN_TRANSMIT, p, out answer) == 0;
        }
        /// <summary>
        /// Takes the CAN1 messages streamed since the last poll (18 bytes each: bus, id u32, dlc,
        /// 8 data bytes, time in ms u32).
        /// </summary>
        protected override void Receive()
        {
            if (state != CAN_STATE.running || (poll_timer.IsRunning && poll_timer.ElapsedMilliseconds < 5))
                return;
            poll_timer.Restart();
            byte[] a;
            if (USB.Request(DeviceFrame.CMD.STREAM_POLL, null, out a) != 0 || a == null || a.Length < 1 || a[0] != (byte)DEVICE_Comms.STREAM_MODE.CAN1_MSGS_USB)
                return;
            for (int pos = 1; pos + 18 <= a.Length; pos += 18)
            {
                byte[] data = new byte[8];
                Array.Copy(a, pos + 6, data, 0, 8);
                Enqueue(new CAN_Message(CAN_Message.CAN_MSG_TYPE.RX, a[pos], DeviceFrame.Get_UInt32(a, pos + 1), a[pos + 5], data, DeviceFrame.Get_UInt32(a, pos + 14) * 1000UL));
            }
        }
        public override string Get_Status_Info()
        {
            return name + " (USB) " + mode.ToString() + " " + state.ToString();
        }
    }
}
