/*
 * Lets the user pick a data or flag channel from a list dialog, finds channels by source
 * reference, function code or label, and assigns or clears function codes on them. Each channel
 * carries two function slots, function and function2. Source refs below 4096 are looked up in
 * DataBuffer and the rest in FlagBuffer of the config passed in, and these two lists are the only
 * state the methods share. Set_Channel_Function hands every assignment to Compile_Function, which
 * uses Get_Channel_RefIdx_from_Function to find the code's current owner and
 * Clear_Channel_Function to strip the code from all channels before it is stored again. Two small
 * writers put bytes and little-endian 16-bit values into a byte buffer.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Valralio.Shared;
using DevExpress.Utils;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.Display_Pages;

namespace Valralio.SDM_V2
{
    public partial class Valralio_Config_V2
    {
        /// <summary>
        /// Same as the titled overload, with a null title, so the default dialog title is shown.
        /// </summary>
        public static int Select_Data_Flag_Channel(Valralio_Config_V2 src_cfg, int prev_source_ref, Boolean add_none_at_start, Boolean add_data, Boolean add_flags)
        {
            return Select_Data_Flag_Channel(src_cfg, prev_source_ref, add_none_at_start, add_data, add_flags, null);
        }

        /// <summary>
        /// Shows a modal list of channels and returns the source ref of the chosen one, with the
        /// caller's current ref preselected. It returns DEV_undefined_chan_ref_idx when the
        /// optional NONE row is picked, and returns prev_source_ref when the chosen index maps to
        /// no listed channel.
        /// </summary>
        public static int Select_Data_Flag_Channel(Valralio_Config_V2 src_cfg, int prev_source_ref, Boolean add_none_at_start, Boolean add_data, Boolean add_flags, string title)
        {
            if (src_cfg == null)
            {
                // With no config there is nothing to list, so no dialog is shown and the caller's
                // ref comes back unchanged.
                return prev_source_ref; // no select
            }

            SelectFromList target_select = new SelectFromList();
            if (title != null)
            {
                target_select.Set_Title(title);
            }
            else
            {
                target_select.Set_Title("Select Data or Flag Channel Source");
            }

            // Add in 'NONE' position
            int added_index = 0; // track position
            int selected_index = 0; // initial selected if defined prev
            // The "!NONE" row takes list index 0 when present, so the first data row gets index 1.
            // added_index always holds the index the next added row will get.
            if (add_none_at_start == true)
            {
                target_select.Add("!NONE");
                added_index++;
            }

            int i;
            if (add_data == true)
            {
                for (i = 0; i < src_cfg.DataBuffer.Count; i++)
                {
                    string slist_str = "";
                    slist_str = slist_str + "PARAM " + ((DataChannel)src_cfg.DataBuffer[i]).Source + " = ";
                    slist_str = slist_str + ((DataChannel)src_cfg.DataBuffer[i]).Label;
                    target_select.Add(slist_str);
                    // If more than one listed channel has this ref, the last one wins because
                    // selected_index is overwritten. If none matches, it stays 0, which is the
                    // NONE row or else the first channel.
                    if (prev_source_ref == ((DataChannel)src_cfg.DataBuffer[i]).Get_Source_Ref())
                    {
                        selected_index = added_index; // position of pindex
                    }
                    added_index++;
                }
            }

            int ii;
            if (add_flags == true)
            {
                // Flag rows come after every data row, so a flag's list index is offset by
                // DataBuffer.Count, plus one when NONE is shown.
                for (ii = 0; ii < src_cfg.FlagBuffer.Count; ii++)
                {
                    string slist_str = "";
                    slist_str = slist_str + "FLAG " + ((FlagChannel)src_cfg.FlagBuffer[ii]).Source + " = ";
                    slist_str = slist_str + ((FlagChannel)src_cfg.FlagBuffer[ii]).Label;
                    target_select.Add(slist_str);
                    if (prev_source_ref == ((FlagChannel)src_cfg.FlagBuffer[ii]).Get_Source_Ref())
                    {
                        selected_index = added_index; // position of pindex
                    }
                    added_index++;
                }
            }

            // Config initial selected and grid
            target_select.initial_selected_index = selected_index;
            target_select.position_center_screen = true;
            target_select.filtering_enabled = true;

            // Make selection
            target_select.ShowDialog();

            // Return channel ref
            if (add_none_at_start == true)
            {
                // Index 0 means NONE only when that row was added; otherwise index 0 is the first
                // channel and is mapped below.
                if (target_select.result_index == 0)
                {
                    return DEV_undefined_chan_ref_idx; // None selected
                }
            }
            // Maps the list index back by removing the NONE row and then the data rows. Example:
            // NONE shown, 3 data and 2 flags, result 4 gives 3, which is not below 3, so 3 - 3 = 0
            // selects the first flag.
            int calc_result = target_select.result_index;
            if (add_none_at_start == true)
            {
                calc_result--;
            }
            // Any index that lands outside the rows actually listed, including when neither list
            // was added, falls through to returning prev_source_ref.
            if (add_data == true)
            {
                if ((calc_result >= 0) && (calc_result < src_cfg.DataBuffer.Count))
                {
                    return ((DataChannel)src_cfg.DataBuffer[calc_result]).Get_Source_Ref();
                }
                else if (add_flags == true)
                {
                    calc_result -= src_cfg.DataBuffer.Count;
                    if ((calc_result >= 0) && (calc_result < src_cfg.FlagBuffer.Count))
                    {
                        return ((FlagChannel)src_cfg.FlagBuffer[calc_result]).Get_Source_Ref();
                    }
                }
            }
            else if (add_flags == true)
            {
                // With a flags-only list the index maps straight into FlagBuffer once the NONE row
                // is removed.
                if (calc_result >= 0)
                {
                    if (calc_result < src_cfg.FlagBuffer.Count)
                    {
                        return ((FlagChannel)src_cfg.FlagBuffer[calc_result]).Get_Source_Ref();
                    }
                }
            }
            // else, return prev selected
            return prev_source_ref;
        }

        /// <summary>
        /// Returns the label of the first channel holding the function code in either slot,
        /// searching data channels before flags. With include_source set, the label is prefixed as
        /// "PARAM &lt;Source&gt; : " or "FLAG &lt;Source&gt; : ". Because a slot only matches when
        /// it is non-zero, a code of 0 never matches and "!NONE" is returned.
        /// </summary>
        public static string Get_Channel_Label_from_Function(Valralio_Config_V2 src_cfg, byte function, bool include_source)
        {
            // Try data channels first
            int i;
            for (i = 0; i < src_cfg.DataBuffer.Count; i++)
            {
                DataChannel ix = (DataChannel)src_cfg.DataBuffer[i];
                bool match_function;
                match_function = false;
                // The function slot is tried first; when it does not match, the else branch tries
                // function2, so either slot identifies the channel.
                if ((ix.function > 0) && (ix.function == function))
                {
                    match_function = true;
                }
                else if (ix.function2 > 0) // extended functions
                {
                    if (ix.function2 == function)
                    {
                        match_function = true;
                    }
                }

                if (match_function == true)
                {
                    string var_val = "";
                    if (include_source == true)
                    {
                        var_val = var_val + "PARAM " + ((DataChannel)src_cfg.DataBuffer[i]).Source + " : ";
                    }
                    var_val = var_val + ((DataChannel)src_cfg.DataBuffer[i]).Label;
                    return var_val;
                }
            }

            // Try flag channels
            int ii;
            for (ii = 0; ii < src_cfg.FlagBuffer.Count; ii++)
            {
                FlagChannel fx = (FlagChannel)src_cfg.FlagBuffer[ii];
                // Flags use the same two-slot rule and the same label format as data channels,
                // with a "FLAG" prefix.
                if ((fx.function > 0) && (fx.function == function)) // Compare compiled functions
                {
                    string var_val = "";
                    if (include_source == true)
                    {
                        var_val = var_val + "FLAG " + ((FlagChannel)src_cfg.FlagBuffer[ii]).Source + " : ";
                    }
                    var_val = var_val + ((FlagChannel)src_cfg.FlagBuffer[ii]).Label;
                    return var_val;
                }
                else if (fx.function2 > 0) // extended functions in use
                {
                    if (fx.function2 == function) // Compare compiled functions
                    {
                        string var_val = "";
                        if (include_source == true)
                        {
                            var_val = var_val + "FLAG " + ((FlagChannel)src_cfg.FlagBuffer[ii]).Source + " : ";
                        }
                        var_val = var_val + ((FlagChannel)src_cfg.FlagBuffer[ii]).Label;
                        return var_val;
                    }
                }
            }
            // This is the same text used for the NONE row in the selector.
            return "!NONE";
        }

        /// <summary>
        /// Returns the source ref of the first channel, data before flags, whose function or
        /// function2 equals the code, or DEV_undefined_chan_ref_idx when none does.
        /// Compile_Function relies on this to find which channel already owns a code.
        /// </summary>
        public static Int32 Get_Channel_RefIdx_from_Function(Valralio_Config_V2 src_cfg, Int32 function)
        {
            if (src_cfg == null)
                return DEV_undefined_chan_ref_idx; // cfg not defined

            // Try data channels first
            for (int i = 0; i < src_cfg.DataBuffer.Count; i++)
            {
                DataChannel ix = (DataChannel)src_cfg.DataBuffer[i];
                // A channel whose function is set is matched here on either slot. The next test
                // catches function2 on channels whose function is 0.
                if ((ix.function > 0) && ((ix.function == function) || (ix.function2 == function)))
                {
                    return ix.Get_Source_Ref();
                }
                if ((ix.function2 > 0) && (ix.function2 == function))
                {
                    return ix.Get_Source_Ref();
                }
            }
            // Try flag channels
            for (int ii = 0; ii < src_cfg.FlagBuffer.Count; ii++)
            {
                FlagChannel fx = (FlagChannel)src_cfg.FlagBuffer[ii];
                // Flag channels are checked slot by slot with the same non-zero guard on each
                // slot.
                if ((fx.function > 0) && (fx.function == function)) // Compare compiled functions
                {
                    return fx.Get_Source_Ref();
                }
                if (fx.function2 > 0)
                {
                    if (fx.function2 == function) // Compare compiled functions
                    {
                        return fx.Get_Source_Ref();
                    }
                }
            }
            return DEV_undefined_chan_ref_idx;
        }

        /// <summary>
        /// Assigns new_function to the channel with this source ref through Compile_Function, which
        /// may prompt before taking the code from another channel. Returns true when the channel
        /// was found or the ref was undefined, and false otherwise.
        /// </summary>
        public static Boolean Set_Channel_Function(Valralio_Config_V2 src_cfg, Int32 chan_source_ref, byte new_function)
        {
            if (src_cfg == null)
            {
                return false; // cfg not defined
            }

            // Find chan by chan source ref
            ushort chan_ref16 = (ushort)(chan_source_ref);
            // The comparison uses only the low 16 bits of the ref, so a ref that equals the
            // undefined marker in those bits is treated as undefined.
            ushort invalid_ref = DEV_undefined_chan_ref_idx;
            if ((chan_ref16 == invalid_ref))
            {
                // No target channel means unassign: the code is removed from both slots of every
                // data and flag channel with no prompt.
                Clear_Channel_Function(src_cfg, new_function, true, true); // Clear function from all channels
                return true;
            }

            // Refs below 4096 are searched among data channels and all others among flags,
            // matching the split used by Get_Channel.
            if (chan_source_ref < 4096)
            {
                if (src_cfg.DataBuffer.Count > 0)
                {
                    for (int i = 0; i < src_cfg.DataBuffer.Count; i++)
                    {
                        if (chan_source_ref == ((DataChannel)src_cfg.DataBuffer[i]).Get_Source_Ref())
                        {
                            // override default use function2 where in use
                            byte prev_func0 = ((DataChannel)src_cfg.DataBuffer[i]).function;
                            byte prev_func1 = ((DataChannel)src_cfg.DataBuffer[i]).function2;
                            // Slot choice: fill an empty function first, then an empty function2,
                            // and only when both are used replace function. The current function
                            // is passed as old_function only in that last case, so a declined
                            // prompt restores it; in the other two cases a decline returns 0 and
                            // the slot stays empty.
                            if (((DataChannel)src_cfg.DataBuffer[i]).function == 0)
                            {
                                ((DataChannel)src_cfg.DataBuffer[i]).function = Compile_Function(src_cfg, chan_source_ref, (byte)0, new_function, false); // compile token
                            }
                            else if (((DataChannel)src_cfg.DataBuffer[i]).function2 == 0)
                            {
                                ((DataChannel)src_cfg.DataBuffer[i]).function2 = Compile_Function(src_cfg, chan_source_ref, (byte)0, new_function, false); // compile token
                            }
                            else
                            {
                                ((DataChannel)src_cfg.DataBuffer[i]).function = Compile_Function(src_cfg, chan_source_ref, ((DataChannel)src_cfg.DataBuffer[i]).function, new_function, false); // compile token, force overwrite
                            }
                            // The previous values were captured before Compile_Function ran, and
                            // it may have cleared the same code from this channel's other slot, so
                            // that change also sets CHANGED. Other channels that lost the code are
                            // not marked here.
                            if ((((DataChannel)src_cfg.DataBuffer[i]).function != prev_func0) || (((DataChannel)src_cfg.DataBuffer[i]).function2 != prev_func1))
                            {
                                ((DataChannel)src_cfg.DataBuffer[i]).CHANGED = true;
                            }
                            // True means the channel was found, even if the user declined and
                            // nothing changed.
                            return true;
                        }
                    }
                }
            }
            else
            {
                if (src_cfg.FlagBuffer.Count > 0)
                {
                    for (int i = 0; i < src_cfg.FlagBuffer.Count; i++)
                    {
                        if (chan_source_ref == ((FlagChannel)src_cfg.FlagBuffer[i]).Get_Source_Ref())
                        {
                            // override default use function2 where in use
                            byte prev_func0 = ((FlagChannel)src_cfg.FlagBuffer[i]).function;
                            byte prev_func1 = ((FlagChannel)src_cfg.FlagBuffer[i]).function2;
                            // Same slot choice and CHANGED rule as for data channels above.
                            if (((FlagChannel)src_cfg.FlagBuffer[i]).function == 0)
                            {
                                ((FlagChannel)src_cfg.FlagBuffer[i]).function = Compile_Function(src_cfg, chan_source_ref, (byte)0, new_function, false);
                            }
                            else if (((FlagChannel)src_cfg.FlagBuffer[i]).function2 == 0)
                            {
                                ((FlagChannel)src_cfg.FlagBuffer[i]).function2 = Compile_Function(src_cfg, chan_source_ref, (byte)0, new_function, false);
                            }
                            else
                            {
                                ((FlagChannel)src_cfg.FlagBuffer[i]).function = Compile_Function(src_cfg, chan_source_ref, ((FlagChannel)src_cfg.FlagBuffer[i]).function, new_function, false);
                            }
                            if ((((FlagChannel)src_cfg.FlagBuffer[i]).function != prev_func0) || (((FlagChannel)src_cfg.FlagBuffer[i]).function2 != prev_func1))
                            {
                                ((FlagChannel)src_cfg.FlagBuffer[i]).CHANGED = true;
                            }
                            return true;
                        }
                    }
                }
            }
            // Reached when the ref matches no channel in the list chosen by the 4096 split.
            return false;
        }

        /// <summary>
        /// Same slot logic as the ref overload, applied to the given DataChannel object as is,
        /// without looking it up in DataBuffer. Returns false only when the config or the channel
        /// is null.
        /// </summary>
        public static Boolean Set_Channel_Function(Valralio_Config_V2 src_cfg, DataChannel target_channel, byte new_function)
        {
            if (src_cfg != null)
            {
                if (target_channel != null)
                {
                    // override default use function2 where in use
                    byte prev_func0 = target_channel.function;
                    byte prev_func1 = target_channel.function2;
                    if (target_channel.function == 0)
                    {
                        target_channel.function = Compile_Function(src_cfg, target_channel.Get_Source_Ref(), (byte)0, new_function, false); // compile token
                    }
                    else if (target_channel.function2 == 0)
                    {
                        target_channel.function2 = Compile_Function(src_cfg, target_channel.Get_Source_Ref(), (byte)0, new_function, false); // compile token
                    }
                    else
                    {
                        target_channel.function = Compile_Function(src_cfg, target_channel.Get_Source_Ref(), target_channel.function, new_function, false); // compile token, force overwrite
                    }
                    if ((target_channel.function != prev_func0) || (target_channel.function2 != prev_func1))
                    {
                        target_channel.CHANGED = true;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// FlagChannel counterpart of the overload above, with the same slot rule and return
        /// values.
        /// </summary>
        public static Boolean Set_Channel_Function(Valralio_Config_V2 src_cfg, FlagChannel target_channel, byte new_function)
        {
            if (src_cfg != null)
            {
                if (target_channel != null)
                {
                    // override default use function2 where in use
                    byte prev_func0 = target_channel.function;
                    byte prev_func1 = target_channel.function2;
                    if (target_channel.function == 0)
                    {
                        target_channel.function = Compile_Function(src_cfg, target_channel.Get_Source_Ref(), (byte)0, new_function, false); // compile token
                    }
                    else if (target_channel.function2 == 0)
                    {
                        target_channel.function2 = Compile_Function(src_cfg, target_channel.Get_Source_Ref(), (byte)0, new_function, false); // compile token
                    }
                    else
                    {
                        target_channel.function = Compile_Function(src_cfg, target_channel.Get_Source_Ref(), target_channel.function, new_function, false); // compile token, force overwrite
                    }
                    if ((target_channel.function != prev_func0) || (target_channel.function2 != prev_func1))
                    {
                        target_channel.CHANGED = true;
                    }
                    return true;
                }
            }
            return false;
        }

        // clc_config_clear_channel_function
        private static void Clear_Channel_Function(Valralio_Config_V2 src_cfg, byte function, Boolean clear_data, Boolean clear_flags)
        {
            // Sets each slot equal to the code back to 0, checking both slots on its own, so a
            // channel holding the code twice loses both. CHANGED is not touched. Passing 0 only
            // rewrites empty slots to 0, so nothing visibly changes.
            if (clear_data == true)
            {
                for (int ci = 0; ci < src_cfg.DataBuffer.Count; ci++)
                {
                    if (((DataChannel)src_cfg.DataBuffer[ci]).function == (byte)(function))
                    {
                        DataChannel channel = ((DataChannel)src_cfg.DataBuffer[ci]);
                        channel.function = 0;
                    }
                    if (((DataChannel)src_cfg.DataBuffer[ci]).function2 == (byte)(function)) // Extended function
                    {
                        ((DataChannel)src_cfg.DataBuffer[ci]).function2 = (byte)0;
                    }
                }
            }

            // Flag channels are cleared under the same rule when clear_flags is set.
            if (clear_flags == true)
            {
                for (int ci = 0; ci < src_cfg.FlagBuffer.Count; ci++)
                {
                    if (((FlagChannel)src_cfg.FlagBuffer[ci]).function == (byte)(function))
                    {
                        ((FlagChannel)src_cfg.FlagBuffer[ci]).function = 0;
                    }
                    if (((FlagChannel)src_cfg.FlagBuffer[ci]).function2 == (byte)(function)) // Extended function
                    {
                        ((FlagChannel)src_cfg.FlagBuffer[ci]).function2 = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Translates a ref saved under an earlier channel order into the current one by matching
        /// its low 10 bits against each channel's previous_idx. Refs up to 2047 are matched among
        /// data channels, for example 1030 &amp; 1023 = 6. Larger refs are matched among flags only
        /// when bit 4096 is set, for example 4101 gives 5. Refs such as 3000, and refs that match
        /// no channel, are returned unchanged.
        /// </summary>
        public static UInt16 Rematch_Source_Ref(Valralio_Config_V2 src_cfg, UInt16 prev_source_ref)
        {
            if (src_cfg == null)
            {
                return prev_source_ref; // cfg not defined
            }

            // Check if already a valid assignment
            if (prev_source_ref <= 2047)
            {
                for (int i = 0; i < src_cfg.DataBuffer.Count; i++)
                {
                    DataChannel d = (DataChannel)src_cfg.DataBuffer[i];
                    if ((prev_source_ref & 1023) == d.previous_idx)
                    {
                        return d.Get_Source_Ref();
                    }
                }
            }
            else
            {
                if ((prev_source_ref & 4096) > 0)
                {
                    ushort prev_source = (ushort)(prev_source_ref & 1023);
                    for (int i = 0; i < src_cfg.FlagBuffer.Count; i++)
                    {
                        FlagChannel d = (FlagChannel)src_cfg.FlagBuffer[i];
                        if (prev_source == d.previous_idx)
                        {
                            return d.Get_Source_Ref();
                        }
                    }
                }
            }
            return prev_source_ref;
        }

        /// <summary>
        /// Finds a channel for a saved function code and label, taking the first hit in this order:
        /// code in either slot (data, then flags), exact case-insensitive label (data, then flags),
        /// then substring label (data, then flags). Returns DEV_undefined_chan_ref_idx when nothing
        /// matches or the config is null.
        /// </summary>
        public static UInt16 Match_Source_from_Function_or_Label(Valralio_Config_V2 src_cfg, byte prev_function, string prev_label)
        {
            if (src_cfg == null)
            {
                return DEV_undefined_chan_ref_idx; // cfg not defined
            }

            // Check if already a valid assignment
            if (prev_function != 0)
            {
                // A code of 0 skips this pass, so unassigned slots are not matched on an empty
                // code.
                for (int i = 0; i < src_cfg.DataBuffer.Count; i++)
                {
                    DataChannel d = (DataChannel)src_cfg.DataBuffer[i];
                    if ((prev_function == d.function) || (prev_function == d.function2))
                    {
                        return d.Get_Source_Ref();
                    }
                }
                for (int i = 0; i < src_cfg.FlagBuffer.Count; i++)
                {
                    FlagChannel d = (FlagChannel)src_cfg.FlagBuffer[i];
                    if ((prev_function == d.function) || (prev_function == d.function2))
                    {
                        return d.Get_Source_Ref();
                    }
                }
            }

            // Check if label found
            if ((prev_label != null) && (prev_label.Length > 0))
            {
                // Labels are only tried when the code found nothing. A label that is only
                // whitespace passes the outer length check but is rejected inside each loop, so it
                // never matches.
                for (int i = 0; i < src_cfg.DataBuffer.Count; i++)
                {
                    DataChannel d = (DataChannel)src_cfg.DataBuffer[i];
                    if (!string.IsNullOrWhiteSpace(d.Label) && !string.IsNullOrWhiteSpace(prev_label))
                    {
                        if (string.Equals(prev_label, d.Label, StringComparison.OrdinalIgnoreCase))
                        {
                            return d.Get_Source_Ref();
                        }
                    }
                }
                for (int i = 0; i < src_cfg.FlagBuffer.Count; i++)
                {
                    FlagChannel d = (FlagChannel)src_cfg.FlagBuffer[i];
                    if (!string.IsNullOrWhiteSpace(d.Label) && !string.IsNullOrWhiteSpace(prev_label))
                    {
                        if (string.Equals(prev_label, d.Label, StringComparison.OrdinalIgnoreCase))
                        {
                            return d.Get_Source_Ref();
                        }
                    }
                }

                // sustring matchs
                for (int i = 0; i < src_cfg.DataBuffer.Count; i++)
                {
                    // Containment is tested both ways and ignores case: a saved "Oil" matches a
                    // channel "Oil Temp", and so does a saved "Oil Temp" against a channel "Oil".
                    // Both exact passes run before this one, so an exact flag match wins over a
                    // partial data match.
                    DataChannel d = (DataChannel)src_cfg.DataBuffer[i];
                    if (!string.IsNullOrWhiteSpace(d.Label) && !string.IsNullOrWhiteSpace(prev_label))
                    {
                        if ((d.Label.IndexOfInvariantCultureIgnoreCase(prev_label) >= 0) || (prev_label.IndexOfInvariantCultureIgnoreCase(d.Label) >= 0))
                        {
                            return d.Get_Source_Ref();
                        }
                    }
                }
                for (int i = 0; i < src_cfg.FlagBuffer.Count; i++)
                {
                    FlagChannel d = (FlagChannel)src_cfg.FlagBuffer[i];
                    if (!string.IsNullOrWhiteSpace(d.Label) && !string.IsNullOrWhiteSpace(prev_label))
                    {
                        if ((d.Label.IndexOfInvariantCultureIgnoreCase(prev_label) >= 0) || (prev_label.IndexOfInvariantCultureIgnoreCase(d.Label) >= 0))
                        {
                            return d.Get_Source_Ref();
                        }
                    }
                }
            }

            // No code or label match anywhere.
            return DEV_undefined_chan_ref_idx;
        }

        /// <summary>
        /// Byte offset of a display page's data is the sum of Size_Bytes of all pages before it.
        /// Example with sizes 10, 20 and 30: page 2 gives 30 and page 0 gives 0. A page_no at or
        /// past Count gives -1, while a negative page_no skips the loop and gives 0.
        /// </summary>
        public int Calculate_Custom_Page_Data_Address_Offset(int page_no)
        {
            if (page_no < this.Display_Pages.Count)
            {
                int offset_bytes = 0;
                for (int i = 0; i < page_no; i++)
                {
                    offset_bytes += ((Display_Page_V2)this.Display_Pages[i]).Size_Bytes();
                }
                return offset_bytes;
            }
            return -1;
        }

        // clc_config_compile_function
        public static byte Compile_Function(Valralio_Config_V2 src_cfg, int channel_refidx, byte old_function, byte new_function, bool force_function_assign)
        {
            // Returns the value the caller should store in a slot. An unassign (0) returns at once
            // and clears nothing elsewhere, so the other channels keep their codes.
            if (new_function == 0)
            {
                // Forced unassign
                return 0;
            }

            ushort undef_validator = DEV_undefined_chan_ref_idx;
            bool already_used = false;
            string chan_summary = "";
            string message = "";
            // Looks up the code's current owner. The channel itself is excluded, so re-applying a
            // code it already holds causes no prompt.
            int chk_refidx = Get_Channel_RefIdx_from_Function(src_cfg, new_function);
            if ((chk_refidx != undef_validator) && (chk_refidx != channel_refidx)) // Not self
            {
                already_used = true;
                chan_summary = Get_Channel_Source_and_Label(src_cfg, chk_refidx, true);
            }
            if ((already_used == true) && (force_function_assign == false))
            {
                message = "The selected function is already in use by channel " + chan_summary
                    + ". Do you want to overwrite this.";
                // The user must confirm taking the code from its current owner. Any answer other
                // than Yes returns old_function and clears nothing.
                if (MBox.WarningQuestion("Confirm Function Override", message, 0) != DialogResult.Yes)
                {
                    // No to overwrite
                    return old_function;
                }
                else
                {
                    // unassign function from previous
                    // clc_config_clear_channel_function
                    Clear_Channel_Function(src_cfg, new_function, true, true);
                    // The clear above has already removed the code from its old owner, so the
                    // caller can store it.
                    return new_function; // new
                }
            }
            else
            {
                // unassign function from previous
                Clear_Channel_Function(src_cfg, new_function, true, true);
            }
            // Reached when the code is unused, is owned by this channel, or the assign is forced.
            // The code is still cleared from every channel, this one included, before it is
            // returned for the caller to store.
            return new_function;
        }

        /// <summary>
        /// Returns the matching DataChannel or FlagChannel as object, or null when the config is
        /// null or nothing matches. Data refs must match exactly.
        /// </summary>
        public static object Get_Channel(Valralio_Config_V2 cfg, Int32 source_ref)
        {
            if (cfg != null)
            {
                if (source_ref < 4096)
                {
                    for (int c = 0; c < cfg.DataBuffer.Count; c++)
                    {
                        if (source_ref == ((DataChannel)cfg.DataBuffer[c]).Get_Source_Ref())
                        {
                            return (DataChannel)cfg.DataBuffer[c];
                        }
                    }
                }
                else
                {
                    for (int c = 0; c < cfg.FlagBuffer.Count; c++)
                    {
                        // Flags compare only the low 10 bits on both sides, so refs 4101 and 5125,
                        // both 5 after masking, find the same flag.
                        if ((source_ref & 1023) == (((FlagChannel)cfg.FlagBuffer[c]).Get_Source_Ref() & 1023))
                        {
                            return (FlagChannel)cfg.FlagBuffer[c];
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Only data channels open an editor. A flag ref or an unknown ref does nothing.
        /// </summary>
        public static void Edit_Channel(Valralio_Config_V2 cfg, Int32 refidx)
        {
            object get_res = Get_Channel(cfg, refidx);
            if (get_res != null)
            {
                if (get_res is DataChannel)
                {
                    ((DataChannel)get_res).Edit();
                }
            }
        }

        /// <summary>
        /// Returns the first channel, data before flags, holding the code in either slot, or null.
        /// There is no non-zero guard here, so a code of 0 returns the first channel that has an
        /// empty slot.
        /// </summary>
        public static object Get_Channel_from_Function(Valralio_Config_V2 src_cfg, byte function)
        {
            for (int i = 0; i < src_cfg.DataBuffer.Count; i++)
            {
                if (((DataChannel)src_cfg.DataBuffer[i]).function == function)
                {
                    return (DataChannel)src_cfg.DataBuffer[i];
                }
                if (((DataChannel)src_cfg.DataBuffer[i]).function2 == function)
                {
                    return (DataChannel)src_cfg.DataBuffer[i];
                }
            }
            for (int i = 0; i < src_cfg.FlagBuffer.Count; i++)
            {
                if (((FlagChannel)src_cfg.FlagBuffer[i]).function == function)
                {
                    return (FlagChannel)src_cfg.FlagBuffer[i];
                }
                if (((FlagChannel)src_cfg.FlagBuffer[i]).function2 == function)
                {
                    return (FlagChannel)src_cfg.FlagBuffer[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Writes one byte and advances offset only when offset is inside the buffer. Otherwise
        /// nothing is written and offset stays put, so a caller can tell the write was skipped only
        /// by checking offset.
        /// </summary>
        private static void Write_Byte(byte[] buffer, ref int offset, byte value)
        {
            if (offset >= 0)
            {
                if (offset < buffer.Length)
                {
                    buffer[offset] = (byte)(value);
                    offset++;
                }
            }
        }

        /// <summary>
        /// Little-endian: 0x1234 is written as 0x34 then 0x12. Both bytes must fit, and when they
        /// don't nothing is written and offset is unchanged, so a value is never half written.
        /// </summary>
        private static void Write_UInt16(byte[] buffer, ref int offset, ushort value)
        {
            if (offset >= 0)
            {
                if (offset < buffer.Length - 1)
                {
                    buffer[offset] = (byte)((int)(value) & 255);
                    offset++;
                    buffer[offset] = (byte)((int)(value) >> 8);
                    offset++;
                }
            }
        }
    }
}
