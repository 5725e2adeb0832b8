/*
 * Sends one DeviceFrame request over the first FTDI device the D2XX driver lists and returns the
 * answer's status, or -1 with a reason in comms_log. Each call opens the device, sets its
 * timeouts, runs the exchange through two local functions bound to that open handle, and closes it
 * in the finally block once the open has succeeded.
 */
using System;
using System.Diagnostics;
using FTD2XX_NET;

namespace Valralio.SDM_V2.COMMS
{
    /// <summary>
    /// USB link through the FTDI D2XX driver: each request opens the first FTDI device found,
    /// sends one DeviceFrame request and reads the answer.
    /// </summary>
    public static class USB
    {
        public static String comms_log = "";

        public static int Request(DeviceFrame.CMD cmd, byte[] payload, out byte[] answer)
        {
            answer = null;
            FTDI ftdi = new FTDI();
            uint count = 0;
            if (ftdi.GetNumberOfDevices(ref count) != FTDI.FT_STATUS.FT_OK || count == 0)
            {
                comms_log = "No USB device found";
                return -1;
            }
            FTDI.FT_DEVICE_INFO_NODE[] list = new FTDI.FT_DEVICE_INFO_NODE[count];
            // Only the first listed device is used; if several are attached, the rest are ignored.
            if (ftdi.GetDeviceList(list) != FTDI.FT_STATUS.FT_OK || ftdi.OpenBySerialNumber(list[0].SerialNumber) != FTDI.FT_STATUS.FT_OK)
            {
                comms_log = "USB device could not be opened";
                return -1;
            }
            try
            {
                ftdi.SetTimeouts(DeviceFrame.ANSWER_TIMEOUT_MS, DeviceFrame.ANSWER_TIMEOUT_MS);
                int result = DeviceFrame.Exchange(Write, Read_Exact, cmd, payload, out answer);
                comms_log = list[0].Description + " " + list[0].SerialNumber + " " + cmd.ToString() + " -> " + result.ToString();
                return result;
            }
            finally
            {
                ftdi.Close();
            }

            bool Write(byte[] frame)
            {
                uint written = 0;
                return ftdi.Write(frame, frame.Length, ref written) == FTDI.FT_STATUS.FT_OK && written == frame.Length;
            }

            // A single driver read: a short read, such as one ended by the timeout, returns null,
            // which Exchange turns into -1.
            byte[] Read_Exact(int n)
            {
                byte[] buf = new byte[n];
                uint got = 0;
                if (ftdi.Read(buf, (uint)n, ref got) != FTDI.FT_STATUS.FT_OK || got != n)
                    return null;
                return buf;
            }
        }
    }
}
