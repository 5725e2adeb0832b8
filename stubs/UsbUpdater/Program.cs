// Stand-in for the Valralio USB-CAN submodule updater (the program runs it as
// Valralio_Updater_V2\updater.bat with the firmware file name): sends the file (in the working
// folder) to the device stand-in at 127.0.0.1, port FTD2XX_STANDIN_PORT (default 47011), the
// device the FTDI stand-in reaches. Prints its steps; exit code 0 when the device took the file.
using System;
using System.IO;
using Valralio.SDM_V2.COMMS;

namespace UsbUpdater
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string file = args.Length > 0 ? args[0].Trim('"') : "";
            if (File.Exists(file) == false)
            {
                Console.WriteLine("Firmware file not found: " + file);
                return 1;
            }
            int port;
            if (int.TryParse(Environment.GetEnvironmentVariable("FTD2XX_STANDIN_PORT"), out port) == false)
                port = 47011;
            Console.WriteLine("Updating the USB submodule with " + file);
            byte[] answer;
            string log = "";
            int result = DeviceFrame.Tcp_Request("127.0.0.1", port, DeviceFrame.CMD.USB_UPDATE, File.ReadAllBytes(file), out answer, ref log);
            Console.WriteLine(result == 0 ? "USB submodule updated" : "USB submodule update failed: " + log);
            return result == 0 ? 0 : 1;
        }
    }
}
