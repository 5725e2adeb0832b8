// The CAN side of the device stand-in: the device as a node on a CAN bus (no hardware here).
// Frames reach it from the CAN driver stand-in (stubs/CanDriver: request code CAN_BUS on the same
// port, answered with the frames the node sends back) and from the program's USB link when an SDM
// or PCA on USB is the program's CAN tool (CAN_TRANSMIT; the node's frames then come back in the
// CAN1 message stream). As a Valralio node it answers discovery on 0x1F1F0000 (or 0x1F1F0000 |
// node) with its firmware and serial on 0x1F1E0000 | node, resets, and in bootloader mode (command
// 5) erases its firmware flash (command 2, progress frames) and programs it four bytes at a time
// (command 0x30, each frame acknowledged). As an ECU on 0x7DF/0x7E0 it answers OBD mode 01 and UDS
// requests (session, tester present, read/write data by identifier) on 0x7E8, in single or
// multi-frame form (length in byte 0's low nibble, or first frame 0x1L LL + consecutive 0x2n).
using System;
using System.Collections.Generic;
using System.Text;
using Valralio.SDM_V2.COMMS;

namespace DeviceStandIn
{
    public partial class DeviceServer
    {
        /// <summary>
        /// Request code of a frame from the CAN driver stand-in: bit rate u32, id u32, extended
        /// u8, dlc u8, 8 data bytes. Answer: the node's frames, 14 bytes each (id u32, extended
        /// u8, dlc u8, 8 data bytes); status 1 when the bit rate is not the bus's (no acknowledge).
        /// </summary>
        public const byte CAN_BUS = 0x40;
        /// <summary>
        /// The node id on the bus; 0 takes the device type number (the program reads the type
        /// from the node id rounded down to tens).
        /// </summary>
        public ushort can_node = 0;
        public uint can_bitrate = 500000;
        public byte[] Firmware_Flash = Fill(0x40000);
        public int Erase_Count;
        public Dictionary<ushort, byte[]> Identifiers = new Dictionary<ushort, byte[]> { { 0xF190, Encoding.ASCII.GetBytes("VALRALIOSTANDIN01") } };
        bool bootloader = false;
        List<byte> request = new List<byte>();
        int request_length = 0;
        List<byte[]> usb_can_frames = new List<byte[]>();

        ushort Node { get { return can_node != 0 ? can_node : type; } }

        /// <summary>
        /// Takes the CAN requests before the device's other commands; false leaves cmd to them.
        /// </summary>
        bool Can_Answer(DeviceFrame.CMD cmd, byte[] p, ref byte status, out byte[] answer)
        {
            answer = null;
            if ((byte)cmd == CAN_BUS)
            {
                if (DeviceFrame.Get_UInt32(p, 0) != can_bitrate)
                    status = 1;
                else
                    answer = Concat(Node_Frames(DeviceFrame.Get_UInt32(p, 4), Data(p, 10, 8)));
                return true;
            }
            if (cmd == DeviceFrame.CMD.CAN_TRANSMIT && p[0] == 0)
            {
                usb_can_frames.AddRange(Node_Frames(DeviceFrame.Get_UInt32(p, 1), Data(p, 7, 8)));
            }
            else if (cmd == DeviceFrame.CMD.STREAM_POLL && stream_mode == 2 && usb_can_frames.Count > 0)
            {
                // CAN1 stream messages: bus, id u32, dlc, 8 bytes, time ms u32.
                List<byte> a = new List<byte> { stream_mode };
                foreach (byte[] f in usb_can_frames)
                {
                    byte[] m = new byte[18];
                    Array.Copy(f, 0, m, 1, 4);
                    Array.Copy(f, 5, m, 5, 9);
                    DeviceFrame.Put_UInt32(m, 14, (uint)uptime.ElapsedMilliseconds);
                    a.AddRange(m);
                }
                usb_can_frames.Clear();
                answer = a.ToArray();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The frames the device sends in answer to one frame on the bus.
        /// </summary>
        List<byte[]> Node_Frames(uint id, byte[] d)
        {
            List<byte[]> frames = new List<byte[]>();
            uint own = 0x1F1F0000u | Node;
            uint reply = 0x1F1E0000u | Node;
            if ((id == 0x1F1F0000u || id == own) && d[0] == 1)
            {
                frames.Add(Frame(reply, 1, (byte)firmware, (byte)(firmware >> 8), (byte)serial, (byte)(serial >> 8), (byte)(serial >> 16), (byte)(serial >> 24), 0));
            }
            else if (id == own && d[0] == 4 && Encoding.ASCII.GetString(d, 1, 3) == "RES")
            {
                Reset();
            }
            else if (id == own && d[0] == 5)
            {
                bootloader = true;
            }
            else if (id == own && d[0] == 2 && bootloader)
            {
                Erase_Count++;
                Firmware_Flash = Fill(Firmware_Flash.Length);
                for (int percent = 0; percent <= 100; percent += 25)
                    frames.Add(Frame(reply, 2, (byte)percent, 0, 0, 0, 0, 0, 0));
            }
            else if (id == own && d[0] == 0x30 && bootloader)
            {
                int addr = d[1] | d[2] << 8 | d[3] << 16;
                if (addr + 4 <= Firmware_Flash.Length)
                    Array.Copy(d, 4, Firmware_Flash, addr, 4);
                frames.Add(Frame(reply, 0x30, d[1], d[2], d[3], 0, 0, 0, 0));
            }
            else if (id == 0x7DF || id == 0x7E0)
            {
                byte[] req = Collect_Request(d);
                if (req != null)
                    frames.AddRange(Split_Reply(0x7E8, Ecu_Answer(req)));
            }
            return frames;
        }

        /// <summary>
        /// A whole request once its single frame, or its first and last consecutive frame, came;
        /// null before.
        /// </summary>
        byte[] Collect_Request(byte[] d)
        {
            switch (d[0] >> 4)
            {
                case 0:
                    return Data(d, 1, Math.Min(7, d[0] & 0x0F));
                case 1:
                    request_length = (d[0] & 0x0F) << 8 | d[1];
                    request = new List<byte>(Data(d, 2, 6));
                    return null;
                case 2:
                    request.AddRange(Data(d, 1, Math.Min(7, request_length - request.Count)));
                    return request.Count >= request_length ? request.GetRange(0, request_length).ToArray() : null;
            }
            return null;
        }

        List<byte[]> Split_Reply(uint id, byte[] r)
        {
            List<byte[]> frames = new List<byte[]>();
            byte[] d = new byte[8];
            if (r.Length <= 7)
            {
                d[0] = (byte)r.Length;
                Array.Copy(r, 0, d, 1, r.Length);
                frames.Add(Frame(id, d));
                return frames;
            }
            d[0] = (byte)(0x10 | r.Length >> 8);
            d[1] = (byte)r.Length;
            Array.Copy(r, 0, d, 2, 6);
            frames.Add(Frame(id, d));
            for (int pos = 6, n = 1; pos < r.Length; pos += 7, n++)
            {
                d = new byte[8];
                d[0] = (byte)(0x20 | (n & 0x0F));
                Array.Copy(r, pos, d, 1, Math.Min(7, r.Length - pos));
                frames.Add(Frame(id, d));
            }
            return frames;
        }

        byte[] Ecu_Answer(byte[] req)
        {
            ushort did = req.Length >= 3 ? (ushort)(req[1] << 8 | req[2]) : (ushort)0;
            switch (req[0])
            {
                case 0x01:
                    switch (req[1])
                    {
                        case 0x00: return new byte[] { 0x41, 0x00, 0x08, 0x18, 0x00, 0x00 };   // 05, 0C and 0D supported
                        case 0x05: return new byte[] { 0x41, 0x05, 130 };                      // coolant 90 C
                        case 0x0C: return new byte[] { 0x41, 0x0C, 0x1A, 0xF8 };               // 1726 rpm
                        case 0x0D: return new byte[] { 0x41, 0x0D, 50 };                       // 50 km/h
                    }
                    return new byte[] { 0x7F, 0x01, 0x12 };
                case 0x10:
                    return new byte[] { 0x50, req[1], 0x00, 0x32, 0x01, 0xF4 };
                case 0x3E:
                    return new byte[] { 0x7E, 0x00 };
                case 0x22:
                    if (Identifiers.ContainsKey(did) == false)
                        return new byte[] { 0x7F, 0x22, 0x31 };
                    List<byte> a = new List<byte> { 0x62, req[1], req[2] };
                    a.AddRange(Identifiers[did]);
                    return a.ToArray();
                case 0x2E:
                    Identifiers[did] = Data(req, 3, req.Length - 3);
                    return new byte[] { 0x6E, req[1], req[2] };
            }
            return new byte[] { 0x7F, req[0], 0x11 };
        }

        static byte[] Frame(uint id, params byte[] data)
        {
            byte[] f = new byte[14];
            DeviceFrame.Put_UInt32(f, 0, id);
            f[4] = (byte)(id > 0x7FF ? 1 : 0);
            f[5] = 8;
            Array.Copy(data, 0, f, 6, 8);
            return f;
        }

        static byte[] Data(byte[] b, int start, int count)
        {
            byte[] d = new byte[count];
            Array.Copy(b, start, d, 0, count);
            return d;
        }

        static byte[] Concat(List<byte[]> frames)
        {
            List<byte> a = new List<byte>();
            foreach (byte[] f in frames)
                a.AddRange(f);
            return a.ToArray();
        }
    }
}
