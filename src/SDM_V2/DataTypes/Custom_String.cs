/*
 * Holds one custom caption of up to 16 characters for a parent configuration and converts it to
 * and from a fixed 16-byte record. Assigning Caption trims and truncates the text and raises
 * CHANGED only when the stored value actually changes. Edit runs a text dialog, assigns the result
 * through Caption and then calls Evaluate_Difference. Evaluate_Difference compares this entry's
 * bytes with the entry at the same list position in the parent's compare configuration. Both byte
 * conversions call Verify_Settings, which trims the stored string.
 */
using System;
using System.Text;

using Valralio.Shared;


namespace Valralio.SDM_V2.DataTypes
{
    public class CUSTOM_String : Byte_To_From, Status_Changed_Different
    {
        string custom_string = "";

        int custom_index;

        public bool Enabled
        {
            get
            {
                // Always reads false, and assignments are discarded; Label behaves the same way
                // with an empty string.
                return false;
            }
            set
            {
            }
        }

        public string Label
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public int Index
        {
            get
            {
                return custom_index;
            }
            set
            {
                custom_index = value;
            }
        }

        public string Caption
        {
            get
            {
                return custom_string;
            }
            set
            {
                string ncs = value;
                trim_string_16(ref ncs);   // leading and trailing whitespace, at most 16 characters

                // The comparison uses the trimmed value, so assigning "  abc " while "abc" is
                // stored leaves CHANGED as it was.
                if (ncs != custom_string)
                {
                    changed = true;
                    custom_string = ncs;
                }
            }
        }

        bool changed;

        public bool CHANGED
        {
            get { return changed; }
            set { changed = value; }
        }

        bool diff;

        public bool DIFFERENT
        {
            get { return diff; }
            set { diff = value; }
        }

        Valralio_Config_V2 parent_user_config;
        public CUSTOM_String(Valralio_Config_V2 _parent)
        {
            parent_user_config = _parent;
        }

        public byte[] Get_Bytes()
        {
            byte[] blist = new byte[Size_Bytes()];
            
            Verify_Settings();

            try
            {
                // Encoding.ASCII replaces any non-ASCII character with '?', so each character
                // yields exactly one byte.
                byte[] blist2 = Encoding.ASCII.GetBytes(custom_string);
                // Copies up to 16 encoded bytes and pads the rest with zeros; for example, "LOBBY"
                // fills bytes 0–4 and leaves bytes 5–15 at 0x00.
                for (int index = 0; index < 16; index++)
                {
                    if (index < blist2.Length)
                    {
                        blist[index] = blist2[index];
                    }
                    else
                    {
                        blist[index] = 0x00;
                    }
                }
            }
            catch
            {
                // If encoding fails, the buffer is filled with spaces (0x20) and the exception is
                // rethrown unchanged.
                blist[0] = 0x20;
                blist[1] = 0x20;
                blist[2] = 0x20;
                blist[3] = 0x20;
                blist[4] = 0x20;
                blist[5] = 0x20;
                blist[6] = 0x20;
                blist[7] = 0x20;
                blist[8] = 0x20;
                blist[9] = 0x20;
                blist[10] = 0x20;
                blist[11] = 0x20;
                blist[12] = 0x20;
                blist[13] = 0x20;
                blist[14] = 0x20;
                blist[15] = 0x20;

                throw;
            }

            return blist;
        }

        public int Set_from_Bytes(byte[] raw)
        {
            // Reads exactly the first 16 bytes and widens each one directly to a char; an array
            // shorter than 16 bytes throws IndexOutOfRangeException.
            char[] ch = new char[16];

            ch[0] = (char)raw[0];
            ch[1] = (char)raw[1];
            ch[2] = (char)raw[2];
            ch[3] = (char)raw[3];
            ch[4] = (char)raw[4];
            ch[5] = (char)raw[5];
            ch[6] = (char)raw[6];
            ch[7] = (char)raw[7];
            ch[8] = (char)raw[8];
            ch[9] = (char)raw[9];
            ch[10] = (char)raw[10];
            ch[11] = (char)raw[11];
            ch[12] = (char)raw[12];
            ch[13] = (char)raw[13];
            ch[14] = (char)raw[14];
            ch[15] = (char)raw[15];

            // Writes the field directly rather than through Caption, so loading from bytes never
            // sets CHANGED.
            custom_string = new string(ch);
            Verify_Settings();

            // Always returns 1 once all 16 bytes have been read.
            return 1;
        }

        public int Size_Bytes()
        {
            return 16;
        }

        private void trim_string_16(ref string c)
        {
            // The text is trimmed before it is truncated, so a 20-character entry with leading
            // spaces keeps its first 16 visible characters.
            c = c.Trim();   // leading and trailing whitespace
            if (c.Length > 16)
            {
                c = c.Substring(0, 16);
            }
        }

        public void Verify_Settings()
        {
            custom_string = custom_string.Trim();
        }

        public void Edit()
        {
            EditString the_edit = new EditString();
            the_edit.Set_Title("IMD Kiosk Custom String Configuration");

            // Sixteen mask positions match the 16-byte record width.
            the_edit.Set_Mask("XXXXXXXXXXXXXXXX");
            the_edit.allow_space_char = true;
            the_edit.allow_shorter_than_mask = true;
            the_edit.Set_String(this.Caption.ToString());
            the_edit.select_all_when_show = false;
            the_edit.position_center_screen = true;

            the_edit.allow_empty_string = false;
            the_edit.ShowDialog();

            // Tilde characters are removed before the text is assigned through Caption, which
            // applies the length limit and the change flag.
            String new_string = the_edit.result_string.Replace("~", "").Trim();

            this.Caption = new_string;

            Evaluate_Difference();
        }

        public void Evaluate_Difference()
        {
            bool found_diff = false;

            // The break makes this loop run at most once, so it acts as a guarded block.
            while (parent_user_config != null)
            {
                if (parent_user_config.compare_config != null)
                {
                    // The counterpart entry is found by this object's index in the parent list,
                    // not by its content.
                    int indx = parent_user_config.CUSTOM_Strings.IndexOf(this);

                    if ((indx >= 0) && (indx < parent_user_config.compare_config.CUSTOM_Strings.Count))
                    {
                        CUSTOM_String m = (CUSTOM_String)parent_user_config.compare_config.CUSTOM_Strings[indx];

                        byte[] my_blist = this.Get_Bytes();
                        byte[] cp_blist = m.Get_Bytes();

                        // All 16 bytes are compared, including the zero padding, so texts of
                        // different lengths count as different.
                        for (int i = 0; i < Size_Bytes(); i++)
                        {
                            if (my_blist[i] != cp_blist[i])
                            {
                                this.DIFFERENT = true;
                                found_diff = true;
                            }
                        }
                    }
                }
                break;
            }

            // This overwrites any earlier value, leaving DIFFERENT false when there is no parent,
            // no compare configuration or no matching index.
            this.DIFFERENT = found_diff;
        }
    }
}
