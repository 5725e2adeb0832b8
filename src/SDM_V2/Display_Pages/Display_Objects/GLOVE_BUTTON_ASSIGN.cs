/*
 * Builds a modal grid that lists one row per CAN id in a range and lets the user pick signals for
 * four button-event columns. Each row object is built by the constructor, which packs a button's
 * data into bytes_per_id slots. It looks up the channel whose id and start byte match each slot
 * and records that channel's index in mapped_chs.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Valralio.SDM_V2.DataTypes;

namespace Valralio.SDM_V2.Display_Pages.Display_Objects {
    /// <summary>
    /// VALRALIO GLOVE Button mapping
    /// </summary>
    internal sealed class GLOVE_BUTTON_ASSIGN {
        uint id1;                           // Can ID low
        uint id2;                           // Can ID high
        /// <summary>
        /// In Show_Glove_Assignment, id1 holds a 1-based row number and id2 holds the actual CAN id
        /// that channels are matched against.
        /// </summary>
        int bytes_per_id = 8;               // Number of bytes per ID usually 8 or 4
        int bit_per_data_byte = 1;          // Number of bits per data bits, usually 1 or 2
        List<CAN_DataChannel> chslist;      // List of existing datachannels

        /// <summary>
        /// Eight slots, each holding an index into chslist or −1 when no channel matches.
        /// bytes_per_id must not exceed 8.
        /// </summary>
        int[] mapped_chs;                   // Maps assigned button CAN data channels indexes

        public GLOVE_BUTTON_ASSIGN(uint _id1, uint _id2, int _bytes_per_id, List<CAN_DataChannel> _chslist) {
            id1 = _id1;
            id2 = _id2;
            bytes_per_id = _bytes_per_id;
            // Fewer slots per id means more bits per slot. Two slots take 4 bits each, four slots
            // take 2, and anything else takes 1.
            switch (bytes_per_id) {
                case 2:
                    bit_per_data_byte = 4;
                    break;
                case 4:
                    bit_per_data_byte = 2;
                    break;
                default:
                    bit_per_data_byte = 1;
                    break;
            }

            chslist = _chslist;

            mapped_chs = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
            // Slot i expects a channel starting at i·bit_per_data_byte. With 4 slots these are
            // start bytes 0, 2, 4 and 6. If several channels match, the last one in chslist wins.
            for (int i = 0; i < bytes_per_id; i++) {
                for (int j = 0; j < chslist.Count; j++) {
                    if ((chslist[j].id == id2) && (chslist[j].start_byte == i * bit_per_data_byte)) {
                        mapped_chs[i] = j;
                    }
                }
            }
        }

        /// <summary>
        /// Uses editor form to display mapping between inputs and outputs
        /// </summary>
        public static void Show_Glove_Assignment(uint id1, uint id2, List<CAN_DataChannel> chslist) {
            // An inverted range produces no rows, so no form is shown.
            if (id2 < id1) {
                return;
            }
            List<object> edit_list = new List<object>();
            // Rows are numbered from 1 while j walks the id range inclusively. For example,
            // id1=0x100 and id2=0x102 give three rows numbered 1 to 3.
            for (uint i = 1, j = id1; j <= id2; i++, j++) {
                GLOVE_BUTTON_ASSIGN glove = new GLOVE_BUTTON_ASSIGN(i, j, 4, chslist);
                edit_list.Add(glove);
            }

            List<object> dtlist = new List<object>();
            // The first entry is a placeholder, so the label of chslist[k] sits at position k + 1
            // in the pick list.
            dtlist.Add("SELECT SIGNAL");
            for (int i = 0; i < chslist.Count; i++) {
                dtlist.Add(chslist[i].Label);
            }

            Valralio.Shared.ValralioXtraForm frm = new Shared.ValralioXtraForm();
            frm.Text = "Glove input/output mapping";

            Valralio.Shared.EditListControl elist = new Shared.EditListControl(ref edit_list, frm);
            elist.edit_mode = Valralio.Shared.EditListControl.ITEM_EDIT_MODE.cell;
            elist.can_change_edit_mode = false;
            elist.allow_sorting = false;
            elist.allow_grouping = false;
            elist.allow_direct_type_filtering = false;

            elist.font_size_delta = 2;
            // All columns start hidden, so only the ones added as visible below appear in the
            // grid.
            elist.start_with_all_columns_hidden = true;

            elist.Add_Visible_Column("LINK");
            elist.Add_ReadOnly_Column("LINK");
            elist.Add_FontStyle_Column("LINK", System.Drawing.FontStyle.Bold);
            elist.Add_Colored_Column("LINK", System.Drawing.Color.FromArgb(64, System.Drawing.Color.Green));

            elist.Add_Visible_Column("BTN");
            elist.Add_ReadOnly_Column("BTN");
            elist.Add_Center_Aligned_Column("BTN");

            elist.Add_Visible_Column("PUSH_DWN");
            elist.Add_Visible_Column("PUSH_UP");
            elist.Add_Visible_Column("PUSH_DBL1");
            elist.Add_Visible_Column("PUSH_DBL2");

            // All four event columns offer the same list of signals.
            elist.Add_SelectFromList_Column("PUSH_DWN", dtlist);
            elist.Add_SelectFromList_Column("PUSH_UP", dtlist);
            elist.Add_SelectFromList_Column("PUSH_DBL1", dtlist);
            elist.Add_SelectFromList_Column("PUSH_DBL2", dtlist);

            elist.Add_Center_Aligned_Column("PUSH_DWN");
            elist.Add_Center_Aligned_Column("PUSH_UP");
            elist.Add_Center_Aligned_Column("PUSH_DBL1");
            elist.Add_Center_Aligned_Column("PUSH_DBL2");

            elist.Set_Max_Height(800);
            elist.Set_Column_Min_Width(150);

            elist.start_at_center_screen = true;
            frm.Controls.Add(elist);

            // The call is modal, so it returns only after the user closes the mapping form.
            frm.ShowDialog();
        }


    }
}
