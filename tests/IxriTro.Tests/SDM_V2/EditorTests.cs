/*
 * UI tests for the V2 editors that open from the data-configuration tree. Each test clicks a node
 * or setting through DataConfig_Tree_Callback on an STA thread run by Sta. It answers the modal
 * windows that follow with handlers registered beforehand, either Sta.When_Shown or a polling
 * timer. It then checks the edited value, the node's CHANGED and DIFFERENT flags and the overall
 * CONFIG_STATUS. The constructor builds a fresh SDM 550 configuration and its tree for every test,
 * so no test sees another test's edits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid;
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
        /// <summary>
        /// The configuration every test edits. It is built anew for each test.
        /// </summary>
        readonly SDM_550_Config_V2 c;
        /// <summary>
        /// Tree bound to c. Node searches its DataSource, so any re-initialisation must use this
        /// same tree.
        /// </summary>
        readonly TreeList tree = new TreeList();

        public EditorTests()
        {
            // The shared image collection is set before any configuration is built.
            Valralio_Config_V2.Set_SharedImageCollection_Ref(new SharedImageCollection());
            c = Sdm550();
            c.RS232_Buses.Add(new RS232_Protocol());
            ((CAN_Protocol)c.CAN_Buses[0]).tx_list.Add(new CAN_TX_Message(c) { Message_Name = "DASH", ID_hex = "123" });
            // Clearing the flags after setup means any CHANGED flag a test sees comes from its own
            // edit.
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

        /// <summary>
        /// Finds a node by its SETTING text and, when parent is given, by its parent's SETTING
        /// text. First throws if no node matches.
        /// </summary>
        NodeObj Node(string name, string parent = null)
        {
            var nodes = ((IEnumerable)tree.DataSource).Cast<NodeObj>().ToList();
            // The parent filter matters where names repeat, such as "Mode Settings" under both CAN
            // buses.
            return nodes.First(n => n.SETTING == name && (parent == null || nodes.Any(p => p.ID == n.ParentID && p.SETTING == parent)));
        }

        /// <summary>Clicks the node as the tree does; act runs on the editor titled title, which is then closed.</summary>
        void Open(NodeObj node, string title, Action<Form> act)
        {
            // The callback shows a modal editor and blocks, so the handler is registered before
            // the click.
            Sta.Run(() =>
            {
                Sta.When_Shown(title, f => { act(f); f.Close(); });
                c.DataConfig_Tree_Callback(node);
            });
        }

        /// <summary>Answers the property dialog an item's Edit opens: sets the property (when named) and presses OK.</summary>
        static void When_Properties(string property, object value) =>
            When_Properties(item => { if (property != null) TypeDescriptor.GetProperties(item)[property].SetValue(item, value); });

        /// <summary>Answers the property dialog an item's Edit opens: edit runs on the edited item, then OK is pressed.</summary>
        static void When_Properties(Action<object> edit)
        {
            // The property dialog is modal and opens inside the blocked call, so a 50 ms timer
            // polls for it instead.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The property dialog is recognised by its PropertyGrid, and the most recently
                // opened visible one is chosen.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && Sta.Find<PropertyGrid>(x) != null);
                if (f == null) return;
                // The timer is disposed at once so the dialog is answered only once.
                timer.Dispose();
                edit(Sta.Find<PropertyGrid>(f).SelectedObject);
                Sta.Click(f, "OK");
            };
            timer.Start();
        }

        /// <summary>Enter on a row of the editor's list edits its item in the property dialog.</summary>
        static void Edit_Row(Form list, int row, string property, object value)
        {
            // The row is focused first, because Enter edits the focused row.
            Sta.Find<EditListControl>(list).Set_Focused_Row_Handle(row);
            When_Properties(property, value);
            Sta.Press(list, Keys.Enter);
        }

        /// <summary>Clicks a cell of the editor's list with the button (a left click focuses the cell first, as the grid does).</summary>
        static void Click_Cell(Form list, int row, string column, MouseButtons button)
        {
            DataGridView grid = Sta.Find<DataGridView>(list);
            DataGridViewCell cell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(x => x.OwningColumn.Visible && x.OwningColumn.HeaderText == column);
            // A left click makes the cell current before the click event, as a real click on the
            // grid would.
            if (button == MouseButtons.Left) grid.CurrentCell = cell;
            Rectangle r = grid.GetCellDisplayRectangle(cell.ColumnIndex, row, false);
            // The click is raised 3 pixels inside the cell's corner so that it hits the cell and
            // not its border.
            Sta.Raise(grid, "OnMouseClick", new MouseEventArgs(button, 1, r.X + 3, r.Y + 3, 0));
        }

        [Fact]
        public void A_right_click_and_a_click_on_the_Enabled_box_turn_a_channel_on()
        {
            var di = (DIGITAL_Input)c.DI_Inputs[0];
            // A right click on the Label cell is enough to enable the input, as the assertion
            // checks.
            Open(Node("Digital Inputs"), "Digital Inputs", f => Click_Cell(f, 0, "Label", MouseButtons.Right));
            Assert.Equal(1, di.channel_enabled);
            Assert.True(Node("Digital Inputs").CHANGED);

            // The flags are cleared between the two parts so the second checks stand on their own.
            c.Reset_Data_Config_Changed_Flags();
            INTERN_Channel ic = null;
            Open(Node("Internal Channels"), "INTERN CHANNELS", f =>
            {
                Click_Cell(f, 0, "Enabled", MouseButtons.Left);
                ic = (INTERN_Channel)Sta.Find<EditListControl>(f).Get_Focused_Item();
            });
            Assert.True(ic.Enabled);
            Assert.True(Node("Internal Channels").CHANGED);
            Assert.Equal(Valralio_Config_V2.config_status.CHANGED, c.CONFIG_STATUS);
        }

        [Fact]
        public void A_shift_light_setting_typed_in_its_dialog_is_kept_within_its_range()
        {
            // Takes the first setting of kind uint8 that the configuration holds.
            var setting = c.FUNCTION_Settings.Cast<Valralio.SETTINGS.DSet>().First(x => x.kind == Valralio.SETTINGS.DSet.KIND.uint8);
            Sta.Run(() =>
            {
                When_Properties(item =>
                {
                    // The grid takes typed text through the property's converter.
                    PropertyDescriptor value = TypeDescriptor.GetProperties(item)["VALUE"];
                    if (!value.IsReadOnly && value.Converter.CanConvertFrom(typeof(string)))
                        value.SetValue(item, value.Converter.ConvertFromString((setting.high + 1000).ToString()));
                });
                c.DataConfig_Tree_Callback(setting);
            });
            Assert.Equal(setting.high, setting.Get_num_Value());
            Assert.True(setting.CHANGED);
            Assert.Equal(Valralio_Config_V2.config_status.CHANGED, c.CONFIG_STATUS);
        }

        [Fact]
        public void A_2D_table_edited_in_its_editor_takes_its_input_and_points_into_the_image()
        {
            var an1 = (ANALOG_Input)c.AN_Inputs[0];
            var table = (MATH_Table_2D)c.MATH_2D_Tables[0];
            // The x points are 0, 10, 20 and so on, and the outputs are 0, 1, 2 and so on. Only
            // output 3 is changed later.
            for (int i = 0; i < MATH_Table_2D.POINTS; i++) { table.x_points[i] = (short)(10 * i); table.y_values[i] = (short)i; }
            Open(Node("2D Lookup Tables"), "MATH TABLES 2D", f =>
            {
                // Answers the source picker by typing "= " and the input's label, then pressing
                // Enter.
                Sta.When_Shown("Select Data or Flag Channel Source", s => { Sta.Find<TextBox>(s).Text = "= " + an1.Label; Sta.Press(s, Keys.Enter); });
                // The point editor is titled with the table's new label, so this handler matches
                // only after the rename.
                Sta.When_Shown("BOOST", t =>
                {
                    VGridControl points = Sta.Find<VGridControl>(t);
                    DataGridView cells = Sta.Find<DataGridView>(points);
                    // Cell in column 3 of the "Output" row, which the test expects as y_values[3].
                    cells.CurrentCell = cells[3, points.Rows["Output"].Index];
                    cells.BeginEdit(true);
                    cells.EditingControl.Text = "99";
                    cells.EndEdit();
                    t.Close();
                });
                // Renaming row 0 opens the source picker and then the point editor. Both handlers
                // are already registered above.
                Edit_Row(f, 0, "Label", "BOOST");
            });
            Assert.Equal(99, table.y_values[3]);
            Assert.Equal(an1.Get_Source_Ref(), table.source_ref_in);
            Assert.True(Node("2D Lookup Tables").CHANGED);
            // A round trip through the exported array shows that the edits reach the stored image
            // and not just the objects.
            var back = (Valralio_Config_V2)Valralio_Config_V2.Valralio_Config_from_Array(c.FlexCfg_Export_Config_to_Array(false), Valralio_Config_V2.CONFIG_GENERATION.SDM_V2);
            var read = (MATH_Table_2D)back.MATH_2D_Tables[0];
            Assert.Equal(new short[] { 0, 1, 2, 99, 4, 5, 6, 7 }, read.y_values);
            Assert.Equal("BOOST", read.Label);
        }

        [Theory]
        [InlineData("Data Channels", null, "SDM Printf | Live*", "AN_Inputs")]
        [InlineData("Analog Inputs", null, "Analog INPUTs", "AN_Inputs")]
        [InlineData("Digital Inputs", null, "Digital Inputs", "DI_Inputs")]
        [InlineData("Status LEDs", null, "LED Outputs", "LED_Outputs")]
        [InlineData("Internal Channels", null, "INTERN CHANNELS", "INT_Channels")]
        [InlineData("Math Channels", null, "MATH CHANNELS", "MATH_Channels")]
        public void A_row_edit_in_a_node_editor_reaches_the_configuration_and_marks_it_changed(string node, string parent, string title, string list)
        {
            Open(Node(node, parent), title, f => Edit_Row(f, 0, "Label", "EDITED"));
            // The configuration list is read by its field name through reflection, so the list
            // argument must be a public field name.
            object item = ((List<object>)typeof(Valralio_Config_V2).GetField(list).GetValue(c))[0];
            Assert.Equal("EDITED", TypeDescriptor.GetProperties(item)["Label"].GetValue(item));
            Assert.True(Node(node, parent).CHANGED);
            Assert.Equal(Valralio_Config_V2.config_status.CHANGED, c.CONFIG_STATUS);
        }

        [Fact]
        public void A_cell_edit_of_an_output_marks_its_node_changed_and_different_from_the_comparison()
        {
            // The comparison is built the same way as c, so only the edited node should show as
            // DIFFERENT.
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
            // Sets a status that an edit would replace with CHANGED.
            c.Update_Config_Status(Valralio_Config_V2.config_status.SYNCED_WITH_DEVICE);
            Open(Node("Digital Inputs"), "Digital Inputs", f => { });
            Assert.False(Node("Digital Inputs").CHANGED);
            Assert.Equal(Valralio_Config_V2.config_status.SYNCED_WITH_DEVICE, c.CONFIG_STATUS);
        }

        [Fact]
        public void Escape_on_a_tooth_pattern_short_of_the_full_period_asks_before_closing()
        {
            // The Engine Cycle node appears only after the flag is set and the tree is rebuilt.
            c.DEV_has_combustion_channels = true;
            c.Initialise_DataConfigTree(tree, new SharedImageCollection());
            bool asked = false;
            Open(Node("Engine Cycle"), "Trigger Setup", f =>
            {
                // 7 does not divide 360, so leaving the editor should ask the question below.
                Sta.Find<DevExpress.XtraEditors.SpinEdit>(f, s => s.Name == "spinTeethCrank").Value = 7;
                Sta.When_Shown("Tooth pattern does not match divisible period of 360 degrees or\n180 crank revolutions (720). This means the V2 Hardware can't\n" +
                    "accept the Offset Setting.\nPrecise offset may not be attainable with this Tooth Pattern.\nChange Tooth pattern or use a different Offset?\n. " +
                    "Are you sure you want to change the Offset Setting to an arbitrary number?", d => { asked = true; Sta.Click(d, "Yes"); });
                // Escape closes the editor, and the question is answered Yes.
                Sta.Press(f, Keys.Escape);
            });
            Assert.True(asked);
            Assert.Equal(7, c.trigger_setup.crank_total_teeth);
        }

        [Fact]
        public void Notes_trigger_a_bus_setting_and_a_function_setting_change_through_their_nodes()
        {
            Open(Node("Notes"), "Notes (8 Lines)", f => Sta.Find<DevExpress.XtraEditors.MemoEdit>(f, m => m.Visible).Text = "SERVICE DUE");
            Assert.Equal("SERVICE DUE", new string(c.Notes[0]));
            Assert.True(Node("Notes").CHANGED);

            c.DEV_has_combustion_channels = true;
            c.Initialise_DataConfigTree(tree, new SharedImageCollection());
            // 36 divides 360, so no question is expected and the editor closes normally.
            Open(Node("Engine Cycle"), "Trigger Setup", f => Sta.Find<DevExpress.XtraEditors.SpinEdit>(f, s => s.Name == "spinTeethCrank").Value = 36);
            Assert.Equal(36, c.trigger_setup.crank_total_teeth);
            Assert.True(Node("Engine Cycle").CHANGED);

            Sta.Run(() =>
            {
                // The decoding mode is set by its display text.
                When_Properties("Decoding_Mode", "Manual (full)");
                c.DataConfig_Tree_Callback(Node("Mode Settings", "CAN Bus 1"));
            });
            Assert.Equal("Manual (full)", ((CAN_Protocol)c.CAN_Buses[0]).hardware.Decoding_Mode);
            Assert.True(Node("Mode Settings", "CAN Bus 1").CHANGED);
            // The same setting on the second bus stays unmarked.
            Assert.False(Node("Mode Settings", "CAN Bus 2").CHANGED);

            Sta.Run(() =>
            {
                // The text "50 Hz" is stored as the number 2, as checked below.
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
            // Reads the receive count of whichever bus is being tested.
            Func<int> count = () => bus == "RS232 Bus" ? ((RS232_Protocol)c.RS232_Buses[0]).rx_list.Count : ((CAN_Protocol)c.CAN_Buses[0]).rx_list.Count;
            var counts = new List<int>();
            Sta.Run(() =>
            {
                // The RS232 editor has an empty title, and the CAN editor's title is built from
                // the port information.
                Sta.When_Shown(bus == "RS232 Bus" ? "" : "CAN Port [1] " + ((CAN_Protocol)c.CAN_Buses[0]).hardware.INFO, f =>
                {
                    When_Properties("Label", "RPM");
                    Sta.Click(f, "&Add Item");
                    counts.Add(count());
                    // The new channel is focused before deleting it.
                    Sta.Find<EditListControl>(f).Set_Focused_Row_Handle(0);
                    Sta.Click(f, "&Delete Item");
                    counts.Add(count());
                    f.Close();
                });
                c.DataConfig_Tree_Callback(Node(node, bus));
            });
            // One channel after adding it and none after deleting it.
            Assert.Equal(new[] { 1, 0 }, counts);
            Assert.True(Node(node, bus).CHANGED);
            Assert.Equal(Valralio_Config_V2.config_status.CHANGED, c.CONFIG_STATUS);
        }

        [Fact]
        public void Rs232_channels_added_one_after_the_other_are_laid_end_to_end()
        {
            Sta.Run(() =>
            {
                Sta.When_Shown("", f =>
                {
                    When_Properties("Label", "RPM");
                    Sta.Click(f, "&Add Item");
                    When_Properties("Label", "TPS");
                    Sta.Click(f, "&Add Item");
                    f.Close();
                });
                c.DataConfig_Tree_Callback(Node("RS232 Messages", "RS232 Bus"));
            });
            // The second channel starts at byte 2, right after the first channel's bytes.
            Assert.Equal(new[] { 0, 2 }, ((RS232_Protocol)c.RS232_Buses[0]).rx_list.Select(ch => (int)ch.start_byte));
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
                // The parser's error box is titled with the math channel's label. It is told apart
                // from the property dialog because it has no PropertyGrid.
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
                // The added opening bracket is never closed, so the parser rejects the equation.
                Edit_Row(f, 0, "EQUATION", "(" + label + "+5");
            });
            Assert.Equal(Resources._Missing__Right__Parenthesis, shown);
            // After the refusal the equation keeps its old value and no error is stored.
            Assert.Equal(label + "+5", math.EQUATION);
            Assert.Equal(Resources._None, math.equation_error);
        }

        [Fact]
        public void A_transmit_message_slot_set_to_a_channel_in_its_editor_is_exported_to_DBC()
        {
            var an1 = (ANALOG_Input)c.AN_Inputs[0];
            // A unique temporary name keeps repeated runs from reading each other's files.
            string path = Path.Combine(Path.GetTempPath(), "ixritro_tx_" + Guid.NewGuid().ToString("N") + ".dbc");
            Open(Node("Transmission Messages", "CAN Bus 1"), "CAN1 TX-List", f =>
            {
                When_Properties(message =>
                {
                    // The slots are the message's expandable "Data Slots" property, each slot's members edited as properties.
                    object slot = ((Array)TypeDescriptor.GetProperties(message)["Slots"].GetValue(message)).GetValue(2);
                    PropertyDescriptorCollection members = TypeDescriptor.GetProperties(slot);
                    members["Channel"].SetValue(slot, an1.Label);
                    members["Little_Endian"].SetValue(slot, true);
                });
                Sta.Find<EditListControl>(f).Set_Focused_Row_Handle(0);
                Sta.Press(f, Keys.Enter);
                // The file name box is the combo box whose text is not a "(*." filter.
                Sta.When_Shown("Save As", d => { Sta.Find<ComboBox>(d, b => !b.Text.Contains("(*.")).Text = path; Sta.Click(d, "Save"); });
                Sta.Click(f, "Export DBC");
            });
            string dbc = File.ReadAllText(path);
            File.Delete(path);
            CAN_TX_Value v = ((CAN_Protocol)c.CAN_Buses[0]).tx_list[0].values[2];
            Assert.False(v.is_fixed);
            Assert.Equal(an1.Get_Source_Ref(), v.parameter);
            // In DBC syntax "@1" is Intel (little-endian) byte order and "+" is unsigned, which
            // matches the Little_Endian slot set above.
            Assert.Contains(" SG_ DASH_2 : 16|16@1+", dbc);
            Assert.True(Node("Transmission Messages", "CAN Bus 1").CHANGED);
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
                // The "+" button adds a new flag with the label given to the property dialog.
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
            // The math channel uses AN1, so AN1's usage report should name it.
            math.EQUATION = an1.Label + "+5";
            // Giving the math channel the same label as AN1 creates the duplicate name that the
            // warning reports.
            math.label = an1.Label;
            string used_in = null;
            Open(Node("Data Channels"), "SDM Printf | Live*", f =>
                used_in = ((DataChannelWrapper)Sta.Find<EditListControl>(f).Get_Focused_Item()).Used_In);
            Assert.Contains(math.Label, used_in);
            Assert.Contains("[Duplicate name found]", c.config_warnings);
            // The check returns false here, while the duplicate-name warning is present.
            Assert.False(c.Check_for_Warnings_Errors(false, false));
        }

        [Fact]
        public void The_functions_overview_assigns_a_function_to_a_channel()
        {
            var an1 = (ANALOG_Input)c.AN_Inputs[0];
            string[] columns = null;
            object source = null;
            Open(Node("Channel Functions"), "View/Edit-Functions", f =>
            {
                Sta.When_Shown("Select Data or Flag Channel Source", s => { Sta.Find<TextBox>(s).Text = "= " + an1.Label; Sta.Press(s, Keys.Enter); });
                // Enter on the focused row opens the source picker answered above.
                Sta.Press(f, Keys.Enter);
                DataGridView grid = Sta.Find<DataGridView>(f);
                columns = grid.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).OrderBy(x => x.DisplayIndex).Select(x => x.HeaderText).ToArray();
                source = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(x => x.OwningColumn.HeaderText == "Source").Value;
            });
            Assert.Equal(new[] { "Name", "Source", "Utility" }, columns);
            Assert.EndsWith(an1.Label, (string)source);
            // Picking the source assigns the function at index 1 to the channel.
            Assert.Equal(DataChannel.Channel_Functions[1].Get_Index(), an1.function);
            Assert.True(Node("Channel Functions").CHANGED);
        }

        [Fact]
        public void Unit_preferences_chosen_set_the_display_units_of_the_channels()
        {
            // The preferences start in bar, and choosing psi in the dialog should change them.
            var units = new UnitsPreferences { pres_units = UnitsPreferences.PRES.bar };
            var an1 = (ANALOG_Input)c.AN_Inputs[0];
            // The channel is stored in bar, so the change of preference shows up in its display
            // units.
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
            // The preferences take effect only when applied to the configuration after the dialog
            // closes.
            Valralio_Config_V2.Apply_Display_Unit_Preferences_to_Config(c, units);
            Assert.Equal("psi", an1.Display_Units);
        }
    }
}
