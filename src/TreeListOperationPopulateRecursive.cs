/*
 * Fills the value cells of a DevExpress TreeList that sets a loaded configuration side by side
 * with an optional comparison configuration. The constructor stores the primary configuration, and
 * Execute then runs once per visited node. Each visit clears the DIFFERENT cell and the state
 * image, skips nodes that have children, and picks what to show from the node's NAME and, below
 * the root, its parent's NAME. DATA1 is filled from config and DATA2 from config.compare_config,
 * or with an empty string when there is none. CHANGED and DIFFERENT come from flags on the
 * configuration objects or from the out results of Valralio_Config_V2.CheckFrameForNameChange.
 */
using System;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Nodes;
using Valralio.SDM_V2;
using Valralio.SDM_V2.DataTypes;
using System.Linq;

/// <summary>
/// A TreeListOperation whose Execute writes into the cells of each node it is handed. Every lookup
/// goes through the single config reference, so one instance reflects one configuration pair.
/// </summary>
internal sealed class TreeListOperationPopulateRecursive : TreeListOperation
{
    /// <summary>
    /// Out target for CheckFrameForNameChange. It is reused across nodes and calls, and it holds
    /// only the result of the latest call.
    /// </summary>
    private bool changed;
    private bool different;
    /// <summary>
    /// Out target for the summary text from CheckFrameForNameChange. The comparison call writes
    /// over it after DATA1 has been set, so each node reads it right after the call that produced
    /// it.
    /// </summary>
    private string info = "";
    /// <summary>
    /// Primary configuration set by the constructor. Its compare_config member, when not null,
    /// supplies every DATA2 value.
    /// </summary>
    private Valralio_Config_V2 config;
    public TreeListOperationPopulateRecursive(Valralio_Config_V2 config) => this.config = config;

    /// <summary>
    /// Populates one node. Nodes with children return early, so only leaves get DATA values.
    /// Root-level leaves are handled by the first block, and deeper leaves by the switch on their
    /// own NAME.
    /// </summary>
    public override void Execute(TreeListNode node)
    {
      // Runs before the HasChildren check, so parent nodes also have DIFFERENT cleared and their
      // state image removed. Branches that never set DIFFERENT (the RS232 and LIN receive lists,
      // unknown names) therefore show false. CHANGED is not reset here and keeps whatever it held
      // until a branch writes it.
      node.SetValue("DIFFERENT", false);
      node.StateImageIndex = -1;
      // Group nodes stop here with DIFFERENT already cleared and their DATA cells left as they
      // were.
      if (node.HasChildren)
        return;
      // A leaf with no parent is a top-level entry. Only Buffers, Flags and CAN_Frames are filled,
      // and any other root name falls through to the return with just the reset from above.
      if (node.ParentNode == null)
      {
        string s1 = (string) node.GetValue("NAME");
        // Buffers shows a used-versus-size pair for each side. Example: if
        // Get_Data_Channels_Buffer_Length_Bytes returns 200 and DEV_data_buffer_size is 512, DATA1
        // reads "100 bytes of 512", because the length is halved before formatting.
        if (s1 == "Buffers")
        {
          int num2 = Valralio_Config_V2.Get_Data_Channels_Buffer_Length_Bytes(this.config) / 2;
          node.SetValue("DATA1", num2.ToString() + " bytes of " + this.config.DEV_data_buffer_size.ToString());
          // With a comparison config, the same halved length and size are built from it for DATA2,
          // and the method returns at once. The empty-DATA2 line below runs only when there is no
          // comparison.
          if (this.config.compare_config != null)
          {
            int bufferLengthBytes = Valralio_Config_V2.Get_Data_Channels_Buffer_Length_Bytes(this.config.compare_config) / 2;
            node.SetValue("DATA2", bufferLengthBytes.ToString() + " bytes of " + this.config.compare_config.DEV_data_buffer_size.ToString());
            return;
          }
          node.SetValue("DATA2", "");
        }
        else if (s1 == "Flags")
        {
          // Flags uses the FlagBuffer element count directly, with no halving. For example, 24
          // entries and a DEV_flag_buffer_size of 64 give "24 bytes of 64".
          node.SetValue("DATA1", this.config.FlagBuffer.Count.ToString() + " bytes of " + this.config.DEV_flag_buffer_size.ToString());
          if (this.config.compare_config != null)
          {
            node.SetValue("DATA2", this.config.compare_config.FlagBuffer.Count.ToString() + " bytes of " + this.config.compare_config.DEV_flag_buffer_size.ToString());
            return;
          }
          node.SetValue("DATA2", "");
        }
        else if (s1 == "CAN_Frames")
        {
          // Builds DATA1 by turning each Notes entry into a string with new string(...). A newline
          // goes between entries but not after the last. An empty Notes list leaves DATA1 as an
          // empty string.
          string str = "";
          for (int index = 0; index < this.config.Notes.Count; ++index)
          {
            // The index check adds the newline only before the last entry. Example: two entries
            // "A" and "B" give "A\nB", and a single entry gives just "A".
            if (index < this.config.Notes.Count - 1)
              str = str + new string(this.config.Notes[index]) + "\n";
            else
              str += new string(this.config.Notes[index]);
          }
          node.SetValue("DATA1", str);
          // CHANGED is only ever set to true here. When Notes_Changed is false, the cell keeps its
          // earlier value because nothing writes false.
          if (this.config.Notes_Changed)
            node.SetValue("CHANGED", true);
          if (this.config.compare_config != null)
          {
            // For the comparison, both sides are joined with no separator. With entries "A" and
            // "B" on both sides, strA and strB are both "AB", so DIFFERENT stays false. DATA2
            // shows this separator-free text, not the newline form used for DATA1.
            string strA = "";
            for (int index = 0; index < this.config.Notes.Count; ++index)
              strA += new string(this.config.Notes[index]);
            string strB = "";
            for (int index = 0; index < this.config.compare_config.Notes.Count; ++index)
              strB += new string(this.config.compare_config.Notes[index]);
            node.SetValue("DATA2", strB);
            // Ordinal string comparison: any difference in content or entry split that changes the
            // joined text sets DIFFERENT to true. Equal text keeps the false written at the top.
            if (strA != strB)
              node.SetValue("DIFFERENT", true);
          }
          else
            node.SetValue("DATA2", "");
        }
        return;
      }

      // From here on the node has a parent, and its own NAME selects the case. Names matching no
      // case leave the node with only the reset values.
      string s2 = node.GetValue("NAME") as string;
      switch (s2)
      {
        case "CAN_Devices":
        {
          // The parent's NAME picks the bus index: CAN_Bus_0 maps to CAN_Buses[0] and CAN_Bus_1 to
          // CAN_Buses[1]. Any other parent name leaves the node untouched.
          string str13 = node.ParentNode.GetValue("NAME") as string;
          if (str13 == "CAN_Bus_0")
          {
            // The primary CAN_Buses list is indexed without a count check and cast to
            // CAN_Protocol. So a config that shows a CAN_Bus_0 or CAN_Bus_1 node must hold a
            // CAN_Protocol at that index.
            node.SetValue("DATA1", ((CAN_Protocol)this.config.CAN_Buses[0]).Get_Can_Devices_Info());
            // The comparison side is guarded by both a null check and a count check, so a
            // comparison config with fewer buses gives an empty DATA2 instead of an index error.
            if (this.config.compare_config != null && this.config.compare_config.CAN_Buses.Count > 0)
              node.SetValue("DATA2", ((CAN_Protocol)this.config.compare_config.CAN_Buses[0]).Get_Can_Devices_Info());
            else
              node.SetValue("DATA2", "");
          }
          else if (str13 == "CAN_Bus_1")
          {
            node.SetValue("DATA1", ((CAN_Protocol)this.config.CAN_Buses[1]).Get_Can_Devices_Info());
            if (this.config.compare_config != null && this.config.compare_config.CAN_Buses.Count > 1)
              node.SetValue("DATA2", ((CAN_Protocol)this.config.compare_config.CAN_Buses[1]).Get_Can_Devices_Info());
            else
              node.SetValue("DATA2", "");
          }
          break;
        }
        case "Hardware":
        {
          // Hardware nodes exist under four parents (two CAN buses, one RS232 bus and one LIN
          // bus), each read from the matching bus list at the index shown. The steps are the same
          // on every branch: CHANGED, DATA1 from INFO, Evaluate_Difference, then DIFFERENT.
          string parentName = node.ParentNode.GetValue("NAME") as string;
          if (parentName == "CAN_Bus_0")
          {
            node.SetValue("CHANGED", ((CAN_Protocol)this.config.CAN_Buses[0]).hardware.CHANGED);
            node.SetValue("DATA1", ((CAN_Protocol)this.config.CAN_Buses[0]).hardware.INFO);
            ((CAN_Protocol)this.config.CAN_Buses[0]).hardware.Evaluate_Difference();
            // DIFFERENT is read only after Evaluate_Difference has been called on the same
            // hardware object, so the cell gets the value as it stands after that call. Moving
            // this read above the call would change what is shown.
            node.SetValue("DIFFERENT", ((CAN_Protocol)this.config.CAN_Buses[0]).hardware.DIFFERENT);
            if (this.config.compare_config != null && this.config.compare_config.CAN_Buses.Count > 0)
              node.SetValue("DATA2", ((CAN_Protocol)this.config.compare_config.CAN_Buses[0]).hardware.INFO);
            else
              node.SetValue("DATA2", "");
          }
          else if (parentName == "CAN_Bus_1")
          {
            node.SetValue("CHANGED", ((CAN_Protocol)this.config.CAN_Buses[1]).hardware.CHANGED);
            node.SetValue("DATA1", ((CAN_Protocol)this.config.CAN_Buses[1]).hardware.INFO);
            ((CAN_Protocol)this.config.CAN_Buses[1]).hardware.Evaluate_Difference();
            node.SetValue("DIFFERENT", ((CAN_Protocol)this.config.CAN_Buses[1]).hardware.DIFFERENT);
            if (this.config.compare_config != null && this.config.compare_config.CAN_Buses.Count > 1)
              node.SetValue("DATA2", ((CAN_Protocol)this.config.compare_config.CAN_Buses[1]).hardware.INFO);
            else
              node.SetValue("DATA2", "");
          }
          else if (parentName == "RS232_Bus_0")
          {
            // Same sequence for the first RS232 bus. Both config.RS232_Buses[0] and its comparison
            // counterpart are cast to RS232_Protocol, and only the comparison side is
            // count-checked.
            node.SetValue("CHANGED", ((RS232_Protocol)this.config.RS232_Buses[0]).hardware.CHANGED);
            node.SetValue("DATA1", ((RS232_Protocol)this.config.RS232_Buses[0]).hardware.INFO);
            ((RS232_Protocol)this.config.RS232_Buses[0]).hardware.Evaluate_Difference();
            node.SetValue("DIFFERENT", ((RS232_Protocol)this.config.RS232_Buses[0]).hardware.DIFFERENT);
            if (this.config.compare_config != null && this.config.compare_config.RS232_Buses.Count > 0)
              node.SetValue("DATA2", ((RS232_Protocol)this.config.compare_config.RS232_Buses[0]).hardware.INFO);
            else
              node.SetValue("DATA2", "");
          }
          else if (parentName == "LIN_Bus_0")
          {
            // Same sequence for the first LIN bus, cast to LIN_Protocol. An empty primary
            // LIN_Buses list would throw on this index.
            node.SetValue("CHANGED", ((LIN_Protocol)this.config.LIN_Buses[0]).hardware.CHANGED);
            node.SetValue("DATA1", ((LIN_Protocol)this.config.LIN_Buses[0]).hardware.INFO);
            ((LIN_Protocol)this.config.LIN_Buses[0]).hardware.Evaluate_Difference();
            node.SetValue("DIFFERENT", ((LIN_Protocol)this.config.LIN_Buses[0]).hardware.DIFFERENT);
            if (this.config.compare_config != null && this.config.compare_config.LIN_Buses.Count > 0)
              node.SetValue("DATA2", ((LIN_Protocol)this.config.compare_config.LIN_Buses[0]).hardware.INFO);
            else
              node.SetValue("DATA2", "");
          }
          break;
        }
        case "CAN_Tx_Frames":
        {
          // Transmit lists are shown only for the two CAN buses. Any other parent name leaves the
          // node with its reset values.
          string str12 = node.ParentNode.GetValue("NAME") as string;
          if (str12 == "CAN_Bus_0")
          {
            // Any returns true if at least one transmit entry has CHANGED set. An empty tx_list
            // gives false.
            node.SetValue("CHANGED", ((CAN_Protocol)this.config.CAN_Buses[0]).tx_list.Any(n => n.CHANGED));
            // DATA1 lists each entry's ID_hex.ToString() joined with commas in list order. Entries
            // rendering as "100" and "1A0" give "100,1A0", and an empty list gives "".
            node.SetValue("DATA1", string.Join(",", ((CAN_Protocol)this.config.CAN_Buses[0]).tx_list.Select(n => n.ID_hex.ToString())));
            if (this.config.compare_config != null && this.config.compare_config.CAN_Buses.Count > 0)
              node.SetValue("DATA2", string.Join(",", ((CAN_Protocol)this.config.compare_config.CAN_Buses[0]).tx_list.Select(n => n.ID_hex.ToString())));
            else
              node.SetValue("DATA2", "");
          }
          else if (str12 == "CAN_Bus_1")
          {
            // Same as bus 0 but on index 1. DIFFERENT is never set for transmit lists, so it stays
            // false from the reset.
            node.SetValue("CHANGED", ((CAN_Protocol)this.config.CAN_Buses[1]).tx_list.Any(n => n.CHANGED));
            node.SetValue("DATA1", string.Join(",", ((CAN_Protocol)this.config.CAN_Buses[1]).tx_list.Select(n => n.ID_hex.ToString())));
            if (this.config.compare_config != null && this.config.compare_config.CAN_Buses.Count > 1)
              node.SetValue("DATA2", string.Join(",", ((CAN_Protocol)this.config.compare_config.CAN_Buses[1]).tx_list.Select(n => n.ID_hex.ToString())));
            else
              node.SetValue("DATA2", "");
          }
          break;
        }
        case "CAN_Rx_Frames":
        {
          // Receive lists are handled for both CAN buses, RS232_Bus_0 and LIN_Bus_0. Only the CAN
          // branches compute DIFFERENT.
          string str14 = node.ParentNode.GetValue("NAME") as string;
          if (str14 == "CAN_Bus_0")
          {
            node.SetValue("CHANGED", ((CAN_Protocol)this.config.CAN_Buses[0]).rx_list.Any(n => n.CHANGED));
            // DATA1 shows only how many entries are in the receive list, e.g. "3" for three
            // entries, not their contents.
            node.SetValue("DATA1", ((CAN_Protocol)this.config.CAN_Buses[0]).rx_list.Count.ToString());
            if (this.config.compare_config != null && this.config.compare_config.CAN_Buses.Count > 0)
              node.SetValue("DATA2", ((CAN_Protocol)this.config.compare_config.CAN_Buses[0]).rx_list.Count.ToString());
            else
              node.SetValue("DATA2", "");
            // Collects whether any receive entry differs. It starts false so an empty list leaves
            // DIFFERENT false.
            bool flag1 = false;
            // The loop does not stop at the first difference. Evaluate_Difference runs on every
            // entry before its DIFFERENT flag is checked, so each entry is evaluated on every
            // visit.
            for (int index = 0; index < ((CAN_Protocol)this.config.CAN_Buses[0]).rx_list.Count; ++index)
            {
              ((CAN_Protocol)this.config.CAN_Buses[0]).rx_list[index].Evaluate_Difference();
              if (((CAN_Protocol)this.config.CAN_Buses[0]).rx_list[index].DIFFERENT)
                flag1 = true;
            }
            node.SetValue("DIFFERENT", flag1);
          }
          else if (str14 == "CAN_Bus_1")
          {
            node.SetValue("CHANGED", ((CAN_Protocol)this.config.CAN_Buses[1]).rx_list.Any(n => n.CHANGED));
            node.SetValue("DATA1", ((CAN_Protocol)this.config.CAN_Buses[1]).rx_list.Count.ToString());
            if (this.config.compare_config != null && this.config.compare_config.CAN_Buses.Count > 1)
              node.SetValue("DATA2", ((CAN_Protocol)this.config.compare_config.CAN_Buses[1]).rx_list.Count.ToString());
            else
              node.SetValue("DATA2", "");
            bool flag2 = false;
            for (int index = 0; index < ((CAN_Protocol)this.config.CAN_Buses[1]).rx_list.Count; ++index)
            {
              ((CAN_Protocol)this.config.CAN_Buses[1]).rx_list[index].Evaluate_Difference();
              if (((CAN_Protocol)this.config.CAN_Buses[1]).rx_list[index].DIFFERENT)
                flag2 = true;
            }
            node.SetValue("DIFFERENT", flag2);
          }
          else if (str14 == "RS232_Bus_0")
          {
            // RS232 and LIN receive lists set CHANGED and the counts, but no DIFFERENT value, so
            // that cell keeps the false written at the start of Execute.
            node.SetValue("CHANGED", ((RS232_Protocol)this.config.RS232_Buses[0]).rx_list.Any(n => n.CHANGED));
            node.SetValue("DATA1", ((RS232_Protocol)this.config.RS232_Buses[0]).rx_list.Count.ToString());
            if (this.config.compare_config != null && this.config.compare_config.RS232_Buses.Count > 0)
              node.SetValue("DATA2", ((RS232_Protocol)this.config.compare_config.RS232_Buses[0]).rx_list.Count.ToString());
            else
              node.SetValue("DATA2", "");
          }
          else if (str14 == "LIN_Bus_0")
          {
            node.SetValue("CHANGED", ((LIN_Protocol)this.config.LIN_Buses[0]).rx_list.Any(n => n.CHANGED));
            node.SetValue("DATA1", ((LIN_Protocol)this.config.LIN_Buses[0]).rx_list.Count.ToString());
            if (this.config.compare_config != null && this.config.compare_config.LIN_Buses.Count > 0)
              node.SetValue("DATA2", ((LIN_Protocol)this.config.compare_config.LIN_Buses[0]).rx_list.Count.ToString());
            else
              node.SetValue("DATA2", "");
          }
          break;
        }
        // From here each case maps the node name to one config collection (here AN_Inputs). It
        // passes that collection with true to CheckFrameForNameChange and copies the out results
        // into DATA1, CHANGED and DIFFERENT.
        case "Land_Classification":
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.AN_Inputs, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          // For the comparison, only the info text is used. The changed and different values from
          // this second call overwrite the fields, but they are not written to the node.
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.AN_Inputs, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "Tilt_Classification":
          // Tilt_Classification reads DI_Inputs, using the same two-call pattern: the primary
          // result fills three cells, the comparison result fills DATA2.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.DI_Inputs, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.DI_Inputs, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "Frequency_Inputs":
          // Frequency_Inputs reads FREQ_Inputs. The break inside the comparison block skips the
          // empty-DATA2 line below.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.FREQ_Inputs, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.FREQ_Inputs, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "Output_Configuration":
          // Output_Configuration reads AUX_Outputs with the same pattern.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.AUX_Outputs, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.AUX_Outputs, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "LED_Outputs":
          // LED_Outputs reads the collection of the same name.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.LED_Outputs, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.LED_Outputs, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "Internal_Timers":
          // Internal_Timers reads INT_Channels.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.INT_Channels, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.INT_Channels, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "USER_Bitfields":
          // USER_Bitfields reads the collection of the same name.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.USER_Bitfields, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.USER_Bitfields, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "USER_Counters":
          // USER_Counters reads the collection of the same name.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.USER_Counters, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.USER_Counters, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "PRESERVED_Channels":
          // PRESERVED_Channels reads the collection of the same name.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.PRESERVED_Channels, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.PRESERVED_Channels, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "MATH_Channels":
          // MATH_Channels reads the collection of the same name.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.MATH_Channels, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.MATH_Channels, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "MATH_2D_Tables":
          // MATH_2D_Tables reads the collection of the same name.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.MATH_2D_Tables, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.MATH_2D_Tables, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "MATH_3D_Tables":
          // MATH_3D_Tables reads the collection of the same name.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.MATH_3D_Tables, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.MATH_3D_Tables, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "FLAGS_User":
          // FLAGS_User reads the collection of the same name.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.FLAGS_User, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.FLAGS_User, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "Tx_Frames":
          // Tx_Frames reads ACTIONS, not a frame list. This is separate from the CAN_Tx_Frames
          // case above, which reads tx_list on a bus.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.ACTIONS, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.ACTIONS, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
        case "Tracks":
          // Tracks reads TRACKS. As in every case in this group, DATA2 is empty when
          // compare_config is null.
          Valralio_Config_V2.CheckFrameForNameChange(this.config, this.config.TRACKS, out this.info, true, out this.changed, out this.different);
          node.SetValue("DATA1", this.info);
          node.SetValue("CHANGED", this.changed);
          node.SetValue("DIFFERENT", this.different);
          if (this.config.compare_config != null)
          {
            Valralio_Config_V2.CheckFrameForNameChange(this.config.compare_config, this.config.compare_config.TRACKS, out this.info, true, out this.changed, out this.different);
            node.SetValue("DATA2", this.info);
            break;
          }
          node.SetValue("DATA2", "");
          break;
      }
    }
}
