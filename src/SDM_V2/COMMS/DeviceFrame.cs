using System;
using System.Net.Sockets;

namespace Valralio.SDM_V2.COMMS
{
    /// <summary>
    /// The one request/answer framing the USB, ETH and WIFI links (and the device stand-in) use.
    /// A frame is: 0xA5, code (1 byte), payload length (4 bytes, LSB first), payload, checksum
    /// (the low byte of the sum of code, length and payload bytes). A request carries a CMD code;
    /// the answer carries a status code (0 = OK) and the reply data.
    /// </summary>
    public static class DeviceFrame
    {
        public const byte MARKER = 0xA5;

        public enum CMD : byte
        {
            IDENTIFY = 1,       // -> type u16, options u16, serial u32, firmware u16, cfg generation u8, cfg length u32, cfg version u16, max bytes per transfer u16, submodules text
            READ_MEMORY = 2,    // addr u32, len u32 -> data
            WRITE_MEMORY = 3,   // addr u32, erase u8, reset u8, data
            GET_TIME = 4,       // -> year u16, month, day, hour, minute, second
            SET_TIME = 5,       // year u16, month, day, hour, minute, second
            RESET = 6,
            RELOAD_PAGES = 7,
            READ_MEDIA = 8,     // addr u32, len u32 -> data
            WRITE_MEDIA = 9,    // addr u32, data
            STREAM_MODE = 10,   // mode u8
            STREAM_POLL = 11,   // -> kind u8 + packet (see DEVICE_Comms), or nothing
            CAN_TRANSMIT = 12,  // bus u8, id u32, dlc u8, extended u8, 8 data bytes
            SCREENSHOT = 13,    // -> PNG image
            LOG_INFO = 14,      // -> start u32, end u32 of the recorded log in the log memory
            READ_LOG = 15,      // addr u32, len u32 -> data of the log memory
            FIRMWARE_ERASE = 16,    // erases the firmware flash
            FIRMWARE_WRITE = 17,    // addr u32, data into the firmware flash
            FIRMWARE_READ = 18,     // addr u32, len u32 -> data of the firmware flash
            GPS_UBX = 19,           // a UBX message for the GPS module (class, id, length u16, payload, checksum) -> the module's answer
            USB_UPDATE = 20,        // a USB submodule firmware file (as the updater program sends it)
        }

        public static byte[] Build(byte code, byte[] payload)
        {
            if (payload == null) payload = new byte[0];
            byte[] frame = new byte[payload.Length + 7];
            frame[0] = MARKER;
            frame[1] = code;
            Put_UInt32(frame, 2, (uint)payload.Length);
            Array.Copy(payload, 0, frame, 6, payload.Length);
            frame[frame.Length - 1] = Checksum(frame, 1, frame.Length - 2);
            return frame;
        }

        /// <summary>
        /// Reads one frame through read_exact (which returns exactly the bytes asked for, or null
        /// when the link closed or timed out). Returns false for a missing or damaged frame.
        /// </summary>
        public static bool Read(Func<int, byte[]> read_exact, out byte code, out byte[] payload)
        {
            code = 0;
            payload = null;
            byte[] head = read_exact(6);
            if (head == null || head[0] != MARKER)
                return false;
            uint len = Get_UInt32(head, 2);
            byte[] rest = read_exact((int)len + 1);
            if (rest == null)
                return false;
            byte[] frame = new byte[len + 7];
            Array.Copy(head, frame, 6);
            Array.Copy(rest, 0, frame, 6, rest.Length);
            if (Checksum(frame, 1, frame.Length - 2) != frame[frame.Length - 1])
                return false;
            code = head[1];
            payload = new byte[len];
            Array.Copy(frame, 6, payload, 0, len);
            return true;
        }

        /// <summary>
        /// Sends one request and reads its answer. Returns the answer's status (0 = OK), or -1
        /// when the request could not be sent or no valid answer came back.
        /// </summary>
        public static int Exchange(Func<byte[], bool> write, Func<int, byte[]> read_exact, CMD cmd, byte[] payload, out byte[] answer)
        {
            answer = null;
            byte status;
            if (write(Build((byte)cmd, payload)) == false)
                return -1;
            if (Read(read_exact, out status, out answer) == false)
                return -1;
            return status;
        }

        /// <summary>
        /// One request over its own TCP connection (ETH and WIFI), with timeouts so that a missing
        /// device fails within about a second instead of hanging.
        /// </summary>
        public static int Tcp_Request(string host, int port, CMD cmd, byte[] payload, out byte[] answer, ref string log)
        {
            answer = null;
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // The connect runs on this thread (no pool thread, which a busy pool could
                    // hold back past the timeout): started without blocking, then waited for.
                    client.Client.Blocking = false;
                    try { client.Client.Connect(host, port); }
                    catch (SocketException ex) when (ex.SocketErrorCode == SocketError.WouldBlock || ex.SocketErrorCode == SocketError.InProgress) { }
                    bool connected = client.Client.Poll(CONNECT_TIMEOUT_MS * 1000, SelectMode.SelectWrite) && client.Client.Connected;
                    client.Client.Blocking = true;
                    if (connected == false)
                    {
                        log = "No device at " + host + ":" + port.ToString();
                        return -1;
                    }
                    client.ReceiveTimeout = ANSWER_TIMEOUT_MS;
                    client.SendTimeout = ANSWER_TIMEOUT_MS;
                    NetworkStream ns = client.GetStream();
                    int result = Exchange(
                        frame => { ns.Write(frame, 0, frame.Length); return true; },
                        n => Read_Exact(ns, n),
                        cmd, payload, out answer);
                    log = host + ":" + port.ToString() + " " + cmd.ToString() + " -> " + result.ToString();
                    return result;
                }
            }
            catch (Exception ex)
            {
                log = host + ":" + port.ToString() + " " + cmd.ToString() + " failed: " + ex.Message;
                return -1;
            }
        }

        public const int CONNECT_TIMEOUT_MS = 1000;
        public const int ANSWER_TIMEOUT_MS = 5000;

        /// <summary>
        /// Reads exactly count bytes from a stream, or returns null when it closes or times out.
        /// </summary>
        public static byte[] Read_Exact(System.IO.Stream s, int count)
        {
            byte[] buf = new byte[count];
            int got = 0;
            try
            {
                while (got < count)
                {
                    int n = s.Read(buf, got, count - got);
                    if (n <= 0)
                        return null;
                    got += n;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return buf;
        }

        static byte Checksum(byte[] data, int start, int count)
        {
            int sum = 0;
            for (int i = start; i < start + count; i++)
                sum += data[i];
            return (byte)sum;
        }

        public static void Put_UInt32(byte[] buf, int pos, uint value)
        {
            buf[pos] = (byte)value;
            buf[pos + 1] = (byte)(value >> 8);
            buf[pos + 2] = (byte)(value >> 16);
            buf[pos + 3] = (byte)(value >> 24);
        }

        public static uint Get_UInt32(byte[] buf, int pos)
        {
            return (uint)(buf[pos] | (buf[pos + 1] << 8) | (buf[pos + 2] << 16) | (buf[pos + 3] << 24));
        }

        /// <summary>
        /// Two 32-bit values (address, length) as the READ_MEMORY and READ_MEDIA requests carry them.
        /// </summary>
        public static byte[] Address_Length(uint addr, uint len)
        {
            byte[] buf = new byte[8];
            Put_UInt32(buf, 0, addr);
            Put_UInt32(buf, 4, len);
            return buf;
        }
    }
}
