/*
 * Main ribbon window that hosts tabbed MDI children: one start page and a map window per opened
 * project. The constructor restores the window position, applies the stored skin, hides items
 * based on program flags and adds a ribbon button for each non-project module. Load shows the
 * start page and then opens any command-line argument ending in .xgp. New and open commands create
 * FMDIMap children through LoadChild, and save commands go to the active FMDIMap. Ribbon merging,
 * resizing and settings changes are passed on to map children, and the application menu's right
 * pane is rebuilt from the recent-project list each time it opens.
 */
using System;
using static VeldaZa.Logger.Log;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using MelteDor.Project;
using DevExpress.Skins;
using System.Diagnostics;
using System.IO;
using MelteDor.Tools;
using MelteDor.Forms.MDIChildren;
using DevExpress.XtraTab;
using MelteDor.Forms.Dlgs;
using VeldaZa.Tools;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using MelteDor.Controls;
using DevExpress.XtraTabbedMdi;
using MelteDor.Properties;
using System.Collections.Generic;
using VectorCanvas;
using MelteDor.ServerList;
using ValvaTo.Modules;
using ValvaTo.Project;
using ValvaTo.Forms;
using ValvaTo.Tools;
using ValvaTo.Registration;
using Messages = MelteDor.Tools.Messages;
using ResourceTexts = MelteDor.Properties.ResourceTexts;

namespace MelteDor.Forms {

    public partial class FMain : RibbonForm {

        /// <summary>
        /// HideSplash closes and disposes this dialog only when it is non-null.
        /// </summary>
        public Dlgs.FSplash m_splashDlg;
        /// <summary>
        /// Read from the persisted program settings on every access; SetSkin writes the same
        /// setting, so the value survives restarts.
        /// </summary>
        internal string SkinName => ProgramSettings.This.SkinName;

        public void ShowSplash() {
        }

        /// <summary>
        /// Called from FMain_Load after the start page has been shown.
        /// </summary>
        public void HideSplash() {
            if (m_splashDlg != null)
            {
                m_splashDlg.Close();
                m_splashDlg.Dispose();
            }
        }

        /// <summary>
        /// InitializeComponent must run before anything here, because every later step touches
        /// designer-created controls.
        /// </summary>
        public FMain() {
            ShowSplash();
            InitializeComponent();
            
            ProgramCore.This.Setting.LoadFormPosition(this);

            Text = ProgramCore.This.ProgramTitle;

            // The designer sets "Black" as the default skin, and it is replaced only when a
            // non-empty skin name was stored.
            if (!string.IsNullOrEmpty(SkinName)) {
                defLookAndFeel.LookAndFeel.SkinName = SkinName;
            }

            //Init menu         
            rbCtrl.SelectedPage = ribbonPage1;

            // The KU tool button appears only when that module is enabled.
            rbtToolsKU.Visibility = ProgramCore.This.ModuleKUEnabled ? BarItemVisibility.Always : BarItemVisibility.Never;
            
            // The registration button is hidden in FreeViewerCz mode.
            rbtnHelpRegister.Visibility = ProgramCore.This.ProgramMode == ProgramCore.EProgramMode.FreeViewerCz ? BarItemVisibility.Never : BarItemVisibility.Always;

            InitModules();
        }

        /// <summary>
        /// Each module factory that is not flagged ProjectModule gets a large button in rpbPlugIns.
        /// The designer hides that group, and it becomes visible only once at least one such button
        /// is added, so with no such modules it stays hidden.
        /// </summary>
        private void InitModules() {
            BarButtonItem moduleFormItem;

            foreach (IModuleFactory module in ModuleProviderFactory.This.GetModuleFactoryList()) {
                if (module.ProjectModule) {
                    continue;
                }

                moduleFormItem = new BarButtonItem();
                rbCtrl.Items.Add(moduleFormItem);

                moduleFormItem.Caption = module.Name;
                moduleFormItem.RibbonStyle = RibbonItemStyles.Large;
                moduleFormItem.Tag = module;
                moduleFormItem.ItemClick += rbtnModule_ItemClick;

                // A module icon is appended to ilRbLarge and its index is Count - 1; for example,
                // if the collection held 12 images, the new icon lands at index 12.
                if (module.Icon != null) {
                    ilRbLarge.AddImage(module.Icon);
                    moduleFormItem.LargeImageIndex = ilRbLarge.Images.Count - 1;
                }

                rpbPlugIns.ItemLinks.Add(moduleFormItem);
                rpbPlugIns.Visible = true;
            }
        }

        /// <summary>
        /// The Tag is the factory stored by InitModules; items with any other Tag are ignored. The
        /// wizard's result flag is not read afterwards.
        /// </summary>
        private void rbtnModule_ItemClick(object sender, ItemClickEventArgs e) {
            if (!(e.Item.Tag is IModuleFactory module)) {
                return;
            }

            bool wizardResult = false;
            module.RunWizard(this, null, null, null, SkinName, ref wizardResult, null);
        }

        /// <summary>
        /// Uses the header of the default template when one exists and loads, and otherwise falls
        /// back to a fresh project with the localized "new" name. Dirty is set before the map
        /// window receives the project.
        /// </summary>
        internal void CreateProject() {
            Project.Project project = null;

            if (Project.Project.ExistsDefaultTemplate) {
                project = ProjectParser.LoadHeader(Project.Project.DefaultTemplatePath);
            }

            if (project == null) {
                project = new Project.Project(ResourceTexts.proj_new);
            }

            project.Dirty = true;
            OpenProjectChildForm(project);
        }

        /// <summary>
        /// A missing file produces an error message that contains the path instead of an empty map
        /// window.
        /// </summary>
        internal void OpenProject(string projectPath) {
            if (File.Exists(projectPath)) {
                OpenProjectChildForm(projectPath);
            } else {
                Messages.ShowError(this, string.Format(ResourceTexts.err_file_not_found, projectPath));
            }
        }

        /// <summary>
        /// The path overload leaves loading to FMDIMap through ProjectPath, while the overload
        /// below passes an already built project object.
        /// </summary>
        private void OpenProjectChildForm(string projectPath) {
            FMDIMap childMap = new FMDIMap(this);
            childMap.ProjectPath = projectPath;
            LoadChild(childMap);
        }

        private void OpenProjectChildForm(Project.Project project)
        {
            FMDIMap childMap = new FMDIMap(this);
            childMap.Project = project;
            LoadChild(childMap);
        }

        /// <summary>
        /// A null result means the selection was cancelled; otherwise the object's ToString is used
        /// as the project path.
        /// </summary>
        public void OpenProject() {
            object s = ProjectFactory.This.SelectDataSourceGui();
            if (s != null) {
                OpenProject(s.ToString());
            }
        }

        private void mnuFileOpenProject_Click(object sender, EventArgs e) {
            OpenProject();         
        }

        private void mnuFileExit_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Saves the window position and the quick-access toolbar layout to rb.xml in the settings
        /// folder.
        /// </summary>
        private void FMain_FormClosing(object sender, FormClosingEventArgs e) {
            ProgramCore.This.Setting.SaveFormPosition(this);

            rbCtrl.Toolbar.SaveLayoutToXml(Path.Combine(VeldaZa.Tools.Tools.getSettingsFolder(), "rb.xml"));
        }

        public FMDIStart MdiChildStart { 
            get { return m_mdiChildStart; }
            set { m_mdiChildStart = value; }
        }

        private FMDIStart m_mdiChildStart;

        /// <summary>
        /// m_mdiChildStart is assigned before LoadChild, because showing the form can raise
        /// mdiManager_SelectedPageChanged, which calls Init on this field.
        /// </summary>
        private void FMain_Load(object sender, EventArgs e) {
            m_mdiChildStart = new FMDIStart(this);
            LoadChild(m_mdiChildStart);

            HideSplash();

            var args = Environment.GetCommandLineArgs();
            // Each matching argument opens its own map window. The suffix test ignores case, so
            // "A.XGP" matches too.
            foreach (var arg in args)
            {
                if (arg.EndsWith(".xgp", StringComparison.OrdinalIgnoreCase))
                {
                    OpenProject(arg);
                }
            }

        }

        /// <summary>
        /// MdiParent is set before Show so the form opens as a tab managed by mdiManager.
        /// </summary>
        private void LoadChild(Form form) {
            form.MdiParent = this;
            form.Show();
        }

        private void mnuFileCreateProject_Click(object sender, EventArgs e) {
            CreateProject();
        }

        private void mnuHelpAbout_Click(object sender, EventArgs e) {
            using (FAbout about = new FAbout(false))
                about.ShowDialog(this);
        }

        /// <summary>
        /// CheckedChanged fires both when an item is checked and when it is unchecked. Only a newly
        /// checked item calls SetSkin, so the items that SetSkin unchecks raise events that do
        /// nothing.
        /// </summary>
        private void rbtnDesign_CheckedChanged(object sender, ItemClickEventArgs e) {
            if ((sender as BarCheckItem).Checked)
                SetSkin(e.Item.Tag.ToString());
        }

        /// <summary>
        /// The Tag strings are the skin names and are compared exactly, so a case difference leaves
        /// every item unchecked.
        /// </summary>
        private void SetSkin(string skinName) {
            foreach(BarCheckItem b in SkinBtns) {
                b.Checked = (b.Tag.ToString() == skinName);
            }

            defLookAndFeel.LookAndFeel.SkinName = skinName; 
            ProgramSettings.This.SkinName = skinName;
            this.Refresh();
        }

        /// <summary>
        /// Filled lazily on first access, when the designer fields already exist; the Count check
        /// ensures the buttons are added only once.
        /// </summary>
        private IList<BarCheckItem> m_skinBtns = new List<BarCheckItem>();

        private IList<BarCheckItem> SkinBtns {
            get {
                if (m_skinBtns.Count == 0) {
                    m_skinBtns.Add(rbtnDesignAsphalt);
                    m_skinBtns.Add(rbtnDesignBlack);
                    m_skinBtns.Add(rbtnDesignBlue);
                    m_skinBtns.Add(rbtnDesignCaramel);
                    m_skinBtns.Add(rbtnDesignIMaginary);
                    m_skinBtns.Add(rbtnDesignLilian);
                    m_skinBtns.Add(rbtnDesignMoney);
                }

                return m_skinBtns;
            }
        }

        private void rbtnProjectNew_ItemClick(object sender, ItemClickEventArgs e) {
            CreateProject();
        }

        private void rbtnProjectOpen_ItemClick(object sender, ItemClickEventArgs e) {
            OpenProject();
        }

        /// <summary>
        /// Runs only when the active child is a map, merging that map's status bar into the main
        /// one.
        /// </summary>
        private void rbCtrl_Merge(object sender, RibbonMergeEventArgs e) {
            if (ActiveMdiChild is FMDIMap) {
                rbtnStatusBar.MergeStatusBar((ActiveMdiChild as FMDIMap).rbtnStatusBar);
                SelectMenuPage((ActiveMdiChild as FMDIMap).rbCtrl.SelectedPage);
            }
        }

        /// <summary>
        /// Selects the first merged page when any exist, and otherwise leaves the selection as it
        /// is.
        /// </summary>
        internal void SelectMenuPage(RibbonPage page) {
            if (rbCtrl.MergedPages.Count > 0) {
                RibbonPage mainPage = rbCtrl.MergedPages[0];
                rbCtrl.SelectedPage = mainPage;
            }
        }

        private void rbtnProjectSave3_ItemClick(object sender, ItemClickEventArgs e) {
            ProjectSave();
        }

        private void rbtnProjectSave2Save_ItemClick(object sender, ItemClickEventArgs e) {
            ProjectSave();
        }

        private void rbtnProjectSave2SaveAs_ItemClick(object sender, ItemClickEventArgs e) {
            ProjectSaveAs();
        }

        /// <summary>
        /// Does nothing when the active child is not a map, for example the start page.
        /// </summary>
        public void ProjectSaveAs() {
            if (ActiveMdiChild is FMDIMap) {
                (ActiveMdiChild as FMDIMap).ProjectSaveAs();
            }
        }

        public void ProjectSave() {
            if (ActiveMdiChild is FMDIMap) {
                (ActiveMdiChild as FMDIMap).ProjectSave();
            }
        }

        /// <summary>
        /// While the start page is selected the tab header has no close button, and the start
        /// page's Init runs again each time it is selected.
        /// </summary>
        private void mdiManager_SelectedPageChanged(object sender, EventArgs e) {
            if (mdiManager.SelectedPage.MdiChild is FMDIStart) {
                mdiManager.HeaderButtons = DevExpress.XtraTab.TabButtons.None;   
                m_mdiChildStart.Init();
            } else {
                mdiManager.HeaderButtons = DevExpress.XtraTab.TabButtons.Close;
            }
        }

        private void rbtToolsKU_ItemClick(object sender, ItemClickEventArgs e) {
            using (FKuInfo kuInfo = new FKuInfo()) {
                kuInfo.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens online help in the default browser with the program code and language in the
        /// query; a failure to start the process is only logged.
        /// </summary>
        private void rbtnHelpHelp_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                Process.Start("http://www.help-portal.example/Help.aspx?code=" + ProgramCore.This.ProgramCode + "&lang=" + ProgramCore.This.Language);
            } catch (Exception ex) {
                Logger.Fatal("Cannot open on-line help.", ex);
            }
        }

        private void rbtnHelpAbout_ItemClick(object sender, ItemClickEventArgs e) {
            using (FAbout about = new FAbout(false))
                about.ShowDialog(this);
        }

        private void rbtnHelpUpdates_ItemClick(object sender, ItemClickEventArgs e) {
            MelteDor.Tools.Updater.Start(true);
        }

        /// <summary>
        /// The registration data is parsed before the dialog is shown. Only a positive dialog
        /// result reloads the license data and refreshes the registration data on the start page.
        /// </summary>
        private void rbtnHelpRegister_ItemClick(object sender, ItemClickEventArgs e) {
            RegistrationEvsanex r = new RegistrationEvsanex();
            r.Parse();
            if (r.ShowRegistrationDialog(this, ModuleProviderFactory.This.GetModuleFactoryList(), "EVSANEX", ProgramCore.This.Setting)) {
                ProgramCore.This.InitLicenseData(r);
                m_mdiChildStart.InitRegistrationData();
            }
        }

        /// <summary>
        /// Syncs the check marks with the skin actually applied, which may have come from settings
        /// in the constructor rather than from a click.
        /// </summary>
        private void barDesignSkins_Popup(object sender, EventArgs e) {
            string skinName = defLookAndFeel.LookAndFeel.SkinName;
            foreach (BarCheckItem b in SkinBtns) {
                b.Checked = (b.Tag.ToString() == skinName);
            }
        }

        /// <summary>
        /// After OK, the image cache sizes are reapplied to every open map, not only the active
        /// one.
        /// </summary>
        private void rbtnSettings_ItemClick(object sender, ItemClickEventArgs e) {
            using (FSettings settings = new FSettings()) {
                if (settings.ShowDialog(this) == DialogResult.OK) {
                    FMDIMap map;

                    foreach (Form form in MdiChildren) {
                        map = form as FMDIMap;
                        if (map != null) {
                            // Megabytes are multiplied by a long, so the product does not overflow
                            // int. The default 200 gives 200,000,000 bytes, and 3000 MB gives
                            // 3,000,000,000, which is above int.MaxValue.
                            map.Project.Map.LargeImageCache.Capacity = ProgramCore.This.Setting.GetInt("Settings", "CacheOrtoMB", 200) * 1000000L;
                            map.Project.Map.SmallImageCache.Capacity = ProgramCore.This.Setting.GetInt("Settings", "CacheSmallOrtoMB", 200) * 1000000L;
                        }
                    }
                }
            }
        }

        private void rbtnHelpFeedback_ItemClick(object sender, ItemClickEventArgs e) {
            try {
                Process.Start("http://www.help-portal.example/Feedback.aspx?lang=" + ProgramCore.This.Language);
            } catch (Exception ex) {
                Logger.Fatal("Cannot open on-line feedback.", ex);
            }
        }

        private void rbtnExit_ItemClick(object sender, ItemClickEventArgs e) {
            Close();
        }

        /// <summary>
        /// Changing the language only stores it and shows an information message; the open UI is
        /// not re-localized here.
        /// </summary>
        private void ChangeLanguage() {
            Messages.ShowInfo(this, ResourceTexts.main_msg_1);
        }

        private void rbtnLangCzech_CheckedChanged(object sender, ItemClickEventArgs e) {
            
        }

        private void rbtnLangEnglish_CheckedChanged(object sender, ItemClickEventArgs e) {
            
        }

        /// <summary>
        /// The check marks are set from the current language code; any code other than "en" or "cs"
        /// leaves both unchecked.
        /// </summary>
        private void barToolsLang_ItemClick(object sender, ItemClickEventArgs e) {
            rbtnLangEnglish.Checked = ProgramCore.This.Language == "en";
            rbtnLangCzech.Checked = ProgramCore.This.Language == "cs";
        }

        /// <summary>
        /// Selecting the language that is already active stores nothing and shows no message.
        /// </summary>
        private void rbtnLangCzech_ItemClick(object sender, ItemClickEventArgs e) {
            if (ProgramCore.This.Language != "cs") {
                ProgramCore.This.Language = "cs";
                ChangeLanguage();
            }
        }

        private void rbtnLangEnglish_ItemClick(object sender, ItemClickEventArgs e) {
            if (ProgramCore.This.Language != "en") {
                ProgramCore.This.Language = "en";
                ChangeLanguage();
            }
        }

        private void rbtToolsWmsServers_ItemClick(object sender, ItemClickEventArgs e) {
            using (FServerList list = new FServerList(WmsServerList.This)) {
                list.ShowDialog(this);
            }
        }

        /// <summary>
        /// The start page tab never gets a close button.
        /// </summary>
        private void mdiManager_PageAdded(object sender, MdiTabPageEventArgs e) {
            if (e.Page.MdiChild is FMDIStart) {
                e.Page.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            }
        }

        private void rbtToolsWfsServers_ItemClick(object sender, ItemClickEventArgs e) {
            using (FServerList list = new FServerList(WfsServerList.This)) {
                list.ShowDialog(this);
            }
        }

        /// <summary>
        /// Passed to every map tab, not just the active one; ResizeEnd below mirrors this.
        /// </summary>
        private void FMain_ResizeBegin(object sender, EventArgs e) {
            foreach (XtraMdiTabPage page in mdiManager.Pages) {
                if (page.MdiChild is FMDIMap) {
                    (page.MdiChild as FMDIMap).ResizeBeginEx();
                }
            }
        }

        private void FMain_ResizeEnd(object sender, EventArgs e) {
            foreach (XtraMdiTabPage page in mdiManager.Pages) {
                if (page.MdiChild is FMDIMap) {
                    (page.MdiChild as FMDIMap).ResizeEndEx();
                }
            }
        }

        /// <summary>
        /// After a Yes answer, the column settings folder is deleted recursively and the dock
        /// layout XML is removed. WasReset is set and the information message is shown only when
        /// that XML existed. An exception shows its message, and each module's ResetSettings still
        /// runs afterwards because the loop is outside the try.
        /// </summary>
        private void rbtnSettingReset_ItemClick(object sender, ItemClickEventArgs e) {
            if (Messages.ShowQuestion(this, ResourceTexts.main_reset_1) == DialogResult.Yes) {
                try {
                    if (Directory.Exists(ColumnSettingStorageList.SettingsFolder)) {
                        Directory.Delete(ColumnSettingStorageList.SettingsFolder, true);
                    }

                    if (File.Exists(FMDIMap.DockManagerSettingXml)) {
                        File.Delete(FMDIMap.DockManagerSettingXml);
                        FMDIMap.WasReset = true;

                        Messages.ShowInfo(this, ResourceTexts.main_reset_2);
                    }
                } catch (Exception ex) {
                    Messages.ShowError(this, ex.Message);
                }

                foreach(IModuleFactory moduleFactory in ModuleProviderFactory.This.GetModuleFactoryList()) {
                    moduleFactory.ResetSettings();
                }
            }
        }

        /// <summary>
        /// Always removes Controls[0], because each removal shifts the rest down. File labels have
        /// their click handler detached before they are disposed.
        /// </summary>
        private void InitMRU() {
            while (pcAppMenuFileLabels.Controls.Count > 0) {
                if (pcAppMenuFileLabels.Controls[0] is DevExpress.XtraBars.Ribbon.AppMenuFileLabel label) {
                    pcAppMenuFileLabels.Controls.Remove(label);
                    label.LabelClick -= ml_LabelClick;
                    label.Dispose();
                } else {
                    Control removed = pcAppMenuFileLabels.Controls[0];
                    pcAppMenuFileLabels.Controls.Remove(removed);
                    removed.Dispose();
                }
            }

            // Walks the recent list from its last entry to its first. With 3 projects, Projects[2]
            // gets caption "&3" and Projects[0] gets "&1"; the ampersand gives each label a
            // keyboard mnemonic.
            for (int i = 0; i < MRUProjects.GetThis.Projects.Count; i++) {
                var prj = MRUProjects.GetThis.Projects[MRUProjects.GetThis.Projects.Count - i - 1];
                DevExpress.XtraBars.Ribbon.AppMenuFileLabel ml = new DevExpress.XtraBars.Ribbon.AppMenuFileLabel();
                pcAppMenuFileLabels.Controls.Add(ml);
                ml.Tag = prj;
                // The second line shows the data source; when it is longer than 50 characters it
                // becomes "..." plus the last 50, so an 80-character path keeps its final 50
                // characters.
                ml.Text = $"{prj.Name}\n{(prj.DataSource.ToString().Length > 50 ? ("..." + prj.DataSource.ToString().Substring(prj.DataSource.ToString().Length - 50)) : prj.DataSource)}";
                ml.Caption = $"&{MRUProjects.GetThis.Projects.Count - i}";
                ml.AutoHeight = true;
                ml.Dock = DockStyle.Top;
                ml.LabelClick += ml_LabelClick;
                ml.ShowCheckButton = false;
                ml.AutoHeight = true;
            }
        }

        /// <summary>
        /// The Tag is the project stored by InitMRU; OpenProject checks that the path still exists
        /// before opening it.
        /// </summary>
        private void ml_LabelClick(object sender, EventArgs e) {
            if ((sender as Control).Tag is Project.Project prj) {
                OpenProject(prj.DataSource.ToString());
            }
        }

        /// <summary>
        /// Rebuilt on every popup so the pane reflects the current recent-project list.
        /// </summary>
        private void applicationMenu1_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e) {
            InitMRU();
        }
    }
}
