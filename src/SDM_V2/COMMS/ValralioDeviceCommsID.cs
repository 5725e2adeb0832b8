/*
 * Holds the identity and configuration metadata reported for one connected device, and turns it
 * into a one-line description. The constructor sets everything to "unknown" defaults. Device_Info
 * then builds its text step by step from the interface, the type and options, the serial, the
 * firmware and the config generation. For the type and options it calls the static
 * Get_Device_Type_and_Options, which passes option decoding to the model-specific config class.
 */
using System;
using System.Collections.Generic;

using Valralio.SDM_V2;
using Valralio.SDM_V2.COMMS;

namespace Valralio.SDM_V2.COMMS
{
    public class ValralioDeviceCommsID
    {
//Variables common to all Valralio devices...

        public UInt16 node_id;
        public Valralio_Config_V2.DEVICE_TYPE type;
        /// <summary>
        /// Packed as major version in the high byte and minor in the low byte; zero means not
        /// known, and Device_Info then leaves it out.
        /// </summary>
        public UInt16 firmware;
        public UInt32 serial;
        public UInt32 cfg_length;
        public UInt16 cfg_version;
        public Valralio_Config_V2.CONFIG_GENERATION cfg_generation = Valralio_Config_V2.CONFIG_GENERATION.UNKNOWN;
        public DateTime cfg_update_datetime = DateTime.Now;
        public UInt16 options_register;
        /// <summary>
        /// Sized to 8 bytes by the constructor.
        /// </summary>
        public Byte[] locks;
        public String lock_notes = "";
        public DEVICE_Comms.COM_INTERFACE comms_interface;
        public String sub_modules_info = "";
        public List<string[]> Device_Modules = new List<string[]>();
        public Valralio_Config_V2 parent_config;   //Parent Valralio_Config_V2 object...
        public String config_source = "";
        public String config_fullfilename = "";
        public DEVICE_Comms.STREAM_MODE stream_mode;
        /// <summary>
        /// Defaults to 16 here; the constructor does not change it.
        /// </summary>
        public int max_bytes_per_transfer = 16;
             
//Constructors and methods...

        public ValralioDeviceCommsID() 
        {
            this.type = Valralio_Config_V2.DEVICE_TYPE.UNKNOWN;
            this.serial = 0;
            this.cfg_generation = Valralio_Config_V2.CONFIG_GENERATION.UNKNOWN;
            this.cfg_version = 0;
            this.options_register = 0;
            this.locks = new Byte[8];
            this.comms_interface = DEVICE_Comms.COM_INTERFACE.NONE;
            this.cfg_length = 0;
            this.sub_modules_info = "";
        }
               
        public String Device_Info() //Return a description of this specific Valralio device...
        {
            // An unknown type stops here, so none of the other fields appear in the text.
            if (this.type == Valralio_Config_V2.DEVICE_TYPE.UNKNOWN)
            {
                return "UNKNOWN";
            }

            String device_info = "";

            //Prefix the comms interface, if there is one...
            if (this.comms_interface != DEVICE_Comms.COM_INTERFACE.NONE)
            {
                device_info = device_info + this.comms_interface.ToString() + " : ";
            }

            device_info += Get_Device_Type_and_Options(this.type, this.options_register);

            if (this.serial != 0)
            {
                // D8 pads to eight digits, so serial 1234 gives "00001234".
                device_info += "  S/N " + this.serial.ToString("D8"); ;
            }

            if (this.firmware != 0)
            {
                // A high byte of 255 marks non-standard firmware, and the low byte then holds the
                // whole version in tenths: 0xFF17 is 23, which gives "V2.3".
                if ((this.firmware >> 8) == 255)
                {
                    device_info += "  FW (non-standard firmware) V" + ((this.firmware & 0xFF) / 10).ToString() + "." + ((this.firmware & 0xFF) % 10).ToString();
                }
                else
                {
                    // In the standard case each byte is one part of the version: 0x0203 gives
                    // "V2.3".
                    device_info += "  FW V" + (this.firmware >> 8).ToString() + "." + (this.firmware & 0xFF).ToString();
                }
            }

            // A generation not listed below adds nothing to the text.
            switch (this.cfg_generation)
            {
                case Valralio_Config_V2.CONFIG_GENERATION.UNKNOWN:
                    device_info += ".  NO CONFIG SOURCES";
                    break;

                case Valralio_Config_V2.CONFIG_GENERATION.SDM_V1:
                    device_info += ".  Config(SDM_V1)";
                    break;

                case Valralio_Config_V2.CONFIG_GENERATION.SDM_V2:
                    device_info += ".  Config(SDM_V2)";
                    break;

                case Valralio_Config_V2.CONFIG_GENERATION.RAW_MEMORY:
                    device_info += ".  Config(Raw Memory)";
                    break;
            }

            return device_info;
        }

        //Next functions let the CFG_Filters object access config features common to all devices...

        public static String Get_Device_Type_and_Options(Valralio_Config_V2.DEVICE_TYPE type, UInt16 options)
        {
            // Only SDM550 and SDM330 get decoded option text; every other type returns its enum
            // name alone.
            switch (type)
            {
                case Valralio_Config_V2.DEVICE_TYPE.SDM550:
                    return type.ToString() + SDM_550_Config_V2.Get_Options_Text(options);

                case Valralio_Config_V2.DEVICE_TYPE.SDM330:
                    return type.ToString() + SDM_330_Config_V2.Get_Options_Text(options);

                default:
                    return type.ToString();
            }
        }

        public String Submodules_Info()
        {
            // Returns the stored string, which is empty until something sets it.
            return sub_modules_info;
        }
    }
}
