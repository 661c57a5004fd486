/*
 * Holds the process-wide program state and the per-user settings store. ProgramCore is a lazily
 * created singleton reached through This. Its constructor reads the language from the registry
 * store and then passes that same ISetting to ProgramSettings.Init, so ProgramSettings.This is
 * usable only after ProgramCore has been constructed. ProgramMode drives the derived flags, the
 * title and the program code. StartEvsanex starts the updater and then blocks in the WinForms
 * message loop on the main form. ProgramSettings exposes each persisted option as a property that
 * goes to the store on every access, and pushes colors and widths to a VectorCanvas when its mode
 * changes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using VeldaZa.Settings;

namespace MelteDor
{
    public class ProgramCore
    {
        public enum EProgramMode
        {
            ViewerCz = 0,
            EditorCz = 1,
            TrialCz = 2,
            ViewerEn = 3,
            EditorEn = 4,
            TrialEn = 5,
            FreeViewerCz = 6
        }

        // Zde se načítá nastavení
        private ISetting m_setting = null;
        /// <summary>
        /// Machine-wide store under the same subkey path. InstallSetting creates it lazily, and it
        /// is read directly rather than copied.
        /// </summary>
        private ISetting m_installSetting = null;
        /// <summary>
        /// Backing field for This. The setter can replace it, and later callers of This then get
        /// the assigned instance instead of a new one.
        /// </summary>
        private static ProgramCore m_this;
        /// <summary>
        /// Subkey path shared by both stores. Changing RegistryRootPath after Setting or
        /// InstallSetting has first been read does not affect stores that were already created.
        /// </summary>
        private string m_registryRootPath = @"SOFTWARE\QuaroTec\EvsanexPro2\";

        public string LicenseOwner = "";
        public int TrialDaysLeft = 0;

        /// <summary>
        /// Builds the path under the all-users application data folder on every access and creates
        /// the folder if it is missing, so callers can write into it without checking first.
        /// </summary>
        public static string SettingsFolder
        {
            get
            {
                string folder = Path.Combine(VeldaZa.Tools.Tools.FolderApplicationDataAllUsers, "Evsanex2");
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                return folder;
            }
        }

        public string RegistryRootPath
        {
            get { return m_registryRootPath; }
            set { m_registryRootPath = value; }
        }

        /// <summary>
        /// Lazily opens the per-user store. On the first access only, the machine tree is copied to
        /// the user hive if the subkey exists under LocalMachine but not under CurrentUser, so
        /// machine-level values seed a new user's settings. An existing user key is never
        /// overwritten.
        /// </summary>
        public ISetting Setting
        {
            get
            {
                if (m_setting == null)
                {
                    if (!RegistrySetting.Exists(Microsoft.Win32.Registry.CurrentUser, m_registryRootPath)
                        && RegistrySetting.Exists(Microsoft.Win32.Registry.LocalMachine, m_registryRootPath))
                    {
                        RegistrySetting.CopyRecursive(Microsoft.Win32.Registry.LocalMachine, m_registryRootPath,
                            Microsoft.Win32.Registry.CurrentUser, m_registryRootPath);
                    }
                    m_setting = new VeldaZa.Settings.RegistrySetting(Microsoft.Win32.Registry.CurrentUser, m_registryRootPath);
                }
                return m_setting;
            }
        }

        public ISetting InstallSetting
        {
            get
            {
                if (m_installSetting == null)
                {
                    m_installSetting = new VeldaZa.Settings.RegistrySetting(Microsoft.Win32.Registry.LocalMachine, m_registryRootPath);
                }
                return m_installSetting;
            }
        }

        public ILicenseInitializator LicenseInitializator { get; set; }

        /// <summary>
        /// Forwards to the assigned initializer. When LicenseInitializator is null, the call does
        /// nothing.
        /// </summary>
        public void InitLicenseData(ValvaTo.Registration.RegistrationEvsanex reg)
        {
            if (LicenseInitializator != null)
            {
                LicenseInitializator.InitLicenseData(reg);
            }
        }

        /// <summary>
        /// Lazy singleton without locking. The first access runs the constructor, which touches the
        /// registry and initializes ProgramSettings.
        /// </summary>
        public static ProgramCore This
        {
            get
            {
                if (m_this == null)
                {
                    m_this = new ProgramCore();
                }
                return m_this;
            }
            set { m_this = value; }
        }

        /// <summary>
        /// The order matters here. The Language setter writes back through Setting, which triggers
        /// the registry copy and creates the store. ProgramSettings.Init then reuses that same
        /// store. A stored value other than cs or en is ignored by the setter, so m_language keeps
        /// its initial "cs".
        /// </summary>
        public ProgramCore()
        {
            // zjistit jazyk v jakém bude Evsanex nastartován
            Language = Setting.GetString("", "Lang", "cs");

            ProgramSettings.Init(Setting);
        }

        /// <summary>
        /// Not called by the constructor. It initializes the data, theme and module provider
        /// factories in that order.
        /// </summary>
        public void InitProviders()
        {
            DataProvider.DbDataProviderFactory.Init();
            ThemeProvider.ThemeProviderFactory.Init();
            ModuleProviderFactory.Init();
        }

        /// <summary>
        /// True for the four Czech modes (ViewerCz, TrialCz, EditorCz, FreeViewerCz) and false for
        /// every English mode.
        /// </summary>
        public bool ModuleKUEnabled
        {
            get { return ProgramMode == EProgramMode.ViewerCz || ProgramMode == EProgramMode.TrialCz
                || ProgramMode == EProgramMode.EditorCz || ProgramMode == EProgramMode.FreeViewerCz; }
        }

        public bool IsThemeEnabled(string code)
        {
            return true;
        }

        private MelteDor.Forms.FMain m_mainForm;

        public MelteDor.Forms.FMain MainForm
        {
          get { return m_mainForm; }
          set { m_mainForm = value; }
        }

        private string m_language = "cs";

        public string Language
        {
            get { return m_language; }
            // Only "cs" and "en" are accepted, and they are persisted at once as Lang under the
            // root key. Any other string, including null, is ignored without error and the current
            // language stays.
            set
            {
                if (value == "cs" || value == "en")
                {
                    m_language = value;
                    Setting.SetValue("", "Lang", m_language);
                }
            }
        }

        /// <summary>
        /// Trial modes choose between the viewer and pro titles using TrialRunAsEditor; for
        /// example, TrialEn with TrialRunAsEditor false yields the English viewer title.
        /// FreeViewerCz returns a fixed literal instead of a resource, and ViewerCz falls through
        /// to the final Czech viewer title.
        /// </summary>
        public string ProgramTitle
        {
            get
            {
                if (ProgramMode == EProgramMode.TrialCz)
                {
                    if (TrialRunAsEditor == false)
                        return MelteDor.Properties.ResourceTexts.evsanex_viewer_title;
                    return MelteDor.Properties.ResourceTexts.evsanex_pro_title;
                }
                if (ProgramMode == EProgramMode.TrialEn)
                {
                    if (TrialRunAsEditor == false)
                        return MelteDor.Properties.ResourceTexts.evsanex_viewer_title_en;
                    return MelteDor.Properties.ResourceTexts.evsanex_pro_title_en;
                }
                if (ProgramMode == EProgramMode.EditorCz)
                    return MelteDor.Properties.ResourceTexts.evsanex_pro_title;
                if (ProgramMode == EProgramMode.EditorEn)
                    return MelteDor.Properties.ResourceTexts.evsanex_pro_title_en;
                if (ProgramMode == EProgramMode.ViewerEn)
                    return MelteDor.Properties.ResourceTexts.evsanex_viewer_title_en;
                if (ProgramMode == EProgramMode.FreeViewerCz)
                    return "Evsanex Prohlížeč";
                return MelteDor.Properties.ResourceTexts.evsanex_viewer_title;
            }
        }

        /// <summary>
        /// Both editor modes are editable. The trial modes are editable only when TrialRunAsEditor
        /// is set, and every viewer mode is read-only.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                if (ProgramMode == EProgramMode.EditorCz || ProgramMode == EProgramMode.EditorEn)
                    return true;
                if ((ProgramMode == EProgramMode.TrialCz || ProgramMode == EProgramMode.TrialEn) && TrialRunAsEditor)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Trial modes share the editor code of their language. FreeViewerCz appends the current
        /// Language, so Language "en" gives "fwen". ViewerCz reaches the final "vw".
        /// </summary>
        public string ProgramCode
        {
            get
            {
                if (ProgramMode == EProgramMode.EditorCz || ProgramMode == EProgramMode.TrialCz)
                    return "ed";
                if (ProgramMode == EProgramMode.EditorEn || ProgramMode == EProgramMode.TrialEn)
                    return "eden";
                if (ProgramMode == EProgramMode.ViewerEn)
                    return "vwen";
                if (ProgramMode == EProgramMode.FreeViewerCz)
                    return "fw" + Language;
                return "vw";
            }
        }

        /// <summary>
        /// In this file it is consulted only for the two trial modes, by ProgramTitle and
        /// IsEditable.
        /// </summary>
        public bool TrialRunAsEditor { get; set; }

        /// <summary>
        /// Stays EditorCz until something assigns ProgramMode.
        /// </summary>
        private EProgramMode m_programMode = EProgramMode.EditorCz;
        public EProgramMode ProgramMode
        {
            get { return m_programMode; }
            set { m_programMode = value; }
        }

    /// <summary>
    /// Calls Tools.Updater.Start(false) before the form exists. Application.Run then blocks until
    /// the main form closes, and m_mainForm is set first so MainForm returns the running window
    /// during that time.
    /// </summary>
    public void StartEvsanex()
    {
        Tools.Updater.Start(false);

      m_mainForm = new MelteDor.Forms.FMain();

      Application.Run(m_mainForm);
    }
  }

    /// <summary>
    /// The static This is assigned only by Init, so it stays null until ProgramCore's constructor
    /// has run. A second Init replaces the instance.
    /// </summary>
    public class ProgramSettings
    {
        private VeldaZa.Settings.ISetting SettingStorage { get; set; }

        public static ProgramSettings This { get; private set; }

        private ProgramSettings(VeldaZa.Settings.ISetting setting)
        {
            SettingStorage = setting;
        }

        public static void Init(VeldaZa.Settings.ISetting setting)
        {
            This = new ProgramSettings(setting);
        }

        /// <summary>
        /// Stored in the Main section, unlike the other options, which live in Settings. The
        /// default passed in is "Black".
        /// </summary>
        public string SkinName
        {
            get { return SettingStorage.GetString("Main", "SkinName", "Black"); }
            set { SettingStorage.SetValue("Main", "SkinName", value); }
        }

        //  Settings:
        public bool SnapToControlPoints
        {
            // This flag and the other snapping, selection and animation flags below pass true as
            // their default and are read from the store on each access. Nothing is cached in this
            // class.
            get { return SettingStorage.GetBool("Settings", "SnapToControlPoints", true); }
            set { SettingStorage.SetValue("Settings", "SnapToControlPoints", value); }
        }

        public bool SnapToRightAngle
        {
            get { return SettingStorage.GetBool("Settings", "SnapToRightAngle", true); }
            set { SettingStorage.SetValue("Settings", "SnapToRightAngle", value); }
        }

        public bool SnapToVerticalLines
        {
            get { return SettingStorage.GetBool("Settings", "SnapToVerticalLines", true); }
            set { SettingStorage.SetValue("Settings", "SnapToVerticalLines", value); }
        }

        public bool SnapToHorizontalLines
        {
            get { return SettingStorage.GetBool("Settings", "SnapToHorizontalLines", true); }
            set { SettingStorage.SetValue("Settings", "SnapToHorizontalLines", value); }
        }

        public bool SnapToObjects
        {
            get { return SettingStorage.GetBool("Settings", "SnapToObjects", true); }
            set { SettingStorage.SetValue("Settings", "SnapToObjects", value); }
        }

        public bool SnapToObjectIntersections
        {
            get { return SettingStorage.GetBool("Settings", "SnapToObjectIntersections", true); }
            set { SettingStorage.SetValue("Settings", "SnapToObjectIntersections", value); }
        }

        public bool SnapToMiddleOfLine
        {
            get { return SettingStorage.GetBool("Settings", "SnapToMiddleOfLine", true); }
            set { SettingStorage.SetValue("Settings", "SnapToMiddleOfLine", value); }
        }

        public int SnapTolerance
        {
            // The default passed in is 7. No range check is applied here when reading or writing.
            get { return SettingStorage.GetInt("Settings", "SnapTolerance", 7); }
            set { SettingStorage.SetValue("Settings", "SnapTolerance", value); }
        }

        public bool SnapPoints
        {
            get { return SettingStorage.GetBool("Settings", "SnapPoints", true); }
            set { SettingStorage.SetValue("Settings", "SnapPoints", value); }
        }

        public bool SnapPointsInAllLayers
        {
            get { return SettingStorage.GetBool("Settings", "SnapPointsInAllLayers", true); }
            set { SettingStorage.SetValue("Settings", "SnapPointsInAllLayers", value); }
        }

        public bool SelectInAllLayers
        {
            get { return SettingStorage.GetBool("Settings", "SelectInAllLayers", true); }
            set { SettingStorage.SetValue("Settings", "SelectInAllLayers", value); }
        }

        public bool ZoomAnimation
        {
            get { return SettingStorage.GetBool("Settings", "ZoomAnimation", true); }
            set { SettingStorage.SetValue("Settings", "ZoomAnimation", value); }
        }

        /// <summary>
        /// Colors are persisted as a packed ARGB int. The default is red with alpha 150, which
        /// ToArgb packs as 0x96FF0000 (negative as an int). FromArgb(int) restores the same
        /// channels, including alpha.
        /// </summary>
        public System.Drawing.Color MeasureBoxFillColor
        {
            get
            {
                int intColor = SettingStorage.GetInt("Settings", "MeasureBoxFillColor",
                    System.Drawing.Color.FromArgb(150, System.Drawing.Color.Red).ToArgb());
                return System.Drawing.Color.FromArgb(intColor);
            }
            set { SettingStorage.SetValue("Settings", "MeasureBoxFillColor", value.ToArgb()); }
        }

        public System.Drawing.Color MeasureBoxOutlineColor
        {
            get
            {
                int intColor = SettingStorage.GetInt("Settings", "MeasureBoxOutlineColor",
                    System.Drawing.Color.FromArgb(150, System.Drawing.Color.Blue).ToArgb());
                return System.Drawing.Color.FromArgb(intColor);
            }
            set { SettingStorage.SetValue("Settings", "MeasureBoxOutlineColor", value.ToArgb()); }
        }

        public float MeasureBoxOutlineWidth
        {
            get
            {
                // Persisted as a double and narrowed to float with Convert.ToSingle. The default
                // passed in is 1, and the two other widths below follow the same pattern.
                double width = SettingStorage.GetDouble("Settings", "MeasureBoxOutlineWidth", 1);
                return Convert.ToSingle(width);
            }
            set { SettingStorage.SetValue("Settings", "MeasureBoxOutlineWidth", Convert.ToDouble(value)); }
        }

        public System.Drawing.Color SnappingLineColor
        {
            get
            {
                int intColor = SettingStorage.GetInt("Settings", "SnappingLineColor",
                    System.Drawing.Color.FromArgb(150, System.Drawing.Color.Blue).ToArgb());
                return System.Drawing.Color.FromArgb(intColor);
            }
            set { SettingStorage.SetValue("Settings", "SnappingLineColor", value.ToArgb()); }
        }

        public float SnappingLineWidth
        {
            get
            {
                double width = SettingStorage.GetDouble("Settings", "SnappingLineWidth", 1);
                return Convert.ToSingle(width);
            }
            set { SettingStorage.SetValue("Settings", "SnappingLineWidth", Convert.ToDouble(value)); }
        }

        public System.Drawing.Color SelectionBoxFillColor
        {
            get
            {
                int intColor = SettingStorage.GetInt("Settings", "SelectionBoxFillColor",
                    System.Drawing.Color.FromArgb(150, System.Drawing.Color.Red).ToArgb());
                return System.Drawing.Color.FromArgb(intColor);
            }
            set { SettingStorage.SetValue("Settings", "SelectionBoxFillColor", value.ToArgb()); }
        }

        public System.Drawing.Color SelectionBoxOutlineColor
        {
            get
            {
                int intColor = SettingStorage.GetInt("Settings", "SelectionBoxOutlineColor",
                    System.Drawing.Color.FromArgb(150, System.Drawing.Color.Blue).ToArgb());
                return System.Drawing.Color.FromArgb(intColor);
            }
            set { SettingStorage.SetValue("Settings", "SelectionBoxOutlineColor", value.ToArgb()); }
        }

        public float SelectionBoxOutlineWidth
        {
            get
            {
                double width = SettingStorage.GetDouble("Settings", "SelectionBoxOutlineWidth", 1);
                return Convert.ToSingle(width);
            }
            set { SettingStorage.SetValue("Settings", "SelectionBoxOutlineWidth", Convert.ToDouble(value)); }
        }

        public byte DbfEncoding
        {
            get
            {
                // Convert.ToByte throws OverflowException if the stored int lies outside 0 to 255.
                byte encoding = Convert.ToByte(SettingStorage.GetInt("Settings", "DbfEncoding", 0));

                // A stored 0 means unset. The Encodings table is then scanned for an entry whose
                // code page equals the current thread culture's ANSI code page, and that entry's
                // key is returned. If nothing matches, 200 is returned. The result is not written
                // back, so it is recomputed on each read.
                if (encoding == 0)
                {
                    //neni nastavene; zkusit zjistit ANSI kodovou stranku
                    foreach (var pair in ShapeFile.Structure.AbstractDBase.Encodings)
                    {
                        if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage == pair.Value.CodePage)
                        {
                            return pair.Key;
                        }
                    }
                    //kodova stranka systemu neni mezi podporovanymi
                    return 200;
                }
                else
                {
                    return encoding;
                }
            }
            // Storing 0 makes the next read fall back to code-page detection.
            set { SettingStorage.SetValue("Settings", "DbfEncoding", Convert.ToInt32(value)); }
        }

        /// <summary>
        /// Subscribes without any matching unsubscribe, so registering the same canvas twice makes
        /// the handler run twice per mode change.
        /// </summary>
        public void RegisterVectorCanvas(VectorCanvas.VectorCanvas canvas)
        {
            canvas.ActiveModeChanged += new EventHandler<VectorCanvas.ActiveModeEventArgs>(canvas_ActiveModeChanged);
        }

        /// <summary>
        /// Colors and widths are re-read from the store each time a mode is entered, so changed
        /// settings take effect on the next mode switch. Measurement, selection and the two add
        /// modes each get their own colors. ZoomAnimation is applied for every new mode, including
        /// modes with no color settings.
        /// </summary>
        void canvas_ActiveModeChanged(object sender, VectorCanvas.ActiveModeEventArgs e)
        {
            if (e.NewMode == VectorCanvas.VectorCanvas.Mode.ModeMeasurement)
            {
                (sender as VectorCanvas.VectorCanvas).SetMeasureBoxColor(MeasureBoxFillColor, MeasureBoxOutlineColor, MeasureBoxOutlineWidth);
            }
            else if (e.NewMode == VectorCanvas.VectorCanvas.Mode.ModeSelection)
            {
                (sender as VectorCanvas.VectorCanvas).SetSelectionBoxColor(SelectionBoxFillColor, SelectionBoxOutlineColor, SelectionBoxOutlineWidth);
            }
            else if (e.NewMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject
                || e.NewMode == VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole)
            {
                (sender as VectorCanvas.VectorCanvas).SetSnappingLineColor(SnappingLineColor, SnappingLineWidth);
            }

            //nastaveni animace
            (sender as VectorCanvas.VectorCanvas).Painter.ZoomAnimation = ZoomAnimation;
        }
    }
}
