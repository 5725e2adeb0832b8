/*
 * Converts a device configuration to and from its stored forms. The Decode_ helpers each clear one
 * list and refill it from a byte array, starting at a given offset. The FlexCfg entry helpers
 * write and read seven-byte directory records made of a type, a count and an address. Saving
 * exports the configuration to an array, lets the user pick a target file from a list or a save
 * dialog, and writes the bytes encrypted with the shared bfo key. Loading decrypts a file into
 * memory and checks a three-byte header to choose between the current format and the older V1
 * format; V1 files are turned into a new V2 configuration by copying settings across and showing a
 * report.
 */
using DevExpress.XtraRichEdit.API.Native;
using Valralio.SDM_V2.DataTypes;
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using Valralio.SDM_V2.COMMS;
using Valralio.SDM_V2.Display_Pages;
using Valralio.SDM_V2.MediaItems;
using Valralio.Shared;
using nb;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;

namespace Valralio.SDM_V2
{
  public partial class Valralio_Config_V2
  {
    /// <summary>
    /// Refills USER_Bitfields from consecutive records in data. Each record is copied into a buffer
    /// of the full Size_Bytes length before it is decoded. Entries at or beyond DEV_max_bitfields
    /// are neither added nor consumed, so offset stops advancing for them.
    /// </summary>
    private void Decode_User_Bitfields(byte[] data, int offset, int count)
    {
      // Clearing first means a count of zero leaves the list empty.
      this.USER_Bitfields.Clear();
      int index = 0;
      while (index < count)
      {
        if (index < this.DEV_max_bitfields)
        {
          USER_Bitfield bitfield = new USER_Bitfield(this);
          byte[] buffer = new byte[((Byte_To_From) bitfield).Size_Bytes()];
          Array.Copy(data, offset, buffer, 0, buffer.Length);
          // When bit 1 of the record's first byte is clear, only 70 bytes are consumed from the
          // stream and the rest of the buffer is zeroed. For example, with a Size_Bytes of 100 the
          // offset moves by 70 and bytes 70 to 99 are set to zero, so bytes that belong to the
          // next record never reach Set_from_Bytes.
          if ((buffer[0] & 2) == 0)
          {
            offset += 70;
            for (int pos = 70; pos < buffer.Length; ++pos)
              buffer[pos] = (byte) 0;
          }
          else
            offset += buffer.Length;
          ((Byte_To_From) bitfield).Set_from_Bytes(buffer);
          this.USER_Bitfields.Add((object) bitfield);
        }
        ++index;
      }
    }

    /// <summary>
    /// Follows the same pattern as Decode_User_Bitfields but without the short form. Each counter
    /// takes exactly Size_Bytes bytes, and entries past DEV_max_user_counters are skipped without
    /// moving offset.
    /// </summary>
    private void Decode_User_Counters(byte[] data, int offset, int count)
    {
      this.USER_Counters.Clear();
      int index = 0;
      while (index < count)
      {
        if (index < this.DEV_max_user_counters)
        {
          USER_Counter counter = new USER_Counter(this);
          byte[] buffer = new byte[((Byte_To_From) counter).Size_Bytes()];
          Array.Copy(data, offset, buffer, 0, buffer.Length);
          ((Byte_To_From) counter).Set_from_Bytes(buffer);
          this.USER_Counters.Add((object) counter);
          offset += buffer.Length;
        }
        ++index;
      }
    }

    /// <summary>
    /// Each name occupies DEV_max_label_length bytes, one byte per character widened to char. NUL
    /// characters become spaces and the result is trimmed, so with a length of 8, the bytes "RPM"
    /// followed by five zeros give "RPM". A NUL between letters stays in the name as a space.
    /// </summary>
    private void Decode_Channel_Names(byte[] data, int offset, int count)
    {
      this.channel_names.Clear();
      int index = 0;
      while (index < count)
      {
        char[] label = new char[this.DEV_max_label_length];
        for (int pos = 0; pos < label.Length; ++pos)
          label[pos] = (char) nb.ByteAccessHelper.GetByteFromByteArray(data, offset + pos);
        string name = new string(label);
        name = name.Replace(char.MinValue, ' ').Trim();
        this.channel_names.Add(name);
        offset += this.DEV_max_label_length;
        ++index;
      }
    }

    /// <summary>
    /// Reads flag names with the same fixed-width, NUL-trimmed layout as Decode_Channel_Names.
    /// </summary>
    private void Decode_Flag_Names(byte[] data, int offset, int count)
    {
      this.flag_names.Clear();
      int index = 0;
      while (index < count)
      {
        char[] label = new char[this.DEV_max_label_length];
        for (int pos = 0; pos < label.Length; ++pos)
          label[pos] = (char) nb.ByteAccessHelper.GetByteFromByteArray(data, offset + pos);
        string name = new string(label);
        name = name.Replace(char.MinValue, ' ').Trim();
        this.flag_names.Add(name);
        offset += this.DEV_max_label_length;
        ++index;
      }
    }

    /// <summary>
    /// Reads count 16-bit values packed two bytes apart, starting at offset; for a count of 3 it
    /// reads at offset, offset+2 and offset+4. Unlike the object decoders, no device maximum limits
    /// count here.
    /// </summary>
    private void Decode_Flag_Ref_Sources(byte[] data, int offset, int count)
    {
      this.flag_ref_sources.Clear();
      int index = 0;
      while (index < count)
      {
        ushort source = nb.ByteAccessHelper.GetUInt16FromByteArray(data, offset + index * 2);
        this.flag_ref_sources.Add(source);
        ++index;
      }
    }

    /// <summary>
    /// Uses the same two-byte layout as Decode_Flag_Ref_Sources, filling flag_masks instead.
    /// </summary>
    private void Decode_Flag_Masks(byte[] data, int offset, int count)
    {
      this.flag_masks.Clear();
      int index = 0;
      while (index < count)
      {
        ushort mask = nb.ByteAccessHelper.GetUInt16FromByteArray(data, offset + index * 2);
        this.flag_masks.Add(mask);
        ++index;
      }
    }

    /// <summary>
    /// Same pattern as Decode_User_Counters, limited by DEV_max_engine_log_items; skipped entries
    /// do not move offset.
    /// </summary>
    private void Decode_Engine_Log_Items(byte[] data, int offset, int count)
    {
      this.ENGLOG_Items.Clear();
      int index = 0;
      while (index < count)
      {
        if (index < this.DEV_max_engine_log_items)
        {
          ENGINE_LOG_Item item = new ENGINE_LOG_Item(this);
          byte[] buffer = new byte[((Byte_To_From) item).Size_Bytes()];
          Array.Copy(data, offset, buffer, 0, buffer.Length);
          ((Byte_To_From) item).Set_from_Bytes(buffer);
          this.ENGLOG_Items.Add((object) item);
          offset += buffer.Length;
        }
        ++index;
      }
    }

    /// <summary>
    /// Each library entry is 32 bytes, so a count of 5 needs 160 bytes from offset. When fewer
    /// bytes remain, the user is warned and media_lib is left unchanged. Otherwise only that slice,
    /// not the whole array, is handed to media_lib.
    /// </summary>
    private void Decode_User_Media_Library(byte[] data, int offset, int count)
    {
      int length = count * 32;
      byte[] buffer = new byte[length];
      if (data.Length - offset >= length)
      {
        Array.Copy(data, offset, buffer, 0, count * 32);
        this.media_lib.Decode_User_Media_Library(buffer);
      }
      else
        MBox.WarningMessage("Failed to decode User media library", "Decoding user library");
    }

    /// <summary>
    /// Writes one directory record: the type byte, the count as 16 bits and the address as 32 bits,
    /// in the order Read_FlexCfg_Entry expects. A record with a count of zero or less, or an offset
    /// outside the checked range, is not written and offset keeps its value, so the caller's next
    /// record lands in the same place.
    /// </summary>
    private static void Write_FlexCfg_Entry(byte[] data, ref int offset, Valralio_Config_V2.CFGTYP entry_type, int entry_count, int entry_address)
    {
      if (entry_count > 0 && offset >= 0 && offset < data.Length - 3)
      {
        // The setters take offset by reference, so the three fields follow one another in the
        // array.
        ByteAccessHelper.SetByteInByteArray(data, ref offset, (byte) entry_type);
        ByteAccessHelper.SetUInt16InByteArray(data, ref offset, (ushort) entry_count);
        ByteAccessHelper.SetUInt32InByteArray(data, ref offset, (uint) entry_address);
      }
    }

    /// <summary>
    /// Reads a record written by Write_FlexCfg_Entry: the type at offset, the count at offset+1 and
    /// the address at offset+3. The unsigned address is cast to int, so values above int.MaxValue
    /// come back negative.
    /// </summary>
    private static void Read_FlexCfg_Entry(
      byte[] data,
      int offset,
      out byte entry_type,
      out ushort entry_count,
      out int entry_address)
    {
      byte type = nb.ByteAccessHelper.GetByteFromByteArray(data, offset);
      entry_type = type;
      entry_count = nb.ByteAccessHelper.GetUInt16FromByteArray(data, offset + 1);
      entry_address = (int) nb.ByteAccessHelper.GetUInt32FromByteArray(data, offset + 3);
    }

    /// <summary>
    /// Returns 0 when the file was written and 1 otherwise, including when the user cancels or the
    /// write throws. When output_file_full_path is given no dialog is shown; when it is null the
    /// user chooses a target. On success configName holds the file name that was written.
    /// </summary>
    public static int Save_Encrypted_Configuration_To_File(
      Valralio_Config_V2 cfg_to_save,
      string output_file_full_path,
      out string configName)
    {
      configName = "";
      string path = "[not valid]";
      // The export happens before any dialog, so it runs even when the user then cancels.
      byte[] _binData = cfg_to_save.FlexCfg_Export_Config_to_Array(true);
      bool useFileDialog = false;
      bool saveRequested = false;
      if (output_file_full_path == null)
      {
        // The choice list is only offered when the configuration already remembers a file name;
        // otherwise the save dialog opens directly.
        if (cfg_to_save.device_id.config_fullfilename != "")
        {
          SelectFromList selectFromList = new SelectFromList();
          bool fileExists = File.Exists(cfg_to_save.device_id.config_fullfilename);
          Path.GetFileName(cfg_to_save.device_id.config_fullfilename);
          // GetNextFileName can return an empty string. The "Save as new" choice is then not
          // offered.
          string nextFileName = Valralio_Config_V2.GetNextFileName(cfg_to_save.device_id.config_fullfilename);
          string configFileName = nextFileName != "" ? Valralio_Config_V2.GetConfigFileName(nextFileName) : "";
          selectFromList.Set_Title("Save configuration to file");
          // "Save to:" is offered only when the remembered file still exists on disk.
          if (fileExists)
          {
            string configFileName2 = Valralio_Config_V2.GetConfigFileName(cfg_to_save.device_id.config_fullfilename);
            selectFromList.Add("Save to: " + configFileName2);
          }
          if (nextFileName != "")
            selectFromList.Add("Save as new: " + configFileName);
          selectFromList.Add("cancel");
          // The list starts on its first entry: "Save to:" when the file exists, otherwise "Save
          // as new:", or "cancel" if neither was added.
          selectFromList.initial_selected_index = 0;
          selectFromList.return_initial_index_on_escape = false;
          selectFromList.filtering_enabled = false;
          selectFromList.position_center_screen = true;
          selectFromList.fontsizedelta = 2;
          ((Form) selectFromList).ShowDialog();
          // The choice is recognised by the prefix of the chosen text, so these prefixes must
          // match the strings added above. Picking "cancel" falls back to the save dialog rather
          // than aborting. Any other result leaves saveRequested false, and the method returns 1.
          if (selectFromList.result_string.StartsWith("Save to: "))
          {
            path = cfg_to_save.device_id.config_fullfilename;
            saveRequested = true;
          }
          else if (selectFromList.result_string.StartsWith("Save as new: "))
          {
            path = nextFileName;
            saveRequested = true;
          }
          else if (selectFromList.result_string.StartsWith("cancel"))
            useFileDialog = true;
        }
        else
          useFileDialog = true;
        // Reached both when no file name is remembered and when "cancel" was picked in the list.
        if (useFileDialog)
        {
          SaveFileDialog saveFileDialog = new SaveFileDialog();
          saveFileDialog.DefaultExt = "esav";
          saveFileDialog.Filter = "enc dat files (*.esav)|*.esav";
          saveFileDialog.FilterIndex = 0;
          saveFileDialog.RestoreDirectory = false;
          // Closing the dialog without OK leaves saveRequested false.
          if (saveFileDialog.ShowDialog() == DialogResult.OK)
          {
            configName = Path.GetFileName(saveFileDialog.FileName);
            path = saveFileDialog.FileName;
            saveRequested = true;
          }
        }
      }
      else
      {
        path = output_file_full_path;
        saveRequested = true;
      }
      if (saveRequested)
      {
        try
        {
          if (configName != null)
          {
            // The exported bytes go through a memory stream into EncryptFileInMemory, which is
            // given path as its target and the shared bfo key. The stream is emptied afterwards.
            MemoryStream memoryStream = new MemoryStream();
            memoryStream.Write(_binData, 0, _binData.Length);
            nb.CryptoHelp.EncryptFileInMemory(memoryStream, path, Valralio_Config_V2.bfo);
            memoryStream.SetLength(0L);
            // Only after the write returns are the changed flags reset and the path remembered. A
            // save that throws therefore keeps the configuration marked as changed and keeps its
            // previous file name.
            cfg_to_save.Reset_Data_Config_Changed_Flags();
            cfg_to_save.device_id.config_fullfilename = path;
            configName = Path.GetFileName(path);
            return 0;
          }
        }
        catch (Exception ex)
        {
          // After the message, control falls through to return 1.
          MBox.ShowMessage("Failed to save file", "Unable to save file: " + ex.Message, 0, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBeepSound.Hand);
        }
      }
      return 1;
    }

    /// <summary>
    /// Builds the next versioned .esav name from filename, replacing any extension. "pump.esav"
    /// gives "pump_v00.esav", "settings.bak" gives "settings_v00.esav", and "pump_v07.esav" gives
    /// "pump_v08.esav". "pump_v99.esav" gives "" because version 99 cannot be raised. An empty
    /// result is also returned when the last dot is at a position below 4.
    /// </summary>
    private static string GetNextFileName(string filename)
    {
      int dotIndex = filename.LastIndexOf('.');
      if (dotIndex < 4)
        return "";
      string path2 = filename.Substring(0, dotIndex);
      // The base name must end in an underscore, a lowercase v and two digits. "pump_V07" or
      // "pump_v7" does not match, so "_v00" is appended instead; for example, "pump_V07" becomes
      // "pump_V07_v00.esav".
      if (path2.Length >= 4 && path2.ToCharArray()[path2.Length - 4] == '_' && path2.ToCharArray()[path2.Length - 3] == 'v' && char.IsDigit(path2.ToCharArray()[path2.Length - 2]) && char.IsDigit(path2.ToCharArray()[path2.Length - 1]))
      {
        int version;
        if (int.TryParse(path2.Substring(path2.Length - 2, 2), out version) && version < 99)
          return path2.Substring(0, path2.Length - 4) + "_v" + (version + 1).ToString("00") + ".esav";
        return "";
      }
      path2 += "_v00.esav";
      return path2;
    }

    /// <summary>
    /// Formats a path for the choice list using only its parent folder's name. For example,
    /// "C:\cfg\pump.esav" gives "[folder] cfg [name]pump.esav", with no space after [name].
    /// </summary>
    private static string GetConfigFileName(string filename_with_path)
    {
      string name = Directory.GetParent(filename_with_path).Name;
      string fileName = Path.GetFileName(filename_with_path);
      return "[folder] " + name + " [name]" + fileName;
    }

    /// <summary>
    /// Returns a loaded configuration, or null when the location chooser yields undefined, the open
    /// dialog is not confirmed, or loading fails. Negative locx or locy makes the chooser use its
    /// constructor without a position.
    /// </summary>
    public static object Select_and_Load_Configuration_from_File(
      int locx,
      int locy,
      ref string last_config_open_location,
      ref string favorite_config_open_location,
      SplashScreenManager splashmanager)
    {
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.DefaultExt = "esav";
      openFileDialog.Filter = "enc dat files (*.esav)|*.esav";
      openFileDialog.FilterIndex = 0;
      Select_Config_Open_Location.FILE_LOCATION result;
      string str = Valralio_Config_V2.SelectConfigurationFilelocation(locx, locy, out result, ref last_config_open_location, ref favorite_config_open_location);
      if (result == Select_Config_Open_Location.FILE_LOCATION.undefined)
        return (object) null;
      // InitialDirectory can be empty, because SelectConfigurationFilelocation returns "" when the
      // chosen folder does not exist.
      openFileDialog.InitialDirectory = str;
      openFileDialog.Title = "Select configuration file to load ...";
      openFileDialog.RestoreDirectory = false;
      if (openFileDialog.ShowDialog() != DialogResult.OK)
        return (object) null;
      try
      {
        // Only these four choices update last_config_open_location; files picked under the default
        // or example folders leave it unchanged. Any exception here is swallowed, so a path error
        // does not stop the load.
        switch (result)
        {
          case Select_Config_Open_Location.FILE_LOCATION.desktop:
          case Select_Config_Open_Location.FILE_LOCATION.my_documents:
          case Select_Config_Open_Location.FILE_LOCATION.last_location:
          case Select_Config_Open_Location.FILE_LOCATION.favorite:
            string directoryName = Path.GetDirectoryName(openFileDialog.FileName);
            if (Directory.Exists(directoryName))
              last_config_open_location = directoryName;
            break;
        }
      }
      catch (Exception)
      {
      }
      // The wait form is shown before the load. Load_Configuration_from_File closes it only on the
      // V1 path, so on every other return it is still open.
      if (splashmanager != null)
      {
        if (!splashmanager.IsSplashFormVisible)
          splashmanager.ShowWaitForm();
        splashmanager.SetWaitFormCaption("Loading Configuration");
        splashmanager.SetWaitFormDescription("");
      }
      return Valralio_Config_V2.Load_Configuration_from_File(openFileDialog.FileName, splashmanager);
    }

    /// <summary>
    /// Returns a configuration object or null. A failed decryption, including one that throws,
    /// gives null with no message.
    /// </summary>
    public static object Load_Configuration_from_File(
      string filename,
      SplashScreenManager splashmanager)
    {
      bool flag = false;
      MemoryStream output_ms = new MemoryStream();
      try
      {
        if (Valralio_Config_V2.DecryptToMemory(filename, output_ms))
          flag = true;
      }
      catch (Exception)
      {
      }
      if (flag)
      {
        // The first 48 bytes are read as a header. When its first three bytes are 170, 85 and 170,
        // the file is in the current format. A 32-bit device code at byte 12 and a 16-bit variant
        // at byte 32 choose the configuration class through the factory. The whole decrypted
        // buffer, header included, is then passed to FlexCfg_Fill_Config_from_Array.
        byte[] bytearray = new byte[48];
        output_ms.Position = 0L;
        output_ms.Read(bytearray, 0, bytearray.Length);
        if ((int) bytearray[0] == 170 && (int) bytearray[1] == 85 && (int) bytearray[2] == 170)
        {
          uint deviceCode = nb.ByteAccessHelper.GetUInt32FromByteArray(bytearray, 12);
          ushort deviceVariant = nb.ByteAccessHelper.GetUInt16FromByteArray(bytearray, 32);
          object configuration = ValralioDevicesFactory.CreateValralioDeviceConfiguration(deviceCode, deviceVariant);
          // If the factory returns null or another type, no message is shown and null is returned.
          if (configuration != null && configuration is Valralio_Config_V2)
          {
            ((Valralio_Config_V2) configuration).FlexCfg_Fill_Config_from_Array(output_ms.ToArray());
            ((Valralio_Config_V2) configuration).device_id.config_source = Path.GetFileName(filename);
            ((Valralio_Config_V2) configuration).device_id.config_fullfilename = filename;
            return configuration;
          }
        }
        else
        {
          // Any other header is treated as a V1 file. The wait form is closed first because the
          // conversion shows its own message boxes and report.
          if (splashmanager != null && splashmanager.IsSplashFormVisible)
            splashmanager.CloseWaitForm();
          // A converted configuration records its source with a "v1 : " prefix but keeps the
          // original full path.
          object newobj = Valralio_Config_V2.ConvertCFGfromV1_to_V2(Valralio.SDM_V1.Valralio_Config.Get_V1_Configuration_From_File(output_ms));
          if (newobj != null && newobj is Valralio_Config_V2)
          {
            ((Valralio_Config_V2) newobj).device_id.config_source = "v1 : " + Path.GetFileName(filename);
            ((Valralio_Config_V2) newobj).device_id.config_fullfilename = filename;
            return newobj;
          }
          // Reached when the V1 reader or the conversion yields nothing usable.
          MBox.ErrorMessage("Failed to load configuration", "Unable to open specified configuration file.\r\nPossibly invalid file type.");
        }
      }
      return (object) null;
    }

    /// <summary>
    /// Builds a V2 configuration from a V1 one. Only device types 550 and 700 are converted; any
    /// other type gets an error message, and input that is not a V1 configuration returns null with
    /// no message. Lists are mostly paired by position, and V1 entries beyond what the new
    /// configuration holds are dropped.
    /// </summary>
    private static object ConvertCFGfromV1_to_V2(object config_v1)
    {
      Valralio.SDM_V1.Valralio_Config v1Config = config_v1 as Valralio.SDM_V1.Valralio_Config;
      if (v1Config != null)
      {
        Valralio_Config_V2 createdConfig = (Valralio_Config_V2) null;
        if (v1Config.device_type == 550)
          createdConfig = (Valralio_Config_V2) new SDM_550_Config_V2(0);
        else if (v1Config.device_type == 700)
          createdConfig = (Valralio_Config_V2) new SDM_700_Config_V2();
        if (createdConfig != null && createdConfig is Valralio_Config_V2)
        {
          MBox.WarningMessage("Configuration [v1 > v2] [conversion process]", "Configuration has been updated to Vs2 formatting.\r\n\r\nConversion performed using internal routines.", 14);
          Valralio_Config_V2 v2Config = createdConfig;
          string hardwareReport = "";
          string channelReport = "";
          string displayReport = "";
          foreach (char[] note in v1Config.Notes)
            v2Config.Notes.Add(note);
          hardwareReport += "</table>";
          // CAN buses are paired by index, and a V1 bus beyond v2Config.CAN_Buses.Count
          // contributes nothing. Hardware and the receive list are cloned. Each transmit message
          // whose enabled is 1 becomes a new CAN_TX_Message appended to the V2 bus's tx_list.
          for (int index = 0; index < v1Config.CAN_Buses.Count; ++index)
          {
            if (index < v2Config.CAN_Buses.Count)
            {
              ((CAN_Protocol) v2Config.CAN_Buses[index]).hardware.Clone_from_V1_Cfg(((Valralio.DataTypes_v1.CAN_Protocol) v1Config.CAN_Buses[index]).hardware);
              ((CAN_Protocol) v2Config.CAN_Buses[index]).Clone_Rx_List_From_V1((Valralio.DataTypes_v1.CAN_Protocol) v1Config.CAN_Buses[index]);
            }
            for (int index1 = 0; index1 < ((Valralio.DataTypes_v1.CAN_Protocol) v1Config.CAN_Buses[index]).tx_list.Count; ++index1)
            {
              if (index < v2Config.CAN_Buses.Count && ((Valralio.DataTypes_v1.CAN_Protocol) v1Config.CAN_Buses[index]).tx_list[index1].enabled == (byte) 1)
              {
                CAN_TX_Message canTxMessage = new CAN_TX_Message(v2Config);
                canTxMessage.Clone_from_V1_Cfg(((Valralio.DataTypes_v1.CAN_Protocol) v1Config.CAN_Buses[index]).tx_list[index1]);
                ((CAN_Protocol) v2Config.CAN_Buses[index]).tx_list.Add(canTxMessage);
              }
            }
          }
          hardwareReport += "</table>";
          channelReport += "<h3>Rs232/serial buses:</h3>";
          // For each paired serial bus, the V1 rx_mode becomes the V2 hardware decoding mode, and
          // every V1 receive channel is appended as a new RS232_Datachannel.
          for (int index = 0; index < v1Config.RS232_Buses.Count; ++index)
          {
            if (index < v2Config.RS232_Buses.Count)
            {
              ((RS232_Protocol) v2Config.RS232_Buses[index]).hardware.Clone_from_V1_Cfg(((Valralio.DataTypes_v1.RS232_Protocol) v1Config.RS232_Buses[index]).hardware);
              ((RS232_Protocol) v2Config.RS232_Buses[index]).hardware.RS232_Decoding_Mode = ((Valralio.DataTypes_v1.RS232_Protocol) v1Config.RS232_Buses[index]).rx_mode;
              for (int index1 = 0; index1 < ((Valralio.DataTypes_v1.RS232_Protocol) v1Config.RS232_Buses[index]).rx_list.Count; ++index1)
              {
                RS232_Datachannel rs232Datachannel = new RS232_Datachannel();
                rs232Datachannel.Clone_from_V1_Cfg(((Valralio.DataTypes_v1.RS232_Protocol) v1Config.RS232_Buses[index]).rx_list[index1]);
                ((RS232_Protocol) v2Config.RS232_Buses[index]).rx_list.Add(rs232Datachannel);
              }
            }
          }
          hardwareReport += "</table>";
          // Analog inputs are copied onto the V2 input at the same position.
          for (int index = 0; index < v1Config.AN_Inputs.Count; ++index)
          {
            if (index < v2Config.AN_Inputs.Count)
              ((ANALOG_Input) v2Config.AN_Inputs[index]).Clone_from_V1_Cfg((Valralio.DataTypes_v1.ANALOG_Input) v1Config.AN_Inputs[index]);
          }
          hardwareReport += "</table>";
          // Digital inputs are matched by input_number rather than by position. A V1 input with no
          // matching number is dropped, and if two V2 inputs share a number, both receive the same
          // settings.
          for (int index1 = 0; index1 < v1Config.DI_Inputs.Count; ++index1)
          {
            for (int index2 = 0; index2 < v2Config.DI_Inputs.Count; ++index2)
            {
              if (((DIGITAL_Input) v2Config.DI_Inputs[index2]).input_number == ((Valralio.DataTypes_v1.DIGITAL_Input) v1Config.DI_Inputs[index1]).input_number)
                ((DIGITAL_Input) v2Config.DI_Inputs[index2]).Clone_from_V1_Cfg((Valralio.DataTypes_v1.DIGITAL_Input) v1Config.DI_Inputs[index1]);
            }
          }
          hardwareReport += "</table>";
          // Frequency inputs are copied by position, like analog inputs.
          for (int index = 0; index < v1Config.FREQ_Inputs.Count; ++index)
          {
            if (index < v2Config.FREQ_Inputs.Count)
              ((FREQUENCY_Input) v2Config.FREQ_Inputs[index]).Clone_from_V1_Cfg((Valralio.DataTypes_v1.FREQUENCY_Input) v1Config.FREQ_Inputs[index]);
          }
          hardwareReport += "</table>";
          // Auxiliary outputs are copied only when the V1 entry is an AUX2_Output; any other kind
          // at that position leaves the V2 output as it was.
          for (int index = 0; index < v1Config.AUX_Outputs.Count; ++index)
          {
            if (index < v2Config.AUX_Outputs.Count && v1Config.AUX_Outputs[index] is Valralio.DataTypes_v1.AUX2_Output)
              ((AUX_Output) v2Config.AUX_Outputs[index]).Clone_from_V1_Cfg((Valralio.DataTypes_v1.AUX2_Output) v1Config.AUX_Outputs[index]);
          }
          hardwareReport += "</table>";
          // LED outputs are copied only when the V1 entry is an LED_RGB.
          for (int index = 0; index < v1Config.LED_Outputs.Count; ++index)
          {
            if (index < v2Config.LED_Outputs.Count && v1Config.LED_Outputs[index] is Valralio.DataTypes_v1.LED_RGB)
              ((LED_RGB) v2Config.LED_Outputs[index]).Clone_from_V1_Cfg((Valralio.DataTypes_v1.LED_RGB) v1Config.LED_Outputs[index]);
          }
          hardwareReport += "</table>";
          // Only enabled V1 internal channels are carried over, and only by enabling a V2 channel
          // that already exists. With an editable label the match is on description and the V1
          // label is copied; otherwise a matching label or description is enough and the V2 label
          // is kept. The first match ends the search.
          for (int index = 0; index < v1Config.INT_Channels.Count; ++index)
          {
            Valralio.DataTypes_v1.INTERN_Channel intChannel1 = (Valralio.DataTypes_v1.INTERN_Channel) v1Config.INT_Channels[index];
            if (intChannel1.enabled == (byte) 1)
            {
              for (int index1 = 0; index1 < v2Config.INT_Channels.Count; ++index1)
              {
                INTERN_Channel intChannel2 = (INTERN_Channel) v2Config.INT_Channels[index1];
                if (intChannel1.label_editable)
                {
                  if (intChannel2.description == intChannel1.description)
                  {
                    intChannel2.channel_enabled = (byte) 1;
                    intChannel2.Label = intChannel1.label;
                    break;
                  }
                }
                else if (intChannel2.Label == intChannel1.label || intChannel2.description == intChannel1.description)
                {
                  intChannel2.channel_enabled = (byte) 1;
                  break;
                }
              }
            }
          }
          channelReport += "<h3>MATH channel declarations:</h3>";
          // Math channels are created as new objects, only for enabled V1 entries whose V1
          // position is below DEV_max_math_channels. Because the limit is tested on the V1 index,
          // with a limit of 4 an enabled channel at V1 position 5 is dropped even when positions 0
          // to 3 were disabled and nothing was added.
          for (int index = 0; index < v1Config.MATH_Channels.Count; ++index)
          {
            if (index < v2Config.DEV_max_math_channels && ((Valralio.DataTypes_v1.MATH_Channel) v1Config.MATH_Channels[index]).enabled == (byte) 1)
            {
              MATH_Channel mathChannel = new MATH_Channel(v2Config);
              mathChannel.Clone_from_V1_Cfg((Valralio.DataTypes_v1.MATH_Channel) v1Config.MATH_Channels[index]);
              v2Config.MATH_Channels.Add((object) mathChannel);
            }
          }
          channelReport += "</table>";
          displayReport += "<h3>Display Pages:</h3>";
          // Each V1 display page is rebuilt from every V2 template in Pages_Selection that has the
          // same layout_description. A page whose layout has no template is dropped, and a page
          // matching two templates yields two pages.
          for (int index1 = 0; index1 < v1Config.Display_Pages.Count; ++index1)
          {
            string layoutDescription = ((Valralio.SDM_V1.Display_Pages.Display_Page) v1Config.Display_Pages[index1]).layout_description;
            for (int index2 = 0; index2 < v2Config.Pages_Selection.Count; ++index2)
            {
              if (((Display_Page_V2) v2Config.Pages_Selection[index2]).layout_description == layoutDescription)
              {
                Display_Page_V2 displayPageV2 = (Display_Page_V2) v2Config.Pages_Selection[index2];
                Display_Page_V2 display_Page_V2 = new Display_Page_V2(v2Config, displayPageV2);
                v2Config.Display_Pages.Add((object) display_Page_V2);
              }
            }
          }
          displayReport += "</table>";
          // Theme colors are set for each V2 theme from its position, not copied from V1.
          for (int index = 0; index < v2Config.COLOR_Themes.Count; ++index)
            Display_Page_Simulation.Initialise_Theme_Colors((ColorTheme) v2Config.COLOR_Themes[index], index);
          displayReport += "</table>";
          // Settings are matched by their SETTING id and only VALUE is taken; V1 settings that the
          // V2 device does not list are ignored.
          for (int index = 0; index < v1Config.Settings.Count; ++index)
          {
            Valralio.SDM_V1.Valralio_Device_Setting setting = (Valralio.SDM_V1.Valralio_Device_Setting) v1Config.Settings[index];
            for (int index1 = 0; index1 < v2Config.FUNCTION_Settings.Count; ++index1)
            {
              Valralio.SETTINGS.DSet functionSetting = (Valralio.SETTINGS.DSet) v2Config.FUNCTION_Settings[index1];
              if (functionSetting.SETTING == setting.SETTING)
                functionSetting.VALUE = setting.VALUE;
            }
          }
          channelReport += "</table>";
          displayReport += "</table>";
          // The report is shown in a read-only rich edit control, in the order display, channel,
          // hardware. The whole text is set to Segoe UI at 9 point.
          RichEditControl richEditControl = new RichEditControl();
          richEditControl.ActiveViewType = RichEditViewType.Simple;
          richEditControl.ReadOnly = true;
          richEditControl.HtmlText = displayReport + channelReport + hardwareReport;
          CharacterProperties characterProperties = richEditControl.Document.BeginUpdateCharacters(richEditControl.Document.Range);
          characterProperties.FontName = "Segoe UI";
          characterProperties.FontSize = new float?((float) 9);
          richEditControl.Document.EndUpdateCharacters(characterProperties);
          XtraDialog.Show((Control) richEditControl, "Conversion results", MessageBoxButtons.OK);
          // Resetting the changed flags after all the copying keeps the freshly converted
          // configuration from counting as edited.
          v2Config.Reset_Data_Config_Changed_Flags();
          return (object) v2Config;
        }
        MBox.ErrorMessage("Failed to open configuration", "Unable to open legacy configuration (pre-Server) of type " + v1Config.device_type.ToString() + ".\r\nPlease update configuration to the latest Valralio configuration using\r\n the V1 IxriTro application.");
      }
      return (object) null;
    }

    /// <summary>
    /// Shows the location chooser and turns its result into a folder path. choice is always set to
    /// the chooser's result, but the returned path is "" when the result maps to no path or the
    /// folder does not exist. Callers therefore test choice, not the path, to detect undefined.
    /// </summary>
    private static string SelectConfigurationFilelocation(
      int locx,
      int locy,
      out Select_Config_Open_Location.FILE_LOCATION choice,
      ref string last_config_open_location,
      ref string favorite_config_open_location)
    {
      Select_Config_Open_Location config_Open_Location;
      if (locx < 0 || locy < 0)
        config_Open_Location = new Select_Config_Open_Location(last_config_open_location, ref favorite_config_open_location);
      else
        config_Open_Location = new Select_Config_Open_Location(locx, locy, last_config_open_location, ref favorite_config_open_location);
      ((Form) config_Open_Location).ShowDialog();
      string path = "";
      switch (config_Open_Location.result)
      {
        case Select_Config_Open_Location.FILE_LOCATION.desktop:
          path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
          break;
        case Select_Config_Open_Location.FILE_LOCATION.my_documents:
          path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
          break;
        // The default and example folder names are appended directly to the application base
        // directory.
        case Select_Config_Open_Location.FILE_LOCATION.default_configurations:
          path = AppDomain.CurrentDomain.BaseDirectory + "config_files";
          break;
        case Select_Config_Open_Location.FILE_LOCATION.example_configurations:
          path = AppDomain.CurrentDomain.BaseDirectory + "examples_library";
          break;
        case Select_Config_Open_Location.FILE_LOCATION.last_location:
          path = last_config_open_location;
          break;
        // For favorite, the caller's favorite_config_open_location is overwritten with the
        // chooser's favorite_location before it is used.
        case Select_Config_Open_Location.FILE_LOCATION.favorite:
          favorite_config_open_location = config_Open_Location.favorite_location;
          path = favorite_config_open_location;
          break;
        case Select_Config_Open_Location.FILE_LOCATION.undefined:
          break;
      }
      choice = config_Open_Location.result;
      if (path.Length > 0 && Directory.Exists(path))
        return path;
      return "";
    }

    /// <summary>
    /// Returns true only when DecryptFileToMemory returns null, which this code treats as success.
    /// The decrypted bytes are left in output_ms for the caller to read.
    /// </summary>
    private static bool DecryptToMemory(
      string filename,
      MemoryStream output_ms)
    {
      return nb.CryptoHelp.DecryptFileToMemory(filename, output_ms, Valralio_Config_V2.bfo) == null;
    }

    /// <summary>
    /// Converts each pair of hex digits to one byte, so "0AFF" gives 0x0A and 0xFF. Convert.ToByte
    /// with base 16 accepts either letter case and throws FormatException on a character that is
    /// not a hex digit.
    /// </summary>
    public static byte[] StringToByteArray(string hex)
    {
      byte[] bytes = new byte[hex.Length / 2];
      for (int index = 0; index < hex.Length; index += 2)
        bytes[index / 2] = Convert.ToByte(hex.Substring(index, 2), 16);
      return bytes;
    }
  }
}
