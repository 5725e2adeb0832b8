/*
 * Describes one function entry by its name and utility text, and exposes as Source the label of
 * the channel that the parent config ties to the function. Edit lets a channel be picked again for
 * the function and stores that choice in the same parent config.
 */
using System;

namespace Valralio.SDM_V2.DataTypes
{
    public class FunctionOverview
    {
        public string Name { get { return function; } }
        public string Utility { get { return utility; } }
        public string Source { get { return get_function_source_Label(); } }

        private byte function_idx = 0;
        private UInt16 reference_idx = 0;
        private bool allow_assign_to_flag = false;

        private string function = "";
        private string utility = "";
        private UInt16 empty_pos_idx = 1024;

        private Valralio_Config_V2 parent = null;

        public FunctionOverview(
            Valralio_Config_V2 _parent,
            string _name,
            string _utility,
            UInt16 _empty_pos_idx,
            byte _function_idx,
            bool _allow_assign_to_flag)
        {
            this.parent = _parent;
            this.function = _name;
            this.utility = _utility;
            this.empty_pos_idx = _empty_pos_idx;
            this.function_idx = _function_idx;
            this.allow_assign_to_flag = _allow_assign_to_flag;
        }
        public void Edit()
        {
            // Looks up the channel now tied to this function, so the selection below starts from
            // it.
            this.reference_idx = (UInt16)Valralio_Config_V2.Get_Channel_RefIdx_from_Function(this.parent, this.function_idx);

            // The selection's result overwrites reference_idx, so the next call stores the newly
            // picked channel rather than the old one.
            this.reference_idx = (UInt16)Valralio_Config_V2.Select_Data_Flag_Channel(
                this.parent,
                this.reference_idx,
                true,
                true,
                this.allow_assign_to_flag);

            Valralio_Config_V2.Set_Channel_Function(this.parent, this.reference_idx, this.function_idx);
        }
        private string get_function_source_Label()
        {
            string source = Valralio_Config_V2.Get_Channel_Label_from_Function(this.parent, this.function_idx, true);
            // Maps the "--" label to an empty string, so Source stays blank for it.
            if (source == "--") { return ""; }
            return source;
        }
    }
}
