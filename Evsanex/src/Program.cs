using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using ValvaTo.Modules;
using ValvaTo.Registration;
using ValvaTo.Registration.Form;
using VeldaZa.ErrorHandler;
using VeldaZa.Logger;
using MelteDor;
using MelteDor.Forms.Dlgs;
using MelteDor.Tools;
using ResourceTexts=MelteDor.Properties.ResourceTexts;

namespace Evsanex
{
	internal static class Program
	{
		private class LicenseInitializator : ILicenseInitializator
		{
			public void InitLicenseData(RegistrationEvsanex reg)
			{
				//nastavení režimu programu podle typu licence
				if (reg.IsTrial()) //pro zkusební verzi se zjistí, zda se pokouší o editaci
				{
					//pokud se pokouší spustit editaèní režim, tak spustime EDITACNI REZIM
					ProgramCore.This.TrialRunAsEditor = ProgramCore.This.Setting.GetString("", "EvaluationMode", "ed").Equals("ed");

					string trialEn=ProgramCore.This.InstallSetting.GetString("", "TrialEn", "0");
					// Without the TrialEn install setting the default "0" selects the Czech trial
					// mode.
					ProgramCore.This.ProgramMode = trialEn.Equals("1")
					                               	? ProgramCore.EProgramMode.TrialEn
					                               	: ProgramCore.EProgramMode.TrialCz;
				}
				else if (reg.IsViewerCz())
				{
					ProgramCore.This.ProgramMode = ProgramCore.EProgramMode.ViewerCz;
				}
				else if (reg.IsProfessionalCz())
				{
					ProgramCore.This.ProgramMode = ProgramCore.EProgramMode.EditorCz;
				}
				else if (reg.IsViewerEn())
				{
					ProgramCore.This.ProgramMode = ProgramCore.EProgramMode.ViewerEn;
				}
				else if (reg.IsProfessionalEn())
				{
					ProgramCore.This.ProgramMode = ProgramCore.EProgramMode.EditorEn;
				}

				// Trial users see the remaining-days text in place of an owner name; other
				// licences show the registered name.
				ProgramCore.This.LicenseOwner = reg.IsTrial()
					? string.Format(ResourceTexts.license_msg_4, reg.GetDaysLeft())
					: reg.Nazev;

                // MainForm may not exist yet when this runs during startup, so the title is
                // updated only if the form is already created.
                if (ProgramCore.This.MainForm != null) ProgramCore.This.MainForm.Text = ProgramCore.This.ProgramTitle;
			}

            /// <summary>
            /// Konstruktor.
            /// </summary>
            public LicenseInitializator()
            {
            }

            /// <summary>
            /// Singleton - vraci jedinou instanci.
            /// </summary>
            public static LicenseInitializator This = new LicenseInitializator();
		}


		[STAThread]
		private static void Main()
		{
			ProgramCore.This = new ProgramCore();
			ProgramCore.This.LicenseInitializator = LicenseInitializator.This;
			// EditorCz is only a starting mode; InitLicenseData replaces it once the licence type is
			// known, except when no licence check matches.
			ProgramCore.This.ProgramMode = ProgramCore.EProgramMode.EditorCz;
			ProgramCore.This.RegistryRootPath = @"SOFTWARE\QuaroTec\EvsanexPro2\";

			Log.Init();
			Log.Logger.Debug("Program spusten...");
			ExceptionHandler.ShowErrorDelegate dShowError = delegate(string message)
			                    	{
			                    		using (FError frm = new FError())
			                    		{
			                    			frm.Init(message);
			                    			frm.ShowDialog(ProgramCore.This.MainForm);
			                    		}
			                    	};
			// The error delegate opens FError modally over MainForm, which can still be null this
			// early.
			ExceptionHandler.AddHandler(dShowError, false, true, false, "log");

			try
			{
					SkinManager.EnableFormSkins();
            
					Application.EnableVisualStyles();
					Application.SetCompatibleTextRenderingDefault(false);

					//nastaveni jazyka aplikace
					Thread.CurrentThread.CurrentUICulture =
					new CultureInfo(ProgramCore.This.Language);

					ProgramCore.This.InitProviders();
					// InitProviders runs before the skin is applied and before
					// ModuleProviderFactory is enumerated below.
					UserLookAndFeel.Default.SetSkinStyle(ProgramSettings.This.SkinName);
			  

					//****************Registrace programu***********************************
					bool bStart = true;
					RegistrationEvsanex r = new RegistrationEvsanex();
					if (!r.Parse())
					{
						//neni registrovan
						string sRegFile = r.RegistrationFile;
						// The main registration file comes first, then each module's file, each
						// prefixed by "|", so InitLicenses receives all files in one string.
						foreach (IModuleFactory factory in ModuleProviderFactory.This.GetModuleFactoryList())
						{
							sRegFile = sRegFile + "|" + factory.Registration.RegistrationFile;
						}
						try
						{
                            RegistrationCore.InitLicenses(sRegFile);

							foreach (IModuleFactory factory in ModuleProviderFactory.This.GetModuleFactoryList())
							{
								factory.Registration.Parse();

							}
							// Parse is repeated after InitLicenses so that r reflects the licences
							// just initialised; its result is not checked here, and the dialog
							// below decides whether to start.
							r.Parse();


						}
						catch (RegistrationException)
						{
							// A RegistrationException while initialising licences ends Main before
							// the main window opens; the finally block still logs and removes the
							// handler.
							Messages.ShowError(null, ValvaTo.Registration.ResourceTexts.reg_msg_6);
							return;
						}


						//zobrazi registracni dialogy a nastavi hodnoty v instalaci a registrator
						if (!r.ShowRegistrationDialog(null, ModuleProviderFactory.This.GetModuleFactoryList(), "Evsanex", ProgramCore.This.Setting))
						{
							// Cancelling or failing the registration dialog only clears bStart, so
							// the method falls through to the finally block without starting.
							bStart = false;
						}
						else
						{
							if (r.IsTrial()) //pokud je zkusebni verze program se nastartuje
							{
								//pripojeni zadost o kod ke zkusebni verzi
								using (FOnlineRegistration frm = new FOnlineRegistration("Evsanex",
								                                                         "http://www.registration.example/Registration.aspx",
								                                                         MelteDor.ProgramCore.This.ProgramCode))
								{
									frm.ShowDialog();
								}
							}
						}

						//konec programu pokud neni registrovan nebo neni spravny registracni kod

					}
					else //registrace programu OK
					{
						//zjistime zda jsou licence v poradku u vydavacu, protoze nemame zajisteno kdy se zaregistruje vydavac
						string s="";
						foreach (IModuleFactory factory in ModuleProviderFactory.This.GetModuleFactoryList())
						{
							if(!factory.Registration.Parse())
							{
								s= s+(s.Length==0?"":"|")+factory.Registration.RegistrationFile; //tvoří se registrační soubory prov ydavače
							}
						}
						if(!string.IsNullOrEmpty(s))
						{
							try
							{
								RegistrationCore.InitLicenses(s);

								foreach (IModuleFactory factory in ModuleProviderFactory.This.GetModuleFactoryList())
								{
									factory.Registration.Parse();

								}

							}
							catch (RegistrationException)
							{
								Messages.ShowError(null, ValvaTo.Registration.ResourceTexts.reg_msg_6);
								return;
							}

						}

						//nastavení režimu programu podle typu licence
						LicenseInitializator.This.InitLicenseData(r);


						//zjisteni zda zbyvajici dni zkusebni verze
						if ((!r.IsRegistred()) && r.IsTrial())
						{
							int iDaysLeft =r.GetDaysLeft();
							ProgramCore.This.TrialDaysLeft = iDaysLeft;

							// Trial days outside 1..15 are treated as invalid: more than 15 and
							// zero or below both show an error and force the no-trial registration
							// dialog. For example, 16 days left is rejected, 15 only warns.
							if ((iDaysLeft > 15)||(iDaysLeft<=0))
							{
								if (iDaysLeft > 15)
								{
									Messages.ShowError(null, ResourceTexts.license_msg_1);
								}
								else
								{
									Messages.ShowError(null, ResourceTexts.license_msg_2);
								}

								//odmitnuti podminek licence a zobrazeni registracniho okna
								if (!r.ShowRegistrationDialogNoTrial(null, ModuleProviderFactory.This.GetModuleFactoryList(), "EVSANEX"))
								{
									bStart = false;
								}
								//pokud neprojde registrace a proto program nestartuje
							}
							else
							{
								//informuje se, ze jsou dny zkusebni registrace co uzitecniku blizici se konci
								Messages.ShowWarning(null,
                                    string.Format(ResourceTexts.license_msg_3, iDaysLeft));
							}
						}
					}
				//********************************Konec registrace programu**************


					if (bStart) //spusteni geisomu pokud byla licence v poradku
					{
						// InitLicenseData runs again here even when the registered branch already
						// called it, because on the unregistered path the licence was only parsed
						// after the dialogs; this is the only place that sets the mode for a
						// freshly registered or trial start.
						LicenseInitializator.This.InitLicenseData(r);
						ProgramCore.This.StartEvsanex();
					}

				}
				catch (Exception ex)
				{
					// Any unhandled startup error is shown and logged as fatal, and the program
					// then ends normally through finally.
					Messages.ShowError(null, string.Format(ResourceTexts.err_msg_1, ex));
					Log.Logger.Fatal("Kriticka chyba:", ex);
				}
				finally
				{
					Log.Logger.Debug("Program ukoncen.");
					try
					{
						// Removing the handler is guarded so a failure here is only logged and
						// does not escape Main.
						ExceptionHandler.RemoveHandler();
					}
					catch(Exception ex)
					{
						Log.Logger.Fatal("Kriticka chyba:", ex);
					}
				}

		}

	}
}
