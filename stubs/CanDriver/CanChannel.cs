// Stand-in for the drivers of the outside CAN tools the program drives (Kvaser, CANdo, PCAN):
// there is no CAN hardware here. A CanChannel is one tool's channel; its bus is the device
// stand-in, reached over TCP on 127.0.0.1 at the port in the environment variable
// CAN_STANDIN_PORT (default 47011, the device stand-in's port). Each frame written goes to the
// bus in the device stand-in's framing (0xA5, code 0x40, length u32, payload, checksum) with the
// channel's bit rate (payload, LSB first: bit rate u32, id u32, extended u8, dlc u8, 8 data
// bytes); the answer (status 0, or 1 when no node acknowledged) carries the frames the nodes sent
// back (14 bytes each: id u32, extended u8, dlc u8, 8 data bytes), which wait in the channel's
// receive queue.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;

namespace CanDriver
{
    public class CanFrame
    {
        public uint Id;
        public bool Extended;
        public byte Dlc;
        public byte[] Data = new byte[8];
        public ulong Time_us;
    }

    public class CanChannel
    {
        public readonly string Tool;
        public int Bitrate = 0;
        public bool Listen_Only = false;
        public bool Loopback = false;
        public bool Terminated = false;
        public string Last_Error = "";

        TcpClient client;
        readonly Queue<CanFrame> rx = new Queue<CanFrame>();
        readonly Dictionary<int, uint[]> acceptance = new Dictionary<int, uint[]>();
        readonly Stopwatch clock = new Stopwatch();

        public CanChannel(string tool)
        {
            Tool = tool;
        }

        static int Port()
        {
            int port;
            return int.TryParse(Environment.GetEnvironmentVariable("CAN_STANDIN_PORT"), out port) ? port : 47011;
        }

        /// <summary>
        /// The tool is there while its bus (the device stand-in) accepts a connection.
        /// </summary>
        public bool Open()
        {
            Close();
            TcpClient c = StandInLink.Connect(Port());
            if (c != null)
            {
                c.ReceiveTimeout = 1000;
                client = c;
                return true;
            }
            Last_Error = "No " + Tool + " found";
            return false;
        }

        public void Close()
        {
            clock.Reset();
            if (client != null)
                client.Close();
            client = null;
        }

        public bool Is_On { get { return clock.IsRunning; } }

        public bool Bus_On()
        {
            if (client == null || Bitrate == 0)
                return false;
            clock.Restart();
            return true;
        }

        public void Bus_Off()
        {
            clock.Stop();
        }

        /// <summary>
        /// Acceptance filter idx: a frame passes when its id equals id in every bit of mask and
        /// its kind (29 or 11 bit) matches. With no filters set every frame passes.
        /// </summary>
        public void Set_Acceptance(int idx, uint id, uint mask, bool extended)
        {
            acceptance[idx] = new uint[] { id, mask, extended ? 1u : 0u };
        }

        public void Clear_Acceptance()
        {
            acceptance.Clear();
        }

        /// <summary>
        /// Puts a frame on the bus and queues the frames that came back. False when the bus is
        /// off, the channel only listens, or the bus is gone.
        /// </summary>
        public bool Write(CanFrame f)
        {
            if (!Is_On || Listen_Only)
                return false;
            if (Loopback)
            {
                Receive(f);
                return true;
            }
            byte[] p = new byte[25];
            p[0] = 0xA5;
            p[1] = 0x40;
            Put(p, 2, 18);
            Put(p, 6, (uint)Bitrate);
            Put(p, 10, f.Id);
            p[14] = (byte)(f.Extended ? 1 : 0);
            p[15] = f.Dlc;
            Array.Copy(f.Data, 0, p, 16, Math.Min(8, f.Data.Length));
            for (int i = 1; i < 24; i++)
                p[24] += p[i];
            try
            {
                NetworkStream ns = client.GetStream();
                ns.Write(p, 0, p.Length);
                byte[] head = Read_Exact(ns, 6);
                byte[] answer = Read_Exact(ns, head[2] | head[3] << 8 | head[4] << 16 | head[5] << 24);
                Read_Exact(ns, 1);
                if (head[1] != 0)
                {
                    Last_Error = "No acknowledge at " + Bitrate.ToString() + " bit/s";
                    return false;
                }
                for (int pos = 0; pos < answer.Length; pos += 14)
                {
                    CanFrame r = new CanFrame { Id = (uint)(answer[pos] | answer[pos + 1] << 8 | answer[pos + 2] << 16 | answer[pos + 3] << 24), Extended = answer[pos + 4] != 0, Dlc = answer[pos + 5] };
                    Array.Copy(answer, pos + 6, r.Data, 0, 8);
                    Receive(r);
                }
                return true;
            }
            catch (Exception ex)
            {
                Last_Error = ex.Message;
                return false;
            }
        }

        void Receive(CanFrame f)
        {
            bool pass = acceptance.Count == 0;
            foreach (uint[] a in acceptance.Values)
                pass |= (f.Id & a[1]) == (a[0] & a[1]) && (f.Extended ? 1u : 0u) == a[2];
            if (!pass)
                return;
            f.Time_us = (ulong)(clock.ElapsedTicks * 1000000.0 / Stopwatch.Frequency);
            lock (rx)
                rx.Enqueue(f);
        }

        /// <summary>
        /// The oldest frame received, or null when none waits.
        /// </summary>
        public CanFrame Read()
        {
            lock (rx)
                return rx.Count > 0 ? rx.Dequeue() : null;
        }

        static void Put(byte[] b, int pos, uint v)
        {
            b[pos] = (byte)v; b[pos + 1] = (byte)(v >> 8); b[pos + 2] = (byte)(v >> 16); b[pos + 3] = (byte)(v >> 24);
        }

        static byte[] Read_Exact(NetworkStream ns, int count)
        {
            byte[] buf = new byte[count];
            for (int got = 0; got < count; )
            {
                int n = ns.Read(buf, got, count - got);
                if (n <= 0)
                    throw new System.IO.IOException("bus closed");
                got += n;
            }
            return buf;
        }
    }
}
