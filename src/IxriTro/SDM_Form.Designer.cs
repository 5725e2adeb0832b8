#pragma warning disable 1591

namespace IxriTro
{
    partial class SDM_Form
    {
        /// <summary>
        /// Required method for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::IxriTro.SplashScreen1), true, true);
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SDM_Form));
            this.ProductManager = new DevExpress.XtraTab.XtraTabControl();
            this.InventoryReport = new DevExpress.XtraTab.XtraTabPage();
            this.ProdTypeTable = new System.Windows.Forms.TableLayoutPanel();
            this.ProductType_Tank_System_GC = new DevExpress.XtraEditors.GroupControl();
            this.ProductType_SDIO_Tank_System = new Valralio.Shared.EditListControl();
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.ImageTable = new System.Windows.Forms.TableLayoutPanel();
            this.pictureEdit24 = new System.Windows.Forms.PictureBox();
            this.pictureEdit28 = new System.Windows.Forms.PictureBox();
            this.pictureEdit29 = new System.Windows.Forms.PictureBox();
            this.pictureEdit30 = new System.Windows.Forms.PictureBox();
            this.pictureEdit25 = new System.Windows.Forms.PictureBox();
            this.pictureEdit26 = new System.Windows.Forms.PictureBox();
            this.pictureEdit27 = new System.Windows.Forms.PictureBox();
            this.pictureEdit17 = new System.Windows.Forms.PictureBox();
            this.pictureEdit18 = new System.Windows.Forms.PictureBox();
            this.pictureEdit19 = new System.Windows.Forms.PictureBox();
            this.pictureEdit20 = new System.Windows.Forms.PictureBox();
            this.pictureEdit22 = new System.Windows.Forms.PictureBox();
            this.pictureEdit23 = new System.Windows.Forms.PictureBox();
            this.pictureEdit14 = new System.Windows.Forms.PictureBox();
            this.pictureEdit15 = new System.Windows.Forms.PictureBox();
            this.pictureEdit16 = new System.Windows.Forms.PictureBox();
            this.pictureEdit4 = new System.Windows.Forms.PictureBox();
            this.pictureEdit5 = new System.Windows.Forms.PictureBox();
            this.pictureEdit6 = new System.Windows.Forms.PictureBox();
            this.pictureEdit7 = new System.Windows.Forms.PictureBox();
            this.pictureEdit8 = new System.Windows.Forms.PictureBox();
            this.pictureEdit9 = new System.Windows.Forms.PictureBox();
            this.pictureEdit10 = new System.Windows.Forms.PictureBox();
            this.pictureEdit11 = new System.Windows.Forms.PictureBox();
            this.pictureEdit21 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.ResetButton = new DevExpress.XtraEditors.SimpleButton();
            this.DeleteSelectedButton = new DevExpress.XtraEditors.SimpleButton();
            this.ValidateButton = new DevExpress.XtraEditors.SimpleButton();
            this.OpenButton = new DevExpress.XtraEditors.SimpleButton();
            this.SettingsButton = new DevExpress.XtraEditors.SimpleButton();
            this.ApplyBatchButton = new DevExpress.XtraEditors.SimpleButton();
            this.treeList2 = new Valralio.Shared.EditHelpers.ValralioTreeList();
            this.ProductTypeAttributes_GC = new Valralio.Shared.EditListControl();
            this.RealTimeTable = new Valralio.Shared.RealTimeTable();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.automaticUpdater1 = new wyDay.Controls.AutomaticUpdater();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.commandLogText = new DevExpress.XtraRichEdit.RichEditControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bbiImport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpenFolder = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSaveCopy = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSaveAndExit = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem23 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem24 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem28 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem29 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem30 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem31 = new DevExpress.XtraBars.BarButtonItem();
            this.migrateAddressingButton = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem6 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barStaticItem7 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem38 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem3 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem4 = new DevExpress.XtraBars.BarCheckItem();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LogGroup = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.ClearLogButton = new DevExpress.XtraEditors.SimpleButton();
            this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.OpenLogButton = new DevExpress.XtraEditors.SimpleButton();
            this.HelpButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ALLTABLES = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.tabPageInventoryFindReplace = new DevExpress.XtraTab.XtraTabPage();
            this.programSettingsTab = new DevExpress.XtraTab.XtraTabPage();
            this.DefaultsTab_LayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.programSettingsSidePanelGroup = new DevExpress.XtraEditors.GroupControl();
            this.programSettingsMenuGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.programSettingsNavigationGroup = new DevExpress.XtraEditors.GroupControl();
            this.programSettingsMenuLayout = new DevExpress.XtraLayout.LayoutControl();
            this.reportsSettingsCheckButton = new DevExpress.XtraEditors.CheckButton();
            this.databaseSettingsCheckButton = new DevExpress.XtraEditors.CheckButton();
            this.supportToolsSettingsCheckButton = new DevExpress.XtraEditors.CheckButton();
            this.autoUpdateSettingsCheckButton = new DevExpress.XtraEditors.CheckButton();
            this.circuitCodeSettingsCheckButton = new DevExpress.XtraEditors.CheckButton();
            this.dynamicUpdateSettingsCheckButton = new DevExpress.XtraEditors.CheckButton();
            this.findAndReplaceSettingsCheckButton = new DevExpress.XtraEditors.CheckButton();
            this.inventoryManagerSettingsCheckButton = new DevExpress.XtraEditors.CheckButton();
            this.programSettingsMenuGroupLayout = new DevExpress.XtraLayout.LayoutControlGroup();
            this.inventorySettingsLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.findReplaceSettingsLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.dynamicUpdateSettingsLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.circuitCodeSettingsLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.autoUpdateSettingsLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.supportToolsSettingsLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.databasesSettingsLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.reportsSettingsLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.programSettingsLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.programSettingsNavigationLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.programSettingsOptionsLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.programSettingsOperationsLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.logTab = new DevExpress.XtraTab.XtraTabPage();
            this.UtilitiesTab = new DevExpress.XtraTab.XtraTabPage();
            this.OpenButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.OpenButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.UtilityRunButton = new DevExpress.XtraEditors.SimpleButton();
            this.UtilityValidateButton = new DevExpress.XtraEditors.SimpleButton();
            this.utilityButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.utilityButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.utilityButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.utilityButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.sharedImageCollection1 = new DevExpress.Utils.SharedImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ProductManager)).BeginInit();
            this.ProductManager.SuspendLayout();
            this.InventoryReport.SuspendLayout();
            this.ProdTypeTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProductType_Tank_System_GC)).BeginInit();
            this.ProductType_Tank_System_GC.SuspendLayout();
            this.ImageTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit21)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.automaticUpdater1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogGroup)).BeginInit();
            this.LogGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            this.ALLTABLES.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            this.tabPageInventoryFindReplace.SuspendLayout();
            this.programSettingsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultsTab_LayoutControl)).BeginInit();
            this.DefaultsTab_LayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsSidePanelGroup)).BeginInit();
            this.programSettingsSidePanelGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsMenuGroupControl)).BeginInit();
            this.programSettingsMenuGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsNavigationGroup)).BeginInit();
            this.programSettingsNavigationGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsMenuLayout)).BeginInit();
            this.programSettingsMenuLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsMenuGroupLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inventorySettingsLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.findReplaceSettingsLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dynamicUpdateSettingsLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.circuitCodeSettingsLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoUpdateSettingsLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportToolsSettingsLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.databasesSettingsLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportsSettingsLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsNavigationLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsOptionsLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsOperationsLayout)).BeginInit();
            this.logTab.SuspendLayout();
            this.UtilitiesTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ProductManager
            // 
            this.ProductManager.AppearancePage.Header.FontSizeDelta = 1;
            this.ProductManager.AppearancePage.Header.Options.UseFont = true;
            this.ProductManager.AppearancePage.HeaderActive.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.ProductManager.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ProductManager.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ProductManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductManager.Location = new System.Drawing.Point(3, 3);
            this.ProductManager.Name = "ProductManager";
            this.ProductManager.SelectedTabPage = this.InventoryReport;
            this.ProductManager.Size = new System.Drawing.Size(1478, 993);
            this.ProductManager.TabIndex = 0;
            this.ProductManager.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.InventoryReport,
            this.tabPageInventoryFindReplace,
            this.programSettingsTab,
            this.logTab,
            this.UtilitiesTab});
            this.ProductManager.Transition.AllowTransition = DevExpress.Utils.DefaultBoolean.False;
            this.ProductManager.Transition.EasingMode = DevExpress.Data.Utils.EasingMode.EaseInOut;
            this.ProductManager.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabPageInventory_SelectedPageChanged);
            // 
            // InventoryReport
            // 
            this.InventoryReport.Appearance.HeaderActive.FontSizeDelta = 2;
            this.InventoryReport.Appearance.HeaderActive.Options.UseFont = true;
            this.InventoryReport.Controls.Add(this.ProdTypeTable);
            this.InventoryReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("InventoryReport.ImageOptions.Image")));
            this.InventoryReport.Margin = new System.Windows.Forms.Padding(0);
            this.InventoryReport.Name = "InventoryReport";
            this.InventoryReport.Size = new System.Drawing.Size(1476, 951);
            this.InventoryReport.Text = "Inventory Manager";
            // 
            // ProdTypeTable
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.ProdTypeTable, DevExpress.Utils.DefaultBoolean.Default);
            this.ProdTypeTable.AutoSize = true;
            this.ProdTypeTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ProdTypeTable.ColumnCount = 5;
            this.ProdTypeTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ProdTypeTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ProdTypeTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ProdTypeTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ProdTypeTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ProdTypeTable.Controls.Add(this.ProductType_Tank_System_GC, 0, 1);
            this.ProdTypeTable.Controls.Add(this.groupControl5, 0, 3);
            this.ProdTypeTable.Controls.Add(this.groupControl4, 4, 1);
            this.ProdTypeTable.Controls.Add(this.groupControl2, 4, 2);
            this.ProdTypeTable.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.ProdTypeTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProdTypeTable.Location = new System.Drawing.Point(0, 0);
            this.ProdTypeTable.Margin = new System.Windows.Forms.Padding(0);
            this.ProdTypeTable.Name = "ProdTypeTable";
            this.ProdTypeTable.RowCount = 4;
            this.ProdTypeTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ProdTypeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ProdTypeTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ProdTypeTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ProdTypeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.ProdTypeTable.Size = new System.Drawing.Size(1476, 951);
            this.ProdTypeTable.TabIndex = 25;
            // 
            // ProductType_Tank_System_GC
            // 
            this.ProductType_Tank_System_GC.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ProductType_Tank_System_GC.AppearanceCaption.Options.UseFont = true;
            this.ProductType_Tank_System_GC.AutoSize = true;
            this.ProdTypeTable.SetColumnSpan(this.ProductType_Tank_System_GC, 4);
            this.ProductType_Tank_System_GC.Controls.Add(this.ProductType_SDIO_Tank_System);
            this.ProductType_Tank_System_GC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductType_Tank_System_GC.Location = new System.Drawing.Point(4, 52);
            this.ProductType_Tank_System_GC.Margin = new System.Windows.Forms.Padding(4);
            this.ProductType_Tank_System_GC.MinimumSize = new System.Drawing.Size(600, 0);
            this.ProductType_Tank_System_GC.Name = "ProductType_Tank_System_GC";
            this.ProdTypeTable.SetRowSpan(this.ProductType_Tank_System_GC, 2);
            this.ProductType_Tank_System_GC.Size = new System.Drawing.Size(600, 685);
            this.ProductType_Tank_System_GC.TabIndex = 30;
            this.ProductType_Tank_System_GC.Text = "Inventory Manager";
            this.ProductType_Tank_System_GC.ToolTipController = this.defaultToolTipController1.DefaultController;
            // 
            // ProductType_SDIO_Tank_System
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.ProductType_SDIO_Tank_System, DevExpress.Utils.DefaultBoolean.Default);
            this.ProductType_SDIO_Tank_System.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ProductType_SDIO_Tank_System.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductType_SDIO_Tank_System.Location = new System.Drawing.Point(2, 31);
            this.ProductType_SDIO_Tank_System.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.ProductType_SDIO_Tank_System.Name = "ProductType_SDIO_Tank_System";
            this.ProductType_SDIO_Tank_System.Size = new System.Drawing.Size(596, 652);
            this.ProductType_SDIO_Tank_System.TabIndex = 0;
            // 
            // defaultToolTipController1
            // 
            this.defaultToolTipController1.DefaultController.Appearance.FontSizeDelta = 2;
            this.defaultToolTipController1.DefaultController.Appearance.Options.UseFont = true;
            this.defaultToolTipController1.DefaultController.AutoPopDelay = 20000;
            this.defaultToolTipController1.DefaultController.KeepWhileHovered = true;
            this.defaultToolTipController1.DefaultController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // ImageTable
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.ImageTable, DevExpress.Utils.DefaultBoolean.Default);
            this.ImageTable.ColumnCount = 12;
            this.ImageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.ImageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.ImageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.ImageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.ImageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.ImageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.ImageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.ImageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.ImageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.ImageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.ImageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.ImageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.ImageTable.Controls.Add(this.pictureEdit24, 7, 0);
            this.ImageTable.Controls.Add(this.pictureEdit28, 6, 0);
            this.ImageTable.Controls.Add(this.pictureEdit29, 5, 0);
            this.ImageTable.Controls.Add(this.pictureEdit30, 4, 0);
            this.ImageTable.Controls.Add(this.pictureEdit25, 3, 0);
            this.ImageTable.Controls.Add(this.pictureEdit26, 2, 0);
            this.ImageTable.Controls.Add(this.pictureEdit27, 1, 0);
            this.ImageTable.Controls.Add(this.pictureEdit17, 0, 0);
            this.ImageTable.Controls.Add(this.pictureEdit18, 8, 0);
            this.ImageTable.Controls.Add(this.pictureEdit19, 9, 0);
            this.ImageTable.Controls.Add(this.pictureEdit20, 10, 0);
            this.ImageTable.Controls.Add(this.pictureEdit22, 11, 0);
            this.ImageTable.Controls.Add(this.pictureEdit23, 0, 1);
            this.ImageTable.Controls.Add(this.pictureEdit14, 1, 1);
            this.ImageTable.Controls.Add(this.pictureEdit15, 2, 1);
            this.ImageTable.Controls.Add(this.pictureEdit16, 3, 1);
            this.ImageTable.Controls.Add(this.pictureEdit4, 4, 1);
            this.ImageTable.Controls.Add(this.pictureEdit5, 5, 1);
            this.ImageTable.Controls.Add(this.pictureEdit6, 6, 1);
            this.ImageTable.Controls.Add(this.pictureEdit7, 7, 1);
            this.ImageTable.Controls.Add(this.pictureEdit8, 8, 1);
            this.ImageTable.Controls.Add(this.pictureEdit9, 9, 1);
            this.ImageTable.Controls.Add(this.pictureEdit10, 10, 1);
            this.ImageTable.Controls.Add(this.pictureEdit11, 11, 1);
            this.ImageTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImageTable.Location = new System.Drawing.Point(2, 31);
            this.ImageTable.Margin = new System.Windows.Forms.Padding(0);
            this.ImageTable.Name = "ImageTable";
            this.ImageTable.RowCount = 2;
            this.ImageTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ImageTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ImageTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.ImageTable.Size = new System.Drawing.Size(1472, 177);
            this.ImageTable.TabIndex = 19;
            // 
            // pictureEdit24
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit24, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit24.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit24.Location = new System.Drawing.Point(854, 0);
            this.pictureEdit24.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit24.Name = "pictureEdit24";
            this.pictureEdit24.Size = new System.Drawing.Size(122, 88);
            this.pictureEdit24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit24.TabIndex = 25;
            this.pictureEdit24.TabStop = false;
            this.pictureEdit24.Click += new System.EventHandler(this.pictureEdit24_Click);
            // 
            // pictureEdit28
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit28, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit28.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit28.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit28.Location = new System.Drawing.Point(732, 0);
            this.pictureEdit28.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit28.Name = "pictureEdit28";
            this.pictureEdit28.Size = new System.Drawing.Size(122, 88);
            this.pictureEdit28.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit28.TabIndex = 24;
            this.pictureEdit28.TabStop = false;
            this.pictureEdit28.Click += new System.EventHandler(this.pictureEdit28_Click);
            // 
            // pictureEdit29
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit29, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit29.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit29.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit29.Location = new System.Drawing.Point(610, 0);
            this.pictureEdit29.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit29.Name = "pictureEdit29";
            this.pictureEdit29.Size = new System.Drawing.Size(122, 88);
            this.pictureEdit29.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit29.TabIndex = 23;
            this.pictureEdit29.TabStop = false;
            this.pictureEdit29.Click += new System.EventHandler(this.pictureEdit29_Click);
            // 
            // pictureEdit30
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit30, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit30.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit30.Location = new System.Drawing.Point(488, 0);
            this.pictureEdit30.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit30.Name = "pictureEdit30";
            this.pictureEdit30.Size = new System.Drawing.Size(122, 88);
            this.pictureEdit30.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit30.TabIndex = 22;
            this.pictureEdit30.TabStop = false;
            this.pictureEdit30.Click += new System.EventHandler(this.pictureEdit30_Click);
            // 
            // pictureEdit25
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit25, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit25.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit25.Location = new System.Drawing.Point(366, 0);
            this.pictureEdit25.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit25.Name = "pictureEdit25";
            this.pictureEdit25.Size = new System.Drawing.Size(122, 88);
            this.pictureEdit25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit25.TabIndex = 21;
            this.pictureEdit25.TabStop = false;
            this.pictureEdit25.Click += new System.EventHandler(this.pictureEdit25_Click);
            // 
            // pictureEdit26
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit26, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit26.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit26.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit26.Location = new System.Drawing.Point(244, 0);
            this.pictureEdit26.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit26.Name = "pictureEdit26";
            this.pictureEdit26.Size = new System.Drawing.Size(122, 88);
            this.pictureEdit26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit26.TabIndex = 20;
            this.pictureEdit26.TabStop = false;
            this.pictureEdit26.Click += new System.EventHandler(this.pictureEdit26_Click);
            // 
            // pictureEdit27
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit27, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit27.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit27.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit27.Location = new System.Drawing.Point(122, 0);
            this.pictureEdit27.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit27.Name = "pictureEdit27";
            this.pictureEdit27.Size = new System.Drawing.Size(122, 88);
            this.pictureEdit27.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit27.TabIndex = 19;
            this.pictureEdit27.TabStop = false;
            this.pictureEdit27.Click += new System.EventHandler(this.pictureEdit27_Click);
            // 
            // pictureEdit17
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit17, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit17.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit17.Location = new System.Drawing.Point(0, 0);
            this.pictureEdit17.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit17.Name = "pictureEdit17";
            this.pictureEdit17.Size = new System.Drawing.Size(122, 88);
            this.pictureEdit17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit17.TabIndex = 17;
            this.pictureEdit17.TabStop = false;
            this.pictureEdit17.Click += new System.EventHandler(this.pictureEdit17_Click);
            // 
            // pictureEdit18
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit18, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit18.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit18.Location = new System.Drawing.Point(976, 0);
            this.pictureEdit18.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit18.Name = "pictureEdit18";
            this.pictureEdit18.Size = new System.Drawing.Size(122, 88);
            this.pictureEdit18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit18.TabIndex = 38;
            this.pictureEdit18.TabStop = false;
            this.pictureEdit18.Click += new System.EventHandler(this.pictureEdit18_Click);
            // 
            // pictureEdit19
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit19, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit19.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit19.Location = new System.Drawing.Point(1098, 0);
            this.pictureEdit19.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit19.Name = "pictureEdit19";
            this.pictureEdit19.Size = new System.Drawing.Size(122, 88);
            this.pictureEdit19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit19.TabIndex = 39;
            this.pictureEdit19.TabStop = false;
            this.pictureEdit19.Click += new System.EventHandler(this.pictureEdit19_Click);
            // 
            // pictureEdit20
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit20, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit20.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit20.Location = new System.Drawing.Point(1220, 0);
            this.pictureEdit20.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit20.Name = "pictureEdit20";
            this.pictureEdit20.Size = new System.Drawing.Size(122, 88);
            this.pictureEdit20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit20.TabIndex = 40;
            this.pictureEdit20.TabStop = false;
            this.pictureEdit20.Click += new System.EventHandler(this.pictureEdit20_Click);
            // 
            // pictureEdit22
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit22, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit22.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit22.Location = new System.Drawing.Point(1342, 0);
            this.pictureEdit22.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit22.Name = "pictureEdit22";
            this.pictureEdit22.Size = new System.Drawing.Size(130, 88);
            this.pictureEdit22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit22.TabIndex = 41;
            this.pictureEdit22.TabStop = false;
            this.pictureEdit22.Click += new System.EventHandler(this.pictureEdit22_Click);
            // 
            // pictureEdit23
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit23, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit23.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit23.Location = new System.Drawing.Point(0, 88);
            this.pictureEdit23.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit23.Name = "pictureEdit23";
            this.pictureEdit23.Size = new System.Drawing.Size(122, 89);
            this.pictureEdit23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit23.TabIndex = 30;
            this.pictureEdit23.TabStop = false;
            this.pictureEdit23.Click += new System.EventHandler(this.pictureEdit23_Click);
            // 
            // pictureEdit14
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit14, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit14.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit14.Location = new System.Drawing.Point(122, 88);
            this.pictureEdit14.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit14.Name = "pictureEdit14";
            this.pictureEdit14.Size = new System.Drawing.Size(122, 89);
            this.pictureEdit14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit14.TabIndex = 31;
            this.pictureEdit14.TabStop = false;
            this.pictureEdit14.Click += new System.EventHandler(this.pictureEdit14_Click);
            // 
            // pictureEdit15
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit15, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit15.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit15.Location = new System.Drawing.Point(244, 88);
            this.pictureEdit15.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit15.Name = "pictureEdit15";
            this.pictureEdit15.Size = new System.Drawing.Size(122, 89);
            this.pictureEdit15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit15.TabIndex = 32;
            this.pictureEdit15.TabStop = false;
            this.pictureEdit15.Click += new System.EventHandler(this.pictureEdit15_Click);
            // 
            // pictureEdit16
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit16, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit16.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit16.Location = new System.Drawing.Point(366, 88);
            this.pictureEdit16.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit16.Name = "pictureEdit16";
            this.pictureEdit16.Size = new System.Drawing.Size(122, 89);
            this.pictureEdit16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit16.TabIndex = 33;
            this.pictureEdit16.TabStop = false;
            this.pictureEdit16.Click += new System.EventHandler(this.pictureEdit16_Click);
            // 
            // pictureEdit4
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit4, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit4.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit4.Location = new System.Drawing.Point(488, 88);
            this.pictureEdit4.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit4.Name = "pictureEdit4";
            this.pictureEdit4.Size = new System.Drawing.Size(122, 89);
            this.pictureEdit4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit4.TabIndex = 34;
            this.pictureEdit4.TabStop = false;
            this.pictureEdit4.Click += new System.EventHandler(this.pictureEdit4_Click);
            // 
            // pictureEdit5
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit5, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit5.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit5.Location = new System.Drawing.Point(610, 88);
            this.pictureEdit5.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit5.Name = "pictureEdit5";
            this.pictureEdit5.Size = new System.Drawing.Size(122, 89);
            this.pictureEdit5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit5.TabIndex = 35;
            this.pictureEdit5.TabStop = false;
            this.pictureEdit5.Click += new System.EventHandler(this.pictureEdit5_Click);
            // 
            // pictureEdit6
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit6, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit6.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit6.Location = new System.Drawing.Point(732, 88);
            this.pictureEdit6.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit6.Name = "pictureEdit6";
            this.pictureEdit6.Size = new System.Drawing.Size(122, 89);
            this.pictureEdit6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit6.TabIndex = 36;
            this.pictureEdit6.TabStop = false;
            this.pictureEdit6.Click += new System.EventHandler(this.pictureEdit6_Click);
            // 
            // pictureEdit7
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit7, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit7.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit7.Location = new System.Drawing.Point(854, 88);
            this.pictureEdit7.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit7.Name = "pictureEdit7";
            this.pictureEdit7.Size = new System.Drawing.Size(122, 89);
            this.pictureEdit7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit7.TabIndex = 37;
            this.pictureEdit7.TabStop = false;
            this.pictureEdit7.Click += new System.EventHandler(this.pictureEdit7_Click);
            // 
            // pictureEdit8
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit8, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit8.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit8.Location = new System.Drawing.Point(976, 88);
            this.pictureEdit8.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit8.Name = "pictureEdit8";
            this.pictureEdit8.Size = new System.Drawing.Size(122, 89);
            this.pictureEdit8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit8.TabIndex = 42;
            this.pictureEdit8.TabStop = false;
            this.pictureEdit8.Click += new System.EventHandler(this.pictureEdit8_Click);
            // 
            // pictureEdit9
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit9, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit9.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit9.Location = new System.Drawing.Point(1098, 88);
            this.pictureEdit9.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit9.Name = "pictureEdit9";
            this.pictureEdit9.Size = new System.Drawing.Size(122, 89);
            this.pictureEdit9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit9.TabIndex = 43;
            this.pictureEdit9.TabStop = false;
            this.pictureEdit9.Click += new System.EventHandler(this.pictureEdit9_Click);
            // 
            // pictureEdit10
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit10, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit10.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit10.Location = new System.Drawing.Point(1220, 88);
            this.pictureEdit10.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit10.Name = "pictureEdit10";
            this.pictureEdit10.Size = new System.Drawing.Size(122, 89);
            this.pictureEdit10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit10.TabIndex = 44;
            this.pictureEdit10.TabStop = false;
            this.pictureEdit10.Click += new System.EventHandler(this.pictureEdit10_Click);
            // 
            // pictureEdit11
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit11, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit11.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit11.Location = new System.Drawing.Point(1342, 88);
            this.pictureEdit11.Margin = new System.Windows.Forms.Padding(0);
            this.pictureEdit11.Name = "pictureEdit11";
            this.pictureEdit11.Size = new System.Drawing.Size(130, 89);
            this.pictureEdit11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit11.TabIndex = 45;
            this.pictureEdit11.TabStop = false;
            this.pictureEdit11.Click += new System.EventHandler(this.pictureEdit11_Click);
            // 
            // pictureEdit21
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.pictureEdit21, DevExpress.Utils.DefaultBoolean.Default);
            this.pictureEdit21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureEdit21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureEdit21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit21.Location = new System.Drawing.Point(2, 31);
            this.pictureEdit21.Margin = new System.Windows.Forms.Padding(4);
            this.pictureEdit21.MaximumSize = new System.Drawing.Size(3599, 2249);
            this.pictureEdit21.MinimumSize = new System.Drawing.Size(256, 128);
            this.pictureEdit21.Name = "pictureEdit21";
            this.pictureEdit21.Size = new System.Drawing.Size(856, 456);
            this.pictureEdit21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureEdit21.TabIndex = 17;
            this.pictureEdit21.TabStop = false;
            this.pictureEdit21.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureEdit21_MouseClick);
            // 
            // tableLayoutPanel5
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.tableLayoutPanel5, DevExpress.Utils.DefaultBoolean.Default);
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 7;
            this.ProdTypeTable.SetColumnSpan(this.tableLayoutPanel5, 5);
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.ResetButton, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.DeleteSelectedButton, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.ValidateButton, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.OpenButton, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.SettingsButton, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.ApplyBatchButton, 4, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1476, 48);
            this.tableLayoutPanel5.TabIndex = 25;
            // 
            // ResetButton
            // 
            this.ResetButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.ResetButton.Appearance.Options.UseFont = true;
            this.ResetButton.AutoSize = true;
            this.ResetButton.AutoWidthInLayoutControl = true;
            this.ResetButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResetButton.Location = new System.Drawing.Point(416, 4);
            this.ResetButton.Margin = new System.Windows.Forms.Padding(4);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Padding = new System.Windows.Forms.Padding(4);
            this.ResetButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ResetButton.Size = new System.Drawing.Size(121, 40);
            this.ResetButton.TabIndex = 36;
            this.ResetButton.Text = "Revert Changes";
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // DeleteSelectedButton
            // 
            this.DeleteSelectedButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.DeleteSelectedButton.Appearance.Options.UseFont = true;
            this.DeleteSelectedButton.AutoSize = true;
            this.DeleteSelectedButton.AutoWidthInLayoutControl = true;
            this.DeleteSelectedButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeleteSelectedButton.Location = new System.Drawing.Point(314, 4);
            this.DeleteSelectedButton.Margin = new System.Windows.Forms.Padding(4);
            this.DeleteSelectedButton.Name = "DeleteSelectedButton";
            this.DeleteSelectedButton.Padding = new System.Windows.Forms.Padding(4);
            this.DeleteSelectedButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.DeleteSelectedButton.Size = new System.Drawing.Size(94, 40);
            this.DeleteSelectedButton.TabIndex = 35;
            this.DeleteSelectedButton.Text = "Revert All";
            this.DeleteSelectedButton.Click += new System.EventHandler(this.DeleteSelectedButton_Click);
            // 
            // ValidateButton
            // 
            this.ValidateButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.ValidateButton.Appearance.Options.UseFont = true;
            this.ValidateButton.AutoSize = true;
            this.ValidateButton.AutoWidthInLayoutControl = true;
            this.ValidateButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ValidateButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ValidateButton.ImageOptions.SvgImage")));
            this.ValidateButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.ValidateButton.Location = new System.Drawing.Point(140, 4);
            this.ValidateButton.Margin = new System.Windows.Forms.Padding(4);
            this.ValidateButton.Name = "ValidateButton";
            this.ValidateButton.Padding = new System.Windows.Forms.Padding(4);
            this.ValidateButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ValidateButton.Size = new System.Drawing.Size(166, 40);
            this.ValidateButton.TabIndex = 34;
            this.ValidateButton.Text = "Save Inventory";
            this.ValidateButton.Click += new System.EventHandler(this.ValidateButton_Click);
            // 
            // OpenButton
            // 
            this.OpenButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.OpenButton.Appearance.Options.UseFont = true;
            this.OpenButton.AutoSize = true;
            this.OpenButton.AutoWidthInLayoutControl = true;
            this.OpenButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OpenButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("OpenButton.ImageOptions.SvgImage")));
            this.OpenButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.OpenButton.Location = new System.Drawing.Point(4, 4);
            this.OpenButton.Margin = new System.Windows.Forms.Padding(4);
            this.OpenButton.Name = "OpenButton";
            this.OpenButton.Padding = new System.Windows.Forms.Padding(4);
            this.OpenButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.OpenButton.Size = new System.Drawing.Size(128, 40);
            this.OpenButton.TabIndex = 33;
            this.OpenButton.Text = "Open Logs";
            this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // SettingsButton
            // 
            this.SettingsButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.SettingsButton.Appearance.Options.UseFont = true;
            this.SettingsButton.AutoSize = true;
            this.SettingsButton.AutoWidthInLayoutControl = true;
            this.SettingsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SettingsButton.Location = new System.Drawing.Point(693, 4);
            this.SettingsButton.Margin = new System.Windows.Forms.Padding(4);
            this.SettingsButton.Name = "SettingsButton";
            this.SettingsButton.Padding = new System.Windows.Forms.Padding(4);
            this.SettingsButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.SettingsButton.Size = new System.Drawing.Size(167, 40);
            this.SettingsButton.TabIndex = 32;
            this.SettingsButton.Text = "Preferences";
            this.SettingsButton.Visible = false;
            this.SettingsButton.Click += new System.EventHandler(this.SettingsButton_Click);
            // 
            // ApplyBatchButton
            // 
            this.ApplyBatchButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.ApplyBatchButton.Appearance.Options.UseFont = true;
            this.ApplyBatchButton.AutoSize = true;
            this.ApplyBatchButton.AutoWidthInLayoutControl = true;
            this.ApplyBatchButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ApplyBatchButton.Location = new System.Drawing.Point(545, 4);
            this.ApplyBatchButton.Margin = new System.Windows.Forms.Padding(4);
            this.ApplyBatchButton.Name = "ApplyBatchButton";
            this.ApplyBatchButton.Padding = new System.Windows.Forms.Padding(4);
            this.ApplyBatchButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ApplyBatchButton.Size = new System.Drawing.Size(140, 40);
            this.ApplyBatchButton.TabIndex = 31;
            this.ApplyBatchButton.Text = "Apply Array";
            this.ApplyBatchButton.Visible = false;
            this.ApplyBatchButton.Click += new System.EventHandler(this.ApplyArrayButton_Click_Click);
            // 
            // treeList2
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.treeList2, DevExpress.Utils.DefaultBoolean.Default);
            this.treeList2.AutoSize = true;
            this.treeList2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.treeList2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList2.Location = new System.Drawing.Point(0, 0);
            this.treeList2.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.treeList2.Name = "treeList2";
            this.treeList2.Padding = new System.Windows.Forms.Padding(4);
            this.treeList2.Size = new System.Drawing.Size(1476, 951);
            this.treeList2.TabIndex = 0;
            // 
            // ProductTypeAttributes_GC
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.ProductTypeAttributes_GC, DevExpress.Utils.DefaultBoolean.Default);
            this.ProductTypeAttributes_GC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ProductTypeAttributes_GC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductTypeAttributes_GC.Location = new System.Drawing.Point(2, 31);
            this.ProductTypeAttributes_GC.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.ProductTypeAttributes_GC.Name = "ProductTypeAttributes_GC";
            this.ProductTypeAttributes_GC.Size = new System.Drawing.Size(1513, 152);
            this.ProductTypeAttributes_GC.TabIndex = 0;
            // 
            // RealTimeTable
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.RealTimeTable, DevExpress.Utils.DefaultBoolean.Default);
            this.RealTimeTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RealTimeTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RealTimeTable.Location = new System.Drawing.Point(2, 31);
            this.RealTimeTable.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.RealTimeTable.Name = "RealTimeTable";
            this.RealTimeTable.Size = new System.Drawing.Size(1177, 719);
            this.RealTimeTable.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.tableLayoutPanel1, DevExpress.Utils.DefaultBoolean.Default);
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupControl3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LogGroup, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.906882F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 91.09312F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1476, 951);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.FontSizeDelta = 2;
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.FontSizeDelta = 1;
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl1.Controls.Add(this.automaticUpdater1);
            this.groupControl1.Location = new System.Drawing.Point(4, 4);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(4);
            this.groupControl1.MinimumSize = new System.Drawing.Size(0, 60);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(4);
            this.groupControl1.Size = new System.Drawing.Size(531, 76);
            this.groupControl1.TabIndex = 35;
            this.groupControl1.Text = "AUTO UPDATE";
            this.groupControl1.ToolTipController = this.defaultToolTipController1.DefaultController;
            // 
            // automaticUpdater1
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.automaticUpdater1, DevExpress.Utils.DefaultBoolean.Default);
            this.automaticUpdater1.Animate = false;
            this.automaticUpdater1.ContainerForm = this;
            this.automaticUpdater1.DaysBetweenChecks = 0;
            this.automaticUpdater1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.automaticUpdater1.GUID = "00000000-0000-0000-0000-000000000000";
            this.automaticUpdater1.Location = new System.Drawing.Point(6, 35);
            this.automaticUpdater1.Name = "automaticUpdater1";
            this.automaticUpdater1.Size = new System.Drawing.Size(519, 25);
            this.automaticUpdater1.TabIndex = 1;
            this.automaticUpdater1.wyUpdateCommandline = null;
            this.automaticUpdater1.CheckingFailed += new wyDay.Controls.FailHandler(this.automaticUpdater1_CheckingFailed);
            this.automaticUpdater1.DownloadingOrExtractingFailed += new wyDay.Controls.FailHandler(this.automaticUpdater1_DownloadingOrExtractingFailed);
            this.automaticUpdater1.ReadyToBeInstalled += new System.EventHandler(this.automaticUpdater1_ReadyToBeInstalled);
            this.automaticUpdater1.UpdateAvailable += new System.EventHandler(this.automaticUpdater1_UpdateAvailable);
            this.automaticUpdater1.UpToDate += new wyDay.Controls.SuccessHandler(this.automaticUpdater1_UpToDate);
            // 
            // groupControl3
            // 
            this.groupControl3.AppearanceCaption.FontSizeDelta = 1;
            this.groupControl3.AppearanceCaption.Options.UseFont = true;
            this.tableLayoutPanel1.SetColumnSpan(this.groupControl3, 2);
            this.groupControl3.Controls.Add(this.layoutControl3);
            this.groupControl3.Location = new System.Drawing.Point(4, 88);
            this.groupControl3.Margin = new System.Windows.Forms.Padding(4);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(1468, 744);
            this.groupControl3.TabIndex = 36;
            this.groupControl3.Text = "LOG";
            this.groupControl3.ToolTipController = this.defaultToolTipController1.DefaultController;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.commandLogText);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(2, 31);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(838, 436, 450, 400);
            this.layoutControl3.Root = this.layoutControlGroup1;
            this.layoutControl3.Size = new System.Drawing.Size(1464, 711);
            this.layoutControl3.TabIndex = 2;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // commandLogText
            // 
            this.commandLogText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.commandLogText.Appearance.Text.FontSizeDelta = 1;
            this.commandLogText.Appearance.Text.Options.UseFont = true;
            this.commandLogText.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.commandLogText.Location = new System.Drawing.Point(6, 6);
            this.commandLogText.Margin = new System.Windows.Forms.Padding(4);
            this.commandLogText.MenuManager = this.barManager1;
            this.commandLogText.Name = "commandLogText";
            this.commandLogText.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.commandLogText.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.commandLogText.ReadOnly = true;
            this.commandLogText.Size = new System.Drawing.Size(1452, 699);
            this.commandLogText.TabIndex = 4;
            this.commandLogText.Views.SimpleView.AdjustColorsToSkins = true;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiImport,
            this.bbiOpenFolder,
            this.bbiSaveCopy,
            this.bbiSaveAndExit,
            this.barSubItem1,
            this.barStaticItem5,
            this.barEditItem6,
            this.barStaticItem7,
            this.barSubItem2,
            this.barButtonItem22,
            this.barCheckItem1,
            this.barCheckItem2,
            this.barCheckItem4,
            this.barButtonItem23,
            this.barButtonItem24,
            this.barCheckItem3,
            this.migrateAddressingButton,
            this.barButtonItem28,
            this.barButtonItem29,
            this.barButtonItem38,
            this.barButtonItem31,
            this.barButtonItem30});
            this.barManager1.MaxItemId = 41;
            this.barManager1.OptionsLayout.AllowAddNewItems = false;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            // 
            // bar2
            // 
            this.bar2.BarName = "Toolbar";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiImport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOpenFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSaveCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSaveAndExit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem6, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem5, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem38),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem22, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem4)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Toolbar";
            // 
            // bbiImport
            // 
            this.bbiImport.Caption = "Import";
            this.bbiImport.Id = 0;
            this.bbiImport.Name = "bbiImport";
            this.bbiImport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiImport_ItemClick);
            // 
            // bbiOpenFolder
            // 
            this.bbiOpenFolder.Caption = "Open Folder";
            this.bbiOpenFolder.Id = 1;
            this.bbiOpenFolder.Name = "bbiOpenFolder";
            this.bbiOpenFolder.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiOpenFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOpenFolder_ItemClick);
            // 
            // bbiSaveCopy
            // 
            this.bbiSaveCopy.Caption = "Save";
            this.bbiSaveCopy.Id = 2;
            this.bbiSaveCopy.Name = "bbiSaveCopy";
            this.bbiSaveCopy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiSaveCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSaveCopy_ItemClick);
            // 
            // bbiSaveAndExit
            // 
            this.bbiSaveAndExit.Caption = "Save As";
            this.bbiSaveAndExit.Id = 3;
            this.bbiSaveAndExit.Name = "bbiSaveAndExit";
            this.bbiSaveAndExit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiSaveAndExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSaveAndExit_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Attributes";
            this.barSubItem1.Id = 4;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem23),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem24),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem28),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem29),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem31),
            new DevExpress.XtraBars.LinkPersistInfo(this.migrateAddressingButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem30)});
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItem23
            // 
            this.barButtonItem23.Caption = "Add";
            this.barButtonItem23.Id = 32;
            this.barButtonItem23.Name = "barButtonItem23";
            this.barButtonItem23.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem23_ItemClick);
            // 
            // barButtonItem24
            // 
            this.barButtonItem24.Caption = "Copy from default";
            this.barButtonItem24.Id = 33;
            this.barButtonItem24.Name = "barButtonItem24";
            this.barButtonItem24.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem24_ItemClick);
            // 
            // barButtonItem28
            // 
            this.barButtonItem28.Caption = "Rename";
            this.barButtonItem28.Id = 36;
            this.barButtonItem28.Name = "barButtonItem28";
            this.barButtonItem28.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem28_ItemClick);
            // 
            // barButtonItem29
            // 
            this.barButtonItem29.Caption = "Remove";
            this.barButtonItem29.Id = 37;
            this.barButtonItem29.Name = "barButtonItem29";
            this.barButtonItem29.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem29_ItemClick);
            // 
            // barButtonItem30
            // 
            this.barButtonItem30.Caption = "Default";
            this.barButtonItem30.Id = 40;
            this.barButtonItem30.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem30.ImageOptions.SvgImage")));
            this.barButtonItem30.Name = "barButtonItem30";
            this.barButtonItem30.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.defaultSettingsAttributesItem_ItemClick);
            // 
            // barButtonItem31
            // 
            this.barButtonItem31.Caption = "Description";
            this.barButtonItem31.Id = 39;
            this.barButtonItem31.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem31.ImageOptions.SvgImage")));
            this.barButtonItem31.Name = "barButtonItem31";
            this.barButtonItem31.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem31_ItemClick);
            // 
            // migrateAddressingButton
            // 
            this.migrateAddressingButton.Caption = "Migrate Addressing";
            this.migrateAddressingButton.Id = 35;
            this.migrateAddressingButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("migrateAddressingButton.ImageOptions.Image")));
            this.migrateAddressingButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("migrateAddressingButton.ImageOptions.LargeImage")));
            this.migrateAddressingButton.Name = "migrateAddressingButton";
            this.migrateAddressingButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.migrateAddressingItem_ItemClick);
            // 
            // barEditItem6
            // 
            this.barEditItem6.Edit = this.repositoryItemProgressBar1;
            this.barEditItem6.Id = 6;
            this.barEditItem6.Name = "barEditItem6";
            this.barEditItem6.Size = new System.Drawing.Size(130, 0);
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // barStaticItem7
            // 
            this.barStaticItem7.Caption = "Progress:";
            this.barStaticItem7.Id = 7;
            this.barStaticItem7.Name = "barStaticItem7";
            // 
            // barStaticItem5
            // 
            this.barStaticItem5.Caption = "barStaticItem5";
            this.barStaticItem5.Id = 5;
            this.barStaticItem5.Name = "barStaticItem5";
            // 
            // barButtonItem38
            // 
            this.barButtonItem38.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem38.Id = 38;
            this.barButtonItem38.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.barButtonItem38.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem38.ImageOptions.LargeImage")));
            this.barButtonItem38.Name = "barButtonItem38";
            // 
            // barButtonItem22
            // 
            this.barButtonItem22.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem22.Caption = "Databases";
            this.barButtonItem22.ContentHorizontalAlignment = DevExpress.XtraBars.BarItemContentAlignment.Stretch;
            this.barButtonItem22.Id = 22;
            this.barButtonItem22.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem22.ImageOptions.Image")));
            this.barButtonItem22.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem22.ImageOptions.LargeImage")));
            this.barButtonItem22.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem22.ImageOptions.SvgImage")));
            this.barButtonItem22.Name = "barButtonItem22";
            this.barButtonItem22.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem22_ItemClick);
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barCheckItem1.Caption = "Process Only\r\nSelected Rows";
            this.barCheckItem1.Id = 28;
            this.barCheckItem1.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.barCheckItem1.ItemAppearance.Normal.Options.UseFont = true;
            this.barCheckItem1.Name = "barCheckItem1";
            this.barCheckItem1.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem1_CheckedChanged);
            // 
            // barCheckItem2
            // 
            this.barCheckItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barCheckItem2.Caption = "Debug Logs";
            this.barCheckItem2.Id = 29;
            this.barCheckItem2.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.barCheckItem2.ItemAppearance.Normal.Options.UseFont = true;
            this.barCheckItem2.Name = "barCheckItem2";
            this.barCheckItem2.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem2_CheckedChanged);
            // 
            // barCheckItem3
            // 
            this.barCheckItem3.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barCheckItem3.Caption = "Allow Changes";
            this.barCheckItem3.Id = 34;
            this.barCheckItem3.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.barCheckItem3.ItemAppearance.Normal.Options.UseFont = true;
            this.barCheckItem3.Name = "barCheckItem3";
            this.barCheckItem3.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem3_CheckedChanged);
            // 
            // barCheckItem4
            // 
            this.barCheckItem4.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barCheckItem4.Caption = "Update Dual/Alt\r\nCheckboxes";
            this.barCheckItem4.Id = 31;
            this.barCheckItem4.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.barCheckItem4.ItemAppearance.Normal.Options.UseFont = true;
            this.barCheckItem4.Name = "barCheckItem4";
            this.barCheckItem4.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem4_CheckedChanged);
            // 
            // barDockControl2
            // 
            this.barDockControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.barDockControl2.Appearance.Options.UseFont = true;
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl2.Location = new System.Drawing.Point(0, 0);
            this.barDockControl2.Manager = this.barManager1;
            this.barDockControl2.Size = new System.Drawing.Size(1484, 40);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl3.Location = new System.Drawing.Point(0, 1039);
            this.barDockControl3.Manager = this.barManager1;
            this.barDockControl3.Size = new System.Drawing.Size(1484, 0);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl1.Location = new System.Drawing.Point(0, 40);
            this.barDockControl1.Manager = this.barManager1;
            this.barDockControl1.Size = new System.Drawing.Size(0, 999);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(1484, 40);
            this.barDockControl4.Manager = this.barManager1;
            this.barDockControl4.Size = new System.Drawing.Size(0, 999);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Edit";
            this.barSubItem2.Id = 8;
            this.barSubItem2.Name = "barSubItem2";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1464, 711);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.commandLogText;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1456, 703);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // LogGroup
            // 
            this.LogGroup.Appearance.FontSizeDelta = 2;
            this.LogGroup.Appearance.Options.UseFont = true;
            this.LogGroup.AppearanceCaption.FontSizeDelta = 1;
            this.LogGroup.AppearanceCaption.Options.UseFont = true;
            this.LogGroup.Controls.Add(this.layoutControl2);
            this.LogGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogGroup.Location = new System.Drawing.Point(543, 4);
            this.LogGroup.Margin = new System.Windows.Forms.Padding(4);
            this.LogGroup.Name = "LogGroup";
            this.LogGroup.Size = new System.Drawing.Size(929, 76);
            this.LogGroup.TabIndex = 37;
            this.LogGroup.Text = "COMMANDS";
            this.LogGroup.ToolTipController = this.defaultToolTipController1.DefaultController;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.ClearLogButton);
            this.layoutControl2.Controls.Add(this.SaveButton);
            this.layoutControl2.Controls.Add(this.OpenLogButton);
            this.layoutControl2.Controls.Add(this.HelpButton);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 31);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(925, 43);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // ClearLogButton
            // 
            this.ClearLogButton.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClearLogButton.Appearance.Options.UseFont = true;
            this.ClearLogButton.AutoWidthInLayoutControl = true;
            this.ClearLogButton.Location = new System.Drawing.Point(654, 2);
            this.ClearLogButton.Margin = new System.Windows.Forms.Padding(4);
            this.ClearLogButton.Name = "ClearLogButton";
            this.ClearLogButton.Padding = new System.Windows.Forms.Padding(4);
            this.ClearLogButton.Size = new System.Drawing.Size(173, 40);
            this.ClearLogButton.StyleController = this.layoutControl2;
            toolTipItem1.Text = "Click to run this command.";
            superToolTip1.Items.Add(toolTipItem1);
            this.ClearLogButton.SuperTip = superToolTip1;
            this.ClearLogButton.TabIndex = 33;
            this.ClearLogButton.Text = "Clear Log";
            this.ClearLogButton.Click += new System.EventHandler(this.ClearLogButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveButton.Appearance.Options.UseFont = true;
            this.SaveButton.AutoWidthInLayoutControl = true;
            this.SaveButton.Location = new System.Drawing.Point(442, 2);
            this.SaveButton.Margin = new System.Windows.Forms.Padding(4);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Padding = new System.Windows.Forms.Padding(4);
            this.SaveButton.Size = new System.Drawing.Size(172, 40);
            this.SaveButton.StyleController = this.layoutControl2;
            toolTipItem2.Text = "Click to run this command.";
            superToolTip2.Items.Add(toolTipItem2);
            this.SaveButton.SuperTip = superToolTip2;
            this.SaveButton.TabIndex = 32;
            this.SaveButton.Text = "Save Log";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // OpenLogButton
            // 
            this.OpenLogButton.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OpenLogButton.Appearance.Options.UseFont = true;
            this.OpenLogButton.AutoWidthInLayoutControl = true;
            this.OpenLogButton.Enabled = false;
            this.OpenLogButton.Location = new System.Drawing.Point(236, 2);
            this.OpenLogButton.Margin = new System.Windows.Forms.Padding(4);
            this.OpenLogButton.Name = "OpenLogButton";
            this.OpenLogButton.Padding = new System.Windows.Forms.Padding(4);
            this.OpenLogButton.Size = new System.Drawing.Size(156, 40);
            this.OpenLogButton.StyleController = this.layoutControl2;
            toolTipItem3.Text = "Opens a saved log file.";
            superToolTip3.Items.Add(toolTipItem3);
            this.OpenLogButton.SuperTip = superToolTip3;
            this.OpenLogButton.TabIndex = 31;
            this.OpenLogButton.Text = "Open Log";
            this.OpenLogButton.Visible = false;
            this.OpenLogButton.Click += new System.EventHandler(this.OpenLogButton_Click);
            // 
            // HelpButton
            // 
            this.HelpButton.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton.Appearance.Options.UseFont = true;
            this.HelpButton.AutoWidthInLayoutControl = true;
            this.HelpButton.Location = new System.Drawing.Point(2, 2);
            this.HelpButton.Margin = new System.Windows.Forms.Padding(4);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Padding = new System.Windows.Forms.Padding(4);
            this.HelpButton.Size = new System.Drawing.Size(191, 40);
            this.HelpButton.StyleController = this.layoutControl2;
            toolTipItem4.Text = "Click to run this command.";
            superToolTip4.Items.Add(toolTipItem4);
            this.HelpButton.SuperTip = superToolTip4;
            this.HelpButton.TabIndex = 4;
            this.HelpButton.Text = "User Guide";
            this.HelpButton.Click += new System.EventHandler(this.Help_Click);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.emptySpaceItem2,
            this.emptySpaceItem4,
            this.layoutControlItem5,
            this.emptySpaceItem13});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(925, 44);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.HelpButton;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(195, 44);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(195, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(39, 44);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.OpenLogButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(234, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(160, 44);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.SaveButton;
            this.layoutControlItem3.Location = new System.Drawing.Point(440, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(176, 44);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(394, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(46, 44);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(616, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(36, 44);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ClearLogButton;
            this.layoutControlItem5.Location = new System.Drawing.Point(652, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(177, 44);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.AllowHotTrack = false;
            this.emptySpaceItem13.Location = new System.Drawing.Point(829, 0);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(96, 44);
            this.emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ALLTABLES
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.ALLTABLES, DevExpress.Utils.DefaultBoolean.Default);
            this.ALLTABLES.ColumnCount = 1;
            this.ALLTABLES.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ALLTABLES.Controls.Add(this.ProductManager, 0, 0);
            this.ALLTABLES.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ALLTABLES.Location = new System.Drawing.Point(0, 40);
            this.ALLTABLES.Margin = new System.Windows.Forms.Padding(4);
            this.ALLTABLES.Name = "ALLTABLES";
            this.ALLTABLES.RowCount = 1;
            this.ALLTABLES.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ALLTABLES.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 999F));
            this.ALLTABLES.Size = new System.Drawing.Size(1484, 999);
            this.ALLTABLES.TabIndex = 2;
            // 
            // groupControl5
            // 
            this.groupControl5.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F);
            this.groupControl5.AppearanceCaption.Options.UseFont = true;
            this.groupControl5.AutoSize = true;
            this.ProdTypeTable.SetColumnSpan(this.groupControl5, 5);
            this.groupControl5.Controls.Add(this.ImageTable);
            this.groupControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl5.Location = new System.Drawing.Point(0, 741);
            this.groupControl5.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl5.MinimumSize = new System.Drawing.Size(0, 210);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(1476, 210);
            this.groupControl5.TabIndex = 29;
            this.groupControl5.Text = "Inventory Source Table";
            this.groupControl5.ToolTipController = this.defaultToolTipController1.DefaultController;
            // 
            // groupControl4
            // 
            this.groupControl4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F);
            this.groupControl4.AppearanceCaption.Options.UseFont = true;
            this.groupControl4.AutoSize = true;
            this.groupControl4.Controls.Add(this.pictureEdit21);
            this.groupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl4.Location = new System.Drawing.Point(612, 52);
            this.groupControl4.Margin = new System.Windows.Forms.Padding(4);
            this.groupControl4.MinimumSize = new System.Drawing.Size(450, 360);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(860, 489);
            this.groupControl4.TabIndex = 28;
            this.groupControl4.Text = "Workbook Preview";
            this.groupControl4.ToolTipController = this.defaultToolTipController1.DefaultController;
            // 
            // groupControl2
            // 
            this.groupControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.groupControl2.Appearance.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.AutoSize = true;
            this.groupControl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupControl2.Controls.Add(this.memoEdit1);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(612, 549);
            this.groupControl2.Margin = new System.Windows.Forms.Padding(4);
            this.groupControl2.MinimumSize = new System.Drawing.Size(0, 188);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new System.Windows.Forms.Padding(4);
            this.groupControl2.Size = new System.Drawing.Size(860, 188);
            this.groupControl2.TabIndex = 27;
            this.groupControl2.Text = "Databases";
            this.groupControl2.ToolTipController = this.defaultToolTipController1.DefaultController;
            // 
            // memoEdit1
            // 
            this.memoEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit1.EditValue = resources.GetString("memoEdit1.EditValue");
            this.memoEdit1.Location = new System.Drawing.Point(6, 35);
            this.memoEdit1.Margin = new System.Windows.Forms.Padding(4);
            this.memoEdit1.MenuManager = this.barManager1;
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.memoEdit1.Properties.Appearance.Options.UseFont = true;
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit1.Size = new System.Drawing.Size(848, 147);
            this.memoEdit1.TabIndex = 0;
            // 
            // tabPageInventoryFindReplace
            // 
            this.tabPageInventoryFindReplace.Appearance.HeaderActive.FontSizeDelta = 2;
            this.tabPageInventoryFindReplace.Appearance.HeaderActive.Options.UseFont = true;
            this.tabPageInventoryFindReplace.Controls.Add(this.treeList2);
            this.tabPageInventoryFindReplace.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageInventoryFindReplace.ImageOptions.Image")));
            this.tabPageInventoryFindReplace.ImageOptions.SvgImageSize = new System.Drawing.Size(12, 12);
            this.tabPageInventoryFindReplace.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageInventoryFindReplace.Name = "tabPageInventoryFindReplace";
            this.tabPageInventoryFindReplace.Size = new System.Drawing.Size(1476, 951);
            this.tabPageInventoryFindReplace.Text = "Datasource View";
            // 
            // programSettingsTab
            // 
            this.programSettingsTab.Appearance.HeaderActive.FontSizeDelta = 2;
            this.programSettingsTab.Appearance.HeaderActive.Options.UseFont = true;
            this.programSettingsTab.Controls.Add(this.DefaultsTab_LayoutControl);
            this.programSettingsTab.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("programSettingsTab.ImageOptions.Image")));
            this.programSettingsTab.Margin = new System.Windows.Forms.Padding(4);
            this.programSettingsTab.Name = "programSettingsTab";
            this.programSettingsTab.Size = new System.Drawing.Size(1476, 951);
            this.programSettingsTab.Text = "Settings";
            // 
            // DefaultsTab_LayoutControl
            // 
            this.DefaultsTab_LayoutControl.Controls.Add(this.programSettingsSidePanelGroup);
            this.DefaultsTab_LayoutControl.Controls.Add(this.programSettingsMenuGroupControl);
            this.DefaultsTab_LayoutControl.Controls.Add(this.programSettingsNavigationGroup);
            this.DefaultsTab_LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DefaultsTab_LayoutControl.Location = new System.Drawing.Point(0, 0);
            this.DefaultsTab_LayoutControl.Margin = new System.Windows.Forms.Padding(4);
            this.DefaultsTab_LayoutControl.Name = "DefaultsTab_LayoutControl";
            this.DefaultsTab_LayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(758, 419, 650, 400);
            this.DefaultsTab_LayoutControl.Root = this.programSettingsLayoutGroup;
            this.DefaultsTab_LayoutControl.Size = new System.Drawing.Size(1476, 951);
            this.DefaultsTab_LayoutControl.TabIndex = 30;
            this.DefaultsTab_LayoutControl.Text = "DefaultsTab_LayoutControl";
            // 
            // programSettingsSidePanelGroup
            // 
            this.programSettingsSidePanelGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 10F);
            this.programSettingsSidePanelGroup.AppearanceCaption.Options.UseFont = true;
            this.programSettingsSidePanelGroup.Controls.Add(this.ProductTypeAttributes_GC);
            this.programSettingsSidePanelGroup.Location = new System.Drawing.Point(5, 761);
            this.programSettingsSidePanelGroup.Margin = new System.Windows.Forms.Padding(4);
            this.programSettingsSidePanelGroup.MinimumSize = new System.Drawing.Size(330, 0);
            this.programSettingsSidePanelGroup.Name = "programSettingsSidePanelGroup";
            this.programSettingsSidePanelGroup.Size = new System.Drawing.Size(1517, 185);
            this.programSettingsSidePanelGroup.TabIndex = 29;
            this.programSettingsSidePanelGroup.Text = "Operations";
            this.programSettingsSidePanelGroup.ToolTipController = this.defaultToolTipController1.DefaultController;
            // 
            // programSettingsMenuGroupControl
            // 
            this.programSettingsMenuGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 10F);
            this.programSettingsMenuGroupControl.AppearanceCaption.Options.UseFont = true;
            this.programSettingsMenuGroupControl.Controls.Add(this.RealTimeTable);
            this.programSettingsMenuGroupControl.Location = new System.Drawing.Point(341, 5);
            this.programSettingsMenuGroupControl.Margin = new System.Windows.Forms.Padding(4);
            this.programSettingsMenuGroupControl.Name = "programSettingsMenuGroupControl";
            this.programSettingsMenuGroupControl.Size = new System.Drawing.Size(1181, 752);
            this.programSettingsMenuGroupControl.TabIndex = 28;
            this.programSettingsMenuGroupControl.Text = "Options";
            this.programSettingsMenuGroupControl.ToolTipController = this.defaultToolTipController1.DefaultController;
            // 
            // programSettingsNavigationGroup
            // 
            this.programSettingsNavigationGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 10F);
            this.programSettingsNavigationGroup.AppearanceCaption.Options.UseFont = true;
            this.programSettingsNavigationGroup.Controls.Add(this.programSettingsMenuLayout);
            this.programSettingsNavigationGroup.Location = new System.Drawing.Point(5, 5);
            this.programSettingsNavigationGroup.Margin = new System.Windows.Forms.Padding(4);
            this.programSettingsNavigationGroup.MinimumSize = new System.Drawing.Size(330, 0);
            this.programSettingsNavigationGroup.Name = "programSettingsNavigationGroup";
            this.programSettingsNavigationGroup.Size = new System.Drawing.Size(332, 752);
            this.programSettingsNavigationGroup.TabIndex = 26;
            this.programSettingsNavigationGroup.Text = "Sections";
            this.programSettingsNavigationGroup.ToolTipController = this.defaultToolTipController1.DefaultController;
            // 
            // programSettingsMenuLayout
            // 
            this.programSettingsMenuLayout.AutoSize = true;
            this.programSettingsMenuLayout.Controls.Add(this.reportsSettingsCheckButton);
            this.programSettingsMenuLayout.Controls.Add(this.databaseSettingsCheckButton);
            this.programSettingsMenuLayout.Controls.Add(this.supportToolsSettingsCheckButton);
            this.programSettingsMenuLayout.Controls.Add(this.autoUpdateSettingsCheckButton);
            this.programSettingsMenuLayout.Controls.Add(this.circuitCodeSettingsCheckButton);
            this.programSettingsMenuLayout.Controls.Add(this.dynamicUpdateSettingsCheckButton);
            this.programSettingsMenuLayout.Controls.Add(this.findAndReplaceSettingsCheckButton);
            this.programSettingsMenuLayout.Controls.Add(this.inventoryManagerSettingsCheckButton);
            this.programSettingsMenuLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.programSettingsMenuLayout.Location = new System.Drawing.Point(2, 31);
            this.programSettingsMenuLayout.Margin = new System.Windows.Forms.Padding(4);
            this.programSettingsMenuLayout.Name = "programSettingsMenuLayout";
            this.programSettingsMenuLayout.Root = this.programSettingsMenuGroupLayout;
            this.programSettingsMenuLayout.Size = new System.Drawing.Size(328, 354);
            this.programSettingsMenuLayout.TabIndex = 0;
            this.programSettingsMenuLayout.Text = "programSettingsMenuLayout";
            // 
            // reportsSettingsCheckButton
            // 
            this.reportsSettingsCheckButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.reportsSettingsCheckButton.Appearance.Options.UseFont = true;
            this.reportsSettingsCheckButton.GroupIndex = 1;
            this.reportsSettingsCheckButton.Location = new System.Drawing.Point(6, 310);
            this.reportsSettingsCheckButton.Margin = new System.Windows.Forms.Padding(4);
            this.reportsSettingsCheckButton.Name = "reportsSettingsCheckButton";
            this.reportsSettingsCheckButton.Padding = new System.Windows.Forms.Padding(3);
            this.reportsSettingsCheckButton.Size = new System.Drawing.Size(316, 38);
            this.reportsSettingsCheckButton.StyleController = this.programSettingsMenuLayout;
            this.reportsSettingsCheckButton.TabIndex = 11;
            this.reportsSettingsCheckButton.TabStop = false;
            this.reportsSettingsCheckButton.Text = "Reports";
            this.reportsSettingsCheckButton.CheckedChanged += new System.EventHandler(this.reportsSettingsCheckButton_CheckedChanged);
            // 
            // databaseSettingsCheckButton
            // 
            this.databaseSettingsCheckButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.databaseSettingsCheckButton.Appearance.Options.UseFont = true;
            this.databaseSettingsCheckButton.GroupIndex = 1;
            this.databaseSettingsCheckButton.Location = new System.Drawing.Point(6, 268);
            this.databaseSettingsCheckButton.Margin = new System.Windows.Forms.Padding(4);
            this.databaseSettingsCheckButton.Name = "databaseSettingsCheckButton";
            this.databaseSettingsCheckButton.Padding = new System.Windows.Forms.Padding(3);
            this.databaseSettingsCheckButton.Size = new System.Drawing.Size(316, 38);
            this.databaseSettingsCheckButton.StyleController = this.programSettingsMenuLayout;
            this.databaseSettingsCheckButton.TabIndex = 10;
            this.databaseSettingsCheckButton.TabStop = false;
            this.databaseSettingsCheckButton.Text = "Databases";
            this.databaseSettingsCheckButton.CheckedChanged += new System.EventHandler(this.databaseSettingsCheckButton_CheckedChanged);
            // 
            // supportToolsSettingsCheckButton
            // 
            this.supportToolsSettingsCheckButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.supportToolsSettingsCheckButton.Appearance.Options.UseFont = true;
            this.supportToolsSettingsCheckButton.GroupIndex = 1;
            this.supportToolsSettingsCheckButton.Location = new System.Drawing.Point(6, 226);
            this.supportToolsSettingsCheckButton.Margin = new System.Windows.Forms.Padding(4);
            this.supportToolsSettingsCheckButton.Name = "supportToolsSettingsCheckButton";
            this.supportToolsSettingsCheckButton.Padding = new System.Windows.Forms.Padding(3);
            this.supportToolsSettingsCheckButton.Size = new System.Drawing.Size(316, 38);
            this.supportToolsSettingsCheckButton.StyleController = this.programSettingsMenuLayout;
            this.supportToolsSettingsCheckButton.TabIndex = 9;
            this.supportToolsSettingsCheckButton.TabStop = false;
            this.supportToolsSettingsCheckButton.Text = "Support Tools";
            this.supportToolsSettingsCheckButton.CheckedChanged += new System.EventHandler(this.supportToolsSettingsCheckButton_CheckedChanged);
            // 
            // autoUpdateSettingsCheckButton
            // 
            this.autoUpdateSettingsCheckButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.autoUpdateSettingsCheckButton.Appearance.Options.UseFont = true;
            this.autoUpdateSettingsCheckButton.GroupIndex = 1;
            this.autoUpdateSettingsCheckButton.Location = new System.Drawing.Point(6, 184);
            this.autoUpdateSettingsCheckButton.Margin = new System.Windows.Forms.Padding(4);
            this.autoUpdateSettingsCheckButton.Name = "autoUpdateSettingsCheckButton";
            this.autoUpdateSettingsCheckButton.Padding = new System.Windows.Forms.Padding(3);
            this.autoUpdateSettingsCheckButton.Size = new System.Drawing.Size(316, 38);
            this.autoUpdateSettingsCheckButton.StyleController = this.programSettingsMenuLayout;
            this.autoUpdateSettingsCheckButton.TabIndex = 8;
            this.autoUpdateSettingsCheckButton.TabStop = false;
            this.autoUpdateSettingsCheckButton.Text = "Auto Update";
            this.autoUpdateSettingsCheckButton.CheckedChanged += new System.EventHandler(this.autoUpdateSettingsCheckButton_CheckedChanged);
            // 
            // circuitCodeSettingsCheckButton
            // 
            this.circuitCodeSettingsCheckButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.circuitCodeSettingsCheckButton.Appearance.Options.UseFont = true;
            this.circuitCodeSettingsCheckButton.GroupIndex = 1;
            this.circuitCodeSettingsCheckButton.Location = new System.Drawing.Point(6, 142);
            this.circuitCodeSettingsCheckButton.Margin = new System.Windows.Forms.Padding(4);
            this.circuitCodeSettingsCheckButton.Name = "circuitCodeSettingsCheckButton";
            this.circuitCodeSettingsCheckButton.Padding = new System.Windows.Forms.Padding(3);
            this.circuitCodeSettingsCheckButton.Size = new System.Drawing.Size(316, 38);
            this.circuitCodeSettingsCheckButton.StyleController = this.programSettingsMenuLayout;
            this.circuitCodeSettingsCheckButton.TabIndex = 7;
            this.circuitCodeSettingsCheckButton.TabStop = false;
            this.circuitCodeSettingsCheckButton.Text = "Circuit Codes";
            this.circuitCodeSettingsCheckButton.CheckedChanged += new System.EventHandler(this.circuitCodeSettingsCheckButton_CheckedChanged);
            // 
            // dynamicUpdateSettingsCheckButton
            // 
            this.dynamicUpdateSettingsCheckButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.dynamicUpdateSettingsCheckButton.Appearance.Options.UseFont = true;
            this.dynamicUpdateSettingsCheckButton.GroupIndex = 1;
            this.dynamicUpdateSettingsCheckButton.Location = new System.Drawing.Point(6, 100);
            this.dynamicUpdateSettingsCheckButton.Margin = new System.Windows.Forms.Padding(4);
            this.dynamicUpdateSettingsCheckButton.Name = "dynamicUpdateSettingsCheckButton";
            this.dynamicUpdateSettingsCheckButton.Padding = new System.Windows.Forms.Padding(3);
            this.dynamicUpdateSettingsCheckButton.Size = new System.Drawing.Size(316, 38);
            this.dynamicUpdateSettingsCheckButton.StyleController = this.programSettingsMenuLayout;
            this.dynamicUpdateSettingsCheckButton.TabIndex = 6;
            this.dynamicUpdateSettingsCheckButton.TabStop = false;
            this.dynamicUpdateSettingsCheckButton.Text = "Dynamic Update";
            this.dynamicUpdateSettingsCheckButton.CheckedChanged += new System.EventHandler(this.dynamicUpdateSettingsCheckButton_CheckedChanged);
            // 
            // findAndReplaceSettingsCheckButton
            // 
            this.findAndReplaceSettingsCheckButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.findAndReplaceSettingsCheckButton.Appearance.Options.UseFont = true;
            this.findAndReplaceSettingsCheckButton.GroupIndex = 1;
            this.findAndReplaceSettingsCheckButton.Location = new System.Drawing.Point(6, 58);
            this.findAndReplaceSettingsCheckButton.Margin = new System.Windows.Forms.Padding(4);
            this.findAndReplaceSettingsCheckButton.Name = "findAndReplaceSettingsCheckButton";
            this.findAndReplaceSettingsCheckButton.Padding = new System.Windows.Forms.Padding(3);
            this.findAndReplaceSettingsCheckButton.Size = new System.Drawing.Size(316, 38);
            this.findAndReplaceSettingsCheckButton.StyleController = this.programSettingsMenuLayout;
            this.findAndReplaceSettingsCheckButton.TabIndex = 5;
            this.findAndReplaceSettingsCheckButton.TabStop = false;
            this.findAndReplaceSettingsCheckButton.Text = "Find and Replace";
            this.findAndReplaceSettingsCheckButton.CheckedChanged += new System.EventHandler(this.findAndReplaceSettingsCheckButton_CheckedChanged);
            // 
            // inventoryManagerSettingsCheckButton
            // 
            this.inventoryManagerSettingsCheckButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.inventoryManagerSettingsCheckButton.Appearance.Options.UseFont = true;
            this.inventoryManagerSettingsCheckButton.Checked = true;
            this.inventoryManagerSettingsCheckButton.GroupIndex = 1;
            this.inventoryManagerSettingsCheckButton.Location = new System.Drawing.Point(6, 6);
            this.inventoryManagerSettingsCheckButton.Margin = new System.Windows.Forms.Padding(4);
            this.inventoryManagerSettingsCheckButton.Name = "inventoryManagerSettingsCheckButton";
            this.inventoryManagerSettingsCheckButton.Padding = new System.Windows.Forms.Padding(3);
            this.inventoryManagerSettingsCheckButton.Size = new System.Drawing.Size(316, 38);
            this.inventoryManagerSettingsCheckButton.StyleController = this.programSettingsMenuLayout;
            this.inventoryManagerSettingsCheckButton.TabIndex = 4;
            this.inventoryManagerSettingsCheckButton.Text = "Inventory";
            this.inventoryManagerSettingsCheckButton.CheckedChanged += new System.EventHandler(this.inventoryManagerSettingsCheckButton_CheckedChanged);
            this.inventoryManagerSettingsCheckButton.Click += new System.EventHandler(this.inventoryManagerSettingsCheckButton_Click);
            // 
            // programSettingsMenuGroupLayout
            // 
            this.programSettingsMenuGroupLayout.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.programSettingsMenuGroupLayout.GroupBordersVisible = false;
            this.programSettingsMenuGroupLayout.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.inventorySettingsLayout,
            this.findReplaceSettingsLayout,
            this.dynamicUpdateSettingsLayout,
            this.circuitCodeSettingsLayout,
            this.autoUpdateSettingsLayout,
            this.supportToolsSettingsLayout,
            this.databasesSettingsLayout,
            this.reportsSettingsLayout,
            this.emptySpaceItem6});
            this.programSettingsMenuGroupLayout.Name = "Root";
            this.programSettingsMenuGroupLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.programSettingsMenuGroupLayout.Size = new System.Drawing.Size(328, 354);
            this.programSettingsMenuGroupLayout.TextVisible = false;
            // 
            // inventorySettingsLayout
            // 
            this.inventorySettingsLayout.Control = this.inventoryManagerSettingsCheckButton;
            this.inventorySettingsLayout.Location = new System.Drawing.Point(0, 0);
            this.inventorySettingsLayout.Name = "inventorySettingsLayout";
            this.inventorySettingsLayout.Size = new System.Drawing.Size(320, 42);
            this.inventorySettingsLayout.TextSize = new System.Drawing.Size(0, 0);
            this.inventorySettingsLayout.TextVisible = false;
            // 
            // findReplaceSettingsLayout
            // 
            this.findReplaceSettingsLayout.Control = this.findAndReplaceSettingsCheckButton;
            this.findReplaceSettingsLayout.Location = new System.Drawing.Point(0, 52);
            this.findReplaceSettingsLayout.Name = "findReplaceSettingsLayout";
            this.findReplaceSettingsLayout.Size = new System.Drawing.Size(320, 42);
            this.findReplaceSettingsLayout.TextSize = new System.Drawing.Size(0, 0);
            this.findReplaceSettingsLayout.TextVisible = false;
            // 
            // dynamicUpdateSettingsLayout
            // 
            this.dynamicUpdateSettingsLayout.Control = this.dynamicUpdateSettingsCheckButton;
            this.dynamicUpdateSettingsLayout.Location = new System.Drawing.Point(0, 94);
            this.dynamicUpdateSettingsLayout.Name = "dynamicUpdateSettingsLayout";
            this.dynamicUpdateSettingsLayout.Size = new System.Drawing.Size(320, 42);
            this.dynamicUpdateSettingsLayout.TextSize = new System.Drawing.Size(0, 0);
            this.dynamicUpdateSettingsLayout.TextVisible = false;
            // 
            // circuitCodeSettingsLayout
            // 
            this.circuitCodeSettingsLayout.Control = this.circuitCodeSettingsCheckButton;
            this.circuitCodeSettingsLayout.Location = new System.Drawing.Point(0, 136);
            this.circuitCodeSettingsLayout.Name = "circuitCodeSettingsLayout";
            this.circuitCodeSettingsLayout.Size = new System.Drawing.Size(320, 42);
            this.circuitCodeSettingsLayout.TextSize = new System.Drawing.Size(0, 0);
            this.circuitCodeSettingsLayout.TextVisible = false;
            // 
            // autoUpdateSettingsLayout
            // 
            this.autoUpdateSettingsLayout.Control = this.autoUpdateSettingsCheckButton;
            this.autoUpdateSettingsLayout.Location = new System.Drawing.Point(0, 178);
            this.autoUpdateSettingsLayout.Name = "autoUpdateSettingsLayout";
            this.autoUpdateSettingsLayout.Size = new System.Drawing.Size(320, 42);
            this.autoUpdateSettingsLayout.TextSize = new System.Drawing.Size(0, 0);
            this.autoUpdateSettingsLayout.TextVisible = false;
            // 
            // supportToolsSettingsLayout
            // 
            this.supportToolsSettingsLayout.Control = this.supportToolsSettingsCheckButton;
            this.supportToolsSettingsLayout.Location = new System.Drawing.Point(0, 220);
            this.supportToolsSettingsLayout.Name = "supportToolsSettingsLayout";
            this.supportToolsSettingsLayout.Size = new System.Drawing.Size(320, 42);
            this.supportToolsSettingsLayout.TextSize = new System.Drawing.Size(0, 0);
            this.supportToolsSettingsLayout.TextVisible = false;
            // 
            // databasesSettingsLayout
            // 
            this.databasesSettingsLayout.Control = this.databaseSettingsCheckButton;
            this.databasesSettingsLayout.Location = new System.Drawing.Point(0, 262);
            this.databasesSettingsLayout.Name = "databasesSettingsLayout";
            this.databasesSettingsLayout.Size = new System.Drawing.Size(320, 42);
            this.databasesSettingsLayout.TextSize = new System.Drawing.Size(0, 0);
            this.databasesSettingsLayout.TextVisible = false;
            // 
            // reportsSettingsLayout
            // 
            this.reportsSettingsLayout.Control = this.reportsSettingsCheckButton;
            this.reportsSettingsLayout.Location = new System.Drawing.Point(0, 304);
            this.reportsSettingsLayout.Name = "reportsSettingsLayout";
            this.reportsSettingsLayout.Size = new System.Drawing.Size(320, 42);
            this.reportsSettingsLayout.TextSize = new System.Drawing.Size(0, 0);
            this.reportsSettingsLayout.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 42);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(320, 10);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // programSettingsLayoutGroup
            // 
            this.programSettingsLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.programSettingsLayoutGroup.GroupBordersVisible = false;
            this.programSettingsLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.programSettingsNavigationLayout,
            this.programSettingsOptionsLayout,
            this.programSettingsOperationsLayout});
            this.programSettingsLayoutGroup.Name = "layoutControlGroup1";
            this.programSettingsLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.programSettingsLayoutGroup.Size = new System.Drawing.Size(1527, 951);
            this.programSettingsLayoutGroup.TextVisible = false;
            // 
            // programSettingsNavigationLayout
            // 
            this.programSettingsNavigationLayout.Control = this.programSettingsNavigationGroup;
            this.programSettingsNavigationLayout.Location = new System.Drawing.Point(0, 0);
            this.programSettingsNavigationLayout.Name = "programSettingsNavigationLayout";
            this.programSettingsNavigationLayout.Size = new System.Drawing.Size(336, 756);
            this.programSettingsNavigationLayout.TextSize = new System.Drawing.Size(0, 0);
            this.programSettingsNavigationLayout.TextVisible = false;
            // 
            // programSettingsOptionsLayout
            // 
            this.programSettingsOptionsLayout.Control = this.programSettingsMenuGroupControl;
            this.programSettingsOptionsLayout.Location = new System.Drawing.Point(336, 0);
            this.programSettingsOptionsLayout.MinSize = new System.Drawing.Size(7, 7);
            this.programSettingsOptionsLayout.Name = "programSettingsOptionsLayout";
            this.programSettingsOptionsLayout.Size = new System.Drawing.Size(1185, 756);
            this.programSettingsOptionsLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.programSettingsOptionsLayout.TextSize = new System.Drawing.Size(0, 0);
            this.programSettingsOptionsLayout.TextVisible = false;
            // 
            // programSettingsOperationsLayout
            // 
            this.programSettingsOperationsLayout.Control = this.programSettingsSidePanelGroup;
            this.programSettingsOperationsLayout.Location = new System.Drawing.Point(0, 756);
            this.programSettingsOperationsLayout.MaxSize = new System.Drawing.Size(1521, 189);
            this.programSettingsOperationsLayout.MinSize = new System.Drawing.Size(1521, 189);
            this.programSettingsOperationsLayout.Name = "programSettingsOperationsLayout";
            this.programSettingsOperationsLayout.Size = new System.Drawing.Size(1521, 189);
            this.programSettingsOperationsLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.programSettingsOperationsLayout.TextSize = new System.Drawing.Size(0, 0);
            this.programSettingsOperationsLayout.TextVisible = false;
            // 
            // logTab
            // 
            this.logTab.Appearance.HeaderActive.FontSizeDelta = 2;
            this.logTab.Appearance.HeaderActive.Options.UseFont = true;
            this.logTab.Controls.Add(this.tableLayoutPanel1);
            this.logTab.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("logTab.ImageOptions.Image")));
            this.logTab.Margin = new System.Windows.Forms.Padding(4);
            this.logTab.Name = "logTab";
            this.logTab.Size = new System.Drawing.Size(1476, 951);
            this.logTab.Text = "Log";
            // 
            // UtilitiesTab
            // 
            this.UtilitiesTab.Appearance.HeaderActive.FontSizeDelta = 2;
            this.UtilitiesTab.Appearance.HeaderActive.Options.UseFont = true;
            this.UtilitiesTab.Controls.Add(this.OpenButton2);
            this.UtilitiesTab.Controls.Add(this.OpenButton1);
            this.UtilitiesTab.Controls.Add(this.UtilityRunButton);
            this.UtilitiesTab.Controls.Add(this.UtilityValidateButton);
            this.UtilitiesTab.Controls.Add(this.utilityButton6);
            this.UtilitiesTab.Controls.Add(this.utilityButton5);
            this.UtilitiesTab.Controls.Add(this.utilityButton4);
            this.UtilitiesTab.Controls.Add(this.utilityButton3);
            this.UtilitiesTab.Controls.Add(this.simpleButton2);
            this.UtilitiesTab.Controls.Add(this.simpleButton1);
            this.UtilitiesTab.Margin = new System.Windows.Forms.Padding(4);
            this.UtilitiesTab.Name = "UtilitiesTab";
            this.UtilitiesTab.PageEnabled = false;
            this.UtilitiesTab.PageVisible = false;
            this.UtilitiesTab.Size = new System.Drawing.Size(1476, 951);
            this.UtilitiesTab.Text = "Utilities";
            // 
            // OpenButton2
            // 
            this.OpenButton2.Location = new System.Drawing.Point(678, 654);
            this.OpenButton2.Margin = new System.Windows.Forms.Padding(4);
            this.OpenButton2.Name = "OpenButton2";
            this.OpenButton2.Size = new System.Drawing.Size(198, 64);
            this.OpenButton2.TabIndex = 10;
            this.OpenButton2.Text = "Open Schema Documentation";
            this.OpenButton2.Click += new System.EventHandler(this.OpenSchemaButton_Click);
            // 
            // OpenButton1
            // 
            this.OpenButton1.Location = new System.Drawing.Point(657, 178);
            this.OpenButton1.Margin = new System.Windows.Forms.Padding(4);
            this.OpenButton1.Name = "OpenButton1";
            this.OpenButton1.Size = new System.Drawing.Size(273, 70);
            this.OpenButton1.TabIndex = 9;
            this.OpenButton1.Text = "Open Log Dump Folder";
            this.OpenButton1.Click += new System.EventHandler(this.Open2Button_Click);
            // 
            // UtilityRunButton
            // 
            this.UtilityRunButton.Location = new System.Drawing.Point(657, 54);
            this.UtilityRunButton.Margin = new System.Windows.Forms.Padding(4);
            this.UtilityRunButton.Name = "UtilityRunButton";
            this.UtilityRunButton.Size = new System.Drawing.Size(273, 70);
            this.UtilityRunButton.TabIndex = 8;
            this.UtilityRunButton.Text = "Decryption Utility";
            this.UtilityRunButton.Click += new System.EventHandler(this.DecryptionUtil_Click);
            // 
            // UtilityValidateButton
            // 
            this.UtilityValidateButton.Location = new System.Drawing.Point(986, 550);
            this.UtilityValidateButton.Margin = new System.Windows.Forms.Padding(4);
            this.UtilityValidateButton.Name = "UtilityValidateButton";
            this.UtilityValidateButton.Size = new System.Drawing.Size(198, 64);
            this.UtilityValidateButton.TabIndex = 7;
            this.UtilityValidateButton.Text = "Download IDS Stencils";
            this.UtilityValidateButton.Click += new System.EventHandler(this.DownloadIDSStencilsButton_Click);
            // 
            // utilityButton6
            // 
            this.utilityButton6.Location = new System.Drawing.Point(986, 441);
            this.utilityButton6.Margin = new System.Windows.Forms.Padding(4);
            this.utilityButton6.Name = "utilityButton6";
            this.utilityButton6.Size = new System.Drawing.Size(198, 64);
            this.utilityButton6.TabIndex = 6;
            this.utilityButton6.Text = "Utility 6";
            this.utilityButton6.Click += new System.EventHandler(this.utilityButton6_Click);
            // 
            // utilityButton5
            // 
            this.utilityButton5.Location = new System.Drawing.Point(986, 315);
            this.utilityButton5.Margin = new System.Windows.Forms.Padding(4);
            this.utilityButton5.Name = "utilityButton5";
            this.utilityButton5.Size = new System.Drawing.Size(198, 70);
            this.utilityButton5.TabIndex = 5;
            this.utilityButton5.Text = "Utility 5";
            this.utilityButton5.Click += new System.EventHandler(this.utilityButton5_Click);
            // 
            // utilityButton4
            // 
            this.utilityButton4.Location = new System.Drawing.Point(986, 178);
            this.utilityButton4.Margin = new System.Windows.Forms.Padding(4);
            this.utilityButton4.Name = "utilityButton4";
            this.utilityButton4.Size = new System.Drawing.Size(198, 70);
            this.utilityButton4.TabIndex = 4;
            this.utilityButton4.Text = "Utility 4";
            this.utilityButton4.Click += new System.EventHandler(this.utilityButton4_Click);
            // 
            // utilityButton3
            // 
            this.utilityButton3.Location = new System.Drawing.Point(986, 54);
            this.utilityButton3.Margin = new System.Windows.Forms.Padding(4);
            this.utilityButton3.Name = "utilityButton3";
            this.utilityButton3.Size = new System.Drawing.Size(198, 70);
            this.utilityButton3.TabIndex = 3;
            this.utilityButton3.Text = "Utility 3";
            this.utilityButton3.Click += new System.EventHandler(this.utilityButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(1234, 178);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(198, 70);
            this.simpleButton2.TabIndex = 1;
            this.simpleButton2.Text = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(1234, 54);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(198, 70);
            this.simpleButton1.TabIndex = 0;
            this.simpleButton1.Text = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            // 
            // backgroundWorker3
            // 
            this.backgroundWorker3.WorkerReportsProgress = true;
            this.backgroundWorker3.WorkerSupportsCancellation = true;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Office 2016 Colorful";
            // 
            // sharedImageCollection1
            // 
            this.sharedImageCollection1.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("sharedImageCollection1.ImageSource.ImageStream")));
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(0, "apps_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(1, "attach_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(2, "bookmarks_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(3, "bullets_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(4, "calendar_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(5, "chartareaset_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(6, "conditionalformatting_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(7, "currencies_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(8, "customization_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(9, "customizeform_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(10, "datarelation_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(11, "datasource_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(12, "developertools_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(13, "edititem_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(14, "editproduct_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(15, "email_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(16, "export_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(17, "help_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(18, "home_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(19, "images_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(20, "importdatabase_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(21, "info_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(22, "insertpageheader_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(23, "labeledget_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(24, "labeledset_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(25, "lastpage_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(26, "listeditorappearancegroup_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(27, "manybooks_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(28, "mappinggroup_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(29, "marker_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(30, "multigroup_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(31, "multirow_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(32, "nextpage_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(33, "office2013_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(34, "open_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(35, "pageheader_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(36, "pagenumber_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(37, "prevpage_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(38, "print_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(39, "process_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(40, "programmer2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(41, "properties_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(42, "reports_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(43, "sampledonators_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(44, "scrolllock1_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(45, "search_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(46, "settings_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(47, "setup_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(48, "singlegroup_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(49, "singlerow_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(50, "sort_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(51, "spellcheckingdrawfocusrectangle_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(52, "spellcheckingshowmisspelledwordsinlistboxcontrol_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(53, "spellcheckingunderlinemisspelledwords_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(54, "support_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(55, "table_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(56, "unitlabellocation_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(57, "useallfields_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(58, "usedefaultlooknfeel_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(59, "user_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(60, "viewcodes_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(61, "words_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(62, "zoom_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(63, "add_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(64, "autosum_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(65, "bold_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(66, "borderallside_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(67, "borderbottom_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(68, "borderbottomdouble_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(69, "bordercenter_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(70, "borderdiagonaldown_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(71, "borderdiagonalup_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(72, "borderinside_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(73, "borderinsidehorizontal_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(74, "borderinsidevertical_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(75, "borderleft_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(76, "borderoutside_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(77, "borderright_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(78, "bordersthick_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(79, "borderstop_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(80, "clearall_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(81, "clearformats_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(82, "copy_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(83, "copystyle_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(84, "cut_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(85, "decreaseindent_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(86, "delete_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(87, "deletearrow_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(88, "deletecellsdialog_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(89, "deletecellsleft_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(90, "deletecellsup_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(91, "deletecolumns_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(92, "deleterows_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(93, "deletetable_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(94, "delimited_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(95, "edit_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(96, "erasetable_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(97, "find_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(98, "fontsize_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(99, "format_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(100, "increaseindent_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(101, "indentfirstrowindent_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(102, "indentleftindent_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(103, "italic_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(104, "linecolor_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(105, "linespacing_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(106, "mergecells_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(107, "mergecellsacross_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(108, "mergecellshorizontally_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(109, "mergecellsvertically_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(110, "numbering_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(111, "object_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(112, "paste_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(113, "pastespecial_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(114, "percentstyle_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(115, "print2_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(116, "printmultiplepages_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(117, "printonebutton_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(118, "printpreview_16-,x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(119, "redo_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(120, "refresh_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(121, "remove_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(122, "replace_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(123, "reset_16x16.png");
            this.sharedImageCollection1.ParentControl = this;
            // 
            // SDM_Form
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1484, 1039);
            this.Controls.Add(this.ALLTABLES);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl2);
            this.DoubleBuffered = true;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SDM_Form.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(3840, 2160);
            this.MinimumSize = new System.Drawing.Size(1022, 734);
            this.Name = "SDM_Form";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VALRALIO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SDM_Form_FormClosing);
            this.Load += new System.EventHandler(this.SDM_Form_Load);
            this.Shown += new System.EventHandler(this.SDM_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProductManager)).EndInit();
            this.ProductManager.ResumeLayout(false);
            this.InventoryReport.ResumeLayout(false);
            this.InventoryReport.PerformLayout();
            this.ProdTypeTable.ResumeLayout(false);
            this.ProdTypeTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProductType_Tank_System_GC)).EndInit();
            this.ProductType_Tank_System_GC.ResumeLayout(false);
            this.ImageTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit21)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.automaticUpdater1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogGroup)).EndInit();
            this.LogGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            this.ALLTABLES.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            this.tabPageInventoryFindReplace.ResumeLayout(false);
            this.tabPageInventoryFindReplace.PerformLayout();
            this.programSettingsTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DefaultsTab_LayoutControl)).EndInit();
            this.DefaultsTab_LayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsSidePanelGroup)).EndInit();
            this.programSettingsSidePanelGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsMenuGroupControl)).EndInit();
            this.programSettingsMenuGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsNavigationGroup)).EndInit();
            this.programSettingsNavigationGroup.ResumeLayout(false);
            this.programSettingsNavigationGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsMenuLayout)).EndInit();
            this.programSettingsMenuLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsMenuGroupLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inventorySettingsLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.findReplaceSettingsLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dynamicUpdateSettingsLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.circuitCodeSettingsLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoUpdateSettingsLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportToolsSettingsLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.databasesSettingsLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportsSettingsLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsNavigationLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsOptionsLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programSettingsOperationsLayout)).EndInit();
            this.logTab.ResumeLayout(false);
            this.UtilitiesTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

#pragma warning restore 1591
