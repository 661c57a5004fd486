/*
 * Checks a serial number for a 14-day-trial module by rebuilding the expected key from a SHA-256
 * hash of the user name.
 */
using System.Text;
using System.Security.Cryptography;

namespace ValvaTo.Registration
{
    public class RegistrationModuleKn : RegistrationModuleCore
    {
        #region RegistrationModule implementation
        public override string RegistrationFile
        {
            get { return "w2geise32kn.tty"; }
        }

        public override int TrialDays
        {
            get { return 14; }
        }

        public override bool IsValid(string name, string sn)
        {
            return IsValidModuleKN(name, sn);
        }
        #endregion

        internal bool IsValidModuleKN(string name, string sn)
        {
            System.Security.Cryptography.SHA256 sha256 = System.Security.Cryptography.SHA256.Create();
            byte[] bNom = sha256.ComputeHash(Encoding.Default.GetBytes(name));
            string testKey = "";
            // Each of the first 13 hash bytes is reduced mod 116 and written as unpadded decimal,
            // so byte 200 gives "84" and byte 5 gives "5"; the serial must equal the joined text
            // exactly.
            for (int i = 0; i < 13; i++)
            {
                testKey += (bNom[i] % 116).ToString();
            }
            return testKey == sn;
        }
    }
}
