using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Evsanex.Tests.DevExpress
{
    /// <summary> The DevExpress replacement's grid filter/sort (attribute table, "selected only") and tree node drag (layer tree). </summary>
    public class GridTests
    {
        public class Row
        {
            public long Id { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void IdFilterKeepsListedRowsInSortOrder()
        {
            var rows = new List<Row>();
            for (int i = 1; i <= 9; i++) rows.Add(new Row { Id = i, Name = "n" + (i % 4) });
            var grid = new GridControl();
            var view = new GridView();
            grid.MainView = view;
            GridColumn id = view.Columns.Add();
            id.FieldName = "Id";
            id.Visible = true;
            GridColumn name = view.Columns.Add();
            name.FieldName = "Name";
            name.Visible = true;
            grid.DataSource = rows;
            name.SortOrder = ColumnSortOrder.Descending;

            // FeatureDataGrid.FilterObjects writes exactly this filter for ids 3, 7 and 6.
            view.Columns[0].FilterInfo = new ColumnFilterInfo("[Id] in (3u,7u,6u)");

            Assert.Equal(3, view.RowCount);
            Assert.Equal(new long[] { 3, 7, 6 }, new[] { ((Row)view.GetRow(0)).Id, ((Row)view.GetRow(1)).Id, ((Row)view.GetRow(2)).Id });
            view.ClearColumnsFilter();
            Assert.Equal(9, view.RowCount);
        }

        class DragTree : TreeList
        {
            public void Drag(Point from, Point to)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            }

            public Point PointOf(TreeListNode node)
            {
                for (int y = 0; y < Height; y++)
                    if (CalcHitInfo(new Point(150, y)).Node == node) return new Point(150, y + 2);
                return Point.Empty;
            }
        }

        [Fact]
        public void DroppedNodeBecomesChildAndRaisesAfterDragNode()
        {
            var tree = new DragTree { Size = new Size(200, 300) };
            tree.Columns.AddRange(new[] { new TreeListColumn() });
            tree.OptionsBehavior.DragNodes = true;
            TreeListNode root = tree.AppendNode(new object[] { "project" }, null);
            TreeListNode group = tree.AppendNode(new object[] { "group" }, root);
            TreeListNode layer = tree.AppendNode(new object[] { "layer" }, root);
            root.Expanded = true;
            TreeListNode dragged = null;
            tree.AfterDragNode += (s, e) => dragged = e.Node;

            tree.Drag(tree.PointOf(layer), tree.PointOf(group));

            Assert.Same(layer, dragged);
            Assert.Same(group, layer.ParentNode);
            Assert.Equal(1, root.Nodes.Count);
        }
    }
}
