/*
 * Validates serials that combine a name-derived key, a gigabyte capacity and a two-digit checksum,
 * and tracks which serials are registered and how much capacity remains. Register adds each new
 * serial's capacity to RemainingGbSize, where -1 means unlimited. The two AdditionalField
 * properties encrypt this state for the base class to persist and restore it on load; IsUsed and
 * UIStatusDescription read the restored state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VeldaZa.Tools;
using System.Globalization;
using System.Security.Cryptography;

namespace ValvaTo.Registration
{
    public class RegistrationModuleXod : RegistrationModuleCore
    {
        /// <summary>
        /// Register appends to this list, AdditionalField2 saves and reloads it, and IsUsed checks
        /// against it.
        /// </summary>
        private IList<string> m_registeredSN = new List<string>();

        #region RegistrationModule implementation
        public override string UIStatusDescription
        {
            get
            {
                if (IsRegistred())
                {
                    // A negative remainder marks an unlimited licence, so no amount is shown.
                    if (RemainingGbSize < 0.0)
                        return ValvaTo.Properties.ResourceText.reg_activated;
                    else
                        return ValvaTo.Properties.ResourceText.reg_activated + " " + string.Format(ValvaTo.Properties.ResourceText.reg_remaining_gb, RemainingGbSize);
                }
                else if (IsTrial())
                {
                    if (GetDaysLeft() > 0)
                        return string.Format(ValvaTo.Properties.ResourceText.reg_trial, GetDaysLeft());
                    else
                        return ValvaTo.Properties.ResourceText.reg_expired;
                }
                else
                {
                    return "";
                }
            }
        }

        public override string RegistrationFile
        {
            get { return "w2geise32xd.tty"; }
        }

        public override int TrialDays
        {
            get { return 90; }
        }

        public override bool IsValid(string name, string sn)
        {
            return IsValidModuleXod(name, sn);
        }

        public override bool IsUsed(string sn)
        {
            return m_registeredSN.Contains(sn);
        }

        #endregion

        internal bool IsValidModuleXod(string name, string sn)
        {
            // The last two characters are a checksum equal to the digit sum of the rest mod 100,
            // so digits summing to 157 need the suffix "57". A non-digit character, or a serial
            // shorter than two characters, makes parsing throw instead of returning false.
            string xCoef = sn.Substring(sn.Length - 2);
            int xc = Int32.Parse(xCoef, CultureInfo.InvariantCulture);
            sn = sn.Substring(0, sn.Length - 2);

            int mcd = 0;
            for (int i = 0; i < sn.Length; i++)
            {
                mcd += Int32.Parse(sn[i].ToString(), CultureInfo.InvariantCulture);
            }
            if (mcd % 100 != xc)
                return false;

            System.Security.Cryptography.SHA256 sha256 = System.Security.Cryptography.SHA256.Create();
            byte[] bNom = sha256.ComputeHash(Encoding.Default.GetBytes(name));

            // After four characters are dropped at each end, characters 3, 7 and 11 of the middle
            // carry the capacity and are cut out. What remains must equal the name key, built as
            // in the other module but with each byte taken mod 126.
            string trimSn = sn.Substring(4, sn.Length - 8);
            string expSn = trimSn.Substring(0, 3) + trimSn.Substring(4, 3) + trimSn.Substring(8, 3) + trimSn.Substring(12);
            string testKey = "";
            for (int i = 0; i < 13; i++)
            {
                testKey += (bNom[i] % 126).ToString();
            }

            return testKey == expSn;
        }

        public double RemainingGbSize
        {
            get;
            set;
        }

        public override void Register(string name, string sn)
        {
            if (!string.IsNullOrEmpty(sn))
            {
                if (!m_registeredSN.Contains(sn))
                {
                    double gbSize = GetGbSizeFromSn(sn);
                    // A capacity of zero means unlimited and is stored as -1. A serial already in
                    // the list adds nothing, so registering it twice does not double the capacity.
                    if (gbSize == 0)
                        RemainingGbSize = -1;
                    else
                        RemainingGbSize += gbSize;

                    if (!m_registeredSN.Contains(sn))
                        m_registeredSN.Add(sn);
                }
            }
            base.Register(name, sn);
        }

        protected override string AdditionalField
        {
            get
            {
                // The -1 sentinel is written as a fixed marker. Amounts are rounded to three
                // decimals in invariant culture so the setter can parse them back.
                return IsTrial() ? "" :
                    (RemainingGbSize == (-1.0) ?
                    Encryptor.Encrypt(@"unlimited", "xodconv") :
                    Encryptor.Encrypt(Math.Round(RemainingGbSize, 3).ToString(CultureInfo.InvariantCulture), "xodconv"));
            }
            set
            {
                if (!IsTrial())
                {
                    string descrVal = Encryptor.Decrypt(value, "xodconv");
                    if (descrVal == @"unlimited")
                        RemainingGbSize = -1;
                    else
                        RemainingGbSize = double.Parse(descrVal, CultureInfo.InvariantCulture);
                }
            }
        }

        protected override string AdditionalField2
        {
            get
            {
                string s = "";
                foreach (string sN in m_registeredSN)
                {
                    // Serials are joined with '|', and the setter splits on the same character.
                    s += (s.Length > 0 ? "|" : "") + sN;
                }
                return Encryptor.Encrypt(s, "xodconv");
            }
            set
            {
                // The list is cleared first, so a null or empty value leaves no serials
                // registered.
                m_registeredSN.Clear();
                if (!string.IsNullOrEmpty(value))
                {
                    string s = Encryptor.Decrypt(value, "xodconv");
                    string[] a = s.Split('|');
                    foreach (string s1 in a)
                    {
                        m_registeredSN.Add(s1);
                    }
                }
            }
        }
        
        private double GetGbSizeFromSn(string sn)
        {
            // Both cuts start at index 4, so positions 3, 7 and 11 are the same characters
            // IsValidModuleXod removes, even with the checksum still attached. For example, "0",
            // "1", "0" give 10 gigabytes.
            string trimSn = sn.Substring(4, sn.Length - 8);
            string xtn = trimSn.Substring(3, 1) + trimSn.Substring(7, 1) + trimSn.Substring(11, 1);
            return Int32.Parse(xtn, CultureInfo.InvariantCulture);
        }
    }
}
