/*
 * Rebuilds the device's log and flag channel lists whenever the configuration changes. Channels
 * are gathered from the CAN, RS232 and LIN receive lists, the analogue, digital and frequency
 * inputs, the AUX outputs and the internal, combustion and math channels into LogBuffer, and
 * flag-type items go into FlagBuffer. Each logged channel is then given a reference slot, and flag
 * items copy the slot and bitfield type of their parent channel. After that the Data_Item static
 * label lists are refilled, the mode, sequence, totaliser, flowbit and alarm assignment helpers
 * run, and every channel collection is pointed at the new LogBuffer. Slots must be numbered before
 * the parent links and label lists are built, because both read reference_idx.
 */
using Valralio.DataTypes_v1;
using Valralio.Domain;
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Valralio.SDM_V1;

namespace Valralio.SDM_V1
{
    public partial class Valralio_Config
    {

        /// <summary>
        /// Returns the number of channels in LogBuffer after the rebuild. That count is not the
        /// number of reference slots, because SDM100-type channels take two slots each.
        /// </summary>
        protected int Compile_Configuration()
        {
            // Holds the internal_units (46–48) of the most recent bus item added to LogBuffer in
            // that range. It is never reset between buses, so a flag on the RS232 bus can inherit
            // a value set by a CAN item. It stays 0 if no such item has been seen.
            int move_source_idx = 0;

            // this is an important function which adds lists of variables to
            // the log buffer and displays the variables
            // when any of the device channel options changes, this function is called to
            // rebuild all the lists of variables.

            LogBuffer.Clear();
            // Both buffers are rebuilt from nothing on each call, so anything added by an earlier
            // compile is discarded here.
            FlagBuffer.Clear();

            // re-order input and output channels

            // do receive protocol, can buses
            if (CAN_Buses.Count > 0 && ((CAN_Protocol)CAN_Buses[0]).hardware.CAN_Decoding_Mode > 0)
            {
                ((CAN_Protocol)CAN_Buses[0]).rx_list =
                    ((CAN_Protocol)CAN_Buses[0]).rx_list.OrderBy(x => x.internal_units).ToList();
                ((CAN_Protocol)CAN_Buses[0]).rx_list =
                    ((CAN_Protocol)CAN_Buses[0]).rx_list.OrderBy(x => x.dtype).ToList();
                ((CAN_Protocol)CAN_Buses[0]).rx_list =
                    ((CAN_Protocol)CAN_Buses[0]).rx_list.OrderBy(x => x.units).ToList();
                ((CAN_Protocol)CAN_Buses[0]).rx_list =
                    ((CAN_Protocol)CAN_Buses[0]).rx_list.OrderBy(x => x.function).ToList();
                ((CAN_Protocol)CAN_Buses[0]).rx_list =
                    ((CAN_Protocol)CAN_Buses[0]).rx_list.OrderBy(x => x.SOURCE).ToList();
                ((CAN_Protocol)CAN_Buses[0]).rx_list =
                    ((CAN_Protocol)CAN_Buses[0]).rx_list.OrderBy(x => x.INSTANCE).ToList();

                // add to log buffer
                foreach (CAN_Data_Item item in ((CAN_Protocol)CAN_Buses[0]).rx_list)
                {
                    // LINQ OrderBy is a stable sort, so after the chain of OrderBy calls above,
                    // the last key (INSTANCE) is the primary order and each earlier key only
                    // breaks ties. This loop walks the list in that order. Items below 49, or at
                    // or above DEVICE_TYPE_SDM100, are candidates for the log buffer.
                    if (item.internal_units < 49 || item.internal_units >= DEVICE_TYPE_SDM100)
                    {
                        // When LogBuffer is full, the item is not logged and control falls through
                        // to the flag test below.
                        if (LogBuffer.Count < DEVICE_logbuffer_size)
                        {
                            LogBuffer.Add(item);
                            if (item.internal_units >= 46 && item.internal_units <= 48)
                            {
                                // Remembers this channel as the bitfield parent for later
                                // internal_units 49 flag items. For example, after an item with 47
                                // is logged, a following flag item gets parentbitfieldtype 47.
                                move_source_idx = item.internal_units;
                            }

                            // A logged item is never also treated as a flag item.
                            continue;
                        }

                    }

                    // Items with internal_units 49 are flag bits. They go to FlagBuffer while it
                    // has room, and any extra flag items are dropped.
                    if ((item.internal_units == 49) && (FlagBuffer.Count < DEVICE_flagbuffer_size))
                    {
                        // On this bus only, a flag item whose divisor equals DEVICE_TYPE_SDM100
                        // has that value moved into multiplier, and its divisor is set to 1.
                        if (item.divisor == DEVICE_TYPE_SDM100)
                        {
                            item.divisor = 1;
                            item.multiplier = DEVICE_TYPE_SDM100;
                        }


                        // The parent is the last qualifying logged item before this one in the
                        // sorted order, not necessarily an item on the same INSTANCE.
                        item.parentbitfieldtype = move_source_idx; // store the bit field type of the parent flag channel
                        FlagBuffer.Add(item);
                    }

                }

            }

            // do transmit protocol, can buses
            if (CAN_Buses.Count > 1 && ((CAN_Protocol)CAN_Buses[1]).hardware.CAN_Decoding_Mode > 0)
            {
                ((CAN_Protocol)CAN_Buses[1]).rx_list =
                    ((CAN_Protocol)CAN_Buses[1]).rx_list.OrderBy(x => x.internal_units).ToList();
                ((CAN_Protocol)CAN_Buses[1]).rx_list =
                    ((CAN_Protocol)CAN_Buses[1]).rx_list.OrderBy(x => x.dtype).ToList();
                ((CAN_Protocol)CAN_Buses[1]).rx_list =
                    ((CAN_Protocol)CAN_Buses[1]).rx_list.OrderBy(x => x.function).ToList();
                ((CAN_Protocol)CAN_Buses[1]).rx_list =
                    ((CAN_Protocol)CAN_Buses[1]).rx_list.OrderBy(x => x.SOURCE).ToList();
                ((CAN_Protocol)CAN_Buses[1]).rx_list =
                    ((CAN_Protocol)CAN_Buses[1]).rx_list.OrderBy(x => x.INSTANCE).ToList();

                // add to log buffer
                foreach (CAN_Data_Item item in ((CAN_Protocol)CAN_Buses[1]).rx_list)
                {


                    // The second CAN bus uses the same classification, but its sort chain leaves
                    // out units. Ties are therefore broken by INSTANCE, then SOURCE, function,
                    // dtype and internal_units.
                    if (item.internal_units < 49 || item.internal_units >= DEVICE_TYPE_SDM100)
                    {
                        if (LogBuffer.Count < DEVICE_logbuffer_size)
                        {
                            LogBuffer.Add(item);
                            if (item.internal_units >= 46 && item.internal_units <= 48)
                            {
                                move_source_idx = item.internal_units;
                            }


                            continue;
                        }

                    }

                    if ((item.internal_units == 49) && (FlagBuffer.Count < DEVICE_flagbuffer_size))
                    {
                        // Unlike the first CAN bus, no divisor or multiplier rewrite is done for
                        // flag items here.
                        item.parentbitfieldtype = move_source_idx; // store the bit field type of the parent flag channel
                        FlagBuffer.Add(item);
                    }
                }

            }


            // do receive protocol, rs232 buses
            if (RS232_Buses.Count > 0 && ((RS232_Protocol)RS232_Buses[0]).rx_mode > 0)
            {
                // sort the list for display and to log buffer
                ((RS232_Protocol)RS232_Buses[0]).rx_list =
                    ((RS232_Protocol)RS232_Buses[0]).rx_list.OrderBy(x => x.internal_units).ToList();
                ((RS232_Protocol)RS232_Buses[0]).rx_list =
                    ((RS232_Protocol)RS232_Buses[0]).rx_list.OrderBy(x => x.dtype).ToList();
                ((RS232_Protocol)RS232_Buses[0]).rx_list =
                    ((RS232_Protocol)RS232_Buses[0]).rx_list.OrderBy(x => x.units).ToList();

                // add to log buffer
                foreach (RS232_Data_Item item in ((RS232_Protocol)RS232_Buses[0]).rx_list)
                {


                    // For RS232, the sort chain makes units the primary key, then dtype, then
                    // internal_units. The log and flag rules are the same as for the CAN buses.
                    if (item.internal_units < 49 || item.internal_units >= DEVICE_TYPE_SDM100)
                    {
                        if (LogBuffer.Count < DEVICE_logbuffer_size)
                        {
                            LogBuffer.Add(item);
                            if (item.internal_units >= 46 && item.internal_units <= 48)
                            {
                                move_source_idx = item.internal_units;
                            }

                            continue;
                        }

                    }


                    if ((item.internal_units == 49) && (FlagBuffer.Count < DEVICE_flagbuffer_size))
                    {

                        item.parentbitfieldtype = move_source_idx; // store the bit field type of the parent flag channel
                        FlagBuffer.Add(item);
                    }

                }
            }

            // do receive protocol, lin buses
            if (LIN_Buses.Count > 0 && ((LIN_Protocol)LIN_Buses[0]).rx_mode > 0)
            {
                // sort the list for display and to log buffer
                ((LIN_Protocol)LIN_Buses[0]).rx_list =
                    ((LIN_Protocol)LIN_Buses[0]).rx_list.OrderBy(x => x.internal_units).ToList();
                ((LIN_Protocol)LIN_Buses[0]).rx_list =
                    ((LIN_Protocol)LIN_Buses[0]).rx_list.OrderBy(x => x.dtype).ToList();
                ((LIN_Protocol)LIN_Buses[0]).rx_list =
                    ((LIN_Protocol)LIN_Buses[0]).rx_list.OrderBy(x => x.units).ToList();

                // add to log buffer
                foreach (RS232_Data_Item item in ((LIN_Protocol)LIN_Buses[0]).rx_list)
                {


                    // Each LIN rx_list element is cast to RS232_Data_Item by the foreach. After
                    // that, the same log and flag rules apply.
                    if (item.internal_units < 49 || item.internal_units >= DEVICE_TYPE_SDM100)
                    {
                        if (LogBuffer.Count < DEVICE_logbuffer_size)
                        {
                            LogBuffer.Add(item);
                            if (item.internal_units >= 46 && item.internal_units <= 48)
                            {
                                move_source_idx = item.internal_units;
                            }

                            continue;
                        }

                    }


                    if ((item.internal_units == 49) && (FlagBuffer.Count < DEVICE_flagbuffer_size))
                    {

                        item.parentbitfieldtype = move_source_idx; // store the bit field type of the parent flag channel
                        FlagBuffer.Add(item);
                    }

                }
            }

            // add to logbuffer analogue inputs
            foreach (ANALOG_Input item in AN_Inputs)
            {

                // Only channels with enabled exactly 1 are logged, in collection order, until
                // DEVICE_logbuffer_size is reached.
                if (item.enabled == 1 && LogBuffer.Count < DEVICE_logbuffer_size)
                {
                    LogBuffer.Add(item);
                }
            }

            // add to logbuffer digital inputs
            foreach (DIGITAL_Input item in DI_Inputs)
            {
                if (item.enabled == 1 && LogBuffer.Count < DEVICE_logbuffer_size)
                {
                    LogBuffer.Add(item);
                }
            }

            // add to logbuffer frequency inputs
            foreach (FREQUENCY_Input item in FREQ_Inputs)
            {
                    if (item.enabled == 1 && LogBuffer.Count < DEVICE_logbuffer_size)
                    {
                        LogBuffer.Add(item);
                    }
            }

            // add to logbuffer aux outputs - report back these channels as well
            if (AUX_Outputs.Count > 0)
            {

                // The type of the first element decides whether any AUX outputs are logged. If it
                // is an AUX_Output, every element is iterated as AUX_Output.
                if (AUX_Outputs[0] is AUX_Output)
                {
                    foreach (AUX_Output item in AUX_Outputs)
                    {

                        if (item.enabled == 1 && LogBuffer.Count < DEVICE_logbuffer_size)
                        {
                            LogBuffer.Add(item);
                        }
                    }
                }
            }


            // set internal alarm status flags
            bool val_flag = false;
            // Only the first 16 alarm entries are checked. The i < Count test keeps a shorter list
            // from being indexed past its end.
            for (int i = 0; i < 16; i++)
            {
                if ((i < ALARMS_Custom.Count) && ((CUSTOM_Flag)(ALARMS_Custom[i])).enabled == 1)
                {
                    val_flag = true;
                    break;
                }
            }
            if (val_flag == true)
            {
                for (int i = 0; i < INT_Channels.Count; i++)
                {
                    // The internal channel is found by its exact label. This step only ever sets
                    // enabled to 1 and never clears it. It runs before the internal channel loop
                    // below, so the channel is logged on this same pass.
                    if (((Data_Item)(INT_Channels[i])).label.Equals("ALARM FLAGS"))
                    {
                        ((Data_Item)(INT_Channels[i])).enabled = 1;
                        break;
                    }
                }
            }

            if (FLAGS_Custom.Count > 0)
            {
                // set internal custom chan status flags
                val_flag = false;
                // Custom flags are grouped 16 to a map channel: indices 0–15 enable MAP1, 16–31
                // enable MAP2 and 32–47 enable MAP3. For example, an enabled flag at index 20
                // turns on CUSTOM FLAGS MAP2 only.
                for (int i = 0; i < 16; i++)
                {
                    if ((i < FLAGS_Custom.Count) && ((CUSTOM_Flag)(FLAGS_Custom[i])).enabled == 1)
                    {
                        val_flag = true;
                        break;
                    }
                }
                if (val_flag == true)
                {
                    for (int i = 0; i < INT_Channels.Count; i++)
                    {
                        if (((Data_Item)(INT_Channels[i])).label.Equals("CUSTOM FLAGS MAP1"))
                        {
                            ((Data_Item)(INT_Channels[i])).enabled = 1;
                            break;
                        }
                    }
                }

                val_flag = false;
                // If the list has 16 or fewer entries, the bounds test fails for every i here, and
                // MAP2 is left as it was.
                for (int i = 16; i < 32; i++)
                {
                    if ((i < FLAGS_Custom.Count) && ((CUSTOM_Flag)(FLAGS_Custom[i])).enabled == 1)
                    {
                        val_flag = true;
                        break;
                    }
                }
                if (val_flag == true)
                {
                    for (int i = 0; i < INT_Channels.Count; i++)
                    {
                        if (((Data_Item)(INT_Channels[i])).label.Equals("CUSTOM FLAGS MAP2"))
                        {
                            ((Data_Item)(INT_Channels[i])).enabled = 1;
                            break;
                        }
                    }
                }

                val_flag = false;
                // Entries past index 47 are never looked at by these three groups.
                for (int i = 32; i < 48; i++)
                {
                    if ((i < FLAGS_Custom.Count) && ((CUSTOM_Flag)(FLAGS_Custom[i])).enabled == 1)
                    {
                        val_flag = true;
                        break;
                    }
                }
                if (val_flag == true)
                {
                    for (int i = 0; i < INT_Channels.Count; i++)
                    {
                        if (((Data_Item)(INT_Channels[i])).label.Equals("CUSTOM FLAGS MAP3"))
                        {
                            ((Data_Item)(INT_Channels[i])).enabled = 1;
                            break;
                        }
                    }
                }
            }

            // add internal channels
            for (int item = 0; item < 128; item++)
            {
                // For each device_idx from 0 to 127, only the first internal channel with that
                // index is considered. As a result, LogBuffer receives internal channels in
                // device_idx order, not list order, and channels outside 0–127 are never logged.
                for (int i = 0; i < INT_Channels.Count; i++)
                {

                    INTERN_Channel chan = (INTERN_Channel)(INT_Channels[i]);
                    // The break below runs on the first match even when that channel is disabled,
                    // so a later channel with the same device_idx is never tried.
                    if (chan.device_idx == item)
                    {
                        if (chan.enabled == 1)
                        {
                            if (LogBuffer.Count < DEVICE_logbuffer_size)
                            {
                                LogBuffer.Add(chan);
                            }

                        }
                        break;
                    }
                }
            }

            // add combustion channels
            foreach (INTERN_Channel item in COMBUSTION_Channels)
            {
                if (item.enabled == 1 && LogBuffer.Count < DEVICE_logbuffer_size)
                {
                    LogBuffer.Add(item);
                }
            }







            // add HS analog channels
            int this_setting_index = -1;
            // Looks up the index of the Adj_Comp_Mode setting. The switch below uses it as a mode
            // number.
            Search_For_Setting(this, "Adj_Comp_Mode", out this_setting_index);
            foreach (HS_ANALOG_Input item in HS_AN_Inputs)
            {
                // hs analog input scaling

                item.mV_per_bit = 0.07629394531M;


                // The index selects the ADC multiplier: 0 gives 4, 1 gives 2, 2 gives 1, and any
                // other index falls back to 4. This loop only sets the scaling fields on each HS
                // analog input.
                switch (this_setting_index)
                {
                    case 0: // low mode
                        item.adc_bit_multiplier = 4;
                        // Inside the foreach, continue and break both end the current iteration,
                        // because the switch is the last statement in the loop body.
                        continue;
                    case 1: // mid mode
                        item.adc_bit_multiplier = 2;
                        continue;
                    case 2: // high mode
                        item.adc_bit_multiplier = 1;
                        continue;
                    default:
                        item.adc_bit_multiplier = 4;
                        break;
                }

            }





            // add math channels
            foreach (MATH_Channel item in MATH_Channels)
            {
                if (item.enabled == 1 && LogBuffer.Count < DEVICE_logbuffer_size)
                {
                    LogBuffer.Add(item);

                }
            }


            // rebuild logbuffer reference index
            int reference_idx = 0;
            // Reference slots are handed out in LogBuffer order. For example, items A (normal), B
            // (SDM100 type) and C (normal) get 0, 1 and 3, because B also takes slot 2. The value
            // is stored as ushort.
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                if (((Data_Item)LogBuffer[i]).internal_units >= DEVICE_TYPE_SDM100)
                {
                    ((Data_Item)LogBuffer[i]).reference_idx = (ushort)reference_idx;
                    reference_idx++;
                    // The second increment reserves the extra slot. The SDM100 Type label added to
                    // LogBuffer_Items further down keeps that list's positions in step with these
                    // slots.
                    reference_idx++; // increment by 2 because needs 2 slots for sdm100 type
                }
                else
                {
                    ((Data_Item)LogBuffer[i]).reference_idx = (ushort)reference_idx;
                    reference_idx++;
                }


            }

            // assign parent-child relationship
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                // Linking is by exact label, dtype INTERN and internal_units 48. A matching
                // channel passes its reference slot and bitfield type to INT_Flags 0–15, whatever
                // their enabled state. These FlagBuffer additions are not bounded by
                // DEVICE_flagbuffer_size.
                if ((((Data_Item)LogBuffer[i]).dtype == Valralio.Domain.DTYPEV1.INTERN) && ((((Data_Item)LogBuffer[i]).label.Equals("SYSTEM FLAGS"))) && (((Data_Item)LogBuffer[i]).internal_units == 48))
                {
                    for (int j = 0; j < 16; j++)
                    {
                        if (j < INT_Flags.Count)
                        {
                            ((Data_Item)INT_Flags[j]).reference_idx = ((Data_Item)LogBuffer[i]).reference_idx;
                            ((Data_Item)INT_Flags[j]).parentbitfieldtype = ((Data_Item)LogBuffer[i]).internal_units;
                            FlagBuffer.Add(INT_Flags[j]);
                        }
                    }
                }
            }


            // assign parent-child relationship
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                if ((((Data_Item)LogBuffer[i]).dtype == Valralio.Domain.DTYPEV1.INTERN) && ((((Data_Item)LogBuffer[i]).label.Equals("FIRE MODE"))) && (((Data_Item)LogBuffer[i]).internal_units == 48))
                {
                    // FIRE MODE owns six internal flags, at indices 16 to 21. They are linked in
                    // the same way as the system flags.
                    for (int j = 16; j < 22; j++)
                    {
                        if (j < INT_Flags.Count)
                        {
                            ((Data_Item)INT_Flags[j]).reference_idx = ((Data_Item)LogBuffer[i]).reference_idx;
                            ((Data_Item)INT_Flags[j]).parentbitfieldtype = ((Data_Item)LogBuffer[i]).internal_units;
                            FlagBuffer.Add(INT_Flags[j]);
                        }
                    }
                }
            }





            // assign parent-child relationship
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                if ((((Data_Item)LogBuffer[i]).dtype == Valralio.Domain.DTYPEV1.INTERN) && ((((Data_Item)LogBuffer[i]).label.Equals("ALARM FLAGS"))) && (((Data_Item)LogBuffer[i]).internal_units == 48))
                {
                    for (int j = 0; j < 16; j++)
                    {
                        // Unlike the internal flags, only alarm entries with enabled equal to 1
                        // are linked and added. Their parentbitfieldtype becomes 48.
                        if ((j < ALARMS_Custom.Count) && ((Data_Item)ALARMS_Custom[j]).enabled == 1)
                        {

                            ((Data_Item)ALARMS_Custom[j]).reference_idx = ((Data_Item)LogBuffer[i]).reference_idx;
                            ((Data_Item)ALARMS_Custom[j]).parentbitfieldtype = ((Data_Item)LogBuffer[i]).internal_units;
                            FlagBuffer.Add(ALARMS_Custom[j]);

                        }

                    }
                }

            }

            // assign parent-child relationship
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                // The custom flag map channels match on internal_units 46, not 48. Each map links
                // only the enabled flags in its own group of 16, the same grouping used when the
                // map channels were enabled above.
                if ((((Data_Item)LogBuffer[i]).dtype == Valralio.Domain.DTYPEV1.INTERN) && ((((Data_Item)LogBuffer[i]).label.Equals("CUSTOM FLAGS MAP1"))) && (((Data_Item)LogBuffer[i]).internal_units == 46))
                {
                    for (int j = 0; j < 16; j++)
                    {


                        if ((j < FLAGS_Custom.Count) && (((Data_Item)FLAGS_Custom[j]).enabled == 1))
                        {
                            ((Data_Item)FLAGS_Custom[j]).reference_idx = ((Data_Item)LogBuffer[i]).reference_idx;
                            ((Data_Item)FLAGS_Custom[j]).parentbitfieldtype = ((Data_Item)LogBuffer[i]).internal_units;
                            FlagBuffer.Add(FLAGS_Custom[j]);

                        }

                    }
                }

            }

            // assign parent-child relationship
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                if ((((Data_Item)LogBuffer[i]).dtype == Valralio.Domain.DTYPEV1.INTERN) && ((((Data_Item)LogBuffer[i]).label.Equals("CUSTOM FLAGS MAP2"))) && (((Data_Item)LogBuffer[i]).internal_units == 46))
                {
                    for (int j = 16; j < 32; j++)
                    {


                        if ((j < FLAGS_Custom.Count) && (((Data_Item)FLAGS_Custom[j]).enabled == 1))
                        {
                            ((Data_Item)FLAGS_Custom[j]).reference_idx = ((Data_Item)LogBuffer[i]).reference_idx;
                            ((Data_Item)FLAGS_Custom[j]).parentbitfieldtype = ((Data_Item)LogBuffer[i]).internal_units;
                            FlagBuffer.Add(FLAGS_Custom[j]);

                        }

                    }
                }

            }


            // assign parent-child relationship
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                if ((((Data_Item)LogBuffer[i]).dtype == Valralio.Domain.DTYPEV1.INTERN) && ((((Data_Item)LogBuffer[i]).label.Equals("CUSTOM FLAGS MAP3"))) && (((Data_Item)LogBuffer[i]).internal_units == 46))
                {
                    for (int j = 32; j < 48; j++)
                    {


                        if ((j < FLAGS_Custom.Count) && (((Data_Item)FLAGS_Custom[j]).enabled == 1))
                        {
                            ((Data_Item)FLAGS_Custom[j]).reference_idx = ((Data_Item)LogBuffer[i]).reference_idx;
                            ((Data_Item)FLAGS_Custom[j]).parentbitfieldtype = ((Data_Item)LogBuffer[i]).internal_units;
                            FlagBuffer.Add(FLAGS_Custom[j]);

                        }

                    }
                }

            }

            // These run after all the built-in parent links, so FlagBuffer and the reference slots
            // are complete when they read them.
            Flag_Chan_Assign_1();
            Flag_Chan_Assign_2();



            // update device connection with settings that are device specific
            foreach (Valralio_Device_Setting item in Settings)
            {
                // Each setting starts with units (0, 0). The first LogBuffer channel with the same
                // function then supplies internal and display units.
                item.Set_Setting_Units(0, 0);

                // search through logbuffer for matching function, set internal units and display units
                for (int i = 0; i < LogBuffer.Count; i++)
                {
                    if (((Data_Item)LogBuffer[i]).function == item.FUNCTION)
                    {
                        // A setting whose FUNCTION is 0 can match a channel with function 0, but
                        // its units stay at (0, 0).
                        if (((Data_Item)LogBuffer[i]).function != 0)
                        {
                            item.Set_Setting_Units(((Data_Item)LogBuffer[i]).internal_units, ((Data_Item)LogBuffer[i]).display_units);
                        }
                        // Only the first matching channel counts, even when it was skipped because
                        // its function is 0.
                        break;
                    }
                }
            }



            // update logbufferitem lists for use by alarms and trigger configuration
            Data_Item.LogBuffer_Items.Clear();
            // These static lists are shared through Data_Item and are cleared before refilling.
            // The two LogBuffer lists and the two FlagBuffer lists are kept parallel by index.
            // Labels are copied before the trim step near the end, so they are stored untrimmed.
            Data_Item.LogBuffer_Items_type.Clear();
            Data_Item.FlagBuffer_Items.Clear();
            Data_Item.FlagBuffer_Items_Reference_type.Clear();

            // add channel to logbuffer items
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                if ((((Data_Item)LogBuffer[i]).internal_units < DEVICE_TYPE_SDM100))
                {

                    Data_Item.LogBuffer_Items.Add(((Data_Item)LogBuffer[i]).label);
                    Data_Item.LogBuffer_Items_type.Add(((Data_Item)LogBuffer[i]).SOURCE);
                }
                else
                {
                    // An SDM100-type channel adds two entries, its own label and then SDM100 Type,
                    // both with the same SOURCE. In the A, B, C example the list reads A, B,
                    // SDM100 Type, C, which matches reference slots 0 to 3.
                    Data_Item.LogBuffer_Items.Add(((Data_Item)LogBuffer[i]).label);
                    Data_Item.LogBuffer_Items_type.Add(((Data_Item)LogBuffer[i]).SOURCE);

                    Data_Item.LogBuffer_Items.Add("SDM100 Type");
                    Data_Item.LogBuffer_Items_type.Add(((Data_Item)LogBuffer[i]).SOURCE);
                }

            }


            // Flag labels are listed in FlagBuffer order, with the SOURCE of each flag in the
            // matching position.
            for (int i = 0; i < FlagBuffer.Count; i++)
            {
                Data_Item.FlagBuffer_Items.Add(((Data_Item)FlagBuffer[i]).label);
                Data_Item.FlagBuffer_Items_Reference_type.Add(((Data_Item)FlagBuffer[i]).SOURCE);
            }

            // find out how many previous idx are not set
            int result = 0;
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                // The value 9999 in previous_idx is the marker that is counted here.
                if (((Data_Item)LogBuffer[i]).previous_idx == 9999)
                {
                    result++;
                }
            }
            // if none of the modes are marked as a 'previous' page of a mode, then mark first one as 'previous' page
            if (result == LogBuffer.Count)
            {
                // This branch is also taken when LogBuffer is empty, because 0 equals Count.
                Mode_Chan_Assign_Default();
            }
            else
            { // otherwise, mark all modes that are not the current mode as 'previous' pages of the current mode
                Mode_Chan_Assign_Start();
                Mode_Chan_Assign_End();
            }

            // These assignment helpers run in a fixed order after the label lists and reference
            // slots are in place.
            Mode_Chan_Assign_1();
            Mode_Chan_Assign_2();

            Sequence_Chan_Assign_1();
            Sequence_Chan_Assign_2();
            Sequence_Chan_Assign_3();

            Totaliser_Chan_Assign_1();
            Totaliser_Chan_Assign_2();

            Flowbit_Chan_Assign_1();



            // Mode_Chan_Assign_Default is called here whichever branch ran above.
            Alarm_Chan_Assign_1();
            Mode_Chan_Assign_Default();

            // Each visual option is turned on when the matching device capability value is
            // positive or true. The same five values are applied to every logged channel.
            bool chan_graph = false;
            bool chan_param_tables = false;
            bool chan_opt_graphs = false;
            bool chan_vari_rates = false;
            bool chan_datafilters = false;
            // work out which things to enable / disable
            if (DEVICE_display_channel_limits > 0)
            {
                chan_graph = true;
            }
            if (DEVICE_display_gauge_labels > 0)
            {
                chan_param_tables = true;
            }
            if (DEVICE_log_graph_factors > 0)
            {
                chan_opt_graphs = true;
            }
            if (DEVICE_has_variable_data_display_rates)
            {
                chan_vari_rates = true;
            }
            if (DEVICE_has_display_data_filter)
            {
                chan_datafilters = true;
            }

            // set parent references of logbuffer items
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                ((Data_Item)LogBuffer[i]).Set_Ref_Logbuffer(ref LogBuffer);
                ((Data_Item)LogBuffer[i]).Set_Channel_Visual_Options(chan_graph, chan_param_tables, chan_opt_graphs, chan_vari_rates, chan_datafilters, false);

            }



            // set parent references of analog inputs
            for (int i = 0; i < AN_Inputs.Count; i++)
            {
                ((Data_Item)AN_Inputs[i]).Set_Ref_Logbuffer(ref LogBuffer);
            }

            // set parent references of digital inputs
            for (int i = 0; i < DI_Inputs.Count; i++)
            {
                ((Data_Item)DI_Inputs[i]).Set_Ref_Logbuffer(ref LogBuffer);
            }


            // set parent references of AUX Outputs
            for (int i = 0; i < AUX_Outputs.Count; i++)
            {
                ((Data_Item)AUX_Outputs[i]).Set_Ref_Logbuffer(ref LogBuffer);
            }

            // set parent references of LED Outputs
            for (int i = 0; i < LED_Outputs.Count; i++)
            {
                ((Data_Item)LED_Outputs[i]).Set_Ref_Logbuffer(ref LogBuffer);
            }

            // Internal channels get the LogBuffer reference whether they were logged or not, as do
            // the other collections in these loops.
            for (int i = 0; i < INT_Channels.Count; i++)
            {
                ((Data_Item)INT_Channels[i]).Set_Ref_Logbuffer(ref LogBuffer);
            }

            for (int i = 0; i < FREQ_Inputs.Count; i++)
            {
                ((Data_Item)FREQ_Inputs[i]).Set_Ref_Logbuffer(ref LogBuffer);
            }


            for (int i = 0; i < MATH_Channels.Count; i++)
            {
                ((Data_Item)MATH_Channels[i]).Set_Ref_Logbuffer(ref LogBuffer);
            }

            for (int i = 0; i < FLAGS_Custom.Count; i++)
            {
                ((Data_Item)FLAGS_Custom[i]).Set_Ref_Logbuffer(ref LogBuffer);
            }

            for (int i = 0; i < ALARMS_Custom.Count; i++)
            {
                ((Data_Item)ALARMS_Custom[i]).Set_Ref_Logbuffer(ref LogBuffer);
            }


            // Each CAN bus holds the same LogBuffer list object, and its transmit items also get
            // the reference. Receive items get it only if they were added to LogBuffer, through
            // the loop over LogBuffer above.
            for (int i = 0; i < CAN_Buses.Count; i++)
            {

                CAN_Protocol this_bus = (CAN_Protocol)CAN_Buses[i];
                // A plain assignment, so the bus sees later changes to this list object until the
                // next compile replaces LogBuffer's contents.
                this_bus.refLogBuffer = LogBuffer;

                for (int j = 0; j < this_bus.tx_list.Count; j++)
                {
                    this_bus.tx_list[j].Set_Ref_Logbuffer(ref LogBuffer);
                }
            }

            // Only the first RS232 bus gets the LogBuffer reference.
            if (RS232_Buses.Count > 0)
            {
                ((RS232_Protocol)RS232_Buses[0]).refLogBuffer = LogBuffer;
            }



            // trim the labels
            for (int i = 0; i < LogBuffer.Count; i++)
            {
                ((Data_Item)LogBuffer[i]).label = ((Data_Item)LogBuffer[i]).label.Trim();
            }

            // The trim runs after all the label comparisons and label list copies above. Those
            // steps used the untrimmed text.
            for (int i = 0; i < FlagBuffer.Count; i++)
            {
                ((Data_Item)FlagBuffer[i]).label = ((Data_Item)FlagBuffer[i]).label.Trim();
            }


            // need to update multi purpose terminals based on mode of operation of terminals
            // plus refresh the operating ranges of all the device settings
            Update_Terminal_Settings();

            // The count of logged channels, not of reference slots. For the A, B, C example it
            // returns 3, while four slots are used.
            return LogBuffer.Count;
        }


    }

}
