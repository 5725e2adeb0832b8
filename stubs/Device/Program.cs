// Stand-in for a Valralio device: the command-line start of DeviceServer (see there).
// DeviceStandIn.exe [--port 47011] [--type 330] [--options 1] [--serial 1234] [--firmware 0x0218]
//   [--generation 2] [--cfg-version 1] [--submodules "USB-1.33|GPS-3.01"] [--memory device.bin]
//   [--engine-log 0x16620] [--clock-offset seconds]
using System;
using System.Threading;

namespace DeviceStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            DeviceServer dev = new DeviceServer();
            int port = 47011;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--port": port = Number(v); break;
                    case "--type": dev.type = (ushort)Number(v); break;
                    case "--options": dev.options = (ushort)Number(v); break;
                    case "--serial": dev.serial = (uint)Number(v); break;
                    case "--firmware": dev.firmware = (ushort)Number(v); break;
                    case "--generation": dev.cfg_generation = (byte)Number(v); break;
                    case "--cfg-version": dev.cfg_version = (ushort)Number(v); break;
                    case "--submodules": dev.submodules = v; break;
                    case "--memory": dev.memory_file = v; break;
                    case "--engine-log": dev.engine_log_address = Number(v); break;
                    case "--clock-offset": dev.clock_offset_seconds = double.Parse(v); break;
                    default: Console.Error.WriteLine("Unknown option " + args[i]); return;
                }
            }
            dev.Start(port);
            Console.WriteLine("Valralio device stand-in listening on 127.0.0.1:" + dev.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        static int Number(string v)
        {
            return v.StartsWith("0x") ? Convert.ToInt32(v.Substring(2), 16) : int.Parse(v);
        }
    }
}
