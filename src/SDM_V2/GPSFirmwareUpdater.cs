using System;
using System.Drawing;
using System.Text;
using Valralio.SDM_V2.COMMS;
using Valralio.Shared;

namespace Valralio.SDM_V2
{
    /// <summary>
    /// Updates the firmware of the device's GPS module (u-blox) from a firmware file (as
    /// FirmwareUpdater reads it; its device type is not checked). The device passes UBX messages
    /// to the module: UPD-SAFE (safe boot), UPD-ERASE, the file in UPD-FLWRI blocks (flash address
    /// u32, data), each acknowledged, then CFG-RST restarts the module and MON-VER asks for its
    /// new version.
    /// </summary>
    public class GPSFirmwareUpdater : FirmwareUpdater
    {
        const int BLOCK = 512;

        public GPSFirmwareUpdater(DEVICE_Comms.COM_INTERFACE com_interface) : base(com_interface, Valralio_Config_V2.DEVICE_TYPE.UNKNOWN, false)
        {
            Text = "GPS Firmware Update";
        }

        protected override void Program_Device(ushort file_type, byte[] image)
        {
            bool ok = Acknowledged(UBX_Msg.ID.UPD_SAFE, new byte[0]) && Acknowledged(UBX_Msg.ID.UPD_ERASE, new byte[0]);
            for (int done = 0; ok && done < image.Length; done += BLOCK)
            {
                byte[] p = new byte[4 + Math.Min(BLOCK, image.Length - done)];
                DeviceFrame.Put_UInt32(p, 0, (uint)done);
                Array.Copy(image, done, p, 4, p.Length - 4);
                ok = Acknowledged(UBX_Msg.ID.UPD_FLWRI, p);
                Show_Progress(0, image.Length, done + p.Length - 4, "Programming GPS Firmware", Color.Green, true);
            }
            if (ok == false)
            {
                Show_Progress(0, 100, 0, "GPS Programming Failed", Color.Red, false);
                MBox.ErrorMessage("Firmware Update Failed", "The GPS module did not accept the firmware.");
                return;
            }
            // CFG-RST (hardware reset, keep the backup data) is not acknowledged: the module restarts.
            DEVICE_Comms.GPS_UBX_Request(UBX_Msg.CLASS.CFG, UBX_Msg.ID.CFG_RST, new byte[4]);
            UBX_Msg ver = DEVICE_Comms.GPS_UBX_Request(UBX_Msg.CLASS.MON, UBX_Msg.ID.MON_VER, new byte[0]);
            Show_Progress(0, 100, 0, "GPS Programming Completed OK", Color.Green, false);
            // MON-VER: software version (30 characters), hardware version (10 characters).
            if (ver != null && ver.valid_checksum && ver.payload.Length >= 30)
                MBox.InfoMessage("Firmware Updated", "GPS module firmware V" + Encoding.ASCII.GetString(ver.payload, 0, 30).TrimEnd('\0'));
        }

        static bool Acknowledged(UBX_Msg.ID id, byte[] payload)
        {
            UBX_Msg a = DEVICE_Comms.GPS_UBX_Request(UBX_Msg.CLASS.UPD, id, payload);
            return a != null && a.valid_checksum && a.msg_class == (byte)UBX_Msg.CLASS.ACK && a.msg_id == (byte)UBX_Msg.ID.ACK_ACK;
        }
    }
}
