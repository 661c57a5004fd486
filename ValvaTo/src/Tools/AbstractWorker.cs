/*
 * Base for long-running jobs driven by a BackgroundWorker. A subclass puts its work in RunInner
 * and calls ReportProgress, which reports progress and also ends the job on cancellation by
 * throwing CancelException. Run catches that exception silently, shows any other failure in a
 * message box and sets Error, and always calls CleanUp last.
 */
using System;
using System.ComponentModel;

namespace ValvaTo.Tools
{
    public abstract class AbstractWorker
    {
        public abstract void RunInner();

        public BackgroundWorker Worker { get; set; }


        /// <summary>
        /// Podřízené formy odvozených tříd musí být zobrazovány jako modální k předané formě
        /// </summary>
        public System.Windows.Forms.Form ParentForm { get; set; }

        public bool Error { get; protected set; }

        public void Run()
        {
            try
            {
                RunInner();
            }
            catch (CancelException)
            {
                // akce zrušena 
            }
            catch (System.Exception ex)
            {
                // The owner is null, so the box is not tied to ParentForm; Error is set only here
                // and Run never clears it.
                System.Windows.Forms.MessageBox.Show(null, ex.ToString(),
                    "Error",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                Error = true;
            }
            finally
            {
                CleanUp();
            }
        }

        protected virtual void CleanUp()
        {
        }

        protected void ReportProgress(int pcx, string text)
        {
            // Worker must be assigned before this is called, and BackgroundWorker.ReportProgress
            // throws InvalidOperationException unless WorkerReportsProgress is enabled.
            Worker.ReportProgress(pcx, text);
            // Checking only after reporting means cancellation takes effect at the next progress
            // call, not at once.
            if (Worker.CancellationPending) throw new CancelException();
        }
    }

    /// <summary>
    /// Thrown only to unwind RunInner on cancellation; Run swallows it without setting Error.
    /// </summary>
    public class CancelException : Exception
    {
        public CancelException()
        {
        }
    }
}
