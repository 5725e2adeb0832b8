namespace Valralio.SDM_V2.DataTypes
{
    partial class TRIGGER_Setup_FORM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.ConstantLine constantLine1 = new DevExpress.XtraCharts.ConstantLine();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY1 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.StepLineSeriesView stepLineSeriesView1 = new DevExpress.XtraCharts.StepLineSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.StepLineSeriesView stepLineSeriesView2 = new DevExpress.XtraCharts.StepLineSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
            this.lblPH0 = new DevExpress.XtraEditors.LabelControl();
            this.lblSyncEdge = new DevExpress.XtraEditors.LabelControl();
            this.lblCamSource = new DevExpress.XtraEditors.LabelControl();
            this.spinOffset = new DevExpress.XtraEditors.SpinEdit();
            this.cmbSyncSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinPH1 = new DevExpress.XtraEditors.SpinEdit();
            this.spinPH0 = new DevExpress.XtraEditors.SpinEdit();
            this.lblPH1 = new DevExpress.XtraEditors.LabelControl();
            this.lblOffset = new DevExpress.XtraEditors.LabelControl();
            this.cmbSyncEdge = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbEdge = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbCamSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCamInput = new DevExpress.XtraEditors.LabelControl();
            this.lblSyncSource = new DevExpress.XtraEditors.LabelControl();
            this.lblEdge = new DevExpress.XtraEditors.LabelControl();
            this.lblSource = new DevExpress.XtraEditors.LabelControl();
            this.cmbSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCrankInput = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.chtGraphicalPlot = new DevExpress.XtraCharts.ChartControl();
            this.spinTeethCrank = new DevExpress.XtraEditors.SpinEdit();
            this.lblTeethCrank = new DevExpress.XtraEditors.LabelControl();
            this.VGrid_Teeth = new DevExpress.XtraVerticalGrid.VGridControl();
            this.lblSyncMode = new DevExpress.XtraEditors.LabelControl();
            this.cmbSyncMode = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spinOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSyncSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPH1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPH0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSyncEdge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEdge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCamSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtGraphicalPlot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stepLineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stepLineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTeethCrank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VGrid_Teeth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSyncMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPH0
            // 
            this.lblPH0.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblPH0.Appearance.Options.UseFont = true;
            this.lblPH0.Location = new System.Drawing.Point(499, 71);
            this.lblPH0.Name = "lblPH0";
            this.lblPH0.Size = new System.Drawing.Size(73, 16);
            this.lblPH0.TabIndex = 57;
            this.lblPH0.Text = "PH0 Pulses";
            // 
            // lblSyncEdge
            // 
            this.lblSyncEdge.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblSyncEdge.Appearance.Options.UseFont = true;
            this.lblSyncEdge.Location = new System.Drawing.Point(219, 71);
            this.lblSyncEdge.Name = "lblSyncEdge";
            this.lblSyncEdge.Size = new System.Drawing.Size(30, 16);
            this.lblSyncEdge.TabIndex = 56;
            this.lblSyncEdge.Text = "Edge";
            // 
            // lblCamSource
            // 
            this.lblCamSource.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCamSource.Appearance.Options.UseFont = true;
            this.lblCamSource.Location = new System.Drawing.Point(113, 71);
            this.lblCamSource.Name = "lblCamSource";
            this.lblCamSource.Size = new System.Drawing.Size(48, 16);
            this.lblCamSource.TabIndex = 55;
            this.lblCamSource.Text = "Source";
            // 
            // spinOffset
            // 
            this.spinOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinOffset.Location = new System.Drawing.Point(499, 34);
            this.spinOffset.Name = "spinOffset";
            this.spinOffset.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.spinOffset.Properties.Appearance.Options.UseFont = true;
            this.spinOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinOffset.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.spinOffset.Properties.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.spinOffset.Properties.MinValue = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.spinOffset.Size = new System.Drawing.Size(100, 22);
            this.spinOffset.TabIndex = 3;
            this.spinOffset.ValueChanged += new System.EventHandler(this.spinOffset_ValueChanged);
            // 
            // cmbSyncSource
            // 
            this.cmbSyncSource.Location = new System.Drawing.Point(325, 34);
            this.cmbSyncSource.Name = "cmbSyncSource";
            this.cmbSyncSource.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbSyncSource.Properties.Appearance.Options.UseFont = true;
            this.cmbSyncSource.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbSyncSource.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbSyncSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSyncSource.Properties.DropDownRows = 20;
            this.cmbSyncSource.Properties.ImmediatePopup = true;
            this.cmbSyncSource.Properties.Items.AddRange(new object[] {
            "Mode 0",
            "Mode 1",
            "Mode 2",
            "Mode 3",
            "Mode 4"});
            this.cmbSyncSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbSyncSource.Size = new System.Drawing.Size(168, 22);
            this.cmbSyncSource.TabIndex = 2;
            this.cmbSyncSource.SelectedIndexChanged += new System.EventHandler(this.cmbSyncSource_SelectedIndexChanged);
            // 
            // spinPH1
            // 
            this.spinPH1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPH1.Location = new System.Drawing.Point(605, 93);
            this.spinPH1.Name = "spinPH1";
            this.spinPH1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.spinPH1.Properties.Appearance.Options.UseFont = true;
            this.spinPH1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinPH1.Properties.IsFloatValue = false;
            this.spinPH1.Properties.Mask.EditMask = "d";
            this.spinPH1.Properties.MaxValue = new decimal(new int[] {
            719,
            0,
            0,
            0});
            this.spinPH1.Size = new System.Drawing.Size(100, 22);
            this.spinPH1.TabIndex = 8;
            this.spinPH1.ValueChanged += new System.EventHandler(this.spinPH1_ValueChanged);
            // 
            // spinPH0
            // 
            this.spinPH0.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPH0.Location = new System.Drawing.Point(499, 93);
            this.spinPH0.Name = "spinPH0";
            this.spinPH0.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.spinPH0.Properties.Appearance.Options.UseFont = true;
            this.spinPH0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinPH0.Properties.IsFloatValue = false;
            this.spinPH0.Properties.Mask.EditMask = "d";
            this.spinPH0.Properties.MaxValue = new decimal(new int[] {
            719,
            0,
            0,
            0});
            this.spinPH0.Size = new System.Drawing.Size(100, 22);
            this.spinPH0.TabIndex = 7;
            this.spinPH0.ValueChanged += new System.EventHandler(this.spinPH0_ValueChanged);
            // 
            // lblPH1
            // 
            this.lblPH1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblPH1.Appearance.Options.UseFont = true;
            this.lblPH1.Location = new System.Drawing.Point(605, 71);
            this.lblPH1.Name = "lblPH1";
            this.lblPH1.Size = new System.Drawing.Size(73, 16);
            this.lblPH1.TabIndex = 49;
            this.lblPH1.Text = "PH1 Pulses";
            // 
            // lblOffset
            // 
            this.lblOffset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblOffset.Appearance.Options.UseFont = true;
            this.lblOffset.Location = new System.Drawing.Point(499, 13);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(71, 16);
            this.lblOffset.TabIndex = 48;
            this.lblOffset.Text = "Offset";
            // 
            // cmbSyncEdge
            // 
            this.cmbSyncEdge.Location = new System.Drawing.Point(219, 93);
            this.cmbSyncEdge.Name = "cmbSyncEdge";
            this.cmbSyncEdge.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbSyncEdge.Properties.Appearance.Options.UseFont = true;
            this.cmbSyncEdge.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbSyncEdge.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbSyncEdge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSyncEdge.Properties.DropDownRows = 20;
            this.cmbSyncEdge.Properties.ImmediatePopup = true;
            this.cmbSyncEdge.Properties.Items.AddRange(new object[] {
            "Rising",
            "Falling"});
            this.cmbSyncEdge.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbSyncEdge.Size = new System.Drawing.Size(100, 22);
            this.cmbSyncEdge.TabIndex = 6;
            this.cmbSyncEdge.SelectedIndexChanged += new System.EventHandler(this.cmbSyncEdge_SelectedIndexChanged);
            // 
            // cmbEdge
            // 
            this.cmbEdge.Location = new System.Drawing.Point(219, 34);
            this.cmbEdge.Name = "cmbEdge";
            this.cmbEdge.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbEdge.Properties.Appearance.Options.UseFont = true;
            this.cmbEdge.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbEdge.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbEdge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEdge.Properties.DropDownRows = 20;
            this.cmbEdge.Properties.ImmediatePopup = true;
            this.cmbEdge.Properties.Items.AddRange(new object[] {
            "Rising",
            "Falling"});
            this.cmbEdge.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbEdge.Size = new System.Drawing.Size(100, 22);
            this.cmbEdge.TabIndex = 1;
            this.cmbEdge.SelectedIndexChanged += new System.EventHandler(this.cmbEdge_SelectedIndexChanged);
            // 
            // cmbCamSource
            // 
            this.cmbCamSource.Location = new System.Drawing.Point(113, 93);
            this.cmbCamSource.Name = "cmbCamSource";
            this.cmbCamSource.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbCamSource.Properties.Appearance.Options.UseFont = true;
            this.cmbCamSource.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbCamSource.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbCamSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCamSource.Properties.DropDownRows = 20;
            this.cmbCamSource.Properties.ImmediatePopup = true;
            this.cmbCamSource.Properties.Items.AddRange(new object[] {
            "Source 0",
            "Source 1",
            "Source 2",
            "Source 3",
            "Source 4",
            "Source 5",
            "Source 6",
            "Source 7",
            "Source 8",
            "Source 9",
            "Source 10",
            "Source 11",
            "Source 12",
            "Source 13",
            "Source 14",
            "Source 15",
            "Source 16",
            "Source 17",
            "Source 18",
            "Source 19",
            "Source 20",
            "Source 21"});
            this.cmbCamSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbCamSource.Size = new System.Drawing.Size(100, 22);
            this.cmbCamSource.TabIndex = 5;
            this.cmbCamSource.SelectedIndexChanged += new System.EventHandler(this.cmbCamSource_SelectedIndexChanged);
            // 
            // lblCamInput
            // 
            this.lblCamInput.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCamInput.Appearance.Options.UseFont = true;
            this.lblCamInput.Location = new System.Drawing.Point(12, 96);
            this.lblCamInput.Name = "lblCamInput";
            this.lblCamInput.Size = new System.Drawing.Size(82, 16);
            this.lblCamInput.TabIndex = 44;
            this.lblCamInput.Text = "Cam Input";
            // 
            // lblSyncSource
            // 
            this.lblSyncSource.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblSyncSource.Appearance.Options.UseFont = true;
            this.lblSyncSource.Location = new System.Drawing.Point(325, 13);
            this.lblSyncSource.Name = "lblSyncSource";
            this.lblSyncSource.Size = new System.Drawing.Size(94, 16);
            this.lblSyncSource.TabIndex = 43;
            this.lblSyncSource.Text = "Crank Sync Mode";
            // 
            // lblEdge
            // 
            this.lblEdge.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblEdge.Appearance.Options.UseFont = true;
            this.lblEdge.Location = new System.Drawing.Point(219, 13);
            this.lblEdge.Name = "lblEdge";
            this.lblEdge.Size = new System.Drawing.Size(30, 16);
            this.lblEdge.TabIndex = 42;
            this.lblEdge.Text = "Edge";
            // 
            // lblSource
            // 
            this.lblSource.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblSource.Appearance.Options.UseFont = true;
            this.lblSource.Location = new System.Drawing.Point(113, 13);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(48, 16);
            this.lblSource.TabIndex = 41;
            this.lblSource.Text = "Source";
            // 
            // cmbSource
            // 
            this.cmbSource.Location = new System.Drawing.Point(113, 34);
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbSource.Properties.Appearance.Options.UseFont = true;
            this.cmbSource.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbSource.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSource.Properties.DropDownRows = 20;
            this.cmbSource.Properties.ImmediatePopup = true;
            this.cmbSource.Properties.Items.AddRange(new object[] {
            "Source 1",
            "Source 2",
            "Source 3",
            "Source 4"});
            this.cmbSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbSource.Size = new System.Drawing.Size(100, 22);
            this.cmbSource.TabIndex = 0;
            this.cmbSource.SelectedIndexChanged += new System.EventHandler(this.cmbSource_SelectedIndexChanged);
            // 
            // lblCrankInput
            // 
            this.lblCrankInput.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCrankInput.Appearance.Options.UseFont = true;
            this.lblCrankInput.Location = new System.Drawing.Point(12, 37);
            this.lblCrankInput.Name = "lblCrankInput";
            this.lblCrankInput.Size = new System.Drawing.Size(95, 16);
            this.lblCrankInput.TabIndex = 39;
            this.lblCrankInput.Text = "Crank Input";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Enabled = false;
            this.simpleButton1.Location = new System.Drawing.Point(835, 33);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(92, 23);
            this.simpleButton1.TabIndex = 59;
            this.simpleButton1.Text = "Import";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Enabled = false;
            this.simpleButton2.Location = new System.Drawing.Point(835, 71);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(92, 23);
            this.simpleButton2.TabIndex = 60;
            this.simpleButton2.Text = "Export";
            // 
            // chtGraphicalPlot
            // 
            this.chtGraphicalPlot.DataBindings = null;
            constantLine1.AxisValueSerializable = "360";
            constantLine1.Name = "Constant Line 1";
            constantLine1.ShowInLegend = false;
            constantLine1.Title.Alignment = DevExpress.XtraCharts.ConstantLineTitleAlignment.Far;
            xyDiagram1.AxisX.ConstantLines.AddRange(new DevExpress.XtraCharts.ConstantLine[] {
            constantLine1});
            xyDiagram1.AxisX.GridLines.Visible = true;
            xyDiagram1.AxisX.Interlaced = true;
            xyDiagram1.AxisX.NumericScaleOptions.AutoGrid = false;
            xyDiagram1.AxisX.NumericScaleOptions.GridSpacing = 30D;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.Title.Text = "Crank Angle";
            xyDiagram1.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisX.VisualRange.Auto = false;
            xyDiagram1.AxisX.VisualRange.MaxValueSerializable = "720";
            xyDiagram1.AxisX.VisualRange.MinValueSerializable = "0";
            xyDiagram1.AxisX.WholeRange.Auto = false;
            xyDiagram1.AxisX.WholeRange.MaxValueSerializable = "720";
            xyDiagram1.AxisX.WholeRange.MinValueSerializable = "0";
            xyDiagram1.AxisY.GridLines.Visible = false;
            xyDiagram1.AxisY.Label.Visible = false;
            xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisY.Tickmarks.Visible = false;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisualRange.Auto = false;
            xyDiagram1.AxisY.VisualRange.MaxValueSerializable = "1.5";
            xyDiagram1.AxisY.VisualRange.MinValueSerializable = "0";
            xyDiagram1.AxisY.WholeRange.Auto = false;
            xyDiagram1.AxisY.WholeRange.MaxValueSerializable = "2";
            xyDiagram1.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            secondaryAxisY1.AxisID = 0;
            secondaryAxisY1.Label.Visible = false;
            secondaryAxisY1.Name = "secondaryAxisY1";
            secondaryAxisY1.Tickmarks.MinorVisible = false;
            secondaryAxisY1.Tickmarks.Visible = false;
            secondaryAxisY1.Visibility = DevExpress.Utils.DefaultBoolean.False;
            secondaryAxisY1.VisibleInPanesSerializable = "-1";
            secondaryAxisY1.VisualRange.Auto = false;
            secondaryAxisY1.VisualRange.MaxValueSerializable = "3";
            secondaryAxisY1.VisualRange.MinValueSerializable = "-1";
            secondaryAxisY1.WholeRange.Auto = false;
            secondaryAxisY1.WholeRange.MaxValueSerializable = "3";
            secondaryAxisY1.WholeRange.MinValueSerializable = "-1";
            xyDiagram1.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] {
            secondaryAxisY1});
            this.chtGraphicalPlot.Diagram = xyDiagram1;
            this.chtGraphicalPlot.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.chtGraphicalPlot.Legend.Name = "Default Legend";
            this.chtGraphicalPlot.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chtGraphicalPlot.Location = new System.Drawing.Point(4, 144);
            this.chtGraphicalPlot.Name = "chtGraphicalPlot";
            series1.Name = "Crank";
            series1.View = stepLineSeriesView1;
            series2.Name = "Cam";
            stepLineSeriesView2.AxisYName = "secondaryAxisY1";
            series2.View = stepLineSeriesView2;
            series3.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series3.Name = "ZSync";
            series3.Tag = "ZSync";
            pointSeriesView1.PointMarkerOptions.Size = 7;
            series3.View = pointSeriesView1;
            this.chtGraphicalPlot.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1,
            series2,
            series3};
            this.chtGraphicalPlot.Size = new System.Drawing.Size(930, 180);
            this.chtGraphicalPlot.TabIndex = 61;
            // 
            // spinTeethCrank
            // 
            this.spinTeethCrank.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinTeethCrank.Location = new System.Drawing.Point(605, 34);
            this.spinTeethCrank.Name = "spinTeethCrank";
            this.spinTeethCrank.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.spinTeethCrank.Properties.Appearance.Options.UseFont = true;
            this.spinTeethCrank.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinTeethCrank.Properties.IsFloatValue = false;
            this.spinTeethCrank.Properties.Mask.EditMask = "d";
            this.spinTeethCrank.Properties.MaxValue = new decimal(new int[] {
            720,
            0,
            0,
            0});
            this.spinTeethCrank.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinTeethCrank.Size = new System.Drawing.Size(100, 22);
            this.spinTeethCrank.TabIndex = 4;
            this.spinTeethCrank.ValueChanged += new System.EventHandler(this.spinTeethCrank_ValueChanged);
            // 
            // lblTeethCrank
            // 
            this.lblTeethCrank.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblTeethCrank.Appearance.Options.UseFont = true;
            this.lblTeethCrank.Location = new System.Drawing.Point(605, 13);
            this.lblTeethCrank.Name = "lblTeethCrank";
            this.lblTeethCrank.Size = new System.Drawing.Size(81, 16);
            this.lblTeethCrank.TabIndex = 63;
            this.lblTeethCrank.Text = "Crank Teeth";
            // 
            // VGrid_Teeth
            // 
            this.VGrid_Teeth.Location = new System.Drawing.Point(3, 330);
            this.VGrid_Teeth.Name = "VGrid_Teeth";
            this.VGrid_Teeth.OptionsFind.ShowClearButton = false;
            this.VGrid_Teeth.OptionsFind.ShowCloseButton = false;
            this.VGrid_Teeth.OptionsFind.ShowFindButton = false;
            this.VGrid_Teeth.OptionsSelectionAndFocus.MultiSelect = true;
            this.VGrid_Teeth.OptionsSelectionAndFocus.MultiSelectMode = DevExpress.XtraVerticalGrid.MultiSelectMode.CellSelect;
            this.VGrid_Teeth.RecordWidth = 20;
            this.VGrid_Teeth.Size = new System.Drawing.Size(930, 75);
            this.VGrid_Teeth.TabIndex = 64;
            this.VGrid_Teeth.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.VGrid_Teeth_CellValueChanged);
            // 
            // lblSyncMode
            // 
            this.lblSyncMode.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblSyncMode.Appearance.Options.UseFont = true;
            this.lblSyncMode.Location = new System.Drawing.Point(325, 71);
            this.lblSyncMode.Name = "lblSyncMode";
            this.lblSyncMode.Size = new System.Drawing.Size(111, 16);
            this.lblSyncMode.TabIndex = 65;
            this.lblSyncMode.Text = "Phase Sync Mode";
            // 
            // cmbSyncMode
            // 
            this.cmbSyncMode.Location = new System.Drawing.Point(325, 93);
            this.cmbSyncMode.Name = "cmbSyncMode";
            this.cmbSyncMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbSyncMode.Properties.Appearance.Options.UseFont = true;
            this.cmbSyncMode.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbSyncMode.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbSyncMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSyncMode.Properties.DropDownRows = 20;
            this.cmbSyncMode.Properties.ImmediatePopup = true;
            this.cmbSyncMode.Properties.Items.AddRange(new object[] {
            "Mode 0",
            "Mode 1",
            "Mode 2",
            "Mode 3",
            "Mode 4"});
            this.cmbSyncMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbSyncMode.Size = new System.Drawing.Size(168, 22);
            this.cmbSyncMode.TabIndex = 66;
            this.cmbSyncMode.SelectedIndexChanged += new System.EventHandler(this.cmbSyncMode_SelectedIndexChanged);
            // 
            // TRIGGER_Setup_FORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 410);
            this.Controls.Add(this.cmbSyncMode);
            this.Controls.Add(this.lblSyncMode);
            this.Controls.Add(this.VGrid_Teeth);
            this.Controls.Add(this.lblTeethCrank);
            this.Controls.Add(this.spinTeethCrank);
            this.Controls.Add(this.chtGraphicalPlot);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.lblPH0);
            this.Controls.Add(this.lblSyncEdge);
            this.Controls.Add(this.lblCamSource);
            this.Controls.Add(this.spinOffset);
            this.Controls.Add(this.cmbSyncSource);
            this.Controls.Add(this.spinPH1);
            this.Controls.Add(this.spinPH0);
            this.Controls.Add(this.lblPH1);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.cmbSyncEdge);
            this.Controls.Add(this.cmbEdge);
            this.Controls.Add(this.cmbCamSource);
            this.Controls.Add(this.lblCamInput);
            this.Controls.Add(this.lblSyncSource);
            this.Controls.Add(this.lblEdge);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.cmbSource);
            this.Controls.Add(this.lblCrankInput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TRIGGER_Setup_FORM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trigger Setup";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.TRIGGER_Setup_FORM_HelpButtonClicked);
            this.Load += new System.EventHandler(this.TRIGGER_Setup_FORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TRIGGER_Setup_FORM_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.spinOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSyncSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPH1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPH0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSyncEdge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEdge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCamSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stepLineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stepLineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtGraphicalPlot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTeethCrank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VGrid_Teeth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSyncMode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblPH0;
        private DevExpress.XtraEditors.LabelControl lblSyncEdge;
        private DevExpress.XtraEditors.LabelControl lblCamSource;
        private DevExpress.XtraEditors.SpinEdit spinOffset;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSyncSource;
        private DevExpress.XtraEditors.SpinEdit spinPH1;
        private DevExpress.XtraEditors.SpinEdit spinPH0;
        private DevExpress.XtraEditors.LabelControl lblPH1;
        private DevExpress.XtraEditors.LabelControl lblOffset;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSyncEdge;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEdge;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCamSource;
        private DevExpress.XtraEditors.LabelControl lblCamInput;
        private DevExpress.XtraEditors.LabelControl lblSyncSource;
        private DevExpress.XtraEditors.LabelControl lblEdge;
        private DevExpress.XtraEditors.LabelControl lblSource;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSource;
        private DevExpress.XtraEditors.LabelControl lblCrankInput;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraCharts.ChartControl chtGraphicalPlot;
        private DevExpress.XtraEditors.SpinEdit spinTeethCrank;
        private DevExpress.XtraEditors.LabelControl lblTeethCrank;
        private DevExpress.XtraVerticalGrid.VGridControl VGrid_Teeth;
        private DevExpress.XtraEditors.LabelControl lblSyncMode;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSyncMode;
    }
}
