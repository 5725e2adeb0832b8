// The firmware side of the device stand-in (stands in for a Valralio device's bootloader, its
// u-blox GPS module and its USB-CAN submodule): it erases, programs and reads back its firmware
// flash (the same flash the CAN bootloader programs) and on reset runs the firmware found there:
// a firmware file header ("VFW1", device type u16, version u16) for its own type at address 0
// gives the firmware version it reports. UBX messages go to the GPS module, which acknowledges
// UPD-SAFE, UPD-ERASE and UPD-FLWRI (address u32, data), restarts on CFG-RST with the version in
// its flash header (type 0) and answers MON-VER. A USB submodule firmware file (USB_UPDATE, for
// the device's type) sets the USB submodule version. Versions show in the submodules text as
// "USB-1.33|GPS-3.01".
using System;
using System.Collections.Generic;
using System.Text;
using Valralio.SDM_V2.COMMS;

namespace DeviceStandIn
{
    public partial class DeviceServer
    {
        public byte[] Gps_Flash = Fill(0x10000);
        bool gps_safe_boot = false;

        /// <summary>
        /// Takes the firmware requests before the device's other commands; false leaves cmd to them.
        /// </summary>
        bool Firmware_Answer(DeviceFrame.CMD cmd, byte[] p, ref byte status, out byte[] answer)
        {
            answer = null;
            ushort version;
            switch (cmd)
            {
                case DeviceFrame.CMD.FIRMWARE_ERASE:
                    Erase_Count++;
                    Firmware_Flash = Fill(Firmware_Flash.Length);
                    return true;
                case DeviceFrame.CMD.FIRMWARE_WRITE:
                    uint addr = DeviceFrame.Get_UInt32(p, 0);
                    if (addr + p.Length - 4 > Firmware_Flash.Length) status = 1;
                    else Array.Copy(p, 4, Firmware_Flash, addr, p.Length - 4);
                    return true;
                case DeviceFrame.CMD.FIRMWARE_READ:
                    answer = Read(Firmware_Flash, p, ref status);
                    return true;
                case DeviceFrame.CMD.GPS_UBX:
                    answer = Gps_Answer(p);
                    return true;
                case DeviceFrame.CMD.USB_UPDATE:
                    if (Version_Of(p, type, out version)) Set_Submodule("USB", version);
                    else status = 1;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// After a reset the device runs the firmware in its flash (when it is for its type).
        /// </summary>
        void Firmware_Reset()
        {
            bootloader = false;
            ushort version;
            if (Version_Of(Firmware_Flash, type, out version)) firmware = version;
        }

        static bool Version_Of(byte[] image, ushort for_type, out ushort version)
        {
            version = 0;
            if (image.Length < 8 || Encoding.ASCII.GetString(image, 0, 4) != "VFW1" || (image[4] | image[5] << 8) != for_type)
                return false;
            version = (ushort)(image[6] | image[7] << 8);
            return true;
        }

        byte[] Gps_Answer(byte[] m)
        {
            byte cls = m[0], id = m[1];
            byte[] pl = Data(m, 4, m[2] | m[3] << 8);
            ushort version;
            if (cls == 0x0A && id == 0x04)          // MON-VER: software version (30 chars), hardware version (10 chars)
            {
                byte[] ver = new byte[40];
                string sw = Array.Find(submodules.Split('|'), s => s.StartsWith("GPS-"));
                if (sw != null) Encoding.ASCII.GetBytes(sw.Substring(4)).CopyTo(ver, 0);
                Encoding.ASCII.GetBytes("00080000").CopyTo(ver, 30);
                return Ubx(0x0A, 0x04, ver);
            }
            if (cls == 0x06 && id == 0x04)          // CFG-RST: restarts, not acknowledged
            {
                gps_safe_boot = false;
                if (Version_Of(Gps_Flash, 0, out version)) Set_Submodule("GPS", version);
                return null;
            }
            bool ok = true;
            if (cls == 0x09 && id == 0x07) gps_safe_boot = true;                                            // UPD-SAFE
            else if (cls == 0x09 && id == 0x0B && gps_safe_boot) Gps_Flash = Fill(Gps_Flash.Length);         // UPD-ERASE
            else if (cls == 0x09 && id == 0x0C && gps_safe_boot && DeviceFrame.Get_UInt32(pl, 0) + pl.Length - 4 <= Gps_Flash.Length)
                Array.Copy(pl, 4, Gps_Flash, DeviceFrame.Get_UInt32(pl, 0), pl.Length - 4);                // UPD-FLWRI
            else ok = false;
            return Ubx(0x05, (byte)(ok ? 0x01 : 0x00), cls, id);   // ACK-ACK or ACK-NAK
        }

        static byte[] Ubx(byte cls, byte id, params byte[] pl)
        {
            byte[] m = new byte[pl.Length + 6];
            m[0] = cls; m[1] = id; m[2] = (byte)pl.Length; m[3] = (byte)(pl.Length >> 8);
            Array.Copy(pl, 0, m, 4, pl.Length);
            byte ck_a = 0, ck_b = 0;
            for (int i = 0; i < m.Length - 2; i++) { ck_a += m[i]; ck_b += ck_a; }
            m[m.Length - 2] = ck_a; m[m.Length - 1] = ck_b;
            return m;
        }

        /// <summary>
        /// Puts "name-major.minor" into the submodules text, in place of that submodule's entry.
        /// </summary>
        void Set_Submodule(string name, ushort version)
        {
            List<string> parts = new List<string>(submodules.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            string entry = name + "-" + (version >> 8).ToString() + "." + (version & 0xFF).ToString("D2");
            int i = parts.FindIndex(s => s.StartsWith(name + "-"));
            if (i < 0) parts.Add(entry);
            else parts[i] = entry;
            submodules = string.Join("|", parts);
        }
    }
}
