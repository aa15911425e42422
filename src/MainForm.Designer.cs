namespace StockerMapEditor
{
    partial class MainForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraBars.Docking2010.Views.Tabbed.DockingContainer dockingContainer1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.DockingContainer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.documentGroup1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.DocumentGroup(this.components);
            this.document1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(this.components);
            this.document3 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(this.components);
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelDataEdit = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelUnitList = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelLayout = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelTableEdit = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.documentManager1 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barmenuitemOpenConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barmenuitemSave = new DevExpress.XtraBars.BarButtonItem();
            this.barmenuitemSaveConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barmenuitemExit = new DevExpress.XtraBars.BarButtonItem();
            this.barHeaderItem2 = new DevExpress.XtraBars.BarHeaderItem();
            this.barHeaderItem3 = new DevExpress.XtraBars.BarHeaderItem();
            this.barmenuitemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.menuitemNewConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barmenuitemEditConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barmenuitemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barmenuitemCrane = new DevExpress.XtraBars.BarButtonItem();
            this.barmenuitemPort = new DevExpress.XtraBars.BarButtonItem();
            this.barmenuitemShelf = new DevExpress.XtraBars.BarButtonItem();
            this.barmenuitemLabel = new DevExpress.XtraBars.BarButtonItem();
            this.barmenuitem90 = new DevExpress.XtraBars.BarButtonItem();
            this.barmenuitem180 = new DevExpress.XtraBars.BarButtonItem();
            this.barmenuitem270 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup13 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.documentGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.panelDataEdit.SuspendLayout();
            this.panelUnitList.SuspendLayout();
            this.panelLayout.SuspendLayout();
            this.panelTableEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // documentGroup1
            // 
            this.documentGroup1.Items.AddRange(new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document[] {
            this.document1,
            this.document3});
            // 
            // document1
            // 
            this.document1.Caption = "LAYOUT";
            this.document1.ControlName = "panelLayout";
            this.document1.FloatLocation = new System.Drawing.Point(775, 550);
            this.document1.FloatSize = new System.Drawing.Size(200, 200);
            this.document1.Properties.AllowClose = DevExpress.Utils.DefaultBoolean.False;
            this.document1.Properties.AllowFloat = DevExpress.Utils.DefaultBoolean.True;
            this.document1.Properties.AllowFloatOnDoubleClick = DevExpress.Utils.DefaultBoolean.True;
            // 
            // document3
            // 
            this.document3.Caption = "Table Edit";
            this.document3.ControlName = "panelTableEdit";
            this.document3.FloatLocation = new System.Drawing.Point(822, 532);
            this.document3.FloatSize = new System.Drawing.Size(200, 200);
            this.document3.Properties.AllowClose = DevExpress.Utils.DefaultBoolean.False;
            this.document3.Properties.AllowFloat = DevExpress.Utils.DefaultBoolean.True;
            this.document3.Properties.AllowFloatOnDoubleClick = DevExpress.Utils.DefaultBoolean.True;
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.MenuManager = this.barManager1;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelDataEdit,
            this.panelUnitList,
            this.panelLayout,
            this.panelTableEdit});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl"});
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 18;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1090, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 654);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1090, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 654);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1090, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 654);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Controls.Add(this.controlContainer3);
            this.panelDataEdit.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelDataEdit.ID = new System.Guid("62e95c62-77de-4e30-b37e-04136ccec910");
            this.panelDataEdit.Location = new System.Drawing.Point(890, 131);
            this.panelDataEdit.Name = "panelDataEdit";
            this.panelDataEdit.Options.ShowCloseButton = false;
            this.panelDataEdit.OriginalSize = new System.Drawing.Size(200, 246);
            this.panelDataEdit.Size = new System.Drawing.Size(200, 523);
            this.panelDataEdit.Text = "Data Edit";
            // 
            // controlContainer3
            // 
            this.controlContainer3.Location = new System.Drawing.Point(5, 23);
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(191, 496);
            this.controlContainer3.TabIndex = 0;
            // 
            // panelUnitList
            // 
            this.panelUnitList.Controls.Add(this.dockPanel1_Container);
            this.panelUnitList.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelUnitList.ID = new System.Guid("403c0239-7c4c-4e70-8ca4-a8322f17ecb6");
            this.panelUnitList.Location = new System.Drawing.Point(0, 131);
            this.panelUnitList.Name = "panelUnitList";
            this.panelUnitList.Options.ShowCloseButton = false;
            this.panelUnitList.OriginalSize = new System.Drawing.Size(200, 200);
            this.panelUnitList.Size = new System.Drawing.Size(200, 523);
            this.panelUnitList.TabText = "List";
            this.panelUnitList.Text = "List";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(191, 496);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // panelLayout
            // 
            this.panelLayout.Controls.Add(this.controlContainer2);
            this.panelLayout.DockedAsTabbedDocument = true;
            this.panelLayout.FloatLocation = new System.Drawing.Point(775, 550);
            this.panelLayout.ID = new System.Guid("0cf4407f-4c9c-4968-b2d1-0d2331352d90");
            this.panelLayout.ImageOptions.ImageUri.Uri = "SendBackward;Size16x16";
            this.panelLayout.Name = "panelLayout";
            this.panelLayout.Options.ShowCloseButton = false;
            this.panelLayout.OriginalSize = new System.Drawing.Size(200, 200);
            this.panelLayout.SavedIndex = 2;
            this.panelLayout.SavedMdiDocument = true;
            this.panelLayout.Text = "LAYOUT";
            // 
            // controlContainer2
            // 
            this.controlContainer2.Location = new System.Drawing.Point(0, 0);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(684, 494);
            this.controlContainer2.TabIndex = 0;
            // 
            // panelTableEdit
            // 
            this.panelTableEdit.Controls.Add(this.controlContainer1);
            this.panelTableEdit.DockedAsTabbedDocument = true;
            this.panelTableEdit.FloatLocation = new System.Drawing.Point(822, 532);
            this.panelTableEdit.ID = new System.Guid("32370766-f492-4d0c-a172-422807f6efc9");
            this.panelTableEdit.Name = "panelTableEdit";
            this.panelTableEdit.Options.ShowCloseButton = false;
            this.panelTableEdit.OriginalSize = new System.Drawing.Size(200, 200);
            this.panelTableEdit.SavedIndex = 3;
            this.panelTableEdit.SavedMdiDocument = true;
            this.panelTableEdit.Text = "Table Edit";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(0, 0);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(684, 494);
            this.controlContainer1.TabIndex = 0;
            // 
            // documentManager1
            // 
            this.documentManager1.ContainerControl = this;
            this.documentManager1.View = this.tabbedView1;
            this.documentManager1.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView1});
            // 
            // tabbedView1
            // 
            this.tabbedView1.DocumentGroups.AddRange(new DevExpress.XtraBars.Docking2010.Views.Tabbed.DocumentGroup[] {
            this.documentGroup1});
            this.tabbedView1.Documents.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseDocument[] {
            this.document1,
            this.document3});
            dockingContainer1.Element = this.documentGroup1;
            this.tabbedView1.RootContainer.Nodes.AddRange(new DevExpress.XtraBars.Docking2010.Views.Tabbed.DockingContainer[] {
            dockingContainer1});
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.ribbonControl1.SearchEditItem,
            this.barmenuitemOpenConfig,
            this.barmenuitemSave,
            this.barmenuitemSaveConfig,
            this.barmenuitemExit,
            this.barHeaderItem2,
            this.barHeaderItem3,
            this.barmenuitemOpen,
            this.menuitemNewConfig,
            this.barmenuitemEditConfig,
            this.barmenuitemRefresh,
            this.barmenuitemCrane,
            this.barmenuitemPort,
            this.barmenuitemShelf,
            this.barmenuitemLabel,
            this.barmenuitem90,
            this.barmenuitem180,
            this.barmenuitem270});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 17;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1,
            this.ribbonPage2});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbonControl1.Size = new System.Drawing.Size(1090, 131);
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
            // 
            // barmenuitemOpenConfig
            // 
            this.barmenuitemOpenConfig.Caption = "Open Config";
            this.barmenuitemOpenConfig.Id = 1;
            this.barmenuitemOpenConfig.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barmenuitemOpenConfig.ImageOptions.Image")));
            this.barmenuitemOpenConfig.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitemOpenConfig.ImageOptions.LargeImage")));
            this.barmenuitemOpenConfig.Name = "barmenuitemOpenConfig";
            this.barmenuitemOpenConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barmenuitemOpenConfig_ItemClick);
            // 
            // barmenuitemSave
            // 
            this.barmenuitemSave.Caption = "Save";
            this.barmenuitemSave.Id = 2;
            this.barmenuitemSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barmenuitemSave.ImageOptions.Image")));
            this.barmenuitemSave.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitemSave.ImageOptions.LargeImage")));
            this.barmenuitemSave.Name = "barmenuitemSave";
            this.barmenuitemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barmenuitemSave_ItemClick);
            // 
            // barmenuitemSaveConfig
            // 
            this.barmenuitemSaveConfig.Caption = "Save Config";
            this.barmenuitemSaveConfig.Id = 3;
            this.barmenuitemSaveConfig.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barmenuitemSaveConfig.ImageOptions.Image")));
            this.barmenuitemSaveConfig.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitemSaveConfig.ImageOptions.LargeImage")));
            this.barmenuitemSaveConfig.Name = "barmenuitemSaveConfig";
            this.barmenuitemSaveConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barmenuitemSaveConfig_ItemClick);
            // 
            // barmenuitemExit
            // 
            this.barmenuitemExit.Caption = "Exit";
            this.barmenuitemExit.Id = 5;
            this.barmenuitemExit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barmenuitemExit.ImageOptions.Image")));
            this.barmenuitemExit.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitemExit.ImageOptions.LargeImage")));
            this.barmenuitemExit.Name = "barmenuitemExit";
            this.barmenuitemExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barmenuitemExit_ItemClick);
            // 
            // barHeaderItem2
            // 
            this.barHeaderItem2.Caption = "barHeaderItem2";
            this.barHeaderItem2.Id = 7;
            this.barHeaderItem2.Name = "barHeaderItem2";
            // 
            // barHeaderItem3
            // 
            this.barHeaderItem3.Caption = "Open";
            this.barHeaderItem3.Id = 8;
            this.barHeaderItem3.Name = "barHeaderItem3";
            // 
            // barmenuitemOpen
            // 
            this.barmenuitemOpen.Caption = "Open";
            this.barmenuitemOpen.Id = 10;
            this.barmenuitemOpen.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barmenuitemOpen.ImageOptions.Image")));
            this.barmenuitemOpen.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitemOpen.ImageOptions.LargeImage")));
            this.barmenuitemOpen.Name = "barmenuitemOpen";
            this.barmenuitemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barmenuitemOpen_ItemClick);
            // 
            // menuitemNewConfig
            // 
            this.menuitemNewConfig.Caption = "New Config";
            this.menuitemNewConfig.Id = 5;
            this.menuitemNewConfig.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("menuitemNewConfig.ImageOptions.Image")));
            this.menuitemNewConfig.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("menuitemNewConfig.ImageOptions.LargeImage")));
            this.menuitemNewConfig.Name = "menuitemNewConfig";
            this.menuitemNewConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuitemNewConfig_ItemClick);
            // 
            // barmenuitemEditConfig
            // 
            this.barmenuitemEditConfig.Caption = "Edit";
            this.barmenuitemEditConfig.Id = 6;
            this.barmenuitemEditConfig.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barmenuitemEditConfig.ImageOptions.Image")));
            this.barmenuitemEditConfig.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitemEditConfig.ImageOptions.LargeImage")));
            this.barmenuitemEditConfig.Name = "barmenuitemEditConfig";
            this.barmenuitemEditConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barmenuitemEditConfig_ItemClick);
            // 
            // barmenuitemRefresh
            // 
            this.barmenuitemRefresh.Caption = "Refresh";
            this.barmenuitemRefresh.Id = 8;
            this.barmenuitemRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barmenuitemRefresh.ImageOptions.Image")));
            this.barmenuitemRefresh.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitemRefresh.ImageOptions.LargeImage")));
            this.barmenuitemRefresh.Name = "barmenuitemRefresh";
            this.barmenuitemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barmenuitemApply_ItemClick);
            // 
            // barmenuitemCrane
            // 
            this.barmenuitemCrane.Caption = "Crane";
            this.barmenuitemCrane.Id = 10;
            this.barmenuitemCrane.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barmenuitemCrane.ImageOptions.Image")));
            this.barmenuitemCrane.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitemCrane.ImageOptions.LargeImage")));
            this.barmenuitemCrane.Name = "barmenuitemCrane";
            this.barmenuitemCrane.Tag = "1";
            this.barmenuitemCrane.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ControlIndexChange);
            // 
            // barmenuitemPort
            // 
            this.barmenuitemPort.Caption = "Port";
            this.barmenuitemPort.Id = 11;
            this.barmenuitemPort.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barmenuitemPort.ImageOptions.Image")));
            this.barmenuitemPort.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitemPort.ImageOptions.LargeImage")));
            this.barmenuitemPort.Name = "barmenuitemPort";
            this.barmenuitemPort.Tag = "2";
            this.barmenuitemPort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ControlIndexChange);
            // 
            // barmenuitemShelf
            // 
            this.barmenuitemShelf.Caption = "Shelf";
            this.barmenuitemShelf.Id = 12;
            this.barmenuitemShelf.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barmenuitemShelf.ImageOptions.Image")));
            this.barmenuitemShelf.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitemShelf.ImageOptions.LargeImage")));
            this.barmenuitemShelf.Name = "barmenuitemShelf";
            this.barmenuitemShelf.Tag = "3";
            this.barmenuitemShelf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ControlIndexChange);
            // 
            // barmenuitemLabel
            // 
            this.barmenuitemLabel.Caption = "Label";
            this.barmenuitemLabel.Id = 13;
            this.barmenuitemLabel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barmenuitemLabel.ImageOptions.Image")));
            this.barmenuitemLabel.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitemLabel.ImageOptions.LargeImage")));
            this.barmenuitemLabel.Name = "barmenuitemLabel";
            this.barmenuitemLabel.Tag = "4";
            this.barmenuitemLabel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ControlIndexChange);
            // 
            // barmenuitem90
            // 
            this.barmenuitem90.Caption = "90º";
            this.barmenuitem90.Id = 14;
            this.barmenuitem90.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barmenuitem90.ImageOptions.Image")));
            this.barmenuitem90.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitem90.ImageOptions.LargeImage")));
            this.barmenuitem90.Name = "barmenuitem90";
            this.barmenuitem90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barmenuitem90_ItemClick);
            // 
            // barmenuitem180
            // 
            this.barmenuitem180.Caption = "180º";
            this.barmenuitem180.Id = 15;
            this.barmenuitem180.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitem180.ImageOptions.LargeImage")));
            this.barmenuitem180.Name = "barmenuitem180";
            this.barmenuitem180.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barmenuitem180_ItemClick);
            // 
            // barmenuitem270
            // 
            this.barmenuitem270.Caption = "270º";
            this.barmenuitem270.Id = 16;
            this.barmenuitem270.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barmenuitem270.ImageOptions.LargeImage")));
            this.barmenuitem270.Name = "barmenuitem270";
            this.barmenuitem270.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barmenuitem270_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4,
            this.ribbonPageGroup13,
            this.ribbonPageGroup7});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "File";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barmenuitemOpen);
            this.ribbonPageGroup4.ItemLinks.Add(this.barmenuitemSave);
            this.ribbonPageGroup4.ItemLinks.Add(this.barmenuitemRefresh);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "DataBase";
            // 
            // ribbonPageGroup13
            // 
            this.ribbonPageGroup13.ItemLinks.Add(this.menuitemNewConfig);
            this.ribbonPageGroup13.ItemLinks.Add(this.barmenuitemOpenConfig);
            this.ribbonPageGroup13.ItemLinks.Add(this.barmenuitemSaveConfig);
            this.ribbonPageGroup13.ItemLinks.Add(this.barmenuitemEditConfig);
            this.ribbonPageGroup13.Name = "ribbonPageGroup13";
            this.ribbonPageGroup13.Text = "Config";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.barmenuitemExit);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.Text = "Program";
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup8,
            this.ribbonPageGroup1});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Layout";
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.ImageOptions.ImageIndex = 0;
            this.ribbonPageGroup8.ItemLinks.Add(this.barmenuitemCrane);
            this.ribbonPageGroup8.ItemLinks.Add(this.barmenuitemPort);
            this.ribbonPageGroup8.ItemLinks.Add(this.barmenuitemShelf);
            this.ribbonPageGroup8.ItemLinks.Add(this.barmenuitemLabel);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.Text = "Track";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barmenuitem90);
            this.ribbonPageGroup1.ItemLinks.Add(this.barmenuitem180);
            this.ribbonPageGroup1.ItemLinks.Add(this.barmenuitem270);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Rotation";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Label";
            this.barButtonItem1.Id = 13;
            this.barButtonItem1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.Image")));
            this.barButtonItem1.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.LargeImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Tag = "4";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Label";
            this.barButtonItem2.Id = 13;
            this.barButtonItem2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.Image")));
            this.barButtonItem2.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.LargeImage")));
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.Tag = "4";
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1090, 654);
            this.Controls.Add(this.panelUnitList);
            this.Controls.Add(this.panelDataEdit);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "Map Editor";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.documentGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.panelDataEdit.ResumeLayout(false);
            this.panelUnitList.ResumeLayout(false);
            this.panelLayout.ResumeLayout(false);
            this.panelTableEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        public DevExpress.XtraBars.Docking.DockPanel panelUnitList;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        public DevExpress.XtraBars.Docking.DockPanel panelLayout;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager1;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barmenuitemOpenConfig;
        private DevExpress.XtraBars.BarButtonItem barmenuitemSave;
        private DevExpress.XtraBars.BarButtonItem barmenuitemSaveConfig;
        private DevExpress.XtraBars.BarButtonItem barmenuitemExit;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem2;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem3;
        private DevExpress.XtraBars.BarButtonItem barmenuitemOpen;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document1;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarButtonItem menuitemNewConfig;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup13;
        private DevExpress.XtraBars.BarButtonItem barmenuitemEditConfig;
        private DevExpress.XtraBars.BarButtonItem barmenuitemRefresh;
        private DevExpress.XtraBars.BarButtonItem barmenuitemCrane;
        private DevExpress.XtraBars.BarButtonItem barmenuitemPort;
        private DevExpress.XtraBars.BarButtonItem barmenuitemShelf;
        private DevExpress.XtraBars.BarButtonItem barmenuitemLabel;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
        public DevExpress.XtraBars.Docking.DockPanel panelDataEdit;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.DocumentGroup documentGroup1;
        public DevExpress.XtraBars.Docking.DockPanel panelTableEdit;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document3;
        private DevExpress.XtraBars.BarButtonItem barmenuitem90;
        private DevExpress.XtraBars.BarButtonItem barmenuitem180;
        private DevExpress.XtraBars.BarButtonItem barmenuitem270;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
    }
}
