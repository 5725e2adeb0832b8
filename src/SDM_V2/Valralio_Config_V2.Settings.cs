/*
 * Builds and queries a configuration's list of function settings, plus little-endian byte helpers,
 * device-type checks, unit conversion and Unix-time conversion.
 * Initialise_Function_Settings_from_Textfile clears FUNCTION_Settings and refills it from a
 * tab-separated table, creating one DSet per row and linking each to its parent group. The
 * Search_For_Setting methods and Initialise_Function_Settings_to_Default_Values then walk that
 * same list in order. The text loader also appends to MATH_2D_Tables and reads
 * device_id.options_register and shared_images, so those must be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using Valralio.SDM_V2.COMMS;
using FTD2XX_NET;
using static Valralio.Domain._UNITS;
using Valralio.Domain;
using Valralio.SDM_V2.DataTypes;
using Valralio.SETTINGS;


namespace Valralio.SDM_V2
{
    public partial class Valralio_Config_V2
    {

        /// <summary>
        /// Stores the low 24 bits of d at c[x] in little-endian order, lowest byte first, and
        /// advances x by 3. If fewer than three bytes remain from x, it writes nothing and leaves x
        /// unchanged, so callers that chain writes stop advancing.
        /// </summary>
        private static void Write_UInt24(byte[] c, ref int x, uint d)
        {
            // Three bytes are needed, so x may be at most c.Length - 3.
            if (x >= 0 && x < (c.Length - 2))
            {
                c[x] = (byte)(d & 255u);
                x += 1;
                c[x] = (byte)((d >> 8) & 255u);
                x += 1;
                c[x] = (byte)((d >> 16) & 255u);
                x += 1;
            }

        }
        /// <summary>
        /// Same as Write_UInt24 but writes all four bytes of d, lowest first. For example,
        /// 0x12345678 becomes 78 56 34 12 and x grows by 4.
        /// </summary>
        private static void Write_UInt32(byte[] c, ref int x, uint d)
        {
            if (x >= 0 && x < (c.Length - 3))
            {
                c[x] = (byte)(d & 255u);
                x += 1;
                c[x] = (byte)((d >> 8) & 255u);
                x += 1;
                c[x] = (byte)((d >> 16) & 255u);
                x += 1;
                c[x] = (byte)((d >> 24) & 255u);
                x += 1;
            }

        }
        /// <summary>
        /// Returns 0 for an index outside the array instead of throwing, so a short buffer reads as
        /// zeros.
        /// </summary>
        private static byte Read_UInt8(byte[] c, int x)
        {
            if (x >= 0 && x < c.Length)
            {
                return c[x];
            }
            return 0;

        }
        /// <summary>
        /// Reads two bytes little-endian, so bytes 0x34 then 0x12 give 0x1234. Returns 0 if x + 1
        /// would be past the end.
        /// </summary>
        private static ushort Read_UInt16(byte[] c, int x)
        {
            if (x >= 0 && x < (c.Length - 1))
            {
                return (ushort)((c[x + 1] << 8) + c[x]);
            }
            return 0;

        }
        /// <summary>
        /// Little-endian 24-bit read; returns 0 unless three bytes are available from x.
        /// </summary>
        private static uint Read_UInt24(byte[] c, int x)
        {
            if (x >= 0 && x < (c.Length - 2))
            {
                return (((uint)c[x + 2]) << 16) + (((uint)c[x + 1]) << 8) + ((uint)c[x + 0]);
            }
            return 0;

        }
        /// <summary>
        /// Little-endian 32-bit read; returns 0 unless four bytes are available from x, so a result
        /// of 0 can also mean "out of range".
        /// </summary>
        private static uint Read_UInt32(byte[] c, int x)
        {
            if (x >= 0 && x < (c.Length - 3))
            {
                return (((uint)c[x + 3]) << 24) + (((uint)c[x + 2]) << 16) + (((uint)c[x + 1]) << 8) + ((uint)c[x + 0]);
            }
            return 0;

        }
        /// <summary>
        /// Returns the numeric value of the first setting, in list order, whose SETTING text
        /// contains searchstring anywhere, ignoring case. Later matches are never seen, so a short
        /// search string can hit an unintended earlier setting.
        /// </summary>
        public static bool Search_For_Setting(Valralio_Config_V2 reportconfig, string searchstring, out int value)
        {
            for (int b = 0; (b < reportconfig.FUNCTION_Settings.Count); b += 1)
            {
                DSet t = (DSet)reportconfig.FUNCTION_Settings[b];
                // IndexOf with an empty searchstring returns 0, so an empty search matches the
                // first setting in the list.
                if (t.SETTING.IndexOf(searchstring, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    int f = t.Get_num_Value();
                    value = f;
                    return true;
                };
            }
            value = 0;
            return false;
        }
        /// <summary>
        /// Finds the first setting in the given category whose group and name both begin with the
        /// given texts, ignoring case, and returns its VALUE as a string. On no match value is ""
        /// and the result is false.
        /// </summary>
        public static bool Search_For_Setting(Valralio_Config_V2 cfg, CFGTYP category, string setting_group, string setting_name, out string value)
        {
            for (int b = 0; (b < cfg.FUNCTION_Settings.Count); b += 1)
            {
                DSet q = (DSet)cfg.FUNCTION_Settings[b];
                if (q.scat == category)
                {
                    // IndexOf == 0 accepts a group that starts with setting_group, so "Eng"
                    // matches "Engine"; an empty setting_group matches every group.
                    if (q.Get_Group().IndexOf(setting_group, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        if (q.SETTING.IndexOf(setting_name, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            value = q.VALUE.ToString();
                            return true;
                        };
                    };
                };
            }
            value = "";
            return false;
        }
        /// <summary>
        /// Like the first Search_For_Setting, with a case-insensitive substring match and first
        /// match winning, but it returns VALUE as text rather than the numeric value.
        /// </summary>
        public static bool Search_For_Setting_Value(Valralio_Config_V2 reportconfig, string searchstring, out string value)
        {
            for (int b = 0; (b < reportconfig.FUNCTION_Settings.Count); b += 1)
            {
                DSet t = (DSet)reportconfig.FUNCTION_Settings[b];
                if (t.SETTING.IndexOf(searchstring, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    string s = t.VALUE.ToString();
                    value = s;
                    return true;
                };
            }
            value = "";
            return false;
        }

        /// <summary>
        /// Reads a tab-separated table. After the blank lines are dropped, its second line names
        /// the columns and each later line describes one setting or group. The text in the
        /// display-name column selects which DSet factory builds the row. The columns from the size
        /// column onward form an indented name area: the first non-empty cell there gives the name
        /// and its nesting depth.
        /// </summary>
        public static void Initialise_Function_Settings_from_Textfile(Valralio_Config_V2 srccfg, string text)
        {
            if (text == null || text.Length <= 0)
            {
                return;
            };
            // Existing settings are discarded before parsing. A null or empty text returns
            // earlier, so it leaves the old list untouched.
            srccfg.FUNCTION_Settings.Clear();

            int linecounter = 0;
            // Used both as the index of the first data line and, minus one, as the header line
            // index.
            int category = 2;   // first 2 lines are header
            int index_desc = -1;
            int index_icon = -1;
            int index_type = -1;
            int index_size = -1;
            int index_dispname = -1;
            int index_sysname = -1;
            int index_hide = -1;

            // RemoveEmptyEntries drops blank lines and the empty entries between \r and \n, so
            // line positions count only non-empty lines.
            string[] lines = text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // Each header cell is compared with fixed labels below, and its position is stored as
            // the column index for that field. A column that is never found keeps -1.
            string[] newCols = lines[category - 1].Split('\t');
            if (newCols != null)
            {
                foreach (var entry in newCols)
                {
                    if (entry == bz.fra(179825))
                    {
                        index_desc = linecounter;
                    }
                    else if (entry == bz.fra(179821))
                    {
                        index_icon = linecounter;
                    }
                    else if (entry == bz.fra(179803))
                    {
                        index_type = linecounter;
                    }
                    else if (entry == bz.fra(179792))
                    {
                        index_dispname = linecounter;
                    }
                    else if (entry == bz.fra(179797))
                    {
                        // Only the first matching column is recorded as index_size; any repeats
                        // stay part of the name area that starts there.
                        if (index_size == -1)
                        {
                            index_size = linecounter;
                        }
                    }
                    else if (entry == bz.fra(179790))
                    {
                        index_sysname = linecounter;
                    }
                    else if (entry == bz.fra(179898))
                    {
                        index_hide = linecounter;
                    }
                    // linecounter is the current column position within the header row.
                    linecounter += 1;
                }
            };

            // settingindex numbers every created setting. It is pre-incremented on each use, so
            // the first row gets 1.
            ushort settingindex = 0;
            List<ushort> group_idx = new List<ushort>();

            // group_idx[d] holds the settingindex of the most recent group created at depth d.
            // Entry 0 stays 0 and is the parent for the outermost rows.
            group_idx.Add(0);
            for (int b = index_size; b < newCols.Length; b += 1)
            {
                group_idx.Add(0);
            }


            // Without the display-name, type, size, description and system-name columns no rows
            // are read, so the list stays empty after the Clear.
            if (index_dispname >= 0 && index_type >= 0 && index_size >= 0 && index_desc >= 0 && index_sysname >= 0)
            {
                string grp_desc = "";

                for (int i = category; i < lines.Length; i = i + 1)
                {
                    string[] cols = lines[i].Split('\t');
                    // Rows whose tab count differs from the header are skipped whole.
                    if ((cols != null) && (cols.Length == newCols.Length))
                    {
                        // The type column maps to a CFGTYP category. Text that matches none of
                        // these labels leaves the category undefined, but the row is still
                        // processed.
                        CFGTYP cat = CFGTYP.undefined;
                        bool bv_hide = false;
                        if (cols[index_type] == bz.fra(179901))
                        {
                            cat = CFGTYP.memory_direct;
                        }
                        else if (cols[index_type] == bz.fra(179892))
                        {
                            cat = CFGTYP.functions_settings_generic;
                        }
                        else if (cols[index_type] == bz.fra(179884))
                        {
                            cat = CFGTYP.functions_settings_shift_light;
                        }
                        else if (cols[index_type] == bz.fra(179864))
                        {
                            cat = CFGTYP.functions_settings_pages;
                        }
                        else if (cols[index_type] == bz.fra(179858))
                        {
                            cat = CFGTYP.functions_settings_alarms;
                        }
                        else if (cols[index_type] == bz.fra(179861))
                        {
                            cat = CFGTYP.functions_settings_lap_timing;
                        }
                        else if (cols[index_type] == bz.fra(179840))
                        {
                            cat = CFGTYP.functions_settings_logging;
                        }
                        else if (cols[index_type] == bz.fra(179960))
                        {
                            cat = CFGTYP.functions_settings_vehicle;
                        }
                        else if (cols[index_type] == bz.fra(179952))
                        {
                            cat = CFGTYP.functions_settings_engine;
                        }
                        else if (cols[index_type] == bz.fra(179947))
                        {
                            cat = CFGTYP.functions_settings_gps;
                        }
                        else if (cols[index_type] == bz.fra(179951))
                        {
                            cat = CFGTYP.functions_settings_imu;
                        }
                        else if (cols[index_type] == bz.fra(179939))
                        {
                            cat = CFGTYP.functions_settings_combustion;
                        }
                        else if (cols[index_type] == bz.fra(179934))
                        {
                            cat = CFGTYP.functions_settings_knock;
                        };
                        // The icon index stays -2 when there is no shared image list, no icon
                        // column or an empty icon cell. Otherwise it is the cell's position among
                        // the image keys.
                        int index = -2;
                        if (shared_images != null && index_icon != -1)
                        {
                            if (cols[index_icon] != "")
                            {
                                index = shared_images.ImageSource.Images.Keys.IndexOf(cols[index_icon]);
                            };
                        };
                        // This default name is used only if every cell in the name area is empty.
                        string dispname = bz.fra(179920);
                        string sysname = cols[index_sysname];
                        _ = cols[index_desc];
                        // Only memory_direct rows read their description column as hexadecimal, so
                        // "1F" gives 31. Parse failures are swallowed and keep -1.
                        int support_operations = -1;
                        if (cols[index_type] == bz.fra(179901))
                        {
                            try
                            {
                                support_operations = Convert.ToInt32(cols[index_desc], 16);
                            }
                            catch (Exception)
                            {
                            };
                        };
                        // res is the nesting depth taken from the first non-empty name cell, and
                        // setting i3 to cols.Length ends the scan there. When no cell is filled,
                        // res stays 1 and the parent comes from group_idx[0].
                        int res = 1;
                        for (int i3 = index_size; i3 < cols.Length; i3 += 1)
                        {
                            if (cols[i3] != "")
                            {
                                dispname = cols[i3];
                                res = i3 - 1;
                                i3 = cols.Length;
                            };
                        };
                        bv_hide = false;
                        ushort itemp;
                        // A non-zero hide value hides the row when none of its bits are set in the
                        // device's options register. For example, a hide value of 4 with a
                        // register of 3 gives 4 & 3 = 0, so the row is hidden; with a register of
                        // 6, 4 & 6 = 4, so it is shown.
                        if (((index_hide >= 0) && (index_hide < cols.Length)) && (((ushort.TryParse(cols[index_hide], out itemp) && (itemp != 0)) && ((srccfg.device_id.options_register & itemp) == 0))))
                        {
                            bv_hide = true;
                        }
                        // An empty display-name cell, or the group type label, makes the row a
                        // group rather than a value setting.
                        if (cols[index_dispname] == "" || cols[index_type] == bz.fra(179914))
                        {
                            DSet idx_set = DSet.Create_Group(srccfg, cat, group_idx[res - 1], ++settingindex, dispname, sysname, index);
                            idx_set.HIDDEN = bv_hide;
                            // Recording this group at depth res makes rows at depth res + 1 use it
                            // as their parent. This is why group rows must come before their
                            // children.
                            group_idx[res] = settingindex;
                            srccfg.FUNCTION_Settings.Add(idx_set);
                            // The group name is passed as the group description to the settings
                            // that follow, until the next group row.
                            grp_desc = dispname;
                        }
                        else if (cols[index_dispname].StartsWith(bz.fra(179916)))
                        {
                            // The second comma field of the display-name cell, if present, gives
                            // the flags. An unparsable field leaves flags at 0.
                            int flags = 0;
                            string[] args = cols[index_dispname].Split(',');
                            if (args.Length > 1)
                            {
                                Int32.TryParse(args[1], out flags);
                            };
                            // The shown name may carry labels after its first comma, so
                            // "Mode,Off,On" gives the name "Mode" and the labels Off and On. Empty
                            // labels are dropped.
                            int idx0 = dispname.IndexOf(',');
                            string[] labels = new string[] { };
                            string t2 = dispname;
                            if (idx0 >= 0)
                            {
                                labels = dispname.Substring(idx0 + 1).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                t2 = dispname.Substring(0, idx0);
                            };
                            DSet idx_set = DSet.Create_Multiselect(srccfg, cat, group_idx[res - 1], ++settingindex, support_operations, grp_desc, t2, sysname, labels, flags, index);
                            idx_set.HIDDEN = bv_hide;
                            srccfg.FUNCTION_Settings.Add(idx_set);
                        }
                        else if (cols[index_dispname].StartsWith(bz.fra(179512)))
                        {
                            int flags = 0;
                            // Fields from the third onward become one bitmask per label. A field
                            // that does not parse stores 0 in its slot.
                            short[] enumbitmask = null;
                            string[] args = cols[index_dispname].Split(',');
                            if (args.Length > 1)
                            {
                                Int32.TryParse(args[1], out flags);
                            };
                            if (args.Length > 2)
                            {
                                enumbitmask = new short[args.Length - 2];
                                for (int i2 = 0; (i2 < enumbitmask.Length); i2 += 1)
                                {
                                    Int16.TryParse(args[i2 + 2], out enumbitmask[i2]);
                                }
                            };
                            int idx0 = dispname.IndexOf(',');
                            string[] labels = new string[] { };
                            string t2 = dispname;
                            if (idx0 >= 0)
                            {
                                labels = dispname.Substring(idx0 + 1).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                t2 = dispname.Substring(0, idx0);
                            };
                            DSet idx_set = DSet.Create_Enumeration(srccfg, cat, group_idx[res - 1], ++settingindex, support_operations, grp_desc, t2, sysname, labels, enumbitmask, flags, index);
                            idx_set.HIDDEN = bv_hide;
                            srccfg.FUNCTION_Settings.Add(idx_set);
                        }
                        else if (cols[index_dispname].StartsWith(bz.fra(179508)))
                        {
                            // The defaults give the range 0..255 and no unit, function or scaling.
                            // The fields only replace them when enough comma fields are present.
                            int low = 0;
                            int high = 255;
                            int mask = 0;
                            Domain.FUNC func = Domain.FUNC.none;
                            IntUnits units = IntUnits.UNITLESS;
                            int cfg_mult = 0;
                            int cfg_const = 0;
                            int cfg_decimals = 0;
                            string[] args = cols[index_dispname].Split(',');
                            if (args.Length >= 5)
                            {
                                // Int32.TryParse writes 0 on failure, so a present but unreadable
                                // field sets low or high to 0 rather than keeping the default.
                                Int32.TryParse(args[1], out low);
                                Int32.TryParse(args[2], out high);
                                Int32.TryParse(args[3], out mask);
                                Domain.FUNC.TryParse(args[4], out func);
                            }
                            // The unit and scaling fields are read only when fields 5 to 8 all
                            // exist; with fewer, the defaults are kept.
                            if (args.Length >= 9)
                            {
                                IntUnits.TryParse(args[5], out units);
                                Int32.TryParse(args[6], out cfg_mult);
                                Int32.TryParse(args[7], out cfg_const);
                                Int32.TryParse(args[8], out cfg_decimals);
                            }
                            string dlc = "";
                            // An optional tenth field is passed through as the dlc text.
                            if (args.Length > 9)
                            {
                                dlc = args[9];
                            };
                            DSet idx_set = DSet.Create_UInt8_Set(srccfg, cat, group_idx[res - 1], ++settingindex, support_operations, grp_desc, dispname, sysname, mask, low, high, dlc, (byte)units, cfg_mult, cfg_const, cfg_decimals, (byte)func, index);
                            idx_set.HIDDEN = bv_hide;
                            srccfg.FUNCTION_Settings.Add(idx_set);
                        }
                        else if (cols[index_dispname].StartsWith(bz.fra(179502)))
                        {
                            // Same layout as the UInt8 case, but the default range is the full
                            // signed 16-bit span, -32768..32767.
                            int low = Int16.MinValue;
                            int high = Int16.MaxValue;
                            int mask = 0;
                            Domain.FUNC func = FUNC.none;
                            IntUnits units = IntUnits.UNITLESS;
                            int cfg_mult = 0;
                            int cfg_const = 0;
                            int cfg_decimals = 0;
                            string[] args = cols[index_dispname].Split(',');
                            if (args.Length >= 5)
                            {
                                Int32.TryParse(args[1], out low);
                                Int32.TryParse(args[2], out high);
                                Int32.TryParse(args[3], out mask);
                                Domain.FUNC.TryParse(args[4], out func);
                            }
                            if (args.Length >= 9)
                            {
                                IntUnits.TryParse(args[5], out units);
                                Int32.TryParse(args[6], out cfg_mult);
                                Int32.TryParse(args[7], out cfg_const);
                                Int32.TryParse(args[8], out cfg_decimals);
                            }
                            string dlc = "";
                            if (args.Length > 9)
                            {
                                dlc = args[9];
                            };
                            DSet idx_set = DSet.Create_Int16_Set(srccfg, cat, group_idx[res - 1], ++settingindex, support_operations, grp_desc, dispname, sysname, mask, low, high, dlc, (byte)units, cfg_mult, cfg_const, cfg_decimals, (byte)func, index);
                            idx_set.HIDDEN = bv_hide;
                            srccfg.FUNCTION_Settings.Add(idx_set);
                        }
                        else if (cols[index_dispname] == bz.fra(179488))
                        {
                            // Source channel setting with the flag pair (true, false). The next
                            // two cases differ only in that pair: (false, true) and (true, true).
                            DSet idx_set = DSet.Create_Source_Channel_Set(srccfg, cat, group_idx[res - 1], ++settingindex, support_operations, grp_desc, dispname, sysname, true, false, 0, index);
                            idx_set.HIDDEN = bv_hide;
                            srccfg.FUNCTION_Settings.Add(idx_set);
                        }
                        else if (cols[index_dispname] == bz.fra(179485))
                        {
                            DSet idx_set = DSet.Create_Source_Channel_Set(srccfg, cat, group_idx[res - 1], ++settingindex, support_operations, grp_desc, dispname, sysname, false, true, 0, index);
                            idx_set.HIDDEN = bv_hide;
                            srccfg.FUNCTION_Settings.Add(idx_set);
                        }
                        else if (cols[index_dispname] == bz.fra(179470))
                        {
                            DSet idx_set = DSet.Create_Source_Channel_Set(srccfg, cat, group_idx[res - 1], ++settingindex, support_operations, grp_desc, dispname, sysname, true, true, 0, index);
                            idx_set.HIDDEN = bv_hide;
                            srccfg.FUNCTION_Settings.Add(idx_set);
                        }
                        else if (cols[index_dispname].StartsWith(bz.fra(179580)))
                        {
                            // Each map row appends a new table to MATH_2D_Tables, which this
                            // method does not clear. The setting refers to the table by its list
                            // and its last index, so table order follows row order.
                            DataTypes.MATH_Table_2D fix = new DataTypes.MATH_Table_2D(srccfg);
                            srccfg.MATH_2D_Tables.Add(fix);
                            DSet idx_set = DSet.Create_2dMap_Set(srccfg, cat, group_idx[res - 1], ++settingindex, support_operations, dispname, sysname, srccfg.MATH_2D_Tables, srccfg.MATH_2D_Tables.Count - 1, index);
                            idx_set.HIDDEN = bv_hide;
                            srccfg.FUNCTION_Settings.Add(idx_set);
                        }
                        else if (cols[index_dispname].StartsWith(bz.fra(179573)))
                        {
                            // The fixed map is built from the whole display-name cell, including
                            // its comma fields.
                            Map2dFixed fix = new Map2dFixed(cols[index_dispname]);
                            DSet idx_set = DSet.Create_2dMapfixed_Set(srccfg, cat, group_idx[res - 1], ++settingindex, support_operations, dispname, sysname, fix, index);
                            idx_set.HIDDEN = bv_hide;
                            srccfg.FUNCTION_Settings.Add(idx_set);
                        }
                        else if (cols[index_dispname].StartsWith(bz.fra(179552)))
                        {
                            // Alignment, decimals and function are read only when the cell has
                            // exactly four comma fields. The first two count as true only when
                            // equal to 1.
                            int align = 0;
                            int dec_places = 0;
                            FUNC func = FUNC.none;
                            string[] args = cols[index_dispname].Split(',');
                            if (args.Length == 4)
                            {
                                Int32.TryParse(args[1], out align);
                                Int32.TryParse(args[2], out dec_places);
                                FUNC.TryParse(args[3], out func);
                            }
                            // The channel reference starts as DEV_undefined_chan_ref_idx.
                            DSet idx_set = DSet.Create_Channel_Function_Set(srccfg, cat, group_idx[res - 1], ++settingindex, support_operations, dispname, sysname, align == 1, dec_places == 1, DEV_undefined_chan_ref_idx, (byte)func, index);
                            idx_set.HIDDEN = bv_hide;
                            srccfg.FUNCTION_Settings.Add(idx_set);
                        }
                        else if (cols[index_dispname].StartsWith(bz.fra(179545)))
                        {
                            // Alignment and enum type are read only when the cell has exactly
                            // three comma fields; otherwise both stay 0.
                            int align = 0;
                            int enum_type = 0;
                            string[] args = cols[index_dispname].Split(',');
                            if (args.Length == 3)
                            {
                                Int32.TryParse(args[1], out align);
                                Int32.TryParse(args[2], out enum_type);
                            }
                            DSet idx_set = DSet.Create_String_Set(srccfg, cat, group_idx[res - 1], ++settingindex, support_operations, dispname, sysname, align, enum_type, index);
                            idx_set.HIDDEN = bv_hide;
                            srccfg.FUNCTION_Settings.Add(idx_set);
                        }
                        else if (cols[index_dispname].StartsWith(bz.fra(179536)))
                        {
                            // A display-name cell that matches none of the kinds above creates no
                            // setting, and settingindex does not advance for it.
                            DSet idx_set = DSet.Create_Page_Set(srccfg, cat, group_idx[res - 1], ++settingindex, support_operations, dispname, sysname, 0, index);
                            idx_set.HIDDEN = bv_hide;
                            srccfg.FUNCTION_Settings.Add(idx_set);
                        };
                    }
                }
            };
        }


        /// <summary>
        /// Resets each setting in list order through its own Initialise_to_Default_Value. A null
        /// config or list is ignored.
        /// </summary>
        public static void Initialise_Function_Settings_to_Default_Values(Valralio_Config_V2 srccfg)
        {
            if (srccfg == null || srccfg.FUNCTION_Settings == null)
            {
                return;
            };
            // Every entry is cast to DSet, so any other object in the list throws
            // InvalidCastException.
            foreach (object setting in srccfg.FUNCTION_Settings)
            {
                ((DSet)setting).Initialise_to_Default_Value();
            }
        }
        /// <summary>
        /// True only for the uSDM100 and uSDM102 types; every other type gives false.
        /// </summary>
        public static bool isSDM100102(DEVICE_TYPE type)
        {
            switch (type)
            {
                case DEVICE_TYPE.uSDM100:
                case DEVICE_TYPE.uSDM102:
                    {
                        return true;
                    }
            };
            return false;
        }
        /// <summary>
        /// True for the SDM300, SDM300IO, SDM500 and SDM500GPS types.
        /// </summary>
        public static bool isSDM300500(DEVICE_TYPE type)
        {
            switch (type)
            {
                case DEVICE_TYPE.SDM300:
                case DEVICE_TYPE.SDM300IO:
                case DEVICE_TYPE.SDM500:
                case DEVICE_TYPE.SDM500GPS:
                    {
                        return true;
                    }
            };
            return false;
        }
        /// <summary>
        /// True for the SDM700, SDM550 and SDM330 types, despite the method name listing two
        /// models.
        /// </summary>
        public static bool isSDM550700(DEVICE_TYPE type)
        {
            switch (type)
            {
                case DEVICE_TYPE.SDM700:
                case DEVICE_TYPE.SDM550:
                case DEVICE_TYPE.SDM330:
                    {
                        return true;
                    }
            };
            return false;
        }

        /// <summary>
        /// Builds a temporary DataChannel carrying only units and decimals, then lets DataChannel
        /// do the conversion. The byte casts keep only the low 8 bits, so 256 would become 0.
        /// </summary>
        public double Get_Real_Value_from_Base(long data, int base_units, int base_decimals, int display_units, int display_decimals)
        {
            DataChannel dc = new DataChannel();

            dc.internal_units = (byte)base_units;
            dc.int_decimals = (byte)base_decimals;
            dc.display_units = (byte)display_units;
            dc.disp_decimals = (byte)display_decimals;
            return DataChannel.Get_Real_Value_from_Base(data, dc);
        }
        /// <summary>
        /// Reverse of Get_Real_Value_from_Base using the same temporary-channel approach. The
        /// result is a short, so the base value must fit in 16 bits.
        /// </summary>
        public short Get_Base_Value_from_Display(double data, int base_units, int base_decimals, int display_units, int display_decimals)
        {
            DataChannel dc = new DataChannel();

            dc.internal_units = (byte)base_units;
            dc.int_decimals = (byte)base_decimals;
            dc.display_units = (byte)display_units;
            dc.disp_decimals = (byte)display_decimals;
            return DataChannel.Get_Base_Value_from_Display(data, dc);
        }
        /// <summary>
        /// Adds the seconds to midnight on 1 January 1970 UTC, so the result has DateTimeKind.Utc.
        /// For example, 86400 gives 2 January 1970.
        /// </summary>
        public static DateTime FromUnixTime(uint unixTime)
        {
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return epoch.AddSeconds(unixTime);
        }
        /// <summary>
        /// Returns whole seconds since the 1970 UTC epoch.
        /// </summary>
        public static uint ToUnixTime(DateTime date)
        {
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // DateTime subtraction ignores Kind, so a local time is counted as if it were UTC.
            TimeSpan res = (date - epoch);
            // Convert.ToUInt32 rounds to the nearest whole number, ties to even, so 2.5 s gives 2.
            // It throws OverflowException for dates before 1970 or beyond the uint range.
            return Convert.ToUInt32(res.TotalSeconds);
        }

    }
}
