using System.Collections.Generic;
using System.Text;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// A channel computed by the device from an equation over other channels, flags and constants.
    /// The raw form is the channel's 24 bytes, a 14-byte label, the 8 operator bytes and the 16
    /// operands (low byte first): 78 bytes.
    /// </summary>
    public class MATH_Channel : DataChannel
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();
        private const int LABEL_BYTES = 14;
        /// <summary>
        /// Operands from here up are results of earlier steps, not channel references.
        /// </summary>
        private const int PREV_RESULT_BASE = 8192;

        protected Valralio_Config_V2 parent_config;

        public MATH_Equation equation = new MATH_Equation();
        public string equation_error = "";

        public MATH_Channel(Valralio_Config_V2 _config)
        {
            parent_config = _config;
        }

        public string Used_In
        {
            get { return usage_report; }
        }

        /// <summary>
        /// Setting the text parses it against the parent's compiled channels; the parser's message
        /// is kept in equation_error.
        /// </summary>
        public string EQUATION
        {
            get { return equation.Get_Equation_String(); }
            set
            {
                MATH_Equation_Parser.Set_Parent_Config(parent_config);
                MATH_Equation_Parser.Set_Equation(equation);
                MATH_Equation_Parser.Evaluate_Equation(value, out string pequ, out equation_error, out string info);
                CHANGED = true;
            }
        }

        /// <summary>
        /// An equation the parser rejects is refused: its error is shown and the equation from
        /// before the edit is put back.
        /// </summary>
        public override void Edit()
        {
            string previous = EQUATION;
            base.Edit();
            if (EQUATION != previous && equation_error != Properties.Resources._None)
            {
                Shared.MBox.ErrorMessage(Label, equation_error);
                EQUATION = previous;
            }
        }

        /// <summary>
        /// The positions in equation.operands that hold channel or flag references: both operands
        /// for kind 1, the second for kind 2 (constant first), the first for kind 3 (constant
        /// second). Results of earlier steps are left out.
        /// </summary>
        private List<int> Reference_Operands()
        {
            List<int> refs = new List<int>();
            for (int i = 0; i < equation.op.Length; i++)
            {
                int kind = equation.op[i] & 0x07;
                if ((kind == 1 || kind == 3) && (ushort)equation.operands[2 * i] < PREV_RESULT_BASE)
                    refs.Add(2 * i);
                if ((kind == 1 || kind == 2) && (ushort)equation.operands[2 * i + 1] < PREV_RESULT_BASE)
                    refs.Add(2 * i + 1);
            }
            return refs;
        }

        public override int Size_Bytes()
        {
            return CHANNEL_BYTES + LABEL_BYTES + 5 * MATH_Equation.MAX_OPERATIONS;
        }

        public override byte[] Get_Bytes()
        {
            byte[] raw = new byte[Size_Bytes()];
            base.Get_Bytes().CopyTo(raw, 0);
            byte[] txt = Encoding.ASCII.GetBytes(label);
            for (int i = 0; i < LABEL_BYTES && i < txt.Length; i++)
                raw[CHANNEL_BYTES + i] = txt[i];
            int pos = CHANNEL_BYTES + LABEL_BYTES;
            equation.op.CopyTo(raw, pos);
            pos += MATH_Equation.MAX_OPERATIONS;
            for (int i = 0; i < equation.operands.Length; i++)
            {
                raw[pos + 2 * i] = (byte)(equation.operands[i] & 0xFF);
                raw[pos + 2 * i + 1] = (byte)((ushort)equation.operands[i] >> 8);
            }
            return raw;
        }

        public override int Set_from_Bytes(byte[] raw)
        {
            base.Set_from_Bytes(raw);
            label = Encoding.ASCII.GetString(raw, CHANNEL_BYTES, LABEL_BYTES).Replace('\0', ' ').Trim();
            int pos = CHANNEL_BYTES + LABEL_BYTES;
            for (int i = 0; i < MATH_Equation.MAX_OPERATIONS; i++)
                equation.op[i] = raw[pos + i];
            pos += MATH_Equation.MAX_OPERATIONS;
            for (int i = 0; i < equation.operands.Length; i++)
                equation.operands[i] = (short)(raw[pos + 2 * i] | raw[pos + 2 * i + 1] << 8);
            return Size_Bytes();
        }

        public string Check_if_channel_is_used(int ch)
        {
            foreach (int i in Reference_Operands())
            {
                if ((ushort)equation.operands[i] == ch)
                    return Label + ",";
            }
            return null;
        }

        public void Rematch_Settings()
        {
            foreach (int i in Reference_Operands())
                equation.operands[i] = (short)Valralio_Config_V2.Rematch_Source_Ref(parent_config, (ushort)equation.operands[i]);
        }

        /// <summary>
        /// V1 channels have 6 steps with the same operator byte and two sources each.
        /// </summary>
        public void Clone_from_V1_Cfg(Valralio.DataTypes_v1.MATH_Channel v1)
        {
            channel_enabled = v1.enabled;
            label = v1.label;
            function = v1.function;
            internal_units = v1.internal_units;
            display_units = v1.display_units;
            for (int i = 0; i < v1.op.Length && i < equation.op.Length; i++)
            {
                equation.op[i] = v1.op[i];
                equation.operands[2 * i] = (short)v1.opsrc[2 * i];
                equation.operands[2 * i + 1] = (short)v1.opsrc[2 * i + 1];
            }
            CHANGED = true;
        }

        public new static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
