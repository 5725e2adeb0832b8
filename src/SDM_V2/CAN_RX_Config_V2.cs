/*
 * Builds a receive-only generic CAN configuration. The constructor fills in the device limits and
 * option flags inherited from Valralio_Config_V2 and copies the SDM550/SDM700 function settings.
 * It then creates a single CAN_Protocol on port 1, sets its hardware options, and appends it to
 * CAN_Buses.
 */
using System;
using Valralio.SDM_V2.DataTypes;

namespace Valralio.SDM_V2
{
    public class CAN_RX_Config_V2 : Valralio_Config_V2
    {
        //--------------------
        // Config Constructor
        //--------------------
        public CAN_RX_Config_V2()
        {
            // The device type set here is what marks this configuration as the generic CAN receive
            // kind.
            device_id.type = DEVICE_TYPE.CAN_RX_CONFIG;

            supported_coms = 0x00;

            firmware_update_coms = 0;

            //---------------------
            // Base Device Config
            //---------------------
            DEV_config_max_size = Convert.ToUInt32(0x10000);

            // The data and flag buffers and the CAN receive channel limit all use 512 entries.
            DEV_data_buffer_size = 512;

            DEV_flag_buffer_size = 512;

            DEV_max_can_rx_channels = 512;

            // With no supported coms and zero CAN transmit messages, this configuration only
            // receives.
            DEV_max_can_tx_msgs = 0;


            //Common options.
            DEV_channel_lo_hi_colors = true;
            DEV_channel_gauge_min_max = true;
            DEV_channel_log_review_factors = false;
            DEV_channel_variable_display_refresh = true;
            DEV_channel_display_filter = true;


            //--------------
            // CAN Devices
            //--------------
            DEV_max_label_length = 15;

            // Only one CAN device entry is allowed.
            DEV_max_can_devices_list = 1;
            DEV_max_can_tx_msgs = 0;

            DEV_notes = true;
            DEV_notes_max_lines = 64;


            // Copy of Function Settings for SDM550 and SDM700
            Add_SDM550_SDM700_Functions();





            //---------------------
            // Generic CAN Port 1
            //---------------------
            CAN_Protocol p = new CAN_Protocol(this);
            // Port 1 is the only CAN port this constructor sets up.
            p.hardware.CAN_Port = 1;

            // Detected BR/option Flags
            p.hardware.OPTION_MSG_Filter = true;
            p.hardware.OPTION_Decoding_Modes = true;
            // Codes and names pair by index: 0x00 is STANDARD, 0xff is MANUAL and 9 is IGNORE.
            p.hardware.Set_Can_Decoding_Modes(new byte[] { 0x00, 0xff, 9 }, new string[] { "STANDARD", "MANUAL", "IGNORE" });

            p.hardware.OPTION_software_controlled_termination = true;
            p.hardware.OPTION_TX_Start_Delay = false;
            p.hardware.OPTION_Can_Data_Timeout = true;

            // The protocol was built with this config as its parent and is the only bus added
            // here.
            this.CAN_Buses.Add(p);


        }
    }
}
