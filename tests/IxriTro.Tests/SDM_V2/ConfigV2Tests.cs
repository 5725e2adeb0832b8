/*
 * Checks what compiling an SDM_550_Config_V2 produces and how other parts read the result: buffer
 * order and source references, warnings, equation parsing, settings lookup, the exported image,
 * the settings tree and range limits. Most tests start from the compiled configuration that Sdm550
 * builds, change a channel, label or setting, and call External_Trigger_Compile_Configuration
 * again before checking DataBuffer, references or reports. The compile is repeated after each
 * channel change because those checks read what the last compile produced.
 */
using System;
using System.Linq;
using Valralio.SDM_V2;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.Properties;
using Valralio.SETTINGS;
using Xunit;

namespace IxriTro.Tests.SDM_V2
{
    public class ConfigV2Tests
    {
        /// <summary>
        /// Builds a compiled configuration with one channel of each kind: the first analog input,
        /// the first digital input, the first internal channel and a new math channel labelled
        /// CALC. Tests later treat DataBuffer[0] as the analog input and DataBuffer[1] as the
        /// digital one.
        /// </summary>
        static SDM_550_Config_V2 Sdm550()
        {
            var c = new SDM_550_Config_V2(0);
            ((ANALOG_Input)c.AN_Inputs[0]).channel_enabled = 1;
            ((DIGITAL_Input)c.DI_Inputs[0]).channel_enabled = 1;
            ((INTERN_Channel)c.INT_Channels[0]).Enabled = true;
            c.MATH_Channels.Add(new MATH_Channel(c) { label = "CALC" });
            // The compile runs after all four channels are set, so DataBuffer holds each of them
            // when the helper returns.
            c.External_Trigger_Compile_Configuration();
            return c;
        }

        [Fact]
        public void Compile_orders_the_buffer_and_numbers_the_channels()
        {
            var c = Sdm550();
            // DataBuffer is grouped by kind: analog before digital, digital before internal, and
            // math channels at the end.
            var kinds = c.DataBuffer.Select(o => o.GetType()).ToList();
            Assert.True(kinds.IndexOf(typeof(ANALOG_Input)) < kinds.IndexOf(typeof(DIGITAL_Input)));
            Assert.True(kinds.IndexOf(typeof(DIGITAL_Input)) < kinds.IndexOf(typeof(INTERN_Channel)));
            Assert.Equal(typeof(MATH_Channel), kinds.Last());
            // Source references are consecutive slot numbers. Each channel starts where the
            // previous one ended, and a 32-bit channel takes two slots. For example, a 16-bit
            // channel at 0 and a 32-bit one at 1 put the next channel at 3.
            ushort next = 0;
            // Realtime-only channels are left out of this numbering.
            foreach (DataChannel d in c.DataBuffer.Cast<DataChannel>().Where(d => !d.realtime_only_channel))
            {
                Assert.Equal(next, d.Get_Source_Ref());
                next += (ushort)(d.is_32bit ? 2 : 1);
            }
        }

        [Fact]
        public void A_channel_reference_follows_its_channel_through_a_recompile()
        {
            var c = Sdm550();
            var an2 = (ANALOG_Input)c.AN_Inputs[1];
            an2.channel_enabled = 1;
            c.External_Trigger_Compile_Configuration();
            var aux = (AUX_Output)c.AUX_Outputs[0];
            aux.enabled = 1;
            // The reference is read after the compile at 47, so it is an2's number while both
            // analog inputs are enabled.
            aux.source_ref = an2.Get_Source_Ref();
            ((ANALOG_Input)c.AN_Inputs[0]).channel_enabled = 0;
            // Disabling the first analog input moves an2 to an earlier reference. The assertion
            // checks that this compile rewrote aux.source_ref to match, rather than leaving the
            // old number in place.
            c.External_Trigger_Compile_Configuration();
            Assert.Equal(an2.Get_Source_Ref(), aux.source_ref);
            // The source channel's usage_report names the output that reads it.
            Assert.Contains("AUX1", an2.usage_report);
        }

        [Fact]
        public void Warnings_block_a_config_with_an_unnamed_channel_and_pass_a_sound_one()
        {
            var c = Sdm550();
            Assert.True(c.Check_for_Warnings_Errors(false, false), c.config_warnings + c.config_errors);
            ((MATH_Channel)c.MATH_Channels[0]).label = "";
            // An empty label on the math channel is enough, after a recompile, to make the check
            // return false.
            c.External_Trigger_Compile_Configuration();
            Assert.False(c.Check_for_Warnings_Errors(false, false));
        }

        [Fact]
        public void The_equation_parser_accepts_a_valid_equation_and_names_the_fault_of_another()
        {
            var c = Sdm550();
            // The parser is set up through static calls, so the parent configuration and an
            // equation must be set before Evaluate_Equation is used.
            MATH_Equation_Parser.Set_Parent_Config(c);
            MATH_Equation_Parser.Set_Equation(new MATH_Equation());
            // Channel labels serve as operands. DataBuffer[0] is the analog input enabled by
            // Sdm550.
            string label = ((DataChannel)c.DataBuffer[0]).Label;
            MATH_Equation_Parser.Evaluate_Equation("(" + label + "+5)*2", out string pequ, out string err, out string info);
            Assert.Equal(Resources._None, err);
            // A function such as SQR takes its argument in square brackets.
            MATH_Equation_Parser.Evaluate_Equation("SQR[" + label + "]", out pequ, out err, out info);
            Assert.Equal(Resources._None, err);
            MATH_Equation_Parser.Evaluate_Equation("(" + label + "+5", out pequ, out err, out info);
            Assert.Equal(Resources._Missing__Right__Parenthesis, err);
            ((DataChannel)c.DataBuffer[0]).Label = "OIL#";
            // A label containing '#' works as an operand once a channel carries it.
            MATH_Equation_Parser.Evaluate_Equation("(OIL#+5)*2", out pequ, out err, out info);
            Assert.Equal(Resources._None, err);
        }

        [Fact]
        public void The_settings_file_fills_the_alarm_settings_the_compile_reads()
        {
            var c = Sdm550();
            // The lookup finds the alarm setting by its name in the alarm settings and returns its
            // value.
            Assert.True(Valralio_Config_V2.Search_For_Setting(c, Valralio_Config_V2.CFGTYP.functions_settings_alarms, "OIL__P_ALARM", "SETTINGS_MODULES_ALARM_1", out string v));
            Assert.Equal("f", v);
            var rate = c.FUNCTION_Settings.Cast<DSet>().First(s => s.SETTING == "LOG_RATE");
            rate.VALUE = "50 Hz";
            // For the text "50 Hz", Get_num_Value gives 2, not 50.
            Assert.Equal(2, rate.Get_num_Value());
        }

        [Fact]
        public void A_pbc_pro_from_the_device_factory_has_a_limit_for_each_pressure_channel()
        {
            // The factory picks the configuration class from the device type number.
            var c = (Valralio_Config_V2)ValralioDevicesFactory.CreateValralioDeviceConfiguration((uint)Valralio_Config_V2.DEVICE_TYPE.PBC_Pro, 0);
            var limits = c.FUNCTION_Settings.Cast<DSet>().Where(s => s.SETTING.EndsWith("_LIMIT")).ToList();
            Assert.Equal(new[] { "PRESSURE_1_LIMIT", "PRESSURE_2_LIMIT", "PRESSURE_3_LIMIT" }, limits.Select(s => s.SETTING));
            Assert.All(limits, s => Assert.Equal(10, s.Get_num_Value()));
        }

        [Fact]
        public void The_image_reads_back_inputs_and_math_channels()
        {
            var c = Sdm550();
            var back = new SDM_550_Config_V2(0);
            // Exporting to an array and filling a fresh configuration from it keeps the channel
            // enable flag and the math label.
            back.FlexCfg_Fill_Config_from_Array(c.FlexCfg_Export_Config_to_Array(true));
            Assert.Equal(1, ((ANALOG_Input)back.AN_Inputs[0]).channel_enabled);
            Assert.Equal("CALC", ((MATH_Channel)back.MATH_Channels[0]).Label);
        }

        [Fact]
        public void The_settings_tree_lists_the_nodes_of_the_device_capabilities()
        {
            var c = Sdm550();
            var tree = new DevExpress.XtraTreeList.TreeList();
            c.Initialise_DataConfigTree(tree, new DevExpress.Utils.SharedImageCollection());
            // The tree's DataSource is a list of NodeObj. Its nodes follow what the device
            // supports: "Combustion" is absent for this type.
            var names = ((System.Collections.IEnumerable)tree.DataSource).Cast<NodeObj>().Select(n => n.SETTING).ToList();
            Assert.Contains("Analog Inputs", names);
            Assert.Contains("CAN Bus 1", names);
            Assert.Contains("Driver Shift Lights", names);
            Assert.DoesNotContain("Combustion", names);
        }

        [Fact]
        public void A_16_bit_bitfield_takes_70_bytes_in_the_image_and_the_next_record_follows_it()
        {
            var c = Sdm550();
            c.USER_Bitfields.Add(new USER_Bitfield(c) { label = "BF16" });
            c.USER_Bitfields.Add(new USER_Bitfield(c) { label = "BF32", is_32bit = true });
            ((USER_Bitfield)c.USER_Bitfields[1]).bit_sources[31] = 2000;
            // If the 16-bit record took the wrong size in the image, the 32-bit record after it
            // would read back shifted, and its label and bit_sources[31] would not match.
            var back = new SDM_550_Config_V2(0);
            back.FlexCfg_Fill_Config_from_Array(c.FlexCfg_Export_Config_to_Array(true));
            var b32 = (USER_Bitfield)back.USER_Bitfields[1];
            Assert.Equal("BF32", b32.Label);
            Assert.Equal(2000, b32.bit_sources[31]);
        }

        [Fact]
        public void A_math_channel_reports_its_channel_operands_but_not_its_constants()
        {
            var c = Sdm550();
            var m = (MATH_Channel)c.MATH_Channels[0];
            var an1 = (DataChannel)c.DataBuffer[0];
            var di1 = (DataChannel)c.DataBuffer[1];
            // The digital channel's source reference goes in as a number literal. The equation
            // therefore has one channel operand and one constant.
            m.EQUATION = an1.Label + "+" + di1.Get_Source_Ref();
            Assert.Equal(Resources._None, m.equation_error);
            Assert.NotNull(m.Check_if_channel_is_used(an1.Get_Source_Ref()));
            // The literal is not reported as a use of di1, even though it equals di1's reference.
            Assert.Null(m.Check_if_channel_is_used(di1.Get_Source_Ref()));
        }

        [Fact]
        public void A_number_setting_keeps_to_its_range()
        {
            var c = Sdm550();
            var first = c.FUNCTION_Settings.Cast<DSet>().First(s => s.SETTING == "SHIFT_LIGHT_1");
            Assert.Equal(60, first.Get_num_Value());
            first.VALUE = "300";
            // A value above the range is held at 255, down from the default of 60.
            Assert.Equal(255, first.Get_num_Value());
        }
    }
}
