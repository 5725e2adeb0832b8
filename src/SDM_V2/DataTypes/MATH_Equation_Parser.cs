/*
 * Parses an equation string into numbered steps of at most two operands each, encodes every step
 * as one operation byte and two 16-bit operands, and then rebuilds a simplified equation text from
 * that encoding. Evaluate_Equation runs the whole path on one shared MATH_Equation in a fixed
 * order: a balance and depth scan, a pass that records each parenthesis or bracket span with its
 * nesting level, a pass that extracts spans innermost first and replaces spans already extracted
 * with numbered step references, and an encoding pass that classifies operators and operands.
 * Operand names are looked up in the data and flag channels of the config passed to
 * Set_Parent_Config, so that call must come before parsing any equation that names a channel. The
 * reverse path, Build_Equation_String with Get_Operand_String and Resolve_Operation, turns encoded
 * steps back into text and inlines earlier steps into later ones.
 */
using System;
using Valralio.Shared;
using Valralio.SDM_V2.Properties;


namespace Valralio.SDM_V2.DataTypes
{
    public static class MATH_Equation_Parser
    {
        #region Constants & Variables

        /// <summary>
        /// Kind of one operand as set by determine_operand: none when absent, constant for a plain
        /// digit string, data_flag for both data-channel and flag-channel labels, and prev_result
        /// for a reference to an earlier step. Convert_Operations_to_Hex_Words combines the two
        /// operand kinds into the low three bits of the operation byte.
        /// </summary>
        public enum OperandType
        {
            none = 0,
            constant = 1,
            data_flag = 2,
            prev_result = 3
        }


        /// <summary>
        /// Outcome passed back through each stage; Evaluate_Equation stops running further stages
        /// once a stage returns anything but None, and maps the final value to a resource message.
        /// </summary>
        public enum Error
        {
            None = 0,
            MissingRightParenth = 1,
            MissingLeftParenth = 2,
            MissingRightBracket = 3,
            MissingLeftBracket = 4,
            OutOfRange = 5,
            TooManyOperations = 6,
            InvalidOperator = 7,
            InvalidOperand = 8
        }

        /// <summary>
        /// Source of channel labels for operand names; determine_operand and
        /// Get_Parse_Information_Text read it without a null check whenever a name or data
        /// reference must be resolved, while Get_Operand_String returns null when it is unset.
        /// </summary>
        private static Valralio_Config_V2 localValralioConfig;
        /// <summary>
        /// The one equation object every parse works on; Evaluate_Equation fills it in place, so
        /// the results of a call remain in it until the next call or until Set_Equation replaces
        /// it.
        /// </summary>
        private static MATH_Equation localEquation = new MATH_Equation();
        #endregion


        /// <summary>
        /// Must be called before parsing any equation that names a data or flag channel, because
        /// operand lookup reads the channel buffers through this field.
        /// </summary>
        public static void Set_Parent_Config(Valralio_Config_V2 _parent)
        {
            localValralioConfig = _parent;
        }

        /// <summary>
        /// Replaces the shared equation, so the next Evaluate_Equation call initialises and fills
        /// this object instead of the previous one.
        /// </summary>
        public static void Set_Equation(MATH_Equation _equation)
        {
            localEquation = _equation;
        }

        /// <summary>
        /// This function first determines if a string represents a valid VALRALIO Lab equation.  If valid,
        /// the equation is parsed and all operations are placed into a structure for standardised 
        /// processing.  Finally, a simplified equation string is rebuilt from the processed operations.
        /// </summary>
        /// <param name="equation_string">Equation String to be parsed [input]</param>
        /// <param name="pequ">Updated string after parsing [output]</param>
        /// <param name="errors_text">Text of the error returned from parser [output]</param>
        /// <param name="info">Debugging information [output]</param>
        public static void Evaluate_Equation(string equation_string, out string pequ, out string errors_text, out string info)
        {
            // _equation and localEquation refer to the same object, so Initialise below and every
            // later stage that takes localEquation act on a single instance.
            MATH_Equation _equation = localEquation;
            string _equation_string = equation_string;

            // Strip textual information from equation string and convert to byte number representations
            _equation.Initialise(_equation_string);

            // Evaluate the equation for any limitations, or operations that are not permitted.
            Evaluate_String_Structure(localEquation, out Error result);

            // Break all operations into seperate processes and store in seperate data structure.
            // Function parses the processed equation string into a number of seperate operations
            // that can be processed with the maximum of 2 operands
            if (result == Error.None)
            {
                // When the structure scan leaves depthmax at zero, no spans are recorded or
                // encoded and result stays None, so the call still reports success and rebuilds
                // from whatever the equation holds.
                if (localEquation.depthmax > 0)
                {
                    // The returned span count is ignored; identify_operations reads the spans this
                    // call stores in parenthesis_locations.
                    Check_Parenths_Locations(localEquation);
                    result = identify_operations(localEquation);
                    if (result == Error.None)
                    {
                        // Encoding runs only after extraction returned None; as shown,
                        // identify_operations always does, so this step depends only on the
                        // structure check passing.
                        result = Convert_Operations_to_Hex_Words(localEquation);
                    }
                }
            }

            // Only the final result is reported, with no record of which stage produced it; any
            // value without a case falls to the unknown-error message.
            switch (result)
            {
                case Error.None: errors_text = Resources._None; break;
                case Error.MissingLeftParenth: errors_text = Resources._Missing__Left__Parenthesis; break;
                case Error.MissingRightParenth: errors_text = Resources._Missing__Right__Parenthesis; break;
                case Error.MissingLeftBracket: errors_text = Resources._Missing__Left__Brackets; break;
                case Error.MissingRightBracket: errors_text = Resources._Missing__Right__Brackets; break;
                case Error.TooManyOperations: errors_text = Resources._Too_Many_Operations_in_Sub_Equation; break;
                case Error.OutOfRange: errors_text = Resources._Value_Out_of_Range; break;
                case Error.InvalidOperand: errors_text = Resources._Invalid_Operand; break;
                case Error.InvalidOperator: errors_text = Resources._Invalid_Operator; break;
                default: errors_text = Resources._Unknown_Error; break;
            }

            // Built whatever the result, so after a failure it reports whatever op and operands
            // hold at that point.
            info = Get_Parse_Information_Text(localEquation);

            // Re-create simplified equation to confirm results of analysis
            if (result == Error.None)
            {
                pequ = Build_Equation_String(localEquation);
            }
            else
            {
                // On any error the caller gets its input text back unchanged instead of a partial
                // rebuild.
                pequ = equation_string;
            }
        }

        #region Internal Functions

        /// <summary>
        /// Counts parenthesis and bracket balance separately and records the deepest nesting
        /// reached in depthmax. Balance is only counted, not ordered, so ')(' nets to zero and
        /// passes; parentheses are judged before brackets, and only one error is stored even when
        /// both are unbalanced.
        /// </summary>
        private static void Evaluate_String_Structure(MATH_Equation _equation, out Error _result)
        {
            // Check for balanced number of parenthesis and brackets
            _equation.depth = _equation.depth + 1;
            // Each counter rises on an opener and falls on a closer; a positive final value means
            // openers outnumber closers.
            int parenth_balance = 0;
            int bracket_balance = 0;
            for (int i = 0; i < _equation.equ_arr.Length; i++)
            {
                if (_equation.equ_arr[i] == '(')
                {
                    _equation.depth++;
                    parenth_balance++;
                }

                if (_equation.equ_arr[i] == '[')
                {
                    _equation.depth++;
                    bracket_balance++;
                }


                // Compared after the opening increment and before the closing decrement, so the
                // characters of the innermost group count at its depth. With depth 0 on entry, the
                // first increment makes it 1, so '(a)' lifts depthmax to 2 and '((a))' to 3 unless
                // depthmax already held more.
                if (_equation.depth > _equation.depthmax)
                {
                    _equation.depthmax = _equation.depth;
                }
                if (_equation.equ_arr[i] == ')')
                {
                    _equation.depth--;
                    parenth_balance--;
                }
                if (_equation.equ_arr[i] == ']')
                {
                    _equation.depth--;
                    bracket_balance--;
                }
            }

            // Return error if unbalanced
            if (parenth_balance > 0)
            {
                _equation.error = Error.MissingRightParenth;
            }
            else if (parenth_balance < 0)
            {
                _equation.error = Error.MissingLeftParenth;
            }
            else if (bracket_balance > 0)
            {
                _equation.error = Error.MissingRightBracket;
            }
            else if (bracket_balance < 0)
            {
                _equation.error = Error.MissingLeftBracket;
            }
            else
            {
                _equation.error = Error.None;
            }

            // The result is both stored on the equation and returned, so the caller and anything
            // reading the equation see the same value.
            _result = _equation.error;

            // These diagnostics go to the console, separate from the Logger output written in
            // determine_operands.
            System.Console.WriteLine(Resources._Parentheses_Structure_ + _equation.Get_Equation_String());
            System.Console.WriteLine(Resources._Parenthesis_depth_ + _equation.depthmax.ToString());

        }

        /// <summary>
        /// Records one span for the whole text at level 0 and one span per opening parenthesis or
        /// bracket, its level counting nesting; each closer completes the most recently opened span
        /// that is still open, whether that span began with a parenthesis or a bracket. For
        /// '(ab(c))', of length 7, the whole text spans 0 to 6 at level 0, the opener at 0 gets
        /// level 2, the opener at 3 gets level 3, the closer at 5 completes the level-3 span and
        /// the closer at 6 completes the level-2 span.
        /// </summary>
        private static int Check_Parenths_Locations(MATH_Equation _equation)
        {
            int plcount = 0;
            // Text shorter than two characters gets no whole-text span, so its first opener takes
            // level 1 instead of 2.
            if (_equation.equ_arr.Length >= 2)
            {
                Parenth_Locations pl = new Parenth_Locations
                {
                    open = 0,
                    close = _equation.equ_arr.Length - 1
                };
                // The whole-text span is created with close already set, so the backward search
                // for an open span never selects it.
                pl.level = plcount;
                plcount++;
                _equation.parenthesis_locations.Add(pl);
            }

            for (int i = 0; i < _equation.equ_arr.Length; i++)
            {
                if (_equation.equ_arr[i] == '(')
                {
                    plcount++;
                    Parenth_Locations open = new Parenth_Locations
                    {
                        open = i,
                        level = plcount
                    };
                    _equation.parenthesis_locations.Add(open);

                }
                else if (_equation.equ_arr[i] == '[')
                {
                    // A bracket span starts three characters before the '[': a '[' at index 5
                    // gives open 2, and one at index 0 to 2 gives a negative start that
                    // identify_operations later skips.
                    plcount++;
                    Parenth_Locations open = new Parenth_Locations
                    {
                        open = i - 3,
                        level = plcount
                    };
                    _equation.parenthesis_locations.Add(open);

                }
                else if (_equation.equ_arr[i] == ')')
                {
                    // Lowering the level on each closer makes sibling groups share a level; in
                    // '(a)(b)' both spans get level 2 when the whole-text span exists.
                    plcount--;
                    if (_equation.parenthesis_locations.Count > 0)
                    {
                        // Searching from the newest span back to the first one whose close is
                        // still -1 pairs this closer with the innermost open span, which relies on
                        // a span created without a close reading -1. When no open span remains,
                        // the closer is ignored.
                        for (int j = _equation.parenthesis_locations.Count - 1; j >= 0; j--)
                        {
                            if (_equation.parenthesis_locations[j].close == -1)
                            {
                                _equation.parenthesis_locations[j].close = i;
                                break;
                            }
                        }
                    }
                }
                else if (_equation.equ_arr[i] == ']')
                {
                    plcount--;
                    if (_equation.parenthesis_locations.Count > 0)
                    {
                        for (int j = _equation.parenthesis_locations.Count - 1; j >= 0; j--)
                        {
                            if (_equation.parenthesis_locations[j].close == -1)
                            {
                                _equation.parenthesis_locations[j].close = i;
                                break;
                            }
                        }
                    }
                }
            }

            // The count includes the whole-text span when one was added.
            return _equation.parenthesis_locations.Count;
        }

        /// <summary>
        /// Collects span texts from the deepest level down to level 0, so inner groups become
        /// earlier steps than the groups enclosing them and the whole-text span, at level 0, comes
        /// last. Each step's text is then rewritten with every earlier step's text replaced by a
        /// reference made of Resources._OP__ and that step's 1-based number.
        /// </summary>
        private static Error identify_operations(MATH_Equation _equation)
        {
            _equation.operations_detected = 0;

            // Within one level, spans are visited in the order they were recorded, which is left
            // to right through the text.
            for (int level = _equation.depthmax; level >= 0; level--)
            {
                for (int p = 0; p < _equation.parenthesis_locations.Count; p++)
                {
                    if (_equation.parenthesis_locations[p].level == level)
                    {
                        int opening = _equation.parenthesis_locations[p].open;
                        int closing = _equation.parenthesis_locations[p].close;
                        int diff = closing - opening + 1;

                        // A span is kept only when both ends are non-negative, it covers at least
                        // three characters and it lies inside equ_arr; an empty '()' and a bracket
                        // span whose start fell before index 0 are dropped here.
                        if ((opening >= 0) && (closing >= 0) && (diff > 2) && ((opening + diff) <= _equation.equ_arr.Length))
                        {
                            // Takes the characters from open through close inclusive, so a
                            // parenthesis span keeps its own enclosing parentheses until the
                            // trimming below.
                            _equation.opstr[_equation.operations_detected] = (new string(_equation.equ_arr, _equation.parenthesis_locations[p].open, _equation.parenthesis_locations[p].close - _equation.parenthesis_locations[p].open + 1)).Trim();

                            if (_equation.operations_detected < 8)
                            {
                                System.Console.WriteLine(Resources._Equation_Operations_ + (_equation.operations_detected + 1).ToString() + Resources._Output__ + _equation.opstr[_equation.operations_detected]);
                            }
                            _equation.operations_detected++;

                            if (_equation.operations_detected >= 8)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // Substitution runs after all steps are collected, using the raw opstr texts as search
            // patterns and writing results to opstr_processed.
            for (int i = 0; i < _equation.operations_detected; i++)
            {
                _equation.opstr_processed[i] = _equation.opstr[i];
                // Earlier steps are replaced from the most recent backwards. Because steps are
                // ordered innermost first, step i-1 is the largest earlier group and already
                // contains the deeper ones, so replacing it first removes their text before the
                // smaller replacements run; with step 1 '(x)' inside step 2 '(y(x))', step 3 has
                // step 2 replaced as a whole.
                for (int j = i - 1; j >= 0; j--)
                {
                    _equation.opstr_processed[i] = _equation.opstr_processed[i].Replace(_equation.opstr[j], Resources._OP__ + (j + 1).ToString());
                }
                // Trim strips every leading and trailing parenthesis, not just one pair, so
                // '((x))' becomes 'x'.
                _equation.opstr_processed[i] = _equation.opstr_processed[i].Trim(new char[] { '(', ')' });
                System.Console.WriteLine(Resources._Parsed_Output_ + (i + 1).ToString() + Resources._Output__ + _equation.opstr_processed[i]);
            }
            System.Console.WriteLine();

            // This stage reports no failure of its own; bad operators and operands surface during
            // encoding.
            return Error.None;
        }

        /// <summary>
        /// Encodes each processed step as one byte, with the operator code shifted left by three
        /// and the operand mode in the low three bits, and stores its operands at indices 2i and
        /// 2i+1. Modes are 0 for no operands, 1 for two references, 2 for a constant then a
        /// reference or nothing, and 3 for a reference then a constant or nothing; operator code 2
        /// with a reference and a constant gives (2 &lt;&lt; 3) | 3, which is 0x13.
        /// </summary>
        private static Error Convert_Operations_to_Hex_Words(MATH_Equation _equation)
        {
            Error result = Error.None;

            // Every step is processed even after a failure, so operands of later steps are still
            // written.
            for (int i = 0; i < _equation.operations_detected; i++)
            {
                string operator_type_str = _equation.opstr_processed[i];
                byte operator_type;
                int operator_find = -1;
                Error error = determine_operator_type(operator_type_str, out operator_type, out operator_find);
                // A step that holds only break text returns None with operator_find still -1; it
                // takes the else branch and leaves op[i] untouched.
                if ((error == Error.None) && (operator_find >= 0))
                {
                    // Operator codes up to 31 fit in the upper five bits; the mode bits are added
                    // below.
                    _equation.op[i] = (byte)(operator_type << 3);

                    short op0, op1;
                    OperandType op0_type, op1_type;
                    error = determine_operands(_equation.opstr_processed[i], operator_find, operator_type,
                        out op0_type, out op1_type, out op0, out op1);

                    if (error == Error.None)
                    {
                        if ((op0_type == OperandType.none) && (op1_type == OperandType.none))
                        {
                            _equation.op[i] |= 0x00;
                        }
                        else if
                            (((op0_type == OperandType.data_flag) || ((op0_type == OperandType.prev_result))) &&
                            ((op1_type == OperandType.data_flag) || ((op1_type == OperandType.prev_result))))
                        {
                            // Mode 1: both operands are data, flag or step references.
                            _equation.op[i] |= 0x01;
                        }
                        else if ((op0_type == OperandType.constant) &&
                            ((op1_type == OperandType.data_flag) || ((op1_type == OperandType.prev_result)) || (op1_type == OperandType.none)))
                        {
                            // Mode 2: a constant first, with a reference or no second operand.
                            _equation.op[i] |= 0x02;
                        }
                        else if
                            (((op0_type == OperandType.data_flag) || ((op0_type == OperandType.prev_result))) &&
                            (op1_type == OperandType.constant))
                        {
                            _equation.op[i] |= 0x03;
                        }
                        else if
                            (((op0_type == OperandType.data_flag) || ((op0_type == OperandType.prev_result))) &&
                            (op1_type == OperandType.none))
                        {
                            // A reference with no second operand shares mode 3 with reference plus
                            // constant, so op1 is stored as 0 and the mode bits alone cannot tell
                            // the two apart.
                            _equation.op[i] |= 0x03;
                        }
                        else
                        {
                            // Reached for two constants, or for a missing first operand alongside
                            // a present second one; the operands are still written below.
                            result = Error.InvalidOperand;
                        }

                        _equation.operands[i * 2] = op0;
                        _equation.operands[(i * 2) + 1] = op1;
                    }
                    else
                    {
                        result = error;
                    }
                }
                else
                {
                    result = error;
                }
            }

            return result;
        }

        /// <summary>
        /// Classifies a step by the first operator resource string it contains, testing in a fixed
        /// order, so precedence comes from the order of these checks and not from position in the
        /// text: a step containing both Resources._Plus and Resources._Times is taken as code 0.
        /// operator_find is the index of the first occurrence of the matched string. Function-style
        /// operators also require the step to end with Resources._Semicolon, and codes 23 to 30 are
        /// never produced.
        /// </summary>
        private static Error determine_operator_type(string operatorStr, out byte operator_type, out int operator_find)
        {
            operator_type = 0;
            operator_find = -1;

            if (operatorStr.Contains(Resources._Plus))
            {
                operator_type = 0;
                operator_find = operatorStr.IndexOf(Resources._Plus);
            }
            else if (operatorStr.Contains(Resources._Minus) && (operatorStr.IndexOf(Resources._Minus) != 0))
            {
                // Reached only when the first minus is not at index 0, so a leading sign is not
                // taken as subtraction; a step that begins with a minus skips this case even if
                // another minus follows, and goes on to later checks.
                operator_type = 1;
                operator_find = operatorStr.IndexOf(Resources._Minus);
            }
            else if (operatorStr.Contains(Resources._Times))
            {
                operator_type = 2;
                operator_find = operatorStr.IndexOf(Resources._Times);
            }
            else if (operatorStr.Contains(Resources._Divide))
            {
                operator_type = 3;
                operator_find = operatorStr.IndexOf(Resources._Divide);
            }
            else if (operatorStr.Contains(Resources._Power) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                // First match wins, so when one operator string contains another, the order of
                // these checks decides between them.
                operator_type = 4;
                operator_find = operatorStr.IndexOf(Resources._Power);
            }
            else if (operatorStr.Contains(Resources._Root) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                operator_type = 5;
                operator_find = operatorStr.IndexOf(Resources._Root);
            }
            else if (operatorStr.Contains(Resources._Equals) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                operator_type = 6;
                operator_find = operatorStr.IndexOf(Resources._Equals);
            }
            else if (operatorStr.Contains(Resources._Mod) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                operator_type = 7;
                operator_find = operatorStr.IndexOf(Resources._Mod);
            }
            else if (operatorStr.Contains(Resources._Floor) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                operator_type = 8;
                operator_find = operatorStr.IndexOf(Resources._Floor);
            }
            else if (operatorStr.Contains(Resources._Unary_Function_Op) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                operator_type = 9;
                operator_find = operatorStr.IndexOf(Resources._Unary_Function_Op);
            }
            else if (operatorStr.Contains(Resources._Not) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                operator_type = 10;
                operator_find = operatorStr.IndexOf(Resources._Not);
            }
            else if (operatorStr.Contains(Resources._AND))
            {
                operator_type = 11;
                operator_find = operatorStr.IndexOf(Resources._AND);
            }
            else if (operatorStr.Contains(Resources._OR))
            {
                operator_type = 12;
                operator_find = operatorStr.IndexOf(Resources._OR);
            }
            else if (operatorStr.Contains(Resources._XOR))
            {
                operator_type = 13;
                operator_find = operatorStr.IndexOf(Resources._XOR);
            }

            // Equality Operations
            else if (operatorStr.Contains(Resources._GreaterThanOrEqualTo) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                operator_type = 14;
                operator_find = operatorStr.IndexOf(Resources._GreaterThanOrEqualTo);
            }
            else if (operatorStr.Contains(Resources._LessThanOrEqualTo) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                // The or-equal forms are tested before the plain forms, and the second set of
                // or-equal forms after them.
                operator_type = 15;
                operator_find = operatorStr.IndexOf(Resources._LessThanOrEqualTo);
            }
            else if (operatorStr.Contains(Resources._LessThan) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                operator_type = 16;
                operator_find = operatorStr.IndexOf(Resources._LessThan);
            }
            else if (operatorStr.Contains(Resources._GreaterThan) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                operator_type = 17;
                operator_find = operatorStr.IndexOf(Resources._GreaterThan);
            }
            else if (operatorStr.Contains(Resources._LessThanOrEqualTo2) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                operator_type = 18;
                operator_find = operatorStr.IndexOf(Resources._LessThanOrEqualTo2);
            }
            else if (operatorStr.Contains(Resources._GreaterThanOrEqualTo2) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                operator_type = 19;
                operator_find = operatorStr.IndexOf(Resources._GreaterThanOrEqualTo2);
            }
            else if (operatorStr.Contains(Resources._Infix_Op_A))
            {
                operator_type = 20;
                operator_find = operatorStr.IndexOf(Resources._Infix_Op_A);
            }
            else if (operatorStr.Contains(Resources._Infix_Op_B))
            {
                operator_type = 21;
                operator_find = operatorStr.IndexOf(Resources._Infix_Op_B);
            }
            else if (operatorStr.Contains(Resources._NotEquals) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                operator_type = 22;
                operator_find = operatorStr.IndexOf(Resources._NotEquals);
            }
            else if (operatorStr.Contains(Resources._Grounding) && (operatorStr.EndsWith(Resources._Semicolon)))
            {
                // Code 31 sits apart from the others, leaving the gap of codes 23 to 30 unused.
                operator_type = 31;
                operator_find = operatorStr.IndexOf(Resources._Grounding);
            }
            else
            {
                // No operator matched: every Resources._Break occurrence is removed two characters
                // at a time and the rest is trimmed. Only an empty remainder is accepted,
                // returning None with operator_find still -1.
                while (operatorStr.Contains(Resources._Break)) { operatorStr = operatorStr.Remove(operatorStr.IndexOf(Resources._Break), 2); }
                operatorStr = operatorStr.Trim();

                if (operatorStr != "")
                {
                    return Error.InvalidOperator;
                }
            }

            return Error.None;
        }

        /// <summary>
        /// Splits a step into operand texts by operator family and resolves each with
        /// determine_operand. operator_length is 2 for operators needing two operands and 1 for
        /// those needing one, and it drives the missing-operand checks after the switch; it stays 0
        /// when no operator was found, so that case raises no error.
        /// </summary>
        private static Error determine_operands(string str, int operator_find, byte operator_type,
            out OperandType op0Type, out OperandType op1Type, out short op0, out short op1)
        {
            op0 = 0;
            op1 = 0;

            Error error = Error.None;

            string operand0_str = null;
            string operand1_str = null;

            byte operator_length = 0;

            if (operator_find > -1)
            {
                switch (operator_type)
                {

                    // Infix form: the left operand is everything before the operator and the right
                    // is everything after the single character at operator_find. For a 5-character
                    // step with operator_find 2, op0 is characters 0 to 1 and op1 is characters 3
                    // to 4.
                    case 0:
                        operand0_str = str.Substring(0, operator_find);
                        operand1_str = str.Substring(operator_find + 1, str.Length - operator_find - 1);
                        operator_length = 2;
                        break;

                    case 1:
                        operand0_str = str.Substring(0, operator_find);
                        operand1_str = str.Substring(operator_find + 1, str.Length - operator_find - 1);
                        operator_length = 2;
                        break;

                    case 2:
                        operand0_str = str.Substring(0, operator_find);
                        operand1_str = str.Substring(operator_find + 1, str.Length - operator_find - 1);
                        operator_length = 2;
                        break;

                    case 3:
                        operand0_str = str.Substring(0, operator_find);
                        operand1_str = str.Substring(operator_find + 1, str.Length - operator_find - 1);
                        operator_length = 2;
                        break;

                    case 4:
                        // Function form: skips four characters from the operator's start and drops
                        // the final character, which the caller required to be the terminator. For
                        // a 10-character step with operator_find 0 this is Substring(4, 5),
                        // characters 4 to 8.
                        operand0_str = str.Substring(operator_find + 4, str.Length - operator_find - 5);
                        operator_length = 1;
                        break;

                    case 5:
                        operand0_str = str.Substring(operator_find + 4, str.Length - operator_find - 5);
                        operator_length = 1;
                        break;

                    case 6:
                        operand0_str = str.Substring(operator_find + 4, str.Length - operator_find - 5);
                        operator_length = 1;
                        break;

                    case 7:
                        operand0_str = str.Substring(operator_find + 4, str.Length - operator_find - 5);
                        operator_length = 1;
                        break;

                    case 8:
                        operand0_str = str.Substring(operator_find + 4, str.Length - operator_find - 5);
                        operator_length = 1;
                        break;

                    case 9:
                        // The same function form with a five-character skip instead of four.
                        operand0_str = str.Substring(operator_find + 5, str.Length - operator_find - 6);
                        operator_length = 1;
                        break;

                    case 10:
                        operand0_str = str.Substring(operator_find + 4, str.Length - operator_find - 5);
                        operator_length = 1;
                        break;

                    case 11:
                        operand0_str = str.Substring(0, operator_find);
                        operand1_str = str.Substring(operator_find + 1, str.Length - operator_find - 1);
                        operator_length = 2;
                        break;

                    case 12:
                        operand0_str = str.Substring(0, operator_find);
                        operand1_str = str.Substring(operator_find + 1, str.Length - operator_find - 1);
                        operator_length = 2;
                        break;

                    case 13:
                        operand0_str = str.Substring(0, operator_find);
                        operand1_str = str.Substring(operator_find + 1, str.Length - operator_find - 1);
                        operator_length = 2;
                        break;

                    // Equality Operations
                    case 14:
                        {
                            // Comparison form: the text between the skipped prefix and the final
                            // character is split at its first Resources._Comma. Without a comma
                            // both operand strings stay null, and the checks after the switch
                            // report InvalidOperand because operator_length is 2.
                            string tempStr = str.Substring(operator_find + 4, str.Length - operator_find - 5);
                            if (tempStr.Contains(Resources._Comma))
                            {
                                int commaLocation = tempStr.IndexOf(Resources._Comma);
                                operand0_str = tempStr.Substring(0, commaLocation);
                                operand1_str = tempStr.Substring(commaLocation + 1, tempStr.Length - commaLocation - 1);
                            }
                        }
                        operator_length = 2;
                        break;

                    case 15:
                        {
                            // The same comparison form with a five-character skip, as used again
                            // for code 19.
                            string tempStr = str.Substring(operator_find + 5, str.Length - operator_find - 6);
                            if (tempStr.Contains(Resources._Comma))
                            {
                                int commaLocation = tempStr.IndexOf(Resources._Comma);
                                operand0_str = tempStr.Substring(0, commaLocation);
                                operand1_str = tempStr.Substring(commaLocation + 1, tempStr.Length - commaLocation - 1);
                            }
                        }
                        operator_length = 2;
                        break;

                    case 16:
                        {
                            string tempStr = str.Substring(operator_find + 4, str.Length - operator_find - 5);
                            if (tempStr.Contains(Resources._Comma))
                            {
                                int commaLocation = tempStr.IndexOf(Resources._Comma);
                                operand0_str = tempStr.Substring(0, commaLocation);
                                operand1_str = tempStr.Substring(commaLocation + 1, tempStr.Length - commaLocation - 1);
                            }
                        }
                        operator_length = 2;
                        break;

                    case 17:
                        {
                            string tempStr = str.Substring(operator_find + 4, str.Length - operator_find - 5);
                            if (tempStr.Contains(Resources._Comma))
                            {
                                int commaLocation = tempStr.IndexOf(Resources._Comma);
                                operand0_str = tempStr.Substring(0, commaLocation);
                                operand1_str = tempStr.Substring(commaLocation + 1, tempStr.Length - commaLocation - 1);
                            }
                        }
                        operator_length = 2;
                        break;

                    case 18:
                        {
                            string tempStr = str.Substring(operator_find + 4, str.Length - operator_find - 5);
                            if (tempStr.Contains(Resources._Comma))
                            {
                                int commaLocation = tempStr.IndexOf(Resources._Comma);
                                operand0_str = tempStr.Substring(0, commaLocation);
                                operand1_str = tempStr.Substring(commaLocation + 1, tempStr.Length - commaLocation - 1);
                            }
                        }
                        operator_length = 2;
                        break;

                    case 19:
                        {
                            string tempStr = str.Substring(operator_find + 5, str.Length - operator_find - 6);
                            if (tempStr.Contains(Resources._Comma))
                            {
                                int commaLocation = tempStr.IndexOf(Resources._Comma);
                                operand0_str = tempStr.Substring(0, commaLocation);
                                operand1_str = tempStr.Substring(commaLocation + 1, tempStr.Length - commaLocation - 1);
                            }
                        }
                        operator_length = 2;
                        break;

                    case 20:
                        operand0_str = str.Substring(0, operator_find);
                        operand1_str = str.Substring(operator_find + 1, str.Length - operator_find - 1);
                        operator_length = 2;
                        break;

                    case 21:
                        operand0_str = str.Substring(0, operator_find);
                        operand1_str = str.Substring(operator_find + 1, str.Length - operator_find - 1);
                        operator_length = 2;
                        break;

                    case 22:
                        {
                            string tempStr = str.Substring(operator_find + 4, str.Length - operator_find - 5);
                            if (tempStr.Contains(Resources._Comma))
                            {
                                int commaLocation = tempStr.IndexOf(Resources._Comma);
                                operand0_str = tempStr.Substring(0, commaLocation);
                                operand1_str = tempStr.Substring(commaLocation + 1, tempStr.Length - commaLocation - 1);
                            }
                        }
                        operator_length = 2;
                        break;

                    // Code 31 uses the four-character function form.
                    case 31:
                        operand0_str = str.Substring(operator_find + 4, str.Length - operator_find - 5);
                        operator_length = 1;
                        break;

                    default: break;
                }
            }

            // Types default to none so that a missing operand leaves its mode contribution empty.
            op0Type = OperandType.none;
            op1Type = OperandType.none;

            // A missing first operand is an error only when an operator was matched.
            if (operand0_str != null)
            {
                Error result = determine_operand(operand0_str, out op0Type, out op0);
                if (result != Error.None)
                {
                    error = result;
                }
            }
            else
            {
                if (operator_length > 0)
                {
                    error = Error.InvalidOperand;
                }
            }

            // The second operand is resolved only for two-operand operators, so right-hand text on
            // a one-operand operator is ignored. When both operands fail, the second one's error
            // is the one kept.
            if ((operator_length > 1) && (operand1_str != null))
            {
                Error result = determine_operand(operand1_str, out op1Type, out op1);
                if (result != Error.None)
                {
                    error = result;
                }
            }
            else if (operator_length > 1)
            {
                error = Error.InvalidOperand;
            }

            // Logged on every call, failures included, with zero values for operands that were not
            // resolved.
            Logger.Log(Logger.TYPE.INFO, op0Type.ToString() + Resources._Type_Value_Separator + op0.ToString() + Resources._Operand_Separator + op1Type.ToString() + Resources._Type_Value_Separator + op1.ToString());


            return error;
        }

        /// <summary>
        /// Resolves one trimmed operand text in a fixed order: a run of ASCII digits parsed as
        /// Int16, text starting with Resources._op as a step reference, text starting with
        /// Resources._hash as a flag label, and anything else as a data channel label. Label
        /// lookups take the first channel whose Label matches exactly, case-sensitively, and store
        /// its Get_Source_Ref value cast to Int16.
        /// </summary>
        private static Error determine_operand(string operAndStr, out OperandType opType, out short opValue)
        {
            opType = OperandType.none;
            opValue = 0;

            operAndStr = operAndStr.Trim();
            if (is_an_integer(operAndStr))
            {
                // Values above 32767, such as 40000, fail TryParse and make the operand invalid; a
                // minus sign is not a digit, so negative constants never take this path.
                if (!Int16.TryParse(operAndStr, out opValue))
                {
                    return Error.InvalidOperand;
                }
                opType = OperandType.constant;
            }
            else if (operAndStr.StartsWith(Resources._op))
            {
                // Only the first character is removed, so the step number is parsed from
                // everything after it.
                operAndStr = operAndStr.Remove(0, 1);
                short temp_opValue;

                if (!Int16.TryParse(operAndStr, out temp_opValue))
                {
                    return Error.InvalidOperand;
                }
                // A reference to step 3 is stored as (3 - 1) + 8192, which is 8194;
                // Get_Operand_String decodes 8192 to 8207 by their low four bits, giving 2.
                opType = OperandType.prev_result;
                // Offset previous operation number by 1, and mark it as prev result instead of constant
                opValue = (short)((temp_opValue - 1) + 8192);
            }
            else if (operAndStr.StartsWith(Resources._hash))
            {
                operAndStr = operAndStr.Remove(0, 1);
                // Flag matches and data matches are both typed data_flag, so the type alone does
                // not tell which buffer the value came from.
                for (int i = 0; i < localValralioConfig.FlagBuffer.Count; i++)
                {
                    if (operAndStr.Equals(((FlagChannel)localValralioConfig.FlagBuffer[i]).Label))
                    {
                        opValue = (Int16)((FlagChannel)localValralioConfig.FlagBuffer[i]).Get_Source_Ref();
                        opType = OperandType.data_flag;
                        break;
                    }
                }
                if (opType == OperandType.none)
                {
                    return Error.InvalidOperand;
                }
            }
            else
            {
                // Text that is not a number, a step reference or a flag name must match a data
                // channel label; otherwise the operand is invalid.
                for (int i = 0; i < localValralioConfig.DataBuffer.Count; i++)
                {
                    if (operAndStr.Equals(((DataChannel)localValralioConfig.DataBuffer[i]).Label))
                    {
                        opValue = (Int16)((DataChannel)localValralioConfig.DataBuffer[i]).Get_Source_Ref();
                        opType = OperandType.data_flag;
                        break;
                    }
                }
                if (opType == OperandType.none)
                {
                    return Error.InvalidOperand;
                }
            }
            return Error.None;
        }

        /// <summary>
        /// True only for a non-empty string made entirely of the characters 0 to 9; signs, inner
        /// spaces, decimal points and non-ASCII digits all give false.
        /// </summary>
        private static bool is_an_integer(string str)
        {
            if (str == null)
            {
                return false;
            }
            int len = str.Length;
            if (len == 0)
            {
                return false;
            }
            foreach (char n in str)
            {
                if ((n < '0') || (n > '9'))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Equation Parsing Functions

        /// <summary>
        /// Walks every slot of c.op, not only the detected steps, and for each operand position
        /// that the mode bits mark as a possible reference adds one line per value below 4096 that
        /// matches a data channel's source reference. Each line holds the label and internal units,
        /// plus a factor of ten to the minus int_decimals when that is positive, so 2 decimals
        /// gives 0.01. Step references of 8192 and up and values that match no channel add nothing.
        /// </summary>
        private static string Get_Parse_Information_Text(MATH_Equation c)
        {
            string einfo = Resources.___Equation___;
            for (int i = 0; i < c.op.Length; i++)
            {
                // Mode 1: both operands may be data references.
                if ((0x07 & c.op[i]) == 1)
                {
                    if (c.operands[i * 2] < 4096)
                    {
                        for (int j = 0; j < localValralioConfig.DataBuffer.Count; j++)
                        {
                            if (((DataChannel)localValralioConfig.DataBuffer[j]).Get_Source_Ref() == c.operands[i * 2])
                            {
                                string int_str = "";
                                if (((DataChannel)localValralioConfig.DataBuffer[j]).int_decimals > 0)
                                {

                                    int_str = Resources.Internal_Factor____ + Math.Pow(10.0, -((DataChannel)localValralioConfig.DataBuffer[j]).int_decimals).ToString();
                                }
                                einfo += Resources._Operand_Data_Ref____ + ((DataChannel)localValralioConfig.DataBuffer[j]).Label +
                                    Resources._Units____ + ((DataChannel)localValralioConfig.DataBuffer[j]).Internal_Units + int_str + Resources._nn;
                                break;
                            }
                        }
                    }

                    if (c.operands[i * 2 + 1] < 4096)
                    {
                        for (int j = 0; j < localValralioConfig.DataBuffer.Count; j++)
                        {
                            if (((DataChannel)localValralioConfig.DataBuffer[j]).Get_Source_Ref() == c.operands[i * 2 + 1])
                            {
                                string int_str = "";
                                if (((DataChannel)localValralioConfig.DataBuffer[j]).int_decimals > 0)
                                {

                                    int_str = Resources.Internal_Factor____ + Math.Pow(10.0, -((DataChannel)localValralioConfig.DataBuffer[j]).int_decimals).ToString();
                                }
                                einfo += Resources._Operand_Data_Ref____ + ((DataChannel)localValralioConfig.DataBuffer[j]).Label +
                                    Resources._Units____ + ((DataChannel)localValralioConfig.DataBuffer[j]).Internal_Units + int_str + Resources._nn;
                                break;
                            }
                        }
                    }
                }
                else if ((0x07 & c.op[i]) == 2)
                {
                    // Mode 2: only the second operand can be a reference, since the first is a
                    // constant.
                    if (c.operands[i * 2 + 1] < 4096)
                    {
                        for (int j = 0; j < localValralioConfig.DataBuffer.Count; j++)
                        {
                            if (((DataChannel)localValralioConfig.DataBuffer[j]).Get_Source_Ref() == c.operands[i * 2 + 1])
                            {
                                string int_str = "";
                                if (((DataChannel)localValralioConfig.DataBuffer[j]).int_decimals > 0)
                                {

                                    int_str = Resources.Internal_Factor____ + Math.Pow(10.0, -((DataChannel)localValralioConfig.DataBuffer[j]).int_decimals).ToString();
                                }
                                einfo += Resources._Operand_Data_Ref____ + ((DataChannel)localValralioConfig.DataBuffer[j]).Label +
                                    Resources._Units____ + ((DataChannel)localValralioConfig.DataBuffer[j]).Internal_Units + int_str + Resources._nn;
                                break;
                            }
                        }
                    }

                }
                else if (((0x07 & c.op[i]) == 3) &&
                    (c.operands[i * 2] < 4096))
                {
                    // Mode 3: only the first operand can be a reference, and its range test is
                    // part of the branch condition.
                    for (int j = 0; j < localValralioConfig.DataBuffer.Count; j++)
                    {
                        if (((DataChannel)localValralioConfig.DataBuffer[j]).Get_Source_Ref() == c.operands[i * 2])
                        {
                            string int_str = "";
                            if (((DataChannel)localValralioConfig.DataBuffer[j]).int_decimals > 0)
                            {

                                int_str = Resources.Internal_Factor____ + Math.Pow(10.0, -((DataChannel)localValralioConfig.DataBuffer[j]).int_decimals).ToString();
                            }
                            einfo += Resources._Operand_Data_Ref____ + ((DataChannel)localValralioConfig.DataBuffer[j]).Label +
                                Resources._Units____ + ((DataChannel)localValralioConfig.DataBuffer[j]).Internal_Units + int_str + Resources._nn;
                            break;
                        }
                    }
                }
            }
            return einfo;
        }

        /// <summary>
        /// Rebuilds equation text from the encoded steps: operands are decoded to names or numbers,
        /// each step is rendered by Resolve_Operation, earlier steps are inlined into later ones
        /// through '#' references, and the last counted step becomes the result.
        /// </summary>
        public static string Build_Equation_String(MATH_Equation _equation)
        {
            // opers is used only for its length, which equals op.Length.
            string[] opers = new string[_equation.op.Length];
            string[] operand_nums = new string[_equation.operands.Length];
            string[] stripped_opstrs = new string[_equation.op.Length];
            string peq = "";

            // Decode Operations

            int stripped_opstrs_count = 0;
            // Constants print as plain numbers, while reference positions go through
            // Get_Operand_String, which can return null; a null string joins into the step text as
            // empty in Resolve_Operation.
            for (int i = 0; i < opers.Length; i++)
            {
                if ((_equation.op[i] & 0x07) == 1)
                {
                    operand_nums[i * 2] = Get_Operand_String(_equation.operands[i * 2]);
                    operand_nums[i * 2 + 1] = Get_Operand_String(_equation.operands[i * 2 + 1]);
                    // stripped_opstrs_count counts steps with modes 1 to 3, and later loops treat
                    // steps 0 to count-1 as the encoded ones.
                    stripped_opstrs_count++;
                }
                else if ((_equation.op[i] & 0x07) == 2)
                {
                    operand_nums[i * 2] = _equation.operands[i * 2].ToString();
                    operand_nums[i * 2 + 1] = Get_Operand_String(_equation.operands[i * 2 + 1]);
                    stripped_opstrs_count++;
                }
                // Mode 3 also covers a reference with no second operand, which therefore prints 0
                // as its second number.
                if ((_equation.op[i] & 0x07) == 3)
                {
                    operand_nums[i * 2] = Get_Operand_String(_equation.operands[i * 2]);
                    operand_nums[i * 2 + 1] = _equation.operands[i * 2 + 1].ToString();
                    stripped_opstrs_count++;
                }
            }

            // Every slot is rendered, not only the counted ones, from the operator code in the
            // upper five bits.
            for (int i = 0; i < opers.Length; i++)
            {
                stripped_opstrs[i] = Resolve_Operation(_equation.op[i] >> 3, operand_nums[i * 2], operand_nums[i * 2 + 1]);
            }

            for (int i = 0; i < stripped_opstrs_count; i++)
            {
                int op_find = 0, op_found = 0;
                // The loop ends when IndexOf finds no further '#' at or after op_find.
                while (op_found != -1)
                {
                    // Inlines references to earlier steps. Only the single digit after '#' is
                    // read, so references to step 10 or above are not supported, and a non-digit
                    // after '#' is not treated as a reference.
                    op_found = stripped_opstrs[i].IndexOf('#', op_find);
                    if ((op_found != -1) && (op_found + 1 < stripped_opstrs[i].Length))
                    {
                        if (!int.TryParse(stripped_opstrs[i].Substring(op_found + 1, 1), out int op_ptr))
                        {
                            op_ptr = -1;
                        }
                        string found_str = "";
                        // Only earlier steps are inlined. When the reference is not inlined,
                        // found_str stays empty and the search resumes just after that '#'.
                        if ((op_ptr >= 0) && (op_ptr < i))
                        {
                            // Removes the '#' and its digit, then inserts the earlier step's full
                            // text at that same position; op_ptr is a zero-based index into
                            // stripped_opstrs.
                            stripped_opstrs[i] = stripped_opstrs[i].Remove(op_found, 2);
                            found_str = stripped_opstrs[op_ptr];
                            stripped_opstrs[i] = stripped_opstrs[i].Insert(op_found, found_str);
                        }
                        // Resuming past the inserted text stops it from being scanned again in
                        // this pass; a reference at index 4 replaced by a 9-character step resumes
                        // the search at 13.
                        op_find = op_found + Math.Max(found_str.Length, 1);
                    }
                    else if (op_found != -1)
                    {
                        // A '#' as the final character has no digit after it, so the search moves
                        // one character past it.
                        op_find = op_found + 1;
                    }
                }
            }

            // peq is overwritten on each pass, so it ends as the last counted step followed by
            // Resources._Semicolon; since steps run innermost first, that is the outermost group,
            // which by now holds the earlier steps inlined. With no counted steps peq stays empty.
            for (int i = 0; i < stripped_opstrs_count; i++)
            {
                peq = stripped_opstrs[i] + Resources._Semicolon;
            }

            peq = peq.Trim();
            // Only one enclosing pair is removed, and only when the trimmed text both starts with
            // Resources._LeftParen and ends with Resources._RightParen.
            if (peq.StartsWith(Resources._LeftParen))
            {
                if (peq.EndsWith(Resources._RightParen))
                {
                    peq = peq.Substring(1, peq.Length - 2);
                }
            }

            return peq;

        }

        /// <summary>
        /// Decodes an operand value by range: below 4096 it is a data channel source reference
        /// returned as that channel's label, and with the 4096 bit set its low ten bits give a
        /// position in FlagBuffer, so 4101 gives position 5. An unset config or a value that
        /// matches nothing gives null.
        /// </summary>
        private static string Get_Operand_String(int number)
        {
            int opvalue = number;

            if (opvalue < 4096)
            {
                if (localValralioConfig != null)
                {
                    for (int i = 0; i < localValralioConfig.DataBuffer.Count; i++)
                    {
                        DataChannel data_channel = (DataChannel)localValralioConfig.DataBuffer[i];
                        if (data_channel.Get_Source_Ref() == number)
                        {
                            return data_channel.Label;
                        }
                    }
                }
                return null;
            }
            // Tested before the 8192 range, so a value with both the 4096 and 8192 bits set is
            // read as a flag position.
            if ((opvalue & 4096) > 0)
            {
                opvalue &= 1023;
                if (localValralioConfig != null)
                {
                    // Matches by position in the buffer rather than by any field of the channel,
                    // so a position at or beyond FlagBuffer.Count gives null.
                    for (int i = 0; i < localValralioConfig.FlagBuffer.Count; i++)
                    {


                        FlagChannel flag_channel = (FlagChannel)localValralioConfig.FlagBuffer[i];
                        if (i == opvalue)
                        {
                            return Resources.flag + ((FlagChannel)localValralioConfig.FlagBuffer[i]).Label;
                        }
                    }
                }
                return null;
            }
            if (opvalue >= 8192)
            {
                // Only the 16 values from 8192 to 8207 decode as step references, printed with
                // Resources.oP and their low four bits; larger values without the 4096 bit give
                // null.
                if (opvalue < 8208)
                {
                    return Resources.oP + (opvalue & 0x0F).ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Renders one step from its operator code and operand texts; codes without a case, such as
        /// 23 to 30, return an empty string.
        /// </summary>
        private static string Resolve_Operation(int op, string op0, string op1)
        {
            string nums = "";
            switch (op)
            {

                // Infix codes 0 to 3, 11 to 13, 20 and 21 are written as Resources._hash, op0, the
                // operator, op1 and Resources._Break.
                case 0: nums = Resources._hash + op0 + Resources._Plus + op1 + Resources._Break; break;
                case 1: nums = Resources._hash + op0 + Resources._Minus + op1 + Resources._Break; break;
                case 2: nums = Resources._hash + op0 + Resources._Times + op1 + Resources._Break; break;
                case 3: nums = Resources._hash + op0 + Resources._Divide + op1 + Resources._Break; break;

                // One-operand codes 4 to 10 and 31 are written as the operator, op0 and
                // Resources._Semicolon, with op1 unused.
                case 4: nums = Resources._Power + op0 + Resources._Semicolon; break;
                case 5: nums = Resources._Root + op0 + Resources._Semicolon; break;
                case 6: nums = Resources._Equals + op0 + Resources._Semicolon; break;
                case 7: nums = Resources._Mod + op0 + Resources._Semicolon; break;
                case 8: nums = Resources._Floor + op0 + Resources._Semicolon; break;
                case 9: nums = Resources._Unary_Function_Op + op0 + Resources._Semicolon; break;
                case 10: nums = Resources._Not + op0 + Resources._Semicolon; break;

                case 11: nums = Resources._hash + op0 + Resources._AND + op1 + Resources._Break; break;
                case 12: nums = Resources._hash + op0 + Resources._OR + op1 + Resources._Break; break;
                case 13: nums = Resources._hash + op0 + Resources._XOR + op1 + Resources._Break; break;

                // Equality Operations
                case 14: nums = Resources._GreaterThanOrEqualTo + op0 + Resources._Comma + op1 + Resources._Semicolon; break;
                // Comparison codes 14 to 19 and 22 are written as the operator, op0,
                // Resources._Comma, op1 and Resources._Semicolon.
                case 15: nums = Resources._LessThanOrEqualTo + op0 + Resources._Comma + op1 + Resources._Semicolon; break;
                case 16: nums = Resources._LessThan + op0 + Resources._Comma + op1 + Resources._Semicolon; break;
                case 17: nums = Resources._GreaterThan + op0 + Resources._Comma + op1 + Resources._Semicolon; break;
                case 18: nums = Resources._LessThanOrEqualTo2 + op0 + Resources._Comma + op1 + Resources._Semicolon; break;
                case 19: nums = Resources._GreaterThanOrEqualTo2 + op0 + Resources._Comma + op1 + Resources._Semicolon; break;
                case 20: nums = Resources._hash + op0 + Resources._Infix_Op_A + op1 + Resources._Break; break;
                case 21: nums = Resources._hash + op0 + Resources._Infix_Op_B + op1 + Resources._Break; break;
                case 22: nums = Resources._NotEquals + op0 + Resources._Comma + op1 + Resources._Semicolon; break;
                case 31: nums = Resources._Grounding + op0 + Resources._Semicolon; break;
            }
            return nums;
        }
        #endregion
    }
}
