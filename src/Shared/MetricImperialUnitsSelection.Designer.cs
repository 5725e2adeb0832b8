namespace Valralio.Shared
{
   partial class MetricImperialUnitsSelection
   {
      private System.ComponentModel.IContainer components = null;

      private DevExpress.XtraLayout.LayoutControl layoutControl1;
      private DevExpress.XtraEditors.CheckButton checkButton6;
      private DevExpress.XtraEditors.CheckButton checkButton12;
      private DevExpress.XtraLayout.LayoutControlGroup Root;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
      private DevExpress.XtraEditors.CheckButton checkButton1;
      private DevExpress.XtraEditors.CheckButton checkButton2;
      private DevExpress.XtraEditors.CheckButton checkButton3;
      private DevExpress.XtraEditors.CheckButton checkButton4;
      private DevExpress.XtraEditors.CheckButton checkButton5;
      private DevExpress.XtraEditors.CheckButton checkButton7;
      private DevExpress.XtraEditors.CheckButton checkButton8;
      private DevExpress.XtraEditors.CheckButton checkButton9;
      private DevExpress.XtraEditors.CheckButton checkButton10;
      private DevExpress.XtraEditors.CheckButton checkButton11;
      private DevExpress.XtraEditors.CheckButton checkButton17;
      private DevExpress.XtraEditors.CheckButton checkButton18;
      private DevExpress.XtraEditors.CheckButton checkButton19;
      private DevExpress.XtraEditors.CheckButton checkButton20;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
      private DevExpress.XtraEditors.CheckButton checkButton13;
      private DevExpress.XtraEditors.CheckButton checkButton14;
      private DevExpress.XtraEditors.CheckButton checkButton15;
      private DevExpress.XtraEditors.CheckButton checkButton16;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
      private DevExpress.XtraEditors.LabelControl labelControl1;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
      private DevExpress.XtraEditors.LabelControl labelControl2;
      private DevExpress.XtraEditors.LabelControl labelControl3;
      private DevExpress.XtraEditors.LabelControl labelControl4;
      private DevExpress.XtraEditors.LabelControl labelControl5;
      private DevExpress.XtraEditors.LabelControl labelControl6;
      private DevExpress.XtraEditors.LabelControl labelControl7;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
      private DevExpress.XtraEditors.SimpleButton button_finish;
      private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
      private DevExpress.XtraLayout.LayoutControlItem buttonitem;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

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

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
         button_finish = new DevExpress.XtraEditors.SimpleButton();
         labelControl1 = new DevExpress.XtraEditors.LabelControl();
         labelControl2 = new DevExpress.XtraEditors.LabelControl();
         labelControl3 = new DevExpress.XtraEditors.LabelControl();
         labelControl4 = new DevExpress.XtraEditors.LabelControl();
         labelControl5 = new DevExpress.XtraEditors.LabelControl();
         labelControl6 = new DevExpress.XtraEditors.LabelControl();
         labelControl7 = new DevExpress.XtraEditors.LabelControl();
         checkButton13 = new DevExpress.XtraEditors.CheckButton();
         checkButton14 = new DevExpress.XtraEditors.CheckButton();
         checkButton15 = new DevExpress.XtraEditors.CheckButton();
         checkButton16 = new DevExpress.XtraEditors.CheckButton();
         checkButton11 = new DevExpress.XtraEditors.CheckButton();
         checkButton2 = new DevExpress.XtraEditors.CheckButton();
         checkButton3 = new DevExpress.XtraEditors.CheckButton();
         checkButton4 = new DevExpress.XtraEditors.CheckButton();
         checkButton5 = new DevExpress.XtraEditors.CheckButton();
         checkButton7 = new DevExpress.XtraEditors.CheckButton();
         checkButton8 = new DevExpress.XtraEditors.CheckButton();
         checkButton9 = new DevExpress.XtraEditors.CheckButton();
         checkButton10 = new DevExpress.XtraEditors.CheckButton();
         checkButton6 = new DevExpress.XtraEditors.CheckButton();
         checkButton12 = new DevExpress.XtraEditors.CheckButton();
         checkButton1 = new DevExpress.XtraEditors.CheckButton();
         checkButton17 = new DevExpress.XtraEditors.CheckButton();
         checkButton18 = new DevExpress.XtraEditors.CheckButton();
         checkButton19 = new DevExpress.XtraEditors.CheckButton();
         checkButton20 = new DevExpress.XtraEditors.CheckButton();
         Root = new DevExpress.XtraLayout.LayoutControlGroup();
         layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
         emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
         layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
         layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
         simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
         buttonitem = new DevExpress.XtraLayout.LayoutControlItem();
         emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
         emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
         ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
         layoutControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem21).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem22).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem20).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem24).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem25).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem27).BeginInit();
         ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem19).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem23).BeginInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem26).BeginInit();
         ((System.ComponentModel.ISupportInitialize)simpleSeparator1).BeginInit();
         ((System.ComponentModel.ISupportInitialize)buttonitem).BeginInit();
         ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
         ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
         SuspendLayout();
         // 
         // layoutControl1
         // 
         layoutControl1.Controls.Add(button_finish);
         layoutControl1.Controls.Add(labelControl1);
         layoutControl1.Controls.Add(labelControl2);
         layoutControl1.Controls.Add(labelControl3);
         layoutControl1.Controls.Add(labelControl4);
         layoutControl1.Controls.Add(labelControl5);
         layoutControl1.Controls.Add(labelControl6);
         layoutControl1.Controls.Add(labelControl7);
         layoutControl1.Controls.Add(checkButton13);
         layoutControl1.Controls.Add(checkButton14);
         layoutControl1.Controls.Add(checkButton15);
         layoutControl1.Controls.Add(checkButton16);
         layoutControl1.Controls.Add(checkButton11);
         layoutControl1.Controls.Add(checkButton2);
         layoutControl1.Controls.Add(checkButton3);
         layoutControl1.Controls.Add(checkButton4);
         layoutControl1.Controls.Add(checkButton5);
         layoutControl1.Controls.Add(checkButton7);
         layoutControl1.Controls.Add(checkButton8);
         layoutControl1.Controls.Add(checkButton9);
         layoutControl1.Controls.Add(checkButton10);
         layoutControl1.Controls.Add(checkButton6);
         layoutControl1.Controls.Add(checkButton12);
         layoutControl1.Controls.Add(checkButton1);
         layoutControl1.Controls.Add(checkButton17);
         layoutControl1.Controls.Add(checkButton18);
         layoutControl1.Controls.Add(checkButton19);
         layoutControl1.Controls.Add(checkButton20);
         layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         layoutControl1.Location = new System.Drawing.Point(0, 0);
         layoutControl1.Name = "layoutControl1";
         layoutControl1.Root = Root;
         layoutControl1.Size = new System.Drawing.Size(426, 240);
         layoutControl1.TabIndex = 0;
         layoutControl1.Text = "layoutControl1";
         // 
         // button_finish
         // 
         button_finish.Appearance.FontSizeDelta = 1;
         button_finish.Appearance.Options.UseFont = true;
         button_finish.Location = new System.Drawing.Point(215, 211);
         button_finish.Name = "button_finish";
         button_finish.Size = new System.Drawing.Size(204, 22);
         button_finish.StyleController = layoutControl1;
         button_finish.TabIndex = 31;
         button_finish.Text = "Finish";
         button_finish.Click += new System.EventHandler(simpleButton1_Click);
         // 
         // labelControl1
         // 
         labelControl1.Appearance.FontSizeDelta = 1;
         labelControl1.Appearance.Options.UseFont = true;
         labelControl1.Appearance.Options.UseTextOptions = true;
         labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         labelControl1.Location = new System.Drawing.Point(7, 163);
         labelControl1.Name = "labelControl1";
         labelControl1.Padding = new System.Windows.Forms.Padding(3);
         labelControl1.Size = new System.Drawing.Size(100, 22);
         labelControl1.StyleController = layoutControl1;
         labelControl1.TabIndex = 30;
         labelControl1.Text = "Torque:";
         // 
         // labelControl2
         // 
         labelControl2.Appearance.FontSizeDelta = 1;
         labelControl2.Appearance.Options.UseFont = true;
         labelControl2.Appearance.Options.UseTextOptions = true;
         labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         labelControl2.Location = new System.Drawing.Point(7, 137);
         labelControl2.Name = "labelControl2";
         labelControl2.Padding = new System.Windows.Forms.Padding(3);
         labelControl2.Size = new System.Drawing.Size(100, 22);
         labelControl2.StyleController = layoutControl1;
         labelControl2.TabIndex = 29;
         labelControl2.Text = "Power:";
         // 
         // labelControl3
         // 
         labelControl3.Appearance.FontSizeDelta = 1;
         labelControl3.Appearance.Options.UseFont = true;
         labelControl3.Appearance.Options.UseTextOptions = true;
         labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         labelControl3.Location = new System.Drawing.Point(7, 59);
         labelControl3.Name = "labelControl3";
         labelControl3.Padding = new System.Windows.Forms.Padding(3);
         labelControl3.Size = new System.Drawing.Size(100, 22);
         labelControl3.StyleController = layoutControl1;
         labelControl3.TabIndex = 28;
         labelControl3.Text = "Distance:";
         // 
         // labelControl4
         // 
         labelControl4.Appearance.FontSizeDelta = 1;
         labelControl4.Appearance.Options.UseFont = true;
         labelControl4.Appearance.Options.UseTextOptions = true;
         labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         labelControl4.Location = new System.Drawing.Point(7, 111);
         labelControl4.Name = "labelControl4";
         labelControl4.Padding = new System.Windows.Forms.Padding(3);
         labelControl4.Size = new System.Drawing.Size(100, 22);
         labelControl4.StyleController = layoutControl1;
         labelControl4.TabIndex = 27;
         labelControl4.Text = "Air/Fuel Ratio:";
         // 
         // labelControl5
         // 
         labelControl5.Appearance.FontSizeDelta = 1;
         labelControl5.Appearance.Options.UseFont = true;
         labelControl5.Appearance.Options.UseTextOptions = true;
         labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         labelControl5.Location = new System.Drawing.Point(7, 85);
         labelControl5.Name = "labelControl5";
         labelControl5.Padding = new System.Windows.Forms.Padding(3);
         labelControl5.Size = new System.Drawing.Size(100, 22);
         labelControl5.StyleController = layoutControl1;
         labelControl5.TabIndex = 26;
         labelControl5.Text = "Speed:";
         // 
         // labelControl6
         // 
         labelControl6.Appearance.FontSizeDelta = 1;
         labelControl6.Appearance.Options.UseFont = true;
         labelControl6.Appearance.Options.UseTextOptions = true;
         labelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         labelControl6.Location = new System.Drawing.Point(7, 7);
         labelControl6.Name = "labelControl6";
         labelControl6.Padding = new System.Windows.Forms.Padding(3);
         labelControl6.Size = new System.Drawing.Size(100, 22);
         labelControl6.StyleController = layoutControl1;
         labelControl6.TabIndex = 25;
         labelControl6.Text = "Pressure:";
         // 
         // labelControl7
         // 
         labelControl7.Appearance.FontSizeDelta = 1;
         labelControl7.Appearance.Options.UseFont = true;
         labelControl7.Appearance.Options.UseTextOptions = true;
         labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         labelControl7.Location = new System.Drawing.Point(7, 33);
         labelControl7.Name = "labelControl7";
         labelControl7.Padding = new System.Windows.Forms.Padding(3);
         labelControl7.Size = new System.Drawing.Size(100, 22);
         labelControl7.StyleController = layoutControl1;
         labelControl7.TabIndex = 24;
         labelControl7.Text = "Temperature:";
         // 
         // checkButton13
         // 
         checkButton13.Appearance.FontSizeDelta = 1;
         checkButton13.Appearance.Options.UseFont = true;
         checkButton13.GroupIndex = 7;
         checkButton13.Location = new System.Drawing.Point(271, 163);
         checkButton13.Name = "checkButton13";
         checkButton13.Size = new System.Drawing.Size(148, 22);
         checkButton13.StyleController = layoutControl1;
         checkButton13.TabIndex = 23;
         checkButton13.TabStop = false;
         checkButton13.Text = "Imperial (ft lbs)";
         // 
         // checkButton14
         // 
         checkButton14.Appearance.FontSizeDelta = 1;
         checkButton14.Appearance.Options.UseFont = true;
         checkButton14.GroupIndex = 7;
         checkButton14.Location = new System.Drawing.Point(111, 163);
         checkButton14.Name = "checkButton14";
         checkButton14.Size = new System.Drawing.Size(156, 22);
         checkButton14.StyleController = layoutControl1;
         checkButton14.TabIndex = 22;
         checkButton14.TabStop = false;
         checkButton14.Text = "Metric (Nm)";
         // 
         // checkButton15
         // 
         checkButton15.Appearance.FontSizeDelta = 1;
         checkButton15.Appearance.Options.UseFont = true;
         checkButton15.GroupIndex = 6;
         checkButton15.Location = new System.Drawing.Point(271, 137);
         checkButton15.Name = "checkButton15";
         checkButton15.Size = new System.Drawing.Size(148, 22);
         checkButton15.StyleController = layoutControl1;
         checkButton15.TabIndex = 21;
         checkButton15.TabStop = false;
         checkButton15.Text = "Imperial (hp)";
         // 
         // checkButton16
         // 
         checkButton16.Appearance.FontSizeDelta = 1;
         checkButton16.Appearance.Options.UseFont = true;
         checkButton16.GroupIndex = 6;
         checkButton16.Location = new System.Drawing.Point(111, 137);
         checkButton16.Name = "checkButton16";
         checkButton16.Size = new System.Drawing.Size(156, 22);
         checkButton16.StyleController = layoutControl1;
         checkButton16.TabIndex = 20;
         checkButton16.TabStop = false;
         checkButton16.Text = "Metric (kW)";
         // 
         // checkButton11
         // 
         checkButton11.Appearance.FontSizeDelta = 1;
         checkButton11.Appearance.Options.UseFont = true;
         checkButton11.GroupIndex = 3;
         checkButton11.Location = new System.Drawing.Point(340, 59);
         checkButton11.Name = "checkButton11";
         checkButton11.Size = new System.Drawing.Size(79, 22);
         checkButton11.StyleController = layoutControl1;
         checkButton11.TabIndex = 19;
         checkButton11.TabStop = false;
         checkButton11.Text = "Feet";
         // 
         // checkButton2
         // 
         checkButton2.Appearance.FontSizeDelta = 1;
         checkButton2.Appearance.Options.UseFont = true;
         checkButton2.GroupIndex = 3;
         checkButton2.Location = new System.Drawing.Point(271, 59);
         checkButton2.Name = "checkButton2";
         checkButton2.Size = new System.Drawing.Size(65, 22);
         checkButton2.StyleController = layoutControl1;
         checkButton2.TabIndex = 18;
         checkButton2.TabStop = false;
         checkButton2.Text = "Miles";
         // 
         // checkButton3
         // 
         checkButton3.Appearance.FontSizeDelta = 1;
         checkButton3.Appearance.Options.UseFont = true;
         checkButton3.GroupIndex = 3;
         checkButton3.Location = new System.Drawing.Point(194, 59);
         checkButton3.Name = "checkButton3";
         checkButton3.Size = new System.Drawing.Size(73, 22);
         checkButton3.StyleController = layoutControl1;
         checkButton3.TabIndex = 17;
         checkButton3.TabStop = false;
         checkButton3.Text = "Kilometers";
         // 
         // checkButton4
         // 
         checkButton4.Appearance.FontSizeDelta = 1;
         checkButton4.Appearance.Options.UseFont = true;
         checkButton4.GroupIndex = 3;
         checkButton4.Location = new System.Drawing.Point(111, 59);
         checkButton4.Name = "checkButton4";
         checkButton4.Size = new System.Drawing.Size(79, 22);
         checkButton4.StyleController = layoutControl1;
         checkButton4.TabIndex = 16;
         checkButton4.TabStop = false;
         checkButton4.Text = "Meters";
         // 
         // checkButton5
         // 
         checkButton5.Appearance.FontSizeDelta = 1;
         checkButton5.Appearance.Options.UseFont = true;
         checkButton5.GroupIndex = 4;
         checkButton5.Location = new System.Drawing.Point(340, 111);
         checkButton5.Name = "checkButton5";
         checkButton5.Size = new System.Drawing.Size(79, 22);
         checkButton5.StyleController = layoutControl1;
         checkButton5.TabIndex = 15;
         checkButton5.TabStop = false;
         checkButton5.Text = "AFR-Meth";
         // 
         // checkButton7
         // 
         checkButton7.Appearance.FontSizeDelta = 1;
         checkButton7.Appearance.Options.UseFont = true;
         checkButton7.GroupIndex = 4;
         checkButton7.Location = new System.Drawing.Point(271, 111);
         checkButton7.Name = "checkButton7";
         checkButton7.Size = new System.Drawing.Size(65, 22);
         checkButton7.StyleController = layoutControl1;
         checkButton7.TabIndex = 14;
         checkButton7.TabStop = false;
         checkButton7.Text = "AFR";
         // 
         // checkButton8
         // 
         checkButton8.Appearance.FontSizeDelta = 1;
         checkButton8.Appearance.Options.UseFont = true;
         checkButton8.GroupIndex = 4;
         checkButton8.Location = new System.Drawing.Point(194, 111);
         checkButton8.Name = "checkButton8";
         checkButton8.Size = new System.Drawing.Size(73, 22);
         checkButton8.StyleController = layoutControl1;
         checkButton8.TabIndex = 13;
         checkButton8.TabStop = false;
         checkButton8.Text = "AFR-Gas";
         // 
         // checkButton9
         // 
         checkButton9.Appearance.FontSizeDelta = 1;
         checkButton9.Appearance.Options.UseFont = true;
         checkButton9.GroupIndex = 4;
         checkButton9.Location = new System.Drawing.Point(111, 111);
         checkButton9.Name = "checkButton9";
         checkButton9.Size = new System.Drawing.Size(79, 22);
         checkButton9.StyleController = layoutControl1;
         checkButton9.TabIndex = 12;
         checkButton9.TabStop = false;
         checkButton9.Text = "Lambda";
         // 
         // checkButton10
         // 
         checkButton10.Appearance.FontSizeDelta = 1;
         checkButton10.Appearance.Options.UseFont = true;
         checkButton10.GroupIndex = 5;
         checkButton10.Location = new System.Drawing.Point(215, 85);
         checkButton10.Name = "checkButton10";
         checkButton10.Size = new System.Drawing.Size(100, 22);
         checkButton10.StyleController = layoutControl1;
         checkButton10.TabIndex = 11;
         checkButton10.TabStop = false;
         checkButton10.Text = "Metric (m/s)";
         // 
         // checkButton6
         // 
         checkButton6.Appearance.FontSizeDelta = 1;
         checkButton6.Appearance.Options.UseFont = true;
         checkButton6.GroupIndex = 5;
         checkButton6.Location = new System.Drawing.Point(319, 85);
         checkButton6.Name = "checkButton6";
         checkButton6.Size = new System.Drawing.Size(100, 22);
         checkButton6.StyleController = layoutControl1;
         checkButton6.TabIndex = 10;
         checkButton6.TabStop = false;
         checkButton6.Text = "Imperial (mph)";
         // 
         // checkButton12
         // 
         checkButton12.Appearance.FontSizeDelta = 1;
         checkButton12.Appearance.Options.UseFont = true;
         checkButton12.GroupIndex = 5;
         checkButton12.Location = new System.Drawing.Point(111, 85);
         checkButton12.Name = "checkButton12";
         checkButton12.Size = new System.Drawing.Size(100, 22);
         checkButton12.StyleController = layoutControl1;
         checkButton12.TabIndex = 9;
         checkButton12.TabStop = false;
         checkButton12.Text = "Metric (km/h)";
         // 
         // checkButton1
         // 
         checkButton1.Appearance.FontSizeDelta = 1;
         checkButton1.Appearance.Options.UseFont = true;
         checkButton1.GroupIndex = 2;
         checkButton1.Location = new System.Drawing.Point(271, 33);
         checkButton1.Name = "checkButton1";
         checkButton1.Size = new System.Drawing.Size(148, 22);
         checkButton1.StyleController = layoutControl1;
         checkButton1.TabIndex = 8;
         checkButton1.TabStop = false;
         checkButton1.Text = "Imperial (°F)";
         // 
         // checkButton17
         // 
         checkButton17.Appearance.FontSizeDelta = 1;
         checkButton17.Appearance.Options.UseFont = true;
         checkButton17.GroupIndex = 2;
         checkButton17.Location = new System.Drawing.Point(111, 33);
         checkButton17.Name = "checkButton17";
         checkButton17.Size = new System.Drawing.Size(156, 22);
         checkButton17.StyleController = layoutControl1;
         checkButton17.TabIndex = 7;
         checkButton17.TabStop = false;
         checkButton17.Text = "Metric (°C)";
         // 
         // checkButton18
         // 
         checkButton18.Appearance.FontSizeDelta = 1;
         checkButton18.Appearance.Options.UseFont = true;
         checkButton18.GroupIndex = 1;
         checkButton18.Location = new System.Drawing.Point(319, 7);
         checkButton18.Name = "checkButton18";
         checkButton18.Size = new System.Drawing.Size(100, 22);
         checkButton18.StyleController = layoutControl1;
         checkButton18.TabIndex = 6;
         checkButton18.TabStop = false;
         checkButton18.Text = "Imperial (psi)";
         // 
         // checkButton19
         // 
         checkButton19.Appearance.FontSizeDelta = 1;
         checkButton19.Appearance.Options.UseFont = true;
         checkButton19.GroupIndex = 1;
         checkButton19.Location = new System.Drawing.Point(215, 7);
         checkButton19.Name = "checkButton19";
         checkButton19.Size = new System.Drawing.Size(100, 22);
         checkButton19.StyleController = layoutControl1;
         checkButton19.TabIndex = 5;
         checkButton19.TabStop = false;
         checkButton19.Text = "Metric (bar)";
         // 
         // checkButton20
         // 
         checkButton20.Appearance.FontSizeDelta = 1;
         checkButton20.Appearance.Options.UseFont = true;
         checkButton20.GroupIndex = 1;
         checkButton20.Location = new System.Drawing.Point(111, 7);
         checkButton20.Name = "checkButton20";
         checkButton20.Size = new System.Drawing.Size(100, 22);
         checkButton20.StyleController = layoutControl1;
         checkButton20.TabIndex = 4;
         checkButton20.TabStop = false;
         checkButton20.Text = "Metric (kPa)";
         // 
         // Root
         // 
         Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
         Root.GroupBordersVisible = false;
         Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem6, layoutControlItem7, layoutControlItem12, layoutControlItem13, layoutControlItem14, layoutControlItem15, layoutControlItem17, layoutControlItem16, layoutControlItem21, layoutControlItem22, layoutControlItem20, layoutControlItem24, layoutControlItem25, layoutControlItem27, emptySpaceItem1, layoutControlItem18, layoutControlItem19, layoutControlItem4, layoutControlItem5, layoutControlItem9, layoutControlItem10, layoutControlItem8, layoutControlItem11, layoutControlItem23, layoutControlItem26, simpleSeparator1, buttonitem, emptySpaceItem3 });
         Root.Name = "Root";
         Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
         Root.Size = new System.Drawing.Size(426, 240);
         Root.TextVisible = false;
         // 
         // layoutControlItem1
         // 
         layoutControlItem1.Control = checkButton20;
         layoutControlItem1.Location = new System.Drawing.Point(104, 0);
         layoutControlItem1.Name = "layoutControlItem1";
         layoutControlItem1.Size = new System.Drawing.Size(104, 26);
         layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem1.TextVisible = false;
         // 
         // layoutControlItem2
         // 
         layoutControlItem2.Control = checkButton19;
         layoutControlItem2.Location = new System.Drawing.Point(208, 0);
         layoutControlItem2.Name = "layoutControlItem2";
         layoutControlItem2.Size = new System.Drawing.Size(104, 26);
         layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem2.TextVisible = false;
         // 
         // layoutControlItem3
         // 
         layoutControlItem3.Control = checkButton17;
         layoutControlItem3.Location = new System.Drawing.Point(104, 26);
         layoutControlItem3.Name = "layoutControlItem3";
         layoutControlItem3.Size = new System.Drawing.Size(160, 26);
         layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem3.TextVisible = false;
         // 
         // layoutControlItem6
         // 
         layoutControlItem6.Control = checkButton18;
         layoutControlItem6.Location = new System.Drawing.Point(312, 0);
         layoutControlItem6.Name = "layoutControlItem6";
         layoutControlItem6.Size = new System.Drawing.Size(104, 26);
         layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem6.TextVisible = false;
         // 
         // layoutControlItem7
         // 
         layoutControlItem7.Control = checkButton1;
         layoutControlItem7.Location = new System.Drawing.Point(264, 26);
         layoutControlItem7.Name = "layoutControlItem7";
         layoutControlItem7.Size = new System.Drawing.Size(152, 26);
         layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem7.TextVisible = false;
         // 
         // layoutControlItem12
         // 
         layoutControlItem12.Control = checkButton16;
         layoutControlItem12.Location = new System.Drawing.Point(104, 130);
         layoutControlItem12.Name = "layoutControlItem12";
         layoutControlItem12.Size = new System.Drawing.Size(160, 26);
         layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem12.TextVisible = false;
         // 
         // layoutControlItem13
         // 
         layoutControlItem13.Control = checkButton14;
         layoutControlItem13.Location = new System.Drawing.Point(104, 156);
         layoutControlItem13.Name = "layoutControlItem13";
         layoutControlItem13.Size = new System.Drawing.Size(160, 26);
         layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem13.TextVisible = false;
         // 
         // layoutControlItem14
         // 
         layoutControlItem14.Control = checkButton15;
         layoutControlItem14.Location = new System.Drawing.Point(264, 130);
         layoutControlItem14.Name = "layoutControlItem14";
         layoutControlItem14.Size = new System.Drawing.Size(152, 26);
         layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem14.TextVisible = false;
         // 
         // layoutControlItem15
         // 
         layoutControlItem15.Control = checkButton13;
         layoutControlItem15.Location = new System.Drawing.Point(264, 156);
         layoutControlItem15.Name = "layoutControlItem15";
         layoutControlItem15.Size = new System.Drawing.Size(152, 26);
         layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem15.TextVisible = false;
         // 
         // layoutControlItem17
         // 
         layoutControlItem17.Control = labelControl6;
         layoutControlItem17.Location = new System.Drawing.Point(0, 0);
         layoutControlItem17.MinSize = new System.Drawing.Size(74, 18);
         layoutControlItem17.Name = "layoutControlItem17";
         layoutControlItem17.Size = new System.Drawing.Size(104, 26);
         layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem17.TextVisible = false;
         // 
         // layoutControlItem16
         // 
         layoutControlItem16.Control = labelControl7;
         layoutControlItem16.Location = new System.Drawing.Point(0, 26);
         layoutControlItem16.MinSize = new System.Drawing.Size(74, 18);
         layoutControlItem16.Name = "layoutControlItem16";
         layoutControlItem16.Size = new System.Drawing.Size(104, 26);
         layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem16.TextVisible = false;
         // 
         // layoutControlItem21
         // 
         layoutControlItem21.Control = labelControl2;
         layoutControlItem21.Location = new System.Drawing.Point(0, 130);
         layoutControlItem21.MinSize = new System.Drawing.Size(74, 18);
         layoutControlItem21.Name = "layoutControlItem21";
         layoutControlItem21.Size = new System.Drawing.Size(104, 26);
         layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem21.TextVisible = false;
         // 
         // layoutControlItem22
         // 
         layoutControlItem22.Control = labelControl1;
         layoutControlItem22.Location = new System.Drawing.Point(0, 156);
         layoutControlItem22.MinSize = new System.Drawing.Size(74, 18);
         layoutControlItem22.Name = "layoutControlItem22";
         layoutControlItem22.Size = new System.Drawing.Size(104, 26);
         layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem22.TextVisible = false;
         // 
         // layoutControlItem20
         // 
         layoutControlItem20.Control = labelControl3;
         layoutControlItem20.Location = new System.Drawing.Point(0, 52);
         layoutControlItem20.MinSize = new System.Drawing.Size(74, 18);
         layoutControlItem20.Name = "layoutControlItem20";
         layoutControlItem20.Size = new System.Drawing.Size(104, 26);
         layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem20.TextVisible = false;
         // 
         // layoutControlItem24
         // 
         layoutControlItem24.Control = checkButton4;
         layoutControlItem24.Location = new System.Drawing.Point(104, 52);
         layoutControlItem24.Name = "layoutControlItem24";
         layoutControlItem24.Size = new System.Drawing.Size(83, 26);
         layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem24.TextVisible = false;
         // 
         // layoutControlItem25
         // 
         layoutControlItem25.Control = checkButton3;
         layoutControlItem25.Location = new System.Drawing.Point(187, 52);
         layoutControlItem25.Name = "layoutControlItem25";
         layoutControlItem25.Size = new System.Drawing.Size(77, 26);
         layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem25.TextVisible = false;
         // 
         // layoutControlItem27
         // 
         layoutControlItem27.Control = checkButton11;
         layoutControlItem27.Location = new System.Drawing.Point(333, 52);
         layoutControlItem27.Name = "layoutControlItem27";
         layoutControlItem27.Size = new System.Drawing.Size(83, 26);
         layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem27.TextVisible = false;
         // 
         // emptySpaceItem1
         // 
         emptySpaceItem1.AllowHotTrack = false;
         emptySpaceItem1.Location = new System.Drawing.Point(0, 183);
         emptySpaceItem1.Name = "emptySpaceItem1";
         emptySpaceItem1.Size = new System.Drawing.Size(416, 21);
         emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
         // 
         // layoutControlItem18
         // 
         layoutControlItem18.Control = labelControl5;
         layoutControlItem18.Location = new System.Drawing.Point(0, 78);
         layoutControlItem18.MinSize = new System.Drawing.Size(74, 18);
         layoutControlItem18.Name = "layoutControlItem18";
         layoutControlItem18.Size = new System.Drawing.Size(104, 26);
         layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem18.TextVisible = false;
         // 
         // layoutControlItem19
         // 
         layoutControlItem19.Control = labelControl4;
         layoutControlItem19.Location = new System.Drawing.Point(0, 104);
         layoutControlItem19.MinSize = new System.Drawing.Size(74, 18);
         layoutControlItem19.Name = "layoutControlItem19";
         layoutControlItem19.Size = new System.Drawing.Size(104, 26);
         layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem19.TextVisible = false;
         // 
         // layoutControlItem4
         // 
         layoutControlItem4.Control = checkButton12;
         layoutControlItem4.Location = new System.Drawing.Point(104, 78);
         layoutControlItem4.Name = "layoutControlItem4";
         layoutControlItem4.Size = new System.Drawing.Size(104, 26);
         layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem4.TextVisible = false;
         // 
         // layoutControlItem5
         // 
         layoutControlItem5.Control = checkButton9;
         layoutControlItem5.Location = new System.Drawing.Point(104, 104);
         layoutControlItem5.Name = "layoutControlItem5";
         layoutControlItem5.Size = new System.Drawing.Size(83, 26);
         layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem5.TextVisible = false;
         // 
         // layoutControlItem9
         // 
         layoutControlItem9.Control = checkButton10;
         layoutControlItem9.Location = new System.Drawing.Point(208, 78);
         layoutControlItem9.Name = "layoutControlItem9";
         layoutControlItem9.Size = new System.Drawing.Size(104, 26);
         layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem9.TextVisible = false;
         // 
         // layoutControlItem10
         // 
         layoutControlItem10.Control = checkButton8;
         layoutControlItem10.Location = new System.Drawing.Point(187, 104);
         layoutControlItem10.Name = "layoutControlItem10";
         layoutControlItem10.Size = new System.Drawing.Size(77, 26);
         layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem10.TextVisible = false;
         // 
         // layoutControlItem8
         // 
         layoutControlItem8.Control = checkButton6;
         layoutControlItem8.Location = new System.Drawing.Point(312, 78);
         layoutControlItem8.Name = "layoutControlItem8";
         layoutControlItem8.Size = new System.Drawing.Size(104, 26);
         layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem8.TextVisible = false;
         // 
         // layoutControlItem11
         // 
         layoutControlItem11.Control = checkButton7;
         layoutControlItem11.Location = new System.Drawing.Point(264, 104);
         layoutControlItem11.Name = "layoutControlItem11";
         layoutControlItem11.Size = new System.Drawing.Size(69, 26);
         layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem11.TextVisible = false;
         // 
         // layoutControlItem23
         // 
         layoutControlItem23.Control = checkButton5;
         layoutControlItem23.Location = new System.Drawing.Point(333, 104);
         layoutControlItem23.Name = "layoutControlItem23";
         layoutControlItem23.Size = new System.Drawing.Size(83, 26);
         layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem23.TextVisible = false;
         // 
         // layoutControlItem26
         // 
         layoutControlItem26.Control = checkButton2;
         layoutControlItem26.Location = new System.Drawing.Point(264, 52);
         layoutControlItem26.Name = "layoutControlItem26";
         layoutControlItem26.Size = new System.Drawing.Size(69, 26);
         layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
         layoutControlItem26.TextVisible = false;
         // 
         // simpleSeparator1
         // 
         simpleSeparator1.AllowHotTrack = false;
         simpleSeparator1.Location = new System.Drawing.Point(0, 182);
         simpleSeparator1.Name = "simpleSeparator1";
         simpleSeparator1.Size = new System.Drawing.Size(416, 1);
         // 
         // buttonitem
         // 
         buttonitem.Control = button_finish;
         buttonitem.Location = new System.Drawing.Point(208, 204);
         buttonitem.Name = "buttonitem";
         buttonitem.Size = new System.Drawing.Size(208, 26);
         buttonitem.TextSize = new System.Drawing.Size(0, 0);
         buttonitem.TextVisible = false;
         // 
         // emptySpaceItem3
         // 
         emptySpaceItem3.AllowHotTrack = false;
         emptySpaceItem3.Location = new System.Drawing.Point(0, 204);
         emptySpaceItem3.Name = "emptySpaceItem3";
         emptySpaceItem3.Size = new System.Drawing.Size(208, 26);
         emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
         // 
         // emptySpaceItem2
         // 
         emptySpaceItem2.AllowHotTrack = false;
         emptySpaceItem2.Location = new System.Drawing.Point(0, 182);
         emptySpaceItem2.Name = "emptySpaceItem2";
         emptySpaceItem2.Size = new System.Drawing.Size(416, 10);
         emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
         // 
         // MetricImperialUnitsSelection
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         Controls.Add(layoutControl1);
         Name = "MetricImperialUnitsSelection";
         Size = new System.Drawing.Size(426, 240);
         ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
         layoutControl1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)Root).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem21).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem22).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem20).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem24).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem25).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem27).EndInit();
         ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem19).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem23).EndInit();
         ((System.ComponentModel.ISupportInitialize)layoutControlItem26).EndInit();
         ((System.ComponentModel.ISupportInitialize)simpleSeparator1).EndInit();
         ((System.ComponentModel.ISupportInitialize)buttonitem).EndInit();
         ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
         ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
         ResumeLayout(false);
      }

      #endregion
   }
}
