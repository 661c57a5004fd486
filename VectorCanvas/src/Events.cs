/*
 * Defines the event-argument types that carry canvas events: selection, tracking data, mode
 * changes, zoom-to-box requests, feature and point hits, feature info, measurements and mouse
 * input. ActiveModeEventArgs and ZoomToBoxEventArgs derive from CancelEventArgs, so a handler can
 * set Cancel to object to the change. CreatorMouseEventArgs pairs raw mouse input with a world
 * point and the layer and feature it snapped to. CanvasMouseEventArgs copies a MouseEventArgs and
 * adds its world coordinate.
 */
using System;
using System.Windows.Forms;
using VectorData.Geometry;
using DataProvider.Features;
using VectorCanvas.ModeWorkers;
using GisRenderer.Layer;
using VectorCanvas.ModeWorkers.ObjectCreator;
using System.ComponentModel;

namespace VectorCanvas
{
    public class SelectionEventArgs : EventArgs
    {
        public object Param;
        public SelectionEventArgs(object param)
        {
            this.Param = param;
        }
    }

    public class TrackingEventArgs : EventArgs
    {
        public PkTrackingWorker.LayersData Data;
        public TrackingEventArgs(PkTrackingWorker.LayersData data)
        {
            Data = data;
        }
    }

    /// <summary>
    /// Cancel starts false; a handler sets it true to ask that the switch from PreviewsMode to
    /// NewMode not happen.
    /// </summary>
    public class ActiveModeEventArgs : CancelEventArgs
    {
        public object Requester;
        public VectorCanvas.Mode PreviewsMode;
        public VectorCanvas.Mode NewMode;

        public ActiveModeEventArgs(VectorCanvas.Mode previewsMode, VectorCanvas.Mode newMode)
        {
            this.PreviewsMode = previewsMode;
            this.NewMode = newMode;
            this.Cancel = false;
        }

        /// <summary>
        /// Requester stays null when the two-argument constructor is used.
        /// </summary>
        public ActiveModeEventArgs(object requester, VectorCanvas.Mode previewsMode, VectorCanvas.Mode newMode)
            : this(previewsMode, newMode)
        {
            this.Requester = requester;
        }
    }

    /// <summary>
    /// A handler may set Cancel to ask that zooming to Data not happen.
    /// </summary>
    public class ZoomToBoxEventArgs : CancelEventArgs
    {
        public XBox Data;

        public ZoomToBoxEventArgs(XBox data)
        {
            Data = data;
        }
    }

    public class FeatureEventArgs : EventArgs
    {
        public IFeatureDataRow FeatureDataRow;
        public ILayer Layer;

        /// <summary>
        /// Takes the layer first, then the row, the reverse of the field order.
        /// </summary>
        public FeatureEventArgs(ILayer layer, IFeatureDataRow featureDataRow)
        {
            this.FeatureDataRow = featureDataRow;
            this.Layer = layer;
        }

    }

    public class PointEventArgs : EventArgs
    {
        public XPoint Point;

        public IFeatureDataRow Feature;
        /// <summary>
        /// Takes the feature first, then the point.
        /// </summary>
        public PointEventArgs(IFeatureDataRow feature, XPoint point)
        {
            Point = point;
            Feature = feature;
        }
    }

    public class FeatureInfoEventArgs : EventArgs
    {
        public object Data;

        public FeatureInfoEventArgs(object data)
        {
            this.Data = data;
        }
    }

    public class MeasureEventArgs : EventArgs
    {
        public double Length;
        public double Area;

        public MeasureEventArgs(double length, double area)
        {
            this.Length = length;
            this.Area = area;
        }
    }

    /// <summary>
    /// Internal type, visible only inside this assembly, unlike the public argument types.
    /// </summary>
    class CreatorMouseEventArgs : EventArgs
    {
        public MouseEventArgs MouseEventArgs
        {
            get;
            private set;
        }

        public XCoordinate WorldPoint
        {
            get;
            set;
        }

        /// <summary>
        /// Depends only on SnappedFromLayer; setting SnappedFromFeature alone does not make this
        /// true.
        /// </summary>
        public bool Snapped
        {
            get
            {
                return SnappedFromLayer != null;
            }
        }

        public ILayer SnappedFromLayer
        {
            get;
            set;
        }

        public IFeatureDataRow SnappedFromFeature
        {
            get;
            set;
        }

        public CreatorMouseEventArgs(MouseEventArgs mouseEventArgs)
        {
            this.MouseEventArgs = mouseEventArgs;
        }
    }

    public class CanvasMouseEventArgs : MouseEventArgs
    {
        public XCoordinate WorldPoint;

        /// <summary>
        /// Copies button, clicks, X, Y and wheel delta; WorldPoint keeps its default until the
        /// second constructor sets it.
        /// </summary>
        public CanvasMouseEventArgs(MouseEventArgs args)
            : base(args.Button, args.Clicks, args.X, args.Y, args.Delta)
        {
        }

        public CanvasMouseEventArgs(MouseEventArgs args, XCoordinate worldPoint)
            : this(args)
        {
            this.WorldPoint = worldPoint;
        }
    }
}
