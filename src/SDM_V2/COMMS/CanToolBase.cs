using System;
using System.Collections.Generic;
using Valralio.SDM_V2.DataTypes;
using static Valralio.SDM_V2.COMMS.CAN;

namespace Valralio.SDM_V2.COMMS
{
    /// <summary>
    /// What every CAN tool adapter shares: its baud rate, mode and termination settings, the
    /// software filter and the queue of received frames that CAN reads. Each adapter moves the
    /// frames its tool received into the queue in Receive(), which runs whenever the queue is
    /// looked at.
    /// </summary>
    public abstract class CanToolBase : Can_Tool
    {
        protected CAN_BAUD baud = CAN_BAUD.UNDEFINED;
        protected CAN_MODE mode = CAN_MODE.NORMAL;
        protected CAN_TERMINATION termination = CAN_TERMINATION.open;
        protected CAN_STATE state = CAN_STATE.disconnected;
        bool soft_filter = false;
        uint soft_filter_id = 0;
        uint soft_filter_mask = 0;
        Queue<CAN_Message> rx_queue = new Queue<CAN_Message>();

        public void Set_Baud_Rate(CAN_BAUD baud)
        {
            this.baud = baud;
        }
        public CAN_BAUD Get_Baud_Rate()
        {
            return baud;
        }
        public void Set_Mode(CAN_MODE mode)
        {
            this.mode = mode;
        }
        public CAN_MODE Get_Mode()
        {
            return mode;
        }
        public void Set_Termination(CAN_TERMINATION termination)
        {
            this.termination = termination;
        }
        /// <summary>
        /// From now on only frames whose id equals filter_id in every bit of filter_mask join the
        /// queue.
        /// </summary>
        public bool Set_Soft_Filter(uint filter_id, uint filter_mask)
        {
            soft_filter_id = filter_id;
            soft_filter_mask = filter_mask;
            soft_filter = true;
            return true;
        }
        public bool Clear_Soft_Filter()
        {
            soft_filter = false;
            return true;
        }
        public CAN_STATE Get_State()
        {
            return state;
        }
        public int Messages_In_Queue()
        {
            Receive();
            return rx_queue.Count;
        }
        public CAN_Message Dequeue_Message()
        {
            Receive();
            return rx_queue.Count > 0 ? rx_queue.Dequeue() : null;
        }
        /// <summary>
        /// Drops everything received so far, including what still waits in the tool.
        /// </summary>
        public void Clear_RX_Queue()
        {
            Receive();
            rx_queue.Clear();
        }

        protected void Enqueue(CAN_Message msg)
        {
            if (soft_filter == false || (msg.id & soft_filter_mask) == (soft_filter_id & soft_filter_mask))
                rx_queue.Enqueue(msg);
        }

        protected abstract void Receive();
        public abstract bool Set_Filter(int filter_idx, uint filter_id, uint filter_mask, bool IDis29bit);
        public abstract bool Clear_Filters();
        public abstract bool Connect();
        public abstract bool Start(bool clear_previous_data);
        public abstract bool Stop();
        public abstract bool Transmit_Message(CAN_Message txmsg, Boolean IDis29bit);
        public abstract String Get_Status_Info();
    }
}
