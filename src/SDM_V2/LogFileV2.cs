using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valralio.DataTypes_v1;
using Valralio.Domain;
using Valralio.Shared;
using Valralio.SDM_V1;
using nb;

namespace Valralio.SDM_V2
{
    /// <summary>
    /// SDL File Handling
    /// </summary>
    public partial class LogFileV2
    {
        /// <summary>
        /// Values returned by Get_File_Type and Check_if_Binary_SDL_File_is_Valid_and_Unencrypted;
        /// uknown (0) doubles as the failure result, and Decode_Log_File takes it as the cue to try
        /// decryption.
        /// </summary>
        public enum LogFileType
        {
            uknown = 0,				//invalid file or strange file source
            oldSDM = 1,				//early SDL
            FlexibleLogging_v1 = 2,	//SDL captured with flex log
            USBLogging = 3,			//File captured with usb log
            PCA2000_v1 = 4			//old PCA2000 style log files
        }

        #region Member Variables

        /// <summary>
        /// Data from StartAddress
        /// </summary>
        public uint start_addr = 0;

        /// <summary>
        /// Data from EndAddress
        /// </summary>
        public uint end_addr = 0;

        /// <summary>
        /// True when File and Data are both valid
        /// </summary>
        public bool raw_data_loaded_ok = false;

        /// <summary>
        /// Set from a header word whose position depends on the format: bytes 1-2 big endian after
        /// a 0xAA marker, bytes 2-3 little endian in USB files, bytes 0-1 big endian in legacy
        /// files. The table builders compare it with fixed values to choose a function-name list
        /// for the SOURCENAME property.
        /// </summary>
        private ushort HardwareType = 0;
        /// <summary>
        /// Header layout selector: the flex decoder handles only value 1, the USB decoder values 1
        /// and 2, and the USB column builder and row decoder branch on it as well.
        /// </summary>
        private ushort File_Type_idx = 0;
        /// <summary>
        /// Filled only by the USB header decoder; exported as eight hex digits in the
        /// HardwareSoftwareVersion table property, so other formats report zeros.
        /// </summary>
        private uint HW_SW_version = 0;
        private byte SoftwareRevisionMajor = 0;
        private byte SoftwareRevisionMinor = 0;
        /// <summary>
        /// Legacy header bytes 2-3, turned into the SoftwareVersion table property by
        /// Get_Version_String.
        /// </summary>
        private ushort Diag_state = 0;
        /// <summary>
        /// Legacy header bytes 4-7, a count of seconds that Get_Real_DateTime_for_Log turns into
        /// the file start time.
        /// </summary>
        public uint epoch = 0;
        private ushort SampleInterval = 0;              //base sample interval in ms (USB log)
        private DateTime file_timestamp;                //file start time
        private ushort NumberOfChannelEntries = 0;      //channel entries in old SDL header
        private ushort NumberOfFlagEntries = 0;         //flag entries in old SDL header
        private ushort RawDataFirstPageOffset = 0;      //first page holding logged data
        /// <summary>
        /// The USB header's 16-byte salt blocks, each trimmed and joined; exported as the HashSalt
        /// table property.
        /// </summary>
        private string Hash_Salt = "";
        /// <summary>
        /// Read from the USB header and mixed into every data page checksum by Verify_Data_Pages,
        /// so the pages only verify together with their own header.
        /// </summary>
        private ulong HashFullFile = 0;
        /// <summary>
        /// Compared with a SipHash of the first 256 bytes of the file; a mismatch makes the USB
        /// header decode report failure.
        /// </summary>
        private ulong HashHeaderPortion = 0;
        /// <summary>
        /// Number of channel slots in the header; a 4-byte channel takes two consecutive slots, so
        /// the table can get fewer channel columns than this count.
        /// </summary>
        private ushort NumberOfChannels = 0;
        private ushort NumberOfFlags = 0;
        /// <summary>
        /// First dimension of the decimation arrays; the flex header carries one decimation code
        /// per slot for each group.
        /// </summary>
        private byte DecimationGroupCount = 0;
        private byte TimeStampType = 0;                 //defines the timestamp resolution
        /// <summary>
        /// Its only effect here: in mode 5, decimation code 6 means a sample every 40 row calls
        /// instead of every 50.
        /// </summary>
        private byte LoggerMode = 0;
        private uint DataStartOffset = 0;               //offset of the first data record in the stream

        //Channel decimation info
        private byte[,] Ch_DecimationCode;
        /// <summary>
        /// Per group and slot, counts row calls since the channel was last read; the channel's
        /// value is taken from the stream when this reaches its Ch_DecimationFactor.
        /// </summary>
        private uint[,] Ch_DecimationTimer;
        /// <summary>
        /// Row calls between two samples of a channel, looked up from the decimation code in
        /// Decode_Flexlog_Header.
        /// </summary>
        private uint[,] Ch_DecimationFactor;
        /// <summary>
        /// Row-call counter of a group; a flex record (timestamp plus due channels) is read only
        /// when it reaches Minimum_Ch_DecimationFactor.
        /// </summary>
        private uint[] Minimum_Ch_DecimationTimer;
        /// <summary>
        /// Smallest decimation factor among the group's channels, which sets how many row calls
        /// pass between timestamped records.
        /// </summary>
        private uint[] Minimum_Ch_DecimationFactor;

        /// <summary>
        /// Group whose counters Decode_Flexlog_Row reads and updates on every call.
        /// </summary>
        private int DecimationGroupIndex = 0;
        /// <summary>
        /// Timestamp plus channel columns; the flex and USB row decoders evaluate a flag only when
        /// its reference column index is below this count.
        /// </summary>
        private int data_column_count = 0;
        /// <summary>
        /// Number of flag columns added by the flex and USB table builders.
        /// </summary>
        private int flag_column_count = 0;
        private System.IO.MemoryStream binary_stream;		//Raw data stream
        /// <summary>
        /// Last flex raw timestamp accepted as continuous; a new value that is smaller, or more
        /// than 1000 units larger, is handled as a jump by Decode_Flexlog_Row.
        /// </summary>
        private uint raw_ch_timestamp = 0;	//last raw timestamp read

        /// <summary>
        /// Rows per second: the legacy builder derives it from tick spacing and uses it for row
        /// spacing and column metadata, and CSV export adds hundredths of a second to times once it
        /// exceeds 100.
        /// </summary>
        public int data_rate = 1;      //typical data rate of log

        ushort file_datarecordsize = 256;	// 256 bytes for PCA/SDM USB log, 4096 for Flexlog
        ushort file_bufferdatarecordsize = 256;
        ushort file_rawdatarecordsize = 1;		// usually 1 for SDL files, 2 for serial sample files

        /// <summary>
        /// Also bounds the legacy header tables: 256 / 16 gives at most 16 channel or flag entries
        /// per page.
        /// </summary>
        public ushort flashpagesize = 256;
        byte numOfRawchannelData = 2;	//number of words in each group of time-stamped counts
        ushort rawdatasetarraysize = 128;	//records per dataset

        /// <summary>
        /// Milliseconds per raw timestamp unit, from Get_TimeStamp_Multiplier; flex and USB row
        /// times are start time plus raw value times this factor.
        /// </summary>
        private double TimeStampMultiplier = 1.0;

        /// <summary>
        /// The flex header overwrites the first eight entries and the USB header up to all sixteen
        /// with "Note: " plus the header's note text.
        /// </summary>
        string[] channelnames = new string[]{ "Proximity In [in]", "Proximity In [out]", "SDM 2kHz Accel Gyro [LSB]",
			"SDM 2kHz Accel Gyro [LSB]", "Analog Sensor 2 [mV]", "Analog Sensor 1 [mV]", "Analog Sensor 4 [mV]", "Analog Sensor 3 [mV]",
			"SDM 2kHz Accel Gyro [LSB]", "SDM 2kHz Accel Gyro [LSB]", "Wheel Sensor D [counts]", "Wheel Sensor D [counts]",
			"Wheel Sensor B [counts]", "Wheel Sensor B [counts]", "Wheel Sensor C [counts]", "Wheel Sensor C [counts]"};
        /// <summary>
        /// Indexed by a channel's group-0 decimation code to fill the DataFrequency property of
        /// flex and USB channel columns; with twelve entries, codes 12 and above give "N/A"
        /// instead.
        /// </summary>
        string[] channelflagnames = new string[]{ "Proximity Status [in]", "Proximity Status [out]", "Interlock Status 1 [nonzero]", "Interlock Status 2 [nonzero]",
			"Valve State [close]", "Pump State [stop]", "Release State [stop]", "Tray Manual [lock]", "High Current [active]", "Pressure State [low]", "Heat State [stop]",
			"Speed State [stop]"};
        string[] channelunitnames = new string[]{ "Spare 1", "Spare 2", "Spare 3", "Spare 4", "Spare 5", "Spare 6", "Spare 7", "Spare 8" };

        /// <summary>
        /// Per-slot lists filled in header order by the decoders; index i in every Channel list
        /// refers to the same slot, so a decoder appends one entry to each list it uses per slot.
        /// </summary>
        List<string> ChannelName = new List<string>();
        List<byte> ChannelInternalUnits = new List<byte>();
        List<byte> ChannelDisplayUnits = new List<byte>();
        /// <summary>
        /// Filled only for USB file type 2: a 16-bit unit code per slot, where 32768 or more marks
        /// a 4-byte channel.
        /// </summary>
        List<ushort> ChannelUnits = new List<ushort>();
        /// <summary>
        /// The min, max and limit lists are filled only by the USB header decoder; type 1 files get
        /// the full short range.
        /// </summary>
        List<short> ChannelMinValue = new List<short>();
        List<short> ChannelMaxValue = new List<short>();
        List<short> ChannelLimitLow = new List<short>();
        List<short> ChannelLimitHigh = new List<short>();
        List<byte> ChannelFunction = new List<byte>();
        /// <summary>
        /// Legacy only: byte offset of each slot inside a record, two bytes per slot.
        /// </summary>
        List<int> ChannelPosition = new List<int>();
        List<byte> ChannelDataType = new List<byte>();

        /// <summary>
        /// Per-flag parallel lists, one entry per flag from the header decoders; the column
        /// builders index FlagZone and FlagFunction with the same flag index as FlagNames.
        /// </summary>
        List<string> FlagNames = new List<string>();
        /// <summary>
        /// Slot index of the channel a flag tests: the low 10 bits of the flag reference word.
        /// </summary>
        List<ushort> FlagReferenceIndex = new List<ushort>();
        List<ushort> FlagReferenceMask = new List<ushort>();
        /// <summary>
        /// 0 makes the flag active when any mask bit is set in the reference value; 1 makes it
        /// active only when the value equals the mask.
        /// </summary>
        List<byte> FlagBitSet = new List<byte>();
        List<byte> FlagInvert = new List<byte>();
        List<byte> FlagFunction = new List<byte>();
        /// <summary>
        /// Values 0 to 3, turned into SQL suffix text by Set_Flag_Zone_Properties.
        /// </summary>
        List<byte> FlagZone = new List<byte>();
        /// <summary>
        /// Legacy only: 1-based slot whose record position matches the flag's reference, or 5000
        /// when none does.
        /// </summary>
        List<ushort> FlagPosition = new List<ushort>();
        /// <summary>
        /// Table column index of each flag's reference channel, or 5000 when no slot matches; each
        /// table builder fills it before rows are read, because row decoding reads the reference
        /// value from this column.
        /// </summary>
        List<ushort> FlagReference = new List<ushort>();

        #endregion

        #region Public Variables
        public List<LogPage> RawData = new List<LogPage>();			//Array of 256 (or 4096) byte pages, all raw data
        public DataTable fileDataTable = new DataTable();			//Orders the raw data according LogFile information
        #endregion

        #region Constructors
        ///<summary>
        /// Constructor for LogFile class, initial cleanup
        ///</summary>
        public LogFileV2()
        {
            Reset_Variables();
        }
        #endregion

        /// <summary>
        /// Removes and clears all file data buffers.
        /// </summary>
        public void Clear_File()
        {
            // RawData is cleared here and not in Reset_Variables, because Get_File_Type resets the
            // variables but still needs the loaded first page afterward.
            RawData.Clear();
            Reset_Variables();
        }

        private void Reset_Variables()
        {
            //Clear derived tables
            fileDataTable.Clear();
            // Rows, columns and table-level ExtendedProperties are emptied too: the table builders
            // add properties with Add, which throws when a key already exists from a previous
            // load.
            fileDataTable.Rows.Clear();
            fileDataTable.Columns.Clear();
            fileDataTable.ExtendedProperties.Clear();

            ChannelName.Clear();
            ChannelInternalUnits.Clear();
            ChannelDisplayUnits.Clear();
            ChannelUnits.Clear();
            ChannelFunction.Clear();
            ChannelMinValue.Clear();
            ChannelMaxValue.Clear();
            ChannelLimitLow.Clear();
            ChannelLimitHigh.Clear();
            ChannelPosition.Clear();
            ChannelDataType.Clear();
            FlagNames.Clear();
            FlagReferenceIndex.Clear();
            FlagReferenceMask.Clear();
            FlagZone.Clear();
            FlagPosition.Clear();
            FlagBitSet.Clear();
            FlagInvert.Clear();
            FlagFunction.Clear();
            FlagReference.Clear();
            data_column_count = 0;
            flag_column_count = 0;

            this.start_addr = 0;
            this.end_addr = 0;
            this.raw_data_loaded_ok = false;
            this.HardwareType = 0;
            this.SoftwareRevisionMajor = 0;
            this.SoftwareRevisionMinor = 0;
            this.Diag_state = 0;
            this.epoch = 0;
            // Page geometry goes back to the 256-byte defaults; the header decoders then overwrite
            // whatever their format carries.
            this.file_datarecordsize = 256;
            this.file_bufferdatarecordsize = 256;
            this.flashpagesize = 256;
            this.numOfRawchannelData = 2;
            this.rawdatasetarraysize = 128;
            this.NumberOfChannelEntries = 0;
            this.NumberOfFlagEntries = 0;
            this.RawDataFirstPageOffset = 0;
        }

        #region Access/ CLass Management routines

        /// <summary>
        /// Identify file type 
        /// </summary>
        /// <returns></returns>
        public bool Is_Header_Valid()
        {
            // Any recognised type counts as valid. Get_File_Type starts with Reset_Variables, so
            // calling this on an object that already holds a decoded table empties that table and
            // all its lists.
            switch (Get_File_Type())
            {
                case LogFileType.oldSDM:
                    return true;
                case LogFileType.FlexibleLogging_v1:
                    return true;
                case LogFileType.USBLogging:
                    return true;
                case LogFileType.PCA2000_v1:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Takes an SDL file and creates a data table.  Returns "null" if there is an error, or the data table if valid.
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static DataTable Decode_Log_File(string filepath, bool allow_unencrypted)
        {
            // Only the first 32 bytes are inspected; a header not recognised as a plain file sends
            // the file down the decryption path below.
            LogFileType file_type = Check_if_Binary_SDL_File_is_Valid_and_Unencrypted(filepath);

            if (file_type != LogFileType.uknown)
            {
                // Plain USB logs are decoded regardless of the flag; other plain formats only when
                // allow_unencrypted is set, and otherwise the method falls through to the null
                // return.
                if (allow_unencrypted || (file_type == LogFileType.USBLogging))
                {
                    //Decode an unencrypted log file
                    LogFileV2 lp = new LogFileV2();
                    using (MemoryStream mysteam = new MemoryStream())
                    {
                        using (FileStream fs = File.OpenRead(filepath))
                        {
                            // The stream is sized to the file and filled through its underlying
                            // buffer with a single Read call; the file length is cast to int for
                            // that call.
                            mysteam.SetLength(fs.Length);
                            fs.Read(mysteam.GetBuffer(), 0, (int)fs.Length);

                            // A failed decode falls through to the null return, and the using
                            // blocks release both streams.
                            if (lp.Load_Binary_SDL_from_Memory(mysteam))
                                return lp.Get_SDL_File_Table();
                        }
                    }
                }
            }
            else
            {
                //Decode an encrypted log file
                LogFileV2 lp = new LogFileV2();
                using (MemoryStream mysteam = new MemoryStream())
                {
                    // A null result from DecryptFileToMemory is the success case here; the
                    // decrypted bytes in the stream then go through the same loader as plain
                    // files.
                    if (CryptoHelp.DecryptFileToMemory(filepath, mysteam, Cryptokey) == null)
                    {
                        if (lp.Load_Binary_SDL_from_Memory(mysteam))
                            return lp.Get_SDL_File_Table();
                    }
                }
            }
            // Null covers unrecognised files, plain files that were not allowed, and files whose
            // decode failed.
            return null;
        }

        /// <summary>
        /// Loads a memory stream and decodes it.  Returns true if successful
        /// </summary>
        /// <param name="mystream"></param>
        /// <returns></returns>
        public bool Load_Binary_SDL_from_Memory(MemoryStream mystream)
        {
            // file_read_ok marks a recognised header; read_all_pages stays true only for legacy
            // files, whose decoder walks RawData page by page.
            bool file_read_ok = false;
            bool read_all_pages = true;
            bool retval = false;

            Clear_File();

            mystream.Position = 0;
            byte[] page_header = new byte[32];
            try
            {
                // 32 bytes cover every signature test below; a short stream leaves the rest zero.
                mystream.Read(page_header, 0, page_header.Length);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            ushort tmp_word;

            // 0xAA family: a big-endian version word at bytes 1-2. Versions 102 and 900 use
            // 256-byte pages, 700 and 702 use 4096-byte pages; for example AA 02 BC gives 0x02BC =
            // 700 and 4096-byte pages.
            if (page_header[0] == 0xAA)
            {
                tmp_word = (ushort)(page_header[1] * 256 + page_header[2]);

                if (tmp_word == 102 || tmp_word == 900)
                {
                    file_datarecordsize = 256;
                    file_read_ok = true;
                    read_all_pages = false;
                }
                else if (tmp_word == 700 || tmp_word == 702)
                {
                    file_datarecordsize = 4096;
                    file_read_ok = true;
                    read_all_pages = false;
                }
            }
            else if (page_header[0] == 0xA0 && page_header[1] == 0x0A)
            {
                // USB family (A0 0A): the version is little endian at bytes 2-3, so bytes 26 02
                // give 0x0226 = 550; only that version is accepted.
                if ((ushort)(page_header[3] * 256 + page_header[2]) == 550)
                {
                    file_datarecordsize = 256;
                    file_read_ok = true;
                    read_all_pages = false;
                }
            }
            else
            {
                //Handles all legacy file versions for 102, 500, 501, 502 and 900
                tmp_word = (ushort)(page_header[0] * 256 + page_header[1]);
                // Legacy files carry the version big endian in bytes 0-1, and they are the only
                // ones split into all their pages.
                if (tmp_word == 102 || tmp_word == 500 || tmp_word == 501 || tmp_word == 502 || tmp_word == 900)
                {
                    file_datarecordsize = 256;
                    file_read_ok = true;
                }
            }

            // Rewound so the page reads below start at byte 0 rather than after the 32-byte probe.
            mystream.Position = 0;

            if (file_read_ok)
            {
                long streamsize = mystream.Length;
                // The stream must hold a whole number of pages; for example, with 4096-byte pages
                // a stream of 8292 bytes fails this test, nothing is loaded and the method returns
                // false.
                if ((streamsize % file_datarecordsize) == 0)
                {
                    int index = 0;
                    if (read_all_pages)
                    {
                        //Read the pages into the list
                        while (index < streamsize)
                        {
                            // Each page becomes a LogPage of the page size; RawData keeps them in
                            // file order, which the legacy decoder and Save_Binary rely on.
                            LogPage lp = new LogPage(file_datarecordsize);
                            mystream.Read(lp.raw, 0, file_datarecordsize);
                            RawData.Add(lp);
                            index = index + file_datarecordsize;
                        }
                    }
                    else
                    {
                        //Header page only, the rest is read from the stream
                        LogPage lp = new LogPage(file_datarecordsize);
                        // Other formats keep only the header page in RawData; their headers and
                        // rows are read from binary_stream by byte offset.
                        mystream.Read(lp.raw, 0, file_datarecordsize);
                        RawData.Add(lp);
                        index = index + file_datarecordsize;
                    }

                    // Table building below runs only after a successful load;
                    // Create_Datatable_from_RawData returns 1 for every recognised type, including
                    // PCA2000 files that get no columns or rows.
                    retval = true;
                    raw_data_loaded_ok = true;
                    // The field holds the caller's stream itself; the flex and USB decoders read
                    // from it, so it has to stay open until table building finishes, which happens
                    // within this call.
                    binary_stream = mystream;
                }
            }

            //Process the data if it appears valid
            if (retval && Create_Datatable_from_RawData() == 1)
                return true;

            return false;
        }

        /// <summary>
        /// Determines the file type from the first page and decodes the header.
        /// </summary>
        private LogFileType Get_File_Type()
        {
            // Resetting first keeps a repeated call from appending the header's channels and flags
            // a second time.
            Reset_Variables();

            if (RawData.Count <= 0)
                return LogFileType.uknown;

            // A first byte of 192 (0xC0) marks a PCA2000 file; no header is decoded for it and
            // none of the lists are filled.
            byte cmd = RawData[0].raw[0];
            if (cmd == 192)     // PCA2000
                return LogFileType.PCA2000_v1;

            if (RawData[0].raw[0] == 0xAA)
            {
                // The page size is taken back from the loaded page, because Reset_Variables just
                // set it to 256 and 0xAA files can have 4096-byte pages.
                file_datarecordsize = (ushort)RawData[0].rawsize;
                HardwareType = (ushort)(RawData[0].raw[1] * 256 + RawData[0].raw[2]);
                // Big-endian header words: the version (kept in HardwareType) at bytes 1-2 and the
                // file type index at bytes 3-4.
                File_Type_idx = (ushort)(RawData[0].raw[3] * 256 + RawData[0].raw[4]);
                if (Decode_Flexlog_Header(File_Type_idx) == 1)
                    return LogFileType.FlexibleLogging_v1;
                return LogFileType.uknown;
            }

            if (RawData[0].raw[0] == 0xA0 || RawData[0].raw[1] == 0x0A)
            {
                file_datarecordsize = (ushort)RawData[0].rawsize;
                // USB headers are little endian: the version at bytes 2-3 and the file type index
                // at bytes 4-5.
                HardwareType = (ushort)(RawData[0].raw[3] * 256 + RawData[0].raw[2]);
                File_Type_idx = (ushort)(RawData[0].raw[5] * 256 + RawData[0].raw[4]);
                if (Decode_USB_Log_Header(File_Type_idx) == 1)
                    return LogFileType.USBLogging;
                return LogFileType.uknown;
            }

            // Any other first page is tried as a legacy header, accepted only with 256-byte pages
            // and at least one channel entry.
            file_datarecordsize = (ushort)RawData[0].rawsize;
            HardwareType = (ushort)(RawData[0].raw[0] * 256 + RawData[0].raw[1]);
            Diag_state = (ushort)(RawData[0].raw[2] * 256 + RawData[0].raw[3]);

            if (file_datarecordsize == 256 && Read_OldSDM_Header() == 1)
                return LogFileType.oldSDM;

            return LogFileType.uknown;
        }

        /// <summary>
        /// This function checks the contents of an SDL file to determine if the file appears to be in
        /// a decrypted state.  Returns 0 if the file is not decrypted, and returns the
        /// file type if the file is valid.
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static LogFileType Check_if_Binary_SDL_File_is_Valid_and_Unencrypted(string filepath)
        {
            LogFileType retval = LogFileType.uknown;  //assume failure for now
            byte[] page_header = new byte[32];

            try
            {
                // Only the first 32 bytes are read; a shorter file leaves the rest of the buffer
                // zero, which fails the signature tests below.
                using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {
                    fs.Read(page_header, 0, page_header.Length);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            ushort file_header_version;

            if (page_header[0] == 0xAA)
            {
                file_header_version = (ushort)(page_header[1] * 256 + page_header[2]);

                // Only versions 700 and 702 pass here, although the loader also accepts 102 and
                // 900 after a 0xAA marker; the big-endian word at bytes 9-10 must then lie between
                // 1 and 512.
                if (file_header_version == 700 || file_header_version == 702)
                {
                    ushort hash_salt_length = (ushort)(page_header[9] * 256 + page_header[10]);
                    if (hash_salt_length > 0 && hash_salt_length <= 512)
                    {
                        retval = LogFileType.FlexibleLogging_v1;
                    }
                }
            }
            else if (page_header[0] == 0xA0 && page_header[1] == 0x0A)
            {
                file_header_version = (ushort)(page_header[3] * 256 + page_header[2]);

                if (file_header_version == 550)
                {
                    // The little-endian word at bytes 12-13 must lie between 1 and 256 for the
                    // file to count as a plain USB log.
                    ushort hash_salt_length = (ushort)(page_header[13] * 256 + page_header[12]);
                    if (hash_salt_length > 0 && hash_salt_length <= 256)
                    {
                        retval = LogFileType.USBLogging;
                    }
                }
            }
            else
            {
                //Handles all legacy file versions for 102, 500, 501, 502 and 900
                file_header_version = (ushort)(page_header[0] * 256 + page_header[1]);
                switch (file_header_version)
                {
                    case 102:
                    case 500:
                    case 501:
                    case 502:
                    case 900:
                        // Bytes 8-9 (the buffer record size in Read_OldSDM_Header) must be 128 or
                        // 256, and bytes 12-13 (the channel entry count there) between 1 and 128.
                        ushort NUM_DATA_ITEMS = (ushort)(page_header[8] * 256 + page_header[9]);
                        ushort DATA_LENGTH = (ushort)(page_header[12] * 256 + page_header[13]);
                        if ((NUM_DATA_ITEMS == 128 || NUM_DATA_ITEMS == 256) && DATA_LENGTH > 0)
                        {
                            if (DATA_LENGTH <= 128)
                            {
                                retval = LogFileType.oldSDM;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            //Return type
            return retval;
        }

        private int Create_Datatable_from_RawData()
        {
            // Identity fields start from zero and the start time from the current time; each
            // header decoder overwrites only what its format carries.
            HardwareType = 0;
            HW_SW_version = 0;
            Diag_state = 0;
            File_Type_idx = 0;
            file_timestamp = DateTime.Now;

            // A loaded first page is enough to mark the raw data as present; with no pages the
            // method returns 0 before any header decode.
            if (RawData.Count > 0)
                raw_data_loaded_ok = true;

            if (!raw_data_loaded_ok)
                return 0;

            // Get_File_Type decodes the header into the lists before the switch; each branch then
            // writes header facts as table-level properties and builds columns and rows.
            switch (Get_File_Type())
            {
                case LogFileType.oldSDM:
                    fileDataTable.ExtendedProperties.Add("HardwareType", HardwareType.ToString());
                    // Legacy version text comes from Diag_state through Get_Version_String; for
                    // example 0x6C05 gives "1.8.5".
                    fileDataTable.ExtendedProperties.Add("SoftwareVersion", Get_Version_String(Diag_state));
                    fileDataTable.ExtendedProperties.Add("FileTimestamp", file_timestamp.ToString("yyyy-MM-dd HH:mm:ss"));
                    Create_Datatable_for_OldSDM();
                    return 1;
                case LogFileType.FlexibleLogging_v1:
                    fileDataTable.ExtendedProperties.Add("HardwareType", HardwareType.ToString());
                    fileDataTable.ExtendedProperties.Add("HardwareSoftwareVersion", HW_SW_version.ToString("X8"));
                    fileDataTable.ExtendedProperties.Add("SoftwareVersion", Get_Version_String(Diag_state));
                    fileDataTable.ExtendedProperties.Add("FileTypeIndex", File_Type_idx.ToString());
                    fileDataTable.ExtendedProperties.Add("FileTimestamp", file_timestamp.ToString("yyyy-MM-dd HH:mm:ss"));
                    Create_Datatable_for_Flexlog();
                    return 1;
                case LogFileType.USBLogging:
                    fileDataTable.ExtendedProperties.Add("HardwareType", HardwareType.ToString());
                    fileDataTable.ExtendedProperties.Add("HardwareSoftwareVersion", HW_SW_version.ToString("X8"));
                    // USB software version is the two header revision bytes as "major.minor".
                    fileDataTable.ExtendedProperties.Add("SoftwareVersion", SoftwareRevisionMajor.ToString() + "." + SoftwareRevisionMinor.ToString());
                    fileDataTable.ExtendedProperties.Add("HashSalt", Hash_Salt);
                    fileDataTable.ExtendedProperties.Add("FileTypeIndex", File_Type_idx.ToString());
                    fileDataTable.ExtendedProperties.Add("FileTimestamp", file_timestamp.ToString("yyyy-MM-dd HH:mm:ss"));
                    Create_Datatable_for_USB_Log(File_Type_idx);
                    return 1;
                // PCA2000 is reported as decoded but gets no columns or rows here.
                case LogFileType.PCA2000_v1:
                    return 1;
                default:
                    return 0;
            }
        }

        #endregion

        #region Old SDL format

        private int Read_OldSDM_Header()
        {
            int result = 0;

            // Big-endian legacy header: bytes 0-1 hardware, 2-3 version word, 4-7 start seconds,
            // 8-9 buffer record size, 10 words per group, 11 raw record size, 12-13 channel
            // entries, 14-15 flag entries; the channel table follows from byte 32.
            Diag_state = (ushort)(RawData[0].raw[2] * 256 + RawData[0].raw[3]);
            epoch = (uint)(RawData[0].raw[4] * 16777216 + RawData[0].raw[5] * 65536 + RawData[0].raw[6] * 256 + RawData[0].raw[7]);
            file_timestamp = Get_Real_DateTime_for_Log(epoch);

            file_bufferdatarecordsize = (ushort)(RawData[0].raw[8] * 256 + RawData[0].raw[9]);
            // Clamped to 1..256, with 0 read as 256.
            if (file_bufferdatarecordsize == 0)
                file_bufferdatarecordsize = 256;
            if (file_bufferdatarecordsize > 256)
                file_bufferdatarecordsize = 256;

            numOfRawchannelData = RawData[0].raw[10];
            // One to four words per group are allowed; any other value falls back to 2.
            if (numOfRawchannelData == 0 || numOfRawchannelData > 4)
                numOfRawchannelData = 2;

            // 1 means one record per page and 2 means two half-page records; other values fall
            // back to 1.
            file_rawdatarecordsize = RawData[0].raw[11];
            if (file_rawdatarecordsize == 0)
                file_rawdatarecordsize = 1;
            if (file_rawdatarecordsize > 2)
                file_rawdatarecordsize = 1;

            // For example 256 / 2 = 128 and 256 / 4 = 64; the cap keeps it at 128 or less. It
            // limits the entry counts and sets the flag page and the first data page below.
            rawdatasetarraysize = (ushort)(file_bufferdatarecordsize / numOfRawchannelData);
            if (rawdatasetarraysize > 128)
                rawdatasetarraysize = 128;

            NumberOfChannelEntries = (ushort)(RawData[0].raw[12] * 256 + RawData[0].raw[13]);
            if (NumberOfChannelEntries > rawdatasetarraysize)
                NumberOfChannelEntries = rawdatasetarraysize;

            NumberOfFlagEntries = (ushort)(RawData[0].raw[14] * 256 + RawData[0].raw[15]);
            if (NumberOfFlagEntries > rawdatasetarraysize)
                NumberOfFlagEntries = rawdatasetarraysize;

            //Channel entries start behind the 32 byte header
            int channels_read = 0;
            // Channel entries are 16 bytes; on the first page they start after the 32-byte header,
            // on later pages at byte 0.
            int page = 0;
            int offset = 0;
            if (RawData.Count > 0)
            {
                // The returned value is the end offset minus the page size, which is 0 when the
                // page was read to its end, so the next page starts at its first byte.
                offset = Read_Channel_Entries_from_Page(RawData[page], 32, ref channels_read);
                page++;
            }
            // Each further page gives up to 16 entries, until the header's channel count is
            // reached.
            while (channels_read < NumberOfChannelEntries)
            {
                offset = Read_Channel_Entries_from_Page(RawData[page], offset, ref channels_read);
                page++;
            }

            //Flag entries follow the channel area
            int flag_page = rawdatasetarraysize * 16 / flashpagesize;
            // The flag table begins at page rawdatasetarraysize * 16 / 256: page 8 for 128
            // entries, page 4 for 64.
            int flags_read = 0;
            while (flags_read < NumberOfFlagEntries)
            {
                // Every flag page is read from byte 0, up to 16 entries per page, until the
                // header's flag count is reached.
                Read_Flag_Entries_from_Page(RawData[flag_page], 0, ref flags_read);
                flag_page++;
            }

            // The header counts as valid only when at least one channel entry was read.
            if (ChannelName.Count > 0)
                result = 1;

            // Data pages begin at rawdatasetarraysize / 8: page 16 for 128 entries, after the flag
            // pages 8 to 15.
            RawDataFirstPageOffset = (ushort)(rawdatasetarraysize / 8);
            return result;
        }

        private int Read_Channel_Entries_from_Page(LogPage lp, int offset, ref int count)
        {
            if (count < NumberOfChannelEntries)
            {
                // At most 16 entries per call (256 / 16), fewer once the header's count is
                // reached.
                for (int i = 0; i < flashpagesize / 16; i++)
                {
                    // Entry layout: 12 label bytes mapped one to one onto chars, then internal
                    // units, display units and function at bytes 12-14; byte 15 is not read.
                    string label = new string(new char[] { (char)lp.raw[offset], (char)lp.raw[offset + 1], (char)lp.raw[offset + 2], (char)lp.raw[offset + 3],
                        (char)lp.raw[offset + 4], (char)lp.raw[offset + 5], (char)lp.raw[offset + 6], (char)lp.raw[offset + 7],
                        (char)lp.raw[offset + 8], (char)lp.raw[offset + 9], (char)lp.raw[offset + 10], (char)lp.raw[offset + 11] });
                    // NULs become spaces and are trimmed, so a zero-padded label comes out without
                    // its padding.
                    ChannelName.Add(label.Replace('\0', ' ').Trim());
                    ChannelInternalUnits.Add(lp.raw[offset + 12]);
                    ChannelDisplayUnits.Add(lp.raw[offset + 13]);
                    ChannelFunction.Add(lp.raw[offset + 14]);

                    offset += 16;
                    count = count + 1;
                    // Stops at the header's count or at the page end, whichever comes first.
                    if (count >= NumberOfChannelEntries || offset >= flashpagesize)
                        break;
                }
            }

            return offset - flashpagesize;
        }

        private int Read_Flag_Entries_from_Page(LogPage lp, int offset, ref int count)
        {
            if (count < NumberOfFlagEntries)
            {
                for (int i = 0; i < flashpagesize / 16; i++)
                {
                    // Same 12-byte label as channel entries, but stored as read, NUL padding
                    // included.
                    string label = new string(new char[] { (char)lp.raw[offset], (char)lp.raw[offset + 1], (char)lp.raw[offset + 2], (char)lp.raw[offset + 3],
                        (char)lp.raw[offset + 4], (char)lp.raw[offset + 5], (char)lp.raw[offset + 6], (char)lp.raw[offset + 7],
                        (char)lp.raw[offset + 8], (char)lp.raw[offset + 9], (char)lp.raw[offset + 10], (char)lp.raw[offset + 11] });
                    FlagNames.Add(label);

                    // Bytes 12-13 are the big-endian reference word, split by Add_Flag_Reference;
                    // bytes 14-15 the big-endian mask.
                    Add_Flag_Reference((ushort)(lp.raw[offset + 12] * 256 + lp.raw[offset + 13]));
                    FlagReferenceMask.Add((ushort)(lp.raw[offset + 14] * 256 + lp.raw[offset + 15]));
                    // Must follow Add_Flag_Reference, because the zone is looked up from the
                    // reference index appended last.
                    Add_Flag_Zone_from_Reference();

                    offset += 16;
                    count = count + 1;
                    if (count >= NumberOfFlagEntries || offset >= flashpagesize)
                        break;
                }
            }

            return 0;
        }

        //Splits the reference word into channel index, compare mode and invert bit
        private void Add_Flag_Reference(ushort reference)
        {
            // Bits 0-9 give the slot index, bit 10 the compare mode and bit 11 the invert bit; for
            // example 0x0C05 gives slot 5 with equality compare and inversion. Higher bits are not
            // stored here.
            FlagReferenceIndex.Add((ushort)(reference & 1023));
            FlagBitSet.Add((reference & 1024) != 0 ? (byte)1 : (byte)0);
            FlagInvert.Add((reference & 2048) != 0 ? (byte)1 : (byte)0);
        }

        //Adds the zone of the last flag derived from the display units of its reference channel
        private byte Add_Flag_Zone_from_Reference()
        {
            // Uses the last appended reference index, so it has to run right after
            // Add_Flag_Reference for the same flag.
            int ref_idx = FlagReferenceIndex[FlagReferenceIndex.Count - 1];
            byte units = 46;
            // Only an in-range slot appends a zone: display units 46 give zone 0, 48 zone 2, 47
            // zone 3, anything else 0; an out-of-range slot appends nothing.
            if (ref_idx >= 0 && ref_idx < ChannelDisplayUnits.Count)
            {
                switch (ChannelDisplayUnits[ref_idx])
                {
                    case 46:
                        FlagZone.Add(0);
                        break;
                    case 48:
                        FlagZone.Add(2);
                        break;
                    case 47:
                        FlagZone.Add(3);
                        break;
                    default:
                        FlagZone.Add(0);
                        break;
                }
                units = ChannelDisplayUnits[ref_idx];
            }
            return units;
        }

        //Display format from the number of decimals of the unit conversion
        private string Get_Display_Format(byte internal_units, byte display_units)
        {
            // Formats zero through the unit conversion and measures the text from the decimal
            // point on: "0.00" yields ".00" of length 3 and so "0.000". No point, or a length of
            // 1, gives "0.0"; lengths above 9 give "0.0000".
            string ds = Data_Item.Get_Real_Value_without_Units(0L, internal_units, display_units);
            int decimals = 0;
            if (ds.IndexOf(".") >= 0)
                decimals = ds.Substring(ds.IndexOf(".")).Length;

            switch (decimals)
            {
                case 0:
                    return "0.0";
                case 1:
                    return "0.0";
                case 2:
                    return "0.00";
                case 3:
                    return "0.000";
                case 4:
                    return "0.0000";
                case 5:
                    return "0.00000";
                case 6:
                    return "0.000000";
                case 7:
                    return "0.0000000";
                case 8:
                    return "0.00000000";
                case 9:
                    return "0.000000000";
                default:
                    return "0.0000";
            }
        }

        private int Create_Datatable_for_OldSDM()
        {
            int result = 0;

            //Only the first channel keeps a given function
            for (int i = 0; i < ChannelFunction.Count; i++)
            {
                // Keeps each nonzero function only on its first channel: functions 3, 5, 3 become
                // 3, 5, 0, so a function name appears once as a source.
                int function = ChannelFunction[i];
                if (function == 0)
                    continue;
                for (int j = i + 1; j < ChannelFunction.Count; j++)
                {
                    if (ChannelFunction[j] == function)
                        ChannelFunction[j] = 0;
                }
            }

            int position = 0;
            // Slot i starts at byte 2 * i of a record; a 4-byte channel uses two consecutive
            // positions.
            for (int i = 0; i < ChannelName.Count; i++)
            {
                ChannelPosition.Add(position);
                position += 2;
            }

            FlagPosition.Clear();
            // Compares the flag's reference slot times the words per group with slot positions;
            // with 2 words per group, reference 4 matches position 8 at slot 4 and gives 5. No
            // match leaves 5000.
            for (int i = 0; i < FlagNames.Count; i++)
            {
                FlagPosition.Add(5000);
                for (int j = 0; j < ChannelName.Count; j++)
                {
                    if (ChannelPosition[j] == FlagReferenceIndex[i] * numOfRawchannelData)
                    {
                        FlagPosition[i] = (ushort)(j + 1);
                        break;
                    }
                }
            }

            //Define data rate based on tick frequency
            if (file_rawdatarecordsize == 1)
            {
                // One record per page: the interval is the difference between the tick counters at
                // the end of the first two data pages; 20 ms gives 50 Hz, and intervals not listed
                // give 20 Hz.
                TimeSpan ts = Get_Log_Timestamp(RawData[RawDataFirstPageOffset + 1].raw, 256).Subtract(Get_Log_Timestamp(RawData[RawDataFirstPageOffset].raw, 256));
                switch ((int)ts.TotalMilliseconds)
                {
                    case 10:
                        data_rate = 100;
                        break;
                    case 20:
                        data_rate = 50;
                        break;
                    case 50:
                        data_rate = 20;
                        break;
                    case 100:
                        data_rate = 10;
                        break;
                    default:
                        data_rate = 20;
                        break;	//default to 20Hz
                }
            }
            else if (file_rawdatarecordsize == 2)
            {
                // Two records per page: the interval is the difference between the counters ending
                // at bytes 256 and 128 of the first data page, mapped to a rate in the same way.
                TimeSpan ts = Get_Log_Timestamp(RawData[RawDataFirstPageOffset].raw, 256).Subtract(Get_Log_Timestamp(RawData[RawDataFirstPageOffset].raw, 128));
                switch ((int)ts.TotalMilliseconds)
                {
                    case 10:
                        data_rate = 100;
                        break;
                    case 20:
                        data_rate = 50;
                        break;
                    case 50:
                        data_rate = 20;
                        break;
                    case 100:
                        data_rate = 10;
                        break;
                    default:
                        data_rate = 20;
                        break;	//default to 20Hz
                }
            }

            // Starts from an empty schema; column 0 holds the row time with its display format and
            // SQL metadata.
            fileDataTable.Clear();
            fileDataTable.Columns.Clear();
            //Build timestamp column
            fileDataTable.Columns.Add(new DataColumn("Timestamp", typeof(DateTime)));
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.DataType, (byte)0);
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.COL_ARG_1, "yyyy-MM-dd HH:mm:ss");
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.SOURCENAME, "TIME");
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.InternalUnits, (byte)2);
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.DisplayUnits, (byte)2);
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.SQL_Suffix, "SdmTimestamp");
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.SQL_Units, "SdmTimestamp");
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.Type, "842525823");
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.DataFrequency, "TICKS");

            //Load channel data
            for (int i = 0; i < ChannelName.Count; i++)
            {
                string colname = ChannelName[i];
                colname = colname.Replace('\0', ' ').Trim();
                //For units, remove trailing suffix if already specified in label
                string cpunits = Data_Item.Display_Units(ChannelInternalUnits[i], ChannelDisplayUnits[i]);
                // TrimEnd removes any trailing characters that occur in the unit text, not only
                // the unit as a whole: "Temp degC" with units "degC" becomes "Temp " and then
                // "Temp".
                if (!cpunits.Equals("") && colname.EndsWith(cpunits))
                {
                    char[] tt = cpunits.ToCharArray();
                    colname = colname.TrimEnd(tt);
                }
                colname = colname.Trim();
                //Store caption name for table display
                string cpcolname = colname;
                //Now build datacolumn name
                if (!cpunits.Equals(""))
                    colname = colname + "|" + cpunits + "|";

                //Avoid duplicate names
                for (int j = 0; j < fileDataTable.Columns.Count; j++)
                {
                    // A name already present gets "!" and the column count plus one, for example
                    // "!4" when three columns exist; only one pass is made over the columns.
                    if (fileDataTable.Columns[j].ColumnName.Equals(colname))
                    {
                        colname = colname + "!" + (fileDataTable.Columns.Count + 1).ToString();
                        break;
                    }
                }

                // The column name carries the units between bars, such as "Temp|degC|", while the
                // caption keeps only "Temp".
                DataColumn dc = new DataColumn(colname, typeof(double));
                dc.Caption = cpcolname;
                try
                {
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataType, (byte)0);		//Define as 0-channel, 1-flag
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.COL_ARG_1, "0.0##");

                    int funcname = 0;
                    // Function names come from SDM_500GPS_Config only for these hardware values;
                    // an index out of range, or other hardware, gives "Unknown".
                    if (HardwareType == 100 || HardwareType == 102 || HardwareType == 300 || HardwareType == 301 || HardwareType == 500 || HardwareType == 501)
                    {
                        funcname = ChannelFunction[i];
                        if (funcname >= 0 && funcname < SDM_500GPS_Config.functionnames.Length)
                            DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, SDM_500GPS_Config.functionnames[funcname]);
                        else
                            DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, "Unknown");
                    }
                    else
                    {
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, "Unknown");
                    }

                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.InternalUnits, ChannelInternalUnits[i]);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.DisplayUnits, ChannelDisplayUnits[i]);
                    string sql_units = Data_Item.Display_Units(ChannelInternalUnits[i], ChannelDisplayUnits[i]);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Suffix, sql_units);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Units, sql_units);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.COL_ARG_1, Get_Display_Format(ChannelInternalUnits[i], ChannelDisplayUnits[i]));
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.Type, "SDL");
                    // Channel columns record the rate derived above, such as "50 Hz".
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataFrequency, data_rate.ToString() + " Hz");

                    // A slot with internal units of 100 or more is a 4-byte channel; the loop then
                    // skips its second slot, so each channel gets exactly one column.
                    fileDataTable.Columns.Add(dc);
                }
                catch (Exception)
                {
                    throw;
                }

                //Skip the second half of 4 byte channels
                if (ChannelInternalUnits[i] >= 100)
                    i++;
            }

            //Column index of each flag reference channel
            for (int i = 0; i < FlagNames.Count; i++)
            {
                // Maps the reference slot to a column: columns start at 1 after the timestamp and
                // a 4-byte channel's second slot adds none. With units 10, 120, x, 5, slot 3 maps
                // to column 3, and slot 2, the second half, finds no match and stays 5000.
                FlagReference.Add(5000);
                ushort col = 1;
                for (int j = 0; j < ChannelName.Count; j++)
                {
                    if (FlagReferenceIndex[i] == j)
                    {
                        FlagReference[FlagReference.Count - 1] = col;
                        break;
                    }
                    if (ChannelInternalUnits[j] >= 100)
                        j++;
                    col++;
                }
            }

            //Flag columns
            for (int i = 0; i < FlagNames.Count; i++)
            {
                string channame = FlagNames[i];
                for (int j = 0; j < fileDataTable.Columns.Count; j++)
                {
                    if (fileDataTable.Columns[j].ColumnName.Equals(channame))
                    {
                        // Duplicate flag names get "!" plus the current column count.
                        channame = channame + "!" + fileDataTable.Columns.Count.ToString();
                        break;
                    }
                }

                DataColumn dc = new DataColumn(channame, typeof(byte));
                try
                {
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataType, (byte)1);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.COL_ARG_1, "BOOL");
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, "Unknown");

                    // A flag inherits Type and DataFrequency from its reference column; without
                    // one it gets an empty type and the file's data rate.
                    int ref_col = FlagReference[i];
                    if (ref_col >= 0 && ref_col < fileDataTable.Columns.Count)
                    {
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.Type, fileDataTable.Columns[ref_col].ExtendedProperties[ColumnEnum.Type]);
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataFrequency, fileDataTable.Columns[ref_col].ExtendedProperties[ColumnEnum.DataFrequency]);
                    }
                    else
                    {
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.Type, "");
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataFrequency, data_rate.ToString() + " Hz");
                    }

                    Set_Flag_Zone_Properties(dc, FlagZone[i]);

                    fileDataTable.Columns.Add(dc);
                }
                catch (Exception)
                {
                    throw;
                }
            }

            //Build Rows
            int cnt = 0;
            // Row spacing in 100 ns ticks is 10,000,000 / data_rate: 50 Hz gives 200,000 ticks, 20
            // ms. A zero rate falls back to 100 ms.
            bool first_entry = true;
            TimeSpan logfile_timebasedelta;
            if (data_rate != 0)
                logfile_timebasedelta = new TimeSpan((long)(10000000 / data_rate));
            else
                logfile_timebasedelta = new TimeSpan(1000000L);
            DateTime cur_row_timestamp = file_timestamp;

            // BeginLoadData turns off notifications, index upkeep and constraint checks until
            // EndLoadData, which speeds up adding many rows.
            fileDataTable.BeginLoadData();
            // Data pages start after the header's channel and flag areas.
            for (int i = RawDataFirstPageOffset; i < RawData.Count; i++)
            {
                if (file_rawdatarecordsize == 1)
                {
                    object[] data_row = new object[fileDataTable.Columns.Count];
                    // One record per page, with its timestamp in the page's last four bytes.
                    this.GetDataRowFromRawDataPage(ref data_row, RawData[i].raw, 256, 0, 256);
                    Add_OldSDM_Row(data_row, ref first_entry, ref cur_row_timestamp, ref cnt, logfile_timebasedelta, false);
                }
                else if (file_rawdatarecordsize == 2)
                {
                    object[] data_row = new object[fileDataTable.Columns.Count];
                    // First half-page record, timestamp in bytes 124-127.
                    this.GetDataRowFromRawDataPage(ref data_row, RawData[i].raw, 256, 0, 128);
                    Add_OldSDM_Row(data_row, ref first_entry, ref cur_row_timestamp, ref cnt, logfile_timebasedelta, true);

                    // The same array is reused: Rows.Add copies the values into a new row, so the
                    // row just added is not changed. This record's timestamp sits in bytes
                    // 252-255.
                    this.GetDataRowFromRawDataPage(ref data_row, RawData[i].raw, 256, 128, 128);	// mid block
                    Add_OldSDM_Row(data_row, ref first_entry, ref cur_row_timestamp, ref cnt, logfile_timebasedelta, true);
                }
            }
            fileDataTable.EndLoadData();

            // The skipped count is set against the number of data pages, not rows, in the message.
            if (cnt > 0)
            {
                MBox.ShowMessage("SDL Import", "The SDL file was not read cleanly - " + cnt.ToString() + " of " + (RawData.Count - RawDataFirstPageOffset).ToString() + " rows were skipped. Typically this is due to a partial logging interruption or because of a poor file transfer.", 0, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBeepSound.Exclamation);
            }

            return result;
        }

        //Adds a row if its timestamp fits the data rate, counts skipped rows
        private void Add_OldSDM_Row(object[] data_row, ref bool first_entry, ref DateTime cur_row_timestamp, ref int cnt, TimeSpan logfile_timebasedelta, bool stride_check)
        {
            // After the first row, each record's time is measured against the last accepted
            // timestamp.
            if (!first_entry && data_row[0].GetType() == typeof(DateTime))
            {
                TimeSpan delta_time = ((DateTime)data_row[0]).Subtract(cur_row_timestamp);
                // With two records per page the gap must be an exact multiple of the base
                // interval; otherwise it must be under twice that interval. At 50 Hz (20 ms), a 40
                // ms gap passes the first test but fails the second, and a 30 ms gap the other way
                // round.
                bool fits = stride_check
                    ? delta_time.TotalMilliseconds % logfile_timebasedelta.TotalMilliseconds == 0
                    : delta_time.TotalMilliseconds < logfile_timebasedelta.TotalMilliseconds * 2;

                // Gaps of zero or less are counted as skipped whichever test applies, so repeated
                // or backward times never enter the table after the first row.
                if (delta_time.TotalMilliseconds <= 0)      // negative values not considered
                {
                    cnt++;
                }
                else if (fits)
                {
                    fileDataTable.Rows.Add(data_row);
                    // Only accepted rows move the reference time forward, so one stray record does
                    // not shift the checks for later ones.
                    cur_row_timestamp = (DateTime)data_row[0];
                }
                else  // skip the row!
                {
                    cnt++;
                }
            }
            else
            {
                // The first row is added unchecked and sets the reference time; a row whose first
                // cell is not a DateTime is added unchecked too.
                if (first_entry && data_row[0].GetType() == typeof(DateTime))
                {
                    cur_row_timestamp = (DateTime)data_row[0];
                    first_entry = false;
                }
                fileDataTable.Rows.Add(data_row);
            }
        }

        //Copies values from the file buffer into a row
        private void GetDataRowFromRawDataPage(ref object[] output_row, byte[] data, int data_length, int data_offset, int datasetarraysize)
        {
            int idx = 0;

            // The timestamp ends at data_offset + datasetarraysize, the record's last four bytes.
            output_row[idx] = Get_Row_Timestamp(data, data_offset + datasetarraysize);
            idx++;

            long someitem;
            for (int k = 0; k < ChannelName.Count; k++)
            {
                if (ChannelInternalUnits[k] < 100)
                {
                    // 2-byte slots are big-endian signed: FF FE gives -2.
                    someitem = (short)(data[ChannelPosition[k] + data_offset] * 256 + data[ChannelPosition[k] + 1 + data_offset]);
                }
                else
                {
                    // 4-byte channels are word-swapped: bytes +2 and +3 form the high word and +0
                    // and +1 the low word, so 00 10 00 01 gives 0x00010010 = 65552.
                    someitem = data[ChannelPosition[k] + 2 + data_offset] * 16777216 + data[ChannelPosition[k] + 3 + data_offset] * 65536 + data[ChannelPosition[k] + data_offset] * 256 + data[ChannelPosition[k] + 1 + data_offset];
                }
                if (idx < output_row.Count())
                    output_row[idx] = _UNITS.Get_Real_Value_from_Base_v1(someitem, ChannelInternalUnits[k], ChannelDisplayUnits[k]);

                // The second slot of a 4-byte channel is skipped, so idx moves by one column per
                // channel.
                if (ChannelInternalUnits[k] >= 100)
                    k++;
                idx++;
            }

            // Flags read the already converted reference column, truncated to int: in mask mode
            // 6.0 with mask 4 is active, in equality mode only a value equal to the mask is.
            // Invert swaps 1 and 0.
            for (int m = 0; m < FlagNames.Count; m++)
            {
                if (FlagReference[m] < output_row.Count())
                {
                    bool active;
                    if (FlagBitSet[m] == 0)
                        active = ((int)(double)output_row[FlagReference[m]] & FlagReferenceMask[m]) > 0;
                    else
                        active = (int)(double)output_row[FlagReference[m]] == FlagReferenceMask[m];

                    if (active)
                        output_row[idx] = FlagInvert[m] == 0 ? 1 : 0;
                    else
                        output_row[idx] = FlagInvert[m] == 0 ? 0 : 1;
                }
                else if (idx < output_row.Count())
                {
                    // A reference outside the row, such as 5000, yields 2 rather than 0 or 1.
                    output_row[idx] = 2;
                }
                idx++;
            }
        }

        private DateTime Get_Row_Timestamp(byte[] data, int end_index)
        {
            // Row time is the file start time plus the tick offset stored in the record.
            return file_timestamp.Add(Get_Log_Timestamp(data, end_index));
        }

        //Tick counter stored in the 4 bytes before end_index (10 ms ticks)
        private TimeSpan Get_Log_Timestamp(byte[] data, int end_index)
        {
            // A big-endian count in the four bytes before end_index, 10 ms per tick: 00 00 01 F4
            // is 500 ticks, 5000 ms. An end index outside the array gives zero.
            uint ticks = 0;
            if (end_index >= 4 && end_index <= data.Count())
                ticks = (data[end_index - 4] * 16777216u + data[end_index - 3] * 65536u + data[end_index - 2] * 256u + data[end_index - 1]) * 10u;
            return TimeSpan.FromMilliseconds(ticks);
        }

        #endregion

        #region Flexlog format

        private static double Get_TimeStamp_Multiplier(byte timestamp_type)
        {
            // Milliseconds per raw unit, ten times larger per step: type 3 turns raw 250 into 25
            // ms. Unknown types use 1 ms.
            switch (timestamp_type)
            {
                case 0:
                    return 0.0001;
                case 1:
                    return 0.001;
                case 2:
                    return 0.01;
                case 3:
                    return 0.1;
                case 4:
                    return 1.0;
                case 5:
                    return 10.0;
                case 6:
                    return 100.0;
                case 7:
                    return 1000.0;
                default:
                    return 1.0;
            }
        }

        private int Decode_Flexlog_Header(ushort file_type_index)
        {
            int result = 0;

            // Only file type index 1 is decoded; any other index leaves the lists empty.
            if (file_type_index == 1)
            {
                // Fields start at byte 5 and are big endian: packed start time, channel and flag
                // counts, group count, timestamp type and logger mode, followed by eight 8-byte
                // notes.
                uint x = 5;
                uint tstamp = Get_uint_From_SDL(ref x, true);
                file_timestamp = Decode_Valralio_Timestamp(tstamp);
                NumberOfChannels = Get_short_From_SDL(ref x, true);
                NumberOfFlags = Get_short_From_SDL(ref x, true);
                DecimationGroupCount = Get_byte_From_SDL(ref x, true);
                TimeStampType = Get_byte_From_SDL(ref x, true);
                TimeStampMultiplier = Get_TimeStamp_Multiplier(TimeStampType);
                LoggerMode = Get_byte_From_SDL(ref x, true);

                for (int i = 0; i < 8; i++)
                    channelnames[i] = "Note: " + Get_String_From_ASCII_Bytes(ref x, 8, true);

                // Arrays are sized groups by slots; every row call indexes them with
                // DecimationGroupIndex, so that index must stay below DecimationGroupCount.
                Ch_DecimationCode = new byte[DecimationGroupCount, NumberOfChannels];
                Ch_DecimationTimer = new uint[DecimationGroupCount, NumberOfChannels];
                Ch_DecimationFactor = new uint[DecimationGroupCount, NumberOfChannels];
                Minimum_Ch_DecimationTimer = new uint[DecimationGroupCount];
                Minimum_Ch_DecimationFactor = new uint[DecimationGroupCount];

                for (int g = 0; g < DecimationGroupCount; g++)
                {
                    for (int ch = 0; ch < NumberOfChannels; ch++)
                    {
                        // Codes map to row-call intervals: 1→1, 2→2, 3→5, 4→10, 5→20, 6→50 (40 in
                        // mode 5), 7→100, 8→200, 9→500, 10→1000, 11→2000, 12→65535; other codes
                        // use 50.
                        Ch_DecimationCode[g, ch] = Get_byte_From_SDL(ref x, true);
                        Ch_DecimationTimer[g, ch] = 0;
                        switch (Ch_DecimationCode[g, ch])
                        {
                            case 1:
                                Ch_DecimationFactor[g, ch] = 1;
                                break;
                            case 2:
                                Ch_DecimationFactor[g, ch] = 2;
                                break;
                            case 3:
                                Ch_DecimationFactor[g, ch] = 5;
                                break;
                            case 4:
                                Ch_DecimationFactor[g, ch] = 10;
                                break;
                            case 5:
                                Ch_DecimationFactor[g, ch] = 20;
                                break;
                            case 6:
                                Ch_DecimationFactor[g, ch] = 50;
                                if (LoggerMode == 5)
                                    Ch_DecimationFactor[g, ch] = 40;
                                break;
                            case 7:
                                Ch_DecimationFactor[g, ch] = 100;
                                break;
                            case 8:
                                Ch_DecimationFactor[g, ch] = 200;
                                break;
                            case 9:
                                Ch_DecimationFactor[g, ch] = 500;
                                break;
                            case 10:
                                Ch_DecimationFactor[g, ch] = 1000;
                                break;
                            case 11:
                                Ch_DecimationFactor[g, ch] = 2000;
                                break;
                            case 12:
                                Ch_DecimationFactor[g, ch] = 65535;
                                break;
                            default:
                                Ch_DecimationFactor[g, ch] = 50;
                                break;
                        }
                    }
                }

                // Channel entries: 12-byte label, internal units, display units, data type and
                // function, one byte each.
                for (int i = 0; i < NumberOfChannels; i++)
                {
                    ChannelName.Add(Get_String_From_ASCII_Bytes(ref x, 12, true).Replace('\0', ' ').Trim());
                    ChannelInternalUnits.Add(Get_byte_From_SDL(ref x, true));
                    ChannelDisplayUnits.Add(Get_byte_From_SDL(ref x, true));
                    ChannelDataType.Add(Get_byte_From_SDL(ref x, true));
                    ChannelFunction.Add(Get_byte_From_SDL(ref x, true));
                }

                // Flag entries: 12-byte label, then reference word and mask, both big endian.
                for (int i = 0; i < NumberOfFlags; i++)
                {
                    FlagNames.Add(Get_String_From_ASCII_Bytes(ref x, 12, true));
                    Add_Flag_Reference(Get_short_From_SDL(ref x, true));
                    FlagReferenceMask.Add(Get_short_From_SDL(ref x, true));
                    Add_Flag_Zone_from_Reference();
                }

                for (int g = 0; g < DecimationGroupCount; g++)
                {
                    // The minimum starts at 4000, above every listed factor but 65535, and takes
                    // the smallest factor found over the first slots of the group.
                    Minimum_Ch_DecimationTimer[g] = 4000;
                    Minimum_Ch_DecimationFactor[g] = 4000;
                    for (int ch = 0; ch < NumberOfChannels; ch++)
                    {
                        // Each first slot's timer starts at its factor, so the first row reads
                        // every channel; the group timer starts at the minimum factor, so the
                        // first call reads a timestamp.
                        Ch_DecimationTimer[g, ch] = Ch_DecimationFactor[g, ch];
                        if (Ch_DecimationFactor[g, ch] < Minimum_Ch_DecimationFactor[g])
                        {
                            Minimum_Ch_DecimationFactor[g] = Ch_DecimationFactor[g, ch];
                            Minimum_Ch_DecimationTimer[g] = Minimum_Ch_DecimationFactor[g];
                        }
                        // Second slots of 4-byte channels are skipped here and keep timer 0.
                        if (ChannelInternalUnits[ch] >= 100)
                            ch++;
                    }
                }

                //Data starts on an even offset
                DataStartOffset = x;
                // Data starts at the next even offset: a header ending at 317 gives 318.
                if ((DataStartOffset & 1) == 1)
                    DataStartOffset++;
            }

            // With index 1 the offset is at least 5, so that path reports success.
            if (DataStartOffset > 0)
                result = 1;

            return result;
        }

        private int Create_Datatable_for_Flexlog()
        {
            fileDataTable.Columns.Clear();
            data_column_count = 0;

            fileDataTable.Columns.Add(new DataColumn("Timestamp", typeof(DateTime)));
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.DataType, (byte)0);
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.COL_ARG_1, "yyyy-MM-dd HH:mm:ss");
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.SOURCENAME, "TIME");
            // Timestamp units are 3 here, where the legacy table uses 2.
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.InternalUnits, (byte)3);
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.DisplayUnits, (byte)3);
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.SQL_Suffix, "SdmTimestamp");
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.SQL_Units, "SdmTimestamp");
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.Type, "842525823");
            fileDataTable.Columns[0].ExtendedProperties.Add(ColumnEnum.DataFrequency, "TICKS");
            data_column_count++;

            for (int i = 0; i < ChannelName.Count; i++)
            {
                string colname = ChannelName[i];
                colname = colname.Replace('\0', ' ').Trim();
                string cpunits = Data_Item.Display_Units(ChannelInternalUnits[i], ChannelDisplayUnits[i]);
                if (!cpunits.Equals("") && colname.EndsWith(cpunits))
                {
                    char[] tt = cpunits.ToCharArray();
                    colname = colname.TrimEnd(tt);
                }
                colname = colname.Trim();
                string cpcolname = colname;
                if (!cpunits.Equals(""))
                    colname = colname + "|" + cpunits + "|";

                for (int j = 0; j < fileDataTable.Columns.Count; j++)
                {
                    if (fileDataTable.Columns[j].ColumnName.Equals(colname))
                    {
                        colname = colname + "!" + (fileDataTable.Columns.Count + 1).ToString();
                        break;
                    }
                }

                DataColumn dc = new DataColumn(colname, typeof(double));
                dc.Caption = cpcolname;
                try
                {
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataType, (byte)0);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.COL_ARG_1, "0.0##");

                    int funcname = 0;
                    // Function names from SDM_700_Config need header version 700 and index 1;
                    // other files get "Unknown".
                    if (HardwareType == 700 && File_Type_idx == 1)
                    {
                        funcname = ChannelFunction[i];
                        if (funcname >= 0 && funcname < SDM_700_Config.functionnames.Length)
                            DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, SDM_700_Config.functionnames[funcname]);
                        else
                            DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, "Unknown");
                    }
                    else
                    {
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, "Unknown");
                    }

                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Suffix, "");
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Units, "");
                    string sql_units = Data_Item.Display_Units(ChannelInternalUnits[i], ChannelDisplayUnits[i]);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Suffix, sql_units);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Units, sql_units);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.COL_ARG_1, Get_Display_Format(ChannelInternalUnits[i], ChannelDisplayUnits[i]));

                    // Enum.ToString gives the member name, or the plain number for an undefined
                    // value.
                    string tmp_col_str = ((DTYPEV1)ChannelDataType[i]).ToString();
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.Type, tmp_col_str);

                    // DataFrequency is the channelflagnames entry at the channel's group-0
                    // decimation code; codes outside 0 to 11 give "N/A".
                    if (Ch_DecimationCode[0, i] >= 0 && Ch_DecimationCode[0, i] < channelflagnames.Length)
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataFrequency, channelflagnames[Ch_DecimationCode[0, i]]);
                    else
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataFrequency, "N/A");

                    fileDataTable.Columns.Add(dc);
                    data_column_count++;
                }
                catch (Exception)
                {
                    throw;
                }

                if (ChannelInternalUnits[i] >= 100)
                    i++;
            }

            //Column index of each flag reference channel
            for (int i = 0; i < NumberOfFlags; i++)
            {
                // Same slot-to-column mapping as the legacy table, walked over NumberOfChannels.
                FlagReference.Add(5000);
                ushort col = 1;
                for (int j = 0; j < NumberOfChannels; j++)
                {
                    if (FlagReferenceIndex[i] == j)
                    {
                        FlagReference[FlagReference.Count - 1] = col;
                        break;
                    }
                    if (ChannelInternalUnits[j] >= 100)
                        j++;
                    col++;
                }
            }

            for (int i = 0; i < NumberOfFlags; i++)
            {
                string channame = FlagNames[i];
                for (int j = 0; j < fileDataTable.Columns.Count; j++)
                {
                    if (fileDataTable.Columns[j].ColumnName.Equals(channame))
                    {
                        channame = channame + "!" + fileDataTable.Columns.Count.ToString();
                        break;
                    }
                }

                DataColumn dc = new DataColumn(channame, typeof(byte));
                try
                {
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataType, (byte)1);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.COL_ARG_1, "BOOL");
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, "Unknown");
                    // Flag columns carry internal units 49 and empty SQL text before the zone
                    // overrides it.
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.InternalUnits, (byte)49);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Suffix, "");
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Units, "");

                    int ref_col = FlagReference[i];
                    if (ref_col >= 0 && ref_col < fileDataTable.Columns.Count)
                    {
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.Type, fileDataTable.Columns[ref_col].ExtendedProperties[ColumnEnum.Type]);
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataFrequency, fileDataTable.Columns[ref_col].ExtendedProperties[ColumnEnum.DataFrequency]);
                    }
                    else
                    {
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.Type, "");
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataFrequency, "N/A");
                    }

                    Set_Flag_Zone_Properties(dc, FlagZone[i]);

                    fileDataTable.Columns.Add(dc);
                    flag_column_count++;
                }
                catch (Exception)
                {
                    throw;
                }
            }

            //Build Rows
            uint offset = DataStartOffset;
            // prev_row holds the last stored row, so a channel not due in a record repeats its
            // last value; it starts with nulls.
            uint prev_offset = DataStartOffset;
            uint step = 0;
            object[] data_row = new object[fileDataTable.Columns.Count];
            object[] prev_row = new object[fileDataTable.Columns.Count];
            long stream_length = binary_stream.Length;
            bool timestamp_read = false;

            fileDataTable.BeginLoadData();
            while (offset < stream_length)
            {
                // A row is stored when Decode_Flexlog_Row returns a positive count. A zero return
                // with no timestamp read only advanced the decimation counters, so the next pass
                // calls again at the same offset.
                if (Decode_Flexlog_Row(data_row, prev_row, ref offset, out timestamp_read) > 0)
                {
                    fileDataTable.Rows.Add(data_row);
                    // Rows.Add copied the values, so the arrays can be reused; prev_row now
                    // matches the stored row.
                    if (fileDataTable.Rows.Count > 0)
                        Array.Copy(data_row, prev_row, prev_row.Length);
                }
                else if (timestamp_read)
                {
                    Logger.Log(Logger.TYPE.WARNING, "Flexlog row could not be decoded, skipping ahead.");
                    // A timestamp was due but fewer than four bytes remained: the offset jumps
                    // 262144 bytes past the previous one, which ends the loop for any stream
                    // shorter than that jump.
                    offset = prev_offset + 262144;
                }
                // step is the byte count consumed by this pass. After the loop, when the final
                // offset lies fewer than step bytes past a page boundary, the last record crossed
                // it and is removed if more than one row exists: with 4096-byte pages, a 20-byte
                // record ending at 8198 leaves 8198 % 4096 = 6, below 20, so it is dropped.
                step = offset - prev_offset;
                prev_offset = offset;
            }

            //Drop a partial last row
            if (offset % file_datarecordsize < step && fileDataTable.Rows.Count > 1)
                fileDataTable.Rows.RemoveAt(fileDataTable.Rows.Count - 1);

            fileDataTable.EndLoadData();
            return 0;
        }

        private int Decode_Flexlog_Row(object[] output_row, object[] prev_row, ref uint offset, out bool timestamp_read)
        {
            int idx = 0;
            timestamp_read = false;

            // Each call counts one row call for the group and for each channel's first slot.
            Minimum_Ch_DecimationTimer[DecimationGroupIndex] = Minimum_Ch_DecimationTimer[DecimationGroupIndex] + 1;
            for (int r = 0; r < NumberOfChannels; r++)
            {
                Ch_DecimationTimer[DecimationGroupIndex, r] = Ch_DecimationTimer[DecimationGroupIndex, r] + 1;
                if (ChannelInternalUnits[r] >= 100)
                    r++;
            }

            // Only when the group timer reaches its minimum factor does the stream hold a record
            // here: a 4-byte timestamp followed by the channels that are due.
            if (Minimum_Ch_DecimationTimer[DecimationGroupIndex] >= Minimum_Ch_DecimationFactor[DecimationGroupIndex])
            {
                timestamp_read = true;
                uint row_offset = offset;
                uint raw_timestamp = Get_uint_From_SDL(ref offset, true);
                // Fewer than four bytes left: the reader does not advance, and there is no row.
                if (offset == row_offset)
                    return 0;
                // Start time plus raw units times the multiplier, in milliseconds.
                DateTime row_time = file_timestamp.AddMilliseconds(raw_timestamp * TimeStampMultiplier);
                // A value that goes backwards or ahead by more than 1000 units counts as a jump
                // once a previous row exists: the time becomes the previous row time plus the
                // minimum factor in ms, and raw_ch_timestamp keeps its old value. From 5000, raw
                // 7000 gives diff 2000 and is replaced.
                long diff = (long)raw_timestamp - raw_ch_timestamp;

                if ((diff < 0 || diff > 1000) && prev_row[0] != null)
                {
                    //Timestamp jump - continue from the previous row
                    row_time = ((DateTime)prev_row[0]).AddMilliseconds(Minimum_Ch_DecimationFactor[DecimationGroupIndex]);
                    output_row[idx] = row_time;
                    idx++;
                    Minimum_Ch_DecimationTimer[DecimationGroupIndex] = 0;
                }
                else
                {
                    raw_ch_timestamp = raw_timestamp;
                    output_row[idx] = row_time;
                    idx++;
                    Minimum_Ch_DecimationTimer[DecimationGroupIndex] = 0;
                }
            }

            // No timestamp was due, so nothing was consumed and the caller stores no row.
            if (idx <= 0)
                return idx;

            for (int ch = 0; ch < NumberOfChannels; ch++)
            {
                long someitem = 0;
                // A due channel is read from the stream and its timer reset; 2-byte values are
                // signed big endian, 4-byte values plain big endian for version 700 and
                // word-swapped otherwise.
                if (Ch_DecimationTimer[DecimationGroupIndex, ch] >= Ch_DecimationFactor[DecimationGroupIndex, ch])
                {
                    Ch_DecimationTimer[DecimationGroupIndex, ch] = 0;
                    if (ChannelInternalUnits[ch] < 100)
                        someitem = Get_signshort_From_SDL(ref offset, true);
                    else if (HardwareType == 700)
                        someitem = Get_signint_From_SDL(ref offset, true);
                    else
                        someitem = Get_wordswapped_int_From_SDL(ref offset, true);

                    if (idx < output_row.Count())
                        output_row[idx] = _UNITS.Get_Real_Value_from_Base_v1(someitem, ChannelInternalUnits[ch], ChannelDisplayUnits[ch]);
                    idx++;
                }
                else
                {
                    //Not sampled in this row - keep the previous value
                    output_row[idx] = prev_row[idx];
                    // A channel not due copies the previous row's cell, which stays null until
                    // that channel has been read once.
                    idx++;
                }

                if (ChannelInternalUnits[ch] >= 100)
                    ch++;
            }

            for (int m = 0; m < NumberOfFlags; m++)
            {
                // Flags are evaluated only against data columns; otherwise the reused array keeps
                // what that cell held from the previous row.
                if (FlagReference[m] < data_column_count)
                    output_row[idx] = Get_Flag_Value(output_row[FlagReference[m]], m);
                idx++;
            }

            return idx;
        }

        //Evaluates a flag from its reference value
        private object Get_Flag_Value(object reference_value, int flag)
        {
            // No reference value yet gives int 0 rather than a byte.
            if (reference_value == null)
                return 0;

            bool active;
            // The reference must be a boxed double; truncated to int it is tested by mask (any
            // bit) or equality: 5.0 with mask 5 in equality mode is active, and invert then gives
            // 0.
            if (FlagBitSet[flag] == 0)
                active = ((int)(double)reference_value & FlagReferenceMask[flag]) > 0;
            else
                active = (int)(double)reference_value == FlagReferenceMask[flag];

            if (active)
                return FlagInvert[flag] == 0 ? (byte)1 : (byte)0;
            return FlagInvert[flag] == 0 ? (byte)0 : (byte)1;
        }

        private void Set_Flag_Zone_Properties(DataColumn dc, byte zone)
        {
            // Zone 1 gives "not_", 2 "yellow_zone", 3 "red_zone"; any other value leaves both
            // properties empty.
            switch (zone)
            {
                case 1:
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Suffix, "not_");
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Units, "not_");
                    break;
                case 2:
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Suffix, "yellow_zone");
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Units, "yellow_zone");
                    break;
                case 3:
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Suffix, "red_zone");
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Units, "red_zone");
                    break;
                default:
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Suffix, "");
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Units, "");
                    break;
            }
        }

        #endregion

        #region USB log format

        private int Decode_USB_Log_Header(ushort file_type_index)
        {
            int result = 0;
            uint x = 0;

            // Little-endian layout from byte 6: minor and major revision, packed start time,
            // channel and flag counts, hardware/software version, timestamp type, label length,
            // salt block count, note count, a word per dataset, four skipped bytes and the sample
            // interval, ending at byte 32.
            if (file_type_index == 1 || file_type_index == 2)
            {
                x = 6;
                SoftwareRevisionMinor = Get_byte_From_USB(ref x, true);
                SoftwareRevisionMajor = Get_byte_From_USB(ref x, true);
                uint tstamp = Get_uint_From_USB(ref x, true);
                file_timestamp = Decode_Valralio_Timestamp(tstamp);
                NumberOfChannels = Get_ushort_From_USB(ref x, true);
                NumberOfFlags = Get_ushort_From_USB(ref x, true);
                HW_SW_version = Get_uint_From_USB(ref x, true);
                TimeStampType = Get_byte_From_USB(ref x, true);
                TimeStampMultiplier = Get_TimeStamp_Multiplier(TimeStampType);

                // The label length sets the size of every channel and flag label that follows, so
                // a wrong value shifts all later fields.
                int label_length = Get_byte_From_USB(ref x, true);
                int salt_blocks = Get_byte_From_USB(ref x, true);
                int note_count = Get_byte_From_USB(ref x, true);
                rawdatasetarraysize = Get_ushort_From_USB(ref x, true);
                x += 4;
                SampleInterval = Get_ushort_From_USB(ref x, true);

                Hash_Salt = "";
                // Each salt block is 16 bytes; trimming removes NUL and space padding before the
                // blocks are joined.
                for (int i = 0; i < salt_blocks; i++)
                    Hash_Salt += Get_String_From_ASCII_Bytes(ref x, 16, true);

                for (int i = 0; i < note_count; i++)
                {
                    string note = Get_String_From_ASCII_Bytes(ref x, 8, true);
                    if (i < channelnames.Length)
                        channelnames[i] = "Note: " + note;
                }

                // Type 1 channel entries: label, internal units, display units, data type and
                // function; min, max and limits default to the full short range.
                if (file_type_index == 1)
                {
                    for (int i = 0; i < NumberOfChannels; i++)
                    {
                        ChannelName.Add(Get_String_From_ASCII_Bytes(ref x, label_length, true).Replace('\0', ' ').Trim());
                        ChannelInternalUnits.Add(Get_byte_From_USB(ref x, true));
                        ChannelDisplayUnits.Add(Get_byte_From_USB(ref x, true));
                        ChannelDataType.Add(Get_byte_From_USB(ref x, true));
                        ChannelFunction.Add(Get_byte_From_USB(ref x, true));
                        ChannelMinValue.Add(short.MinValue);
                        ChannelMaxValue.Add(short.MaxValue);
                        ChannelLimitLow.Add(short.MinValue);
                        ChannelLimitHigh.Add(short.MaxValue);
                    }
                }
                else if (file_type_index == 2)
                {
                    // Type 2 channel entries: label, 16-bit unit code, data type, function, then
                    // min, max, low and high limits as signed little-endian words.
                    for (int i = 0; i < NumberOfChannels; i++)
                    {
                        ChannelName.Add(Get_String_From_ASCII_Bytes(ref x, label_length, true).Replace('\0', ' ').Trim());
                        ChannelUnits.Add(Get_ushort_From_USB(ref x, true));
                        ChannelDataType.Add(Get_byte_From_USB(ref x, true));
                        ChannelFunction.Add(Get_byte_From_USB(ref x, true));
                        ChannelMinValue.Add(Get_short_From_USB(ref x, true));
                        ChannelMaxValue.Add(Get_short_From_USB(ref x, true));
                        ChannelLimitLow.Add(Get_short_From_USB(ref x, true));
                        ChannelLimitHigh.Add(Get_short_From_USB(ref x, true));
                    }
                }

                for (int i = 0; i < NumberOfFlags; i++)
                {
                    FlagNames.Add(Get_String_From_ASCII_Bytes(ref x, label_length, true));
                    if (file_type_index == 1)
                        FlagFunction.Add(0);
                    else if (file_type_index == 2)
                        FlagFunction.Add(Get_byte_From_SDL(ref x, true));

                    ushort reference = Get_ushort_From_USB(ref x, true);
                    // The low 12 bits keep the usual meaning of slot, compare mode and invert bit.
                    Add_Flag_Reference(reference);
                    FlagReferenceMask.Add(Get_ushort_From_USB(ref x, true));

                    if (file_type_index == 1)
                    {
                        Add_Flag_Zone_from_Reference();
                    }
                    else if (file_type_index == 2)
                    {
                        // Type 2 zone comes from the top three bits: 0x4005 >> 13 = 2, yellow
                        // zone, for slot 5. Values above 3 give zone 0.
                        switch (reference >> 13)
                        {
                            case 1:
                                FlagZone.Add(1);
                                break;
                            case 2:
                                FlagZone.Add(2);
                                break;
                            case 3:
                                FlagZone.Add(3);
                                break;
                            default:
                                FlagZone.Add(0);
                                break;
                        }
                    }
                }

                // Two 8-byte hashes close the header: the full-file value first, then the
                // header-portion value.
                HashFullFile = Get_ulong_From_USB(ref x, true);
                HashHeaderPortion = Get_ulong_From_USB(ref x, true);

                //Data starts on the next page boundary
                if (x % 256 != 0)
                {
                    // Data starts at the next page boundary: a header ending at 416 (0x1A0) gives
                    // (416 + 255) / 256 * 256 = 512.
                    DataStartOffset = (x + 255) / 256 * 256;
                    Logger.Log(Logger.TYPE.INFO, "USB log header ends at 0x" + x.ToString("X") + ", data starts at 0x" + DataStartOffset.ToString("X"));
                }
                else
                {
                    DataStartOffset = x;
                }
                Logger.Log(Logger.TYPE.INFO, "USB log channels: " + NumberOfChannels.ToString() + ", data offset: " + DataStartOffset.ToString());
            }

            // The check needs a data offset; it reads the first 256 bytes of the stream again and
            // compares their SipHash with the stored header hash.
            if (DataStartOffset > 0)
            {
                byte[] header_key = new byte[16] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                byte[] header2_key = new byte[16] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

                byte[] header_page = new byte[256];
                binary_stream.Position = 0;
                binary_stream.Read(header_page, 0, 256);
                // siphash_compute takes the key, the data, its length and the round counts 2 and
                // 4, as in SipHash-2-4.
                ulong header_hash = SipHash.siphash.siphash_compute(header_key, header_page, 256, 2, 4);

                if (x >= 528)
                {
                    byte[] header_page2 = new byte[256];
                    binary_stream.Position = 256;
                    binary_stream.Read(header_page2, 0, 256);
                    SipHash.siphash.siphash_compute(header2_key, header_page2, 256, 2, 4);
                }

                // A mismatch makes Get_File_Type report the file as unknown, so no table is built.
                if (header_hash == HashHeaderPortion)
                    result = 1;
                else
                    result = 0;
            }

            return result;
        }

        private int Create_Datatable_for_USB_Log(ushort file_type_index)
        {
            fileDataTable.Columns.Clear();
            data_column_count = 0;

            fileDataTable.Columns.Add(new DataColumn("Timestamp", typeof(DateTime)));
            DataTableHelpers.SetExtProperty(fileDataTable.Columns[0], ColumnEnum.DataType, (byte)0);
            DataTableHelpers.SetExtProperty(fileDataTable.Columns[0], ColumnEnum.COL_ARG_1, "yyyy-MM-dd HH:mm:ss");
            DataTableHelpers.SetExtProperty(fileDataTable.Columns[0], ColumnEnum.SOURCENAME, "TIME");
            DataTableHelpers.SetExtProperty(fileDataTable.Columns[0], ColumnEnum.SQL_Suffix, "SdmTimestamp");
            DataTableHelpers.SetExtProperty(fileDataTable.Columns[0], ColumnEnum.SQL_Units, "SdmTimestamp");
            DataTableHelpers.SetExtProperty(fileDataTable.Columns[0], ColumnEnum.Type, "842525823");
            DataTableHelpers.SetExtProperty(fileDataTable.Columns[0], ColumnEnum.DataFrequency, "TICKS");
            data_column_count++;

            for (int i = 0; i < ChannelName.Count; i++)
            {
                string colname = ChannelName[i];
                colname = colname.Replace('\0', ' ').Trim();
                string cpunits = "";
                // Type 1 units come from the units byte pair, type 2 from the third output of
                // Get_Units_Strings_v2.
                if (file_type_index == 1)
                {
                    cpunits = Data_Item.Display_Units(ChannelInternalUnits[i], ChannelDisplayUnits[i]);
                }
                else if (file_type_index == 2)
                {
                    string int_units, dis_units;
                    _UNITS.Get_Units_Strings_v2(ChannelUnits[i], out int_units, out dis_units, out cpunits);
                }

                // Units are stripped only when the label ends with a space and the unit text;
                // TrimEnd then drops any trailing characters found in the unit text.
                if (!cpunits.Equals("") && colname.EndsWith(" " + cpunits))
                {
                    char[] tt = cpunits.ToCharArray();
                    colname = colname.TrimEnd(tt);
                }
                colname = colname.Trim();
                string cpcolname = colname;
                if (!cpunits.Equals(""))
                    colname = colname + "|" + cpunits + "|";

                for (int j = 0; j < fileDataTable.Columns.Count; j++)
                {
                    if (fileDataTable.Columns[j].ColumnName.Equals(colname))
                    {
                        colname = colname + "!" + (fileDataTable.Columns.Count + 1).ToString();
                        break;
                    }
                }

                DataColumn dc = new DataColumn(colname, typeof(double));
                dc.Caption = cpcolname;
                try
                {
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataType, (byte)0);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.COL_ARG_1, "0.0##");

                    int funcname = 0;
                    // Function names from SDM_550_Config need version 550 and type 1; type 2 uses
                    // FUNC and DTYPE enum names; type 1 files of other versions get "Unknown" and
                    // no SQL units.
                    if (HardwareType == 550 && File_Type_idx == 1)
                    {
                        funcname = ChannelFunction[i];
                        if (funcname >= 0 && funcname < SDM_550_Config.functionnames.Length)
                            DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, SDM_550_Config.functionnames[funcname]);
                        else
                            DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, "Unknown");

                        string sql_units = Data_Item.Display_Units(ChannelInternalUnits[i], ChannelDisplayUnits[i]);
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Suffix, sql_units);
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Units, sql_units);

                        string type_str = "";
                        // Data type 0 leaves the Type property empty.
                        if (ChannelDataType[i] > 0)
                            type_str = ((DTYPEV1)ChannelDataType[i]).ToString();
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.Type, type_str);
                    }
                    else if (File_Type_idx == 2)
                    {
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, ((FUNC)ChannelFunction[i]).ToString());

                        string int_units, dis_units, sql_units;
                        _UNITS.Get_Units_Strings_v2(ChannelUnits[i], out int_units, out dis_units, out sql_units);
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Suffix, sql_units);
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Units, sql_units);

                        string type_str = "";
                        if (ChannelDataType[i] > 0)
                            type_str = ((DTYPE)ChannelDataType[i]).ToString();
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.Type, type_str);
                    }
                    else
                    {
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, "Unknown");
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Suffix, "");
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Units, "");
                    }

                    // Ch_DecimationCode exists only if a flex header was decoded earlier on this
                    // object; otherwise the rate is 1000 / SampleInterval in whole Hz, so 20 ms
                    // gives 50 Hz and 3 ms gives 333 Hz, and 0 gives "N/A".
                    if (Ch_DecimationCode != null && Ch_DecimationCode[0, i] >= 0 && Ch_DecimationCode[0, i] < channelflagnames.Length)
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataFrequency, channelflagnames[Ch_DecimationCode[0, i]]);
                    else if (SampleInterval > 0)
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataFrequency, (1000 / SampleInterval).ToString() + " Hz");
                    else
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataFrequency, "N/A");

                    string format = "0.0##";
                    if (File_Type_idx == 1)
                    {
                        format = Get_Display_Format(ChannelInternalUnits[i], ChannelDisplayUnits[i]);
                    }
                    else if (File_Type_idx == 2)
                    {
                        // Type 2 decimals build the pattern: 0 gives "0", 3 gives "0.000".
                        int decimals = DataTypes.DataChannel.Get_Display_Decimals(ChannelUnits[i]);
                        if (decimals == 0)
                        {
                            format = "0";
                        }
                        else
                        {
                            format = "0.";
                            for (int d = 0; d < decimals; d++)
                                format += "0";
                        }
                    }
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.COL_ARG_1, format);

                    fileDataTable.Columns.Add(dc);
                    data_column_count++;
                }
                catch (Exception)
                {
                    throw;
                }

                //Skip the second half of 4 byte channels
                if (File_Type_idx == 1)
                {
                    // Second-slot skip: internal units of 100 or more for type 1, a unit code of
                    // 32768 or more for type 2.
                    if (ChannelInternalUnits[i] >= 100)
                        i++;
                }
                else if (File_Type_idx == 2 && ChannelUnits[i] >= 32768)
                {
                    i++;
                }
            }

            //Column index of each flag reference channel
            for (int i = 0; i < NumberOfFlags; i++)
            {
                FlagReference.Add(5000);
                ushort col = 1;
                for (int j = 0; j < NumberOfChannels; j++)
                {
                    // Same slot-to-column mapping as the other builders, with the second-slot rule
                    // taken from the file type.
                    if ((FlagReferenceIndex[i] & 1023) == j)
                    {
                        FlagReference[FlagReference.Count - 1] = col;
                        break;
                    }
                    if (File_Type_idx == 1)
                    {
                        if (ChannelInternalUnits[j] >= 100)
                            j++;
                    }
                    else if (File_Type_idx == 2 && ChannelUnits[j] >= 32768)
                    {
                        j++;
                    }
                    col++;
                }
            }

            for (int i = 0; i < NumberOfFlags; i++)
            {
                string channame = FlagNames[i];
                for (int j = 0; j < fileDataTable.Columns.Count; j++)
                {
                    if (fileDataTable.Columns[j].ColumnName.Equals(channame))
                    {
                        channame = channame + "!" + fileDataTable.Columns.Count.ToString();
                        break;
                    }
                }

                DataColumn dc = new DataColumn(channame, typeof(byte));
                try
                {
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataType, (byte)1);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.COL_ARG_1, "BOOL");
                    if (file_type_index == 1)
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, "Unknown");
                    else if (file_type_index == 2)
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, ((FUNC)FlagFunction[i]).ToString());

                    int ref_col = FlagReference[i];
                    if (ref_col >= 0 && ref_col < fileDataTable.Columns.Count)
                    {
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.Type, fileDataTable.Columns[ref_col].ExtendedProperties[ColumnEnum.Type]);
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataFrequency, fileDataTable.Columns[ref_col].ExtendedProperties[ColumnEnum.DataFrequency]);
                    }
                    else
                    {
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.Type, "");
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.DataFrequency, "N/A");
                    }

                    Set_Flag_Zone_Properties(dc, FlagZone[i]);

                    fileDataTable.Columns.Add(dc);
                    flag_column_count++;
                }
                catch (Exception)
                {
                    throw;
                }
            }

            // Every data page is checked before rows are read; on failure the columns stay in
            // place but no rows are added.
            if (!Verify_Data_Pages(DataStartOffset, true, HashFullFile))
            {
                MBox.ErrorMessage("SDL Import", "The log file failed the data integrity check.");
                return 0;
            }

            //Build Rows
            uint offset = DataStartOffset;
            // last_timestamp starts at 0, so the first non-zero timestamp is accepted without a
            // step check.
            uint prev_offset = DataStartOffset;
            uint step = 0;
            object[] data_row = new object[fileDataTable.Columns.Count];
            object[] prev_row = new object[fileDataTable.Columns.Count];
            long stream_length = binary_stream.Length;
            uint last_timestamp = 0;

            bool row_added = false;

            fileDataTable.BeginLoadData();
            while (offset < stream_length)
            {
                // Record bytes are consumed even when no row is made, so a rejected record is
                // skipped rather than read again.
                row_added = Decode_USB_Log_Row(data_row, prev_row, ref offset, ref last_timestamp) > 0;
                if (row_added)
                {
                    fileDataTable.Rows.Add(data_row);
                    if (fileDataTable.Rows.Count > 0)
                        Array.Copy(data_row, prev_row, prev_row.Length);
                }
                // Same partial-record rule as the flex table, applied only when the last record
                // produced a row.
                step = offset - prev_offset;
                prev_offset = offset;
            }

            //Drop a partial last row
            if (row_added && offset % file_datarecordsize < step && fileDataTable.Rows.Count > 1)
                fileDataTable.Rows.RemoveAt(fileDataTable.Rows.Count - 1);

            fileDataTable.EndLoadData();
            return 0;
        }

        //Checks page sequence numbers and page checksums of the data area
        private bool Verify_Data_Pages(uint offset, bool check_sum, ulong hash)
        {
            // Starts at the page-aligned DataStartOffset, so each pass reads one whole data page.
            int last_sequence = -1;
            int errors = 0;
            byte[] page = new byte[256];

            while (offset < binary_stream.Length - 256)
            {
                binary_stream.Position = offset;
                binary_stream.Read(page, 0, 256);

                if (last_sequence != -1)
                {
                    // Byte 0 is a page sequence number that must rise by one, wrapping from 255 to
                    // 0; a break shows a message and stops the scan.
                    if ((byte)(last_sequence + 1) != page[0])
                    {
                        MBox.ErrorMessage("SDL Import", "The log file pages are out of sequence.");
                        break;
                    }
                    last_sequence = page[0];
                }
                else
                {
                    last_sequence = page[0];
                }

                if (check_sum)
                {
                    // Checksum: the byte sum of bytes 2 to 255 (wrapping at 256), XOR the low six
                    // bits of the sequence number, XOR the low byte of hash shifted right by (~seq
                    // & 31) bits. Sequence 5 gives a shift of 26, sequence 0 a shift of 31. The
                    // result must equal byte 1.
                    byte sum = 0;
                    for (int n = 2; n < 256; n++)
                        sum += page[n];
                    sum ^= (byte)(page[0] & 63);
                    sum ^= (byte)(hash >> (~page[0] & 31));
                    if (sum != page[1])
                        errors++;
                }

                offset += 256;
            }

            // True only when no page had a checksum mismatch.
            return errors <= 0;
        }

        //Reads bytes from the data area, skipping the 2 byte header of each page
        private byte[] Read_Data_Bytes(ref uint offset, int count)
        {
            List<byte> page_headers = new List<byte>();
            byte[] buffer = new byte[count];
            int read = 0;

            while (read < count)
            {
                uint page_pos = offset % 256;
                // Each 256-byte page begins with two header bytes, sequence and checksum; landing
                // on byte 0 or 1 of a page moves past them, so every page gives 254 payload bytes.
                if (page_pos == 0)
                {
                    binary_stream.Position = offset;
                    page_headers.Add((byte)binary_stream.ReadByte());
                    offset = offset + 2;
                }
                else if (page_pos == 1)
                {
                    offset = offset + 1;
                }

                // Copies up to the page end or the rest of the request: from offset 510, six bytes
                // come as 2 bytes up to 512, a skip to 514, then 4 bytes, ending at 518.
                int chunk = ((int)(offset / 256) + 1) * 256 - (int)offset;
                if (chunk > count - read)
                    chunk = count - read;

                binary_stream.Position = offset;
                // Near the end of the stream Read can return fewer bytes, leaving zeros in the
                // buffer; a zero timestamp then produces no row.
                binary_stream.Read(buffer, read, chunk);
                read += chunk;
                offset = (uint)(offset + chunk);
            }

            return buffer;
        }

        private int Decode_USB_Log_Row(object[] output_row, object[] prev_row, ref uint offset, ref uint last_timestamp)
        {
            int idx = 0;
            // A record is a 4-byte timestamp plus 2 bytes per channel slot, since a 4-byte channel
            // takes two slots.
            byte[] data = Read_Data_Bytes(ref offset, NumberOfChannels * 2 + 4);

            // Little-endian timestamp; zero means the record produces no row, though its bytes
            // were consumed.
            uint raw_timestamp = (uint)((data[3] << 24) + (data[2] << 16) + (data[1] << 8) + data[0]);
            if (raw_timestamp == 0)
                return 0;

            if (last_timestamp != 0)
            {
                // The step must be 5 to 4999 raw units; unsigned subtraction turns a backward step
                // into a huge value that fails. From 1000, 1020 passes and 990 fails, and
                // last_timestamp keeps the last good value.
                if (raw_timestamp - last_timestamp >= 5 && raw_timestamp - last_timestamp < 5000)
                {
                    last_timestamp = raw_timestamp;
                }
                else
                {
                    Logger.Log(Logger.TYPE.ERROR, "USB log row has an invalid timestamp step.");
                    return 0;
                }
            }
            else
            {
                last_timestamp = raw_timestamp;
            }

            // Start time plus raw units times the multiplier, in milliseconds.
            output_row[idx] = file_timestamp.AddMilliseconds(raw_timestamp * TimeStampMultiplier);
            idx++;

            int pos = 4;
            if (File_Type_idx == 1)
            {
                for (int ch = 0; ch < NumberOfChannels; ch++)
                {
                    int someitem = 0;
                    if (ChannelInternalUnits[ch] < 100)
                    {
                        // Type 1: signed little-endian 2-byte values; 4-byte values are
                        // word-swapped, so 01 00 02 00 gives 0x00010002 = 65538.
                        someitem = (short)((data[pos + 1] << 8) + data[pos]);
                        if (idx < output_row.Count())
                            output_row[idx] = _UNITS.Get_Real_Value_from_Base_v1(someitem, ChannelInternalUnits[ch], ChannelDisplayUnits[ch]);
                        idx++;
                        pos += 2;
                    }
                    else
                    {
                        someitem = (data[pos + 1] << 24) + (data[pos] << 16) + (data[pos + 3] << 8) + data[pos + 2];
                        if (idx < output_row.Count())
                            output_row[idx] = _UNITS.Get_Real_Value_from_Base_v1(someitem, ChannelInternalUnits[ch], ChannelDisplayUnits[ch]);
                        idx++;
                        pos += 4;
                        // The extra ch++ with pos += 4 covers both slots of the channel.
                        ch++;
                    }
                }
            }
            else if (File_Type_idx == 2)
            {
                for (int ch = 0; ch < NumberOfChannels; ch++)
                {
                    int someitem = 0;
                    // Type 2: a unit code of 32768 or more means a plain little-endian 4-byte
                    // value, so 01 00 02 00 gives 0x00020001 = 131073.
                    if (ChannelUnits[ch] < 32768)
                    {
                        someitem = (short)((data[pos + 1] << 8) + data[pos]);
                        if (idx < output_row.Count())
                            output_row[idx] = _UNITS.Get_Real_Value_from_Base_v2((long)someitem, ChannelUnits[ch]);
                        idx++;
                        pos += 2;
                    }
                    else
                    {
                        someitem = (data[pos + 3] << 24) + (data[pos + 2] << 16) + (data[pos + 1] << 8) + data[pos];
                        if (idx < output_row.Count())
                            output_row[idx] = _UNITS.Get_Real_Value_from_Base_v2((long)someitem, ChannelUnits[ch]);
                        idx++;
                        pos += 4;
                        ch++;
                    }
                }
            }

            for (int m = 0; m < NumberOfFlags; m++)
            {
                if (FlagReference[m] < data_column_count)
                    output_row[idx] = Get_Flag_Value(output_row[FlagReference[m]], m);
                idx++;
            }

            return idx;
        }

        /// <summary>
        /// Lets the user select a USB log file and returns its header pages.
        /// </summary>
        public static byte[] Load_Header_Data_from_USB_Log_File(string initial_directory, out int hash_pos)
        {
            OpenFileDialog OD = new OpenFileDialog();
            if (initial_directory != null)
                OD.InitialDirectory = initial_directory;
            OD.DefaultExt = "SDL";
            OD.Filter = "SDM Log Files|*.SDL";
            OD.FilterIndex = 0;
            OD.RestoreDirectory = false;
            OD.Title = "Open USB Log File";

            if (OD.ShowDialog() == DialogResult.OK)
            {
                // Up to 12288 bytes, 48 pages, are read from the start of the file.
                BinaryReader br = new BinaryReader(File.Open(OD.FileName, FileMode.Open));
                byte[] data = br.ReadBytes(12288);
                br.Close();

                //The header ends where three consecutive page sequence numbers start
                int header_length = -1;
                // The header ends at the first page boundary from 256 where three pages in a row
                // carry consecutive sequence bytes; if earlier boundaries fail, 0x10, 0x11, 0x12
                // at 768, 1024 and 1280 give a header of 768 bytes. Only boundaries below 11520
                // are tried.
                for (int pos = 256; pos < 11520 && pos + 512 < data.Length; pos += 256)
                {
                    byte seq0 = data[pos];
                    byte seq1 = data[pos + 256];
                    if (data[pos + 512] == (byte)(seq1 + 1) && seq1 == (byte)(seq0 + 1))
                    {
                        header_length = pos;
                        break;
                    }
                }

                if (header_length > 0)
                {
                    byte[] header = new byte[header_length];
                    Array.Copy(data, header, header_length);
                    if (header_length > 96)
                    {
                        int channels = header[12] + header[13] * 256;
                        int flags = header[14] + header[15] * 256;
                        // Counts are little-endian bytes 12-13 and 14-15; 96 bytes (32 fixed, 64
                        // salt) plus 16 per channel and flag entry gives where the builder's 16
                        // hash bytes sit: 4 channels and 2 flags give 192.
                        hash_pos = 96 + channels * 16 + flags * 16;
                        // Only a header long enough to hold those 16 hash bytes is returned.
                        if (header_length >= hash_pos + 16)
                            return header;
                    }
                }
            }

            // Cancel, a missing boundary or a short header all end here with -1 and null.
            hash_pos = -1;
            return null;
        }

        /// <summary>
        /// Builds a USB log file header from a configuration file selected by the user.
        /// </summary>
        public static byte[] Create_USB_Log_File_Header_from_Config(out int hash_pos)
        {
            string filename, filepath;
            object config_object = Valralio_Config.Get_Configuration_From_File(out filename, out filepath, Cursor.Position.X - 15, Cursor.Position.Y + 20, true, null);

            if (config_object == null)
            {
                hash_pos = -1;
                return null;
            }

            Valralio_Config config = config_object as Valralio_Config;
            // Only SDM_550_Config objects are turned into a header.
            if (config == null || !(config is SDM_550_Config))
            {
                hash_pos = -1;
                return null;
            }

            List<byte> header = new List<byte>();
            // Bytes 0-5: the A0 0A marker, version 38 + 2 * 256 = 550 and file type index 1; bytes
            // 6-7 give minor 1 and major 0, and bytes 8-11 a zero start time.
            header.Add(160);
            header.Add(10);
            header.Add(38);
            header.Add(2);
            header.Add(1);
            header.Add(0);
            header.Add(1);
            header.Add(0);
            header.Add(0);
            header.Add(0);
            header.Add(0);
            header.Add(0);

            ushort channel_count = 0;
            // A 4-byte channel (internal units 100 or more) counts as two slots, matching the
            // decoder's slot count.
            for (int i = 0; i < config.LogBuffer.Count; i++)
            {
                channel_count++;
                if (((Data_Item)config.LogBuffer[i]).internal_units >= 100)
                    channel_count++;
            }

            header.Add((byte)(channel_count & 255));
            header.Add((byte)(channel_count >> 8));
            header.Add((byte)(config.FlagBuffer.Count & 255));
            header.Add((byte)(config.FlagBuffer.Count >> 8));
            header.Add(0);
            header.Add(0);
            header.Add(0);
            header.Add(0);
            // Timestamp type 4 means 1 ms per unit; then label length 12, four salt blocks and no
            // notes.
            header.Add(4);
            header.Add(12);
            header.Add(4);
            header.Add(0);
            // Bytes 24-25 hold the slot count times two; the six zeros cover the four skipped
            // bytes and a zero sample interval.
            header.Add((byte)(channel_count * 2 & 255));
            header.Add((byte)(channel_count * 2 >> 8));
            for (int i = 0; i < 6; i++)
                header.Add(0);
            // Four 16-byte salt blocks of spaces, which the decoder trims to an empty salt.
            for (int i = 0; i < 64; i++)
                header.Add(32);

            // Each channel entry is 16 bytes: a 12-byte label, each char cast to one byte, cut at
            // 12 and zero padded, then four setting bytes.
            for (int i = 0; i < config.LogBuffer.Count; i++)
            {
                Data_Item item = config.LogBuffer[i] as Data_Item;
                for (int j = 0; j < 12; j++)
                {
                    if (j < item.label.Length)
                        header.Add((byte)item.label[j]);
                    else
                        header.Add(0);
                }
                header.Add(item.internal_units);
                header.Add(item.display_units);
                header.Add((byte)item.dtype);
                header.Add(item.function);
                // A 4-byte channel gets a zero entry for its second slot, which the decoder skips.
                if (item.internal_units >= 100)
                {
                    for (int j = 0; j < 16; j++)
                        header.Add(0);
                }
            }

            for (int i = 0; i < config.FlagBuffer.Count; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    if (j < ((Data_Item)config.FlagBuffer[i]).label.Length)
                        header.Add((byte)((Data_Item)config.FlagBuffer[i]).label[j]);
                    else
                        header.Add(0);
                }

                // Reference index and mask come from FLAG_Item or CAN_Data_Item; any other item
                // writes zeros. Both are written little endian.
                ushort ref_index = 0;
                ushort ref_mask = 0;
                if (config.FlagBuffer[i] is FLAG_Item)
                {
                    ref_index = ((FLAG_Item)config.FlagBuffer[i]).reference_idx;
                    ref_mask = (ushort)((FLAG_Item)config.FlagBuffer[i]).mask;
                }
                else if (config.FlagBuffer[i] is CAN_Data_Item)
                {
                    ref_index = ((CAN_Data_Item)config.FlagBuffer[i]).reference_idx;
                    ref_mask = (ushort)((CAN_Data_Item)config.FlagBuffer[i]).maskhex;
                }
                header.Add((byte)(ref_index & 255));
                header.Add((byte)(ref_index >> 8));
                header.Add((byte)(ref_mask & 255));
                header.Add((byte)(ref_mask >> 8));
            }

            //Space for the hash
            hash_pos = header.Count;
            // hash_pos marks these 16 zero bytes, read by the decoder as HashFullFile and
            // HashHeaderPortion.
            for (int i = 0; i < 16; i++)
                header.Add(0);

            //Pad to a full page
            int padding = (256 - header.Count % 256) % 256;
            // Pads to a whole page: a 400-byte header gets 112 bytes, 512 in total.
            for (int i = 0; i < padding; i++)
                header.Add(0);

            return header.ToArray();
        }

        #endregion

        public DataTable Get_SDL_File_Table()
        {
            // Returns the object's own table, so a later load on the same object clears and
            // rebuilds what the caller holds.
            return fileDataTable;
        }

        #region FileTableToCSV & various things

        /// <summary>
        /// Save a file to binary from raw file in memory.
        /// </summary>
        /// <param name="mystream"></param>
        /// <param name="fname"></param>
        public void Save_to_Binary_from_Memory_Stream(ref MemoryStream mystream, string fname)
        {
            try
            {
                mystream.Position = 0;
                using (FileStream SW = new FileStream(fname, FileMode.Create))
                {
                    using (BinaryWriter br = new BinaryWriter(SW))
                    {
                        // Copies in 128-byte blocks while at least 128 bytes remain from the
                        // current position.
                        while (mystream.Position <= mystream.Length - 128)
                        {
                            byte[] tmg = new byte[128];
                            mystream.Read(tmg, 0, 128);
                            br.Write(tmg);
                        }

                        br.Close();
                        // The passed stream is closed as well, so the caller cannot read it
                        // afterward.
                        mystream.Close();
                    }
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Saves as CSV
        /// </summary>
        /// <param name="name"></param>
        public void Save_CSV(string name, bool special_time_format, bool skipsave_file_dialog, Action<string> progress_feedback)
        {
            // With skipsave_file_dialog set, name is the target path; otherwise a dialog picks it
            // and the method calls itself with the flag set.
            if (skipsave_file_dialog)
            {
                try
                {
                    string filename;
                    filename = name;

                    if (progress_feedback != null)
                        progress_feedback("StringBuilder outgoing...");

                    StringBuilder sb = Get_CSV_of_this_SDL(special_time_format, progress_feedback);

                    int appended = 0;
                    int total = sb.Length;
                    // The file is emptied first, then the builder is appended in 100,000-character
                    // chunks taken off its front, with progress after each chunk.
                    File.WriteAllText(filename, "");
                    while (sb.Length > 100000)
                    {
                        appended += 100000;

                        if (progress_feedback != null)
                            progress_feedback("Writing " + appended.ToString() + " of " + total.ToString());

                        File.AppendAllText(filename, sb.ToString(0, 100000));
                        sb.Remove(0, 100000);
                    }

                    File.AppendAllText(filename, sb.ToString());

                    if (progress_feedback != null)
                        progress_feedback("Writing completed.");
                }
                catch (Exception err)
                {
                    System.Windows.Forms.MessageBox.Show(err.Message);
                }
            }
            else
            {
                SaveFileDialog SA = new SaveFileDialog();
                SA.FileName = name;
                SA.DefaultExt = "CSV";
                SA.Filter = "Comma Separated Values|*.CSV";
                SA.FilterIndex = 0;
                SA.RestoreDirectory = true;
                DialogResult DR = SA.ShowDialog();
                if (DR == DialogResult.OK)
                    Save_CSV(SA.FileName, special_time_format, true, progress_feedback);
            }
        }

        /// <summary>
        /// Export CSV from SDL file formats, create a duplicate csv file.
        /// </summary>
        /// <param name="fullfilename"></param>
        public void Save_CSV_Direct(string fullfilename, bool special_time_format)
        {
            try
            {
                StringBuilder sb = Get_CSV_of_this_SDL(special_time_format, null);
                File.WriteAllText(fullfilename, "");
                // Same chunked write as Save_CSV, without progress reports.
                while (sb.Length > 100000)
                {
                    string filename = fullfilename;
                    string thischunk = sb.ToString(0, 100000);
                    File.AppendAllText(filename, thischunk);
                    sb.Remove(0, 100000);
                }
                File.AppendAllText(fullfilename, sb.ToString());
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Save a binary file.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string Save_Binary(string name)
        {
            SaveFileDialog SA = new SaveFileDialog();
            SA.FileName = name;
            SA.DefaultExt = "SDL";
            SA.Filter = "SDM Log Files|*.SDL";
            SA.FilterIndex = 0;
            SA.RestoreDirectory = true;

            if (SA.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string filename;
                    filename = SA.FileName;
                    using (FileStream SW = new FileStream(filename, FileMode.Create))
                    {
                        using (BinaryWriter br = new BinaryWriter(SW))
                        {
                            // Pages are written in RawData order: for legacy files that is the
                            // whole file, for other formats only the header page the loader kept.
                            for (int i = 0; i < RawData.Count; i++)
                            {
                                br.Write(RawData[i].raw);
                            }

                            br.Close();
                        }
                    }

                    return filename;
                }
                catch (Exception err)
                {
                    System.Windows.Forms.MessageBox.Show(err.Message);
                }
            }

            // Empty string on cancel or after a reported error.
            return "";
        }

        /// <summary>
        /// Save as Log Buffer aka "binary"
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string Save_pcalog_Binary(string name)
        {
            SaveFileDialog SA = new SaveFileDialog();
            SA.FileName = name;
            SA.DefaultExt = "plog";
            SA.Filter = "SDM PCA Log Files|*.PLOG";
            SA.FilterIndex = 0;
            SA.RestoreDirectory = true;

            if (SA.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string filename;
                    filename = SA.FileName;
                    using (FileStream SW = new FileStream(filename, FileMode.Create))
                    {
                        using (BinaryWriter br = new BinaryWriter(SW))
                        {
                            // Same page output as Save_Binary, offered under the .plog filter.
                            for (int i = 0; i < RawData.Count; i++)
                            {
                                br.Write(RawData[i].raw);
                            }

                            br.Close();
                        }
                    }

                    return filename;
                }
                catch (Exception err)
                {
                    System.Windows.Forms.MessageBox.Show(err.Message);
                }
            }

            return "";
        }

        /// <summary>
        /// Generates a save file dialog and gets the requested location for the log file.
        /// </summary>
        public string Select_Save_File_Location_and_Name(string filedata)
        {
            SaveFileDialog SA = new SaveFileDialog();
            SA.FileName = filedata;
            SA.DefaultExt = "CSV";
            SA.Filter = "Comma Separated Values|*.CSV";
            SA.FilterIndex = 0;
            SA.RestoreDirectory = true;

            //Save path
            if (SA.ShowDialog() == DialogResult.OK)
            {
                string datapath = SA.FileName.Trim();
                // The extension is appended when missing, compared without regard to case; null
                // comes back on cancel.
                if (!datapath.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                {
                    datapath = datapath + ".csv";
                }
                return datapath;
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Get log contents in CSV format.
        /// </summary>
        /// <param name="special_time_format"></param>
        /// <returns></returns>
        private StringBuilder Get_CSV_of_this_SDL(bool special_time_format, Action<string> progress_feedback)
        {
            //Use "." as decimal separator to correctly output CSV
            System.Globalization.CultureInfo the_current_culture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            System.Globalization.NumberFormatInfo thenfi = the_current_culture.NumberFormat;
            thenfi.NumberDecimalSeparator = ".";
            // A clone of the current culture with "." as decimal separator is installed on the
            // thread and stays in place after the method returns.
            System.Threading.Thread.CurrentThread.CurrentCulture = the_current_culture;

            StringBuilder sb = new StringBuilder();
            string header = "";

            //Build Columns
            for (int i = 0; i < fileDataTable.Columns.Count; i++)
            {
                header += fileDataTable.Columns[i].ColumnName.Replace('\0', ' ').Trim();

                if (i < fileDataTable.Columns.Count - 1)
                {
                    header += ",";
                }

                // A DateTime column gets an extra comma for the elapsed-seconds column written
                // beside it in each row.
                if (fileDataTable.Columns[i].DataType == typeof(DateTime))
                {
                    header += ",";		//Add seconds column to csv for time
                }
            }

            sb.AppendLine(header);

            //Calculate relative times
            DateTime timestamp_first = DateTime.Now;
            bool first_timestamp_found = false;

            //Setup columns
            int[] types = new int[fileDataTable.Columns.Count];
            string[] fmt = new string[fileDataTable.Columns.Count];

            // Type codes 0 timestamp, 1 double, 2 byte pick the formatting applied per cell below.
            for (int i = 0; i < fileDataTable.Columns.Count; i++)
            {
                if (fileDataTable.Columns[i].DataType == typeof(DateTime))
                    types[i] = 0;
                else if (fileDataTable.Columns[i].DataType == typeof(double))
                    types[i] = 1;
                else if (fileDataTable.Columns[i].DataType == typeof(byte))
                    types[i] = 2;

                // Double columns format with their COL_ARG_1 pattern, such as "0.000".
                object fmt_str = DataTableHelpers.GetExtProperty(fileDataTable.Columns[i], ColumnEnum.COL_ARG_1);
                if (fmt_str == null)
                {
                    fmt_str = "{0:0.0}";
                }

                fmt[i] = (string)fmt_str;
            }

            //Scan table and output..
            int cont = 0;
            // Progress is reported about every 1% of rows; with fewer than 100 rows to_do is 0 and
            // every row reports.
            int to_do = fileDataTable.Rows.Count / 100;

            for (int timestamp = 0; timestamp < fileDataTable.Rows.Count; timestamp++)
            {
                cont++;

                if (cont >= to_do)
                {
                    cont = 0;
                    int p = 100 * timestamp / fileDataTable.Rows.Count;

                    if (progress_feedback != null)
                        progress_feedback("Exporting CSV - Saved " + p.ToString() + "%");
                }

                string row_s = "";
                for (int i = 0; i < fileDataTable.Columns.Count; i++)
                {
                    if (types[i] == 1)
                    {
                        if (fileDataTable.Rows[timestamp][i] != null)
                        {
                            row_s += ((double)fileDataTable.Rows[timestamp][i]).ToString(fmt[i]);
                        }
                    }
                    else if (types[i] == 2)
                    {
                        if (fileDataTable.Rows[timestamp][i] != null)
                        {
                            row_s += fileDataTable.Rows[timestamp][i].ToString();
                        }
                        else
                        {
                            row_s += "NA";
                        }
                    }
                    else if (types[i] == 0)
                    {
                        // The first timestamp read becomes the reference for the elapsed-seconds
                        // column.
                        if (!first_timestamp_found)
                        {
                            timestamp_first = (DateTime)fileDataTable.Rows[timestamp][i];
                            first_timestamp_found = true;
                        }

                        // The special format uses dots and a slash; otherwise whole seconds, with
                        // hundredths appended when data_rate exceeds 100.
                        if (special_time_format)
                        {
                            row_s += ((DateTime)fileDataTable.Rows[timestamp][i]).ToString("yyyy.MM.dd/HH:mm:ss");
                        }
                        else if (data_rate <= 100)
                        {
                            row_s += ((DateTime)fileDataTable.Rows[timestamp][i]).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            row_s += ((DateTime)fileDataTable.Rows[timestamp][i]).ToString("yyyy-MM-dd HH:mm:ss:ff");
                        }

                        //Calc delta seconds column
                        row_s += ",";

                        // Elapsed seconds with three decimals: 12:00:01.5 after 12:00:00 gives
                        // "1.500".
                        row_s += ((DateTime)fileDataTable.Rows[timestamp][i]).Subtract(timestamp_first).TotalSeconds.ToString("0.000");
                    }

                    if (i < fileDataTable.Columns.Count - 1)
                    {
                        row_s += ",";
                    }
                }

                sb.AppendLine(row_s);
            }

            return sb;
        }

        public static int Save_as_CSV(DataTable table, string comments_to_add, string filename, string filepath)
        {
            return 1;
        }

        /// <summary>
        /// Decodes a packed device timestamp.
        /// </summary>
        /// <param name="tstamp"></param>
        /// <returns></returns>
        public static DateTime Decode_Valralio_Timestamp(uint tstamp)
        {
            // Bit fields: 0-5 seconds, 6-11 minutes, 12-16 hours, 17-21 day, 22-25 month, 26-31
            // year offset; the value 133 gives 5 seconds and 2 minutes.
            uint SEC = tstamp & 0x3F;
            uint MIN = (tstamp >> 6) & 0x3F;
            uint HOUR = (tstamp >> 12) & 0x1F;
            int DAY = (int)(byte)(tstamp >> 17) & 0x1F;
            int MON = (int)(byte)(tstamp >> 22) & 0x0F;
            // The 6-bit year offset is added to the base year on this line.
            int YR = ((int)(byte)(tstamp >> 26) & 0x3F) + 2000;

            int err_cnt = 0;
            // Each field out of range is counted; any count at all replaces the whole result with
            // the fixed fallback below, not just the bad field.
            if (SEC > 59)
            {
                err_cnt++;
                SEC = 0;
            }

            if (MIN > 59)
            {
                err_cnt++;
                MIN = 0;
            }

            if (HOUR > 23)
            {
                err_cnt++;
                HOUR = 0;
            }

            if (DAY == 0 || DAY > 31)
            {
                err_cnt++;
                DAY = 1;
            }

            if (MON == 0 || MON > 12)
            {
                err_cnt++;
                MON = 1;
            }
            if (YR < 1970 || YR > 2061)
            {
                err_cnt++;
                YR = 2009;
            }

            if (err_cnt > 0)
            {
                SEC = 0;
                MIN = 0;
                HOUR = 0;
                DAY = 1;
                MON = 1;
                YR = 2017;
            }

            return new DateTime(YR, MON, DAY, (int)HOUR, (int)MIN, (int)SEC); //timestamp
        }

        public static uint Get_Current_Valralio_Timestamp()
        {
            DateTime now_time = DateTime.Now;
            int SEC = now_time.Second;
            int MIN = now_time.Minute;
            int HOUR = now_time.Hour;
            int DAY = now_time.Day;
            int MON = now_time.Month;
            int YR = now_time.Year;

            // Inverse of Decode_Valralio_Timestamp from local time; a round trip needs the year
            // within the 6-bit offset range.
            return (uint)(SEC | (MIN << 6) | (HOUR << 12) | (DAY << 17) | (MON << 22) | ((YR - 2000) << 26));
        }

        #region Stream readers (big endian)

        private byte Get_byte_From_SDL(ref uint offset, bool advance_offset)
        {
            // The loops run at most once: with enough bytes at offset the value is read and
            // returned, otherwise 0 comes back and offset is left unchanged.
            MemoryStream sqlstm = binary_stream;
            while (sqlstm != null)
            {
                ulong someitem = offset;
                long sizetest = binary_stream.Length;
                while ((long)someitem < sizetest)
                {
                    binary_stream.Position = (long)offset;
                    if (advance_offset)
                    {
                        offset += 1;
                    }

                    // Position is set before offset moves, so the byte at the old offset is the
                    // one read.
                    return (byte)binary_stream.ReadByte();
                }

                break;
            }
            return 0;
        }

        private ushort Get_short_From_SDL(ref uint offset, bool advance_offset)
        {
            MemoryStream sqlstm = binary_stream;
            while (sqlstm != null)
            {
                ulong someitem = offset;
                // Length - 1 requires two bytes from offset.
                long sizetest = binary_stream.Length - 1;
                while ((long)someitem < sizetest)
                {
                    byte[] bin_byte = new byte[2];
                    binary_stream.Position = (long)offset;
                    binary_stream.Read(bin_byte, 0, 2);

                    if (advance_offset)
                    {
                        offset += 2;
                    }

                    // Big endian and unsigned: 01 F4 gives 500.
                    return (ushort)((bin_byte[0] << 8) + bin_byte[1]);
                }

                break;
            }
            return 0;
        }

        private short Get_signshort_From_SDL(ref uint offset, bool advance_offset)
        {
            MemoryStream sqlstm = binary_stream;
            while (sqlstm != null)
            {
                ulong someitem = offset;
                long sizetest = binary_stream.Length - 1;
                while ((long)someitem < sizetest)
                {
                    byte[] bin_byte = new byte[2];
                    binary_stream.Position = (long)offset;
                    binary_stream.Read(bin_byte, 0, 2);

                    if (advance_offset)
                    {
                        offset += 2;
                    }

                    // Signed big endian: FF FE gives -2.
                    return (short)((bin_byte[0] << 8) + bin_byte[1]);
                }

                break;
            }
            return 0;
        }

        private uint Get_uint_From_SDL(ref uint offset, bool advance_offset)
        {
            MemoryStream sqlstm = binary_stream;
            while (sqlstm != null)
            {
                ulong someitem = offset;
                long sizetest = binary_stream.Length - 3;
                while ((long)someitem < sizetest)
                {
                    byte[] bin_byte = new byte[4];
                    binary_stream.Position = (long)offset;
                    binary_stream.Read(bin_byte, 0, 4);

                    if (advance_offset)
                    {
                        offset += 4;
                    }

                    // Big endian: 00 00 01 00 gives 256.
                    return ((uint)bin_byte[0] << 24) + ((uint)bin_byte[1] << 16) + ((uint)bin_byte[2] << 8) + bin_byte[3];
                }

                break;
            }

            return 0;
        }

        private int Get_signint_From_SDL(ref uint offset, bool advance_offset)
        {
            MemoryStream sqlstm = binary_stream;
            while (sqlstm != null)
            {
                ulong someitem = offset;
                long sizetest = binary_stream.Length - 3;
                while ((long)someitem < sizetest)
                {
                    byte[] data_byte = new byte[4];
                    binary_stream.Position = (long)offset;
                    binary_stream.Read(data_byte, 0, 4);

                    if (advance_offset)
                    {
                        offset += 4;
                    }

                    // Shifting int 255 left by 24 gives a negative value, so FF FF FF FE reads as
                    // -2.
                    return (data_byte[0] << 24) + (data_byte[1] << 16) + (data_byte[2] << 8) + data_byte[3];
                }

                break;
            }

            return 0;
        }

        private int Get_wordswapped_int_From_SDL(ref uint offset, bool advance_offset)
        {
            MemoryStream sqlstm = binary_stream;
            while (sqlstm != null)
            {
                ulong someitem = offset;
                long sizetest = binary_stream.Length - 3;
                while ((long)someitem < sizetest)
                {
                    byte[] data_byte = new byte[4];
                    binary_stream.Position = (long)offset;
                    binary_stream.Read(data_byte, 0, 4);

                    if (advance_offset)
                    {
                        offset += 4;
                    }

                    // Words swapped: 00 01 00 02 gives 0x00020001 = 131073.
                    return (data_byte[2] << 24) + (data_byte[3] << 16) + (data_byte[0] << 8) + data_byte[1];
                }

                break;
            }

            return 0;
        }

        private string Get_String_From_ASCII_Bytes(ref uint offset, int num_bytes, bool advance_offset)
        {
            MemoryStream sqlstm = binary_stream;
            while (sqlstm != null)
            {
                ulong someitem = offset;
                // Needs num_bytes from offset, otherwise "" is returned and offset stays.
                long sizetest = binary_stream.Length - num_bytes + 1;
                while ((long)someitem < sizetest)
                {
                    byte[] data_byte = new byte[num_bytes];
                    binary_stream.Position = (long)offset;
                    binary_stream.Read(data_byte, 0, num_bytes);

                    if (advance_offset)
                    {
                        offset += (uint)num_bytes;
                    }

                    // Decoded as UTF-8, with NULs and spaces trimmed at both ends.
                    string retstr = System.Text.Encoding.UTF8.GetString(data_byte, 0, data_byte.Length);
                    return retstr.Trim("\0 ".ToCharArray());
                }

                break;
            }

            return "";
        }

        //timestamp conversion
        private DateTime Get_Real_DateTime_for_Log(long val)
        {
            // Seconds counted from the Unix epoch, as a UTC DateTime.
            DateTime ret_date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return ret_date.AddSeconds(val);
        }

        //Version word as "x.yy.zz"
        private string Get_Version_String(int val)
        {
            int major = 0;
            // The high byte holds minor plus 100 per major step: 0x6C05 has high byte 108, so
            // major 1, minor 8 and build 5, "1.8.5".
            int minor = val / 256;
            if (minor >= 200)
            {
                major = 2;
                minor -= 200;
            }
            else if (minor >= 100)
            {
                major = 1;
                minor -= 100;
            }
            int build = val % 256;

            return major.ToString() + "." + minor.ToString() + "." + build.ToString();
        }

        #endregion

        #region Stream readers (little endian)

        private byte Get_byte_From_USB(ref uint offset, bool advance_offset)
        {
            // Same contract as the big-endian readers: 0 and no advance when too few bytes remain.
            MemoryStream sqlstm = binary_stream;
            while (sqlstm != null)
            {
                ulong someitem = offset;
                long sizetest = binary_stream.Length;
                while ((long)someitem < sizetest)
                {
                    binary_stream.Position = (long)offset;
                    if (advance_offset)
                    {
                        offset += 1;
                    }

                    return (byte)binary_stream.ReadByte();
                }

                break;
            }
            return 0;
        }

        private ushort Get_ushort_From_USB(ref uint offset, bool advance_offset)
        {
            MemoryStream sqlstm = binary_stream;
            while (sqlstm != null)
            {
                ulong someitem = offset;
                long sizetest = binary_stream.Length - 1;
                while ((long)someitem < sizetest)
                {
                    byte[] bin_byte = new byte[2];
                    binary_stream.Position = (long)offset;
                    binary_stream.Read(bin_byte, 0, 2);

                    if (advance_offset)
                    {
                        offset += 2;
                    }

                    // Little endian: F4 01 gives 500.
                    return (ushort)((bin_byte[1] << 8) + bin_byte[0]);
                }

                break;
            }
            return 0;
        }

        private short Get_short_From_USB(ref uint offset, bool advance_offset)
        {
            MemoryStream sqlstm = binary_stream;
            while (sqlstm != null)
            {
                ulong someitem = offset;
                long sizetest = binary_stream.Length - 1;
                while ((long)someitem < sizetest)
                {
                    byte[] bin_byte = new byte[2];
                    binary_stream.Position = (long)offset;
                    binary_stream.Read(bin_byte, 0, 2);

                    if (advance_offset)
                    {
                        offset += 2;
                    }

                    // Signed little endian: FE FF gives -2.
                    return (short)((bin_byte[1] << 8) + bin_byte[0]);
                }

                break;
            }
            return 0;
        }

        private uint Get_uint_From_USB(ref uint offset, bool advance_offset)
        {
            MemoryStream sqlstm = binary_stream;
            while (sqlstm != null)
            {
                ulong someitem = offset;
                long sizetest = binary_stream.Length - 3;
                while ((long)someitem < sizetest)
                {
                    byte[] bin_byte = new byte[4];
                    binary_stream.Position = (long)offset;
                    binary_stream.Read(bin_byte, 0, 4);

                    if (advance_offset)
                    {
                        offset += 4;
                    }

                    // Little endian: 00 01 00 00 gives 256.
                    return ((uint)bin_byte[3] << 24) + ((uint)bin_byte[2] << 16) + ((uint)bin_byte[1] << 8) + bin_byte[0];
                }

                break;
            }

            return 0;
        }

        private ulong Get_ulong_From_USB(ref uint offset, bool advance_offset)
        {
            MemoryStream sqlstm = binary_stream;
            while (sqlstm != null)
            {
                ulong someitem = offset;
                long sizetest = binary_stream.Length - 7;
                while ((long)someitem < sizetest)
                {
                    byte[] bin_byte = new byte[8];
                    binary_stream.Position = (long)offset;
                    binary_stream.Read(bin_byte, 0, 8);

                    if (advance_offset)
                    {
                        offset += 8;
                    }

                    ulong value = 0;
                    // Bytes are taken from the last to the first, so byte 0 ends up least
                    // significant.
                    for (int i = 7; i >= 0; i--)
                        value = (value << 8) + bin_byte[i];
                    return value;
                }

                break;
            }

            return 0;
        }

        #endregion

        /// <summary>
        /// Creates an empty log table with the right headers from a device configuration.
        /// </summary>
        /// <param name="dev_config"></param>
        /// <returns></returns>
        public static DataTable Create_Empty_Datatable_from_Config(object dev_config)
        {
            // Anything that is not a Valralio_Config gives null.
            Valralio_Config rel1Ref = dev_config as Valralio_Config;
            if (rel1Ref == null)
                return null;

            DataTable dt = new DataTable();
            dt.Columns.Clear();
            dt.Clear();
            dt.Columns.Add(new DataColumn("Timestamp", typeof(DateTime)));
            DataTableHelpers.SetExtProperty(dt.Columns[0], ColumnEnum.DataType, (byte)0);
            DataTableHelpers.SetExtProperty(dt.Columns[0], ColumnEnum.COL_ARG_1, "yyyy-MM-dd HH:mm:ss");
            DataTableHelpers.SetExtProperty(dt.Columns[0], ColumnEnum.SOURCENAME, "TIME");
            DataTableHelpers.SetExtProperty(dt.Columns[0], ColumnEnum.InternalUnits, (byte)3);
            DataTableHelpers.SetExtProperty(dt.Columns[0], ColumnEnum.DisplayUnits, (byte)3);
            DataTableHelpers.SetExtProperty(dt.Columns[0], ColumnEnum.SQL_Suffix, "SdmTimestamp");
            DataTableHelpers.SetExtProperty(dt.Columns[0], ColumnEnum.SQL_Units, "SdmTimestamp");
            DataTableHelpers.SetExtProperty(dt.Columns[0], ColumnEnum.Type, "842525823");
            DataTableHelpers.SetExtProperty(dt.Columns[0], ColumnEnum.DataFrequency, "TICKS");

            for (int i = 0; i < rel1Ref.LogBuffer.Count; i++)		//Build the header with all the right info
            {
                Data_Item item = (Data_Item)rel1Ref.LogBuffer[i];
                // Labels keep their unit text here, unlike in the decoders, and units are added as
                // "|units|".
                string colname = item.LABEL;
                colname = colname.Replace('\0', ' ').Trim();

                string cpunits = Data_Item.Display_Units(item.internal_units, item.display_units);

                //Store caption name for table display
                string cpcolname = colname;

                //Now build datacolumn name
                if (!cpunits.Equals(""))
                    colname = colname + "|" + cpunits + "|";

                //Avoid duplicate names
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    if (dt.Columns[j].ColumnName.Equals(colname))
                    {
                        // Duplicates get "!", the column count and a literal "1": with five
                        // columns, "!51".
                        colname = colname + "!" + dt.Columns.Count.ToString() + "1";
                        break;
                    }
                }

                DataColumn dc = new DataColumn(colname, typeof(double));
                try
                {
                    dc.Caption = cpcolname;
                    dc.ExtendedProperties.Add(ColumnEnum.DataType, (byte)0);		//Define as 0-channel, 1-flag
                    // The pattern is the converted zero text when it starts with "0"; otherwise it
                    // is rebuilt from its decimal count, so "-0.000" gives "0.000" and text
                    // without a point gives "0".
                    string v_cmp = Data_Item.Get_Real_Value_without_Units(0L, item.internal_units, item.display_units);

                    if (!v_cmp.StartsWith("0"))
                    {
                        var segments = v_cmp.Split('.');
                        if (segments != null)
                        {
                            if (segments.Length == 1)
                            {
                                v_cmp = "0";
                            }
                            else if (segments.Length == 2)
                            {
                                v_cmp = "0";
                                if (segments[1].Length > 0)		//the second segment gives the count of decimals
                                {
                                    v_cmp = v_cmp + ".";
                                    for (int j = 0; j < segments[1].Length; j++)
                                    {
                                        v_cmp = v_cmp + "0";
                                    }
                                }
                            }
                        }
                    }

                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.COL_ARG_1, v_cmp);

                    int fi = item.function;
                    if (fi > 0 && fi < Data_Item.Channel_Functions.Count)
                    {
                        // The source name is the part before the first comma, spaces turned to
                        // underscores, in lower case: "A B,C" becomes "a_b". Index 0 or out of
                        // range gives "Unknown".
                        var segments = Data_Item.Channel_Functions[fi].Split(',');
                        if (segments != null && segments.Length != 0)
                        {
                            DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, segments[0].Replace(' ', '_').ToLower());
                        }
                    }
                    else
                    {
                        DataTableHelpers.SetExtProperty(dc, ColumnEnum.SOURCENAME, "Unknown");
                    }

                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.InternalUnits, item.internal_units);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.DisplayUnits, item.display_units);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Suffix, cpunits);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.SQL_Units, cpunits);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.Type, item.SOURCE);

                    Int16 thelimit_high = item.limit_high;
                    Int16 thelimit_low = item.limit_low;

                    // Limits go through the same conversion as channel values and are stored as
                    // High and Low.
                    double FLT_mdl_value_high = _UNITS.Get_Real_Value_from_Base_v1(thelimit_high, item.internal_units, item.display_units);
                    double FLT_mdl_value_low = _UNITS.Get_Real_Value_from_Base_v1(thelimit_low, item.internal_units, item.display_units);

                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.High, FLT_mdl_value_high);
                    DataTableHelpers.SetExtProperty(dc, ColumnEnum.Low, FLT_mdl_value_low);

                    dt.Columns.Add(dc);
                }
                catch (Exception)
                {
                    throw;
                }
            }

            if (DataTableHelpers.GetExtProperty(dt, ColumnEnum.PLX_EVENT_STR) == null)
            {
                string misc = "";
                // Notes are joined with " / " and trimmed, so notes "a" and "b" become "a / b /".
                foreach (char[] a in rel1Ref.Notes)
                {
                    misc = misc + (new string(a)).Trim() + " / ";
                }
                misc = misc.Trim();
                DataTableHelpers.SetExtProperty(dt, ColumnEnum.PLX_EVENT_STR, misc);
            }

            if (DataTableHelpers.GetExtProperty(dt, ColumnEnum.PLX_SDM_DEV_STR) == null)
            {
                DataTableHelpers.SetExtProperty(dt, ColumnEnum.PLX_SDM_DEV_STR, rel1Ref.Get_Config_Info_Text());
            }

            return dt;
        }

        /// <summary>
        /// Key passed to CryptoHelp.DecryptFileToMemory when Decode_Log_File takes the decryption
        /// path.
        /// </summary>
        private static string Cryptokey = "CRYPTO_KEY_PLACEHOLDER";
    }
}
