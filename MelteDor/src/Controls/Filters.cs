/*
 * Shows the project's layer filters in an editable grid and keeps the project in step with every
 * change. Adding and editing go through the FFilter dialog, and deleting removes the filter from
 * m_project.Filters. Whenever the active filter is touched, ApplyFilters informs the project,
 * redraws the map and marks the project dirty; other changes only mark it dirty. Init must run
 * before any grid event, because every handler uses m_project.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using MelteDor.Filter;
using MelteDor.Forms.Dlgs;
using ValvaTo.Forms.Controls;

namespace MelteDor.Controls
{
    /// <summary>
    /// The named attribute filters of the project (FFilter). Ticking Active switches the map and
    /// the attribute tables to that filter; at most one filter is active.
    /// </summary>
    public class Filters : UserControl
    {
        private MelteDor.Project.Project m_project;
        private GridEditable greList;

        public Filters()
        {
            greList = new GridEditable();
            greList.Dock = DockStyle.Fill;
            // Only the Active column is editable in the grid; its changes arrive through
            // CellValueChanged.
            greList.AddColumn("Aktivní", "Active", true, 50);
            greList.AddColumn("Název", "Name", false, 150);
            greList.AddObject += new EventHandler<EventArgs>(greList_AddObject);
            greList.EditObject += new EventHandler<GridEditable.DataEventArgs>(greList_EditObject);
            greList.DeleteObject += new EventHandler<GridEditable.DataEventArgs>(greList_DeleteObject);
            greList.grdView.CellValueChanged += new CellValueChangedEventHandler(grdView_CellValueChanged);
            Controls.Add(greList);
        }

        public void Init(MelteDor.Project.Project project)
        {
            m_project = project;
            RefreshList();
        }

        private void RefreshList()
        {
            // The grid shows the project's own list, so it is refreshed after every change to that
            // list.
            greList.RefreshDataSource((IList)m_project.Filters);
        }

        /// <summary>
        /// The map reloads its features through the active filter, the tables refill themselves.
        /// </summary>
        private void ApplyFilters()
        {
            // The project switches its active filter first, then the map is redrawn and the
            // project is marked dirty.
            m_project.OnActiveFilterChanged();
            m_project.Canvas.RefreshMap();
            m_project.Dirty = true;
        }

        private void greList_AddObject(object sender, EventArgs e)
        {
            using (FFilter dlg = new FFilter())
            {
                // A null filter makes the dialog create a new one, which is added only when the
                // dialog returns OK.
                dlg.Init(m_project, null);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_project.Filters.Add(dlg.Filter);
                    RefreshList();
                    m_project.Dirty = true;
                }
            }
        }

        private void greList_EditObject(object sender, GridEditable.DataEventArgs e)
        {
            LayerFilter filter = e.Data as LayerFilter;
            using (FFilter dlg = new FFilter())
            {
                // Nothing is stored back after OK, so the changes are whatever the dialog made on
                // this filter object.
                dlg.Init(m_project, filter);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    RefreshList();
                    // An inactive filter does not affect the map, so only the dirty flag is set.
                    if (filter.Active)
                        ApplyFilters();
                    else
                        m_project.Dirty = true;
                }
            }
        }

        private void greList_DeleteObject(object sender, GridEditable.DataEventArgs e)
        {
            LayerFilter filter = e.Data as LayerFilter;
            m_project.Filters.Remove(filter);
            RefreshList();
            // Deleting the active filter leaves no filter active, so the map has to be refreshed.
            if (filter.Active)
                ApplyFilters();
            else
                m_project.Dirty = true;
        }

        private void grdView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            LayerFilter filter = greList.grdView.GetRow(e.RowHandle) as LayerFilter;
            // Ticking one filter clears Active on all others, and RefreshData shows the cleared
            // ticks. Unticking leaves no filter active. ApplyFilters runs in both cases.
            if (filter.Active)
            {
                foreach (LayerFilter other in m_project.Filters)
                {
                    other.Active = other == filter;
                }
                greList.grdView.RefreshData();
            }
            ApplyFilters();
        }
    }
}
