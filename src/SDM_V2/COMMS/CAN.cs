/*
 * Manages one selectable CAN interface held in a static field, and builds device commands, log
 * import and OBD/UDS requests on top of it. A tool is picked from a list dialog, connected, then
 * started with Start_Can_Tool. Every later call is routed through the Can_Tool interface on that
 * stored object, and the pass-through wrappers return false, 0 or null when no tool is set. Device
 * commands send 8-byte frames to 0x1F1F0000 plus a node id, then poll the receive queue for
 * replies on 0x1F1E0000 plus that id, timing each wait with shared static stopwatches. Diagnostic
 * payloads are split into single, first and consecutive frames on send and rebuilt on receive.
 * Imported .asc and .trc logs fill the static binding lists, one list holding a row per id and the
 * other a row per frame.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Valralio.SDM_V2.DataTypes;
using static Valralio.SDM_V2.Valralio_Config_V2;
using Valralio.Shared;
using DevExpress.XtraSplashScreen;

namespace Valralio.SDM_V2.COMMS
{
    /// <summary>
    /// Static, so there is one active tool per process, and every caller shares its receive queue
    /// and the stopwatches below.
    /// </summary>
    public static class CAN
    {
        public static String comms_log = "";
        /// <summary>
        /// The active tool, stored as object and cast to Can_Tool at each use; null means no tool
        /// is selected or the last connect failed.
        /// </summary>
        static object pTool = null;
        static CAN_BAUD current_baud = CAN_BAUD.b500K;
        static CAN_MODE current_mode = CAN_MODE.NORMAL;
        /// <summary>
        /// Timer for device replies, shared by Find_Devices, Erase_Flash and Check_RX_Pattern, so
        /// overlapping calls would restart each other's timing.
        /// </summary>
        static Stopwatch WDT = new Stopwatch();
        /// <summary>
        /// Timer for the gap between outgoing multi-frame frames in MARS_Frame_Delay.
        /// </summary>
        static Stopwatch WDT2 = new Stopwatch();
        /// <summary>
        /// Overall timeout for MARS_Receive_Message; it is not restarted per frame, so the whole
        /// reassembly must finish within the given time.
        /// </summary>
        static Stopwatch WDT3 = new Stopwatch();
        
        /// <summary>
        /// The names double as the options in the tool dialog and are matched by string in
        /// Select_Can_Tool, so renaming one breaks its case there.
        /// </summary>
        public enum CAN_TOOLS
        {
            NONE,
            ValralioCanTool,
            ValralioSDMv1,
            ValralioSDMv2,
            ValralioPCA,
            CanDo,
            Kvaser,
            Peak,
            
        }
        public enum CAN_STATE
        {
            running, stopped, disconnected
        }
        /// <summary>
        /// With the leading 'b' trimmed, these names become the baud dialog labels, for example
        /// b62K5 shows as 62K5; UNDEFINED has no 'b' and keeps its name.
        /// </summary>
        public enum CAN_BAUD
        {
            UNDEFINED,
            b62K5,
            b125K,
            b250K,
            b500K,
            b1000K,
            b1333K
        }
        /// <summary>
        /// NORMAL takes part on the bus, LISTEN only receives, and LOOPBACK echoes the tool's own
        /// frames.
        /// </summary>
        public enum CAN_MODE
        {
            NORMAL,
            LISTEN,
            LOOPBACK,
        }
        public enum CAN_TERMINATION
        {
            open,
            term_120,
        }

        /// <summary>
        /// The contract each tool wrapper implements; the static methods below reach hardware only
        /// through these members.
        /// </summary>
        public interface Can_Tool
        {
            void Set_Baud_Rate(CAN_BAUD baud);
            CAN_BAUD Get_Baud_Rate();
            void Set_Mode(CAN_MODE mode);
            CAN_MODE Get_Mode();
            void Set_Termination(CAN_TERMINATION termination);

            /// <summary>
            /// A software filter applied to received frames; Find_Devices clears it when its scan
            /// ends.
            /// </summary>
            bool Set_Soft_Filter(uint filter_id, uint filter_mask);
            bool Clear_Soft_Filter();
            /// <summary>
            /// Hardware filter slot by index; Start_Can_Tool clears all slots before each start.
            /// </summary>
            bool Set_Filter(int filter_idx, uint filter_id, uint filter_mask, bool IDis29bit);
            bool Clear_Filters();
            bool Connect();
            /// <summary>
            /// Passing true discards frames buffered before the start.
            /// </summary>
            bool Start(bool clear_previous_data);
            bool Stop();
            CAN_STATE Get_State();

            int Messages_In_Queue();
            /// <summary>
            /// Callers test for null even after Messages_In_Queue reports frames waiting.
            /// </summary>
            CAN_Message Dequeue_Message();
            void Clear_RX_Queue();
            /// <summary>
            /// The flag selects a 29-bit identifier; device commands in this class always pass
            /// true.
            /// </summary>
            bool Transmit_Message(CAN_Message txmsg, Boolean IDis29bit);
            String Get_Status_Info();
        }
        /// <summary>
        /// Rows for frames the user will transmit; the static constructor makes AddNew create
        /// CAN_TX_Control_Item rows.
        /// </summary>
        public static BindingList<object> tool_tx_msgs = new BindingList<object>();
        /// <summary>
        /// One row per CAN id, refreshed in place by Refresh_Can_Message_In_RealtimeList.
        /// </summary>
        public static BindingList<object> tool_rx_msgs = new BindingList<object>();
        /// <summary>
        /// Every imported frame in file order, including repeats of the same id.
        /// </summary>
        public static BindingList<object> tool_rx_serial_msgs = new BindingList<object>();
        /// <summary>
        /// Milliseconds waited after each frame of a multi-frame transmission.
        /// </summary>
        static int MARS_TX_FRAME_DELAY_MS = 2;
        /// <summary>
        /// Hooks AddingNew once, before any static member is used, so bound grids adding a transmit
        /// row get a CAN_TX_Control_Item and not a bare object.
        /// </summary>
        static CAN()
        {
            tool_tx_msgs.AddingNew += Tool_tx_msgs_AddingNew;
        }

        private static void Tool_tx_msgs_AddingNew(object sender, AddingNewEventArgs e)
        {
            e.NewObject = new CAN_TX_Control_Item();
        }

        /// <summary>
        /// Broadcasts one query frame, then collects replies for a fixed 500 ms window; the timer
        /// is not restarted per reply, so each reply arriving within that window is decoded and the
        /// scan always lasts about 500 ms.
        /// </summary>
        public static List<ValralioDeviceCommsID> Find_Devices(DEVICE_Comms.ProgressMade mybar)
        {
            bool connected = true;
            String previous_tool = "";
            String prev_speed = "";
            // Starts a tool only when none is active, which may show the tool dialog; an existing
            // tool is used as is.
            if (pTool == null)
            {
                connected = Start_Can_Tool(true, false, ref previous_tool, ref prev_speed);
            }

            List<ValralioDeviceCommsID> found_devices = new List<ValralioDeviceCommsID>();
            int count = 0;

            // Dropping pTool on failure makes the next call ask for a tool again.
            if (connected == false)
            {
                pTool = null;
                if (mybar != null)
                    mybar(0, 100, 100, "CAN TOOL NOT CONNECTED", Color.Red, true);
                return found_devices;
            }
            else
            {
                if (mybar != null)
                    mybar(0, 100, 0, "Finding CAN Devices...", Color.Green, true);
                (pTool as Can_Tool).Clear_RX_Queue();
                // Addressed to 0x1F1F0000 with no node id in the low 16 bits, so it goes to every
                // node.
                CAN_Message tx1 = new CAN_Message(CAN_Message.CAN_MSG_TYPE.RX, 0x1F1F0000, 8, new byte[] { 1, 0, 0, 0, 0, 0, 0, 0 });
                (pTool as Can_Tool).Transmit_Message(tx1, true);
                int wait_time_msec = 500;
                WDT.Restart();
                // Frames are taken one per pass with a 25 ms sleep between passes, so a burst of
                // replies drains slowly but stays within the window.
                while (WDT.ElapsedMilliseconds < wait_time_msec)
                {
                    if ((pTool as Can_Tool).Messages_In_Queue() > 0)
                    {
                        CAN_Message msg = (pTool as Can_Tool).Dequeue_Message();
                        if(msg != null)
                        {
                            // Only the top 16 bits are compared; the low 16 bits carry the node id
                            // of the replying device.
                            if ((msg.id & 0xFFFF0000) == 0x1F1E0000)
                            {
                                ValralioDeviceCommsID PDID = new ValralioDeviceCommsID();
                                PDID.comms_interface = DEVICE_Comms.COM_INTERFACE.CAN;
                                // For example a reply id of 0x1F1E002F gives node id 0x002F, which
                                // is 47.
                                PDID.node_id = (UInt16)(msg.id & 0xFFFF);
                                // Integer division drops the last decimal digit: node 47 gives
                                // type value 40, and node 40 gives 40 as well.
                                PDID.type = (DEVICE_TYPE)(PDID.node_id / 10 * 10);
                                // Little-endian: bytes[1] = 0x34 and bytes[2] = 0x12 give firmware
                                // 0x1234.
                                PDID.firmware = (ushort)((msg.bytes[2] << 8) + msg.bytes[1]);
                                // Bytes 3 to 6 form the serial lowest byte first, so 0x78, 0x56,
                                // 0x34, 0x12 give 0x12345678.
                                PDID.serial = (uint)((msg.bytes[6] << 24) + (msg.bytes[5] << 16) + (msg.bytes[4] << 8) + msg.bytes[3]);
                                // Detect_Config_Type returns 0, so every reply decoded here is
                                // added.
                                int err = Detect_Config_Type(PDID);
                                if (err == 0)
                                {
                                    // No duplicate check is made; a node that replies twice
                                    // appears twice.
                                    found_devices.Add(PDID);
                                    count++;
                                    Logger.Log(Logger.TYPE.INFO, "CAN Device Found: " + PDID.Device_Info());
                                }
                            }
                        }
                    }
                    // Polling pause that sets how fast the queue is read.
                    Thread.Sleep(25);
                }
                (pTool as Can_Tool).Clear_Soft_Filter();
                // count equals found_devices.Count, so this picks the message shown on the
                // progress bar.
                if (count > 0)
                {
                    if (mybar != null)
                        mybar(0, 100, 0, "Find Devices Completed OK", Color.Green, false);
                }
                else
                {
                    if (mybar != null)
                        mybar(0, 100, 0, "No CAN Devices Found", Color.Red, false);
                }
            }
            return found_devices;
        }
        /// <summary>
        /// Sends one command frame to the given node and returns 1 at once, without waiting for a
        /// reply and without a null check on pTool.
        /// </summary>
        public static int Reset_Device(ValralioDeviceCommsID DevId)
        {
            // The node id is ORed into the low bits of the command base id, the same addressing
            // used by every device command in this class.
            CAN_Message tx1 = new CAN_Message(CAN_Message.CAN_MSG_TYPE.RX, 0x1F1F0000u | DevId.node_id, 8, new byte[] { 4, 82, 69, 83, 0, 0, 0, 4 });
            (pTool as Can_Tool).Transmit_Message(tx1, true);
            return 1;
        }
        public static int Get_Device_Extended_Info(ValralioDeviceCommsID DevId, DEVICE_Comms.ProgressMade mybar)
        {
            return 1;
        }
        /// <summary>
        /// Returns 0 for any device, which Find_Devices treats as accepted.
        /// </summary>
        public static int Detect_Config_Type(ValralioDeviceCommsID DevId)
        {
            return 0;
        }
        public static byte[] Read_Device_Config(ValralioDeviceCommsID DevId, DEVICE_Comms.ProgressMade mybar)
        {
            return null;
        }
        public static int Write_Device_Config(ValralioDeviceCommsID DevId, byte[] raw_data, int startaddress, int  length, DEVICE_Comms.ProgressMade mybar, bool erase_before_writing=false, bool reset_after_writing=false)
        {
            return 1;
        }
        public static int Reload_Page_Layout(ValralioDeviceCommsID DevId)
        {
            return 1;
        }
        /// <summary>
        /// mybar is called without a null check, so callers must pass a progress delegate; the
        /// method reports completion and returns 0 however the exchange went.
        /// </summary>
        public static int Erase_Flash(ValralioDeviceCommsID DevId, DEVICE_Comms.ProgressMade mybar)
        {
            mybar(0, 100, 0, "Sending Erase Flash command", Color.Green, true);

            // The same 0x05 frame that Program_Binary sends before writing, followed by the erase
            // command.
            CAN_Message tx1 = new CAN_Message(CAN_Message.CAN_MSG_TYPE.RX, 0x1F1F0000u | DevId.node_id, 8, new byte[] { 0x05, 1, 0, 0, 0, 0, 0, 0 });
            bool ok = (pTool as Can_Tool).Transmit_Message(tx1, true);
            // The 50 ms pause lets the device answer the first frame, and the queue is then
            // cleared so that answer is not read as erase progress.
            int wait_time = 50;
            Thread.Sleep(wait_time);
            (pTool as Can_Tool).Clear_RX_Queue();
            tx1 = new CAN_Message(CAN_Message.CAN_MSG_TYPE.RX, 0x1F1F0000u | DevId.node_id, 8, new byte[] { 0x02, 0, 0, 0, 0, 0, 0, 0 });
            (pTool as Can_Tool).Transmit_Message(tx1, true);
            int wait_time_msec = 1000;
            WDT.Restart();
            // The loop ends only after 1000 ms pass with no frame in the queue, since each
            // dequeued frame restarts the timer.
            while (WDT.ElapsedMilliseconds < wait_time_msec)
            {
                if ((pTool as Can_Tool).Messages_In_Queue() > 0)
                {
                    CAN_Message msg = (pTool as Can_Tool).Dequeue_Message();
                    // Progress counts only when the reply comes from this node and echoes command
                    // 0x02; bytes[1] is used as the percentage.
                    if (msg != null && msg.id == (0x1F1E0000 | DevId.node_id) && msg.bytes[0] == 0x02)
                    {
                        mybar(0, 100, msg.bytes[1], "Erasing Device Flash: " + msg.bytes[1].ToString(), Color.Red, true);
                    }
                    // Restarted for any dequeued frame, matching or not, so unrelated bus traffic
                    // also keeps the wait going.
                    WDT.Restart();
                }
                Thread.Sleep(25);
            }

            mybar(0, 100, 0, "Erase Flash Completed OK", Color.Green, true);
            
            return 0;
        }
        /// <summary>
        /// Sends the 0x05 frame, then writes the binary from start_addr in 4-byte words, each
        /// awaiting an acknowledge; it returns 0 with no missed acknowledges and 1 otherwise.
        /// </summary>
        public static int Program_Binary(ValralioDeviceCommsID DevId, byte[] firmware_binary, int start_addr, DEVICE_Comms.ProgressMade mybar)
        {
            Logger.Log(Logger.TYPE.INFO, "Can.Program_Binary - Starting Firmware Programming...");
            mybar(0, 100, 0, "Sending Bootloader Mode command", Color.Green, true);

            // mybar and pTool are used without null checks, as in Erase_Flash.
            CAN_Message tx1 = new CAN_Message(CAN_Message.CAN_MSG_TYPE.RX, 0x1F1F0000u | DevId.node_id, 8, new byte[] { 0x05, 1, 0, 0, 0, 0, 0, 0 });
            bool ok = (pTool as Can_Tool).Transmit_Message(tx1, true);
            Thread.Sleep(25);

            (pTool as Can_Tool).Clear_RX_Queue();

            Thread.Sleep(25);
            // Word count for the progress bar; the loop reads four bytes per step, so the length
            // past start_addr is expected to be a multiple of 4.
            int tot = (firmware_binary.Length - start_addr) / 4;
            int cnt = 0;
            int errcnt = 0;
            // Words per percent: a 1000-byte binary from 0 gives tot 250 and bartot 2.5, so word 5
            // shows 2% and the bar moves about every 2.5 words.
            double bartot = tot / 100.0;
            int increment = 0;
            int prev_increment = 0;
            for (int i = start_addr; i < firmware_binary.Length; i += 4)
            {
                cnt++;
                // The bar is redrawn only when this whole percentage changes, not for every word.
                increment = (int)(cnt / bartot);     //make the bar as small as possible
                if (increment != prev_increment)
                {
                    mybar(0, tot, cnt, "Programming Progress: " + increment.ToString() + "%", Color.Green, true);
                    prev_increment = increment;
                }
                // Frame layout: 0x30, the low 24 bits of the byte offset i lowest byte first, then
                // the four data bytes; offset 0x012344 sends 0x44, 0x23, 0x01.
                tx1 = new CAN_Message(CAN_Message.CAN_MSG_TYPE.RX, 0x1F1F0000u | DevId.node_id, 8, new byte[] { 0x30, (byte)(i), (byte)(i >> 8), (byte)(i >> 16), firmware_binary[i], firmware_binary[i + 1], firmware_binary[i + 2], firmware_binary[i + 3] });
                (pTool as Can_Tool).Transmit_Message(tx1, true);
                //here we wait for an ACK back 0x1F1E00xx
                if(Check_RX_Pattern(200, 5, 0x1F1E0000u | DevId.node_id, new byte[] {  0, 0, 0, 0, 0, 0, 0, 0 }, new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 }) == false) 
                {
                    // With an all-zero required mask, any frame from the node's reply id within
                    // 200 ms counts as the acknowledge; a timeout counts as an error.
                    errcnt++;
                }
                // Writing stops after the sixth missed acknowledge; earlier misses let the loop go
                // on to the next word.
                if (errcnt > 5)
                    break;
            }
            // Any missed acknowledge, even one, makes the result 1.
            if (errcnt == 0)
            {
                mybar(0, 100, 0, "Programming Completed OK", Color.Green, true);
                return 0;
            }
            mybar(0, 100, 0, "Programming Error " + errcnt.ToString() + " ACK errors", Color.Red, true);
            return 1;
        }

        /// <summary>
        /// Waits for a frame with exactly this id and checks only the bytes whose required entry is
        /// non-zero, returning false on a mismatch or timeout.
        /// </summary>
        private static bool Check_RX_Pattern(int wait_ms, int interval_ms, UInt32 id, byte[] pattern, byte[] required)
        {
            // Frames with other ids are dequeued and dropped, and each one restarts the timer, so
            // steady foreign traffic can stretch the wait well past wait_ms.
            WDT.Restart();
            while (WDT.ElapsedMilliseconds < wait_ms)
            {
                int l = (pTool as Can_Tool).Messages_In_Queue();
                if (l > 0)
                {
                    CAN_Message msg = (pTool as Can_Tool).Dequeue_Message();
                    if (msg != null && msg.id == id)
                    {
                        // pattern sets the byte count, so required and the received bytes must be
                        // at least that long.
                        for (int j = 0; j < pattern.Length; j++)
                        {
                            if ((required[j] > 0) && (msg.bytes[j] != pattern[j]))
                                return false;
                        }
                        return true;
                    }
                    WDT.Restart();
                }
                Thread.Sleep(interval_ms);
            }
            return false;
        }
        public static int Read_Media_Flash_Array(ValralioDeviceCommsID DevId, ref byte[] raw_data,
                UInt32 startaddress, int length,
                DEVICE_Comms.ProgressMade mybar)
        {
            return 1;
        }
        public static int WriteMediaFlashArray(ValralioDeviceCommsID DevId,
            uint addr, byte[] _data,
            bool erase_only,
            DEVICE_Comms.ProgressMade mybar)
        {
            return 1;
        }
        /// <summary>
        /// Shows the tool list, stores the choice in previous_tool, and activates the chosen tool;
        /// true means a tool is connected or NONE was chosen.
        /// </summary>
        public static bool Select_Can_Tool(bool at_cursor, ref String previous_tool, ref String previous_speed)
        {
            SelectFromList sfl = new SelectFromList();
            // The list shown is built from the CAN_TOOLS enum names; a tool without a case below
            // returns false.
            String[] can_tool_list = Enum.GetNames(typeof(CAN_TOOLS));
            sfl.Add(can_tool_list);
            sfl.Set_Title("Select CAN TOOL");
            if (at_cursor)
            {
                sfl.position_center_screen = false;
                sfl.position_at_cursor_x_offset = 20;
                sfl.position_at_cursor_y_offset = 20;
            }
            else
            {
                sfl.position_center_screen = true;
            }
            // Preselects the last choice so repeated starts default to the same tool.
            if (previous_tool != null)
            {
                sfl.Preselect_Option(previous_tool);
            }
            sfl.ShowDialog();
            previous_tool = sfl.result_string;
            // A dialog closed without a choice leaves a result that matches no case and falls
            // through to false.
            switch (sfl.result_string)
            {
                // Clears the active tool yet returns true, so Start_Can_Tool relies on its own
                // null check to return false.
                case "NONE":
                    pTool = null;
                    return true;

                case "ValralioSDMv1":
                    return Activate_SDMv1_Can();

                case "ValralioSDMv2":
                    return Activate_SDMv2_Can();

                case "ValralioPCA":
                    return Activate_PCA_Can();

                case "CanDo":
                    return Activate_CanDo(at_cursor);
                    
                case "Kvaser":
                    return Activate_Kvaser();

                case "Peak":
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Reuses a CanDoInterface already held, else creates one; the baud dialog runs before
        /// Connect, and a failed connect clears pTool.
        /// </summary>
        private static bool Activate_CanDo(bool at_cursor)
        {
            // The type test keeps an existing instance of this tool instead of building a second
            // one on reselection.
            if (pTool is CanDoInterface == false)
                pTool = new CanDoInterface();
            Set_Baud_Rate(false, at_cursor);
            bool ok = (pTool as Can_Tool).Connect();
            // Clearing pTool makes the wrappers report no tool instead of using one that did not
            // connect.
            if (ok == false)
                pTool = null;
            return ok;
        }

        /// <summary>
        /// Same pattern as Activate_CanDo, with the baud dialog always centred.
        /// </summary>
        private static bool Activate_Kvaser()
        {
            if (pTool is KvaserInterface == false)
                pTool = new KvaserInterface();
            Set_Baud_Rate(false, false);
            bool ok = (pTool as Can_Tool).Connect();
            if (ok == false)
                pTool = null;
            return ok;
        }

        /// <summary>
        /// Connects without asking for a baud rate, so the tool keeps whatever rate it reports.
        /// </summary>
        private static bool Activate_SDMv1_Can()
        {
            if (pTool is SDMv1CanInterface == false)
                pTool = new SDMv1CanInterface();
            bool ok = (pTool as Can_Tool).Connect();
            if (ok == false)
                pTool = null;
            return ok;
        }

        private static bool Activate_SDMv2_Can()
        {
            return false;
        }

        /// <summary>
        /// Same as the SDMv1 case: reuse or create, connect, and clear pTool on failure.
        /// </summary>
        private static bool Activate_PCA_Can()
        {
            if (pTool is PCACanInterface == false)
                pTool = new PCACanInterface();
            bool ok = (pTool as Can_Tool).Connect();
            if (ok == false)
                pTool = null;
            return ok;
        }
        /// <summary>
        /// Asks the user for a rate only when the tool reports UNDEFINED or force_select is true;
        /// otherwise the tool's rate is kept.
        /// </summary>
        private static void Set_Baud_Rate(bool force_select, bool at_cursor = false )
        {
            CAN_BAUD baud = (pTool as Can_Tool).Get_Baud_Rate();
            // Every call in this class passes false, so the dialog shows only for a tool whose
            // rate is UNDEFINED.
            if (baud == CAN_BAUD.UNDEFINED || force_select)
            {
                SelectFromList sfl = new SelectFromList();
                String[] can_speed_list = Enum.GetNames(typeof(CAN_BAUD));
                for (int n = 0; n < can_speed_list.Length; n++)
                {
                    // Turns each enum name into its label, for example b1000K into 1000K;
                    // UNDEFINED keeps its name.
                    can_speed_list[n] = can_speed_list[n].TrimStart(new Char[] { 'b' });
                }
                sfl.Add(can_speed_list);
                sfl.Set_Title("Select CAN Baud Rate");
                if (at_cursor)
                {
                    sfl.position_center_screen = false;
                    sfl.position_at_cursor_x_offset = 20;
                    sfl.position_at_cursor_y_offset = 20;
                }
                else
                {
                    sfl.position_center_screen = true;
                }
                sfl.ShowDialog();
                // Labels map back to enum values by string, so these cases must follow the trimmed
                // enum names.
                switch (sfl.result_string)
                {
                    case "62K5":
                        (pTool as Can_Tool).Set_Baud_Rate(CAN_BAUD.b62K5);
                        break;
                    case "125K":
                        (pTool as Can_Tool).Set_Baud_Rate(CAN_BAUD.b125K);
                        break;
                    case "250K":
                        (pTool as Can_Tool).Set_Baud_Rate(CAN_BAUD.b250K);
                        break;
                    case "500K":
                        (pTool as Can_Tool).Set_Baud_Rate(CAN_BAUD.b500K);
                        break;
                    case "1000K":
                        (pTool as Can_Tool).Set_Baud_Rate(CAN_BAUD.b1000K);
                        break;
                    case "1333K":
                        (pTool as Can_Tool).Set_Baud_Rate(CAN_BAUD.b1333K);
                        break;
                    // Picking UNDEFINED or closing without a choice leaves the tool's rate
                    // unchanged.
                    default:
                        return;
                }
            }
        }
        /// <summary>
        /// Returns the tool's own status text, or an empty string when no tool is set.
        /// </summary>
        public static String Get_Connection_Info()
        {
            if (pTool != null)
            {
                return (pTool as Can_Tool).Get_Status_Info();
            }
            return "";
        }
        public static void Configure_Can_Tool()
        {
        }
        /// <summary>
        /// Starts the active tool, or asks for one first; filters are always cleared before Start
        /// so an earlier filter setup does not carry over.
        /// </summary>
        public static bool Start_Can_Tool(bool clear_previous_data, bool at_cursor, ref String previous_tool, ref String prev_speed)
        {
            if (pTool != null)
            {
                (pTool as Can_Tool).Clear_Filters();
                return (pTool as Can_Tool).Start(clear_previous_data);
            }
            // Select_Can_Tool may return true for NONE with pTool left null, which the next check
            // turns into false.
            if (Select_Can_Tool(at_cursor, ref previous_tool, ref prev_speed) == false)
                return false;
            if (pTool == null)
                return false;
            (pTool as Can_Tool).Clear_Filters();
            return (pTool as Can_Tool).Start(clear_previous_data);
        }
        /// <summary>
        /// Returns false when no tool is set, the same value as a failed stop.
        /// </summary>
        public static bool Stop_Can_Tool()
        {
            if (pTool != null)
                return (pTool as Can_Tool).Stop();
            return false;
        }
        public static void Clear_Can_Tool_Rx_Queue()
        {
            if (pTool != null)
                (pTool as Can_Tool).Clear_RX_Queue();
        }
        /// <summary>
        /// Zero when no tool is set, so polling loops simply see an empty queue.
        /// </summary>
        public static int Messages_In_Queue()
        {
            if (pTool != null)
            {
                return (pTool as Can_Tool).Messages_In_Queue();
            }
            return 0;
        }
        /// <summary>
        /// Null when no tool is set or the tool has nothing to give.
        /// </summary>
        public static CAN_Message Dequeue_Message()
        {
            if (pTool != null)
            {
                return (pTool as Can_Tool).Dequeue_Message();
            }
            return null;
        }
        /// <summary>
        /// The control item is passed to Transmit_Message as a CAN_Message, and its own extended_id
        /// flag picks the identifier width.
        /// </summary>
        public static bool Transmit_Message(CAN_TX_Control_Item txctrl)
        {
            if (pTool != null)
            {
                if ((pTool as Can_Tool).Transmit_Message(txctrl, txctrl.extended_id))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Updates the row with the same id in rlist, or appends a copy of rmsg, and returns true
        /// when the list held no rows before this call.
        /// </summary>
        public static bool Refresh_Can_Message_In_RealtimeList(BindingList<object> rlist, CAN_Message rmsg, out UInt64 prev_timestamp)
        {
            // Stays at rmsg's own timestamp when the id is new, so a caller taking the difference
            // gets zero for a first frame.
            prev_timestamp = rmsg.timestamp;
            bool found = false;
            bool list_was_empty = true;
            if (rlist.Count > 0)
            {
                list_was_empty = false;
                // Linear search by id; the list keeps one row per id, so the first match is the
                // only one.
                for (int n = 0; n < rlist.Count; n++)
                {
                    CAN_Message x = rlist[n] as CAN_Message;
                    if (rmsg.id == x.id)
                    {
                        prev_timestamp = x.Refresh_Data(rmsg);
                        found = true;
                        break;
                    }
                }
            }
            if (found == false)
            {
                // A copy, so later frames refresh the list's row and not rmsg itself.
                rlist.Add(new CAN_Message(rmsg.msg_type, rmsg.can_port_no, rmsg.id, rmsg.dlc, (byte[])rmsg.bytes.Clone(), rmsg.timestamp));
            }
            // True only on the first frame added to an empty list.
            return list_was_empty;
        }

        /// <summary>
        /// False when no tool is set, the same value as a tool refusal.
        /// </summary>
        public static bool Clear_Soft_Filter()
        {
            if (pTool != null)
            {
                return (pTool as Can_Tool).Clear_Soft_Filter();
            }
            return false;
        }
        /// <summary>
        /// The filter goes to the tool as given; false when no tool is set.
        /// </summary>
        public static bool Set_Soft_Filter(UInt32 filter_id, UInt32 filter_mask)
        {
            if (pTool != null)
            {
                return (pTool as Can_Tool).Set_Soft_Filter(filter_id, filter_mask);
            }
            return false;
        }
        /// <summary>
        /// Asks for a log file, clears all three message lists, parses .asc or .trc lines into
        /// frames, and returns the file name, or null if the dialog is cancelled.
        /// </summary>
        public static String Import_Asc_Trc_Txt_File(SplashScreenManager splash_manager)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Asc/Trc/Txt files|*.asc;*.trc;*.txt";
            ofd.FilterIndex = 0;
            ofd.RestoreDirectory = true;
            ofd.Title = "Import Datalog File";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The lists are cleared before parsing, so a .txt file or a file with no valid
                // lines leaves them empty.
                tool_rx_msgs.Clear();
                tool_rx_serial_msgs.Clear();
                tool_tx_msgs.Clear();
                if (splash_manager != null)
                {
                    if (splash_manager.IsSplashFormVisible == false)
                    {
                        splash_manager.ShowWaitForm();
                        splash_manager.SetWaitFormCaption("Importing file...");
                        splash_manager.SetWaitFormDescription("");
                    }
                }
                // The whole file is read into memory at once.
                var raw_lines = File.ReadAllLines(ofd.FileName);
                // .txt files end here after the lists are cleared; no lines are parsed.
                if (ofd.FileName.EndsWith(".txt") == false)
                {
                    if (ofd.FileName.EndsWith(".asc"))
                    {
                        int line_start = 0;
                        // Leading comment lines are skipped, but the format check below still
                        // reads the first line of the file.
                        while (line_start < raw_lines.Length && raw_lines[line_start].StartsWith("/*") == true)
                        {
                            line_start++;
                        }
                        // asc_format stays 0 when neither check on the first line matches, and
                        // Process_Asc_Line then returns null for every line.
                        int asc_format = 0;
                        if (raw_lines[0].Contains("Int••**HexÞ"))
                        {
                            asc_format = 1;
                        }
                        else if (raw_lines[0].StartsWith("date "))
                        {
                            asc_format = 2;
                        }
                        // Lines per percent step: 5000 lines give 50, so after 2500 lines the
                        // caption reads 50%; Math.Max keeps this at least 1 for files under 100
                        // lines.
                        int a = Math.Max(1, raw_lines.Length / 100);
                        int cnt = 0;
                        int cnt2 = 0;
                        for (int i = line_start; i < raw_lines.Length; i++)
                        {
                            CAN_Message msg = Process_Asc_Line(raw_lines[i], asc_format);
                            if (msg != null)
                            {
                                tool_rx_serial_msgs.Add(msg);
                                Refresh_Can_Message_In_RealtimeList(tool_rx_msgs, msg, out ulong prev_timestamp);
                                msg.Set_Prev_Timestamp(prev_timestamp);
                            }
                            cnt2++;
                            cnt++;
                            // The caption is updated only once per step of a lines, not for every
                            // line.
                            if (cnt >= a)
                            {
                                if (splash_manager != null)
                                {
                                    if (splash_manager.IsSplashFormVisible == true)
                                    {
                                        splash_manager.SetWaitFormCaption("Importing " + (cnt2 / a).ToString() + "% complete");
                                    }
                                }
                                cnt = 0;
                            }
                        }
                    }
                    else if (ofd.FileName.EndsWith(".trc"))
                    {
                        // A .trc file is parsed only when its first line starts with the version
                        // marker; otherwise the lists stay empty.
                        if (raw_lines.Length > 1 && raw_lines[0].StartsWith(";$FILEVERSION") == true)
                        {
                            int a = Math.Max(1, raw_lines.Length / 100);
                            int cnt = 0;
                            int cnt2 = 0;
                            // Starts after the marker line; other header lines rarely split into
                            // exactly 10 tokens, so Process_Trc_Line returns null for them.
                            for (int i = 1; i < raw_lines.Length; i++)
                            {
                                CAN_Message msg = Process_Trc_Line(raw_lines[i]);
                                if(msg != null)
                                {
                                    tool_rx_serial_msgs.Add(msg);
                                    Refresh_Can_Message_In_RealtimeList(tool_rx_msgs, msg, out ulong prev_timestamp);
                                    msg.Set_Prev_Timestamp(prev_timestamp);
                                }
                                cnt2++;
                                cnt++;
                                if(cnt >= a)
                                {
                                    if(splash_manager != null)
                                    {
                                        if(splash_manager.IsSplashFormVisible == true)
                                        {
                                            splash_manager.SetWaitFormCaption("Importing " + (cnt2 / a).ToString() + "% complete");
                                        }
                                    }
                                    cnt = 0;
                                }
                            }
                        }
                    }
                }
                // Closed after a successful import whether or not this method opened the wait
                // form.
                if (splash_manager != null)
                {
                    splash_manager.CloseWaitForm();
                }
                return Path.GetFileName(ofd.FileName);
            }
            // On cancel the wait form is closed only if it is visible.
            if(splash_manager != null)
            {
                if (splash_manager.IsSplashFormVisible == true)
                    splash_manager.CloseWaitForm();
            }
            return null;
        }
        /// <summary>
        /// Parses one space-separated line of exactly 10 tokens: a time, a hex id and eight hex
        /// data bytes.
        /// </summary>
        static CAN_Message Process_Trc_Line(String raw_line)
        {
            String[] split = raw_line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Lines with any other token count, such as a frame with fewer than eight data bytes,
            // are skipped.
            if (split.Length == 10)
            {
                String str_time = split[0];
                // The time token may end with a colon, which would make the exact parse below
                // fail.
                if(str_time.EndsWith(":"))
                {
                    str_time = str_time.TrimEnd(new char[] { ':' });
                }
                String str_id = split[1];
                TimeSpan ts;
                // A time that does not match hh:mm:ss.fff leaves ts at zero, so the frame is kept
                // with timestamp 0.
                TimeSpan.TryParseExact(str_time, "hh\\:mm\\:ss\\.fff", System.Globalization.CultureInfo.InvariantCulture, out ts);
                double msecs = ts.TotalMilliseconds;
                UInt32 id = 0;
                // An id that is not valid hex becomes 0 instead of dropping the line.
                UInt32.TryParse(str_id, System.Globalization.NumberStyles.HexNumber, null, out id);
                byte[] bytes = new byte[8];
                for (int j = 0; j < 8; j++)
                {
                    // A byte that is not valid hex is stored as 0.
                    byte.TryParse(split[j + 2], System.Globalization.NumberStyles.HexNumber, null, out bytes[j]);
                }

                // Milliseconds times 1000: 00:00:01.250 gives 1250 ms and a timestamp of 1250000.
                return new CAN_Message(CAN_Message.CAN_MSG_TYPE.RX, id, 8, bytes, (ulong)(msecs * 1000));
            }
            return null;
        }
        /// <summary>
        /// Parses one .asc line for the given layout; layouts 1 and 2 differ only in where the
        /// length and data tokens sit, and any other layout yields null.
        /// </summary>
        static CAN_Message Process_Asc_Line(String raw_line, int asc_format)
        {
            String[] split = raw_line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int split_min_length = 6;
            switch (asc_format)
            {
                // Layout 1: token 1 is the time, token 3 the hex id, token 4 the data length, and
                // data from token 5.
                case 1:
                    if (split.Length >= split_min_length)
                    {
                        String time0 = split[0];
                        int time_msecs = 0;
                        int.TryParse(time0, out time_msecs);
                        double time_msecs_double = 0;
                        // A comma decimal separator is turned into a point so the
                        // invariant-culture parse accepts both forms.
                        double.TryParse(split[1].Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out time_msecs_double);
                        UInt32 id = 0;
                        UInt32.TryParse(split[3], System.Globalization.NumberStyles.HexNumber, null, out id);
                        byte dlc = 0;
                        byte.TryParse(split[4], out dlc);
                        // The token count must match the length exactly: 8 data bytes need 13
                        // tokens, and any extra trailing token drops the line.
                        if (dlc > 0 && dlc <= 8 && split.Length == dlc + 5)
                        {
                            byte[] bytes = new byte[dlc];
                            for (int j = 0; j < dlc; j++)
                            {
                                byte.TryParse(split[j + 5], System.Globalization.NumberStyles.HexNumber, null, out bytes[j]);
                            }
                            // The time is multiplied by 1000 and narrowed through uint before
                            // widening to ulong.
                            return new CAN_Message(CAN_Message.CAN_MSG_TYPE.RX, id, dlc, bytes, (ulong)(uint)(time_msecs_double * 1000));
                        }
                    }
                    break;
                // Layout 2 has one more token before the length: the length is token 5, data
                // starts at token 6, and 8 data bytes need 14 tokens.
                case 2:
                    if (split.Length >= split_min_length)
                    {
                        String time0 = split[0];
                        int time_msecs = 0;
                        int.TryParse(time0, out time_msecs);
                        double time_msecs_double = 0;
                        double.TryParse(split[1].Replace(',','.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out time_msecs_double);

                        UInt32 id = 0;
                        UInt32.TryParse(split[3], System.Globalization.NumberStyles.HexNumber, null, out id);
                        byte dlc = 0;
                        byte.TryParse(split[5], out dlc);
                        if (dlc > 0 && dlc <= 8 && split.Length == dlc + 6)
                        {
                            byte[] bytes = new byte[dlc];
                            for (int j = 0; j < dlc; j++)
                            {
                                byte.TryParse(split[j + 6], System.Globalization.NumberStyles.HexNumber, null, out bytes[j]);
                            }
                            return new CAN_Message(CAN_Message.CAN_MSG_TYPE.RX, id, dlc, bytes, (ulong)(uint)(time_msecs_double * 1000));
                        }
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// Waits MARS_TX_FRAME_DELAY_MS while processing window messages, so the form keeps
        /// repainting between frames.
        /// </summary>
        private static void MARS_Frame_Delay()
        {
            WDT2.Restart();
            while (WDT2.ElapsedMilliseconds < MARS_TX_FRAME_DELAY_MS)
            {
                Thread.Sleep(0);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Sends a payload as one single frame for up to 7 bytes, or as a first frame plus
        /// consecutive frames; first_msg clears the receive queue before the first frame so stale
        /// replies are not read as the answer.
        /// </summary>
        private static bool MARS_Transmit_Message(uint canid, byte[] data, int length, bool first_msg)
        {
            if (pTool == null)
            {
                return false;
            }
            // Longer payloads cannot fit one frame with its length byte, so they are segmented.
            if (length > 7)
            {
                int ok_count = 0;
                int sent_count = 0;
                byte frame_no = 0;
                int offset = 0;
                byte[] frame = new byte[8];
                // First-frame header: 0x10 with the top 4 bits of a 12-bit length, then the low 8
                // bits; a 20-byte payload gives 0x10, 0x14 and its first 6 bytes.
                frame[0] = (byte)(0x10 | length >> 8);
                frame[1] = (byte)(length & 0xFF);
                Array.Copy(data, 0, frame, 2, 6);
                offset += 6;
                CAN_Message first = new CAN_Message(CAN_Message.CAN_MSG_TYPE.TX, canid, 8, frame);
                if (first_msg)
                {
                    (pTool as Can_Tool).Clear_RX_Queue();
                }
                if ((pTool as Can_Tool).Transmit_Message(first, first.extended_id))
                    ok_count++;
                sent_count++;
                MARS_Frame_Delay();
                // length / 7 matches the consecutive frames needed for the length - 6 bytes left:
                // 20 bytes give 2 frames carrying 7 and 7, and 14 bytes give 2 carrying 7 and 1.
                int frames = length / 7;
                for (int n = 0; n < frames; n++)
                {
                    // The sequence number is bumped before use, so the first consecutive frame is
                    // 0x21, and after 0x2F it wraps to 0x20.
                    frame_no++;
                    if (frame_no > 15)
                        frame_no = 0;
                    frame = new byte[8];
                    frame[0] = (byte)(0x20 | frame_no);
                    // The last frame carries only the bytes left; the rest of its 8 bytes stay
                    // zero.
                    int bytes_remain = length - offset;
                    if (bytes_remain > 7)
                        bytes_remain = 7;
                    Array.Copy(data, offset, frame, 1, bytes_remain);
                    offset += bytes_remain;
                    CAN_Message next = new CAN_Message(CAN_Message.CAN_MSG_TYPE.TX, canid, 8, frame);
                    if ((pTool as Can_Tool).Transmit_Message(next, next.extended_id))
                        ok_count++;
                    sent_count++;
                    MARS_Frame_Delay();
                }
                // True only if the tool accepted every frame sent.
                return ok_count == sent_count;
            }
            // The single-frame path needs at least length bytes in data.
            if (data.Length < length)
                return false;
            byte[] single = new byte[8];
            // Single-frame header is the payload length: a 2-byte payload 3E 00 is sent as 02 3E
            // 00.
            single[0] = (byte)length;
            Array.Copy(data, 0, single, 1, length);
            // The frame length counts the header byte, so it is length + 1 and not 8.
            CAN_Message msg = new CAN_Message(CAN_Message.CAN_MSG_TYPE.TX, canid, (byte)(length + 1), single);
            if (pTool != null)
            {
                // Clears the queue here too, so single-frame requests also start from an empty
                // queue.
                if (first_msg)
                {
                    (pTool as Can_Tool).Clear_RX_Queue();
                }
                return (pTool as Can_Tool).Transmit_Message(msg, msg.extended_id);
            }
            return false;
        }

        /// <summary>
        /// Reads frames until a complete payload is built or TIMEOUT_MS passes; on timeout data
        /// stays null. Frames are taken from any id, and canid reports the id of the frame that
        /// completed or began the payload.
        /// </summary>
        private static void MARS_Receive_Message(out byte[] data, out UInt32 canid, int TIMEOUT_MS)
        {
            data = null;
            canid = 0;
            if (pTool == null)
                return;
            WDT3.Restart();
            int bytes_received = 0;
            List<byte> raw_bytes = new List<byte>();
            // The timer runs over the whole exchange, not per frame.
            while (WDT3.ElapsedMilliseconds < TIMEOUT_MS)
            {
                if ((pTool as Can_Tool).Messages_In_Queue() > 0)
                {
                    CAN_Message msg = (pTool as Can_Tool).Dequeue_Message();
                    if (msg != null)
                    {
                        // The top nibble of byte 0 picks the frame kind: 0 single, 1 first, 2
                        // consecutive; other values are dropped.
                        if ((msg.bytes[0] >> 4) == 0)
                        {
                            int mlen = (msg.bytes[0] & 0x0F);
                            for (int i = 0; i < mlen; i++)
                            {
                                if (i < msg.bytes.Length - 1)
                                    raw_bytes.Add(msg.bytes[1 + i]);
                            }
                            data = raw_bytes.ToArray();
                            canid = msg.id;
                            return;
                        }
                        else if ((msg.bytes[0] >> 4) == 1)
                        {
                            // The 12-bit total length: header 0x10 and 0x14 give 20 bytes, of
                            // which this frame holds the first 6.
                            bytes_received = ((msg.bytes[0] & 0x0F) << 8) | msg.bytes[1];
                            for (int i = 0; i < 6; i++)
                            {
                                if (i < msg.bytes.Length - 2)
                                    raw_bytes.Add(msg.bytes[2 + i]);
                            }
                            canid = msg.id;
                            if (raw_bytes.Count >= bytes_received)
                            {
                                data = raw_bytes.ToArray();
                                return;
                            }
                        }
                        else if ((msg.bytes[0] >> 4) == 2)
                        {
                            // Takes only the bytes still needed, at most 7, so padding in the last
                            // frame is not added to the payload.
                            int bytes_remain = bytes_received - raw_bytes.Count;
                            if(bytes_remain > msg.bytes.Length - 1)
                            {
                                bytes_remain = msg.bytes.Length - 1;
                            }
                            for (int i = 0; i < bytes_remain; i++)
                            {
                                if (i < msg.bytes.Length - 1)
                                    raw_bytes.Add(msg.bytes[1 + i]);
                            }
                            if (raw_bytes.Count >= bytes_received)
                            {
                                data = raw_bytes.ToArray();
                                return;
                            }
                        }
                    }
                }
                // Yields and processes window messages between polls, as MARS_Frame_Delay does.
                Thread.Sleep(0);
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Sends the mode byte followed by the PID bytes and returns the raw reply, or null when
        /// none arrives in time.
        /// </summary>
        public static byte[] Send_OBD_Request(UInt32 req_id, byte mode, byte[] pid, int timeout_ms)
        {
            byte[] tx_msg = new byte[pid.Length + 1];
            tx_msg[0] = (byte)(mode);
            for (int i = 0; i < pid.Length; i++)
            {
                tx_msg[1 + i] = pid[i];
            }
            // first_msg is true, so replies left from an earlier exchange are discarded before
            // sending.
            MARS_Transmit_Message(req_id, tx_msg, tx_msg.Length, true);
            MARS_Receive_Message(out byte[] data, out uint canid, timeout_ms);
            return data;
        }
        /// <summary>
        /// Asks for the supported-PID bitmaps at 0x00, 0x20, 0x40, 0x60 and 0x80, and lists each
        /// PID whose bit is set.
        /// </summary>
        public static List<byte> Get_OBD_Supported_PIDS(UInt32 tx_id, int timeout_ms)
        {
            List<byte> tmp_list = new List<byte>();
            // pid reaches 0xA0 after 0x80 and the loop stops, so the byte counter never wraps.
            for (byte pid = 0; pid < 0xA0; pid += 0x20)
            {
                byte[] reply = Send_OBD_Request(tx_id, 0x01, new byte[] { pid }, timeout_ms);
                if (reply != null)
                {
                    // A valid answer is six bytes: 0x41, the echoed PID, and a 4-byte bitmap;
                    // other replies add nothing.
                    if (reply.Length == 6 && reply[0] == (0x40 | 1) && reply[1] == pid)
                    {
                        // The bitmap is read big-endian, so reply[2] holds the highest 8 bits.
                        UInt32 byte_map = (UInt32)((reply[2] << 24) + (reply[3] << 16) + (reply[4] << 8) + reply[5]);
                        for (int n = 0; n < 32; n++)
                        {
                            // Bit 31 stands for pid + 1: at pid 0x20 a top bit of reply[2] set
                            // adds PID 0x21, and bit 0 adds 0x40.
                            if ((((UInt32)(byte_map >> (31 - n))) & 0x01) > 0)
                            {
                                tmp_list.Add((byte)(n + pid + 1));
                            }
                        }
                    }
                }
            }
            return tmp_list;
        }
        /// <summary>
        /// Sends the 2-byte tester present request without clearing the queue and without waiting
        /// for a reply.
        /// </summary>
        public static void UDS_Send_Tester_Present(UInt32 tx_id)
        {
            // Service 0x3E with sub-function 0x00.
            byte[] data = new byte[2] { 0x3E, 0x00 };
            MARS_Transmit_Message(tx_id, data, data.Length, false);
        }
        /// <summary>
        /// Requests session control with the given session byte and returns the raw reply, positive
        /// or negative, or null on timeout.
        /// </summary>
        public static byte[] UDS_Set_Session(UInt32 tx_id, UDS_SESSION session_type, int timeout_ms)
        {
            byte[] data = new byte[2] { 0x10, (byte)session_type };
            MARS_Transmit_Message(tx_id, data, data.Length, true);
            MARS_Receive_Message(out byte[] reply, out uint canid, timeout_ms);
            return reply;
        }

        /// <summary>
        /// Same request as UDS_Set_Session with the session byte fixed at 0x03.
        /// </summary>
        public static byte[] UDS_Set_Extended_Diagnostic_Session(UInt32 tx_id, int timeout_ms)
        {
            byte[] data = new byte[2] { 0x10, 0x03 };
            MARS_Transmit_Message(tx_id, data, data.Length, true);
            MARS_Receive_Message(out byte[] reply, out uint canid, timeout_ms);
            return reply;
        }
        /// <summary>
        /// Returns the reply only when it is a positive answer to service 0x22; a negative reply or
        /// a timeout gives null.
        /// </summary>
        public static byte[] UDS_Read_Data_by_Identifier(UInt32 tx_id, UInt16 identifier, int timeout_ms)
        {
            // The identifier is sent high byte first: 0x1234 gives 22 12 34.
            byte[] data = new byte[3] { 0x22, (byte)(identifier >> 8), (byte)identifier };
            MARS_Transmit_Message(tx_id, data, data.Length, true);
            MARS_Receive_Message(out byte[] reply, out uint canid, timeout_ms);
            // 0x62 is 0x22 plus 0x40, the positive response code for this service.
            if (reply != null && reply.Length > 1 && reply[0] == 0x62)
                return reply;
            return null;
        }
        /// <summary>
        /// Reads identifier 0xF4 followed by the PID byte through service 0x22; unlike
        /// UDS_Read_Data_by_Identifier the reply is returned unchecked.
        /// </summary>
        public static byte[] UDS_Read_OBD_Data_by_Identifier(UInt32 tx_id, byte obd_pid, int timeout_ms)
        {
            byte[] data = new byte[3] { 0x22, 0xF4, obd_pid };
            MARS_Transmit_Message(tx_id, data, data.Length, true);
            MARS_Receive_Message(out byte[] reply, out uint canid, timeout_ms);
            return reply;
        }
        /// <summary>
        /// Service 0x24 with the identifier high byte first; the reply is returned unchecked.
        /// </summary>
        public static byte[] UDS_Read_DataScaling_by_Identifier(UInt32 tx_id, UInt16 identifier, int timeout_ms)
        {
            byte[] data = new byte[3] { 0x24, (byte)(identifier >> 8), (byte)identifier };
            MARS_Transmit_Message(tx_id, data, data.Length, true);
            MARS_Receive_Message(out byte[] reply, out uint canid, timeout_ms);
            return reply;
        }
        /// <summary>
        /// Formats bytes as space-separated two-digit hex, for example 62 12 34; a null reply gives
        /// an empty string.
        /// </summary>
        public static String Convert_Reply_to_String(byte[] reply)
        {
            if(reply != null)
            {
                String str = "";
                for (int i = 0; i < reply.Length; i++)
                {
                    str += reply[i].ToString("X2") + " ";
                }
                return str.TrimEnd();
            }
            return "";
        }
        /// <summary>
        /// Mode 01 PID numbers, usable as the pid byte for Send_OBD_Request; 0x50 and 0x53 to 0x59
        /// have no member.
        /// </summary>
        public enum OBD_PID
        {
            supported_pids_01_20 = 0x00,
            monitor_status_since_DTC_cleared = 0x01, 
            freeze_dtc = 0x02, 
            fuel_system_status = 0x03, 
            engine_load = 0x04, 
            engine_coolant_temp = 0x05, 
            sort_term_fuel_trim_bank1 = 0x06, 
            long_term_fuel_trim_bank1 = 0x07, 
            sort_term_fuel_trim_bank2 = 0x08, 
            long_term_fuel_trim_bank2 = 0x09, 
            fuel_pressure = 0x0A, 
            intake_manifold_pressure = 0x0B, 
            engine_speed = 0x0C, 
            vehicle_speed = 0x0D, 
            timing_advance = 0x0E, 
            intake_air_temp = 0x0F, 
            mass_air_flow = 0x10, 
            throttle_position = 0x11, 
            commanded_secondary_air_status = 0x12, 
            oxygen_sensors_present_2banks = 0x13, 
            oxygen_sensor_nb1 = 0x14, 
            oxygen_sensor_nb2 = 0x15, 
            oxygen_sensor_nb3 = 0x16, 
            oxygen_sensor_nb4 = 0x17, 
            oxygen_sensor_nb5 = 0x18, 
            oxygen_sensor_nb6 = 0x19, 
            oxygen_sensor_nb7 = 0x1A, 
            oxygen_sensor_nb8 = 0x1B, 
            obd_standards = 0x1C, 
            oxygen_sensors_present_4banks = 0x1D, 
            aux_input_status = 0x1E, 
            run_time_since_engine_start = 0x1F, 
            supported_pids_21_40 = 0x20, 
            distance_traveled_with_mil = 0x21, 
            fuel_rail_pressure = 0x22, 
            fuel_rail_gauge_pressure = 0x23, 
            oxygen_sensor_wb1_voltage = 0x24, 
            oxygen_sensor_wb2_voltage = 0x25, 
            oxygen_sensor_wb3_voltage = 0x26, 
            oxygen_sensor_wb4_voltage = 0x27, 
            oxygen_sensor_wb5_voltage = 0x28, 
            oxygen_sensor_wb6_voltage = 0x29, 
            oxygen_sensor_wb7_voltage = 0x2A, 
            oxygen_sensor_wb8_voltage = 0x2B, 
            commanded_egt = 0x2C, 
            egr_error = 0x2D, 
            commanded_evaporative_purge = 0x2E, 
            fuel_tank_level = 0x2F, 
            warmups_since_codes_cleared = 0x30, 
            distance_traveled_since_codes_cleared = 0x31, 
            evap_system_vapor_pres = 0x32, 
            absolute_barometric_pressure = 0x33, 
            oxygen_sensor_wb1_current = 0x34, 
            oxygen_sensor_wb2_current = 0x35, 
            oxygen_sensor_wb3_current = 0x36, 
            oxygen_sensor_wb4_current = 0x37, 
            oxygen_sensor_wb5_current = 0x38, 
            oxygen_sensor_wb6_current = 0x39, 
            oxygen_sensor_wb7_current = 0x3A, 
            oxygen_sensor_wb8_current = 0x3B, 
            catalyst_temp_bank1_s1 = 0x3C, 
            catalyst_temp_bank2_s1 = 0x3D, 
            catalyst_temp_bank1_s2 = 0x3E, 
            catalyst_temp_bank2_s2 = 0x3F, 
            supported_pids_41_60 = 0x40, 
            monitor_status_this_drive_cycle = 0x41, 
            control_module_voltage = 0x42, 
            absolute_load = 0x43, 
            commanded_afr = 0x44, 
            relative_throttle_pos = 0x45, 
            ambient_air_temp = 0x46, 
            absolute_throttle_pos_B = 0x47, 
            absolute_throttle_pos_C = 0x48, 
            accelerator_pedal_pos_D = 0x49, 
            accelerator_pedal_pos_E = 0x4A, 
            accelerator_pedal_pos_F = 0x4B, 
            commanded_throttle_actuator = 0x4C, 
            run_time_with_mil = 0x4D, 
            time_since_codes_cleared = 0x4E, 
            maximum_values = 0x4F, 
            fuel_type = 0x51, 
            ethanol_fuel_perc = 0x52,
            relative_accelerator_pedal_pos = 0x5A,
            hybrid_pack_remaining_life = 0x5B,
            engine_oil_temp = 0x5C 
        }
        /// <summary>
        /// Cast to a byte as the session value sent by UDS_Set_Session.
        /// </summary>
        public enum UDS_SESSION
        {
            default_diagnostic = 0x01,
            extended_diagnostic = 0x03
        }

    }
}
