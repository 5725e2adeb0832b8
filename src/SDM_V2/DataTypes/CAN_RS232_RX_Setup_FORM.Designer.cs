#pragma warning disable 1591

namespace Valralio.SDM_V2.DataTypes {
	partial class CAN_RS232_RX_Setup_FORM {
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
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAN_RS232_RX_Setup_FORM));
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
			this.layout_main_form = new DevExpress.XtraLayout.LayoutControl();
			this.btnImportExternCsv = new DevExpress.XtraEditors.SimpleButton();
			this.btnRemoveLayoutSpaces = new DevExpress.XtraEditors.SimpleButton();
			this.btnChange = new DevExpress.XtraEditors.SimpleButton();
			this.btnSave = new DevExpress.XtraEditors.SimpleButton();
			this.btnExport = new DevExpress.XtraEditors.SimpleButton();
			this.btnImport = new DevExpress.XtraEditors.SimpleButton();
			this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
			this.btnInsert = new DevExpress.XtraEditors.SimpleButton();
			this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
			this.btnToggleDetails = new DevExpress.XtraEditors.SimpleButton();
			this.chnl_list_control = new Valralio.Shared.EditListControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.SimpleSeparator();
			this.layoutControlItem4 = new DevExpress.XtraLayout.SimpleLabelItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layout_main_form)).BeginInit();
			this.layout_main_form.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
			this.SuspendLayout();
			// 
			// layout_main_form
			// 
			this.layout_main_form.Controls.Add(this.btnImportExternCsv);
			this.layout_main_form.Controls.Add(this.btnRemoveLayoutSpaces);
			this.layout_main_form.Controls.Add(this.btnChange);
			this.layout_main_form.Controls.Add(this.btnSave);
			this.layout_main_form.Controls.Add(this.btnExport);
			this.layout_main_form.Controls.Add(this.btnImport);
			this.layout_main_form.Controls.Add(this.btnAdd);
			this.layout_main_form.Controls.Add(this.btnInsert);
			this.layout_main_form.Controls.Add(this.btnDelete);
			this.layout_main_form.Controls.Add(this.btnToggleDetails);
			this.layout_main_form.Controls.Add(this.chnl_list_control);
			this.layout_main_form.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layout_main_form.Location = new System.Drawing.Point(0, 0);
			this.layout_main_form.Margin = new System.Windows.Forms.Padding(4);
			this.layout_main_form.Name = "layout_main_form";
			this.layout_main_form.Root = this.Root;
			this.layout_main_form.Size = new System.Drawing.Size(1435, 837);
			this.layout_main_form.TabIndex = 1;
			this.layout_main_form.Text = "layout_main_form";
			// 
			// btnImportExternCsv
			// 
			this.btnImportExternCsv.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.btnImportExternCsv.Appearance.Options.UseFont = true;
			this.btnImportExternCsv.AutoWidthInLayoutControl = true;
			this.btnImportExternCsv.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImportExternCsv.ImageOptions.Image")));
			this.btnImportExternCsv.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnImportExternCsv.ImageOptions.SvgImage")));
			this.btnImportExternCsv.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnImportExternCsv.Location = new System.Drawing.Point(358, 3);
			this.btnImportExternCsv.Margin = new System.Windows.Forms.Padding(4);
			this.btnImportExternCsv.Name = "btnImportExternCsv";
			this.btnImportExternCsv.Padding = new System.Windows.Forms.Padding(4);
			this.btnImportExternCsv.Size = new System.Drawing.Size(40, 40);
			this.btnImportExternCsv.StyleController = this.layout_main_form;
			toolTipItem4.Text = "Mass change channel assignments";
			superToolTip4.Items.Add(toolTipItem4);
			this.btnImportExternCsv.SuperTip = superToolTip4;
			this.btnImportExternCsv.TabIndex = 70;
			this.btnImportExternCsv.TabStop = false;
			this.btnImportExternCsv.Click += new System.EventHandler(this.masschange_btn_Click);
			// 
			// btnRemoveLayoutSpaces
			// 
			this.btnRemoveLayoutSpaces.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.btnRemoveLayoutSpaces.Appearance.Options.UseFont = true;
			this.btnRemoveLayoutSpaces.AutoWidthInLayoutControl = true;
			this.btnRemoveLayoutSpaces.ImageOptions.Image = global::Valralio.SDM_V2.Properties.Resources.ExportLocked;
			this.btnRemoveLayoutSpaces.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRemoveLayoutSpaces.ImageOptions.SvgImage")));
			this.btnRemoveLayoutSpaces.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnRemoveLayoutSpaces.Location = new System.Drawing.Point(588, 3);
			this.btnRemoveLayoutSpaces.Margin = new System.Windows.Forms.Padding(4);
			this.btnRemoveLayoutSpaces.Name = "btnRemoveLayoutSpaces";
			this.btnRemoveLayoutSpaces.Padding = new System.Windows.Forms.Padding(4);
			this.btnRemoveLayoutSpaces.Size = new System.Drawing.Size(40, 40);
			this.btnRemoveLayoutSpaces.StyleController = this.layout_main_form;
			toolTipTitleItem4.Text = "Remove Byte Array Positioning";
			toolTipItem5.LeftIndent = 6;
			toolTipItem5.Text = "Remove all locked byte positioning in all CAN frames";
			toolTipTitleItem5.LeftIndent = 6;
			toolTipTitleItem5.Text = "Data channels with a locked start byte will not be moved";
			superToolTip5.Items.Add(toolTipTitleItem4);
			superToolTip5.Items.Add(toolTipItem5);
			superToolTip5.Items.Add(toolTipTitleItem5);
			this.btnRemoveLayoutSpaces.SuperTip = superToolTip5;
			this.btnRemoveLayoutSpaces.TabIndex = 69;
			this.btnRemoveLayoutSpaces.TabStop = false;
			this.btnRemoveLayoutSpaces.Click += new System.EventHandler(this.exporthidden_btn_Click);
			// 
			// btnChange
			// 
			this.btnChange.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.btnChange.Appearance.Options.UseFont = true;
			this.btnChange.AutoWidthInLayoutControl = true;
			this.btnChange.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnChange.ImageOptions.Image")));
			this.btnChange.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnChange.ImageOptions.SvgImage")));
			this.btnChange.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnChange.Location = new System.Drawing.Point(542, 3);
			this.btnChange.Margin = new System.Windows.Forms.Padding(4);
			this.btnChange.Name = "btnChange";
			this.btnChange.Padding = new System.Windows.Forms.Padding(4);
			this.btnChange.Size = new System.Drawing.Size(40, 40);
			this.btnChange.StyleController = this.layout_main_form;
			toolTipTitleItem6.Text = "Mass Change";
			toolTipItem6.LeftIndent = 6;
			toolTipItem6.Text = "Change selected channel assignments in force, enter priority, byte order, and mas" +
    "king";
			superToolTip6.Items.Add(toolTipTitleItem6);
			superToolTip6.Items.Add(toolTipItem6);
			this.btnChange.SuperTip = superToolTip6;
			this.btnChange.TabIndex = 68;
			this.btnChange.TabStop = false;
			this.btnChange.Click += new System.EventHandler(this.masschange_btn_Click);
			// 
			// btnSave
			// 
			this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.btnSave.Appearance.Options.UseFont = true;
			this.btnSave.AutoWidthInLayoutControl = true;
			this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
			this.btnSave.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSave.ImageOptions.SvgImage")));
			this.btnSave.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnSave.Location = new System.Drawing.Point(496, 3);
			this.btnSave.Margin = new System.Windows.Forms.Padding(4);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(4);
			this.btnSave.Size = new System.Drawing.Size(40, 40);
			this.btnSave.StyleController = this.layout_main_form;
			toolTipTitleItem7.Text = "Save Inputs";
			toolTipItem7.LeftIndent = 6;
			toolTipItem7.Text = "Creat \"CAN_RS232_Data_Setup_Definitions.ini\" styled file";
			toolTipTitleItem8.LeftIndent = 6;
			toolTipTitleItem8.Text = "Saved file will load across all Foot View projects";
			superToolTip7.Items.Add(toolTipTitleItem7);
			superToolTip7.Items.Add(toolTipItem7);
			superToolTip7.Items.Add(toolTipSeparatorItem2);
			superToolTip7.Items.Add(toolTipTitleItem8);
			this.btnSave.SuperTip = superToolTip7;
			this.btnSave.TabIndex = 66;
			this.btnSave.TabStop = false;
			this.btnSave.Click += new System.EventHandler(this.export_btn_Click);
			// 
			// btnExport
			// 
			this.btnExport.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.btnExport.Appearance.Options.UseFont = true;
			this.btnExport.AutoWidthInLayoutControl = true;
			this.btnExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.ImageOptions.Image")));
			this.btnExport.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnExport.ImageOptions.SvgImage")));
			this.btnExport.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnExport.Location = new System.Drawing.Point(450, 3);
			this.btnExport.Margin = new System.Windows.Forms.Padding(4);
			this.btnExport.Name = "btnExport";
			this.btnExport.Padding = new System.Windows.Forms.Padding(4);
			this.btnExport.Size = new System.Drawing.Size(40, 40);
			this.btnExport.StyleController = this.layout_main_form;
			toolTipTitleItem9.Text = "Export";
			toolTipItem8.LeftIndent = 6;
			toolTipItem8.Text = ".plxrx file";
			superToolTip8.Items.Add(toolTipTitleItem9);
			superToolTip8.Items.Add(toolTipItem8);
			this.btnExport.SuperTip = superToolTip8;
			this.btnExport.TabIndex = 64;
			this.btnExport.TabStop = false;
			this.btnExport.Click += new System.EventHandler(this.export_btn_Click);
			// 
			// btnImport
			// 
			this.btnImport.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.btnImport.Appearance.Options.UseFont = true;
			this.btnImport.AutoWidthInLayoutControl = true;
			this.btnImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.ImageOptions.Image")));
			this.btnImport.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnImport.ImageOptions.SvgImage")));
			this.btnImport.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnImport.Location = new System.Drawing.Point(404, 3);
			this.btnImport.Margin = new System.Windows.Forms.Padding(4);
			this.btnImport.Name = "btnImport";
			this.btnImport.Padding = new System.Windows.Forms.Padding(4);
			this.btnImport.Size = new System.Drawing.Size(40, 40);
			this.btnImport.StyleController = this.layout_main_form;
			toolTipTitleItem10.Text = "Import";
			toolTipItem9.LeftIndent = 6;
			toolTipItem9.Text = ".plxrx file";
			toolTipTitleItem11.LeftIndent = 6;
			toolTipTitleItem11.Text = "Import formats other than .plxrx will prompt to select input and channel details" +
    "";
			superToolTip9.Items.Add(toolTipTitleItem10);
			superToolTip9.Items.Add(toolTipItem9);
			superToolTip9.Items.Add(toolTipTitleItem11);
			this.btnImport.SuperTip = superToolTip9;
			this.btnImport.TabIndex = 63;
			this.btnImport.TabStop = false;
			this.btnImport.Click += new System.EventHandler(this.importcanmsg_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.btnAdd.Appearance.Options.UseFont = true;
			this.btnAdd.AutoWidthInLayoutControl = true;
			this.btnAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
			this.btnAdd.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAdd.ImageOptions.SvgImage")));
			this.btnAdd.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnAdd.Location = new System.Drawing.Point(262, 3);
			this.btnAdd.Margin = new System.Windows.Forms.Padding(4);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(4);
			this.btnAdd.Size = new System.Drawing.Size(90, 40);
			this.btnAdd.StyleController = this.layout_main_form;
			toolTipItem10.Text = "Show or hide the details of each item";
			superToolTip10.Items.Add(toolTipItem10);
			this.btnAdd.SuperTip = superToolTip10;
			this.btnAdd.TabIndex = 62;
			this.btnAdd.TabStop = false;
			this.btnAdd.Text = "&Add Item";
			this.btnAdd.Click += new System.EventHandler(this.additem_modifiers_btn_Click);
			// 
			// btnInsert
			// 
			this.btnInsert.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.btnInsert.Appearance.Options.UseFont = true;
			this.btnInsert.AutoWidthInLayoutControl = true;
			this.btnInsert.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnInsert.ImageOptions.Image")));
			this.btnInsert.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnInsert.ImageOptions.SvgImage")));
			this.btnInsert.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnInsert.Location = new System.Drawing.Point(175, 3);
			this.btnInsert.Margin = new System.Windows.Forms.Padding(4);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Padding = new System.Windows.Forms.Padding(4);
			this.btnInsert.Size = new System.Drawing.Size(81, 40);
			this.btnInsert.StyleController = this.layout_main_form;
			toolTipTitleItem12.Text = "Insert Item";
			toolTipItem11.LeftIndent = 6;
			toolTipItem11.Text = "Creates a new item then moves focused item to that slot";
			toolTipTitleItem13.LeftIndent = 6;
			toolTipTitleItem13.Text = "Use for rearranging items in the list";
			superToolTip11.Items.Add(toolTipTitleItem12);
			superToolTip11.Items.Add(toolTipItem11);
			superToolTip11.Items.Add(toolTipSeparatorItem3);
			superToolTip11.Items.Add(toolTipTitleItem13);
			this.btnInsert.SuperTip = superToolTip11;
			this.btnInsert.TabIndex = 54;
			this.btnInsert.TabStop = false;
			this.btnInsert.Text = "&Insert Item";
			this.btnInsert.Click += new System.EventHandler(this.insert_btn_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.btnDelete.Appearance.Options.UseFont = true;
			this.btnDelete.AutoWidthInLayoutControl = true;
			this.btnDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageOptions.Image")));
			this.btnDelete.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDelete.ImageOptions.SvgImage")));
			this.btnDelete.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnDelete.Location = new System.Drawing.Point(89, 3);
			this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Padding = new System.Windows.Forms.Padding(4);
			this.btnDelete.Size = new System.Drawing.Size(80, 40);
			this.btnDelete.StyleController = this.layout_main_form;
			toolTipTitleItem14.Text = "Delete Item";
			toolTipItem12.LeftIndent = 6;
			toolTipItem12.Text = "Delete one or more selected channels";
			toolTipTitleItem15.LeftIndent = 6;
			toolTipTitleItem15.Text = "Show available details for each item";
			superToolTip12.Items.Add(toolTipTitleItem14);
			superToolTip12.Items.Add(toolTipItem12);
			superToolTip12.Items.Add(toolTipTitleItem15);
			this.btnDelete.SuperTip = superToolTip12;
			this.btnDelete.TabIndex = 53;
			this.btnDelete.Text = "&Delete Item";
			this.btnDelete.Click += new System.EventHandler(this.delete_btn_Click);
			// 
			// btnToggleDetails
			// 
			this.btnToggleDetails.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.btnToggleDetails.Appearance.Options.UseFont = true;
			this.btnToggleDetails.AutoWidthInLayoutControl = true;
			this.btnToggleDetails.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnToggleDetails.ImageOptions.Image")));
			this.btnToggleDetails.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnToggleDetails.ImageOptions.SvgImage")));
			this.btnToggleDetails.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnToggleDetails.Location = new System.Drawing.Point(3, 3);
			this.btnToggleDetails.Margin = new System.Windows.Forms.Padding(4);
			this.btnToggleDetails.Name = "btnToggleDetails";
			this.btnToggleDetails.Padding = new System.Windows.Forms.Padding(4);
			this.btnToggleDetails.Size = new System.Drawing.Size(80, 40);
			this.btnToggleDetails.StyleController = this.layout_main_form;
			toolTipTitleItem16.Text = "Delete Item";
			toolTipItem13.LeftIndent = 6;
			toolTipItem13.Text = "Hide extra options on each item";
			superToolTip13.Items.Add(toolTipTitleItem16);
			superToolTip13.Items.Add(toolTipItem13);
			this.btnToggleDetails.SuperTip = superToolTip13;
			this.btnToggleDetails.TabIndex = 8;
			this.btnToggleDetails.TabStop = false;
			this.btnToggleDetails.Text = "&Hide Details";
			this.btnToggleDetails.Click += new System.EventHandler(this.showdetails_btn_Click);
			// 
			// chnl_list_control
			// 
			this.chnl_list_control.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.chnl_list_control.Location = new System.Drawing.Point(3, 50);
			this.chnl_list_control.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.chnl_list_control.Name = "chnl_list_control";
			this.chnl_list_control.Size = new System.Drawing.Size(1429, 784);
			this.chnl_list_control.TabIndex = 0;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem16,
            this.layoutControlItem18,
            this.layoutControlItem20,
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.emptySpaceItem3,
            this.layoutControlItem21,
            this.layoutControlItem22});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(1435, 837);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.chnl_list_control;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 47);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(1435, 790);
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.btnToggleDetails;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(86, 46);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.btnDelete;
			this.layoutControlItem7.Location = new System.Drawing.Point(86, 0);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(86, 46);
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.btnInsert;
			this.layoutControlItem9.Location = new System.Drawing.Point(172, 0);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size(87, 46);
			this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem9.TextVisible = false;
			// 
			// layoutControlItem11
			// 
			this.layoutControlItem11.Control = this.btnAdd;
			this.layoutControlItem11.Location = new System.Drawing.Point(259, 0);
			this.layoutControlItem11.Name = "layoutControlItem11";
			this.layoutControlItem11.Size = new System.Drawing.Size(96, 46);
			this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem11.TextVisible = false;
			// 
			// layoutControlItem13
			// 
			this.layoutControlItem13.Control = this.btnImport;
			this.layoutControlItem13.Location = new System.Drawing.Point(401, 0);
			this.layoutControlItem13.Name = "layoutControlItem13";
			this.layoutControlItem13.Size = new System.Drawing.Size(46, 46);
			this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem13.TextVisible = false;
			// 
			// layoutControlItem16
			// 
			this.layoutControlItem16.Control = this.btnExport;
			this.layoutControlItem16.Location = new System.Drawing.Point(447, 0);
			this.layoutControlItem16.Name = "layoutControlItem16";
			this.layoutControlItem16.Size = new System.Drawing.Size(46, 46);
			this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem16.TextVisible = false;
			// 
			// layoutControlItem18
			// 
			this.layoutControlItem18.Control = this.btnSave;
			this.layoutControlItem18.Location = new System.Drawing.Point(493, 0);
			this.layoutControlItem18.Name = "layoutControlItem18";
			this.layoutControlItem18.Size = new System.Drawing.Size(46, 46);
			this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem18.TextVisible = false;
			// 
			// layoutControlItem20
			// 
			this.layoutControlItem20.Control = this.btnChange;
			this.layoutControlItem20.Location = new System.Drawing.Point(539, 0);
			this.layoutControlItem20.Name = "layoutControlItem20";
			this.layoutControlItem20.Size = new System.Drawing.Size(46, 46);
			this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem20.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.AllowHotTrack = false;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 46);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(1435, 1);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.AllowHotTrack = false;
			this.layoutControlItem4.Location = new System.Drawing.Point(646, 0);
			this.layoutControlItem4.MinSize = new System.Drawing.Size(105, 25);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(789, 46);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.TextSize = new System.Drawing.Size(97, 19);
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.AllowHotTrack = false;
			this.emptySpaceItem3.Location = new System.Drawing.Point(631, 0);
			this.emptySpaceItem3.MaxSize = new System.Drawing.Size(15, 0);
			this.emptySpaceItem3.MinSize = new System.Drawing.Size(15, 15);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size(15, 46);
			this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem21
			// 
			this.layoutControlItem21.Control = this.btnRemoveLayoutSpaces;
			this.layoutControlItem21.Location = new System.Drawing.Point(585, 0);
			this.layoutControlItem21.Name = "layoutControlItem21";
			this.layoutControlItem21.Size = new System.Drawing.Size(46, 46);
			this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem21.TextVisible = false;
			// 
			// layoutControlItem22
			// 
			this.layoutControlItem22.Control = this.btnImportExternCsv;
			this.layoutControlItem22.Location = new System.Drawing.Point(355, 0);
			this.layoutControlItem22.Name = "layoutControlItem22";
			this.layoutControlItem22.Size = new System.Drawing.Size(46, 46);
			this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem22.TextVisible = false;
			// 
			// CAN_RS232_RX_Setup_FORM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1435, 837);
			this.Controls.Add(this.layout_main_form);
			this.DoubleBuffered = true;
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("CAN_RX_Setup_FORM.IconOptions.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "CAN_RX_Setup_FORM";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.CAN_RX_Setup_FORM_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keydown);
			((System.ComponentModel.ISupportInitialize)(this.layout_main_form)).EndInit();
			this.layout_main_form.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
			this.ResumeLayout(false);

		}


        #endregion
        private Valralio.Shared.EditListControl chnl_list_control;
        private DevExpress.XtraLayout.LayoutControl layout_main_form;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton btnToggleDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton btnInsert;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SimpleButton btnChange;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.SimpleSeparator layoutControlItem1;
        private DevExpress.XtraLayout.SimpleLabelItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton btnRemoveLayoutSpaces;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.SimpleButton btnImportExternCsv;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
	}
}
