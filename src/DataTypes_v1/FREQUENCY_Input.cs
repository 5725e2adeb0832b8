using System;

namespace Valralio.DataTypes_v1
{
    [Serializable]
    public class FREQUENCY_Input : Data_Item
    {
        public int input_number;
        public string connector = "";
        public int pin;
        public int pull_up_option;
        public int pull_up_enabled;
        public string internal_device_freq_resolution = "";
        public bool pulse_count_option;
        public bool pulse_division_option;
        // Parallel: the divider at index i is shown as the text at index i.
        public byte[] pulse_division_values = new byte[0];
        public string[] pulse_division_text_values = new string[0];
    }
}
