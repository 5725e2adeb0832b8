using System;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// The output of the later devices (SDM550/700, PCA). It is not an AUX_Output, so
    /// Compile_Configuration does not log these.
    /// </summary>
    [Serializable]
    public class AUX2_Output : Data_Item
    {
        public int output_number;
        public string connector = "";
        public int pin;
        public bool is_high_side;
        public int bytes_per_aux_in_fram;
    }
}
