/*
 * A vector layer that keeps geometry in the provider's own coordinates and presents it shifted by
 * OffsetX and OffsetY. Reads move returned geometry by the offset, queries move the search box
 * back by it, and updates and additions move geometry back before storing it. Writes also clear
 * the extents cached for Envelope. DrawInner fetches shifted features for the visible box,
 * reprojects them and passes them to the shared GeometryRenderer.
 */
using System.Drawing;
using System.Collections.Generic;
using GisRenderer;
using VectorData.Geometry;
using DataProvider.Features;
using GisRenderer.Renderer;
using System;
using GisRenderer.Tools;
using DataProvider;
using GisRenderer.Style;


namespace GisRenderer.Layer
{
    /// <summary>
    /// Слой векторных данных
    /// </summary>
    public class VectorLayer : AbstractLayer, ILayer
    {
        /// <summary>
        /// Cached provider extents in stored, unshifted coordinates. Null means they have not been
        /// read yet or a write has cleared them.
        /// </summary>
        private XBox m_Envelope;

        public VectorLayer(LayerType type)
            : this()
        {
            this.LayerType = type;
        }
        /// <summary>
        /// Every new layer starts with one default PolygonStyle and one selection PolygonStyle.
        /// This includes layers made through the LayerType constructor, which runs this one first.
        /// </summary>
        public VectorLayer()
        {
            Styles.Add(new PolygonStyle());
            SelectionStyles.Add(new PolygonStyle(true));
        }

        public override IFeatureDataTable GetFullFeatureDataTable()
        {
            // The rows' geometries are moved in place, so the table returned by the base is
            // changed rather than copied.
            if (OffsetX != 0 || OffsetY != 0)
            {
                IFeatureDataTable fdt = base.GetFullFeatureDataTable();
                foreach (IFeatureDataRow r in fdt.Rows)
                {
                    r.Geometry.MoveBy(OffsetX, OffsetY, 0);
                }
                return fdt;
            }
            return base.GetFullFeatureDataTable();
        }
        public override IList<IFeatureDataRow> GetFeatures(XBox box)
        {
            if (OffsetX != 0 || OffsetY != 0)
            {
                // The box is cloned before being moved back, so the caller's box keeps its
                // position; a null box stays null. For example, with OffsetX 100 a query for X 150
                // to 250 searches the provider over 50 to 150, and a returned vertex at X 60 comes
                // back at 160.
                XBox nbox = box == null ? null : box.Clone() as XBox;
                if (nbox != null)
                    nbox.MoveBy(-OffsetX, -OffsetY, 0);
                IList<IFeatureDataRow> rows = this.DataProvider.GetFeatures(nbox);
                foreach (IFeatureDataRow r in rows)
                {
                    r.Geometry.MoveBy(OffsetX, OffsetY, 0);
                }
                return rows;
            }
            return base.GetFeatures(box);
        }
        public override IList<IFeatureDataRow> GetFeaturesReadOnly(Map map, XBox box)
        {
            if (OffsetX != 0 || OffsetY != 0)
            {
                XBox nbox = box == null ? null : box.Clone() as XBox;
                if (nbox != null)
                    nbox.MoveBy(-OffsetX, -OffsetY, 0);
                IList<IFeatureDataRow> rows = map.GetLayerFeaturesReadOnly(this, nbox);
                foreach (IFeatureDataRow r in rows)
                {
                    r.Geometry.MoveBy(OffsetX, OffsetY, 0);
                }
                return rows;
            }
            return map.GetLayerFeaturesReadOnly(this, box);
        }

        public override IFeatureDataRow GetFeature(long id)
        {
            if (OffsetX != 0 || OffsetY != 0)
            {
                IFeatureDataRow r = base.GetFeature(id);
                if (r != null && r.Geometry != null)
                {
                    r.Geometry.MoveBy(OffsetX, OffsetY, 0);
                }
                return r;
            }
            return base.GetFeature(id);
        }

        public override void RemoveFeature(IFeatureDataRow feature)
        {
            m_Envelope = null;
            base.RemoveFeature(feature);
        }
        public override int UpdateFeature(IFeatureDataRow feature)
        {
            m_Envelope = null;
            if (OffsetX != 0 || OffsetY != 0)
            {
                // The geometry is cloned, moved back for the provider update, then replaced by the
                // clone, so the caller's feature still holds shifted coordinates afterwards. For
                // example, with OffsetY 10 a vertex at Y 25 is stored as 15 and the feature keeps
                // 25.
                AbstractGeometry clon = feature.Geometry.Clone() as AbstractGeometry;
                feature.Geometry.MoveBy(-OffsetX, -OffsetY, 0);
                int res = EditableDataProvider.UpdateFeature(feature);
                feature.Geometry = clon;
                return res;
            }
            return EditableDataProvider.UpdateFeature(feature);
        }
        public override IFeatureDataRow AddFeature(object[] data, AbstractGeometry geometry, object tag)
        {
            m_Envelope = null;
            if (OffsetX != 0 || OffsetY != 0)
            {
                // This overload moves the passed geometry itself rather than a clone. It then
                // rereads the stored row through GetFeature, so the returned row is shifted by the
                // offset.
                geometry.MoveBy(-OffsetX, -OffsetY, 0);
                IFeatureDataRow f = base.AddFeature(data, geometry, tag);
                return GetFeature(f.Id);
            }
            return base.AddFeature(data, geometry, tag);
        }
        public override IFeatureDataRow AddFeature(IDictionary<FeatureDataColumn, object> data, AbstractGeometry geometry, object tag)
        {
            m_Envelope = null;
            if (OffsetX != 0 || OffsetY != 0)
            {
                // Moves a clone, leaving the caller's geometry shifted, and returns the base
                // result directly.
                AbstractGeometry g = geometry.Clone() as AbstractGeometry;
                g.MoveBy(-OffsetX, -OffsetY, 0);
                return base.AddFeature(data, g, tag);
            }
            return base.AddFeature(data, geometry, tag);
        }

        public override void DrawInner(Graphics g, XBox trWorldBox,
                    Map map, bool withSelection, bool forceAllData, IDataProvider selectedGeometriesProvider)
        {
            if (this.DataProvider == null)
            {
                return;
            }
            // Requests a null box when forceAllData is set, otherwise the visible world box. Rows
            // are sorted by ZIndex and then drawn from the last to the first.
            IList<IFeatureDataRow> rows = GisRenderer.Tools.ZIndexComparator.SortByZIndex(GetFeaturesReadOnly(map, forceAllData ? null : trWorldBox));
            // The shared renderer's text info is reset here and drawn once after the loop, after
            // every geometry of this layer.
            GeometryRenderer.This.ResetTextInfos();
            for (int i = rows.Count - 1; i >= 0; i--)
            {
                IFeatureDataRow row = rows[i];
                AbstractGeometry geom = this.DataProvider.GetGeometryCallback(row);
                // Selected features are skipped when withSelection is false. Otherwise their
                // geometry is replaced by the one selectedGeometriesProvider holds for the same
                // Id, before reprojection.
                if ((!withSelection) && IsFeatureSelected(row))
                    continue;
                if (IsFeatureSelected(row))
                {
                    IFeatureDataRow selectedGeom = selectedGeometriesProvider.GetFeature(row.Id);
                    geom = selectedGeom.Geometry;
                }
                geom = CoordinatesTransformer.Transform(CoordinateTransformation, InverseCoordinateTransformation, geom, false);
                try
                {
                    GeometryRenderer.This.Draw(map, row, geom, g,
                         map.Spatial, this);
                }
                catch (Exception e)
                {
                    throw;
                }
            }
            GeometryRenderer.This.DrawTextInfos(g);
        }

        /// <summary>
        /// Берем кешированную рамку слоя или получаем ее
        /// </summary>
        /// <returns></returns>
        public virtual XBox Envelope()
        {
            // рамка векторного слоя может быть задана из вне в таком случае возвращаем ее
            if (FixedEnvelope != null)
            {
                return FixedEnvelope;
            }
            if (this.DataProvider == null)
            {
                return null;
            }
            // Extents are read from the provider only on the first call or after a write has
            // cleared the cache.
            if (m_Envelope == null)
            {
                m_Envelope = this.DataProvider.GetExtents();
            }
            // Returns a shifted clone so the cache stays unshifted. For example, cached X 0 to 10
            // with OffsetX 5 returns X 5 to 15 on every call.
            if ((OffsetX != 0 || OffsetY != 0) && m_Envelope != null)
            {
                XBox shifted = m_Envelope.Clone() as XBox;
                shifted.MoveBy(OffsetX, OffsetY, 0);
                return shifted;
            }
            return m_Envelope;
        }
    }

}
