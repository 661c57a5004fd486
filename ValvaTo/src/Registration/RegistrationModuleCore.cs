/*
 * Adds a registration dialog for individual module licenses to RegistrationCore. Derived classes
 * fix the file name, trial length and serial check, and the dialog works on their already-parsed
 * state.
 */
using ValvaTo.Properties;
using ValvaTo.Modules;
using VeldaZa.Settings;
using System.Windows.Forms;
using ValvaTo.Registration.Form;
using System.Security.Cryptography;

namespace ValvaTo.Registration
{
	public abstract class RegistrationModuleCore : RegistrationCore
	{
		///<summary> Vytvoří dialog pro zadání registrace </summary>
		/// <param name="parent">Owner pro modal dialog</param>
		/// <param name="moduleFactory">Třída, která umí vytvářet modul</param>
		/// <returns></returns>
		public bool ShowRegistrationDialog(IWin32Window parent, IModuleFactory moduleFactory)
		{
			using (FModuleRegistration f = new FModuleRegistration())
			{
				// Init receives this instance. The stored serial and owner name are then
				// pre-filled, so any existing registration appears in the form, and only
				// DialogResult.OK counts as success.
				f.Init(moduleFactory, this);
				f.SerialNumber = this.Sn;
				f.OwnerName = this.Nazev;

				if (f.ShowDialog(parent) == DialogResult.OK)
				{
					return true;
				}
			}
			return false;
		}
	}
}
