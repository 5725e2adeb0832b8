using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using IxriTro.Tests.Shared;
using Valralio.SDM_V2;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.Properties;
using Valralio.Shared;
using Xunit;

namespace IxriTro.Tests.SDM_V2
{
    public class EditorTests
    {
        readonly SDM_550_Config_V2 c;
        readonly TreeList tree = new TreeList();

        public EditorTests()
        {
            Valralio_Config_V2.Set_SharedImageCollection_Ref(new SharedImageCollection());
            c = Sdm550();
            c.RS232_Buses.Add(new RS232_Protocol());
            ((CAN_Protocol)c.CAN_Buses[0]).tx_list.Add(new CAN_TX_Message(c) { Message_Name = "DASH", ID_hex = "123" });
            c.Reset_Data_Config_Changed_Flags();
            c.Initialise_DataConfigTree(tree, new SharedImageCollection());
        }

        static SDM_550_Config_V2 Sdm550()
        {
            var cfg = new SDM_550_Config_V2(0);
            ((ANALOG_Input)cfg.AN_Inputs[0]).channel_enabled = 1;
            cfg.MATH_Channels.Add(new MATH_Channel(cfg) { label = "CALC" });
            cfg.MATH_2D_Tables.Add(new MATH_Table_2D(cfg) { label = "MAP" });
            cfg.External_Trigger_Compile_Configuration();
            return cfg;
        }

        NodeObj Node(string name, string parent = null)
        {
            var nodes = ((IEnumerable)tree.DataSource).Cast<NodeObj>().ToList();
            return nodes.First(n => n.SETTING == name && (parent == null || nodes.Any(p => p.ID == n.ParentID && p.SETTING == parent)));
        }

        /// <summary>Clicks the node as the tree does; act runs on the editor titled title, which is then closed.</summary>
        void Open(NodeObj node, string title, Action<Form> act)
        {
            Sta.Run(() =>
            {
                Sta.When_Shown(title, f => { act(f); f.Close(); });
                c.DataConfig_Tree_Callback(node);
            });
        }

        /// <summary>Answers the property dialog an item's Edit opens: sets the property (when named) and presses OK.</summary>
        static void When_Properties(string property, object value)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && Sta.Find<PropertyGrid>(x) != null);
                if (f == null) return;
                timer.Dispose();
                object item = Sta.Find<PropertyGrid>(f).SelectedObject;
                if (property != null) TypeDescriptor.GetProperties(item)[property].SetValue(item, value);
                Sta.Click(f, "OK");
            };
            timer.Start();
        }

        /// <summary>Enter on a row of the editor's list edits its item in the property dialog.</summary>
        static void Edit_Row(Form list, int row, string property, object value)
        {
            Sta.Find<EditListControl>(list).Set_Focused_Row_Handle(row);
            When_Properties(property, value);
            Sta.Press(list, Keys.Enter);
        }

        [Theory]
        [InlineData("Data Channels", null, "SDM Printf | Live*", "AN_Inputs")]
        [InlineData("Analog Inputs", null, "Analog INPUTs", "AN_Inputs")]
        [InlineData("Digital Inputs", null, "Digital Inputs", "DI_Inputs")]
        [InlineData("Status LEDs", null, "LED Outputs", "LED_Outputs")]
        [InlineData("Internal Channels", null, "INTERN CHANNELS", "INT_Channels")]
        [InlineData("Math Channels", null, "MATH CHANNELS", "MATH_Channels")]
        [InlineData("2D Lookup Tables", null, "MATH TABLES 2D", "MATH_2D_Tables")]
        public void A_row_edit_in_a_node_editor_reaches_the_configuration_and_marks_it_changed(string node, string parent, string title, string list)
        {
            Open(Node(node, parent), title, f => Edit_Row(f, 0, "Label", "EDITED"));
            object item = ((List<object>)typeof(Valralio_Config_V2).GetField(list).GetValue(c))[0];
            Assert.Equal("EDITED", TypeDescriptor.GetProperties(item)["Label"].GetValue(item));
            Assert.True(Node(node, parent).CHANGED);
            Assert.Equal(Valralio_Config_V2.config_status.CHANGED, c.CONFIG_STATUS);
        }

        [Fact]
        public void A_cell_edit_of_an_output_marks_its_node_changed_and_different_from_the_comparison()
        {
            c.compare_config = Sdm550();
            Open(Node("Aux Outputs"), "Auxiliary Outputs", f =>
            {
                DataGridView grid = Sta.Find<DataGridView>(f);
                grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(x => x.OwningColumn.HeaderText == "Label");
                grid.BeginEdit(true);
                grid.EditingControl.Text = "PUMP";
                grid.EndEdit();
            });
            Assert.Equal("PUMP", ((AUX_Output)c.AUX_Outputs[0]).Label);
            Assert.True(Node("Aux Outputs").CHANGED && Node("Aux Outputs").DIFFERENT);
            Assert.False(Node("Digital Inputs").CHANGED || Node("Digital Inputs").DIFFERENT);
            Assert.Equal(Valralio_Config_V2.config_status.CHANGED, c.CONFIG_STATUS);
        }

        [Fact]
        public void A_node_whose_editor_changed_nothing_leaves_the_configuration_status()
        {
            c.Update_Config_Status(Valralio_Config_V2.config_status.SYNCED_WITH_DEVICE);
            Open(Node("Digital Inputs"), "Digital Inputs", f => { });
            Assert.False(Node("Digital Inputs").CHANGED);
            Assert.Equal(Valralio_Config_V2.config_status.SYNCED_WITH_DEVICE, c.CONFIG_STATUS);
        }

        [Fact]
        public void Notes_trigger_a_bus_setting_and_a_function_setting_change_through_their_nodes()
        {
            Open(Node("Notes"), "Notes (8 Lines)", f => Sta.Find<DevExpress.XtraEditors.MemoEdit>(f, m => m.Visible).Text = "SERVICE DUE");
            Assert.Equal("SERVICE DUE", new string(c.Notes[0]));
            Assert.True(Node("Notes").CHANGED);

            c.DEV_has_combustion_channels = true;
            c.Initialise_DataConfigTree(tree, new SharedImageCollection());
            Open(Node("Engine Cycle"), "Trigger Setup", f => Sta.Find<DevExpress.XtraEditors.SpinEdit>(f, s => s.Name == "spinTeethCrank").Value = 36);
            Assert.Equal(36, c.trigger_setup.crank_total_teeth);
            Assert.True(Node("Engine Cycle").CHANGED);

            Sta.Run(() =>
            {
                When_Properties("Decoding_Mode", "Manual (full)");
                c.DataConfig_Tree_Callback(Node("Mode Settings", "CAN Bus 1"));
            });
            Assert.Equal("Manual (full)", ((CAN_Protocol)c.CAN_Buses[0]).hardware.Decoding_Mode);
            Assert.True(Node("Mode Settings", "CAN Bus 1").CHANGED);
            Assert.False(Node("Mode Settings", "CAN Bus 2").CHANGED);

            Sta.Run(() =>
            {
                When_Properties("VALUE", "50 Hz");
                c.DataConfig_Tree_Callback(Node("LOG_RATE"));
            });
            Assert.Equal(2, c.FUNCTION_Settings.Cast<Valralio.SETTINGS.DSet>().First(x => x.SETTING == "LOG_RATE").Get_num_Value());
            Assert.True(Node("LOG_RATE").CHANGED);
        }

        [Theory]
        [InlineData("CAN Messages", "CAN Bus 1")]
        [InlineData("RS232 Messages", "RS232 Bus")]
        public void A_receive_channel_is_added_and_deleted_on_a_CAN_and_an_RS232_bus(string node, string bus)
        {
            Func<int> count = () => bus == "RS232 Bus" ? ((RS232_Protocol)c.RS232_Buses[0]).rx_list.Count : ((CAN_Protocol)c.CAN_Buses[0]).rx_list.Count;
            var counts = new List<int>();
            Sta.Run(() =>
            {
                Sta.When_Shown(bus == "RS232 Bus" ? "" : "CAN Port [1] " + ((CAN_Protocol)c.CAN_Buses[0]).hardware.INFO, f =>
                {
                    When_Properties("Label", "RPM");
                    Sta.Click(f, "&Add Item");
                    counts.Add(count());
                    Sta.Find<EditListControl>(f).Set_Focused_Row_Handle(0);
                    Sta.Click(f, "&Delete Item");
                    counts.Add(count());
                    f.Close();
                });
                c.DataConfig_Tree_Callback(Node(node, bus));
            });
            Assert.Equal(new[] { 1, 0 }, counts);
            Assert.True(Node(node, bus).CHANGED);
            Assert.Equal(Valralio_Config_V2.config_status.CHANGED, c.CONFIG_STATUS);
        }

        [Fact]
        public void A_math_channel_with_an_invalid_equation_is_refused_with_the_parsers_error()
        {
            var math = (MATH_Channel)c.MATH_Channels[0];
            string label = ((DataChannel)c.DataBuffer[0]).Label;
            math.EQUATION = label + "+5";
            string shown = null;
            Open(Node("Math Channels"), "MATH CHANNELS", f =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    Form m = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Text == "CALC" && Sta.Find<PropertyGrid>(x) == null);
                    if (m == null) return;
                    timer.Dispose();
                    shown = Sta.Find<Label>(m, l => l.Text.Length > 0).Text;
                    Sta.Click(m, "OK");
                };
                timer.Start();
                Edit_Row(f, 0, "EQUATION", "(" + label + "+5");
            });
            Assert.Equal(Resources._Missing__Right__Parenthesis, shown);
            Assert.Equal(label + "+5", math.EQUATION);
            Assert.Equal(Resources._None, math.equation_error);
        }

        [Fact]
        public void A_transmit_message_renamed_in_its_list_is_exported_to_DBC()
        {
            string path = Path.Combine(Path.GetTempPath(), "ixritro_tx_" + Guid.NewGuid().ToString("N") + ".dbc");
            Open(Node("Transmission Messages", "CAN Bus 1"), "CAN1 TX-List", f =>
            {
                Edit_Row(f, 0, "Message_Name", "GAUGES");
                Sta.When_Shown("Save As", d => { Sta.Find<ComboBox>(d, b => !b.Text.Contains("(*.")).Text = path; Sta.Click(d, "Save"); });
                Sta.Click(f, "Export DBC");
            });
            string dbc = File.ReadAllText(path);
            File.Delete(path);
            Assert.Contains("GAUGES", dbc);
            Assert.Equal("GAUGES", ((CAN_Protocol)c.CAN_Buses[0]).tx_list[0].Message_Name);
            Assert.True(Node("Transmission Messages", "CAN Bus 1").CHANGED);
        }

        [Fact]
        public void A_user_flag_added_in_its_editor_joins_the_configuration()
        {
            Open(Node("User Flags"), "USER FLAGS", f =>
            {
                When_Properties("Label", "BRAKE");
                Sta.Click(f, "+");
            });
            Assert.Equal("BRAKE", ((USER_Flag)c.FLAGS_User.Single()).Label);
            Assert.True(Node("User Flags").CHANGED);
            Assert.Equal(Valralio_Config_V2.config_status.CHANGED, c.CONFIG_STATUS);
        }

        [Fact]
        public void The_usage_report_and_the_warnings_show_what_the_configuration_holds()
        {
            var an1 = (ANALOG_Input)c.AN_Inputs[0];
            var math = (MATH_Channel)c.MATH_Channels[0];
            math.EQUATION = an1.Label + "+5";
            math.label = an1.Label;
            string used_in = null;
            Open(Node("Data Channels"), "SDM Printf | Live*", f =>
                used_in = ((DataChannelWrapper)Sta.Find<EditListControl>(f).Get_Focused_Item()).Used_In);
            Assert.Contains(math.Label, used_in);
            Assert.Contains("[Duplicate name found]", c.config_warnings);
            Assert.False(c.Check_for_Warnings_Errors(false, false));
        }

        [Fact]
        public void The_functions_overview_assigns_a_function_to_a_channel()
        {
            var an1 = (ANALOG_Input)c.AN_Inputs[0];
            Open(Node("Channel Functions"), "View/Edit-Functions", f =>
            {
                Sta.When_Shown("Select Data or Flag Channel Source", s => { Sta.Find<TextBox>(s).Text = "= " + an1.Label; Sta.Press(s, Keys.Enter); });
                Sta.Press(f, Keys.Enter);
            });
            Assert.Equal(DataChannel.Channel_Functions[1].Get_Index(), an1.function);
            Assert.True(Node("Channel Functions").CHANGED);
        }

        [Fact]
        public void Unit_preferences_chosen_set_the_display_units_of_the_channels()
        {
            var units = new UnitsPreferences { pres_units = UnitsPreferences.PRES.bar };
            var an1 = (ANALOG_Input)c.AN_Inputs[0];
            an1.internal_units = (byte)Valralio.Domain._UNITS.IntUnits.PRESSURE_bar;
            Sta.Run(() =>
            {
                var form = new ValralioXtraForm { Text = "Units" };
                var selection = new MetricImperialUnitsSelection(units);
                selection.Set_Action_Button("Finish");
                form.Controls.Add(selection);
                Sta.When_Shown("Units", f => { Sta.Click(f, "Imperial (psi)"); Sta.Click(f, "Finish"); });
                form.ShowDialog();
            });
            Valralio_Config_V2.Apply_Display_Unit_Preferences_to_Config(c, units);
            Assert.Equal("psi", an1.Display_Units);
        }
    }
}
