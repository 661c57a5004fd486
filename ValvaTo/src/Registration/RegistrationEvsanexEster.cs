/*
 * Supplies the application's own license rules to RegistrationCore: a 14-day trial, the hidden
 * registration file name, and a serial check based on a hash of the owner name. The base
 * constructor has already loaded that file, so the dialogs below start from the stored name and
 * serial.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ValvaTo.Modules;
using ValvaTo.Properties;
using ValvaTo.Registration.Form;
using VeldaZa.Settings;
using System.Security.Cryptography;
using VeldaZa.Tools;

namespace ValvaTo.Registration
{
	public class RegistrationEvsanexEster : RegistrationCore
	{
		/// <summary>
		/// GetDaysLeft subtracts the whole days since the registration date from this value. Three
		/// days after the saved date it gives 11. At 14 days it reaches 0, which CanBeUsed treats
		/// as expired.
		/// </summary>
		public override int TrialDays
		{
			get
			{
				return 14;
			}
		}

		/// <summary>
		/// The base constructor reads this through Parse before this class's constructor body runs,
		/// so it has to stay a constant that uses no instance state.
		/// </summary>
		public override string RegistrationFile
		{
			get
			{
				return "w2geises32.tty";
			}
		}

		public override bool IsValid(string name, string sn)
		{
			return IsValidEster(name, sn);
		}

		internal bool IsValidEster(string name, string sn)
		{
			SHA256 mySHA256 = SHA256Managed.Create();
			// Encoding.Default is the system code page, so a name with non-ASCII letters can hash
			// differently on machines that use another code page.
			byte[] hashValue = mySHA256.ComputeHash(Encoding.Default.GetBytes(name));
			string s = "";
			// Each of the first 15 hash bytes is reduced modulo 106 and appended as a decimal with
			// no separator. For example, bytes 200 and 5 give "94" then "5", so a valid serial has
			// 15 to 45 digits and must match exactly.
			for (int i = 0; i < 15; i++)
				s += (hashValue[i] % 106).ToString();
			return (s == sn);
		}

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
				// The last two flags are true when no registration file was read and when the
				// stored name and serial currently pass IsValid.
				f.Init(this.Nazev, this.Sn, settings, programName, factories, this, !IsParsed, IsRegistred());

				// Any result other than OK, such as closing the dialog, reports failure, and the
				// form is disposed either way.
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
				// Unlike ShowRegistrationDialog, no settings are passed, and the flags are fixed
				// to false and true whatever the stored state is.
				f.Init(this.Nazev, this.Sn, null, programName, factories, this, false, true);

				if (f.ShowDialog(parent) == DialogResult.OK)
				{
					return true;
				}
			}

			return false;
		}

		public RegistrationEvsanexEster()
		{ }
	}
}
