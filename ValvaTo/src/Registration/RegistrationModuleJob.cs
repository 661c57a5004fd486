using System.Text;
using System.Security.Cryptography;

namespace ValvaTo.Registration
{
	/// <summary>
	/// Module license kept in a separate hidden file, with 14 trial days and a serial checked
	/// against the owner name's hash.
	/// </summary>
	public class RegistrationModuleJob : RegistrationModuleCore
	{
		public override string RegistrationFile
		{
			get
			{
				return "w2geise32jb.tty";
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
			return IsValidModuleJb(name, sn);
		}

		internal bool IsValidModuleJb(string name, string sn)
		{
			SHA256 mySHA256 = SHA256Managed.Create();
			byte[] hashValue = mySHA256.ComputeHash(Encoding.Default.GetBytes(name));
			string s = "";
			// Thirteen hash bytes modulo 106 are concatenated as decimal. For example, byte 250
			// contributes "38", and sn must equal the whole string exactly.
			for (int i = 0; i < 13; i++)
				s += (hashValue[i] % 106).ToString();
			return (s == sn);
		}
	}
}
