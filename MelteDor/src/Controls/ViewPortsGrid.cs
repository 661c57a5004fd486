/*
 * Edits the project's list of named views in a grid. Init moves the ViewPortsChanged subscription
 * to the new project. The handlers here never reload the grid themselves; the list is refreshed
 * and the project marked dirty only when the project raises ViewPortsChanged. Changes go through
 * ViewPortAdd, ViewPortRemove and ViewPortUpdate.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using MelteDor.Project;
using ValvaTo.Forms.Controls;
using VectorData.Geometry;

namespace MelteDor.Controls
{
    /// <summary>
    /// Named views of the project: New stores the current centre and scale under a new name,
    /// Edit (or a double click) shows the view on the map, Delete removes it. Name and the
    /// default flag (the view the project opens with) are edited in the list.
    /// </summary>
    public class ViewPortsGrid : UserControl
    {
        private MelteDor.Project.Project m_project;
        private GridEditable greList;

        public ViewPortsGrid()
        {
            greList = new GridEditable();
            greList.Dock = DockStyle.Fill;
            greList.AddColumn("Název", "Text", true, 150);
            greList.AddColumn("Výchozí", "IsDefault", true, 50);
            greList.AddObject += new EventHandler<EventArgs>(greList_AddObject);
            greList.EditObject += new EventHandler<GridEditable.DataEventArgs>(greList_EditObject);
            greList.DeleteObject += new EventHandler<GridEditable.DataEventArgs>(greList_DeleteObject);
            greList.grdView.CellValueChanged += new CellValueChangedEventHandler(grdView_CellValueChanged);
            Controls.Add(greList);
        }

        public void Init(MelteDor.Project.Project project)
        {
            if (m_project != null)
            {
                // Removing a newly created delegate works because delegates compare by target and
                // method, so calling Init again does not subscribe twice.
                m_project.ViewPortsChanged -= new EventHandler<EventArgs>(m_project_ViewPortsChanged);
            }
            m_project = project;
            m_project.ViewPortsChanged += new EventHandler<EventArgs>(m_project_ViewPortsChanged);
            greList.RefreshDataSource((IList)m_project.ViewPorts);
        }

        private void m_project_ViewPortsChanged(object sender, EventArgs e)
        {
            greList.RefreshDataSource((IList)m_project.ViewPorts);
            m_project.Dirty = true;
        }

        private void greList_AddObject(object sender, EventArgs e)
        {
            ViewPort vp = new ViewPort();
            // The name is numbered from the current count: with two views, the new one gets 3.
            // After deletions, a number can repeat.
            vp.Text = string.Format(Properties.ResourceTexts.viewPort_name, m_project.ViewPorts.Count + 1);
            // The view stores the centre and pixel size the map shows at this moment.
            vp.Center = new XCoordinate(m_project.Map.Spatial.Center);
            vp.PixelSize = m_project.Map.Spatial.PixelSize;
            m_project.ViewPortAdd(vp);
            greList.SelectRow(vp);
        }

        private void greList_EditObject(object sender, GridEditable.DataEventArgs e)
        {
            ViewPort vp = e.Data as ViewPort;
            // Editing opens no dialog; it moves the map to the stored view and redraws it.
            m_project.Map.Spatial.SetViewPort(vp.Center, vp.PixelSize);
            m_project.Canvas.RefreshMap();
        }

        private void greList_DeleteObject(object sender, GridEditable.DataEventArgs e)
        {
            m_project.ViewPortRemove(e.Data as ViewPort);
        }

        private void grdView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            ViewPort vp = greList.grdView.GetRow(e.RowHandle) as ViewPort;
            // Only one view is the default one.
            if (vp.IsDefault)
            {
                // Ticking the flag clears it on every other view. Unticking leaves the project
                // without a default view.
                foreach (ViewPort other in m_project.ViewPorts)
                {
                    other.IsDefault = other == vp;
                }
            }
            // Only the changed view is passed to the project.
            m_project.ViewPortUpdate(vp);
        }
    }
}
