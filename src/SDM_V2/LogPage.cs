/*
 * Holds one page of raw bytes; the constructor allocates raw at the given length and copies that
 * length to rawsize, leaving raw_chk and addr zero.
 */
using Microsoft.VisualBasic;
using Valralio.SDM_V2.DataTypes;
using System.Windows.Forms;

namespace Valralio.SDM_V2
{
    public class LogPage
    {
        public byte[] raw;
        public ushort rawsize;
        public ushort raw_chk;
        public uint addr;

        public LogPage(ushort rawpagesize)
        {
            raw = new byte[rawpagesize];
            rawsize = rawpagesize;
        }
    }
}
