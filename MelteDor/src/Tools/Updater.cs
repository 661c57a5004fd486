/*
 * Launches Updater.exe from the application folder with one encoded argument that names the
 * program and its license mode, unless the user has switched updates off.
 */
using System;
using System.IO;
using VeldaZa.Tools;
using System.Diagnostics;

namespace MelteDor.Tools
{
    internal class Updater
    {
        public static void Start(Boolean force)
        {
            // A forced start ignores the DisableUpdater setting; otherwise any nonzero value there
            // stops the launch.
            if (!force)
            {
                if (MelteDor.ProgramCore.This.Setting.GetInt("Settings", "DisableUpdater", 0) != 0)
                {
                    // nechceme spouštět updater
                    return;
                }
            }

            String updater = Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), "Updater.exe");

            try
            {
                // lo= receives trial-N, trial-en-N, free or the license owner, e.g. a Czech trial
                // with 12 days left gives lo=trial-12.
                string arguments = "cd=" + ProgramCore.This.ProgramCode + " lo=";

                if (ProgramCore.This.ProgramMode == ProgramCore.EProgramMode.TrialCz)
                {
                    arguments += String.Format("trial-{0}", ProgramCore.This.TrialDaysLeft);
                }

                else if (ProgramCore.This.ProgramMode == ProgramCore.EProgramMode.TrialEn)
                {
                    arguments += String.Format("trial-en-{0}", ProgramCore.This.TrialDaysLeft);
                }

                else if (ProgramCore.This.ProgramMode == ProgramCore.EProgramMode.FreeViewerCz)
                {
                    arguments += "free";
                }

                else
                {
                    arguments += ProgramCore.This.LicenseOwner;
                }

                // Base64 output contains no spaces, so the whole text reaches the updater as a
                // single argument.
                arguments = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(arguments));

                Process.Start(updater, arguments);
            }
            catch (Exception ex)
            {
                // Failures, such as a missing executable, are only logged, and the caller is never
                // told.
                VeldaZa.Logger.Log.Logger.Fatal("Nelze spustit " + updater, ex);
            }
        }
    }
}
