// Stand-in for the FTDI D2XX .NET wrapper class FTD2XX_NET.FTDI (the USB driver of the Valralio
// devices), with only the members the USB link calls. There is no USB here: its one device is the
// device stand-in, reached over TCP on 127.0.0.1 at the port in the environment variable
// FTD2XX_STANDIN_PORT (default 47011).
using System;
using System.Net.Sockets;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string SerialNumber;
            public string Description;
        }

        const string SERIAL = "VAL00001";
        TcpClient client;
        uint read_timeout = 1000;
        uint write_timeout = 1000;

        static int Port()
        {
            int port;
            return int.TryParse(Environment.GetEnvironmentVariable("FTD2XX_STANDIN_PORT"), out port) ? port : 47011;
        }

        /// <summary>
        /// One device while the device stand-in accepts connections, none otherwise.
        /// </summary>
        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            TcpClient c = StandInLink.Connect(Port());
            devcount = (uint)(c != null ? 1 : 0);
            if (c != null) c.Close();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            if (devicelist.Length > 0)
                devicelist[0] = new FT_DEVICE_INFO_NODE { SerialNumber = SERIAL, Description = "Valralio USB (stand-in)" };
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            if (serialnumber != SERIAL)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            client = StandInLink.Connect(Port());
            return client != null ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_FOUND;
        }

        public FT_STATUS SetTimeouts(uint ReadTimeout, uint WriteTimeout)
        {
            read_timeout = ReadTimeout;
            write_timeout = WriteTimeout;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            if (client == null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            try
            {
                client.SendTimeout = (int)write_timeout;
                client.GetStream().Write(dataBuffer, 0, numBytesToWrite);
                numBytesWritten = (uint)numBytesToWrite;
                return FT_STATUS.FT_OK;
            }
            catch (Exception)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
        }

        /// <summary>
        /// Like the driver, waits until numBytesToRead bytes came or the read timeout passed, and
        /// reports how many arrived.
        /// </summary>
        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            numBytesRead = 0;
            if (client == null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            try
            {
                client.ReceiveTimeout = (int)read_timeout;
                while (numBytesRead < numBytesToRead)
                {
                    int n = client.GetStream().Read(dataBuffer, (int)numBytesRead, (int)(numBytesToRead - numBytesRead));
                    if (n <= 0)
                        break;
                    numBytesRead += (uint)n;
                }
            }
            catch (Exception)
            {
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (client != null)
                client.Close();
            client = null;
            return FT_STATUS.FT_OK;
        }
    }
}
