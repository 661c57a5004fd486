using System;
using System.ComponentModel;
using System.Windows.Forms;
using MelteDor.Project;
using MelteDor.Forms.MDIChildren;
using MelteDor.Tools;
using MelteDor.Forms.Dlgs;
using MelteDor.ServerList;

namespace MelteDor.Forms {
    public partial class FMain {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MelteDor.Forms.FMain));
            this.mdiManager = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.rbtnProjectNew = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnProjectOpen = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnProjectSave2Save = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnProjectSave2SaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnExit = new DevExpress.XtraBars.BarButtonItem();
            this.rbCtrl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ilRbSmall = new DevExpress.Utils.ImageCollection(this.components);
            this.barDesignSkins = new DevExpress.XtraBars.BarSubItem();
            this.rbtnDesignBlack = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnDesignBlue = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnDesignLilian = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnDesignCaramel = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnDesignIMaginary = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnDesignAsphalt = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnDesignMoney = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnHelpAbout = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnHelpHelp = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnSettings = new DevExpress.XtraBars.BarButtonItem();
            this.pmSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnSettingReset = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.rbtToolsKU = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnHelpUpdates = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnHelpRegister = new DevExpress.XtraBars.BarButtonItem();
            this.rbtnProjectSave3 = new DevExpress.XtraBars.BarButtonItem();
            this.pmProjectSave = new DevExpress.XtraBars.PopupMenu(this.components);
            this.rbtnHelpFeedback = new DevExpress.XtraBars.BarButtonItem();
            this.barToolsLang = new DevExpress.XtraBars.BarSubItem();
            this.rbtnLangCzech = new DevExpress.XtraBars.BarCheckItem();
            this.rbtnLangEnglish = new DevExpress.XtraBars.BarCheckItem();
            this.rbtToolsWmsServers = new DevExpress.XtraBars.BarButtonItem();
            this.rbtToolsWfsServers = new DevExpress.XtraBars.BarButtonItem();
            this.ilRbLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage4 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpbPlugIns = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbtnStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.pccAppMenu = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.pcAppMenuFileLabels = new DevExpress.XtraEditors.XtraScrollableControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.defLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mdiManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilRbSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmProjectSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilRbLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccAppMenu)).BeginInit();
            this.pccAppMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // mdiManager
            // 
            this.mdiManager.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover;
            this.mdiManager.HeaderButtons = DevExpress.XtraTab.TabButtons.Close;
            this.mdiManager.MdiParent = this;
            this.mdiManager.SelectedPageChanged += new System.EventHandler(this.mdiManager_SelectedPageChanged);
            this.mdiManager.PageAdded += new DevExpress.XtraTabbedMdi.MdiTabPageEventHandler(this.mdiManager_PageAdded);
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.BottomPaneControlContainer = null;
            this.applicationMenu1.ItemLinks.Add(this.rbtnProjectNew);
            this.applicationMenu1.ItemLinks.Add(this.rbtnProjectOpen);
            this.applicationMenu1.ItemLinks.Add(this.rbtnProjectSave2Save);
            this.applicationMenu1.ItemLinks.Add(this.rbtnProjectSave2SaveAs);
            this.applicationMenu1.ItemLinks.Add(this.rbtnExit, true);
            this.applicationMenu1.Name = "applicationMenu1";
            this.applicationMenu1.Ribbon = this.rbCtrl;
            this.applicationMenu1.RightPaneControlContainer = this.pccAppMenu;
            this.applicationMenu1.RightPaneWidth = 300;
            this.applicationMenu1.ShowRightPane = true;
            this.applicationMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.applicationMenu1_BeforePopup);
            // 
            // rbtnProjectNew
            // 
            resources.ApplyResources(this.rbtnProjectNew, "rbtnProjectNew");
            this.rbtnProjectNew.Id = 2;
            this.rbtnProjectNew.ImageIndex = 0;
            this.rbtnProjectNew.LargeImageIndex = 2;
            this.rbtnProjectNew.Name = "rbtnProjectNew";
            this.rbtnProjectNew.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnProjectNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnProjectNew_ItemClick);
            // 
            // rbtnProjectOpen
            // 
            resources.ApplyResources(this.rbtnProjectOpen, "rbtnProjectOpen");
            this.rbtnProjectOpen.Id = 3;
            this.rbtnProjectOpen.ImageIndex = 2;
            this.rbtnProjectOpen.LargeImageIndex = 1;
            this.rbtnProjectOpen.Name = "rbtnProjectOpen";
            this.rbtnProjectOpen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnProjectOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnProjectOpen_ItemClick);
            // 
            // rbtnProjectSave2Save
            // 
            resources.ApplyResources(this.rbtnProjectSave2Save, "rbtnProjectSave2Save");
            this.rbtnProjectSave2Save.Id = 34;
            this.rbtnProjectSave2Save.LargeImageIndex = 0;
            this.rbtnProjectSave2Save.Name = "rbtnProjectSave2Save";
            this.rbtnProjectSave2Save.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnProjectSave2Save_ItemClick);
            // 
            // rbtnProjectSave2SaveAs
            // 
            resources.ApplyResources(this.rbtnProjectSave2SaveAs, "rbtnProjectSave2SaveAs");
            this.rbtnProjectSave2SaveAs.Id = 35;
            this.rbtnProjectSave2SaveAs.LargeImageIndex = 0;
            this.rbtnProjectSave2SaveAs.Name = "rbtnProjectSave2SaveAs";
            this.rbtnProjectSave2SaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnProjectSave2SaveAs_ItemClick);
            // 
            // rbtnExit
            // 
            resources.ApplyResources(this.rbtnExit, "rbtnExit");
            this.rbtnExit.Id = 55;
            this.rbtnExit.LargeImageIndex = 9;
            this.rbtnExit.Name = "rbtnExit";
            this.rbtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnExit_ItemClick);
            // 
            // rbCtrl
            // 
            this.rbCtrl.ApplicationButtonDropDownControl = this.applicationMenu1;
            this.rbCtrl.ApplicationIcon = MelteDor.Properties.Resources._32x32sym_center;
            this.rbCtrl.Images = this.ilRbSmall;
            this.rbCtrl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.rbtnProjectNew,
            this.rbtnProjectOpen,
            this.barDesignSkins,
            this.rbtnDesignBlack,
            this.rbtnDesignBlue,
            this.rbtnDesignLilian,
            this.rbtnDesignCaramel,
            this.rbtnDesignIMaginary,
            this.rbtnDesignAsphalt,
            this.rbtnDesignMoney,
            this.rbtnHelpAbout,
            this.rbtnHelpHelp,
            this.rbtnSettings,
            this.barButtonItem5,
            this.rbtnProjectSave2Save,
            this.rbtnProjectSave2SaveAs,
            this.rbtToolsKU,
            this.rbtnHelpUpdates,
            this.rbtnHelpRegister,
            this.rbtnProjectSave3,
            this.rbtnHelpFeedback,
            this.rbtnExit,
            this.barToolsLang,
            this.rbtnLangCzech,
            this.rbtnLangEnglish,
            this.rbtToolsWmsServers,
            this.rbtToolsWfsServers,
            this.rbtnSettingReset});
            this.rbCtrl.LargeImages = this.ilRbLarge;
            resources.ApplyResources(this.rbCtrl, "rbCtrl");
            this.rbCtrl.MaxItemId = 66;
            this.rbCtrl.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
            this.rbCtrl.Name = "rbCtrl";
            this.rbCtrl.PageHeaderItemLinks.Add(this.rbtToolsKU);
            this.rbCtrl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1,
            this.ribbonPage4,
            this.ribbonPage2,
            this.ribbonPage3});
            this.rbCtrl.SelectedPage = this.ribbonPage2;
            this.rbCtrl.StatusBar = this.rbtnStatusBar;
            this.rbCtrl.Toolbar.ItemLinks.Add(this.rbtnProjectNew);
            this.rbCtrl.Toolbar.ItemLinks.Add(this.rbtnProjectOpen);
            this.rbCtrl.Toolbar.ItemLinks.Add(this.rbtnProjectSave3);
            this.rbCtrl.Merge += new DevExpress.XtraBars.Ribbon.RibbonMergeEventHandler(this.rbCtrl_Merge);
            // 
            // ilRbSmall
            // 
            this.ilRbSmall.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilRbSmall.ImageStream")));
            this.ilRbSmall.Images.SetKeyName(3, "helpdoc.ico");
            // 
            // barDesignSkins
            // 
            resources.ApplyResources(this.barDesignSkins, "barDesignSkins");
            this.barDesignSkins.Id = 12;
            this.barDesignSkins.LargeImageIndex = 6;
            this.barDesignSkins.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnDesignBlack),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnDesignBlue),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnDesignLilian),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnDesignCaramel),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnDesignIMaginary),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnDesignAsphalt),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnDesignMoney)});
            this.barDesignSkins.Name = "barDesignSkins";
            this.barDesignSkins.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barDesignSkins.Popup += new System.EventHandler(this.barDesignSkins_Popup);
            // 
            // rbtnDesignBlack
            // 
            resources.ApplyResources(this.rbtnDesignBlack, "rbtnDesignBlack");
            this.rbtnDesignBlack.Id = 20;
            this.rbtnDesignBlack.Name = "rbtnDesignBlack";
            this.rbtnDesignBlack.Tag = "Black";
            this.rbtnDesignBlack.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDesign_CheckedChanged);
            // 
            // rbtnDesignBlue
            // 
            resources.ApplyResources(this.rbtnDesignBlue, "rbtnDesignBlue");
            this.rbtnDesignBlue.Id = 21;
            this.rbtnDesignBlue.Name = "rbtnDesignBlue";
            this.rbtnDesignBlue.Tag = "Blue";
            this.rbtnDesignBlue.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDesign_CheckedChanged);
            // 
            // rbtnDesignLilian
            // 
            resources.ApplyResources(this.rbtnDesignLilian, "rbtnDesignLilian");
            this.rbtnDesignLilian.Id = 22;
            this.rbtnDesignLilian.Name = "rbtnDesignLilian";
            this.rbtnDesignLilian.Tag = "Lilian";
            this.rbtnDesignLilian.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDesign_CheckedChanged);
            // 
            // rbtnDesignCaramel
            // 
            resources.ApplyResources(this.rbtnDesignCaramel, "rbtnDesignCaramel");
            this.rbtnDesignCaramel.Id = 23;
            this.rbtnDesignCaramel.Name = "rbtnDesignCaramel";
            this.rbtnDesignCaramel.Tag = "Caramel";
            this.rbtnDesignCaramel.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDesign_CheckedChanged);
            // 
            // rbtnDesignIMaginary
            // 
            resources.ApplyResources(this.rbtnDesignIMaginary, "rbtnDesignIMaginary");
            this.rbtnDesignIMaginary.Id = 24;
            this.rbtnDesignIMaginary.Name = "rbtnDesignIMaginary";
            this.rbtnDesignIMaginary.Tag = "iMaginary";
            this.rbtnDesignIMaginary.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDesign_CheckedChanged);
            // 
            // rbtnDesignAsphalt
            // 
            resources.ApplyResources(this.rbtnDesignAsphalt, "rbtnDesignAsphalt");
            this.rbtnDesignAsphalt.Id = 25;
            this.rbtnDesignAsphalt.Name = "rbtnDesignAsphalt";
            this.rbtnDesignAsphalt.Tag = "The Asphalt World";
            this.rbtnDesignAsphalt.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDesign_CheckedChanged);
            // 
            // rbtnDesignMoney
            // 
            resources.ApplyResources(this.rbtnDesignMoney, "rbtnDesignMoney");
            this.rbtnDesignMoney.Id = 27;
            this.rbtnDesignMoney.Name = "rbtnDesignMoney";
            this.rbtnDesignMoney.Tag = "Money Twins";
            this.rbtnDesignMoney.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDesign_CheckedChanged);
            // 
            // rbtnHelpAbout
            // 
            resources.ApplyResources(this.rbtnHelpAbout, "rbtnHelpAbout");
            this.rbtnHelpAbout.Id = 28;
            this.rbtnHelpAbout.LargeImageIndex = 5;
            this.rbtnHelpAbout.Name = "rbtnHelpAbout";
            this.rbtnHelpAbout.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnHelpAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnHelpAbout_ItemClick);
            // 
            // rbtnHelpHelp
            // 
            resources.ApplyResources(this.rbtnHelpHelp, "rbtnHelpHelp");
            this.rbtnHelpHelp.Id = 29;
            this.rbtnHelpHelp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.rbtnHelpHelp.LargeImageIndex = 4;
            this.rbtnHelpHelp.Name = "rbtnHelpHelp";
            this.rbtnHelpHelp.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.rbtnHelpHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnHelpHelp_ItemClick);
            // 
            // rbtnSettings
            // 
            this.rbtnSettings.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.rbtnSettings, "rbtnSettings");
            this.rbtnSettings.DropDownControl = this.pmSettings;
            this.rbtnSettings.Id = 30;
            this.rbtnSettings.LargeImageIndex = 3;
            this.rbtnSettings.Name = "rbtnSettings";
            this.rbtnSettings.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSettings_ItemClick);
            // 
            // pmSettings
            // 
            this.pmSettings.ItemLinks.Add(this.rbtnSettingReset);
            this.pmSettings.ItemLinks.Add(this.rbtnSettingReset);
            this.pmSettings.Name = "pmSettings";
            this.pmSettings.Ribbon = this.rbCtrl;
            // 
            // rbtnSettingReset
            // 
            resources.ApplyResources(this.rbtnSettingReset, "rbtnSettingReset");
            this.rbtnSettingReset.Id = 64;
            this.rbtnSettingReset.Name = "rbtnSettingReset";
            this.rbtnSettingReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnSettingReset_ItemClick);
            // 
            // barButtonItem5
            // 
            resources.ApplyResources(this.barButtonItem5, "barButtonItem5");
            this.barButtonItem5.Id = 32;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // rbtToolsKU
            // 
            resources.ApplyResources(this.rbtToolsKU, "rbtToolsKU");
            this.rbtToolsKU.Id = 36;
            this.rbtToolsKU.ImageIndex = 3;
            this.rbtToolsKU.LargeImageIndex = 5;
            this.rbtToolsKU.Name = "rbtToolsKU";
            this.rbtToolsKU.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtToolsKU.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtToolsKU_ItemClick);
            // 
            // rbtnHelpUpdates
            // 
            resources.ApplyResources(this.rbtnHelpUpdates, "rbtnHelpUpdates");
            this.rbtnHelpUpdates.Id = 37;
            this.rbtnHelpUpdates.LargeImageIndex = 3;
            this.rbtnHelpUpdates.Name = "rbtnHelpUpdates";
            this.rbtnHelpUpdates.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnHelpUpdates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnHelpUpdates_ItemClick);
            // 
            // rbtnHelpRegister
            // 
            resources.ApplyResources(this.rbtnHelpRegister, "rbtnHelpRegister");
            this.rbtnHelpRegister.Id = 38;
            this.rbtnHelpRegister.LargeImageIndex = 7;
            this.rbtnHelpRegister.Name = "rbtnHelpRegister";
            this.rbtnHelpRegister.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnHelpRegister.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnHelpRegister_ItemClick);
            // 
            // rbtnProjectSave3
            // 
            this.rbtnProjectSave3.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.rbtnProjectSave3, "rbtnProjectSave3");
            this.rbtnProjectSave3.DropDownControl = this.pmProjectSave;
            this.rbtnProjectSave3.Id = 47;
            this.rbtnProjectSave3.ImageIndex = 1;
            this.rbtnProjectSave3.LargeImageIndex = 0;
            this.rbtnProjectSave3.Name = "rbtnProjectSave3";
            this.rbtnProjectSave3.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnProjectSave3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnProjectSave3_ItemClick);
            // 
            // pmProjectSave
            // 
            this.pmProjectSave.Name = "pmProjectSave";
            this.pmProjectSave.Ribbon = this.rbCtrl;
            // 
            // rbtnHelpFeedback
            // 
            resources.ApplyResources(this.rbtnHelpFeedback, "rbtnHelpFeedback");
            this.rbtnHelpFeedback.Id = 48;
            this.rbtnHelpFeedback.LargeImageIndex = 8;
            this.rbtnHelpFeedback.Name = "rbtnHelpFeedback";
            this.rbtnHelpFeedback.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtnHelpFeedback.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnHelpFeedback_ItemClick);
            // 
            // barToolsLang
            // 
            resources.ApplyResources(this.barToolsLang, "barToolsLang");
            this.barToolsLang.Id = 58;
            this.barToolsLang.LargeImageIndex = 10;
            this.barToolsLang.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnLangCzech),
            new DevExpress.XtraBars.LinkPersistInfo(this.rbtnLangEnglish)});
            this.barToolsLang.Name = "barToolsLang";
            this.barToolsLang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barToolsLang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barToolsLang_ItemClick);
            // 
            // rbtnLangCzech
            // 
            resources.ApplyResources(this.rbtnLangCzech, "rbtnLangCzech");
            this.rbtnLangCzech.Id = 60;
            this.rbtnLangCzech.Name = "rbtnLangCzech";
            this.rbtnLangCzech.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLangCzech_ItemClick);
            this.rbtnLangCzech.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLangCzech_CheckedChanged);
            // 
            // rbtnLangEnglish
            // 
            resources.ApplyResources(this.rbtnLangEnglish, "rbtnLangEnglish");
            this.rbtnLangEnglish.Id = 61;
            this.rbtnLangEnglish.Name = "rbtnLangEnglish";
            this.rbtnLangEnglish.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLangEnglish_ItemClick);
            this.rbtnLangEnglish.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnLangEnglish_CheckedChanged);
            // 
            // rbtToolsWmsServers
            // 
            resources.ApplyResources(this.rbtToolsWmsServers, "rbtToolsWmsServers");
            this.rbtToolsWmsServers.Id = 62;
            this.rbtToolsWmsServers.LargeImageIndex = 11;
            this.rbtToolsWmsServers.Name = "rbtToolsWmsServers";
            this.rbtToolsWmsServers.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.rbtToolsWmsServers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtToolsWmsServers_ItemClick);
            // 
            // rbtToolsWfsServers
            // 
            resources.ApplyResources(this.rbtToolsWfsServers, "rbtToolsWfsServers");
            this.rbtToolsWfsServers.Id = 63;
            this.rbtToolsWfsServers.LargeImageIndex = 11;
            this.rbtToolsWfsServers.Name = "rbtToolsWfsServers";
            this.rbtToolsWfsServers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtToolsWfsServers_ItemClick);
            // 
            // ilRbLarge
            // 
            resources.ApplyResources(this.ilRbLarge, "ilRbLarge");
            this.ilRbLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilRbLarge.ImageStream")));
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            resources.ApplyResources(this.ribbonPage1, "ribbonPage1");
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.rbtnProjectNew);
            this.ribbonPageGroup1.ItemLinks.Add(this.rbtnProjectOpen);
            this.ribbonPageGroup1.ItemLinks.Add(this.rbtnProjectSave3, true);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            // 
            // ribbonPage4
            // 
            this.ribbonPage4.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4,
            this.rpbPlugIns});
            this.ribbonPage4.Name = "ribbonPage4";
            resources.ApplyResources(this.ribbonPage4, "ribbonPage4");
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.rbtToolsKU);
            this.ribbonPageGroup4.ItemLinks.Add(this.rbtToolsWmsServers);
            this.ribbonPageGroup4.ItemLinks.Add(this.rbtToolsWfsServers);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup4, "ribbonPageGroup4");
            // 
            // rpbPlugIns
            // 
            this.rpbPlugIns.Name = "rpbPlugIns";
            this.rpbPlugIns.ShowCaptionButton = false;
            resources.ApplyResources(this.rpbPlugIns, "rpbPlugIns");
            this.rpbPlugIns.Visible = false;
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup2});
            this.ribbonPage2.Name = "ribbonPage2";
            resources.ApplyResources(this.ribbonPage2, "ribbonPage2");
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barDesignSkins);
            this.ribbonPageGroup2.ItemLinks.Add(this.rbtnSettings);
            this.ribbonPageGroup2.ItemLinks.Add(this.barToolsLang);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
            // 
            // ribbonPage3
            // 
            this.ribbonPage3.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup5,
            this.ribbonPageGroup3});
            this.ribbonPage3.Name = "ribbonPage3";
            resources.ApplyResources(this.ribbonPage3, "ribbonPage3");
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.rbtnHelpUpdates);
            this.ribbonPageGroup5.ItemLinks.Add(this.rbtnHelpFeedback);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup5, "ribbonPageGroup5");
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.rbtnHelpRegister);
            this.ribbonPageGroup3.ItemLinks.Add(this.rbtnHelpAbout, true);
            this.ribbonPageGroup3.ItemLinks.Add(this.rbtnHelpHelp);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup3, "ribbonPageGroup3");
            // 
            // rbtnStatusBar
            // 
            resources.ApplyResources(this.rbtnStatusBar, "rbtnStatusBar");
            this.rbtnStatusBar.Name = "rbtnStatusBar";
            this.rbtnStatusBar.Ribbon = this.rbCtrl;
            // 
            // pccAppMenu
            // 
            this.pccAppMenu.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pccAppMenu.Controls.Add(this.pcAppMenuFileLabels);
            this.pccAppMenu.Controls.Add(this.labelControl1);
            this.pccAppMenu.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.pccAppMenu, "pccAppMenu");
            this.pccAppMenu.Name = "pccAppMenu";
            // 
            // pcAppMenuFileLabels
            // 
            resources.ApplyResources(this.pcAppMenuFileLabels, "pcAppMenuFileLabels");
            this.pcAppMenuFileLabels.Name = "pcAppMenuFileLabels";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // defLookAndFeel
            // 
            this.defLookAndFeel.LookAndFeel.SkinName = "Black";
            // 
            // FMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pccAppMenu);
            this.Controls.Add(this.rbtnStatusBar);
            this.Controls.Add(this.rbCtrl);
            this.IsMdiContainer = true;
            this.Name = "FMain";
            this.Ribbon = this.rbCtrl;
            this.StatusBar = this.rbtnStatusBar;
            this.Load += new System.EventHandler(this.FMain_Load);
            this.ResizeBegin += new System.EventHandler(this.FMain_ResizeBegin);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FMain_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.FMain_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.mdiManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilRbSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmProjectSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilRbLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccAppMenu)).EndInit();
            this.pccAppMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Controls
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager mdiManager;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defLookAndFeel;
        private DevExpress.Utils.ImageCollection ilRbLarge;
        internal DevExpress.XtraBars.Ribbon.RibbonStatusBar rbtnStatusBar;
        private DevExpress.XtraBars.PopupMenu pmProjectSave;
        private DevExpress.Utils.ImageCollection ilRbSmall;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
        private DevExpress.XtraBars.PopupMenu pmSettings;
        private DevExpress.XtraBars.PopupControlContainer pccAppMenu;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.XtraScrollableControl pcAppMenuFileLabels;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        public DevExpress.XtraBars.Ribbon.RibbonControl rbCtrl;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem rbtnProjectNew;
        private DevExpress.XtraBars.BarButtonItem rbtnProjectOpen;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpbPlugIns;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarSubItem barDesignSkins;
        private DevExpress.XtraBars.BarCheckItem rbtnDesignBlack;
        private DevExpress.XtraBars.BarCheckItem rbtnDesignBlue;
        private DevExpress.XtraBars.BarCheckItem rbtnDesignLilian;
        private DevExpress.XtraBars.BarCheckItem rbtnDesignCaramel;
        private DevExpress.XtraBars.BarCheckItem rbtnDesignIMaginary;
        private DevExpress.XtraBars.BarCheckItem rbtnDesignAsphalt;
        private DevExpress.XtraBars.BarCheckItem rbtnDesignMoney;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem rbtnHelpAbout;
        private DevExpress.XtraBars.BarButtonItem rbtnHelpHelp;
        private DevExpress.XtraBars.BarButtonItem rbtnSettings;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem rbtnProjectSave2Save;
        private DevExpress.XtraBars.BarButtonItem rbtnProjectSave2SaveAs;
        private DevExpress.XtraBars.BarButtonItem rbtToolsKU;
        private DevExpress.XtraBars.BarButtonItem rbtnHelpUpdates;
        private DevExpress.XtraBars.BarButtonItem rbtnHelpRegister;
        private DevExpress.XtraBars.BarButtonItem rbtnProjectSave3;
        private DevExpress.XtraBars.BarButtonItem rbtnHelpFeedback;
        private DevExpress.XtraBars.BarButtonItem rbtnExit;
        private DevExpress.XtraBars.BarSubItem barToolsLang;
        private DevExpress.XtraBars.BarCheckItem rbtnLangCzech;
        private DevExpress.XtraBars.BarCheckItem rbtnLangEnglish;
        private DevExpress.XtraBars.BarButtonItem rbtToolsWmsServers;
        private DevExpress.XtraBars.BarButtonItem rbtToolsWfsServers;
        private DevExpress.XtraBars.BarButtonItem rbtnSettingReset;

        #endregion


    }
}
