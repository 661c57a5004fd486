using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ValvaTo.Modules;
using ValvaTo.Registration.Form;
using VeldaZa.Settings;
using System.Security.Cryptography;

namespace ValvaTo.Registration
{
	/// <summary>
	/// Licence of the main program. One serial number belongs to one edition: viewer or
	/// professional (editor), Czech or English.
	/// </summary>
	public class RegistrationEvsanex : RegistrationCore
	{
		public override int TrialDays
		{
			get
			{
				return 14;
			}
		}

		public override string RegistrationFile
		{
			get
			{
				return "w2geis32.tty";
			}
		}

		public override bool IsValid(string name, string sn)
		{
			return IsValidProfessionalCz(name, sn) || IsValidViewerCz(name, sn)
				|| IsValidProfessionalEn(name, sn) || IsValidViewerEn(name, sn);
		}

		#region Editions
		public bool IsViewerCz()
		{
			return IsRegistred() && IsValidViewerCz(Nazev, Sn);
		}

		public bool IsProfessionalCz()
		{
			return IsRegistred() && IsValidProfessionalCz(Nazev, Sn);
		}

		public bool IsViewerEn()
		{
			return IsRegistred() && IsValidViewerEn(Nazev, Sn);
		}

		public bool IsProfessionalEn()
		{
			return IsRegistred() && IsValidProfessionalEn(Nazev, Sn);
		}

		/// <summary> Serial number from the first bytes of the SHA256 of the name, each taken modulo mod (0: whole byte) </summary>
		private static bool IsValidHash(string name, string sn, int count, int mod)
		{
			SHA256 mySHA256 = SHA256Managed.Create();
			byte[] hashValue = mySHA256.ComputeHash(Encoding.Default.GetBytes(name));
			string s = "";
			for (int i = 0; i < count; i++)
				s += (mod == 0 ? hashValue[i] : hashValue[i] % mod).ToString();
			return (s == sn);
		}

		internal bool IsValidProfessionalCz(string name, string sn)
		{
			return IsValidHash(name, sn, 13, 0);
		}

		internal bool IsValidViewerCz(string name, string sn)
		{
			return IsValidHash(name, sn, 15, 132);
		}

		internal bool IsValidProfessionalEn(string name, string sn)
		{
			return IsValidHash(name, sn, 13, 128);
		}

		internal bool IsValidViewerEn(string name, string sn)
		{
			return IsValidHash(name, sn, 15, 134);
		}
		#endregion

		/// <summary> Vytvoří a zobrazí dialog pro registraci </summary>
		/// <param name="parent">OWNER pro zobrazení dialogu</param>
		/// <returns>Registrace proběhla ok</returns>
		/// <param name="factories">Potřeba vyslat modulům event s registrací</param>
		/// <param name="programName">Používá se pro kontrolu, zda nejsou sn před registrací použita!</param>
		/// <param name="settings">Nastavení aplikace</param>
		public bool ShowRegistrationDialog(IWin32Window parent, ICollection<IModuleFactory> factories, string programName, ISetting settings)
		{
			using (FRegistration f = new FRegistration())
			{
				f.Init(this.Nazev, this.Sn, settings, programName, factories, this, !IsParsed, IsRegistred());

				if (f.ShowDialog(parent) == DialogResult.OK)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary> Vytvoří a zobrazí dialog pro registraci </summary>
		/// <param name="parent">OWNER pro zobrazení dialogu</param>
		/// <returns>Registrace proběhla ok</returns>
		/// <param name="factories">Potřeba vyslat modulům event s registrací</param>
		/// <param name="programName">Používá se pro kontrolu, zda nejsou sn před registrací použita!</param>
		public bool ShowRegistrationDialogNoTrial(IWin32Window parent, ICollection<IModuleFactory> factories, string programName)
		{
			using (FRegistration f = new FRegistration())
			{
				f.Init(this.Nazev, this.Sn, null, programName, factories, this, false, true);

				if (f.ShowDialog(parent) == DialogResult.OK)
				{
					return true;
				}
			}

			return false;
		}

		public RegistrationEvsanex()
		{ }
	}
}
