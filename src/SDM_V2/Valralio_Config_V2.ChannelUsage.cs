/*
 * Works out, for each data channel and flag channel, which parts of the configuration refer to it.
 * It also numbers the channels, checks the configuration before generation, and opens modal
 * editors for notes, data channels and flag channels. Generate_Usage_Report takes the source
 * reference stored on each channel, the same value Set_Interrogation_Refs writes, and passes it to
 * the Check_for_*_Usage helpers. Each helper joins the strings returned by its collection's
 * Check_if_channel_is_used calls, and the joined text is stored as the channel's usage_report.
 * Check_for_Configuration_Anomaly rebuilds config_warnings and config_errors, which
 * Check_for_Warnings_Errors then reads. Each Show_* editor calls Compile_Configuration after its
 * dialog closes so that edits are recompiled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.ViewInfo;
using Valralio;
using Valralio.SDM_V2.DataTypes;
using Valralio.Domain;

namespace Valralio.SDM_V2
{
    public partial class Valralio_Config_V2
    {
        #region Generate_Config Check_if_channel_is_used functions
        /// <summary>
        /// Joins the fragments from every AUX output that refers to channel ch, in list order and
        /// with nothing inserted between them. Returns null when no output reports the channel.
        /// </summary>
        private string Check_for_AUX_Usage(int ch)
        {
            // CF stays null until the first non-null fragment arrives. A fragment of "" still
            // turns it into "", so "" and null mean different things to the caller.
            string CF = null;
            string s;
            int aix;

            for (aix = 0; aix < AUX_Outputs.Count; aix++)
            {
                // The cast expects every element of AUX_Outputs to be an AUX_Output. Any other
                // element type throws InvalidCastException.
                s =  ((AUX_Output)AUX_Outputs[aix]).Check_if_channel_is_used(ch);
                if (s != null)
                {
                    if (CF == null)
                        CF = "";
                    CF += s;
                }
            }
            return CF;
        }

        /// <summary>
        /// Interrogates every class value that holds a reference to a channel
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private string Check_for_ACTION_Usage(int ch)
        {
            // Works the same way as the AUX search over ACTIONS. The result stays null unless at
            // least one action returns a non-null fragment.
            string CF = null;
            string s;
            int aix;

            for (aix = 0; aix < ACTIONS.Count; aix++)
            {
                // Fragments are appended in list order, so the report shows action usage in the
                // order the actions are held.
                s = ((ACTION_Item)ACTIONS[aix]).Check_if_channel_is_used(ch);
                if (s != null)
                {
                    if (CF == null)
                        CF = "";
                    CF += s;
                }
            }
            return CF;
        }

        /// <summary>
        /// Interrogates every class value that holds a reference to a channel
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private string Check_for_USER_BITFIELD_Usage(int ch)
        {
            string CF = null;
            string s;
            int aix;

            // Walks USER_Bitfields with the same null-until-first-hit joining. Each element must
            // be a USER_Bitfield for the cast to succeed.
            for (aix = 0; aix < USER_Bitfields.Count; aix++)
            {
                s = ((USER_Bitfield)USER_Bitfields[aix]).Check_if_channel_is_used(ch);
                if (s != null)
                {
                    if (CF == null)
                        CF = "";
                    CF += s;
                }
            }
            return CF;
        }

        /// <summary>
        /// Interrogates every class value that holds a reference to a channel
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private string Check_for_USER_COUNTER_Usage(int ch)
        {
            string CF = null;
            string s;
            int aix;

            // Walks USER_Counters with the same joining rule, casting each element to
            // USER_Counter.
            for (aix = 0; aix < USER_Counters.Count; aix++)
            {
                s = ((USER_Counter)USER_Counters[aix]).Check_if_channel_is_used(ch);
                if (s != null)
                {
                    if (CF == null)
                        CF = "";
                    CF += s;
                }
            }
            return CF;
        }

        /// <summary>
        /// Interrogates every class value that holds a reference to a channel
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private string Check_for_COMMS_Usage(int ch)
        {
            string CF = null;
            string s;

            // Searches only each bus's tx_list, and rx_list is never consulted here. For example,
            // two buses holding three transmit messages in total give up to three fragments,
            // ordered by bus and then by message.
            foreach (CAN_Protocol cp in CAN_Buses)
            {
                foreach (var tx in cp.tx_list)
                {
                    // Each transmit entry decides for itself whether it refers to ch. A null
                    // result adds nothing to CF.
                    s = tx.Check_if_channel_is_used(ch);
                    if (s != null)
                    {
                        if (CF == null)
                            CF = "";
                        CF += s;
                    }
                }
            }
            return CF;
        }

        /// <summary>
        /// Interrogates every class value that holds a reference to a channel
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private string Check_for_MATH_Usage(int ch)
        {
            string CF = null;
            string s;
            int aix;

            // Walks MATH_Channels, casting each element to MATH_Channel, and joins the non-null
            // results.
            for (aix = 0; aix < MATH_Channels.Count; aix++)
            {
                s = ((MATH_Channel)MATH_Channels[aix]).Check_if_channel_is_used(ch);
                if (s != null)
                {
                    if (CF == null)
                        CF = "";
                    CF += s;
                }
            }
            return CF;
        }

        /// <summary>
        /// Interrogates every class value that holds a reference to a channel
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private string Check_for_2D_Usage(int ch)
        {
            string CF = null;
            string s;
            int aix; 

            // Walks MATH_2D_Tables, casting each element to MATH_Table_2D, with the same joining
            // rule.
            for (aix = 0; aix < MATH_2D_Tables.Count; aix++)
            {
                s = ((MATH_Table_2D)MATH_2D_Tables[aix]).Check_if_channel_is_used(ch);
                if (s != null)
                {
                    if (CF == null)
                        CF = "";
                    CF += s;
                }
            }
            return CF;
        }

        /// <summary>
        /// Interrogates every class value that holds a reference to a channel
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private string Check_for_LED_Usage(int ch)
        {
            string CF = null;
            string s;
            int aix;

            // LED_Outputs elements are cast to LED_RGB. An element of another type throws instead
            // of being skipped.
            for (aix = 0; aix < LED_Outputs.Count; aix++)
            {
                s = ((LED_RGB)LED_Outputs[aix]).Check_if_channel_is_used(ch);
                if (s != null)
                {
                    if (CF == null)
                        CF = "";
                    CF += s;
                }
            }
            return CF;
        }

        /// <summary>
        /// Interrogates every class value that holds a reference to a channel
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private string Check_for_FLAGLIST_Usage(int ch)
        {
            string CF = null;
            string s;
            int aix;

            // Walks FLAGS_User, casting each element to USER_Flag, and joins the non-null results
            // in list order.
            for (aix = 0; aix < FLAGS_User.Count; aix++)
            {
                s = ((USER_Flag)FLAGS_User[aix]).Check_if_channel_is_used(ch);
                if (s != null)
                {
                    if (CF == null)
                        CF = "";
                    CF += s;
                }
            }
            return CF;
        }

        /// <summary>
        /// Interrogates every class value that holds a reference to a channel
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private string Check_for_FUNC_Usage(int ch)
        {
            string CF = null;
            return CF;
        }

        /// <summary>
        /// Interrogates every class value that holds a reference to a channel
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private string Check_for_ENGLOG_Usage(int ch)
        {
            string CF = null;
            string s;
            int aix;

            // Walks ENGLOG_Items, casting each element to ENGINE_LOG_Item, with the same joining
            // rule.
            for (aix = 0; aix < ENGLOG_Items.Count; aix++)
            {
                s = ((ENGINE_LOG_Item)ENGLOG_Items[aix]).Check_if_channel_is_used(ch);
                if (s != null)
                {
                    if (CF == null)
                        CF = "";
                    CF += s;
                }
            }
            return CF;
        }

        /// <summary>
        /// Asks every entry in FUNCTION_Settings, each cast to Valralio.SETTINGS.DSet, whether it
        /// refers to ch. Returns null when none does.
        /// </summary>
        private string Check_Setting_Usage(int ch)
        {
            string CF = null;
            string s;
            int aix;

            for (aix = 0; aix < FUNCTION_Settings.Count; aix++)
            {
                s = ((Valralio.SETTINGS.DSet)FUNCTION_Settings[aix]).Check_if_channel_is_used(ch);
                if (s != null)
                {
                    if (CF == null)
                        CF = "";
                    CF += s;
                }
            }

            return CF;
        }

        /// <summary>
        /// Unlike the other helpers, this one starts from "" and never returns null. It reports the
        /// channel's own function codes rather than searching other collections.
        /// </summary>
        private string Check_for_Func_Assignment(int ch)
        {
            string CF = "";
            // The result is tested by type, so null or any object that is neither a DataChannel
            // nor a FlagChannel produces "".
            object c = Get_Channel(this, ch);

            if (c is DataChannel dc)
            {
                // A zero code means no function and is left out. For example, function set and
                // function2 zero gives ", FUNC1:<name>,", where <name> is the FUNC enum name, or
                // the number if the value is not defined in FUNC.
                if (dc.function != 0)
                    CF += ", FUNC1:" + ((Valralio.Domain.FUNC)dc.function).ToString() + ",";
                if (dc.function2 != 0)
                    CF += ", FUNC2:" + ((Valralio.Domain.FUNC)dc.function2).ToString() + ",";
            }
            else if (c is FlagChannel fc)
            {
                // Applies the same two checks to a flag channel, producing the same text layout as
                // for a data channel.
                if (fc.function != 0)
                    CF += ", FUNC1:" + ((Valralio.Domain.FUNC)fc.function).ToString() + ",";
                if (fc.function2 != 0)
                    CF += ", FUNC2:" + ((Valralio.Domain.FUNC)fc.function2).ToString() + ",";
            }
            return CF;
        }
        #endregion

        #region GenerateConfig

        /// <summary>
        /// Rebuilds usage_report on every data channel and then on every flag channel. Both passes
        /// use the same fourteen helpers in the same order, and that order sets the order of the
        /// fragments in each report.
        /// </summary>
        internal void Generate_Usage_Report()
        {
            for (int dix = 0; dix < DataBuffer.Count; dix++)
            {
                // The cast expects DataBuffer to hold only DataChannel objects.
                DataChannel dc = (DataChannel)DataBuffer[dix];

                string cf = null;

                // The reference is read from the channel, so it must already have been assigned
                // for the searches to match anything.
                ushort src_index = dc.Get_Source_Ref();

                // String concatenation treats null as empty and never returns null, so cf becomes
                // "" here even when every helper returns null.
                cf += Check_Pages_for_Channel(src_index);
                cf += Check_for_ACTION_Usage(src_index);
                cf += Check_for_AUX_Usage(src_index);
                cf += Check_for_COMMS_Usage(src_index);
                cf += Check_Setting_Usage(src_index);
                cf += Check_for_Func_Assignment(src_index);
                cf += Check_for_LED_Usage(src_index);
                cf += Check_for_ENGLOG_Usage(src_index);
                cf += Check_for_MATH_Usage(src_index);
                cf += Check_for_FUNC_Usage(src_index);
                cf += Check_for_USER_BITFIELD_Usage(src_index);
                cf += Check_for_USER_COUNTER_Usage(src_index);
                cf += Check_for_FLAGLIST_Usage(src_index);
                cf += Check_for_2D_Usage(src_index);
                // TrimEnd(',') removes all trailing commas. For example, ", FUNC1:<name>," is
                // stored as ", FUNC1:<name>". A channel with no users gets null.
                if (cf != "")
                    dc.usage_report = cf.TrimEnd(',');
                else
                    dc.usage_report = null;
            }
            for (int fix = 0; fix < FlagBuffer.Count; fix++)
            {
                FlagChannel fc = (FlagChannel)FlagBuffer[fix];
                // The report is cleared first because a channel with no users reaches continue and
                // skips the assignment below. Without the reset it would keep an old report.
                fc.usage_report = null;
                // Flag references are read as int, while data references are ushort. Both widen to
                // the int that the helpers take.
                int src_index = fc.Get_Source_Ref();

                string cf = "";
                cf += Check_Pages_for_Channel(src_index);
                cf += Check_for_ACTION_Usage(src_index);
                cf += Check_for_AUX_Usage(src_index);
                cf += Check_for_COMMS_Usage(src_index);
                cf += Check_Setting_Usage(src_index);
                cf += Check_for_Func_Assignment(src_index);
                cf += Check_for_LED_Usage(src_index);
                cf += Check_for_ENGLOG_Usage(src_index);
                cf += Check_for_MATH_Usage(src_index);
                cf += Check_for_FUNC_Usage(src_index);
                cf += Check_for_USER_BITFIELD_Usage(src_index);
                cf += Check_for_USER_COUNTER_Usage(src_index);
                cf += Check_for_FLAGLIST_Usage(src_index);
                cf += Check_for_2D_Usage(src_index);

                // Flag reports are stored without trimming commas, unlike data reports, so a
                // trailing comma from Check_for_Func_Assignment is kept.
                if (cf == "")
                    continue;

                fc.usage_report = cf;
            }
        }

        /// <summary>
        /// Assigns the source references of the data channels and the flag channels
        /// </summary>
        /// <param name="edge"></param>
        /// <param name="clear"></param>
        private void Set_Interrogation_Refs(bool edge, bool clear)
        {
            // edge controls numbering of the data channels and clear controls numbering of the
            // flag channels. If both are false, nothing changes.
            bool set_edge = edge;
            if (set_edge)
            {
                // Data channels are numbered in buffer order. A channel with is_32bit set takes
                // two slots and any other takes one. For example, 16-bit, 32-bit and 16-bit
                // channels get references 0, 1 and 3.
                int running_index = 0;

                for (int dix = 0; dix < DataBuffer.Count; dix++)
                {
                    DataChannel dc = (DataChannel)DataBuffer[dix];

                    // The ushort cast keeps only the low 16 bits in the default unchecked context.
                    ushort ref_index = (ushort)running_index;

                    bool raw_32bitholder = true;

                    // Every data channel gets true as the second argument, whatever its is_32bit
                    // value.
                    dc.Set_Source_Ref(ref_index, raw_32bitholder);

                    if (((DataChannel)DataBuffer[dix]).is_32bit == true)
                    {
                        running_index++;
                        running_index++;
                        continue;
                    }
                    else
                    {
                        running_index++;
                        continue;
                    }

                }
            }
            if (clear)
            {
                for (int fix = 0; fix < FlagBuffer.Count; fix++)
                {
                    FlagChannel fc = (FlagChannel)FlagBuffer[fix];

                    // Flag references equal their buffer position, so the third flag gets 2.
                    ushort src_index = (ushort)(fix);

                    fc.Set_Source_Ref(src_index, true);
                    continue;
                }
            }
        }

        /// <summary>
        /// Process a validation to determine if the generation of the configuration can be completed or not
        /// </summary>
        /// <param name="ignore_warnings">set true to allow a configuration to be generated even if it emits a warning</param>
        public bool Check_for_Warnings_Errors(bool ignore_warnings, bool ignore_errors)
        {
            // Blocks generation when a category that isn't ignored has text. For example, warnings
            // present, errors "" and ignore_warnings true give true. The strings come from the
            // last Check_for_Configuration_Anomaly run.
            if(ignore_warnings==false&&(config_warnings!=""))
            {
                return false;
            }
            if(ignore_errors==false&&(config_errors!=""))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// There are actually 3 different types of validations, one none stop showstoppers saying there is an issue with the structure of data, second is there is some unused data, third is unusual
        /// Errors: 1) CAN Rx Data > Channel Count 2) CAN Tx Custom Message Data > Protocol Channel
        /// </summary>
        private void Check_for_Configuration_Anomaly()
        {
            // Both results are reset before the checks so that nothing from a previous run
            // survives.
            config_warnings = "";
            config_errors = "";

            // String to hold warnings generated from generation of report/config
            string warning = "";
            string errors = "";

            // Both error helpers start their messages with "WARN:", yet their output lands in
            // config_errors, which is the string that blocks generation unless errors are ignored.
            errors += Check_for_ERROR_Excessive_Buffer_Usage();
            errors += Check_for_ERROR_Excess_Can_Rx_Channels();

            // Check_for_WARN_Channel_Has_No_Name always ends its result with "\n", even when it
            // finds nothing.
            warning += Check_for_WARN_Channel_Has_No_Name();
            warning += Check_for_WARN_CAN_Rx_Preview_None();

            // Trimming newlines turns a name check that found nothing ("\n") into "", which lets
            // Check_Warnings_Errors pass for warnings.
            config_warnings = warning.TrimEnd('\n');

            config_errors = errors.TrimEnd('\n');

        }

        /// <summary>
        /// Builds one warning line listing which naming problems exist anywhere in DataBuffer. It
        /// records only whether each problem occurs, not which channels have it.
        /// </summary>
        private string Check_for_WARN_Channel_Has_No_Name()
        {
            string cf = ""; 

            // CHECK:  SDM Channel Has No Name Assigned
            bool has_no_ch_name = false;
            bool has_no_name_defined = false;

            foreach (object dc in DataBuffer)
            {
                // A label that is blank after trimming, or whose label member equals "(No name)",
                // counts as unassigned.
                if (((DataChannel)dc).Label.Trim() == "" || ((DataChannel)dc).label == "(No name)")
                {
                    has_no_ch_name = true;
                    break;
                }
            }

            // This flag is set only for blank labels, so a blank label sets both flags and adds
            // both bracketed tags.
            foreach (object dc in DataBuffer)
            {
                if (((DataChannel)dc).Label.Trim() == "")
                {
                    has_no_name_defined = true;
                    break;
                }
            }

            bool name_is_not_unique = false;
            string names_w_conflict = "";

            // CHECK:  Duplicate SDM Channel Names
            foreach (DataChannel dc in DataBuffer)
            {
                foreach (DataChannel tdc in DataBuffer)
                {
                    // dc != tdc keeps a channel from being matched against itself.
                    if ((dc != tdc) && (dc.Label == tdc.label))
                    {
                        name_is_not_unique = true;
                        names_w_conflict += dc.Label + ",";
                    }
                }
            }

            // The bracketed tags follow a single "WARN:" prefix in a fixed order: unassigned,
            // empty, duplicate.
            if ((has_no_ch_name == true) || (has_no_name_defined == true) || name_is_not_unique)
            {
                cf += "WARN:";
                if (has_no_ch_name == true)
                    cf += " [Channels with no assigned name]";
                if (has_no_name_defined == true)
                    cf += " [Channels with empty name]";
                if (name_is_not_unique == true)
                    cf += " [Duplicate name found]";
            }

            // When no problem is found, cf is still "" at this point, and the result is "\n".
            cf = cf.Trim().TrimEnd(',');
            cf += "\n";
            return cf;
        }
        /// <summary>
        /// Runs three checks on each bus: decoding with custom receive messages, silent mode with
        /// transmit messages, and a transmit rate above the limit. It then compares the total
        /// receive list size across all buses with DEV_max_can_rx_channels.
        /// </summary>
        private string Check_for_ERROR_Excess_Can_Rx_Channels()
        {
            string cf = ""; 
            int number_of_can_rx_count = 0;
            foreach (CAN_Protocol tp in CAN_Buses)
            {
                // The comparison is an exact, case-sensitive string match against "Decode".
                if (tp.hardware.Decoding_Mode == "Decode")
                    if (tp.rx_list.Count > 0)
                    {
                        // Messages are appended without separators, so several hits run together
                        // on one line.
                        cf += "WARN: ";
                        cf += "[Attempting to configure CAN" + tp.hardware.CAN_Port.ToString() + " Decoding, with " + tp.rx_list.Count.ToString() + " custom messages. Not yet supported]";
                    }
                if (tp.hardware.CAN_Silent == 1)
                    if (tp.tx_list.Count > 0)
                    {
                        cf += "WARN: ";
                        cf += "[Attempting to configure CAN" + tp.hardware.CAN_Port.ToString() + " Silent, with " + tp.tx_list.Count.ToString() + " transmit messages]";
                    }
                if (tp.tx_list.Count > 0)
                {
                    // The rate is a sum of messages per second, using integer division for each
                    // message. For example, periods of 10, 20 and 100 ms give 100 + 50 + 10 = 160.
                    // A period above 1000 ms adds 0.
                    int rate = 0;
                    for (int mix = 0; mix < tp.tx_list.Count; mix++)
                    {
                        // Special Message 32767 = 65635ms
                        if (tp.tx_list[mix].period_ms != 32767)
                            rate += (1000 / tp.tx_list[mix].period_ms);
                    }
                    // A rate exactly equal to the limit passes. Only a rate above it is reported.
                    if (rate > DEV_max_can_tx_msgs_per_second_per_bus)
                    {
                        cf += "WARN: ";
                        cf += "[Attempting to configure CAN" + tp.hardware.CAN_Port.ToString() + ". Not yet supported. Max no. " + DEV_max_can_tx_msgs_per_second_per_bus.ToString() + " messages].";
                    }
                }
                // Receive counts are summed over every bus before the total is compared below.
                number_of_can_rx_count += tp.rx_list.Count;
            }
            // The total is compared against a single limit that covers all buses together.
            if (number_of_can_rx_count > DEV_max_can_rx_channels)
            {
                cf += "WARN: ";
                cf += "[Maximum Rx Channels Allowable:  " + DEV_max_can_rx_channels.ToString() + "]";
            }

            return cf;
        }
        /// <summary>
        /// Compares the data buffer size in two-byte units against DEV_data_buffer_size, and the
        /// flag count against DEV_flag_buffer_size.
        /// </summary>
        private string Check_for_ERROR_Excessive_Buffer_Usage()
        {
            // the essence of it is to check if the buffers are too big for the firmware to start

            string cf = "";

            // Integer division rounds down, so 1001 bytes counts as 500 units. A value exactly at
            // the limit passes.
            if ((Get_Data_Channels_Buffer_Length_Bytes(this) / 2) > DEV_data_buffer_size)
            {
                cf += "WARN: ";
                cf += "[Data channels exceed maximum allowable requiring " + (Get_Data_Channels_Buffer_Length_Bytes(this) / 2).ToString() + ". Maximum " + DEV_data_buffer_size.ToString() + "]";
            }

            // Each flag counts as one unit here, so the limit is compared with the number of
            // flags.
            if (FlagBuffer.Count > DEV_flag_buffer_size)
            {
                cf += "WARN: ";
                cf += "[Flag channels exceed maximum allowable requiring " + FlagBuffer.Count.ToString() + ". Maximum " + DEV_flag_buffer_size.ToString() + "]";
            }
            return cf;
        }
        private string Check_for_WARN_CAN_Rx_Preview_None()
        {
            string cf = "";
            return cf;
        }

        #endregion GenerateConfig


        #region Show_Functions

        /// <summary>
        /// Does nothing unless DEV_notes is set. Otherwise it edits the notes in a modal dialog,
        /// compares the result with the old notes, stores it and recompiles.
        /// </summary>
        public void Show_Notes()
        {
            if (DEV_notes)
            {
                Shared.ValralioXtraForm v = new Shared.ValralioXtraForm()
                {
                    Text = "Notes (" + DEV_notes_max_lines.ToString() + " Lines)",
                    Padding = new Padding(0) // Stops weird padding at the bottom
                };
                Shared.NotesEditControl nec = new Shared.NotesEditControl(v);
                // Each line is limited to 64 characters, and the line count to
                // DEV_notes_max_lines.
                nec.maxLineLength = 64;
                nec.maxLineCount = DEV_notes_max_lines;
                nec.Set_Notes(Notes);
                // The notes of the comparison configuration are passed in only when one is loaded.
                if (compare_config != null)
                {
                    nec.Set_Compare_Notes(compare_config.Notes);
                }
                nec.Calculate_Form_Size();
                v.Controls.Add(nec);
                nec.Dock = DockStyle.Fill;
                v.ShowIcon = true;
                v.Icon = Get_Icon_From_Image("Notes");
                // The old notes reference is kept so the edited copy can be compared with it, and
                // Notes_Changed is set only on a real change in line count, line length or content.
                List<char[]> w = this.Notes;
                v.ShowDialog();
                List<char[]> z = nec.Get_Notes();
                // A different line count, such as 3 lines becoming 4, marks a change at once. Only
                // when the counts match are the lines compared one by one.
                if (w.Count != z.Count)
                {
                    // Notes_Changed is only ever set to true here and never cleared, so an earlier
                    // change stays recorded.
                    Notes_Changed = true;
                }
                else
                {
                    for (int i = 0; i < w.Count; i++)
                    {
                        // Checking lengths first lets the character loop below index z[i] without
                        // going past its end.
                        if (w[i].Length != z[i].Length)
                        {
                            Notes_Changed = true;
                            break;
                        }
                        // This break leaves only the inner loop. The outer loop keeps going, but
                        // Notes_Changed is already set, so the result stays the same.
                        for (int j = 0; j < w[i].Length; j++)
                        {
                            if (w[i][j] != z[i][j])
                            {
                                Notes_Changed = true;
                                break;
                            }
                        }
                    }
                }
                // The edited list replaces Notes whether or not anything changed, because the
                // ShowDialog result is not checked.
                this.Notes = z;
                // Regenerate (cause why not)
                this.Compile_Configuration();
            }
        }

        /// <summary>
        /// Compiles first so that the grid shows current data. The grid is shown only when at least
        /// one data channel exists, and the configuration is compiled again after editing.
        /// </summary>
        public void Show_Log_Buffer()
        {
            Compile_Configuration();

            if (DataBuffer.Count > 0)
            {
                // Each channel is wrapped in a DataChannelWrapper, and the grid edits these
                // wrappers.
                List<object> list_source = new List<object>();

                for (int dix = 0; dix < DataBuffer.Count; dix++)
                    list_source.Add(new DataChannelWrapper(DataBuffer[dix] as DataChannel));

                Shared.ValralioXtraForm pf = new Shared.ValralioXtraForm();
                pf.Text = "SDM Printf | Live*";
                List<object> serialized_items = null;

                // The control is built with a null list. Its rows come only from Set_DataList,
                // after every column option has been set.
                Shared.EditListControl checkbuf = new Shared.EditListControl(ref serialized_items, pf);
                pf.ShowIcon = true;
                pf.Icon = Get_Icon_From_Image("SDM");
                checkbuf.edit_mode = Shared.EditListControl.ITEM_EDIT_MODE.row;
                checkbuf.can_change_edit_mode = true;
                checkbuf.allow_sorting = true;
                checkbuf.allow_grouping = true;
                checkbuf.allow_direct_type_filtering = true;
                checkbuf.use_caption_for_filter = false;

                checkbuf.edit_on_enter = true;
                checkbuf.allow_multi_select = true;
                checkbuf.edit_on_double_click = true;
                checkbuf.toggle_enable_with_rightclick = false;
                checkbuf.font_size_delta = 1;
                checkbuf.allow_maximise_form = true;
                // All columns start hidden, so only the columns added with Add_Visible_Column
                // below appear.
                checkbuf.start_with_all_columns_hidden = true;

                // The DIF column appears only when a comparison configuration is loaded. Cells
                // reading "DIFFERENT" are coloured to draw attention.
                if (compare_config != null)
                {
                    checkbuf.Add_Visible_Column("DIF");
                    checkbuf.Add_FontStyle_Column("DIF", System.Drawing.FontStyle.Bold);
                    checkbuf.Add_Center_Aligned_Column("DIF");
                    checkbuf.Add_Colored_Cell("DIF", "DIFFERENT", true, System.Drawing.Color.Empty, System.Drawing.Color.DarkOrange);
                }

                checkbuf.Add_Visible_Column("Ref");
                checkbuf.Add_Visible_Column("Label");
                // Optional columns depend on DEV_ switches, so the column set differs between
                // device types.
                if (DEV_channel_functions == true)
                {
                    checkbuf.Add_Visible_Column("Function");
                    checkbuf.Add_ComboBox_Column("Function", ((IEnumerable<object>)Valralio.SDM_V2.DataTypes.DataChannel.Get_All_Functions()).ToList());
                    checkbuf.Add_Column_ToolTip("Function", "Configuration that sets name and unit etc based on preset strings and defaults");
                }
                checkbuf.Add_Visible_Column("Units");
                // Units gets a combo box filled at run time, while Format and Filter get fixed
                // lists taken from DataChannel.
                checkbuf.Add_Dynamic_ComboBox_Column("Units");
                checkbuf.Add_Custom_Caption("Units");
                checkbuf.Add_Column_ToolTip("Units", "The name and abbreviation of the variable unit");
                checkbuf.Add_Visible_Column("Format");
                checkbuf.Add_ComboBox_Column("Format", Valralio.SDM_V2.DataTypes.DataChannel.display_format_strings.ToList<object>());
                checkbuf.Add_Custom_Caption("Format");
                checkbuf.Add_Column_ToolTip("Format", "The format for the data being displayed");
                if (DEV_channel_variable_log_rates)
                    checkbuf.Add_Visible_Column("Max Rate");

                // The scale columns only apply to screen types ranked above NO_SCREEN in the SCREEN_TYPE
                // order.
                if (DEV_screen_type > SCREEN_TYPE.NO_SCREEN)
                {
                    checkbuf.Add_Visible_Column("Linthang");
                    checkbuf.Add_Column_ToolTip("Linthang", "Change factor for logging, all data is recorded in 64ths of a given unit (i.e. 64 = 1 Deg C) - This scale can be changed to conserve memory");
                    checkbuf.Add_Visible_Column("DispHang");
                    checkbuf.Add_Column_ToolTip("DispHang", "Change factor for display, all data is recorded in 64ths of a given unit (i.e. 64 = 1 Deg C) - This scale can be changed to min or max out the value being displayed");
                }

                if (DEV_channel_lo_hi_colors)
                {
                    checkbuf.Add_Visible_Column("Lo");
                    checkbuf.Add_Column_ToolTip("Lo", "Threshold under which the data is coloured?");
                    checkbuf.Add_Visible_Column("Hi");
                    checkbuf.Add_Column_ToolTip("Hi", "Threshold under which the data is coloured");
                }

                if (DEV_channel_log_review_factors)
                {
                    checkbuf.Add_Visible_Column("Rv Add");
                    checkbuf.Add_Visible_Column("Rv Mlt");
                }

                if (DEV_channel_variable_display_refresh)
                {
                    checkbuf.Add_Visible_Column("Display Refresh");
                    checkbuf.Add_Column_ToolTip("Display Refresh", "Refresh Rate of Displayed value - NOT READY");
                    checkbuf.Add_ComboBox_Column("Display Refresh", Valralio.SDM_V2.DataTypes.DataChannel.displayrefreshrates.ToList<object>());
                }

                if (DEV_channel_display_filter)
                {
                    checkbuf.Add_Visible_Column("Filter");
                    checkbuf.Add_Column_ToolTip("Filter", "ECU Dash does not support Filtering Off - Filtering Off");
                    checkbuf.Add_ComboBox_Column("Filter",Valralio.SDM_V2.DataTypes.DataChannel.displayfiltermodes.ToList<object>());
                }
                checkbuf.Add_Visible_Column("Log Enable"); ;
                checkbuf.Add_Column_ToolTip("Log Enable", "Included for Logging");
                // The Label column gets a light green tint. Add_Colored_Cell below colours Label
                // cells that read "File Ref".
                checkbuf.Add_Colored_Column("Label", System.Drawing.Color.FromArgb(32, System.Drawing.Color.Green));
                checkbuf.Add_FontStyle_Column("Label", System.Drawing.FontStyle.Bold);


                checkbuf.Add_Colored_Cell("Label", "File Ref", true, System.Drawing.Color.FromArgb(64, System.Drawing.Color.IndianRed), System.Drawing.Color.Empty);
                checkbuf.Item_Edit_Method_Name = "DataChannel()";

                // Setting the rows last means the column options above are already in place when
                // data is bound.
                checkbuf.Set_DataList(ref list_source, true);

                pf.Controls.Add(checkbuf);
                pf.ShowDialog();

                // Recompile to pick up any changes for the max rate as a result of changes to log enable
                Compile_Configuration();
            }
        }

        /// <summary>
        /// Works like Show_Log_Buffer but for flags. Here the list goes straight to the
        /// constructor, and only Ref, Label, Invert and Enable are shown.
        /// </summary>
        public void Show_Flag_Buffer()
        {
            Compile_Configuration();

            if (FlagBuffer.Count > 0)
            {
                Shared.ValralioXtraForm pf = new Shared.ValralioXtraForm();
                pf.Text = "Flag Buffer | Live*";

                List<object> list_source = new List<object>();
                Shared.EditListControl checkbuf;
                // The start expression evaluates to 0, so every flag is included, from first to
                // last.
                for (int fix = FlagBuffer.Count - FlagBuffer.Count; fix < FlagBuffer.Count; fix++)
                {
                    list_source.Add(new Valralio.SDM_V2.DataTypes.FlagChannelWrapper(FlagBuffer[fix] as Valralio.SDM_V2.DataTypes.FlagChannel));
                }
                checkbuf = new Shared.EditListControl(ref list_source, pf);
                pf.ShowIcon = true;
                pf.Icon = Get_Icon_From_Image("Flag");
                checkbuf.edit_mode = Shared.EditListControl.ITEM_EDIT_MODE.row;
                // Unlike the data grid, this one locks the edit mode, turns off grouping, and
                // filters on the Label column.
                checkbuf.can_change_edit_mode = false;
                checkbuf.allow_sorting = true;
                checkbuf.allow_grouping = false;
                checkbuf.allow_direct_type_filtering = true;
                checkbuf.filter_column_header = "Label";
                checkbuf.edit_on_enter = true;
                checkbuf.edit_on_double_click = true;
                checkbuf.toggle_enable_with_rightclick = false;
                checkbuf.font_size_delta = 1;
                checkbuf.start_with_all_columns_hidden = true;
                checkbuf.Add_Visible_Column("Ref");
                checkbuf.Add_Visible_Column("Label");
                checkbuf.Add_FontStyle_Column("Label", System.Drawing.FontStyle.Bold);
                checkbuf.Add_Visible_Column("Invert");

                checkbuf.Add_Visible_Column("Enable");
                checkbuf.Add_Column_ToolTip("Enable", "Included for Logging");
                checkbuf.Add_Colored_Column("Label", System.Drawing.Color.FromArgb(32, System.Drawing.Color.Yellow));

                // The grid height is capped at 600, which keeps the dialog bounded when there are
                // many flags.
                checkbuf.Set_Max_Height(600);
                checkbuf.Item_Edit_Method_Name = "FlagChannel()";

                pf.Controls.Add(checkbuf);

                // Changes made in the dialog are picked up by the Compile_Configuration call that
                // follows.
                pf.ShowDialog();

                // Recompile to pick up any changes for the max rate as a result of changes to log enable
                Compile_Configuration();
            }
        }
        #endregion Show_Functions 

    }

}
