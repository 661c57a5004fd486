/*
 * Animates a zoom change by redrawing a copy of the previous map image, scaled and moved from a
 * full-screen view toward its size and centre at the current scale. A BackgroundWorker steps
 * CurrentPc from 0 to 100 by tens, refreshing the painter's canvas and sleeping 50 ms per step,
 * and Draw renders the frame for the current percentage. InitImage must supply the image before
 * Start, because completion disposes it.
 */
using System;
using System.ComponentModel;
using VectorData.Geometry;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace VectorCanvas.Drawing
{
    class Animation
    {
        BackgroundWorker m_worker = new BackgroundWorker();
        public bool IsRunning
        {
            get
            {
                return m_worker.IsBusy;
            }
        }

        public int CurrentPc { get; set; }

        private Painter Painter { get; set; }

        public bool Finished { get; private set; }

        public Animation(Painter painter)
        {
            this.Painter = painter;
            m_worker.WorkerSupportsCancellation = true;
            m_worker.DoWork += new DoWorkEventHandler(m_worker_DoWork);
            m_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_worker_RunWorkerCompleted);
        }

        public void Start()
        {
            this.CurrentPc = 0;
            this.m_worker.RunWorkerAsync();
        }

        void m_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Eleven steps (0, 10, … 100), about half a second in total, unless cancelled.
            for (int i = 0; i <= 100; i += 10)
            {
                if ((sender as BackgroundWorker).CancellationPending)
                    break;
                this.CurrentPc = i;
                Painter.Canvas.Refresh();
                System.Threading.Thread.Sleep(50);
            }
            // Marks the run as cancelled so the completion handler leaves Finished false.
            if ((sender as BackgroundWorker).CancellationPending)
                e.Cancel = true;
        }

        void m_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(!e.Cancelled)
                Finished = true;
            // Image is disposed whether or not the run finished, so InitImage is needed again
            // before the next Start.
            Image.Dispose();
        }

        public void Reset()
        {
            if (m_worker.IsBusy)
                m_worker.CancelAsync();
            Finished = false;
        }

        public Bitmap Image { get; private set; }

        public void InitImage(Bitmap bmp)
        {
            // Clone gives the animation its own bitmap, which it disposes itself.
            this.Image = bmp.Clone() as Bitmap;
        }

        public void Draw(Graphics g, double lastPixelSize, XCoordinate lastMapCenter)
        {

            // Old image size in current screen pixels: with an 800 px wide map, current pixel size
            // 2 and lastPixelSize 1, this is 400, so the width shrinks from 800 at 0% to 400 at
            // 100% in steps of 4 px per percent.
            double oldImageScreenWidth = Painter.Canvas.Map.Size.Width / Painter.Canvas.Map.Spatial.PixelSize * lastPixelSize;
            double oldImageScreenHeight = Painter.Canvas.Map.Size.Height / Painter.Canvas.Map.Spatial.PixelSize * lastPixelSize;

            double deltaWidth = (oldImageScreenWidth - Painter.Canvas.Map.Size.Width) / 100;
            double deltaHeight = (oldImageScreenHeight - Painter.Canvas.Map.Size.Height) / 100;

            double screenImageWidth = Painter.Canvas.Map.Size.Width + this.CurrentPc * deltaWidth;
            double screenImageHeight = Painter.Canvas.Map.Size.Height + this.CurrentPc * deltaHeight;
            
            XCoordinate pixelMapCenter = Painter.Canvas.Map.Spatial.WorldToMap(lastMapCenter);
            double deltaX2 = Painter.Canvas.Map.Size.Width / 2d - pixelMapCenter.X;
            double deltaY2 = Painter.Canvas.Map.Size.Height / 2d - pixelMapCenter.Y;
            // At 0% the offset term makes ulX equal W/2 minus the image width over 2, which is 0
            // for a full-width image, so the image fills the screen; at 100% the term is zero and
            // the image is centred on the old map centre.
            double ulX = pixelMapCenter.X - screenImageWidth / 2d + deltaX2 / 100d * (100 - this.CurrentPc);
            double ulY = pixelMapCenter.Y - screenImageHeight / 2d + deltaY2 / 100d * (100 - this.CurrentPc);
            
            g.Clear(Painter.Canvas.BackColor);
            try
            {
                // Drawing errors are swallowed, leaving only the cleared background for that
                // frame.
                g.DrawImage(Image, Convert.ToSingle(ulX), Convert.ToSingle(ulY), Convert.ToSingle(screenImageWidth), Convert.ToSingle(screenImageHeight));
            }
            catch (Exception)
            {

            }
        }
    }
}
