/*
 * Renders a map canvas in two stages: a background thread composes cached layer images into an
 * off-screen bitmap, and the UI paint call copies the finished bitmap to the screen and adds
 * overlays on top. Public reset methods queue a task code (0 for the selected layer and selection,
 * 1 for everything), and AwakePainter cancels and joins any running worker before discarding the
 * matching cached images and starting a new thread. The worker rebuilds discarded images lazily,
 * copies its result into the shared screen bitmap under a lock, and records the view scale and
 * center so Paint can detect a zoom and animate until the next render lands.
 */
namespace VectorCanvas.Drawing
{
    #region Used Namespaces

    using System;
    using System.Collections.Generic;
    using System.Threading;

    using System.Drawing;
    using System.Drawing.Drawing2D;
    using VectorData.Geometry;
    using global::VectorCanvas.ModeWorkers;
    using static global::VectorCanvas.VectorCanvas;
    using GisRenderer.Raster;
    using GisRenderer.Layer;
    using System.Windows.Forms;

    #endregion

    public class Painter
    {
        #region private variables

        /// <summary>
        /// The current render thread; replaced by each StartWorker call, so at most one is tracked
        /// and Drawing reflects only that one.
        /// </summary>
        private Thread m_worker;
        /// <summary>
        /// View center at the moment the worker last published a frame; Paint and the zoom
        /// animation use it as the starting point of the transition.
        /// </summary>
        public XCoordinate m_lastMapCenter;
        /// <summary>
        /// Pixel size of the last published frame; Paint compares it with the map's current pixel
        /// size to tell that a zoom happened but has not been rendered yet.
        /// </summary>
        public double m_lastPixelSize;

        private Animation m_animation;
        private Image m_baseImageBefore;
        private Image m_baseImageAfter;
        private Image m_selectedLayerImage;
        private Image m_selectionLayerImage;
        private ILayer m_lastSelectedLayer;
        #endregion

        #region Properties

        public VectorCanvas Canvas { get; private set; }

        /// <summary>
        /// Guards RealScreen, which the worker writes and Paint both reads and draws into from the
        /// UI side.
        /// </summary>
        private object m_realScreenSynchronized = new object();
        #endregion

        #region Construction

        /// <summary>
        /// Queue of pending reset codes: 0 resets the selected-layer and selection images, 1 resets
        /// all cached images. ResetBaseMap clears it first, so a full reset replaces any queued
        /// partial ones.
        /// </summary>
        private List<int> m_planningTasks = new List<int>();

        public Painter(VectorCanvas canvas)
        {            
            Canvas = canvas;
            Canvas.Map.SelectedLayerChanged += new EventHandler<EventArgs>(Map_SelectedLayerChanged);
            Canvas.Selection.SelectionChanged += new EventHandler<SelectionEventArgs>(Selection_SelectionChanged);
            Canvas.Selection.SelectionFinished += new EventHandler<EventArgs>(Selection_SelectionFinished);
            ZoomAnimation = true;
            m_animation = new Animation(this);
        }

        void Selection_SelectionFinished(object sender, EventArgs e)
        {
        }

        void Map_SelectedLayerChanged(object sender, EventArgs e)
        {
            // Waits for the running render so the cached images are not disposed while the worker
            // is still drawing them.
            if (Drawing)
            {
                m_worker.Join();
            }
            // A cached selection image belongs to the previous layer, so everything is redrawn;
            // without one there is nothing stale to drop.
            if (m_selectionLayerImage != null)
            {
                ResetBaseMap();
            }
        }

        void Selection_SelectionChanged(object sender, SelectionEventArgs e)
        {
        }        
        #endregion

        #region Painting and Worker Methods
        #region Painting methods (and all related)

        public bool ZoomAnimation { get; set; }
        #endregion     
   
        /// <summary>
        /// Runs on the background thread. Layer order is: base layers below the selected one, then
        /// the selected layer (or the raster being edited), then the selection, then base layers
        /// above. Cached images are built on first use, so a reset only needs to null them.
        /// </summary>
        private void m_worker_DoWork()
        {
            try
            {
                if (Canvas.ClientSize.Width > 0 && Canvas.ClientSize.Height > 0)
                {
                    // The off-screen bitmap is recreated only when the client size changed, e.g.
                    // after a resize from 800x600 to 1024x768.
                    if (WorkingScreen == null
                        || WorkingScreen.Width != Canvas.ClientSize.Width
                        || WorkingScreen.Height != Canvas.ClientSize.Height)
                    {
                        if (WorkingScreen != null) WorkingScreen.Dispose();
                        WorkingScreen = new Bitmap(
                            Canvas.ClientSize.Width, Canvas.ClientSize.Height);
                    }

                    // By operator precedence this is (not middle button and not pan mode) or not
                    // dragging or no bitmap. So during a pan drag the old WorkingScreen is kept
                    // unchanged and Paint shifts it by the mouse offset instead of recomposing.
                    if (Canvas.MouseState.Button != MouseButtons.Middle
                        && Canvas.SelectionMode != Mode.ModePan
                        || !Canvas.MouseState.IsDragging
                        || WorkingScreen == null)
                    {
                        using (Graphics g = Graphics.FromImage(WorkingScreen))
                        {
                            g.SmoothingMode = SmoothingMode.HighQuality;

                            Image baseImageBefore = GetBaseMapBefore();
                            if (baseImageBefore != null)
                            {
                                g.DrawImageUnscaled(baseImageBefore, 0, 0);
                            }
                            
                            if (Canvas.SelectionMode == Mode.ModeEditRaster
                                && null != Canvas.Map.SelectedLayer
                                && Canvas.Map.SelectedLayer.Enabled
                                && Canvas.Map.SelectedLayer.Editable
                                && Canvas.Map.SelectedLayer is RasterLayer)
                            {
                                // In raster-edit mode the layer is rendered fresh every pass
                                // rather than cached, so edits in progress show; the raster worker
                                // then draws its own overlay on top.
                                Image layerImage = Canvas.Map.GetImage(
                                    Canvas.Map.SelectedLayer, false, Canvas.Color);

                                g.DrawImage(layerImage, 0, 0);
                                layerImage.Dispose();

                                Canvas.m_rasterWorker.Draw(g);
                            }
                            else
                            {
                                Image selectedLayerImage = GetSelectedLayerImage();
                                if (selectedLayerImage != null)
                                {
                                    g.DrawImageUnscaled(selectedLayerImage, 0, 0);
                                }
                                Image selectionLayerImage = GetSelectionLayerImage();
                                if (selectionLayerImage != null)
                                {
                                    g.DrawImageUnscaled(selectionLayerImage, 0, 0);
                                }
                            }

                            Image baseImageAfter = GetBaseMapAfter();
                            if (baseImageAfter != null)
                            {
                                g.DrawImageUnscaled(baseImageAfter, 0, 0);
                            }
                        }
                    }

                    // A cancel raised while composing abandons the frame before it replaces the
                    // visible one; the finally block still runs.
                    if (CancelRequest) return;

                    lock (m_realScreenSynchronized)
                    {
                        try
                        {
                            // Reading Width serves as a probe of the bitmap; if it throws, the
                            // bitmap is dropped here and rebuilt by the size check below.
                            if (null != RealScreen)
                            {
                                int dummy = RealScreen.Width;
                            }
                        }
                        catch (Exception err)
                        {
                            RealScreen.Dispose();
                            RealScreen = null;
                        }
                        if (RealScreen == null
                        || RealScreen.Width != Canvas.ClientSize.Width
                        || RealScreen.Height != Canvas.ClientSize.Height)
                        {
                            if (RealScreen != null) RealScreen.Dispose();

                            int width = Canvas.ClientSize.Width;
                            int height = Canvas.ClientSize.Height;

                            // Returning here leaves RealScreen null, and Paint then draws nothing
                            // until a later render succeeds.
                            if (width <= 0 || height <= 0)
                                return;

                            RealScreen = new Bitmap(
                                Canvas.ClientSize.Width, Canvas.ClientSize.Height);

                            try
                            {
                                if (null != RealScreen)
                                {
                                    int dummy = RealScreen.Width;
                                }
                            }
                            catch (Exception err)
                            {
                                RealScreen.Dispose();
                                RealScreen = null;
                            }
                        }

                        // Recorded together with the copy so the stored scale and center always
                        // describe what RealScreen shows.
                        m_lastMapCenter = new XCoordinate(Canvas.Map.Spatial.Center);
                        m_lastPixelSize = Canvas.Map.Spatial.PixelSize;

                        using (Graphics g = Graphics.FromImage(RealScreen))
                        {
                            g.DrawImageUnscaled(WorkingScreen, 0, 0);
                            // Custom drawing goes into RealScreen, so it stays in the frame that
                            // Paint shifts during pans.
                            Canvas.CustomPaintHandler(g);
                        }

                    }

                    if (CancelRequest) return;

                    // Triggers Paint, which shows the newly published RealScreen.
                    Canvas.Refresh();
                }
            }
            finally
            {
                // Runs after a finished, cancelled or failed render alike, so the zoom animation
                // is reset each time.
                WorkerFinished();
            }
        }

        private void WorkerFinished()
        {
            m_animation.Reset();
        }

        /// <summary>
        /// Set only by AwakePainter while it joins a running worker; the worker checks it between
        /// stages and the map renderer polls it through IsCancelRequest.
        /// </summary>
        private bool CancelRequest { get; set; }
        /// <summary>
        /// When true, Paint only copies the last frame and the reset methods do nothing.
        /// </summary>
        public bool StopDrawing { get; set; }
        private Bitmap RealScreen { get; set; }
        private Bitmap WorkingScreen { get; set; }

        /// <summary>
        /// Lazily builds both base images; a null result means InitMapsImages could not build one
        /// (e.g. zero map size) and the layer is skipped.
        /// </summary>
        private Image GetBaseMapBefore()
        {
            if (m_baseImageBefore == null)
            {
                InitMapsImages();
            }
            return m_baseImageBefore;
        }

        private Image GetBaseMapAfter()
        {
            if (m_baseImageAfter == null)
            {
                InitMapsImages();
            }
            return m_baseImageAfter;
        }

        /// <summary>
        /// Returns the selected layer only when it is enabled and has a data provider; otherwise
        /// null, which makes it part of the ordinary base images rather than a separate image.
        /// </summary>
        private ILayer GetSelectedLayerForDrawing()
        {
            if (Canvas.Map.SelectedLayer != null
                        && null != Canvas.Map.SelectedLayer.DataProvider
                        && Canvas.Map.SelectedLayer.Enabled)
            {
                return Canvas.Map.SelectedLayer;
            }
            return null;
        }
        #endregion

        #region Painting Methods

        /// <summary>
        /// Called on the UI side. During a pan drag it redraws RealScreen as WorkingScreen offset
        /// by the drag distance: mouse down at (100,100) and last move at (130,90) draws it at
        /// (30,-10) over the background color.
        /// </summary>
        public void Paint(Graphics g)
        {
            if (RealScreen != null)
            {
                if (StopDrawing)
                {
                    g.DrawImageUnscaled(RealScreen, 0, 0);
                }
                else
                {
                        if (Canvas.MouseState.Button == MouseButtons.Middle
                            || Canvas.SelectionMode == Mode.ModePan)
                        {
                            if (Canvas.MouseState.IsDragging && WorkingScreen != null)
                            {
                                lock (m_realScreenSynchronized)
                                {
                                    using (Graphics graph = Graphics.FromImage(RealScreen))
                                    {
                                        graph.Clear(Canvas.BackColor);
                                        graph.DrawImageUnscaled(WorkingScreen,
                                            Canvas.MouseState.LastMovePoint.X - Canvas.MouseState.MouseDownPoint.X,
                                            Canvas.MouseState.LastMovePoint.Y - Canvas.MouseState.MouseDownPoint.Y);
                                    }
                                }
                            }
                        }

                    // A pixel size differing from the last render means the map zoomed and the
                    // worker has not published yet; the animation bridges that gap from
                    // WorkingScreen.
                    if (ZoomAnimation && !m_animation.Finished
                        && Canvas.Map.Spatial.PixelSize != m_lastPixelSize)
                    {
                        if (m_animation.IsRunning)
                        {

                            lock (m_realScreenSynchronized)
                            {
                                using (Graphics graph = Graphics.FromImage(RealScreen))
                                {
                                    m_animation.Draw(graph,
                                        m_lastPixelSize,
                                        m_lastMapCenter);
                                }
                            }
                        }
                        else
                        {
                            m_animation.InitImage(WorkingScreen);
                            m_animation.Start();
                        }
                    }

                    // An exception from copying RealScreen is ignored so workers and grid below
                    // still draw.
                    lock (m_realScreenSynchronized)
                    {
                        try
                        {
                            g.DrawImageUnscaled(RealScreen, 0, 0);
                        }
                        catch (Exception err)
                        {
                        }
                    }

                    // Workers and grid are drawn straight onto the screen, not into RealScreen,
                    // and are skipped while animating because they would match the new scale, not
                    // the animated frame.
                    if (!m_animation.IsRunning)
                    {
                        foreach (AbstractWorker worker in Canvas.DrawingWorkers)
                        {
                            worker.Draw(g);
                        }
                        Canvas.Grid.Draw(g, Canvas.Map);
                    }
                }
            }
        }

        /// <summary>
        /// Called from the worker thread through GetBaseMapBefore and GetBaseMapAfter. The size
        /// test reads the map's previous size before it is set to the client size, so a map with
        /// zero size never gets images here.
        /// </summary>
        private void InitMapsImages()
        {
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (null != Canvas.Map)
            {
                if (Canvas.Map.Size.Width > 0
                    && Canvas.Map.Size.Height > 0)
                {
                    Canvas.Map.Size = Canvas.ClientSize;

                    // In raster-edit mode only the "before" image is built here, once until the next
                    // reset. The "after" image stays null, so later calls find the "before" image built.
                    if (Canvas.SelectionMode == Mode.ModeEditRaster
                                && null != Canvas.Map.SelectedLayer
                                && Canvas.Map.SelectedLayer.Editable
                                && Canvas.Map.SelectedLayer is RasterLayer)
                    {
                        if (m_baseImageBefore == null)
                        {
                            m_baseImageBefore = Canvas.Map.GetImage(
                                Canvas.Map.SelectedLayer, Canvas.Color);
                        }
                    }
                    else
                    {
                        DateTime start = DateTime.Now;
                        {
                            // The selected layer splits the map into images before and after it;
                            // passing IsCancelRequest lets a long map render stop once a new reset
                            // is requested.
                            ILayer drawingLayer = GetSelectedLayerForDrawing();

                            m_baseImageBefore = Canvas.Map.GetImageBeforeGivenLayer(Canvas.Color, Canvas.IgnoreSelection, false,
                                drawingLayer, IsCancelRequest);
                            m_baseImageAfter = Canvas.Map.GetImageAfterGivenLayer(Canvas.Color, Canvas.IgnoreSelection, false,
                                drawingLayer, IsCancelRequest);
                        }
                        DateTime end = DateTime.Now;
                        double milliseconds = end.Subtract(start).TotalMilliseconds;
                    }
                }
            }
            Cursor.Current = cursor;
        }

        private bool IsCancelRequest()
        {
            return CancelRequest;
        }

        /// <summary>
        /// Builds the selection image once per reset and records which layer it was made for;
        /// AwakePainter later compares that layer to decide between a partial and a full reset.
        /// </summary>
        private Image GetSelectionLayerImage()
        {
            if (m_selectionLayerImage == null
                && null != Canvas.Map.SelectedLayer
                && null != Canvas.Selection.Layer
                && Canvas.Selection.DataProvider != null)
            {
                m_lastSelectedLayer = Canvas.Map.SelectedLayer;

                if (Canvas.SelectionMode == Mode.ModePoints)
                {
                    // In point mode the picked point is added as temporary geometry just for this
                    // render and cleared after it.
                    XCoordinate point = Canvas.Selection.PickedPoint.GetPoint();
                    if (point != null)
                    {
                        Canvas.Selection.DataProvider.AddTmpGeometry(new XPoint(point));
                    }
                }

                Canvas.Selection.Layer.DrawDetails = Canvas.SelectionMode == Mode.ModePoints;                

                if (Canvas.Map.SelectedLayer != null)
                {
                    // The selection layer borrows the selected layer's transforms so selected
                    // shapes line up with the layer they came from.
                    Canvas.Selection.Layer.CoordinateTransformation = Canvas.Map.SelectedLayer.CoordinateTransformation;
                    Canvas.Selection.Layer.InverseCoordinateTransformation = Canvas.Map.SelectedLayer.InverseCoordinateTransformation;
                }

                
                // With nothing selected no image is made and the field stays null, so the next
                // frame tries again.
                if (Canvas.Selection.DataProvider != null
                        && (Canvas.Selection.DataProvider.Count > 0
                            || Canvas.Selection.Geometry != null
                            || Canvas.Selection.IsSelectedPointActive()))
                {
                    m_selectionLayerImage = Canvas.Map.GetImage(
                            new ILayer[] { Canvas.Selection.Layer }, Canvas.IgnoreSelection, Canvas.Color, false);
                }

                // Runs whether or not an image was made, so the temporary point never stays in the
                // provider.
                Canvas.Selection.DataProvider.ClearTmpGeometry();
            }
            return m_selectionLayerImage;
        }

        /// <summary>
        /// Caches the selected layer's image; when no layer is drawable it returns null without
        /// discarding the cache.
        /// </summary>
        private Image GetSelectedLayerImage()
        {
            ILayer drawingLayer = GetSelectedLayerForDrawing();

            if (drawingLayer != null && m_selectedLayerImage == null)
            {
                m_selectedLayerImage = Canvas.Map.GetImage(
                    new ILayer[] { drawingLayer}, false, Canvas.Color);
            }
            else if (drawingLayer == null)
            {
                return null;
            }
            return m_selectedLayerImage;            
        }

        /// <summary>
        /// Same as ResetSelectedLayerBaseMap but blocks the caller until the new render thread
        /// ends, since AwakePainter always starts one for a queued task.
        /// </summary>
        public void ResetSelectedLayerBaseMapAndWait()
        {
            if (!StopDrawing && Canvas.Map != null)
            {
                m_planningTasks.Add(0);
                AwakePainter();
                m_worker.Join();
            }
        }

        public void ResetSelectedLayerBaseMap()
        {
            if (!StopDrawing && Canvas.Map != null)
            {
                m_planningTasks.Add(0);
                AwakePainter();
            }
        }

        /// <summary>
        /// Keeps the base images and drops only the images of the selected layer and the selection
        /// before rendering again.
        /// </summary>
        private void ResetSelectedLayerBaseMapInner()
        {
            if (m_selectedLayerImage != null)
            {
                m_selectedLayerImage.Dispose();
                m_selectedLayerImage = null;
            }
            if (m_selectionLayerImage != null)
            {
                m_selectionLayerImage.Dispose();
                m_selectionLayerImage = null;
            }

            
            StartWorker();
        }

        private void StartWorker()
        {
            m_worker = new Thread(new ThreadStart(m_worker_DoWork));
            m_worker.IsBackground = true;
            // The thread copies the caller's cultures so anything it formats matches the UI
            // thread.
            m_worker.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            m_worker.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            m_worker.Start();
        }

        /// <summary>
        /// Processes one queued task per call. If a render is running it raises the cancel flag,
        /// joins the thread, lowers the flag and calls itself again, which then takes the first
        /// task and starts a new worker.
        /// </summary>
        private void AwakePainter()
        {            
            if (m_planningTasks.Count > 0)
            {
                if (m_worker != null && m_worker.IsAlive)
                {
                    //A painter task is already running
                    CancelRequest = true;
                    m_worker.Join();
                    CancelRequest = false;

                    AwakePainter();
                    return;
                }
                else
                {
                    int task = m_planningTasks[0];
                    // Remove drops the first entry equal to the code, which is the one just read
                    // at index 0.
                    m_planningTasks.Remove(task);

                    if (task == 0)
                    {
                        // When the selected layer changed since the selection image was built, the
                        // base images are split at the wrong layer, so a partial reset would leave
                        // stale images; a full reset is done instead.
                        if (m_lastSelectedLayer != Canvas.Map.SelectedLayer)
                        {
                            ResetBaseMapInner();
                        }
                        else
                        {
                            ResetSelectedLayerBaseMapInner();
                        }
                    }
                    else
                    {
                        ResetBaseMapInner();
                    }
                }
            }
        }

        /// <summary>
        /// Disposes all four cached images and starts a render that rebuilds each one on first use.
        /// </summary>
        private void ResetBaseMapInner()
        {
            if (m_baseImageBefore != null)
            {
                m_baseImageBefore.Dispose();
                m_baseImageBefore = null;
            }
            if (m_baseImageAfter != null)
            {
                m_baseImageAfter.Dispose();
                m_baseImageAfter = null;
            }
            if (m_selectedLayerImage != null)
            {
                m_selectedLayerImage.Dispose();
                m_selectedLayerImage = null;
            }
            if (m_selectionLayerImage != null)
            {
                m_selectionLayerImage.Dispose();
                m_selectionLayerImage = null;
            }
            StartWorker();
        }

        public void ResetBaseMap()
        {
            // Skipped when the canvas has no area, so no render is started for a zero-size
            // control.
            if (!StopDrawing && Canvas.Map != null && Canvas.Width > 0 && Canvas.Height > 0)
            {
                m_planningTasks.Clear();
                m_planningTasks.Add(1);
                AwakePainter();
            }
        }

        /// <summary>
        /// True while the current render thread is still running.
        /// </summary>
        public bool Drawing
        {
            get
            {
                return m_worker != null && m_worker.IsAlive;
            }
        }
        #endregion
    }
}
