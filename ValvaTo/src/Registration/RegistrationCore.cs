using System;
using System.IO;
using ValvaTo.Properties;
using ValvaTo.Modules;
using VeldaZa.Settings;
using System.Security.Cryptography;
using System.Globalization;
using System.Windows.Forms;
using ValvaTo.Registration.Form;
using System.Diagnostics;
using VeldaZa.Tools;

namespace ValvaTo.Registration
{
	public abstract class RegistrationCore
	{
		private string m_nazev;
		private string m_sn;
		private DateTime m_registrationDate;

		private bool m_isParsed = false;

		public RegistrationCore()
		{
			Parse();
		}

		public abstract string RegistrationFile { get; }
		public abstract int TrialDays { get; }
		public abstract bool IsValid(string name, string sn);

		/// <summary> Textový popis stavu aplikace </summary>
		public virtual string UIStatusDescription
		{
			get
			{
				if (IsRegistred())
					return ResourceText.reg_activated;
				if (IsTrial())
				{
					if (GetDaysLeft() > 0)
						return string.Format(ResourceText.reg_trial, GetDaysLeft());
					else
						return ResourceText.reg_expired;
				}

				return "";
			}
		}

		public DateTime RegistrationDate
		{
			get
			{
				return m_registrationDate;
			}
			set
			{
				m_registrationDate = value;
			}
		}

		/// <summary> sériové číslo </summary>
		public string Sn
		{
			get { return m_sn; }   
			set { m_sn = value; } 
		}

		public string Nazev
		{
			get { return m_nazev; } 
			set { m_nazev = value; }
		}

		private string FilePath
		{
			get
			{
				string systemDir = Environment.GetFolderPath(Environment.SpecialFolder.System);
				if (systemDir.Length == 0)
					systemDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				return Path.Combine(systemDir, RegistrationFile);
			}
		}

		/// <summary> Zaregistruje aplikaci dle zadaného jména a polikce </summary>
		public virtual void Register(string name, string sn)
		{
			this.Nazev = name;
			this.Sn = sn;

			Save();
		}
		public void Save()
		{
			string temp = Path.GetTempFileName();
			RegistrationDate = DateTime.Now;
			using (TextWriter textWriter = new StreamWriter(temp))
			{
				DateTime now = DateTime.Now;
				textWriter.WriteLine(Nazev);
				textWriter.WriteLine(Sn);
				textWriter.WriteLine(now.Ticks.ToString(numberFormat_EnUS));

				if (!string.IsNullOrEmpty(AdditionalField))
					textWriter.WriteLine(AdditionalField);

				if (!string.IsNullOrEmpty(AdditionalField2))
					textWriter.WriteLine(AdditionalField2);

				textWriter.Close();
			}
			CopyLicense(temp, FilePath);
		}

		private static string GetTemporaryFile(string folder, string fileNameWithoutExt, string ext)
		{
			string fileName = string.Format("{0}.{1}", fileNameWithoutExt, ext);
			if (!File.Exists(Path.Combine(folder, fileName)))
				return Path.Combine(folder, fileName);

			int i = 1;
			while (true)
			{
				fileName = string.Format("{0}_{2}.{1}", fileNameWithoutExt, ext, i);
				if (!File.Exists(Path.Combine(folder, fileName)))
					return Path.Combine(folder, fileName);
				i++;
			}
		}

		/// <summary>Inicializuje skrytý registracni soubor rozsirenim licenci o novy modul</summary>
		public static void InitLicenses(string fileList)
		{

#if DEBUG
			return;
#endif

			string file = GetTemporaryFile(Path.GetTempPath(), "evsanex", "lic");
			File.WriteAllText(file, "init*" + fileList);

			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.UseShellExecute = true;
			startInfo.WorkingDirectory = Environment.CurrentDirectory;
			startInfo.FileName = Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), "Licenser.exe");
			startInfo.ErrorDialog = true;
			startInfo.Arguments = Path.GetFileName(file);
			startInfo.CreateNoWindow = true;
			try
			{
				Process process = Process.Start(startInfo);
				process.WaitForExit();
				int exitCode = process.ExitCode;
				if (exitCode != 0)
				{
					throw new RegistrationException();
				}
			}
			catch (Exception)
			{
				throw new RegistrationException();
			}
		}

		/// <summary>Skopirovani souboru s licencí</summary>
		public static void CopyLicense(string fromFile, string toFile)
		{
			string file = GetTemporaryFile(Path.GetTempPath(), "evsanex", "lic");
			File.WriteAllText(file, "copy*" + fromFile + "*" + toFile);

			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.UseShellExecute = true;
			startInfo.WorkingDirectory = Environment.CurrentDirectory;
			startInfo.FileName = Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), "Licenser.exe");
			startInfo.ErrorDialog = true;
			startInfo.Arguments = Path.GetFileName(file);
			startInfo.CreateNoWindow = true;
			try
			{
				Process process = Process.Start(startInfo);
				process.WaitForExit();
				int exitCode = process.ExitCode;
				if (exitCode != 0)
				{
					throw new RegistrationException();
				}
			}
			catch (Exception)
			{
				if (File.Exists(fromFile))
					File.Delete(fromFile);
				throw new RegistrationException();
			}
		}

		protected virtual string AdditionalField { get; set; }
		protected virtual string AdditionalField2 { get; set; }

		public virtual bool IsUsed(string sn)
		{
			return false;
		}

		/// <summary> Ověři, zda je sériove cislo validní </summary>
		/// <remarks>Validita se muze lisit proti funkci IsValid, pokud neumožnujeme upgrade sn</remarks>
		public virtual bool IsValidNewSN(string name, string sn)
		{
			return IsValid(name, sn);
		}

		/// <summary> Parsuje registrační soubor </summary>
		public virtual bool Parse()
		{
			// Parsovani profilu
			m_isParsed = false;

			if (!File.Exists(FilePath))
				return false;

			using (TextReader textReader = new StreamReader(FilePath))
			{
				m_nazev = textReader.ReadLine();
				m_sn = textReader.ReadLine();
				m_registrationDate = new DateTime(long.Parse(textReader.ReadLine(), numberFormat_EnUS));

				AdditionalField = textReader.ReadLine();
				AdditionalField2 = textReader.ReadLine();

				m_isParsed = true;
				textReader.Close();
				return true;
			}
		}

		public bool IsParsed { get { return m_isParsed; } }

		/// <summary> Je možné udělat import? </summary>
		public bool CanBeUsed()
		{
			if (IsRegistred())
				return true;
			return IsTrial() && GetDaysLeft() > 0;
		}

		/// <summary>
		/// Po registraci vrací 0, pokud je čas, vrací počet zbývajících dnů
		/// </summary>
		/// <returns></returns>
		public int GetDaysLeft()
		{
			TimeSpan timeSpan = DateTime.Now - m_registrationDate;

			return this.TrialDays - timeSpan.Days;
		}

		public bool IsTrial()
		{
			if (string.IsNullOrEmpty(m_nazev) || string.IsNullOrEmpty(m_sn))
				return true;
			return false;
		}

		public bool IsRegistred()
		{
			if (string.IsNullOrEmpty(m_nazev) || string.IsNullOrEmpty(m_sn))
				return false;
			else
				return IsValid(m_nazev, m_sn);
		}

		/// <summary>
		/// Kvůli formátu listopad 27.3.a27:6:59.375
		/// </summary>
		private static NumberFormatInfo numberFormat_EnUS = new CultureInfo("en-US", false).NumberFormat;

	}
}
