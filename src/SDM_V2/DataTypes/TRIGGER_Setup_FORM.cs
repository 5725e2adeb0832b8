/*
 * Windows Forms dialog that edits a trigger setup: crank and cam input sources, edges, sync modes,
 * crank offset, cam pulse counts and a per-tooth width table. A chart redraws the expected crank,
 * cam and sync signals over 0–720 degrees of crank angle. The constructor copies the setup's teeth
 * into a list bound to the vertical grid. Load then fills the combo boxes from the setup's static
 * name arrays before pushing the stored values into the controls. After that, each control's
 * change handler writes its value straight into the setup, marks it changed and redraws the chart.
 * Pressing Escape copies every control and the tooth table back into the setup with range checks,
 * then closes once the tooth widths pass the offset check or the user confirms.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid.Events;
using Valralio.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Valralio.SDM_V2.DataTypes
{

    /// <summary>
    /// Provides GUI to set up trigger wheel and cam sensor inputs.
    /// </summary>
    public partial class TRIGGER_Setup_FORM : ValralioXtraForm
    {
        /// <summary>
        /// Set only while Load pushes stored values into the controls. Draw_SignalPlot returns at
        /// once while it is true, but the change handlers still run and still write to _setup.
        /// </summary>
        private bool _loading = false;
        /// <summary>
        /// The setup being edited; every change handler writes into it directly, and Verify_Offset
        /// reads its tooth arrays.
        /// </summary>
        private TRIGGER_Setup _setup;
        /// <summary>
        /// Data source of VGrid_Teeth. Grid edits land in its Toothconfig items, and the chart is
        /// drawn from this list rather than from the setup arrays. It is cleared and resized in
        /// place, so the grid keeps the same bound instance.
        /// </summary>
        private List<Toothconfig> _toothlist = new List<Toothconfig>();

        /// <summary>
        /// Initiate new instance of <see cref="TRIGGER_Setup_FORM"/>
        /// </summary>
        /// <param name="_setup">(<see cref="TRIGGER_Setup"/>) Reference to setup</param>
        public TRIGGER_Setup_FORM(ref TRIGGER_Setup _setup)
        {
            InitializeComponent();
            // _setup must be stored before Set_ToothList, which reads its tooth count and tooth
            // arrays.
            this._setup = _setup;
            Set_ToothList();
            VGrid_Teeth.DataSource = _toothlist;
        }

        private void TRIGGER_Setup_FORM_Load(object sender, EventArgs e)
        {
            // Combo items must exist before Setup_To_GUI, because Select_Combo checks the stored
            // index against the item count; the arrays replace the designer's placeholder items.
            Create_ComboItems();
            // Setting control values below fires their change handlers; the flag keeps each of
            // them from redrawing the chart on half-loaded values.
            _loading = true;
            RefreshTooth();
            Setup_To_GUI();
            _loading = false;
            // Draws once, after _loading is cleared, with every control value in place.
            Draw_SignalPlot();
        }

        /// <summary>
        /// Adds required items to combo boxes created in designer
        /// </summary>
        private void Create_ComboItems()
        {
            // Fill Crank Source
            Create_Combo(ref cmbSource, TRIGGER_Setup.crank_sources);
            // Fill Cam Source
            Create_Combo(ref cmbCamSource, TRIGGER_Setup.cam_sources);

            // Fill Phase Source
            Create_Combo(ref cmbSyncSource, TRIGGER_Setup.crank_sync_modes);

            // Fill Edge
            Create_Combo(ref cmbEdge, TRIGGER_Setup.edges);
            // The crank and phase edge combos share one name list, so their indexes line up.
            Create_Combo(ref cmbSyncEdge, TRIGGER_Setup.edges);

            // Fill Sync Mode
            Create_Combo(ref cmbSyncMode, TRIGGER_Setup.phase_sync_modes);
        }

        /// <summary>
        /// Fills the tooth list from the teeth stored in the setup
        /// </summary>
        private void Set_ToothList()
        {
            _toothlist.Clear();
            for (int i = 0; i < _setup.crank_total_teeth; i++)
            {
                // One Toothconfig per crank tooth, numbered from 1 and taking the width and repeat
                // count at the same index; both arrays must hold at least crank_total_teeth
                // entries.
                _toothlist.Add(new Toothconfig(i + 1, _setup.crank_teeth_widths[i], _setup.crank_teeth_repeats[i]));
            }
        }

        /// <summary>
        /// Retrieves setup from user data and fills the GUI with elements
        /// </summary>
        private void Setup_To_GUI()
        {
            //Crank Source
            Select_Combo(ref cmbSource, _setup.crank_source);
            //Edge
            Select_Combo(ref cmbEdge, _setup.crank_edge);
            //Crank Sync Modes
            Select_Combo(ref cmbSyncSource, _setup.crank_sync_mode);
            //Cam Source
            Select_Combo(ref cmbCamSource, _setup.phase_source);
            // Phase Sync Edge
            Select_Combo(ref cmbSyncEdge, _setup.phase_sync_edge);
            // Sync Mode Phase
            Select_Combo(ref cmbSyncMode, _setup.phase_sync_mode);
            // Crank Offset
            spinOffset.Value = (decimal)_setup.crank_offset * _setup.trigger_offset_resolution;
            // Crank Teeth
            spinTeethCrank.Value = (decimal)_setup.crank_total_teeth;
            // Phase 0 pulses
            spinPH0.Value = _setup.cam_ph0_cnt;
            // Phase 1 pulses
            spinPH1.Value = _setup.cam_ph1_cnt;
        }

        /// <summary>
        /// Retrieves parameters from GUI and fills the User data accordingly
        /// </summary>
        private void GuiTo_Setup()
        {
            // Crank Source
            if ((cmbSource.SelectedIndex >= 0) & (cmbSource.SelectedIndex < TRIGGER_Setup.crank_sources.Count()))
            {
                // The index is stored only when it falls inside the static name array; -1 (no
                // selection) or an index past the array stores 0. The same rule is used for each
                // combo below.
                _setup.crank_source = (byte)cmbSource.SelectedIndex;
            }
            else
            {
                _setup.crank_source = 0;
            }

            // Edge
            if ((cmbEdge.SelectedIndex >= 0) & (cmbEdge.SelectedIndex < TRIGGER_Setup.edges.Count()))
            {
                _setup.crank_edge = (byte)cmbEdge.SelectedIndex;
            }
            else
            {
                _setup.crank_edge = 0;
            }

            // Crank Sync Modes
            if ((cmbSyncSource.SelectedIndex >= 0) & (cmbSyncSource.SelectedIndex < TRIGGER_Setup.crank_sync_modes.Count()))
            {
                _setup.crank_sync_mode = (byte)cmbSyncSource.SelectedIndex;
            }
            else
            {
                _setup.crank_sync_mode = 0;
            }

            // Phase Source
            if ((cmbCamSource.SelectedIndex >= 0) & (cmbCamSource.SelectedIndex < TRIGGER_Setup.cam_sources.Count()))
            {
                _setup.phase_source = (byte)cmbCamSource.SelectedIndex;
            }
            else
            {
                _setup.phase_source = 0;
            }

            // Phase Sync Edge
            if ((cmbSyncEdge.SelectedIndex >= 0) & (cmbSyncEdge.SelectedIndex < TRIGGER_Setup.edges.Count()))
            {
                _setup.phase_sync_edge = (byte)cmbSyncEdge.SelectedIndex;
            }
            else
            {
                _setup.phase_sync_edge = 0;
            }

            // Crank Offset
            if ((spinOffset.Value >= -720) & (spinOffset.Value <= 720))
            {
                // Degrees become offset units by dividing by the resolution, and the short cast
                // truncates toward zero: 10.5 degrees stores 21 at resolution 0.5 and 10 at
                // resolution 1. The accepted -720..720 band is wider than the spinner's own
                // -360..360 limits.
                _setup.crank_offset = (short)(spinOffset.Value / _setup.trigger_offset_resolution);
            }
            else
            {
                _setup.crank_offset = 0;
            }
            // Crank Teeth
            if ((spinTeethCrank.Value > 0) & (spinTeethCrank.Value <= 720))
            {
                // A count outside 1..720 falls back to a single tooth.
                _setup.crank_total_teeth = (ushort)spinTeethCrank.Value;
            }
            else
            {
                _setup.crank_total_teeth = 1;
            }

            // CAM PH0
            if ((spinPH0.Value >= 0) & (spinPH0.Value <= 720))
            {
                // The accepted range is 0..720, while the spinner itself stops at 719.
                _setup.cam_ph0_cnt = (ushort)spinPH0.Value;
            }
            else
            {
                _setup.cam_ph0_cnt = 0;
            }

            // CAM PH1
            if ((spinPH1.Value >= 0) & (spinPH1.Value <= 720))
            {
                _setup.cam_ph1_cnt = (ushort)spinPH1.Value;
            }
            else
            {
                _setup.cam_ph1_cnt = 0;
            }

            //Teeth Fill
            for (int i = 0; i < 768; i++)
            {
                if (i < _toothlist.Count)
                {
                    // Widths and repeats move from the grid list into the setup here and nowhere
                    // else; the change handlers leave the setup arrays untouched.
                    _setup.crank_teeth_widths[i] = _toothlist[i].DIVISIONS;
                    _setup.crank_teeth_repeats[i] = _toothlist[i].REPEATS;
                }
                else
                {
                    // Slots past the current tooth count are reset to width 1 and repeat 1. The
                    // loop writes indices 0 to 767, so both arrays must hold at least 768 entries.
                    _setup.crank_teeth_widths[i] = 1;
                    _setup.crank_teeth_repeats[i] = 1;
                }
            }
        }

        /// <summary>
        /// Rebuilds all three chart series from scratch: series 0 is the crank wheel, series 1 the
        /// cam signal and series 2 the single sync marker. Every setting handler calls it after
        /// writing its value.
        /// </summary>
        private void Draw_SignalPlot()
        {
            // If TRIGGER_Setup_FORM is called to quickly after something else,
            // then this visualization may get called when incomplete/incorrect data still in searching.
            if (_loading) return;

            ChartControl plot = chtGraphicalPlot;
            // Layout stays suspended while the points are replaced and is resumed at the end of
            // the method.
            plot.SuspendLayout();

            SeriesPointCollection wheel1 = plot.Series[0].Points;
            wheel1.Clear();
            // PH0 is the point collection of the cam series, so clearing it empties series 1.
            SeriesPointCollection PH0 = plot.Series[1].Points;
            PH0.Clear();

            // Construct Wheel 1
            plot.Series[2].Points.Clear();
            // First sum teeth to see how many slots there are
            int Qty = 0;
            for (int i = 0; i < _toothlist.Count; i++)
            {
                // Qty is the total width of all teeth in slots. Each slot spans 360/Qty degrees,
                // so the teeth always fill exactly one revolution, whatever their widths sum to.
                Qty += (int)_toothlist[i].DIVISIONS;
            }
            // An empty tooth list or all-zero widths would divide by zero below; forcing 1 keeps
            // pos_per_slot finite.
            if (Qty == 0) Qty = 1;                                         // to prevent any errors later on, may occur if searching over new hardware 

            double pos_per_slot = 360.0 / Qty;
            if ((_setup.crank_total_teeth == 720) && (Qty == 720))
            {
                pos_per_slot = 0.5;
            }

            //Set "low" and "high" depending on crank_edge setting.
            int low;
            int high;
            // crank_edge 0 draws each tooth starting low and ending high; any other value inverts
            // that.
            if (_setup.crank_edge == 0)                                                     // if Rising: 
            {
                low = 0; high = 1;
            }
            else                                                                            // if falling
            {
                low = 1; high = 0;
            }


            //Set Crank plot signal, twice.
            int twice_flag;
            // The tooth pattern is drawn over 0–360 and again over 360–720, so it covers the whole
            // 720-degree axis.
            for (twice_flag = 0; twice_flag < 2; twice_flag++)
            {
                double plotpos = twice_flag * 360;                                              // Set starting plot position depending on whether it's 1st or 2nd 360 degrees
                for (int i = 0; i < _toothlist.Count; i++)
                {
                    //Slope 1
                    plot.Series[0].Points.Add(new SeriesPoint(plotpos, new double[] { low }));                                                                      // starting point of 0 at plot position
                    // Each tooth yields four points: low for its first half, a vertical step at
                    // the midpoint, and high for its second half. Example: 36 teeth of width 10
                    // give Qty 360 and one degree per slot, so tooth 1 is low from 0 to 5 and high
                    // from 5 to 10.
                    plotpos += (_toothlist[i].DIVISIONS * pos_per_slot) / 2;
                    plot.Series[0].Points.Add(new SeriesPoint(plotpos, new double[] { low }));
                    //Slope 2
                    plot.Series[0].Points.Add(new SeriesPoint(plotpos, new double[] { high }));
                    plotpos += (_toothlist[i].DIVISIONS * pos_per_slot) / 2;
                    plot.Series[0].Points.Add(new SeriesPoint(plotpos, new double[] { high }));
                }
            }

            //Set ZSync Signal 
            plot.Series[2].Points.Clear();
            // The sync marker sits at the offset in degrees plus 360, in the second revolution. An
            // offset of 20 units at resolution 0.5 puts it at 10 + 360 = 370.
            plot.Series[2].Points.Add(new SeriesPoint(_setup.crank_offset * _setup.trigger_offset_resolution + 360, new double[] { 1 }));       // Orange bar for ZSync offset

            //### PH0 INPUT ################################################################
            // V2 process Phase Sync Mode 
            switch (_setup.crank_sync_mode)
            {
                // In this mode the cam trace is a flat line with one short notch. The tooth count
                // sets where the notch goes, and phase_sync_edge picks whether the baseline is
                // high or low.
                case 4:  // No Cam/Phase Sensor									Sync on 2nd 360 degree revolution, on the next trailing edge after the 2nd crank revolution
                    // Below 360 teeth the notch is 10 degrees wide, from 180 to 190.
                    if (_setup.crank_total_teeth < 360)     //352tooth
                    {
                        if (_setup.phase_sync_edge == 0)
                        {
                            plot.Series[1].Points.Add(new SeriesPoint(0, new double[] { 1 }));
                            plot.Series[1].Points.Add(new SeriesPoint(180, new double[] { 1 }));
                            plot.Series[1].Points.Add(new SeriesPoint(180, new double[] { 0 }));
                            plot.Series[1].Points.Add(new SeriesPoint((180 + 10), new double[] { 0 })); // use (180 + 10) to simulate tooth width
                            plot.Series[1].Points.Add(new SeriesPoint((180 + 10), new double[] { 1 }));
                            plot.Series[1].Points.Add(new SeriesPoint((720 - 1), new double[] { 1 }));

                        }
                        else
                        {
                            plot.Series[1].Points.Add(new SeriesPoint(0, new double[] { 0 }));
                            plot.Series[1].Points.Add(new SeriesPoint(180, new double[] { 0 }));
                            plot.Series[1].Points.Add(new SeriesPoint(180, new double[] { 1 }));
                            plot.Series[1].Points.Add(new SeriesPoint((180 + 10), new double[] { 1 })); // (180 + 10) to simulate tooth width
                            plot.Series[1].Points.Add(new SeriesPoint((180 + 10), new double[] { 0 }));
                            plot.Series[1].Points.Add(new SeriesPoint((720 - 1), new double[] { 0 }));

                        }
                    }
                    else if ((_setup.crank_total_teeth == 360) || (_setup.crank_total_teeth == 720))
                    {
                        // At exactly 360 or 720 teeth the notch is half a degree wide and centred
                        // on 360. Other counts of 360 or more match neither branch and leave the
                        // cam trace empty.
                        if (_setup.phase_sync_edge == 0)
                        {
                            plot.Series[1].Points.Add(new SeriesPoint(0, new double[] { 1 }));
                            plot.Series[1].Points.Add(new SeriesPoint((360 - 0.25), new double[] { 1 }));
                            plot.Series[1].Points.Add(new SeriesPoint((360 - 0.25), new double[] { 0 }));
                            plot.Series[1].Points.Add(new SeriesPoint((360 + 0.25), new double[] { 0 }));
                            plot.Series[1].Points.Add(new SeriesPoint((360 + 0.25), new double[] { 1 }));
                            plot.Series[1].Points.Add(new SeriesPoint((720 - 1), new double[] { 1 }));
                        }
                        else
                        {
                            plot.Series[1].Points.Add(new SeriesPoint(0, new double[] { 0 }));
                            plot.Series[1].Points.Add(new SeriesPoint((360 - 0.25), new double[] { 0 }));
                            plot.Series[1].Points.Add(new SeriesPoint((360 - 0.25), new double[] { 1 }));
                            plot.Series[1].Points.Add(new SeriesPoint((360 + 0.25), new double[] { 1 }));
                            plot.Series[1].Points.Add(new SeriesPoint((360 + 0.25), new double[] { 0 }));
                            plot.Series[1].Points.Add(new SeriesPoint((720 - 1), new double[] { 0 }));
                        }
                    }
                    break;

                // Modes 0 and 3, like any unlisted mode, draw nothing here; the cam trace then
                // comes only from phase_sync_mode below.
                case 0:  // Cam Phase 0 on Crank First 360
                    break;

                case 3:  // Use PH0 to generate sync of crank teeth(deterime ZSYNC point)
                    break;

                default:
                    break;
            }

            // phase_sync_mode is applied only when crank_sync_mode is not 4, so the mode 4 trace
            // is never replaced.
            if (_setup.crank_sync_mode != 4)
            {
                switch (_setup.phase_sync_mode)
                {
                    case 1:  // Cam Phase 180
                        // Draws the same 180–190 notch as the short-wheel case of crank mode 4.
                        plot.Series[1].Points.Clear();
                        if (_setup.phase_sync_edge == 0)
                        {
                            plot.Series[1].Points.Add(new SeriesPoint(0, new double[] { 1 }));
                            plot.Series[1].Points.Add(new SeriesPoint(180, new double[] { 1 }));
                            plot.Series[1].Points.Add(new SeriesPoint(180, new double[] { 0 }));
                            plot.Series[1].Points.Add(new SeriesPoint((180 + 10), new double[] { 0 })); // use (180 + 10) to simulate tooth width
                            plot.Series[1].Points.Add(new SeriesPoint((180 + 10), new double[] { 1 }));
                            plot.Series[1].Points.Add(new SeriesPoint((720 - 1), new double[] { 1 }));

                        }
                        else
                        {
                            plot.Series[1].Points.Add(new SeriesPoint(0, new double[] { 0 }));
                            plot.Series[1].Points.Add(new SeriesPoint(180, new double[] { 0 }));
                            plot.Series[1].Points.Add(new SeriesPoint(180, new double[] { 1 }));
                            plot.Series[1].Points.Add(new SeriesPoint((180 + 10), new double[] { 1 })); // (180 + 10) to simulate tooth width
                            plot.Series[1].Points.Add(new SeriesPoint((180 + 10), new double[] { 0 }));
                            plot.Series[1].Points.Add(new SeriesPoint((720 - 1), new double[] { 0 }));

                        }
                        break;

                    case 2:     // Use PH0 and PH1 to generate sync of crank teeth (determine ZSYNC point)
                        PH0.Clear();
                        int zero;
                        int one;
                        int phase_pulse_count;
                        // Edge 0 gives a baseline of 1 with pulses dropping to 0; edge 1 gives a
                        // baseline of 0 with pulses rising to 1.
                        if (_setup.phase_sync_edge == 0)    // watch out for signs that signal states should be flipped (high phase sync edge setting) but not!
                        {
                            zero = 1;
                            one = 0;
                        }
                        else
                        {
                            zero = 0;
                            one = 1;
                        }
                        if (_setup.cam_ph0_cnt > 0)
                        {
                            // Integer division spaces the PH0 pulses evenly over the first
                            // revolution, each pulse 10 degrees wide. For example, 3 pulses give a
                            // spacing of 90, with pulses at 90, 180 and 270. Counts of 360 or more
                            // make the spacing 0 and stack every pulse at 0–10.
                            phase_pulse_count = 360 / (_setup.cam_ph0_cnt + 1);
                            plot.Series[1].Points.Add(new SeriesPoint(0, new double[] { zero }));
                            for (int i = 1; i <= _setup.cam_ph0_cnt; i++)
                            {
                                plot.Series[1].Points.Add(new SeriesPoint(i * phase_pulse_count, new double[] { zero }));
                                plot.Series[1].Points.Add(new SeriesPoint(i * phase_pulse_count, new double[] { one }));
                                plot.Series[1].Points.Add(new SeriesPoint(i * phase_pulse_count + 10, new double[] { one }));
                                plot.Series[1].Points.Add(new SeriesPoint(i * phase_pulse_count + 10, new double[] { zero }));
                            }
                            plot.Series[1].Points.Add(new SeriesPoint(360, new double[] { zero }));
                        }
                        else
                        {
                            // With no PH0 pulses the first revolution is a flat baseline.
                            plot.Series[1].Points.Add(new SeriesPoint(0, new double[] { zero }));
                            plot.Series[1].Points.Add(new SeriesPoint(360, new double[] { zero }));
                        }

                        if (_setup.cam_ph1_cnt > 0)
                        {
                            // PH1 pulses follow the same spacing rule, shifted into 360–720.
                            phase_pulse_count = 360 / (_setup.cam_ph1_cnt + 1);
                            plot.Series[1].Points.Add(new SeriesPoint(360, new double[] { zero }));
                            for (int i = 1; i <= _setup.cam_ph1_cnt; i++)
                            {
                                plot.Series[1].Points.Add(new SeriesPoint(i * phase_pulse_count + 360, new double[] { zero }));
                                plot.Series[1].Points.Add(new SeriesPoint(i * phase_pulse_count + 360, new double[] { one }));
                                plot.Series[1].Points.Add(new SeriesPoint(i * phase_pulse_count + 10 + 360, new double[] { one }));
                                plot.Series[1].Points.Add(new SeriesPoint(i * phase_pulse_count + 10 + 360, new double[] { zero }));
                            }
                            plot.Series[1].Points.Add(new SeriesPoint(720, new double[] { zero }));
                        }
                        else
                        {
                            plot.Series[1].Points.Add(new SeriesPoint(360, new double[] { zero }));
                            plot.Series[1].Points.Add(new SeriesPoint((720 - 1), new double[] { zero }));
                        }

                        break;

                    default:
                        break;
                }
            }
            //#####################################################################

            plot.ResumeLayout();
        }

        private void RefreshTooth()
        {
            // Reloads the grid from _toothlist, then calls BestFit on it.
            VGrid_Teeth.RefreshDataSource();
            VGrid_Teeth.BestFit();
        }

        /// <summary>
        /// Replaces the combo's items with the given names, so each combo index equals a position
        /// in the array.
        /// </summary>
        private void Create_Combo(ref ComboBoxEdit c, string[] inputcontent)
        {
            // Add elements to the Combo
            // Reset
            c.Properties.Items.Clear();
            // Fill
            for (int i = 0; i < inputcontent.Length; i++)
            {
                c.Properties.Items.Add(inputcontent[i]);
            }
        }

        /// <summary>
        /// Sets an index to be selected in a combo box, if it exists. If not, will select 0, or - 1 if the combobox is empty.
        /// </summary>
        /// <param name="c">Combo box to select in</param>
        /// <param name="code">Index to select</param>
        private void Select_Combo(ref ComboBoxEdit c, int code)
        {
            if ((code >= 0) && (code < c.Properties.Items.Count))
            {
                // Assigning SelectedIndex raises the combo's SelectedIndexChanged handler when the
                // index changes, and that handler writes the same value back into _setup.
                c.SelectedIndex = code;
                return;
            }
            if (c.Properties.Items.Count > 0)
            {
                c.SelectedIndex = 0;
                return;
            }
            c.SelectedIndex = -1;
        }

        private void TRIGGER_Setup_FORM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler even while an editor has focus.
            if (e.KeyCode == Keys.Escape)
            {
                // Copies the controls into the setup first, because Verify_Offset sums the setup's
                // width array that this call fills from the grid list.
                GuiTo_Setup();
                if (Verify_Offset())
                {
                    // If the user declines the warning the form stays open, but the setup has
                    // already been written.
                    Close();
                }
            }
        }

        /// <summary>
        /// Returns true without asking when the tooth widths sum to a full period: 360 at a
        /// resolution of 1, or 720 at a resolution of 0.5. Any other sum, or another resolution,
        /// asks whether to keep the offset anyway.
        /// </summary>
        private bool Verify_Offset()
        {
            bool result = false;
            int start = 0;
            for (int i = 0; i < _setup.crank_total_teeth; i++)
            {
                // Only the first crank_total_teeth widths are summed.
                start += _setup.crank_teeth_widths[i];
            }
            // Error if final sum != 360, 720, or 1_80 <- otherwise ZSyncOffest can't be a multiple of 360
            if (_setup.trigger_offset_resolution == 1)
            {
                // At resolution 1 a sum of 360 always passes, and a sum of 720 passes only with
                // exactly 720 teeth. Example: 60 teeth of width 6 sum to 360 and pass.
                if ((start == 360) || (_setup.crank_total_teeth == 720 && start == 720) || (_setup.crank_total_teeth == 360 && start == 360))
                {
                    return true;
                }
            }
            else if (_setup.trigger_offset_resolution == 0.5M)
            {
                // At resolution 0.5 only a sum of 720 passes, so the 60 × 6 wheel above would
                // raise the question here.
                if (start == 720) return true;
                if (_setup.crank_total_teeth == 720 && start == 720) return true;
            }

            // Yes keeps the setting and lets the caller close; any other answer returns false.
            if (MBox.WarningQuestion(
                "Tooth pattern does not match divisible period of 360 degrees or\n" +
                "180 crank revolutions (720). This means the V2 Hardware can't\n" +
                "accept the Offset Setting.\n" +
                "Precise offset may not be attainable with this Tooth Pattern.\n" +
                "Change Tooth pattern or use a different Offset?\n. " +
                "Are you sure you want to change the Offset Setting to an arbitrary number?",
                "Persistint settings detected") == DialogResult.Yes)
            {
                result = true;
            }
            return result;
        }

        private void TRIGGER_Setup_FORM_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling the event stops the form's default help handling; the help file is opened
            // from the application folder instead.
            e.Cancel = true;
            string helpfile = AppDomain.CurrentDomain.BaseDirectory + "Help.chm";
            Help.ShowHelp(new Control(), helpfile);
        }

        private void spinTeethCrank_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits the spinner to whole numbers from 1 to 720, so the cast keeps
            // the value.
            ushort tp = (ushort)spinTeethCrank.Value;
            _setup.crank_total_teeth = tp;

            System.Console.WriteLine("Crank teeth =" + tp.ToString());
            System.Console.WriteLine("_toothlist.Count =" + _toothlist.Count.ToString());
            if (tp < _toothlist.Count)
            {
                // Wrapping the list change in BeginDataUpdate/EndDataUpdate makes the grid reload
                // once rather than for each item.
                VGrid_Teeth.BeginDataUpdate();
                // Shrinking drops teeth from the end of the list and keeps the widths of the teeth
                // that remain.
                _toothlist.RemoveRange(tp, _toothlist.Count - tp);
                VGrid_Teeth.EndDataUpdate();
            }
            else if (tp > _toothlist.Count)
            {
                VGrid_Teeth.BeginDataUpdate();
                int current = _toothlist.Count;
                for (int i = 0; i < tp - current; i++)
                {
                    if (_toothlist.Count > 0)
                    {
                        // Growing copies the last tooth's width and repeats into each new tooth,
                        // numbered after it. Going from 36 to 38 teeth adds teeth 37 and 38 as
                        // copies of tooth 36.
                        Toothconfig t = new Toothconfig((_toothlist.Count + 1), _toothlist[_toothlist.Count - 1].DIVISIONS, _toothlist[_toothlist.Count - 1].REPEATS);
                        _toothlist.Add(t);
                    }
                    else
                    {
                        // An empty list starts from width 6 and repeat 1.
                        Toothconfig t = new Toothconfig(1, 6, 1);
                        _toothlist.Add(t);
                    }
                }
                VGrid_Teeth.EndDataUpdate();
            }
            System.Console.WriteLine("after update, _toothlist.Count=" + _toothlist.Count.ToString());

            // The setup arrays are not resized here; new teeth reach them only through
            // GuiTo_Setup.
            _setup.CHANGED = true;
            Draw_SignalPlot();

        }

        private void VGrid_Teeth_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The grid has already written the edit into the bound Toothconfig; this handler only
            // flags the setup and redraws from the list.
            _setup.CHANGED = true;
            Draw_SignalPlot();
        }

        private void cmbEdge_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = cmbEdge.SelectedIndex;
            // Index 0 stores 0; any other index, including -1 for no selection, stores 1.
            switch (sel)
            {
                case 0:
                    _setup.crank_edge = 0;
                    break; // Rising
                default:
                    _setup.crank_edge = 1;
                    break; // Falling  
            }
            _setup.CHANGED = true;
            Draw_SignalPlot();
        }

        private void spinOffset_ValueChanged(object sender, EventArgs e)
        {
            // Uses the same division and truncation as GuiTo_Setup. The spinner steps by 0.5
            // degrees within -360..360.
            _setup.crank_offset = (short)(spinOffset.Value / _setup.trigger_offset_resolution);
            _setup.CHANGED = true;
            Draw_SignalPlot();
        }

        private void cmbCamSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = cmbCamSource.SelectedIndex;
            // The loop body stores the same selected index on each pass, so the result is that
            // index whenever one is selected. At -1 the body never runs and phase_source keeps its
            // old value. The combo handlers below follow the same pattern.
            for (int i = sel; i >= 0; i--)
            {
                _setup.phase_source = (byte)cmbCamSource.SelectedIndex;
            }
            _setup.CHANGED = true;
            Draw_SignalPlot();
        }

        private void cmbSyncSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = cmbSyncSource.SelectedIndex;
            for (int i = sel; i >= 0; i--)
            {
                _setup.crank_sync_mode = (byte)cmbSyncSource.SelectedIndex;
            }
            _setup.CHANGED = true;
            Draw_SignalPlot();
        }

        private void cmbSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = cmbSource.SelectedIndex;
            for (int i = sel; i >= 0; i--)
            {
                _setup.crank_source = (byte)cmbSource.SelectedIndex;
            }
            _setup.CHANGED = true;
            Draw_SignalPlot();
        }

        private void cmbSyncEdge_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = cmbSyncEdge.SelectedIndex;
            for (int i = sel; i >= 0; i--)
            {
                _setup.phase_sync_edge = (byte)cmbSyncEdge.SelectedIndex;
            }
            _setup.CHANGED = true;
            Draw_SignalPlot();
        }

        private void spinPH0_ValueChanged(object sender, EventArgs e)
        {
            // The spinner allows whole numbers from 0 to 719, so the ushort cast keeps the value.
            _setup.cam_ph0_cnt = (ushort)spinPH0.Value;
            _setup.CHANGED = true;
            Draw_SignalPlot();
        }

        private void spinPH1_ValueChanged(object sender, EventArgs e)
        {
            _setup.cam_ph1_cnt = (ushort)spinPH1.Value; ;
            _setup.CHANGED = true;
            Draw_SignalPlot();
        }

        private void cmbSyncMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = cmbSyncMode.SelectedIndex;
            for (int i = sel; i >= 0; i--)
            {
                // phase_sync_mode shapes the cam trace only while crank_sync_mode is not 4.
                _setup.phase_sync_mode = (byte)cmbSyncMode.SelectedIndex;
            }
            _setup.CHANGED = true;
            Draw_SignalPlot();
        }
    }
}
