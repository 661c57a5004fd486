/*
 * Keeps a registration record (owner name, serial number, registration time) in a small text file
 * and checks serials against the owner name for the product chosen by EMode. Parse loads the
 * record into the fields, and ShowRegistrationDialog lets the user edit it and writes it back
 * through Register. IsTrial, IsRegistred, IsProfessional, IsViewer and GetDaysLeft then read those
 * same fields, so each answers only for what was last parsed or registered. Each serial check
 * hashes the name with SHA-256 and turns the first bytes into one decimal string that must equal
 * the serial exactly.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;

namespace VeldaZa.Registration
{
    public class Registration
    {                                    
        /// <summary>
        /// Fixed en-US number format so the ticks that Register writes and Parse reads use the same
        /// digits whatever the user's locale; the false argument ignores user overrides of that
        /// culture.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        private static System.Globalization.NumberFormatInfo numberFormat_EnUS = new System.Globalization.CultureInfo("en-US", false).NumberFormat;        

        private string m_file;
        private string m_nazev;
        private string m_sn;
        private DateTime m_registrationDate;
        private EMode m_mode;

        /// <summary>
        /// Chooses which serial check IsValid applies; ModuleKN is set to 100, apart from the
        /// product values.
        /// </summary>
        public enum EMode
        {
            EvsanexProViewer = 0,
            EvsanexNelis,
            EvsanexEster,
            ModuleKN = 100
        }

        public DateTime RegistrationDate
        {
            get { return m_registrationDate; }
            set { m_registrationDate = value; }
        }

        public string Sn
        {
            get { return m_sn; }
            set { m_sn = value; }
        }

        public Registration(string file, EMode mode)
        {
            m_file = file;
            m_mode = mode;
        }
        public string Nazev
        {
            get { return m_nazev; }
            set { m_nazev = value; }
        }
        /// <summary>
        /// Every read and write goes through this path, so Parse and Register always use the same
        /// file; when the system folder path comes back empty, the common application data folder
        /// is used instead.
        /// </summary>
        private string FilePath
        {
            get
            {
                string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
                if (folder.Length == 0)
                    folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                string dllPath = Path.Combine(folder, m_file);

                return dllPath;
            }
        }

        /// <summary>
        /// Updates the in-memory fields first and then rewrites the whole file, so the object
        /// reflects the new registration even if the write throws.
        /// </summary>
        private void Register(Form.FRegistration.ERegistrationType regType, string name, string sn)
        {
            TextWriter writer = null;
            try
            {
                m_nazev = name;
                m_sn = sn;
                m_registrationDate = DateTime.Now;
                writer = new StreamWriter(FilePath);
                // Line order (name, serial, ticks) must match the three ReadLine calls in Parse.
                writer.WriteLine(name);
                writer.WriteLine(sn);
                writer.WriteLine(DateTime.Now.Ticks.ToString(numberFormat_EnUS));
            }
            finally
            {
                if (writer != null) writer.Close();
            }
        }

        /// <summary>
        /// Dispatches on m_mode; ProViewer accepts either a professional or a viewer serial, and
        /// any mode without a branch returns false.
        /// </summary>
        internal bool IsValid(string name, string sn)
        {
            if (m_mode == EMode.EvsanexProViewer)
            {
                if(IsValidProfessional(name, sn))
                {
                    return true;
                }

                if (IsValidViewer(name, sn))
                {
                    return true;
                }
            }
            else if (m_mode == EMode.EvsanexNelis)
            {
                if (IsValidNelis(name, sn))
                {
                    return true;
                }                
            }
            else if (m_mode == EMode.ModuleKN)
            {
                if (IsValidModuleKN(name, sn))
                {
                    return true;
                }                
            }
            else if (m_mode == EMode.EvsanexEster)
            {
                if (IsValidEster(name, sn))
                {
                    return true;
                }                
            }

            return false;                      
        }

        /// <summary>
        /// Joins the first 13 hash bytes as plain decimals with no separators, so the serial has no
        /// fixed length; bytes 7, 200 give "7200...".
        /// </summary>
        internal bool IsValidProfessional(string name, string sn)
        {
            var algorithm = SHA256.Create();
            // Encoding.Default is platform dependent, so a name with non-ASCII characters can hash
            // differently on another system code page.
            var hash = algorithm.ComputeHash(Encoding.Default.GetBytes(name));
            string str = "";
            for (int i = 0; i < 13; i++)
            {
                str += hash[i].ToString();
            }

            return str == sn;
        }

        internal bool IsValidViewer(string name, string sn)
        {
            var algorithm = SHA256.Create();
            var hash = algorithm.ComputeHash(Encoding.Default.GetBytes(name));
            string str = "";
            for (int i = 0; i < 15; i++)
            {
                // Each byte is reduced modulo 132 before joining, so every part is 0 to 131; a
                // byte of 200 adds "68".
                str += (hash[i] % 132).ToString();
            }

            return str == sn;
        }

        /// <summary>
        /// Same scheme over 15 bytes with modulus 110, so a serial valid here generally differs
        /// from one valid for the viewer.
        /// </summary>
        internal bool IsValidNelis(string name, string sn)
        {
            var algorithm = SHA256.Create();
            var hash = algorithm.ComputeHash(Encoding.Default.GetBytes(name));
            string str = "";
            for (int i = 0; i < 15; i++)
            {
                str += (hash[i] % 110).ToString();
            }

            return str == sn;
        }

        internal bool IsValidEster(string name, string sn)
        {
            var algorithm = SHA256.Create();
            var hash = algorithm.ComputeHash(Encoding.Default.GetBytes(name));
            string str = "";
            for (int i = 0; i < 15; i++)
            {
                str += (hash[i] % 106).ToString();
            }

            return str == sn;
        }

        /// <summary>
        /// Uses only 13 bytes like the professional check, but reduced modulo 116.
        /// </summary>
        internal bool IsValidModuleKN(string name, string sn)
        {
            var algorithm = SHA256.Create();
            var hash = algorithm.ComputeHash(Encoding.Default.GetBytes(name));
            string str = "";
            for (int i = 0; i < 13; i++)
            {
                str += (hash[i] % 116).ToString();
            }

            return str == sn;
        }
        
        /// <summary>
        /// Seeds the dialog with the current name and serial; only an OK result writes the file,
        /// and the return value says whether that happened.
        /// </summary>
        public bool ShowRegistrationDialog(IWin32Window parent, string programName)
        {
            using (Form.FRegistration fm = new Form.FRegistration(programName, this))
            {
                fm.SerialNumber = m_sn;
                fm.OwnerName = m_nazev;
                if (fm.ShowDialog(parent) == DialogResult.OK)
                {
                    Register(fm.RegistrationType, fm.OwnerName, fm.SerialNumber);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as ShowRegistrationDialog, with DisableTrial called on the form before it is
        /// shown.
        /// </summary>
        public bool ShowRegistrationDialogNoTrial(IWin32Window parent, string programName)
        {
            using (Form.FRegistration fm = new Form.FRegistration(programName, this))
            {
                fm.SerialNumber = m_sn;
                fm.OwnerName = m_nazev;
                fm.DisableTrial();
                if (fm.ShowDialog(parent) == DialogResult.OK)
                {
                    Register(fm.RegistrationType, fm.OwnerName, fm.SerialNumber);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false only when the file is missing; a present file is always read into the
        /// fields.
        /// </summary>
        public bool Parse()
        {
            if (!File.Exists(FilePath))
            {
                return false;
            }
            TextReader reader = null;
            try
            {
                reader = new StreamReader(FilePath);
                m_nazev = reader.ReadLine();
                m_sn = reader.ReadLine();
                // A file with fewer than three lines makes ReadLine return null and long.Parse
                // throw; the exception leaves this method after the reader is closed.
                m_registrationDate = new DateTime(long.Parse(reader.ReadLine(), numberFormat_EnUS));
                return true;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }
        /// <summary>
        /// Counts whole elapsed days: with days 30 and a registration 10.7 days ago, Days is 10 and
        /// the result is 20; it goes negative once the period has passed.
        /// </summary>
        public int GetDaysLeft(int days)
        {
            TimeSpan timeElapse = DateTime.Now - m_registrationDate;
            return days - timeElapse.Days;
        }
        /// <summary>
        /// Only checks that name and serial are present, not that they match.
        /// </summary>
        public bool IsTrial()
        {
            if (String.IsNullOrEmpty(m_nazev) || String.IsNullOrEmpty(m_sn))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Empty fields short-circuit to false before any hashing.
        /// </summary>
        public bool IsRegistred()
        {
            if (String.IsNullOrEmpty(m_nazev) || String.IsNullOrEmpty(m_sn))
            {
                return false;
            }
            return IsValid(m_nazev, m_sn);
        }

        /// <summary>
        /// Needs both the mode check and the professional formula, so in Nelis mode a serial is
        /// only professional if it also satisfies that formula.
        /// </summary>
        public bool IsProfessional()
        { 
            return IsRegistred() && IsValidProfessional(m_nazev, m_sn);
        }

        public bool IsViewer()
        {
            return IsRegistred() && IsValidViewer(m_nazev, m_sn);
        }
    }
}
