/*
 * Fits the configuration's data channels to the user's display unit preferences, estimates how
 * long the device's log memory lasts, and carries live values from the device into the channels
 * and onto screen lists. Realtime data flows one way: Set_LogBuffer_Data unpacks a received byte
 * block into each channel's raw_value in DataBuffer order. Get_Realtime_Values_Text and
 * Get_Realtime_Channels then read those raw values back out as text or as bound list rows. The
 * image helpers build a window icon from a shared image and pause or resume a control's drawing.
 */
using System;
using System.ComponentModel;
using Valralio.Shared;
using Valralio.SDM_V2.DataTypes;
using System.Drawing;
using System.Windows.Forms;
using Valralio.Domain;
using System.Drawing.Imaging;
using System.Linq;
using System.IO;

namespace Valralio.SDM_V2
{
    public partial class Valralio_Config_V2
    {
        /// <summary>
        /// Only DataBuffer channels are touched, each according to its internal unit and the
        /// matching preference, by setting a display unit code and deriving disp_decimals from
        /// int_decimals. A null srccfg does nothing. Internal units with no case here, and
        /// preferences with no case under their unit, leave the channel's display settings as they
        /// were.
        /// </summary>
        public static void Apply_Display_Unit_Preferences_to_Config(Valralio_Config_V2 srccfg, Shared.UnitsPreferences units)
        {
            if (srccfg != null)
            {
                foreach (DataTypes.DataChannel chan in srccfg.DataBuffer)
                {
                    switch ((Domain._UNITS.IntUnits)chan.internal_units)
                    {
                        case Domain._UNITS.IntUnits.PRESSURE_bar:
                            switch (units.pres_units)
                            {
                                case Shared.UnitsPreferences.PRES.bar:
                                    chan.display_units = 0;
                                    // Shown in the unit it is stored in, so it keeps the stored
                                    // precision.
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                                case Shared.UnitsPreferences.PRES.kPa:
                                    chan.display_units = 1;
                                    // Only lowered when there is a decimal to drop, so the byte
                                    // cannot wrap below zero; with int_decimals 0 the old
                                    // disp_decimals stays.
                                    if (chan.int_decimals > 0)
                                    {
                                        chan.disp_decimals = (byte)(chan.int_decimals - 1);
                                    }
                                    break;
                                case Shared.UnitsPreferences.PRES.psi:
                                    chan.display_units = 3;
                                    chan.disp_decimals = (byte)(chan.int_decimals);
                                    break;
                            }
                            break;
                        case Domain._UNITS.IntUnits.PRESSURE_kPa:
                            switch (units.pres_units)
                            {
                                case Shared.UnitsPreferences.PRES.bar:
                                    chan.display_units = 1;
                                    // Two more decimals for the coarser unit: a kPa channel with
                                    // int_decimals 1 gets disp_decimals 3.
                                    chan.disp_decimals = (byte)(chan.int_decimals + 2);
                                    break;
                                case Shared.UnitsPreferences.PRES.kPa:
                                    chan.display_units = 0;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                                case Shared.UnitsPreferences.PRES.psi:
                                    chan.display_units = 3;
                                    chan.disp_decimals = (byte)(chan.int_decimals + 1);
                                    break;
                            }
                            break;
                        case Domain._UNITS.IntUnits.PRESSURE_mbar:
                            switch (units.pres_units)
                            {
                                case Shared.UnitsPreferences.PRES.bar:
                                    chan.display_units = 1;
                                    // Three more decimals than stored: int_decimals 0 becomes
                                    // disp_decimals 3.
                                    chan.disp_decimals = (byte)(chan.int_decimals + 3);
                                    break;
                                case Shared.UnitsPreferences.PRES.kPa:
                                    chan.display_units = 2;
                                    chan.disp_decimals = (byte)(chan.int_decimals + 1);
                                    break;
                                case Shared.UnitsPreferences.PRES.psi:
                                    chan.display_units = 3;
                                    chan.disp_decimals = (byte)(chan.int_decimals + 2);
                                    break;
                            }
                            break;
                        case Domain._UNITS.IntUnits.TEMPERATURE_degC:
                            switch (units.temp_units)
                            {
                                case Shared.UnitsPreferences.TEMP.degC:
                                    chan.display_units = 0;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                                case Shared.UnitsPreferences.TEMP.degF:
                                    chan.display_units = 1;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                            }
                            break;
                        case Domain._UNITS.IntUnits.DISTANCE_km:
                            switch (units.dist_units)
                            {
                                case Shared.UnitsPreferences.DIST.ft:
                                    chan.display_units = 5;
                                    // As above, decimals drop by three only when there are more
                                    // than two; otherwise disp_decimals keeps its old value.
                                    if (chan.int_decimals > 2)
                                    {
                                        chan.disp_decimals = (byte)(chan.int_decimals - 3);
                                    }
                                    break;
                                case Shared.UnitsPreferences.DIST.km:
                                    chan.display_units = 0;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                                case Shared.UnitsPreferences.DIST.m:
                                    chan.display_units = 1;
                                    if (chan.int_decimals > 2)
                                    {
                                        chan.disp_decimals = (byte)(chan.int_decimals - 3);
                                    }
                                    break;
                                case Shared.UnitsPreferences.DIST.mi:
                                    chan.display_units = 4;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                            }
                            break;

                        case Domain._UNITS.IntUnits.DISTANCE_m:
                            switch (units.dist_units)
                            {
                                // With metres both stored and preferred, nothing is set, so any
                                // earlier display unit and decimals stay.
                                case Shared.UnitsPreferences.DIST.m:
                                    break;
                                case Shared.UnitsPreferences.DIST.ft:
                                    chan.display_units = 5;
                                    chan.disp_decimals = (byte)(chan.int_decimals);
                                    break;
                                case Shared.UnitsPreferences.DIST.km:
                                    chan.display_units = 1;
                                    chan.disp_decimals = (byte)(chan.int_decimals + 3);
                                    break;
                                case Shared.UnitsPreferences.DIST.mi:
                                    chan.display_units = 4;
                                    chan.disp_decimals = (byte)(chan.int_decimals + 3);
                                    break;
                            }
                            break;
                        case Domain._UNITS.IntUnits.DISTANCE_mm:
                            switch (units.dist_units)
                            {
                                case Shared.UnitsPreferences.DIST.ft:
                                    chan.display_units = 6;
                                    chan.disp_decimals = (byte)(chan.int_decimals + 2);
                                    break;
                                case Shared.UnitsPreferences.DIST.km:
                                    chan.display_units = 0;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                                case Shared.UnitsPreferences.DIST.m:
                                    chan.display_units = 0;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                                case Shared.UnitsPreferences.DIST.mi:
                                    chan.display_units = 6;
                                    chan.disp_decimals = (byte)(chan.int_decimals + 2);
                                    break;
                            }
                            break;
                        case Domain._UNITS.IntUnits.SPEED_kph:
                            switch (units.speed_units)
                            {
                                case Shared.UnitsPreferences.SPD.kph:
                                    chan.display_units = 0;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                                case Shared.UnitsPreferences.SPD.mph:
                                    chan.display_units = 2;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                                case Shared.UnitsPreferences.SPD.mps:
                                    chan.display_units = 1;
                                    chan.disp_decimals = (byte)(chan.int_decimals + 1);
                                    break;
                            }
                            break;
                        case Domain._UNITS.IntUnits.LAMBDA_eq:
                            switch (units.lambda_units)
                            {
                                case Shared.UnitsPreferences.LAM.afr_eth:
                                    chan.display_units = 2;
                                    // Each air-fuel ratio choice drops one decimal against lambda,
                                    // again only when int_decimals is above zero.
                                    if (chan.int_decimals > 0)
                                    {
                                        chan.disp_decimals = (byte)(chan.int_decimals - 1);
                                    }
                                    break;
                                case Shared.UnitsPreferences.LAM.afr_gas:
                                    chan.display_units = 1;
                                    if (chan.int_decimals > 0)
                                    {
                                        chan.disp_decimals = (byte)(chan.int_decimals - 1);
                                    }
                                    break;
                                case Shared.UnitsPreferences.LAM.afr_meth:
                                    chan.display_units = 3;
                                    if (chan.int_decimals > 0)
                                    {
                                        chan.disp_decimals = (byte)(chan.int_decimals - 1);
                                    }
                                    break;
                                case Shared.UnitsPreferences.LAM.lambda:
                                    chan.display_units = 0;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                            }
                            break;
                        case Domain._UNITS.IntUnits.POWER_kW:
                            switch (units.power_units)
                            {
                                case Shared.UnitsPreferences.POW.kW:
                                    chan.display_units = 0;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                                case Shared.UnitsPreferences.POW.hp:
                                    chan.display_units = 1;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                            }
                            break;
                        case Domain._UNITS.IntUnits.TORQUE_Nm:
                            switch (units.torque_units)
                            {
                                case Shared.UnitsPreferences.TRQ.Nm:
                                    chan.display_units = 0;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                                case Shared.UnitsPreferences.TRQ.ftlb:
                                    chan.display_units = 1;
                                    chan.disp_decimals = chan.int_decimals;
                                    break;
                            }
                            break;

                        // These units, and any other, have no display alternative here and are
                        // left unchanged.
                        case Domain._UNITS.IntUnits.MASS_kg:
                        case Domain._UNITS.IntUnits.RPM:
                        case Domain._UNITS.IntUnits.STATUS:
                        case Domain._UNITS.IntUnits.STATUS2:
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Gives the log memory in whole MiB followed by an estimated recording time, for example
        /// "8 MB; 01h:09m". It is empty when DEV_max_log_rate's value is 12 or more. The MB figure
        /// is integer-divided, so 3.5 MiB reads "3 MB".
        /// </summary>
        public string Get_Log_Capacity()
        {
            if ((int)DEV_max_log_rate < 12)
            {
                string s = "";
                s += (DEV_log_memory_size / (1024 * 1024)).ToString() + " MB; ";
                // Devices with per-channel log rates sum each channel's own rate; the others use
                // one rate for all channels.
                if (DEV_channel_variable_log_rates)
                {
                    s += Calc_Variable_Mode();
                }
                else
                {
                    s += Calc_Normal_Mode();
                }
                return s;
            }
            return "";
        }


        /// <summary>
        /// Time to fill memory when every data channel logs at one rate, 2 bytes per channel per
        /// sample. The rate comes from the LOG_RATE setting when it exists, otherwise from the
        /// device's maximum rate. Without either it returns "".
        /// </summary>
        private string Calc_Normal_Mode()
        {
            if (Search_For_Setting_Value(this, "LOG_RATE", out string rate))
            {
                // The setting is held as text such as "50 Hz". int.Parse throws if what is left
                // after removing "Hz" is not a whole number.
                rate = rate.Replace("Hz", "").Trim();
                long samples_per_second = int.Parse(rate) * DEV_data_buffer_size * 2;
                // Space set aside before the log proper: 50 × buffer size × 16 bytes, taken off
                // the memory size before dividing.
                long temp = 50 * DEV_data_buffer_size * 16;
                // Whole-second integer division. For example, 50 Hz with 20 channels is 2000 B/s
                // and reserves 16000 bytes, so 8 MiB gives (8388608 − 16000) / 2000 = 4186 s,
                // shown as "01h:09m".
                TimeSpan full_time = TimeSpan.FromSeconds((DEV_log_memory_size - temp) / samples_per_second);
                return string.Format("{0:D2}h:{1:D2}m", (int)full_time.TotalHours, full_time.Minutes, full_time.Seconds);

            }
            long samples_per_second2 = 0;
            // Only the 50 Hz and 20 Hz device rates are known here; any other leaves the rate at
            // zero and the result empty.
            switch (DEV_max_log_rate)
            {
                case LOG_RATE._50Hz:
                    samples_per_second2 = 50;
                    break;
                case LOG_RATE._20Hz:
                    samples_per_second2 = 20;
                    break;
                default:
                    break;
            }
            if (samples_per_second2 != 0)
            {
                long bytes_per_second = samples_per_second2 * DEV_data_buffer_size * 2;

                long temp = 50 * DEV_data_buffer_size * 16;
                TimeSpan full_time = TimeSpan.FromSeconds((DEV_log_memory_size - temp) / bytes_per_second);
                return string.Format("{0:D2}h:{1:D2}m", (int)full_time.TotalHours, full_time.Minutes, full_time.Seconds);
            }
            return "";
        }
        /// <summary>
        /// Bytes per second are summed channel by channel: 4 bytes per sample for 32-bit channels
        /// and 2 for the others, each at the Hz of its own log_rate. Then 4 more bytes are added at
        /// the rate of the highest log_rate code. For example, two 16-bit channels at 10 Hz and one
        /// 32-bit channel at 50 Hz give 40 + 200 + 200 = 440 B/s.
        /// </summary>
        private string Calc_Variable_Mode()
        {
            double bytes_per_second = 0;
            int max_rate = 0;
            for (int i = 0; i < DataBuffer.Count; i++)
            {
                if ((DataBuffer[i] as DataChannel).is_32bit)
                {
                    bytes_per_second += 4 * DataChannel.Get_Log_Rate_Hz((DataBuffer[i] as DataChannel).log_rate);
                }
                else
                {
                    bytes_per_second += 2 * DataChannel.Get_Log_Rate_Hz((DataBuffer[i] as DataChannel).log_rate);
                }
                if ((DataBuffer[i] as DataChannel).log_rate > max_rate)
                {
                    max_rate = (DataBuffer[i] as DataChannel).log_rate;
                }
            }
            bytes_per_second += 4 * DataChannel.Get_Log_Rate_Hz(max_rate);

            // The reserved space grows with the channel lists: 80 bytes plus 17 per data channel
            // plus 16 per flag channel, taken 50 times below.
            long full_mem = 80 + (long)DataBuffer.Count;
            full_mem += DataBuffer.Count * 16;
            full_mem += FlagBuffer.Count * 16;

            //Calc for 50Hz
            string s = "";
            long temp = full_mem * 50;

            // A zero byte rate gives "" rather than dividing by zero. The division is in double,
            // then truncated to whole seconds.
            if (bytes_per_second != 0)
            {
                TimeSpan full_time = TimeSpan.FromSeconds((long)((DEV_log_memory_size - temp) / bytes_per_second));
                s = string.Format("{0:D2}h:{1:D2}m", (int)full_time.TotalHours, full_time.Minutes, full_time.Seconds);
            }
            else
            {
                s = "";
            }
            return s;
        }

        /// <summary>
        /// ndata is the slice of the device's packed log buffer that starts at byte offset.
        /// Channels sit back to back in DataBuffer order, 2 bytes for 16-bit and 4 for 32-bit,
        /// little-endian. j tracks each channel's byte position in the whole buffer, so only
        /// channels lying entirely inside the slice are updated; the rest keep their old raw_value.
        /// </summary>
        public void Set_LogBuffer_Data(int offset, byte[] ndata)
        {
            int j = 0;
            for (int i = 0; i < DataBuffer.Count; i++)
            {
                if (!(DataBuffer[i] as DataChannel).is_32bit)
                {
                    //16b Mode
                    if (j >= offset && j < ndata.Length - 1 + offset)
                    {
                        (DataBuffer[i] as DataChannel).raw_value = (short)(ndata[j - offset] + (ndata[j + 1 - offset] * 256));
                    }
                    // The position advances even for channels outside the slice. With 16-, 32- and
                    // 16-bit channels at 0, 2 and 6, offset 2 and a 6-byte slice, the first
                    // channel is skipped, the second reads bytes 0–3 and the third bytes 4–5.
                    j += 2;
                }
                else
                {
                    //32bit mode
                    if (j >= offset && j < ndata.Length - 3 + offset)
                    {
                        (DataBuffer[i] as DataChannel).raw_value = ndata[j - offset] + (ndata[j + 1 - offset] * 256) + (ndata[j + 2 - offset] * 65536) + (ndata[j + 3 - offset] * 16777216);
                    }
                    j += 4;
                }
            }
        }

        /// <summary>
        /// One line per data channel, "Label = value", with the value scaled and given its units by
        /// DataChannel.
        /// </summary>
        public string Get_Realtime_Values_Text()
        {
            string str = "";
            for (int i = 0; i < DataBuffer.Count; i++)
            {
                DataChannel chan = (DataChannel)DataBuffer[i];
                str += chan.Label + " = ";
                str += DataChannel.Get_Real_Value_with_Units(chan.raw_value, chan) + "\r\n";
            }
            return str;
        }

        /// <summary>
        /// rlist row i mirrors DataBuffer channel i. On the first call, rows are appended with
        /// source, label, scaled value and a units string. On later calls, the existing rows only
        /// get a new value and value text, so selection and binding stay in place. Each row must be
        /// a RealTime_Channel or the cast throws. Rows beyond DataBuffer's count are left as they
        /// are.
        /// </summary>
        public void Get_Realtime_Channels(BindingList<object> rlist)
        {
            for (int i = 0; i < DataBuffer.Count; i++)
            {
                DataChannel chan = (DataChannel)DataBuffer[i];
                if (rlist.Count <= i)
                {
                    //first add a new entry
                    Domain._UNITS.Get_Units_Strings_v2(chan.internal_units, chan.display_units, out string f1, out string f2, out string f3);
                    RealTime_Channel newchannel = new RealTime_Channel(chan.Source, chan.Label, DataChannel.Get_Real_Value_from_Base(chan.raw_value, chan), f3);
                    rlist.Add(newchannel);
                }
                else
                {
                    //otherwise just refresh the string
                    RealTime_Channel update_chan = (RealTime_Channel)rlist[i];
                    double data = DataChannel.Get_Real_Value_from_Base(chan.raw_value, chan);
                    string fstring = DataChannel.Get_Real_Value_without_Units(chan.raw_value, chan);
                    update_chan.Refresh_Value(data, fstring);
                }
            }
        }

        public static Icon Get_Icon_From_Image(string image_name)
        {
            // Looked up by name in the shared image collection; an unknown name gives null instead
            // of an icon.
            Image im = shared_images.ImageSource.Images[image_name];
            if(im != null)
            {
                return IconFromImage(im);
            }
            return null;
        }

        /// <summary>
        /// Sends message 11 with false to the control's window; call ResumeDrawing afterwards to
        /// send it again with true.
        /// </summary>
        public static void SuspendDrawing(Control control)
        {
            SendMessage(control.Handle, 11, false, 0);
        }
        public static void ResumeDrawing(Control control)
        {
            SendMessage(control.Handle, 11, true, 0);
            // Repaints at once so changes made while drawing was paused show up.
            control.Refresh();
        }

        // Functions for the icon
        public static Icon IconFromImage(Image img)
        {
            // Builds an ICO file in memory holding the image as one PNG entry. The stream must
            // stay at the start for the Icon constructor to read the whole file.
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);
            // Header
            bw.Write((short)0);   // 0 : reserved
            bw.Write((short)1);   // 2 : 1=ico, 2=cur
            bw.Write((short)1);   // 4 : number of images
                                  // Image directory
            var w = img.Width;
            // The one-byte width and height fields cannot hold 256 or more, so those sizes are
            // written as 0.
            if (w >= 256) w = 0;
            bw.Write((byte)w);    // 0 : width of image
            var h = img.Height;
            if (h >= 256) h = 0;
            bw.Write((byte)h);    // 1 : height of image
            bw.Write((byte)0);    // 2 : number of colors in palette
            bw.Write((byte)0);    // 3 : reserved
            bw.Write((short)0);   // 4 : number of color planes
            bw.Write((short)0);   // 6 : bits per pixel
            // The image size is not known until the PNG is written, so its field's position is
            // kept and a placeholder is written now.
            var sizeHere = ms.Position;
            bw.Write((int)0);     // 8 : image size
            // The data starts right after the 4-byte offset field, at byte 22: the 6-byte header
            // plus the 16-byte directory entry.
            var start = (int)ms.Position + 4;
            bw.Write(start);      // 12: offset of image data
                                  // Image data
            img.Save(ms, ImageFormat.Png);
            // The PNG's length is what was written past the data start; it is then written back
            // into the placeholder.
            int imageSize = (int)ms.Position - start;
            ms.Seek(sizeHere, SeekOrigin.Begin);
            bw.Write(imageSize);
            // Rewound so the Icon constructor reads from the header.
            ms.Seek(0, SeekOrigin.Begin);

            // And load it
            return new Icon(ms);
        }
    }
}
