/*
 * Tests the licence class through TestRegistration, which keeps the real logic but points
 * RegistrationFile at a fresh file name for each test. That file lives in the system folder, or in
 * the common application data folder, and is deleted in Dispose. Each test either creates the file
 * with the external Licenser.exe or writes its three lines directly, then checks the trial,
 * registration and usability answers. The last test drives the OK/Cancel dialog base with a
 * WinForms timer while ShowDialog runs its modal loop.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ValvaTo.Forms;
using ValvaTo.Registration;
using Xunit;

namespace Evsanex.Tests.ValvaTo
{
    /// <summary> The main program's licence (trial, serial check, expiry) and the OK/Cancel dialog base. </summary>
    public class RegistrationTests : IDisposable
    {
        /// <summary>
        /// When the system folder comes back as an empty path, the common application data folder
        /// is used instead; the files the tests write and delete must be in the folder the licence
        /// class reads from.
        /// </summary>
        static readonly string RegFolder = Environment.GetFolderPath(Environment.SpecialFolder.System).Length == 0
            ? Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
            : Environment.GetFolderPath(Environment.SpecialFolder.System);

        /// <summary> The real licence under a file name of its own, so no registration on the machine is touched. </summary>
        class TestRegistration : RegistrationEvsanex
        {
            /// <summary>
            /// The field is static because LicenserInit needs the name before any instance exists;
            /// xUnit runs the tests of one class one after another, so one value at a time is
            /// enough.
            /// </summary>
            internal static string File;
            public override string RegistrationFile { get { return File; } }
        }

        readonly string m_path;

        public RegistrationTests()
        {
            // A new GUID per test means no registration file exists until a test makes one.
            TestRegistration.File = "evsx_test_" + Guid.NewGuid().ToString("N") + ".tty";
            m_path = Path.Combine(RegFolder, TestRegistration.File);
        }

        public void Dispose()
        {
            // File.Delete does nothing when the file is missing, so tests that never create it
            // still clean up without error.
            File.Delete(m_path);
        }

        /// <summary> Licenser.exe init, run the way the Licenser tests run it. </summary>
        static void LicenserInit(string files)
        {
            // The command file goes into the temp folder, but only its name is passed to
            // Licenser.exe.
            string cmd = "lic_" + Guid.NewGuid().ToString("N") + ".tmp";
            File.WriteAllText(Path.Combine(Path.GetTempPath(), cmd), "init*" + files);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Licenser.exe");
            // Licenser.exe is started through the same executable that runs the tests, with its
            // path first, the same way the theme host is started.
            using (var p = Process.Start(new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + exe + "\" " + cmd) { UseShellExecute = false }))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        [Fact]
        public void FreshFolderIsUnregistered()
        {
            var r = new TestRegistration();
            Assert.False(r.IsParsed);
            Assert.False(r.IsRegistred());
            Assert.False(r.CanBeUsed());
        }

        [Fact]
        public void LicenserInitStartsFullTrial()
        {
            LicenserInit(TestRegistration.File);
            var r = new TestRegistration();
            Assert.True(r.IsParsed);
            Assert.True(r.IsTrial());
            Assert.False(r.IsRegistred());
            // A fresh trial has all its days left, and the range bounds TrialDays to 1..15.
            Assert.Equal(r.TrialDays, r.GetDaysLeft());
            Assert.InRange(r.GetDaysLeft(), 1, 15);
            Assert.True(r.CanBeUsed());
        }

        [Fact]
        public void WrongSerialIsRefused()
        {
            var r = new TestRegistration();
            Assert.False(r.IsValid("Jan Novák", "123456789012345"));
            Assert.False(r.IsValid("Jan Novák", ""));

            // The test writes the file as three lines: name, serial, then a start time in ticks.
            File.WriteAllLines(m_path, new[] { "Jan Novák", "123456789012345", DateTime.Now.Ticks.ToString() });
            // Parse reads the file again into an instance that was created before the file
            // existed.
            r.Parse();
            Assert.False(r.IsRegistred());
            Assert.False(r.IsViewerCz() || r.IsProfessionalCz() || r.IsViewerEn() || r.IsProfessionalEn());
            Assert.False(r.CanBeUsed());
        }

        [Fact]
        public void ExpiredTrialHasNoDaysLeft()
        {
            // This writes an empty name and serial with a start 20 days back; a full trial lasts
            // at most 15 days per the earlier test, so no days are left.
            File.WriteAllLines(m_path, new[] { "", "", DateTime.Now.AddDays(-20).Ticks.ToString() });
            var r = new TestRegistration();
            Assert.True(r.IsTrial());
            Assert.True(r.GetDaysLeft() <= 0);
            Assert.False(r.CanBeUsed());
            Assert.Equal(global::ValvaTo.Properties.ResourceText.reg_expired, r.UIStatusDescription);
        }

        class Dlg : FDlgOkCancel
        {
            /// <summary>
            /// Valid decides what ValidateInputs returns, and OkCalls counts the calls of
            /// BtnOkClicked.
            /// </summary>
            public bool Valid;
            public int OkCalls;
            protected override bool ValidateInputs() { return Valid; }
            protected override void BtnOkClicked() { OkCalls++; }
        }

        [Fact]
        public void OkWithFailingValidationKeepsDialogOpen()
        {
            using (var dlg = new Dlg())
            using (var timer = new Timer { Interval = 50 })
            {
                int ticks = 0;
                bool openAfterFailedOk = false;
                // The WinForms timer ticks on the UI thread inside ShowDialog's modal loop, every
                // 50 ms. Tick 1 presses OK with Valid false. Tick 2 records whether the dialog
                // stayed open without BtnOkClicked, sets Valid and presses OK again. Any later
                // tick closes the dialog, so ShowDialog cannot hang.
                timer.Tick += delegate
                {
                    ticks++;
                    if (ticks == 1)
                        dlg.AcceptButton.PerformClick();
                    else if (ticks == 2)
                    {
                        openAfterFailedOk = dlg.Visible && dlg.OkCalls == 0;
                        dlg.Valid = true;
                        dlg.AcceptButton.PerformClick();
                    }
                    else
                        dlg.Close();
                };
                timer.Start();
                // Only the second press may close the dialog with OK; the fallback Close would
                // give a different result and fail this check.
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
                Assert.True(openAfterFailedOk);
                Assert.Equal(1, dlg.OkCalls);
            }
        }
    }
}
