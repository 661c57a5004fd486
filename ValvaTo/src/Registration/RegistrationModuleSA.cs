using System.Text;
using System.Security.Cryptography;

namespace ValvaTo.Registration
{
	/// <summary>
	/// Module license with its own hidden file and 14 trial days, validated by IsValidModuleKN
	/// against the owner name's hash.
	/// </summary>
	public class RegistrationModuleSA : RegistrationModuleCore
	{
		public override string RegistrationFile
		{
			get
			{
				return "w2geise32sa.tty";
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
			return IsValidModuleKN(name, sn);
		}

		internal bool IsValidModuleKN(string name, string sn)
		{
			SHA256 mySHA256 = SHA256Managed.Create();
			byte[] hashValue = mySHA256.ComputeHash(Encoding.Default.GetBytes(name));
			string s = "";
			// Each of 13 hash bytes is reduced modulo 112 and appended as decimal text. For
			// example, byte 250 adds "26", and the result must equal sn exactly.
			for (int i = 0; i < 13; i++)
				s += (hashValue[i] % 112).ToString();
			return (s == sn);
		}
	}
}
