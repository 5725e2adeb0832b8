/*
 * Converts a text formula of up to six parenthesized groups into a compact encoding of six
 * operation bytes and twelve operand codes, and turns that encoding back into text.
 * Evaluate_Equation checks the parentheses, then peels groups from the deepest level outward,
 * storing each group's text and replacing it with a "--argN" placeholder. Parse_ArgStr then picks
 * each group's operator, and Parse_Operand classifies its operands as logged items, flags,
 * argument references or constants. Build_Equation_String loads an encoding from a MATH_Channel
 * into the same static arrays and rebuilds the text through Build_Arg and Parse_Argument. Every
 * method shares the static op, operands and arg_str arrays, so each public call overwrites what
 * the previous one left, and label lookups depend on the list given to Set_LogBuffer.
 */
using System;
using System.Collections.Generic;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// Static parser with no instance state; the six-slot limit is built into the array sizes and
    /// into the loops that walk them.
    /// </summary>
    public static class MATH_Equation_Parser
    {
        /// <summary>
        /// One byte per argument slot: operator index shifted left by 3, plus a 3-bit operand-type
        /// code in the low bits (1 both variable, 2 constant then variable, 3 variable then
        /// constant, 0 none); e.g. multiply (2) with type 3 is 2*8+3 = 19.
        /// </summary>
        public static byte[] op;
        /// <summary>
        /// Two codes per slot, left at 2*i and right at 2*i+1: below 2000 a logged item's
        /// reference_idx, 2000 plus a digit for a "#n" argument reference, 3000 plus an index into
        /// the flag list, or the constant itself.
        /// </summary>
        public static ushort[] operands;
        /// <summary>
        /// Count of captured group strings in arg_str; it also numbers the placeholders, so slot i
        /// is written as "--arg(i+1)".
        /// </summary>
        static int cur_arg_str_idx;
        /// <summary>
        /// Captured group texts, each still including its outer parentheses, in the order they were
        /// found (deepest level first).
        /// </summary>
        static string[] arg_str;
        /// <summary>
        /// Operator names indexed by operator number; its length (23) is the bound that
        /// Parse_ArgStr and Build_Arg check operator numbers against.
        /// </summary>
        static string[] funcs;

        /// <summary>
        /// Items in this list are cast to Data_Item when searched, so any other object in it raises
        /// InvalidCastException during a lookup.
        /// </summary>
        static List<object> LOG_BUFFER;
        /// <summary>
        /// Keeps the caller's list object rather than a copy, so later changes to that list are
        /// seen by lookups; the default list from the static constructor is empty, which makes
        /// every quoted label unresolvable until this is called.
        /// </summary>
        public static void Set_LogBuffer(ref List<object> refbuffer)
        {
            LOG_BUFFER = refbuffer;
        }

        /// <summary>
        /// Sizes the arrays for six slots, two operands per slot.
        /// </summary>
        static MATH_Equation_Parser()
        {
            op = new byte[6];
            operands = new ushort[12];
            cur_arg_str_idx = 0;
            arg_str = new string[6];
            funcs = new string[] { "Add", "Subtract", "Multiply", "Divide", "abs", "max", "min", "avg", "exp", "ln", "log", "+", "-", "*", "/", "sin", "cos", "tan", "asin", "acos", "atan", "^", "join" };
            LOG_BUFFER = new List<object>();
        }

        /// <summary>
        /// Returns an empty string when every group parsed, otherwise "Error in Argument n(...)"
        /// texts; parenthesis and count problems go to errors instead, and parsing continues after
        /// an error is recorded.
        /// </summary>
        public static string Evaluate_Equation(string equ, out string errors)
        {
            string result = "";
            errors = "";

            // Trimming first keeps outer whitespace out of the captured groups and out of the
            // final length check.
            equ = equ.Trim();


            // Clears all six slots so values left by a previous equation or by
            // Build_Equation_String cannot leak into this parse.
            for (int i = 0; i < 6; i++)
            {
                op[i] = 0;
                operands[(2 * i)] = 0;
                operands[(2 * i) + 1] = 0;
            }
            cur_arg_str_idx = 0;


            //parse string
            errors = "";

            //build preamble arg list
            int[] arg1_left_idx = { -1, -1, -1, -1, -1, -1 };
            int[] arg1_right_idx = { -1, -1, -1, -1, -1, -1 };

            // Works on a char array because Convert_ArgStr_2_OpStr replaces it with a rewritten
            // array after each depth level.
            char[] charray = equ.ToCharArray();
            int end_depth;
            int max_depth; //deepest level of parenthesis indicates order op.  
            int result_code;
            // max_depth drives the outer loop below, so a formula without parentheses captures no
            // groups at all.
            ChkParenthesis(charray, out end_depth, out max_depth, out result_code);
            // The code reflects only the depth after the last character: 1 means more '(' than
            // ')', 2 means more ')' than '('.
            if (result_code != 0)
            {
                if (result_code == 1)
                {
                    errors = "ERROR: Right Paren missing";
                }

                if (result_code == 2)
                {
                    errors = "ERROR: Left Paren missing";
                }
            }

            // Capturing restarts at slot 0; the loop goes from the deepest level down to 1 so
            // inner groups become placeholders before their enclosing group is captured.
            cur_arg_str_idx = 0;
            while (max_depth > 0)
            {
                //reset arrays    
                Build_Arg_List(ref charray, max_depth, ref arg1_left_idx, ref arg1_right_idx);

                // At depth 1 the example becomes "--arg2", with arg_str[1] holding "(--arg1+3)".
                result_code = Convert_ArgStr_2_OpStr(ref charray, arg1_left_idx, arg1_right_idx);
                max_depth--;
            }

            //then, no parentheses, eval argstr(0), store as argstr(0cur_arg_str_idx)
            string eq = new string(charray);
            // A fully collapsed formula is a single placeholder such as "--arg2", six characters
            // long; any other length means text remained outside the outermost group.
            if (eq.Length == 6)
            {
                result = result ?? "";
            }
            else
            {
                if (cur_arg_str_idx > 6)
                {
                    errors = errors + "(Too MANY Parenthesis)";
                }
                else
                {
                    errors = errors + "(Too little Parenthesis)";
                }
            }

            // Parses slots in capture order, so slot i of op and operands matches placeholder
            // "--arg(i+1)".
            string parse_result = "";
            for (int i = 0; i < cur_arg_str_idx; i++)
            {
                parse_result = Parse_ArgStr(i, arg_str[i]);
                if (!parse_result.Equals("Valid"))
                {
                    //show result and error to user
                    result = result + "Error in Argument " + (i + 1) + "(" + parse_result + ")";
                }
            }

            // Counts slots whose low 3 bits hold a non-zero operand type; a slot whose operands
            // were both unrecognized keeps type 0 and is not counted.
            int op_cnt = 0;
            for (int i = 0; i < 6; i++)
            {
                if ((op[i] & 0x7) > 0)
                {
                    op_cnt++;
                }
            }

            //check if arg count matches op count
            if (cur_arg_str_idx > op_cnt)
            {
                // Reached when some captured group produced no typed operator, e.g. a group
                // containing no recognized operator symbol.
                errors = errors + "(Missing an operator?)";
            }

            return result;
        }

        /// <summary>
        /// depth ends as the net balance, highest_depth is the deepest nesting reached, and
        /// result_code is rewritten for every character so only the final balance decides it; e.g.
        /// "((a)" gives depth 1, highest 2, code 1.
        /// </summary>
        static void ChkParenthesis(char[] c, out int depth, out int highest_depth, out int result_code)
        {
            depth = 0;
            highest_depth = 0;
            result_code = 0;
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == '(')
                {
                    depth++;
                }

                // Measured after '(' raises the depth and before ')' lowers it, so "(a)" reports
                // 1.
                if (depth > highest_depth)
                {
                    highest_depth = depth;
                }

                if (c[i] == ')')
                {
                    depth--;
                }

                if (depth > 0)
                {
                    result_code = 1;
                }
                else if (depth < 0)
                {
                    result_code = 2;
                }
                else
                {
                    result_code = 0;
                }
            }
        }

        /// <summary>
        /// Records the '(' and ')' positions of every group exactly at nesting level Depth; the
        /// i-th left pairs with the i-th right because groups at one level never nest inside each
        /// other. E.g. for "((a)+(b))" at depth 2, lefts are 1 and 5, rights 3 and 7.
        /// </summary>
        static int Build_Arg_List(ref char[] c, int Depth, ref int[] Left_idx, ref int[] Right_idx)
        {
            //reset indices
            for (int i = 0; i < Left_idx.Length; i++)
            {
                // Both arrays are cleared on every call so positions from a shallower pass are
                // never reused.
                Left_idx[i] = -1;
            }
            for (int i = 0; i < Right_idx.Length; i++)
            {
                Right_idx[i] = -1;
            }

            int depth = 0;
            int li = 0;
            int ri = 0;

            //find paren at depth
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == '(')
                {
                    depth++;
                    // A '(' counts once the depth has been raised to the target level.
                    if (depth == Depth)
                    {
                        if (li < Left_idx.Length)
                        {
                            Left_idx[li] = i;
                        }

                        // li keeps counting past the array size, so more than six groups at a
                        // level are skipped rather than written out of range.
                        li++;
                    }
                }

                if (c[i] == ')')
                {
                    // A ')' is compared before the decrement, so it matches the level of its own
                    // '('.
                    if (depth == Depth)
                    {
                        if (ri < Right_idx.Length)
                        {
                            Right_idx[ri] = i;
                        }

                        ri++;
                    }
                    depth--;
                }
            }

            // Counts slots holding both a left and a right position.
            int count = 0;
            for (int i = 0; i < Left_idx.Length; i++)
            {
                if (Left_idx[i] > -1 && Right_idx[i] > -1)
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Copies each group found at the current level into arg_str, then rewrites the text with
        /// placeholders; returns 4 without changes once six groups are stored, 0 otherwise.
        /// </summary>
        static int Convert_ArgStr_2_OpStr(ref char[] c, int[] left_idx, int[] right_idx)
        { //requires list of possible commands: i.e. "abs ln min avg add subtract"
            if (cur_arg_str_idx >= 6)
            {
                return 4;
            }

            //for the left indices as found earlier, get the argument strings
            for (int i = 0; i < left_idx.Length; i++)
            {
                if (left_idx[i] > -1)
                {
                    // Skips "()" (right directly after left) and a '(' in the last position, so
                    // only groups with content are captured.
                    if (right_idx[i] > -1 && right_idx[i] > left_idx[i] + 1 && left_idx[i] < c.Length - 1)
                    {
                        // The length right-left+1 keeps both parentheses, so the stored text is
                        // the exact substring Replace will look for.
                        arg_str[cur_arg_str_idx] = new string(c, left_idx[i], right_idx[i] - left_idx[i] + 1);
                        cur_arg_str_idx++;
                    }
                }

                if (cur_arg_str_idx >= 6)
                {
                    break;
                }
            }

            string temp = new string(c);

            // Replaces every stored text, not only those found in this pass; earlier ones are
            // already gone, and Replace swaps every occurrence, so two identical groups at one
            // level both become the lower-numbered placeholder.
            for (int i = 0; i < cur_arg_str_idx; i++)
            {
                temp = temp.Replace(arg_str[i], "--arg" + (i + 1));
            }


            // Assigning through ref gives the caller the rewritten array for the next depth pass.
            c = temp.ToCharArray();
            return 0;
        }

        /// <summary>
        /// Chooses an operator for one captured group, splits its operands, and stores the encoded
        /// result in slot LogicalIDX through Parse_Operand; returns "Valid" unless the operator
        /// number is out of range for funcs.
        /// </summary>
        static string Parse_ArgStr(int LogicalIDX, string argument_s)
        {
            string parg = "";
            string left_operand = "";
            string right_operand = "";
            string inner_args;

            // Clears the slot first, so text with no recognized operator leaves operator 0 with
            // empty operands.
            op[LogicalIDX] = 0;

            // arg_str entries past the captured count stay null; this guards against reading one.
            if (argument_s == null)
            {
                return "empty string";
            }

            // remove parenthesis
            argument_s = argument_s.Replace("(", "");
            // Parentheses are stripped here, so the function-name tests below that need the text
            // to end with ')' see text without any ')'.
            argument_s = argument_s.Replace(")", "");
            argument_s = argument_s.Trim();

            //search list of possible functions - no asc support (might have to search for + before *)
            if (argument_s.Contains("+"))
            {
                // Tests run in a fixed order and the first hit wins: '+' is tried before '-', '*'
                // and '/', so "a*b+c" splits at '+'. The index of the first occurrence is kept as
                // text in parg.
                op[LogicalIDX] = 0;
                parg = argument_s.IndexOf("+") + "";
            }
            else if (argument_s.Contains("-") && argument_s.IndexOf("-") != 0)
            {
                // The index-not-zero test keeps a leading '-', as in a "--argN" placeholder or a
                // negative sign, from being read as subtraction.
                op[LogicalIDX] = 1;
                parg = argument_s.IndexOf("-") + "";
            }
            else if (argument_s.Contains("*"))
            {
                op[LogicalIDX] = 2;
                parg = argument_s.IndexOf("*") + "";
            }
            else if (argument_s.Contains("/"))
            {
                op[LogicalIDX] = 3;
                parg = argument_s.IndexOf("/") + "";
            }
            else if (argument_s.Contains("abs") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 4;
                parg = argument_s.IndexOf("abs") + "";
            }
            else if (argument_s.Contains("max") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 5;
                parg = argument_s.IndexOf("max") + "";
            }
            else if (argument_s.Contains("min") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 6;
                parg = argument_s.IndexOf("min") + "";
            }
            else if (argument_s.Contains("avg") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 7;
                parg = argument_s.IndexOf("avg") + "";
            }
            else if (argument_s.Contains("exp") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 8;
                parg = argument_s.IndexOf("exp") + "";
            }
            else if (argument_s.Contains("ln") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 9;
                parg = argument_s.IndexOf("ln") + "";
            }
            else if (argument_s.Contains("lg") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 10;
                parg = argument_s.IndexOf("lg") + "";
            }
            else if (argument_s.Contains(".*."))
            {
                op[LogicalIDX] = 11;
                parg = argument_s.IndexOf(".*.") + "";
            }
            else if (argument_s.Contains("./."))
            {
                op[LogicalIDX] = 12;
                parg = argument_s.IndexOf("./.") + "";
            }
            else if (argument_s.Contains(".+."))
            {
                op[LogicalIDX] = 13;
                parg = argument_s.IndexOf(".+.") + "";
            }
            else if (argument_s.Contains("sin") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 14;
                parg = argument_s.IndexOf("sin") + "";
            }
            else if (argument_s.Contains("cos") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 15;
                parg = argument_s.IndexOf("cos") + "";
            }
            else if (argument_s.Contains("tan") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 16;
                parg = argument_s.IndexOf("tan") + "";
            }
            else if (argument_s.Contains("asin") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 17;
                parg = argument_s.IndexOf("asin") + "";
            }
            else if (argument_s.Contains("acos") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 18;
                parg = argument_s.IndexOf("acos") + "";
            }
            else if (argument_s.Contains("atan") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 19;
                parg = argument_s.IndexOf("atan") + "";
            }
            else if (argument_s.Contains("^"))
            {
                op[LogicalIDX] = 20;
                parg = argument_s.IndexOf("^") + "";
            }
            else if (argument_s.Contains("log"))
            {
                op[LogicalIDX] = 21;
                parg = argument_s.IndexOf("log") + "";
            }
            else if (argument_s.Contains("join") && argument_s.EndsWith(")"))
            {
                op[LogicalIDX] = 22;//used only for flag var concatenation
                parg = argument_s.IndexOf("join") + "";
            }

            // parg is still empty when no operator matched, so TryParse fails and both operands
            // stay empty.
            if (int.TryParse(parg, out int arg_index))
            {
                switch (op[LogicalIDX])
                {
                    // Binary cases take everything before the operator's first character as left
                    // and everything after it as right; e.g. "\"A\" + 5" with '+' at 4 gives
                    // "\"A\" " and " 5", trimmed later.
                    case 0:
                        //add
                        left_operand = argument_s.Substring(0, arg_index);
                        right_operand = argument_s.Substring(arg_index + 1, argument_s.Length - arg_index - 1);
                        break;
                    case 1:
                        //subtract
                        left_operand = argument_s.Substring(0, arg_index);
                        right_operand = argument_s.Substring(arg_index + 1, argument_s.Length - arg_index - 1);
                        break;
                    case 2:
                        //multiply
                        left_operand = argument_s.Substring(0, arg_index);
                        right_operand = argument_s.Substring(arg_index + 1, argument_s.Length - arg_index - 1);
                        break;
                    case 3:
                        //divide
                        left_operand = argument_s.Substring(0, arg_index);
                        right_operand = argument_s.Substring(arg_index + 1, argument_s.Length - arg_index - 1);
                        break;
                    case 4:
                        //abs
                        left_operand = argument_s.Substring(arg_index + 4, argument_s.Length - arg_index - 5);
                        break;
                    case 5:
                        //max
                        left_operand = argument_s.Substring(arg_index + 4, argument_s.Length - arg_index - 5);
                        break;
                    case 6:
                        //min
                        left_operand = argument_s.Substring(arg_index + 4, argument_s.Length - arg_index - 5);
                        break;
                    case 7:
                        //avg
                        left_operand = argument_s.Substring(arg_index + 4, argument_s.Length - arg_index - 5);
                        break;
                    case 8:
                        //exp
                        left_operand = argument_s.Substring(arg_index + 4, argument_s.Length - arg_index - 5);
                        break;
                    case 9:
                        //ln
                        left_operand = argument_s.Substring(arg_index + 5, argument_s.Length - arg_index - 6);
                        break;
                    case 10:
                        //log
                        left_operand = argument_s.Substring(arg_index + 4, argument_s.Length - arg_index - 5);
                        break;
                    case 11:
                        //time multiply
                        left_operand = argument_s.Substring(0, arg_index);
                        right_operand = argument_s.Substring(arg_index + 1, argument_s.Length - arg_index - 1);
                        break;
                    case 12:
                        //time divide
                        left_operand = argument_s.Substring(0, arg_index);
                        right_operand = argument_s.Substring(arg_index + 1, argument_s.Length - arg_index - 1);
                        break;
                    case 13:
                        //time add
                        left_operand = argument_s.Substring(0, arg_index);
                        right_operand = argument_s.Substring(arg_index + 1, argument_s.Length - arg_index - 1);
                        break;
                    case 14:
                        //sin
                        inner_args = argument_s.Substring(arg_index + 4, argument_s.Length - arg_index - 5);
                        // Two-argument functions split their inner text at the first comma;
                        // without a comma the left stays empty and the right defaults to "0".
                        if (inner_args.Contains(","))
                        {
                            int sep_index = inner_args.IndexOf(",");
                            left_operand = inner_args.Substring(0, sep_index);
                            right_operand = inner_args.Substring(sep_index + 1, inner_args.Length - sep_index - 1);
                        }
                        else
                        {
                            right_operand = "0";
                        }
                        break;
                    case 15:
                        //cos
                        inner_args = argument_s.Substring(arg_index + 5, argument_s.Length - arg_index - 6);
                        if (inner_args.Contains(","))
                        {
                            int sep_index = inner_args.IndexOf(",");
                            left_operand = inner_args.Substring(0, sep_index);
                            right_operand = inner_args.Substring(sep_index + 1, inner_args.Length - sep_index - 1);
                        }
                        else
                        {
                            right_operand = "0";
                        }
                        break;
                    case 16:
                        //tan
                        inner_args = argument_s.Substring(arg_index + 4, argument_s.Length - arg_index - 5);
                        if (inner_args.Contains(","))
                        {
                            int sep_index = inner_args.IndexOf(",");
                            left_operand = inner_args.Substring(0, sep_index);
                            right_operand = inner_args.Substring(sep_index + 1, inner_args.Length - sep_index - 1);
                        }
                        else
                        {
                            right_operand = "0";
                        }
                        break;
                    case 17:
                        //asin
                        inner_args = argument_s.Substring(arg_index + 4, argument_s.Length - arg_index - 5);
                        if (inner_args.Contains(","))
                        {
                            int sep_index = inner_args.IndexOf(",");
                            left_operand = inner_args.Substring(0, sep_index);
                            right_operand = inner_args.Substring(sep_index + 1, inner_args.Length - sep_index - 1);
                        }
                        else
                        {
                            right_operand = "0";
                        }
                        break;
                    case 18:
                        //acos
                        inner_args = argument_s.Substring(arg_index + 4, argument_s.Length - arg_index - 5);
                        if (inner_args.Contains(","))
                        {
                            int sep_index = inner_args.IndexOf(",");
                            left_operand = inner_args.Substring(0, sep_index);
                            right_operand = inner_args.Substring(sep_index + 1, inner_args.Length - sep_index - 1);
                        }
                        else
                        {
                            right_operand = "0";
                        }
                        break;
                    case 19:
                        //atan
                        inner_args = argument_s.Substring(arg_index + 5, argument_s.Length - arg_index - 6);
                        if (inner_args.Contains(","))
                        {
                            int sep_index = inner_args.IndexOf(",");
                            left_operand = inner_args.Substring(0, sep_index);
                            right_operand = inner_args.Substring(sep_index + 1, inner_args.Length - sep_index - 1);
                        }
                        else
                        {
                            right_operand = "0";
                        }
                        break;
                    case 20:
                        //pow
                        left_operand = argument_s.Substring(0, arg_index);
                        right_operand = argument_s.Substring(arg_index + 1, argument_s.Length - arg_index - 1);
                        break;
                    case 21:
                        //log
                        left_operand = argument_s.Substring(0, arg_index);
                        right_operand = argument_s.Substring(arg_index + 1, argument_s.Length - arg_index - 1);
                        break;
                    case 22:
                        //concat
                        inner_args = argument_s.Substring(arg_index + 4, argument_s.Length - arg_index - 5);
                        if (inner_args.Contains(","))
                        {
                            int sep_index = inner_args.IndexOf(",");
                            left_operand = inner_args.Substring(0, sep_index);
                            right_operand = inner_args.Substring(sep_index + 1, inner_args.Length - sep_index - 1);
                        }
                        else
                        {
                            right_operand = "0";
                        }
                        break;
                }
            }

            // Trimming removes the spaces around the operator so Parse_Operand sees bare tokens
            // like "\"A\"" and "5".
            left_operand = left_operand.Trim();
            right_operand = right_operand.Trim();

            string argument;
            // Only an operator number at or past the end of funcs gives "invalid operator"; the
            // string built otherwise serves only that comparison.
            if (op[LogicalIDX] >= funcs.Length)
            {
                argument = "invalid operator";
            }
            else
            {
                argument = funcs[op[LogicalIDX]];
                if (op[LogicalIDX] < 4 || (op[LogicalIDX] >= 20 && op[LogicalIDX] <= 21))
                {
                    argument = left_operand + " " + funcs[op[LogicalIDX]] + " " + right_operand;
                }
                else if (op[LogicalIDX] >= 4 && op[LogicalIDX] < 11)
                {
                    argument = funcs[op[LogicalIDX]] + " " + left_operand;
                }
                else if ((op[LogicalIDX] >= 11 && op[LogicalIDX] < 20) || op[LogicalIDX] == 22)
                {
                    argument = left_operand + " " + funcs[op[LogicalIDX]] + " " + right_operand;
                }
            }

            // Called even when no operator matched, so the slot is always rewritten in the shifted
            // form.
            Parse_Operand(LogicalIDX, left_operand, right_operand); //add left operand and right to make up operand argument
            return argument == "invalid operator" ? argument : "Valid";
        }

        /// <summary>
        /// Classifies one operand token into a type and a code: quoted "!name" is a flag (type 4,
        /// 3000+index), another quoted text is a logged item label (type 1, its reference_idx),
        /// "#d" is an argument reference (type 2, 2000+d) and a whole number from 0 to 65535 is a
        /// constant (type 3). Anything else yields type 0, code 0.
        /// </summary>
        static void Parse_Operand(string op_str, out byte op_type, out ushort op_code)
        {
            op_code = 0;
            op_type = 0;

            if (op_str.StartsWith("\""))
            {
                // Needs a closing quote and at least one character between the quotes; a bare
                // "\"\"" or unclosed quote falls through to the checks below.
                if (op_str.EndsWith("\"") && op_str.Length > 2)
                {
                    op_str = op_str.Substring(1, op_str.Length - 2);

                    if (op_str.StartsWith("!"))
                    {
                        op_str = op_str.Remove(0, 1);

                        // Flag names are matched by exact, case-sensitive equality, and the first
                        // match wins.
                        for (int idx = 0; idx < Data_Item.FlagBuffer_Items.Count; idx++)
                        {
                            if (op_str.Equals(Data_Item.FlagBuffer_Items[idx]))
                            {
                                // E.g. a flag at index 7 is stored as 3007, which Build_Arg maps
                                // back by subtracting 3000.
                                op_code = (ushort)(3000 + idx); //flag value/number
                                op_type = 4; //flag.
                                return;
                            }
                        }
                    }
                    else
                    {
                        for (int idx = 0; idx < LOG_BUFFER.Count; idx++)
                        {
                            // The first LOG_BUFFER item whose label matches supplies the code.
                            if (op_str.Equals(((Data_Item)LOG_BUFFER[idx]).label))
                            {
                                op_code = ((Data_Item)LOG_BUFFER[idx]).reference_idx;
                                op_type = 1;
                                return;
                            }
                        }
                    }
                    // A quoted name with no match returns here with type 0 and code 0, never
                    // trying it as a number.
                    return;
                }
            }

            // Only a single character after '#' is accepted; "#12" has length 3 and is not an
            // argument reference.
            if (op_str.StartsWith("#") && op_str.Length == 2)
            {
                op_str = op_str.Substring(1, 1);
                byte index = 0;
                // A non-digit such as "#x" fails TryParse and leaves index 0, giving code 2000.
                byte.TryParse(op_str, out index);
                op_code = (ushort)(2000 + index); // arg string
                op_type = 2;
                return;
            }
            else if (ushort.TryParse(op_str, out op_code))
            {
                //constant
                op_type = 3;
                // Negative, decimal or larger than 65535 values fail ushort parsing and end as
                // type 0.
                return;
            }

            op_code = 0;
            op_type = 0;
        }

        /// <summary>
        /// Combines both operand types into the 3-bit type code for slot op_index, then packs it
        /// with the operator number and stores both operand codes.
        /// </summary>
        static void Parse_Operand(int op_index, string left_operand, string right_operand)
        {
            byte left_type;
            ushort left_code;

            byte right_type;
            ushort right_code;


            Parse_Operand(left_operand, out left_type, out left_code);
            Parse_Operand(right_operand, out right_type, out right_code);

            byte result_type = 0;
            // Types 1, 2 and 4 all count as variable here; two constants, or any type-0 operand,
            // match none of these cases and leave type 0.
            if ((left_type == 1 || left_type == 2 || left_type == 4) && (right_type == 1 || right_type == 2 || right_type == 4)) //left any / right any = ver/ver
            {
                result_type = 1;
            }
            else if (left_type == 3 && (right_type == 1 || right_type == 2 || right_type == 4)) //left const / right any = const/ver
            {
                result_type = 2;
            }
            else if ((left_type == 1 || left_type == 2 || left_type == 4) && right_type == 3) //left ver / right const = ver/const
            {
                result_type = 3;
            }

            // Operators 4 to 10 take one operand, so a variable left operand alone is enough for
            // type 1.
            if (op[op_index] >= 4 && op[op_index] <= 10) //not arithmetic operation
            {
                //right operand does not exist
                if (left_type == 1 || left_type == 2 || left_type == 4)
                {
                    result_type = 1;
                }
            }


            // abs with a constant operand is given type 2 so it is still counted by
            // Evaluate_Equation.
            if ((op[op_index] == 4) && (left_type == 3))
            {//compensate for abs(4) parsing
                result_type = 2;
            }

            // The largest operator number, 22, gives 22*8+3 = 179, which still fits in a byte.
            op[op_index] = (byte)((op[op_index] << 3) + result_type); //left shift 3 bits and add 3 bits to point to left/right type (1 - left variable type, 2 - right variable type), or 3 - left constant/right constant
            operands[(2 * op_index)] = left_code;
            operands[(2 * op_index) + 1] = right_code;  //concatenate left and right operand types
        }

        /// <summary>
        /// Rebuilds formula text from a stored encoding; it overwrites the static op and operands
        /// arrays first, so any state left by Evaluate_Equation is lost.
        /// </summary>
        public static string Build_Equation_String(MATH_Channel _math)
        {
            string[] op_arg_arr = new string[6];

            // The MATH_Channel arrays must hold at least 6 op bytes and 12 operand codes.
            for (int i = 0; i < 6; i++)
            {
                op[i] = _math.op[i];
            }

            for (int i = 0; i < 12; i++)
            {
                operands[i] = _math.opsrc[i];
            }

            for (int j = 0; j < 6; j++)
            {
                op_arg_arr[j] = Build_Arg(j);
            }

            string result = op_arg_arr[0] + op_arg_arr[1] + op_arg_arr[2] + op_arg_arr[3] + op_arg_arr[4] + op_arg_arr[5];
            // The text starts from slot 5, the last captured and outermost group when all six were
            // used.
            result = op_arg_arr[5];

            for (int j = 5; j >= 0; j--)
            {
                // Walking down from slot 5, the first non-empty slot becomes the starting text, so
                // with three groups it starts at slot 2.
                if (result.Length == 0)
                {
                    result = op_arg_arr[j];    
                }

                // A position above 0 is required, so a "--arg" at the very start of a slot's text
                // is not expanded.
                int op_arg = op_arg_arr[j].IndexOf("--arg");
                int op_arg_last = op_arg_arr[j].LastIndexOf("--arg");
                int op_arg_val = 0;
                int op_arg_val_last = 0;

                // The character following the found position is parsed; when it parses as a
                // positive number N, "--argN" in the text is replaced by slot N-1's text.
                if (op_arg > 0)
                {
                    int.TryParse(op_arg_arr[j].Substring(op_arg + 1, 1), out op_arg_val);
                }

                // Handles a second, different placeholder in the same slot text, as with a binary
                // operator whose two operands are both groups.
                if (op_arg_last != op_arg && op_arg_last > 0)
                {
                    int.TryParse(op_arg_arr[j].Substring(op_arg_last + 1, 1), out op_arg_val_last);
                }

                if (op_arg_val > 0)
                {
                    result = result.Replace("--arg" + op_arg_val, op_arg_arr[op_arg_val - 1]);
                }

                if (op_arg_last != op_arg && op_arg_val_last > 0)
                {
                    result = result.Replace("--arg" + op_arg_val_last, op_arg_arr[op_arg_val_last - 1]);
                }
            }
            return result;
        }

        /// <summary>
        /// Decodes slot arg_idx back into text: the top 5 bits pick the operator, the low 3 bits
        /// say which operands are codes to decode and which are constants printed as numbers.
        /// </summary>
        static string Build_Arg(int arg_idx)
        {
            string Parsed_Argument = "";
            string left_operand = "";
            string right_operand = "";

            // A byte shifted right is never negative, so only the upper bound against funcs
            // matters here.
            if (op[arg_idx] >> 3 >= 0 && op[arg_idx] >> 3 < funcs.Length)
            {
                if ((op[arg_idx] & 0x7) == 1)
                {
                    // Codes below 2000 are shown as the quoted label of the logged item with that
                    // reference_idx.
                    if (operands[arg_idx * 2] < 2000)
                    {
                        left_operand = "\"" + Get_Data_Item_Reference_Label(operands[arg_idx * 2]) + "\"";
                    }
                    else if (operands[arg_idx * 2] > 2000 && operands[arg_idx * 2] < 3000)
                    {
                        // Codes 2001 to 2999 print as "#" plus the offset; e.g. 2003 becomes "#3".
                        left_operand = "#" + (operands[arg_idx * 2] - 2000);
                    }
                    else if (operands[arg_idx * 2] >= 3000 && (operands[arg_idx * 2] - 3000) < Data_Item.FlagBuffer_Items.Count)
                    {
                        // A code from 3000 whose offset is inside the flag list prints as
                        // "\"!name\"".
                        left_operand = "\"!" + Data_Item.FlagBuffer_Items[operands[arg_idx * 2] - 3000] + "\"";
                    }
                    else if (operands[arg_idx * 2] >= 4000) //flag operator, constant is an index to flagsoperator
                    {
                        // Codes of 4000 or more not caught by the flag test are labels offset by
                        // 4000; e.g. with 10 flags, 4005 fails the flag test (1005 >= 10) and
                        // prints the label with reference_idx 5.
                        left_operand = "\"" + Get_Data_Item_Reference_Label(operands[arg_idx * 2] - 4000) + "\"";
                    }

                    if (operands[(arg_idx * 2) + 1] < 2000)
                    {
                        right_operand = "\"" + Get_Data_Item_Reference_Label(operands[(arg_idx * 2) + 1]) + "\"";
                    }
                    else if (operands[(arg_idx * 2) + 1] > 2000 && operands[(arg_idx * 2) + 1] < 3000)
                    {
                        right_operand = "#" + (operands[(arg_idx * 2) + 1] - 2000);
                    }
                    else if (operands[(arg_idx * 2) + 1] >= 3000 && (operands[(arg_idx * 2) + 1] - 3000) < Data_Item.FlagBuffer_Items.Count)
                    {
                        right_operand = "\"!" + Data_Item.FlagBuffer_Items[operands[(arg_idx * 2) + 1] - 3000] + "\"";
                    }
                    else if (operands[(arg_idx * 2) + 1] >= 4000) //flag operator, constant is an index to flagsoperator
                    {
                        right_operand = "\"" + Get_Data_Item_Reference_Label(operands[(arg_idx * 2) + 1] - 4000) + "\"";
                    }
                }
                else if ((op[arg_idx] & 0x7) == 2) // const mul/div/add
                {
                    // Type 2: the left code is the constant itself.
                    left_operand = ("" + operands[arg_idx * 2]);

                    if (operands[arg_idx * 2 + 1] < 2000)
                    {
                        right_operand = "\"" + Get_Data_Item_Reference_Label(operands[(arg_idx * 2) + 1]) + "\"";
                    }
                    else if (operands[arg_idx * 2 + 1] > 2000 && operands[arg_idx * 2 + 1] < 3000)
                    {
                        right_operand = "#" + (operands[(arg_idx * 2) + 1] - 2000);
                    }
                    else if (operands[arg_idx * 2 + 1] >= 3000 && (operands[arg_idx * 2 + 1] - 3000) < Data_Item.FlagBuffer_Items.Count)
                    {
                        right_operand = "\"!" + Data_Item.FlagBuffer_Items[operands[(arg_idx * 2) + 1] - 3000] + "\"";
                    }
                    else if (operands[arg_idx * 2 + 1] >= 4000) //flag operator, constant is an index to flagsoperator
                    {
                        right_operand = "\"" + Get_Data_Item_Reference_Label(operands[(arg_idx * 2) + 1] - 4000) + "\"";
                    }
                }
                else if ((op[arg_idx] & 0x7) == 3) // mul/div/add const
                {
                    if (operands[arg_idx * 2] < 2000)
                    {
                        left_operand = "\"" + Get_Data_Item_Reference_Label(operands[arg_idx * 2]) + "\"";
                    }
                    else if (operands[arg_idx * 2] > 2000 && operands[arg_idx * 2] < 3000)
                    {
                        left_operand = "#" + (operands[arg_idx * 2] - 2000);
                    }
                    else if (operands[arg_idx * 2] >= 3000 && (operands[arg_idx * 2] - 3000) < Data_Item.FlagBuffer_Items.Count)
                    {
                        left_operand = "\"!" + Data_Item.FlagBuffer_Items[operands[arg_idx * 2] - 3000] + "\"";
                    }
                    else if (operands[arg_idx * 2] >= 4000) //flag operator, constant is an index to flagsoperator
                    {
                        left_operand = "\"" + Get_Data_Item_Reference_Label(operands[arg_idx * 2] - 4000) + "\"";
                    }

                    // Type 3: the right code is the constant itself.
                    right_operand = ("" + operands[(arg_idx * 2) + 1]);
                }

                Parsed_Argument = Parse_Argument((op[arg_idx] >> 3), left_operand, right_operand);
            }

            // An all-zero byte marks an unused slot, so it yields empty text.
            if (op[arg_idx] == 0)
            {
                Parsed_Argument = "";
            }
            return Parsed_Argument;
        }

        /// <summary>
        /// Formats one operator with its operand texts and wraps the whole in parentheses; e.g.
        /// operator 2 with "\"A\"" and "5" gives "(\"A\" * 5)". An unlisted number gives "()".
        /// </summary>
        static string Parse_Argument(int op_index, string left_operand, string right_operand)
        {
            //operands are = left operand and right operand
            string argument = "";

            switch (op_index)
            {
                case 0:
                    argument = left_operand + " + " + right_operand;
                    break;
                case 1:
                    argument = left_operand + " - " + right_operand;
                    break;
                case 2:
                    argument = left_operand + " * " + right_operand;
                    break;
                case 3:
                    argument = left_operand + " / " + right_operand;
                    break;
                case 4:
                    argument = "abs(" + left_operand + ")";
                    break;
                case 5:
                    argument = "max(" + left_operand + ")";
                    break;
                case 6:
                    argument = "min(" + left_operand + ")";
                    break;
                case 7:
                    argument = "avg(" + left_operand + ")";
                    break;
                case 8:
                    argument = "exp(" + left_operand + ")";
                    break;
                case 9:
                    argument = "ln(" + left_operand + ")";
                    break;
                case 10:
                    argument = "log(" + left_operand + ")";
                    break;
                case 11:
                    argument = left_operand + " .*. " + right_operand;
                    break;
                case 12:
                    argument = left_operand + " ./. " + right_operand;
                    break;
                case 13:
                    argument = left_operand + " .+. " + right_operand;
                    break;
                case 14:
                    argument = "sin(" + left_operand + ", " + right_operand + ")";
                    break;
                case 15:
                    argument = "cos(" + left_operand + ", " + right_operand + ")";
                    break;
                case 16:
                    argument = "tan(" + left_operand + ", " + right_operand + ")";
                    break;
                case 17:
                    argument = "asin(" + left_operand + ", " + right_operand + ")";
                    break;
                case 18:
                    argument = "acos(" + left_operand + ", " + right_operand + ")";
                    break;
                case 19:
                    argument = "atan(" + left_operand + ", " + right_operand + ")";
                    break;
                case 20:
                    argument = left_operand + " ^ " + right_operand;
                    break;
                case 21:
                    argument = left_operand + " log " + right_operand;
                    break;
                case 22:
                    argument = "join(" + left_operand + ", " + right_operand + ")";
                    break;
            }
            argument = argument.Insert(0, "(");
            argument += ")";

            return argument;
        }

        /// <summary>
        /// Lists the logged items referenced by the current op and operands arrays, each as its
        /// quoted label and INTERNAL_UNITS followed by ", ".
        /// </summary>
        public static string Get_Data_Items_Units()
        {
            string flag_data_item_parse = "Data Items Used = ";
            for (int op_idx = 0; op_idx < 6; op_idx++)
            {
                // Constant sides are skipped according to the type code: type 2 checks only the
                // right operand, type 3 only the left, type 1 both.
                int op_type = (op[op_idx] & 0x7);
                if (op_type == 1)
                {
                    // Only codes below 2000 are item references; argument references and flags are
                    // left out of the list.
                    if (operands[2 * op_idx] < 2000)
                    {
                        // The first item with a matching reference_idx is listed; an item used in
                        // several slots is listed once per use.
                        for (int reference_item = 0; reference_item < LOG_BUFFER.Count; reference_item++)
                        {
                            if (((Data_Item)LOG_BUFFER[reference_item]).reference_idx == operands[(2 * op_idx)])
                            {
                                flag_data_item_parse = flag_data_item_parse + "\"" + ((Data_Item)LOG_BUFFER[reference_item]).label + "\" (" + ((Data_Item)LOG_BUFFER[reference_item]).INTERNAL_UNITS + "), ";
                                break;
                            }
                        }
                    }

                    if (operands[(2 * op_idx) + 1] < 2000)
                    {
                        for (int reference_item = 0; reference_item < LOG_BUFFER.Count; reference_item++)
                        {
                            if (((Data_Item)LOG_BUFFER[reference_item]).reference_idx == operands[(2 * op_idx) + 1])
                            {
                                flag_data_item_parse = flag_data_item_parse + "\"" + ((Data_Item)LOG_BUFFER[reference_item]).label + "\" (" + ((Data_Item)LOG_BUFFER[reference_item]).INTERNAL_UNITS + "), ";
                                break;
                            }
                        }
                    }
                }
                else if (op_type == 2)
                {
                    //const left operand, just right operand source data items
                    if (operands[(2 * op_idx) + 1] < 2000)
                    {
                        for (int reference_item = 0; reference_item < LOG_BUFFER.Count; reference_item++)
                        {
                            if (((Data_Item)LOG_BUFFER[reference_item]).reference_idx == operands[(2 * op_idx) + 1])
                            {
                                flag_data_item_parse = flag_data_item_parse + "\"" + ((Data_Item)LOG_BUFFER[reference_item]).label + "\" (" + ((Data_Item)LOG_BUFFER[reference_item]).INTERNAL_UNITS + "), ";
                                break;
                            }
                        }
                    }
                }
                else if (op_type == 3)
                {
                    //just left operand source data items
                    if (operands[2 * op_idx] < 2000)
                    {
                        for (int reference_item = 0; reference_item < LOG_BUFFER.Count; reference_item++)
                        {
                            if (((Data_Item)LOG_BUFFER[reference_item]).reference_idx == operands[(2 * op_idx)])
                            {
                                flag_data_item_parse = flag_data_item_parse + "\"" + ((Data_Item)LOG_BUFFER[reference_item]).label + "\" (" + ((Data_Item)LOG_BUFFER[reference_item]).INTERNAL_UNITS + "), ";
                                break;
                            }
                        }
                    }
                }
            }

            return flag_data_item_parse;
        }

        /// <summary>
        /// Returns the label of the first LOG_BUFFER item whose reference_idx equals ref_idx.
        /// </summary>
        static string Get_Data_Item_Reference_Label(int ref_idx)
        {
            // Returned when nothing matches, so the rebuilt text shows the missing number instead
            // of a label.
            string result = "index not found! (" + ref_idx;

            for (int i = 0; i < LOG_BUFFER.Count; i++)
            {
                if (((Data_Item)LOG_BUFFER[i]).reference_idx == ref_idx)
                {
                    return ((Data_Item)LOG_BUFFER[i]).label;
                }
            }

            return result;
        }
    }
}
