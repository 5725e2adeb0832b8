using System.Drawing;

namespace Valralio.SDM_V2.Properties
{
    /// <summary>
    /// The named strings and images of the V2 code. A message string's value is its own name; the
    /// equation parser's tokens (operators, brackets, separators and the prefixes of earlier
    /// results and flags) have the values MATH_Equation_Parser reads: one-character infix operators,
    /// functions written NAME[operand] or NAME[operand,operand] (names of 3 or 4 letters as the
    /// parser's operand offsets expect), earlier steps as @n in the input and #n in rebuilt text.
    /// Images are blank placeholders.
    /// </summary>
    public static class Resources
    {
        public static string Internal_Factor____ { get { return "Internal_Factor____"; } }
        public static string _AND { get { return "&"; } }
        public static string _Break { get { return "@"; } }
        public static string _Comma { get { return ","; } }
        public static string _Divide { get { return "/"; } }
        public static string _Equals { get { return "EQU["; } }
        public static string _Equation_Operations_ { get { return "_Equation_Operations_"; } }
        public static string _Floor { get { return "FLR["; } }
        public static string _GreaterThan { get { return "GRT["; } }
        public static string _GreaterThanOrEqualTo { get { return "GTE["; } }
        public static string _GreaterThanOrEqualTo2 { get { return "GTEQ["; } }
        public static string _Grounding { get { return "GND["; } }
        public static string _Infix_Op_A { get { return "<"; } }
        public static string _Infix_Op_B { get { return ">"; } }
        public static string _Invalid_Operand { get { return "_Invalid_Operand"; } }
        public static string _Invalid_Operator { get { return "_Invalid_Operator"; } }
        public static string _LeftParen { get { return "("; } }
        public static string _LessThan { get { return "LST["; } }
        public static string _LessThanOrEqualTo { get { return "LTEQ["; } }
        public static string _LessThanOrEqualTo2 { get { return "LEQ["; } }
        public static string _Minus { get { return "-"; } }
        public static string _Missing__Left__Brackets { get { return "_Missing__Left__Brackets"; } }
        public static string _Missing__Left__Parenthesis { get { return "_Missing__Left__Parenthesis"; } }
        public static string _Missing__Right__Brackets { get { return "_Missing__Right__Brackets"; } }
        public static string _Missing__Right__Parenthesis { get { return "_Missing__Right__Parenthesis"; } }
        public static string _Mod { get { return "MOD["; } }
        public static string _None { get { return "_None"; } }
        public static string _Not { get { return "NOT["; } }
        public static string _NotEquals { get { return "NEQ["; } }
        public static string _OP__ { get { return "@"; } }
        public static string _OR { get { return "|"; } }
        public static string _Operand_Data_Ref____ { get { return "_Operand_Data_Ref____"; } }
        public static string _Operand_Separator { get { return "_Operand_Separator"; } }
        public static string _Output__ { get { return "_Output__"; } }
        public static string _Parentheses_Structure_ { get { return "_Parentheses_Structure_"; } }
        public static string _Parenthesis_depth_ { get { return "_Parenthesis_depth_"; } }
        public static string _Parsed_Output_ { get { return "_Parsed_Output_"; } }
        public static string _Plus { get { return "+"; } }
        public static string _Power { get { return "POW["; } }
        public static string _RightParen { get { return ")"; } }
        public static string _Root { get { return "SQR["; } }
        public static string _Semicolon { get { return "]"; } }
        public static string _Times { get { return "*"; } }
        public static string _Too_Many_Operations_in_Sub_Equation { get { return "_Too_Many_Operations_in_Sub_Equation"; } }
        public static string _Type_Value_Separator { get { return "_Type_Value_Separator"; } }
        public static string _Unary_Function_Op { get { return "ABSV["; } }
        public static string _Units____ { get { return "_Units____"; } }
        public static string _Unknown_Error { get { return "_Unknown_Error"; } }
        public static string _Value_Out_of_Range { get { return "_Value_Out_of_Range"; } }
        public static string _XOR { get { return "^"; } }
        public static string ___Equation___ { get { return "___Equation___"; } }
        public static string _hash { get { return "$"; } }
        public static string _nn { get { return "_nn"; } }
        public static string _op { get { return "@"; } }
        public static string flag { get { return "$"; } }
        public static string oP { get { return "#"; } }

        public static Bitmap ExportLocked { get { return new Bitmap(16, 16); } }
    }
}
