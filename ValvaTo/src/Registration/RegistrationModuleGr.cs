using System.Text;
using System.Security.Cryptography;

namespace ValvaTo.Registration
{
    /// <summary>
    /// Holds the license for one module in its own hidden file, with 14 trial days and a serial
    /// formed from the owner name's SHA-256 hash. It inherits its dialog from
    /// RegistrationModuleCore.
    /// </summary>
    public class RegistrationModuleGr : RegistrationModuleCore
    {
        public override string RegistrationFile
        {
            get
            {
                return "w2geise32gr.tty";
            }
        }

        public override int TrialDays
        {
            get
            {
                return 14;
            }
        }

        public override bool IsValid(string name, string sn)
        {
            return IsValidModuleGr(name, sn);
        }

        internal bool IsValidModuleGr(string name, string sn)
        {
            SHA256 mySHA256 = SHA256Managed.Create();
            byte[] hashValue = mySHA256.ComputeHash(Encoding.Default.GetBytes(name));
            string s = "";
            // Only 13 hash bytes are used, each modulo 114, so a valid serial has 13 to 39 digits.
            // For example, bytes 230 and 20 append "2" and "20".
            for (int i = 0; i < 13; i++)
                s += (hashValue[i] % 114).ToString();
            return (s == sn);
        }
    }
}
