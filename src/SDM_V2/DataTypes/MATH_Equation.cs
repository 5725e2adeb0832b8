using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// The working state of one equation for MATH_Equation_Parser and its compiled result: up to 8
    /// steps, each an operator byte (operator code shifted left 3, operand kind in the low 3 bits)
    /// and two operands.
    /// </summary>
    public class MATH_Equation
    {
        public const int MAX_OPERATIONS = 8;

        public char[] equ_arr = new char[0];
        public int depth;
        public int depthmax;
        public MATH_Equation_Parser.Error error = MATH_Equation_Parser.Error.None;
        public List<Parenth_Locations> parenthesis_locations = new List<Parenth_Locations>();
        public int operations_detected;
        public string[] opstr = new string[MAX_OPERATIONS];
        public string[] opstr_processed = new string[MAX_OPERATIONS];
        public byte[] op = new byte[MAX_OPERATIONS];
        public short[] operands = new short[2 * MAX_OPERATIONS];

        /// <summary>
        /// Starts a new parse of equation_string; the compiled steps of the last parse are cleared.
        /// </summary>
        public void Initialise(string equation_string)
        {
            equ_arr = (equation_string ?? "").Trim().ToCharArray();
            depth = 0;
            depthmax = 0;
            error = MATH_Equation_Parser.Error.None;
            parenthesis_locations.Clear();
            operations_detected = 0;
            opstr = new string[MAX_OPERATIONS];
            opstr_processed = new string[MAX_OPERATIONS];
            op = new byte[MAX_OPERATIONS];
            operands = new short[2 * MAX_OPERATIONS];
        }

        public string Get_Equation_String()
        {
            return new string(equ_arr);
        }
    }
}
