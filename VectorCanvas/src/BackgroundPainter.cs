/*
 * Runs a BackgroundWorker with a VectorCanvas as its argument and, when the run completes without
 * being cancelled, calls PaintInnerImageFinish on the same canvas. Start stores the canvas and
 * launches the worker, and Cancel sends the worker a cancellation request.
 */
using VectorData.Geometry;
using DataProvider;
using DataProvider.Features;
using VectorCanvas.ModeWorkers;
using System.ComponentModel;
using VectorCanvas.Forms;
using VectorCanvas.Drawing;

namespace VectorCanvas
{
    class BackgroundPainter
    {
        private System.ComponentModel.BackgroundWorker m_worker;
        /// <summary>
        /// Canvas of the most recently started run, read by the completion handler to finish
        /// painting.
        /// </summary>
        private VectorCanvas m_vectorCanvas;

        public BackgroundPainter()
        {
            m_worker = new System.ComponentModel.BackgroundWorker();
            m_worker.WorkerReportsProgress = true;
            m_worker.WorkerSupportsCancellation = true;
            m_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(m_worker_RunWorkerCompleted);
            m_worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(m_worker_ProgressChanged);
            m_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(m_worker_DoWork);
        }

        public void Start(VectorCanvas vectorCanvas)
        {
            // A call while a run is still busy is ignored, so m_vectorCanvas keeps pointing at the
            // canvas of the running pass.
            if (m_worker.IsBusy)
                return;

            m_vectorCanvas = vectorCanvas;
            m_worker.RunWorkerAsync(vectorCanvas);
        }

        public void Cancel()
        {
            // CancelAsync only raises a request; the completion counts as cancelled only if DoWork
            // sets e.Cancel.
            m_worker.CancelAsync();
        }

        private void m_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            VectorCanvas vectorCanvas = (VectorCanvas)e.Argument;
        }

        void m_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        void m_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(!e.Cancelled)
                m_vectorCanvas.PaintInnerImageFinish();
        }

    }
}
