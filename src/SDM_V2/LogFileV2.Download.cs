using System.IO;
using Valralio.SDM_V2.COMMS;

namespace Valralio.SDM_V2
{
    public partial class LogFileV2
    {
        /// <summary>
        /// Downloads the recorded log from the device's log memory and decodes it (the table is
        /// then Get_SDL_File_Table; Save_CSV saves it where the user chooses). Returns the
        /// downloaded file for Save_to_Binary_from_Memory_Stream, or null when the device has no
        /// log, it cannot be read or it does not decode.
        /// </summary>
        public MemoryStream Download_Log_from_Device(DEVICE_Comms.ProgressMade mybar)
        {
            uint start, end;
            byte[] raw = DEVICE_Comms.Read_Log_Memory(out start, out end, mybar);
            if (raw == null)
                return null;

            MemoryStream mystream = new MemoryStream(raw);
            if (!Load_Binary_SDL_from_Memory(mystream))
                return null;

            start_addr = start;
            end_addr = end;
            return mystream;
        }
    }
}
