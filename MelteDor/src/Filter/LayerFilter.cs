/*
 * Decides whether a feature passes a named filter. The filter accepts when any of its items
 * accepts, so an empty item list rejects everything; Accept does not read Active. An item accepts
 * only for its own layer, compared by reference. It then accepts any feature when no column is
 * set, or otherwise only when the column value equals Value.
 */
using System;
using System.Collections.Generic;
using GisRenderer.Layer;

namespace MelteDor.Filter {
    public class LayerFilter {
        public LayerFilter() {
            this.Items = new List<LayerFilterItem>();
        }
        public bool Active { get; set; }
        public string Name { get; set; }        
        public List<LayerFilterItem> Items { get; private set; }

        public bool Accept(ILayer layer, DataProvider.Features.IFeatureDataRow feature) {
            foreach (LayerFilterItem it in this.Items) {
                if (it.Accept(layer, feature)) {
                    return true;
                }
            }
            return false;
        }
    }

    public class LayerFilterItem {
        public ILayer Layer { get; set; }
        public string ColumnName { get; set; }
        public object Value { get; set; }

        public bool Accept(ILayer layer, DataProvider.Features.IFeatureDataRow feature) {
            //слой отличается
            if(this.Layer != layer) {
                return false;
            }
            // если не указана колонка для слоя то сразу возвращаем обратно истину
            if (string.IsNullOrEmpty(this.ColumnName)) {
                return true;
            }
            object o = layer.GetColumnValue(feature, this.ColumnName);
            // Null and DBNull column values both match a null Value, while DBNull against a
            // non-null Value goes to Equals. Equals is type-sensitive, so a boxed int 5 does not
            // equal a boxed long 5.
            if (o == null || o is System.DBNull) {
                if (this.Value == null) {
                    return true;
                }
            }
            if (o == null) {
                return false;
            }
            return o.Equals(this.Value);
        }
    }
}
