// Stand-in for a Valralio device (SDM display/logger): it plays the device at the other end of the
// program's USB (through the FTDI stand-in), Ethernet and WiFi links. It listens on 127.0.0.1,
// answers DeviceFrame requests, keeps a configuration memory (persisted to a file), a clock, an
// engine log, a media flash, streams realtime data and CAN messages while a stream
// mode is on, records the CAN messages it is asked to transmit, and returns a screen image.
// Start it with Program (command line) or in-process with new DeviceServer(...).Start().
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Valralio.SDM_V2.COMMS;

namespace DeviceStandIn
{
    public partial class DeviceServer
    {
        // Identity, as the command line gives it.
        public ushort type = 330;
        public ushort options = 1;
        public uint serial = 1234;
        public ushort firmware = 0x0218;
        public byte cfg_generation = 2;
        public ushort cfg_version = 1;
        public string submodules = "USB-1.33";
        public string memory_file = null;
        public int engine_log_address = 0x16620;
        public double clock_offset_seconds = 0;

        public int Port { get; private set; }
        public int Reset_Count;
        public int Reload_Count;
        /// <summary>
        /// Payload of every CAN_TRANSMIT request: bus, id (LSB first), dlc, extended, 8 bytes.
        /// </summary>
        public List<byte[]> Transmitted_Can = new List<byte[]>();
        /// <summary>
        /// The 32 words of the realtime data buffer to stream; null streams running values.
        /// </summary>
        public ushort[] Data_Words;

        const int MEMORY_SIZE = 0x20000;
        const int MEDIA_SIZE = 0x100000;
        const int PACKET_MS = 10;
        const int MAX_TRANSFER = 4096;
        byte[] memory = Fill(MEMORY_SIZE);
        uint cfg_length = 0;
        byte[] media = Fill(MEDIA_SIZE);
        Stopwatch uptime = Stopwatch.StartNew();
        long engine_seconds_counted = 0;
        byte stream_mode = 0;
        long stream_start_ms;
        long stream_sent;
        TcpListener listener;
        readonly object state = new object();

        static byte[] Fill(int size)
        {
            byte[] b = new byte[size];
            for (int i = 0; i < size; i++) b[i] = 0xFF;
            return b;
        }

        /// <summary>
        /// Starts listening on 127.0.0.1 (port 0 takes a free port; Port tells which).
        /// </summary>
        public void Start(int port)
        {
            if (memory_file != null && File.Exists(memory_file))
            {
                byte[] saved = File.ReadAllBytes(memory_file);
                cfg_length = DeviceFrame.Get_UInt32(saved, 0);
                Array.Copy(saved, 4, memory, 0, Math.Min(MEMORY_SIZE, saved.Length - 4));
            }
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept_Loop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Accept_Loop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // listener stopped
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream ns = client.GetStream();
                byte code;
                byte[] payload;
                while (DeviceFrame.Read(n => DeviceFrame.Read_Exact(ns, n), out code, out payload))
                {
                    byte status = 0;
                    byte[] answer;
                    lock (state)
                    {
                        answer = Answer((DeviceFrame.CMD)code, payload, ref status);
                    }
                    byte[] frame = DeviceFrame.Build(status, answer);
                    try
                    {
                        ns.Write(frame, 0, frame.Length);
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }
        }

        byte[] Answer(DeviceFrame.CMD cmd, byte[] p, ref byte status)
        {
            if (Can_Answer(cmd, p, ref status, out byte[] can_answer)) return can_answer;
            if (Firmware_Answer(cmd, p, ref status, out byte[] fw_answer)) return fw_answer;
            Update_Engine_Log();
            switch (cmd)
            {
                case DeviceFrame.CMD.IDENTIFY:
                    {
                        byte[] sub = Encoding.ASCII.GetBytes(submodules);
                        byte[] a = new byte[19 + sub.Length];
                        a[0] = (byte)type; a[1] = (byte)(type >> 8);
                        a[2] = (byte)options; a[3] = (byte)(options >> 8);
                        DeviceFrame.Put_UInt32(a, 4, serial);
                        a[8] = (byte)firmware; a[9] = (byte)(firmware >> 8);
                        a[10] = cfg_generation;
                        DeviceFrame.Put_UInt32(a, 11, cfg_length);
                        a[15] = (byte)cfg_version; a[16] = (byte)(cfg_version >> 8);
                        a[17] = (byte)(MAX_TRANSFER & 0xFF); a[18] = (byte)(MAX_TRANSFER >> 8);
                        Array.Copy(sub, 0, a, 19, sub.Length);
                        return a;
                    }
                case DeviceFrame.CMD.READ_MEMORY:
                    return Read(memory, p, ref status);
                case DeviceFrame.CMD.READ_MEDIA:
                    return Read(media, p, ref status);
                case DeviceFrame.CMD.WRITE_MEMORY:
                    {
                        uint addr = DeviceFrame.Get_UInt32(p, 0);
                        int len = p.Length - 6;
                        if (addr + len > MEMORY_SIZE) { status = 1; return null; }
                        if (p[4] != 0) Array.Copy(Fill(len), 0, memory, addr, len);   // erase first
                        Array.Copy(p, 6, memory, addr, len);
                        // A write from 0 starts a whole configuration; the blocks that follow it extend it.
                        if (addr == 0) cfg_length = (uint)len;
                        else if (addr == cfg_length) cfg_length += (uint)len;
                        Save_Memory();
                        if (p[5] != 0) Reset();
                        return null;
                    }
                case DeviceFrame.CMD.WRITE_MEDIA:
                    {
                        uint addr = DeviceFrame.Get_UInt32(p, 0);
                        if (addr + p.Length - 4 > MEDIA_SIZE) { status = 1; return null; }
                        Array.Copy(p, 4, media, addr, p.Length - 4);
                        return null;
                    }
                case DeviceFrame.CMD.GET_TIME:
                    {
                        DateTime t = Now();
                        return new byte[] { (byte)t.Year, (byte)(t.Year >> 8), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second };
                    }
                case DeviceFrame.CMD.SET_TIME:
                    {
                        DateTime t = new DateTime(p[0] + p[1] * 256, p[2], p[3], p[4], p[5], p[6]);
                        clock_offset_seconds = (t - DateTime.Now).TotalSeconds;
                        return null;
                    }
                case DeviceFrame.CMD.RESET:
                    Reset();
                    return null;
                case DeviceFrame.CMD.RELOAD_PAGES:
                    Reload_Count++;
                    return null;
                case DeviceFrame.CMD.STREAM_MODE:
                    stream_mode = p[0];
                    stream_start_ms = uptime.ElapsedMilliseconds;
                    stream_sent = 0;
                    return null;
                case DeviceFrame.CMD.STREAM_POLL:
                    return Stream_Packet();
                case DeviceFrame.CMD.CAN_TRANSMIT:
                    Transmitted_Can.Add(p);
                    Console.WriteLine("CAN TX bus " + p[0] + " id " + DeviceFrame.Get_UInt32(p, 1).ToString("X") + " data " + BitConverter.ToString(p, 7, p[5]));
                    return null;
                case DeviceFrame.CMD.SCREENSHOT:
                    return Screen_Image();
                case DeviceFrame.CMD.LOG_INFO: case DeviceFrame.CMD.READ_LOG: return Answer_Log(cmd, p, ref status);
            }
            status = 2;     // unknown command
            return null;
        }

        static byte[] Read(byte[] mem, byte[] p, ref byte status)
        {
            uint addr = DeviceFrame.Get_UInt32(p, 0);
            uint len = DeviceFrame.Get_UInt32(p, 4);
            if (addr + len > mem.Length) { status = 1; return null; }
            byte[] a = new byte[len];
            Array.Copy(mem, addr, a, 0, len);
            return a;
        }

        DateTime Now()
        {
            return DateTime.Now.AddSeconds(clock_offset_seconds);
        }

        void Reset()
        {
            Reset_Count++;
            stream_mode = 0;
            Firmware_Reset();
            Console.WriteLine("Reset");
        }

        void Save_Memory()
        {
            if (memory_file == null) return;
            byte[] saved = new byte[MEMORY_SIZE + 4];
            DeviceFrame.Put_UInt32(saved, 0, cfg_length);
            Array.Copy(memory, 0, saved, 4, MEMORY_SIZE);
            File.WriteAllBytes(memory_file, saved);
        }

        /// <summary>
        /// The engine log (header word 1, then 20-byte items of value + copy with 0xAA status
        /// bytes, then timestamp) counts the device's running time in item 0, in seconds.
        /// </summary>
        void Update_Engine_Log()
        {
            int a = engine_log_address;
            long seconds = uptime.ElapsedMilliseconds / 1000;
            if (memory[a] != 1 || memory[a + 1] != 0)
            {
                Array.Clear(memory, a, 8 + 20);
                memory[a] = 1;
            }
            uint total = DeviceFrame.Get_UInt32(memory, a + 8) + (uint)(seconds - engine_seconds_counted);
            engine_seconds_counted = seconds;
            DeviceFrame.Put_UInt32(memory, a + 8, total);
            memory[a + 12] = 0xAA;
            DeviceFrame.Put_UInt32(memory, a + 13, total);
            memory[a + 17] = 0xAA;
        }

        /// <summary>
        /// One answer to STREAM_POLL: stream mode byte, then what became due since the last poll
        /// (one packet every 10 ms): realtime data = offset u16 + 16 bytes of the 64-byte data
        /// buffer (Data_Words, or running values); CAN = 18-byte messages (bus, id u32, dlc, 8 bytes, time ms u32).
        /// Nothing due, or no stream: an empty answer.
        /// </summary>
        byte[] Stream_Packet()
        {
            long due = (uptime.ElapsedMilliseconds - stream_start_ms) / PACKET_MS;
            if (stream_mode == 0 || stream_sent >= due)
                return null;
            if (due - stream_sent > 16) stream_sent = due - 16;
            long ms = uptime.ElapsedMilliseconds;
            List<byte> a = new List<byte> { stream_mode };
            switch (stream_mode)
            {
                case 1:
                    {
                        int offset = (int)(stream_sent % 4) * 16;
                        a.Add((byte)offset); a.Add((byte)(offset >> 8));
                        for (int w = offset / 2; w < offset / 2 + 8; w++)
                        {
                            ushort v = Data_Words != null ? Data_Words[w] : (ushort)(ms / 100 + w * 100);    // word w of the data buffer
                            a.Add((byte)v); a.Add((byte)(v >> 8));
                        }
                        stream_sent++;
                        break;
                    }
                default:
                    while (stream_sent < due)
                    {
                        byte[] m = new byte[18];
                        m[0] = (byte)(stream_mode == 3 ? 1 : 0);
                        uint id = 0x100u + (uint)(stream_sent % 4);
                        DeviceFrame.Put_UInt32(m, 1, id);
                        m[5] = 8;
                        DeviceFrame.Put_UInt32(m, 6, (uint)stream_sent);
                        DeviceFrame.Put_UInt32(m, 10, (uint)ms);
                        DeviceFrame.Put_UInt32(m, 14, (uint)ms);
                        a.AddRange(m);
                        stream_sent++;
                    }
                    break;
            }
            return a.ToArray();
        }

        byte[] Screen_Image()
        {
            using (Bitmap bmp = new Bitmap(480, 272))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font f = new Font(FontFamily.GenericSansSerif, 16))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.Black);
                g.DrawString("SDM" + type + "  S/N " + serial + "\n" + Now().ToString("HH:mm:ss"), f, Brushes.White, 10, 10);
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
