namespace Valralio.SDM_V2.Display_Pages {
    partial class CustomPageLayoutEditor {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPageLayoutEditor));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.propertyEditor = new Valralio.Shared.EditItemControl();
            this.helpButton = new DevExpress.XtraEditors.SimpleButton();
            this.duplicateButton = new DevExpress.XtraEditors.SimpleButton();
            this.expertButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.loadButton = new DevExpress.XtraEditors.SimpleButton();
            this.stringsButton = new DevExpress.XtraEditors.SimpleButton();
            this.mediaButton = new DevExpress.XtraEditors.SimpleButton();
            this.galleryButton = new DevExpress.XtraEditors.SimpleButton();
            this.statusLabel = new DevExpress.XtraEditors.LabelControl();
            this.objectsGrid = new DevExpress.XtraGrid.GridControl();
            this.objectsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.liveCheck = new DevExpress.XtraEditors.CheckEdit();
            this.addButton = new DevExpress.XtraEditors.SimpleButton();
            this.screenPicture = new DevExpress.XtraEditors.PictureEdit();
            this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.screenPictureItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.liveCheckItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.objectsGridItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.galleryButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.loadButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.expertButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.statusLabelItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.deleteButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.addButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.mediaButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.stringsButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.duplicateButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.helpButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.propertyEditorItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.screenPicture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.screenPictureItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveCheckItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsGridItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.galleryButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expertButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stringsButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.duplicateButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyEditorItem)).BeginInit();
            this.SuspendLayout();
            
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.propertyEditor);
            this.layoutControl1.Controls.Add(this.helpButton);
            this.layoutControl1.Controls.Add(this.duplicateButton);
            this.layoutControl1.Controls.Add(this.expertButton);
            this.layoutControl1.Controls.Add(this.saveButton);
            this.layoutControl1.Controls.Add(this.loadButton);
            this.layoutControl1.Controls.Add(this.stringsButton);
            this.layoutControl1.Controls.Add(this.mediaButton);
            this.layoutControl1.Controls.Add(this.galleryButton);
            this.layoutControl1.Controls.Add(this.statusLabel);
            this.layoutControl1.Controls.Add(this.objectsGrid);
            this.layoutControl1.Controls.Add(this.liveCheck);
            this.layoutControl1.Controls.Add(this.addButton);
            this.layoutControl1.Controls.Add(this.screenPicture);
            this.layoutControl1.Controls.Add(this.deleteButton);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1035, 196, 1035, 775);
            this.layoutControl1.Root = this.layoutRoot;
            this.layoutControl1.Size = new System.Drawing.Size(1280, 680);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            
            // 
            // propertyEditor
            // 
            this.propertyEditor.Location = new System.Drawing.Point(944, 341);
            this.propertyEditor.Name = "propertyEditor";
            this.propertyEditor.Size = new System.Drawing.Size(331, 334);
            this.propertyEditor.TabIndex = 30;
            
            // 
            // helpButton
            // 
            this.helpButton.Appearance.FontSizeDelta = 2;
            this.helpButton.Appearance.Options.UseFont = true;
            this.helpButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("helpButton.ImageOptions.Image")));
            this.helpButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.helpButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.helpButton.Location = new System.Drawing.Point(5, 5);
            this.helpButton.Name = "helpButton";
            this.helpButton.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.helpButton.Size = new System.Drawing.Size(74, 28);
            this.helpButton.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Release Scratchpad Editor";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.helpButton.SuperTip = superToolTip1;
            this.helpButton.TabIndex = 29;
            this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);
            
            // 
            // duplicateButton
            // 
            this.duplicateButton.Appearance.FontSizeDelta = 2;
            this.duplicateButton.Appearance.Options.UseFont = true;
            this.duplicateButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.duplicateButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("duplicateButton.ImageOptions.SvgImage")));
            this.duplicateButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.duplicateButton.Location = new System.Drawing.Point(503, 5);
            this.duplicateButton.Name = "duplicateButton";
            this.duplicateButton.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.duplicateButton.Size = new System.Drawing.Size(28, 28);
            this.duplicateButton.StyleController = this.layoutControl1;
            toolTipItem1.Text = "Delete Selected Object";
            superToolTip2.Items.Add(toolTipItem1);
            this.duplicateButton.SuperTip = superToolTip2;
            this.duplicateButton.TabIndex = 28;
            this.duplicateButton.Click += new System.EventHandler(this.DuplicateButton_Click);
            
            // 
            // expertButton
            // 
            this.expertButton.Appearance.FontSizeDelta = 2;
            this.expertButton.Appearance.Options.UseFont = true;
            this.expertButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.expertButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.expertButton.Location = new System.Drawing.Point(325, 5);
            this.expertButton.Name = "expertButton";
            this.expertButton.Size = new System.Drawing.Size(72, 30);
            this.expertButton.StyleController = this.layoutControl1;
            toolTipItem2.Text = "HTML";
            superToolTip3.Items.Add(toolTipItem2);
            this.expertButton.SuperTip = superToolTip3;
            this.expertButton.TabIndex = 27;
            this.expertButton.Text = "Expert";
            this.expertButton.Click += new System.EventHandler(this.ExpertButton_Click);
            
            // 
            // saveButton
            // 
            this.saveButton.Appearance.FontSizeDelta = 2;
            this.saveButton.Appearance.Options.UseFont = true;
            this.saveButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.saveButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.saveButton.Location = new System.Drawing.Point(250, 5);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(73, 30);
            this.saveButton.StyleController = this.layoutControl1;
            toolTipItem3.Text = "Generate Report";
            superToolTip4.Items.Add(toolTipItem3);
            this.saveButton.SuperTip = superToolTip4;
            this.saveButton.TabIndex = 26;
            this.saveButton.Text = "Report";
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            
            // 
            // loadButton
            // 
            this.loadButton.Appearance.FontSizeDelta = 2;
            this.loadButton.Appearance.Options.UseFont = true;
            this.loadButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.loadButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.loadButton.Location = new System.Drawing.Point(175, 5);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(73, 30);
            this.loadButton.StyleController = this.layoutControl1;
            toolTipItem4.Text = "Save To File";
            superToolTip5.Items.Add(toolTipItem4);
            this.loadButton.SuperTip = superToolTip5;
            this.loadButton.TabIndex = 25;
            this.loadButton.Text = "Save";
            this.loadButton.Click += new System.EventHandler(this.LoadButton_Click);
            
            // 
            // stringsButton
            // 
            this.stringsButton.Appearance.FontSizeDelta = 2;
            this.stringsButton.Appearance.Options.UseFont = true;
            this.stringsButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("stringsButton.ImageOptions.Image")));
            this.stringsButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.stringsButton.Location = new System.Drawing.Point(738, 5);
            this.stringsButton.Name = "stringsButton";
            this.stringsButton.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.stringsButton.Size = new System.Drawing.Size(74, 28);
            this.stringsButton.StyleController = this.layoutControl1;
            toolTipItem5.Text = "Manage Custom Strings";
            superToolTip6.Items.Add(toolTipItem5);
            this.stringsButton.SuperTip = superToolTip6;
            this.stringsButton.TabIndex = 24;
            this.stringsButton.Text = "Strings";
            this.stringsButton.Click += new System.EventHandler(this.StringsButton_Click);
            
            // 
            // mediaButton
            // 
            this.mediaButton.Appearance.FontSizeDelta = 2;
            this.mediaButton.Appearance.Options.UseFont = true;
            this.mediaButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.mediaButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mediaButton.ImageOptions.SvgImage")));
            this.mediaButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.mediaButton.Location = new System.Drawing.Point(659, 5);
            this.mediaButton.Name = "mediaButton";
            this.mediaButton.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mediaButton.Size = new System.Drawing.Size(77, 28);
            this.mediaButton.StyleController = this.layoutControl1;
            toolTipItem6.Text = "Show Online Media Library";
            superToolTip7.Items.Add(toolTipItem6);
            this.mediaButton.SuperTip = superToolTip7;
            this.mediaButton.TabIndex = 23;
            this.mediaButton.Text = "Media";
            this.mediaButton.Click += new System.EventHandler(this.MediaButton_Click);
            
            // 
            // galleryButton
            // 
            this.galleryButton.Appearance.FontSizeDelta = 2;
            this.galleryButton.Appearance.Options.UseFont = true;
            this.galleryButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("galleryButton.ImageOptions.Image")));
            this.galleryButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.galleryButton.Location = new System.Drawing.Point(81, 5);
            this.galleryButton.Name = "galleryButton";
            this.galleryButton.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.galleryButton.Size = new System.Drawing.Size(92, 28);
            this.galleryButton.StyleController = this.layoutControl1;
            toolTipItem7.Text = "Realtime Update";
            superToolTip8.Items.Add(toolTipItem7);
            this.galleryButton.SuperTip = superToolTip8;
            this.galleryButton.TabIndex = 22;
            this.galleryButton.Text = "Realtime";
            this.galleryButton.Click += new System.EventHandler(this.GalleryButton_Click);
            
            // 
            // statusLabel
            // 
            this.statusLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.statusLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this.statusLabel.Appearance.Options.UseFont = true;
            this.statusLabel.Appearance.Options.UseForeColor = true;
            this.statusLabel.Appearance.Options.UseTextOptions = true;
            this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.statusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.statusLabel.Location = new System.Drawing.Point(874, 5);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(68, 30);
            this.statusLabel.StyleController = this.layoutControl1;
            toolTipItem8.Text = "Variable Number Of Objects";
            superToolTip9.Items.Add(toolTipItem8);
            this.statusLabel.SuperTip = superToolTip9;
            this.statusLabel.TabIndex = 21;
            this.statusLabel.Text = "";
            
            // 
            // objectsGrid
            // 
            this.objectsGrid.Location = new System.Drawing.Point(944, 5);
            this.objectsGrid.MainView = this.objectsView;
            this.objectsGrid.Name = "objectsGrid";
            this.objectsGrid.Size = new System.Drawing.Size(331, 334);
            this.objectsGrid.TabIndex = 20;
            this.objectsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.objectsView});
            
            // 
            // objectsView
            // 
            this.objectsView.GridControl = this.objectsGrid;
            this.objectsView.Name = "objectsView";
            this.objectsView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.ObjectsView_RowCellStyle);
            this.objectsView.Click += new System.EventHandler(this.ObjectsView_Click);
            this.objectsView.DoubleClick += new System.EventHandler(this.ObjectsView_DoubleClick);
            
            // 
            // liveCheck
            // 
            this.liveCheck.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.liveCheck.AutoSizeInLayoutControl = true;
            this.liveCheck.EditValue = true;
            this.liveCheck.Location = new System.Drawing.Point(824, 5);
            this.liveCheck.Name = "liveCheck";
            this.liveCheck.Properties.Appearance.FontSizeDelta = 2;
            this.liveCheck.Properties.Appearance.Options.UseFont = true;
            this.liveCheck.Properties.Appearance.Options.UseTextOptions = true;
            this.liveCheck.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.liveCheck.Properties.AutoHeight = false;
            this.liveCheck.Properties.Caption = "Live";
            this.liveCheck.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.liveCheck.Size = new System.Drawing.Size(48, 30);
            this.liveCheck.StyleController = this.layoutControl1;
            toolTipItem9.Text = "Realtime Editing Of Layout";
            superToolTip10.Items.Add(toolTipItem9);
            this.liveCheck.SuperTip = superToolTip10;
            this.liveCheck.TabIndex = 18;
            this.liveCheck.CheckedChanged += new System.EventHandler(this.LiveCheck_CheckedChanged);
            
            // 
            // addButton
            // 
            this.addButton.Appearance.FontSizeDelta = 2;
            this.addButton.Appearance.Options.UseFont = true;
            this.addButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.addButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("addButton.ImageOptions.SvgImage")));
            this.addButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.addButton.Location = new System.Drawing.Point(471, 5);
            this.addButton.Name = "addButton";
            this.addButton.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.addButton.Size = new System.Drawing.Size(30, 30);
            this.addButton.StyleController = this.layoutControl1;
            toolTipItem10.Text = "Save Layout To Resources For Sharing";
            toolTipTitleItem2.Text = "Load Layout From Resources";
            superToolTip11.Items.Add(toolTipItem10);
            superToolTip11.Items.Add(toolTipTitleItem2);
            this.addButton.SuperTip = superToolTip11;
            this.addButton.TabIndex = 17;
            this.addButton.Click += new System.EventHandler(this.AddButton_Click);
            
            // 
            // screenPicture
            // 
            this.screenPicture.Cursor = System.Windows.Forms.Cursors.Default;
            this.screenPicture.Location = new System.Drawing.Point(5, 37);
            this.screenPicture.Name = "screenPicture";
            this.screenPicture.Properties.Caption.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.screenPicture.Properties.PictureInterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            this.screenPicture.Properties.ReadOnly = true;
            this.screenPicture.Properties.ShowMenu = false;
            this.screenPicture.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            this.screenPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.screenPicture.Size = new System.Drawing.Size(937, 638);
            this.screenPicture.StyleController = this.layoutControl1;
            this.screenPicture.TabIndex = 7;
            this.screenPicture.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ScreenPicture_MouseDoubleClick);
            this.screenPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScreenPicture_MouseDown);
            this.screenPicture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScreenPicture_MouseMove);
            this.screenPicture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ScreenPicture_MouseUp);
            
            // 
            // deleteButton
            // 
            this.deleteButton.Appearance.FontSizeDelta = 2;
            this.deleteButton.Appearance.Options.UseFont = true;
            this.deleteButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.deleteButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("deleteButton.ImageOptions.SvgImage")));
            this.deleteButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.deleteButton.Location = new System.Drawing.Point(533, 5);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.deleteButton.Size = new System.Drawing.Size(28, 28);
            this.deleteButton.StyleController = this.layoutControl1;
            toolTipItem11.Text = "Add New Graphical Object";
            toolTipTitleItem3.Text = "Right Click To Add Same Object";
            superToolTip12.Items.Add(toolTipItem11);
            superToolTip12.Items.Add(toolTipTitleItem3);
            this.deleteButton.SuperTip = superToolTip12;
            this.deleteButton.TabIndex = 11;
            this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            
            // 
            // layoutRoot
            // 
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.screenPictureItem,
            this.liveCheckItem,
            this.emptySpaceItem1,
            this.objectsGridItem,
            this.galleryButtonItem,
            this.loadButtonItem,
            this.saveButtonItem,
            this.expertButtonItem,
            this.statusLabelItem,
            this.deleteButtonItem,
            this.addButtonItem,
            this.mediaButtonItem,
            this.emptySpaceItem3,
            this.emptySpaceItem2,
            this.stringsButtonItem,
            this.duplicateButtonItem,
            this.helpButtonItem,
            this.propertyEditorItem});
            this.layoutRoot.Name = "Root";
            this.layoutRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutRoot.Size = new System.Drawing.Size(1280, 680);
            this.layoutRoot.TextVisible = false;
            
            // 
            // screenPictureItem
            // 
            this.screenPictureItem.Control = this.screenPicture;
            this.screenPictureItem.Location = new System.Drawing.Point(0, 32);
            this.screenPictureItem.Name = "screenPictureItem";
            this.screenPictureItem.Size = new System.Drawing.Size(939, 640);
            this.screenPictureItem.TextSize = new System.Drawing.Size(0, 0);
            this.screenPictureItem.TextVisible = false;
            
            // 
            // liveCheckItem
            // 
            this.liveCheckItem.Control = this.liveCheck;
            this.liveCheckItem.Location = new System.Drawing.Point(819, 0);
            this.liveCheckItem.MinSize = new System.Drawing.Size(50, 25);
            this.liveCheckItem.Name = "liveCheckItem";
            this.liveCheckItem.Size = new System.Drawing.Size(50, 32);
            this.liveCheckItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.liveCheckItem.TextSize = new System.Drawing.Size(0, 0);
            this.liveCheckItem.TextVisible = false;
            
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(809, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 32);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            
            // 
            // objectsGridItem
            // 
            this.objectsGridItem.Control = this.objectsGrid;
            this.objectsGridItem.Location = new System.Drawing.Point(939, 0);
            this.objectsGridItem.MinSize = new System.Drawing.Size(102, 22);
            this.objectsGridItem.Name = "objectsGridItem";
            this.objectsGridItem.Size = new System.Drawing.Size(333, 336);
            this.objectsGridItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.objectsGridItem.TextSize = new System.Drawing.Size(0, 0);
            this.objectsGridItem.TextVisible = false;
            
            // 
            // galleryButtonItem
            // 
            this.galleryButtonItem.Control = this.galleryButton;
            this.galleryButtonItem.Location = new System.Drawing.Point(76, 0);
            this.galleryButtonItem.Name = "galleryButtonItem";
            this.galleryButtonItem.Size = new System.Drawing.Size(94, 32);
            this.galleryButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.galleryButtonItem.TextVisible = false;
            
            // 
            // loadButtonItem
            // 
            this.loadButtonItem.Control = this.loadButton;
            this.loadButtonItem.Location = new System.Drawing.Point(170, 0);
            this.loadButtonItem.MinSize = new System.Drawing.Size(32, 32);
            this.loadButtonItem.Name = "loadButtonItem";
            this.loadButtonItem.Size = new System.Drawing.Size(75, 32);
            this.loadButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.loadButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.loadButtonItem.TextVisible = false;
            
            // 
            // saveButtonItem
            // 
            this.saveButtonItem.Control = this.saveButton;
            this.saveButtonItem.Location = new System.Drawing.Point(245, 0);
            this.saveButtonItem.MinSize = new System.Drawing.Size(32, 32);
            this.saveButtonItem.Name = "saveButtonItem";
            this.saveButtonItem.Size = new System.Drawing.Size(75, 32);
            this.saveButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.saveButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.saveButtonItem.TextVisible = false;
            
            // 
            // expertButtonItem
            // 
            this.expertButtonItem.Control = this.expertButton;
            this.expertButtonItem.Location = new System.Drawing.Point(320, 0);
            this.expertButtonItem.MinSize = new System.Drawing.Size(32, 32);
            this.expertButtonItem.Name = "expertButtonItem";
            this.expertButtonItem.Size = new System.Drawing.Size(74, 32);
            this.expertButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.expertButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.expertButtonItem.TextVisible = false;
            
            // 
            // statusLabelItem
            // 
            this.statusLabelItem.Control = this.statusLabel;
            this.statusLabelItem.Location = new System.Drawing.Point(869, 0);
            this.statusLabelItem.MinSize = new System.Drawing.Size(54, 20);
            this.statusLabelItem.Name = "statusLabelItem";
            this.statusLabelItem.Size = new System.Drawing.Size(70, 32);
            this.statusLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.statusLabelItem.TextSize = new System.Drawing.Size(0, 0);
            this.statusLabelItem.TextVisible = false;
            
            // 
            // deleteButtonItem
            // 
            this.deleteButtonItem.Control = this.deleteButton;
            this.deleteButtonItem.Location = new System.Drawing.Point(528, 0);
            this.deleteButtonItem.Name = "deleteButtonItem";
            this.deleteButtonItem.Size = new System.Drawing.Size(30, 32);
            this.deleteButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.deleteButtonItem.TextVisible = false;
            
            // 
            // addButtonItem
            // 
            this.addButtonItem.Control = this.addButton;
            this.addButtonItem.Location = new System.Drawing.Point(466, 0);
            this.addButtonItem.MinSize = new System.Drawing.Size(32, 32);
            this.addButtonItem.Name = "addButtonItem";
            this.addButtonItem.Size = new System.Drawing.Size(32, 32);
            this.addButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.addButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.addButtonItem.TextVisible = false;
            
            // 
            // mediaButtonItem
            // 
            this.mediaButtonItem.Control = this.mediaButton;
            this.mediaButtonItem.Location = new System.Drawing.Point(654, 0);
            this.mediaButtonItem.Name = "mediaButtonItem";
            this.mediaButtonItem.Size = new System.Drawing.Size(79, 32);
            this.mediaButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.mediaButtonItem.TextVisible = false;
            
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(394, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(72, 32);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(558, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(96, 32);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            
            // 
            // stringsButtonItem
            // 
            this.stringsButtonItem.Control = this.stringsButton;
            this.stringsButtonItem.Location = new System.Drawing.Point(733, 0);
            this.stringsButtonItem.Name = "stringsButtonItem";
            this.stringsButtonItem.Size = new System.Drawing.Size(76, 32);
            this.stringsButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.stringsButtonItem.TextVisible = false;
            
            // 
            // duplicateButtonItem
            // 
            this.duplicateButtonItem.Control = this.duplicateButton;
            this.duplicateButtonItem.Location = new System.Drawing.Point(498, 0);
            this.duplicateButtonItem.Name = "duplicateButtonItem";
            this.duplicateButtonItem.Size = new System.Drawing.Size(30, 32);
            this.duplicateButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.duplicateButtonItem.TextVisible = false;
            
            // 
            // helpButtonItem
            // 
            this.helpButtonItem.Control = this.helpButton;
            this.helpButtonItem.Location = new System.Drawing.Point(0, 0);
            this.helpButtonItem.Name = "helpButtonItem";
            this.helpButtonItem.Size = new System.Drawing.Size(76, 32);
            this.helpButtonItem.TextSize = new System.Drawing.Size(0, 0);
            this.helpButtonItem.TextVisible = false;
            
            // 
            // propertyEditorItem
            // 
            this.propertyEditorItem.Control = this.propertyEditor;
            this.propertyEditorItem.Location = new System.Drawing.Point(939, 336);
            this.propertyEditorItem.MinSize = new System.Drawing.Size(102, 22);
            this.propertyEditorItem.Name = "propertyEditorItem";
            this.propertyEditorItem.Size = new System.Drawing.Size(333, 336);
            this.propertyEditorItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.propertyEditorItem.TextSize = new System.Drawing.Size(0, 0);
            this.propertyEditorItem.TextVisible = false;
            
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            
            // 
            // CustomPageLayoutEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "CustomPageLayoutEditor";
            this.Size = new System.Drawing.Size(1280, 680);
            this.Load += new System.EventHandler(this.CustomPageLayoutEditor_Load);
            this.Leave += new System.EventHandler(this.CustomPageLayoutEditor_Leave);
            
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.screenPicture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.screenPictureItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveCheckItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsGridItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.galleryButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expertButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stringsButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.duplicateButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyEditorItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraEditors.PictureEdit screenPicture;
        private DevExpress.XtraLayout.LayoutControlItem screenPictureItem;
        private DevExpress.XtraEditors.SimpleButton deleteButton;
        private DevExpress.XtraLayout.LayoutControlItem deleteButtonItem;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraEditors.SimpleButton addButton;
        private DevExpress.XtraLayout.LayoutControlItem addButtonItem;
        private DevExpress.XtraEditors.CheckEdit liveCheck;
        private DevExpress.XtraLayout.LayoutControlItem liveCheckItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.GridControl objectsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView objectsView;
        private DevExpress.XtraLayout.LayoutControlItem objectsGridItem;
        private DevExpress.XtraEditors.LabelControl statusLabel;
        private DevExpress.XtraLayout.LayoutControlItem statusLabelItem;
        private DevExpress.XtraEditors.SimpleButton galleryButton;
        private DevExpress.XtraLayout.LayoutControlItem galleryButtonItem;
        private DevExpress.XtraEditors.SimpleButton mediaButton;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem mediaButtonItem;
        private DevExpress.XtraEditors.SimpleButton stringsButton;
        private DevExpress.XtraLayout.LayoutControlItem stringsButtonItem;
        private DevExpress.XtraEditors.SimpleButton loadButton;
        private DevExpress.XtraLayout.LayoutControlItem loadButtonItem;
        private DevExpress.XtraEditors.SimpleButton expertButton;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraLayout.LayoutControlItem saveButtonItem;
        private DevExpress.XtraLayout.LayoutControlItem expertButtonItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton duplicateButton;
        private DevExpress.XtraLayout.LayoutControlItem duplicateButtonItem;
        private DevExpress.XtraEditors.SimpleButton helpButton;
        private DevExpress.XtraLayout.LayoutControlItem helpButtonItem;
        private Valralio.Shared.EditItemControl propertyEditor;
        private DevExpress.XtraLayout.LayoutControlItem propertyEditorItem;
    }
}
