/*
 * Lets the user pick a coordinate system from SridReader's list and shows the WKT of the current
 * pick. Init fills the list and preselects the entry whose authority and positive code match the
 * given system. A given system with no match is inserted as the first entry and selected. Every
 * change of selection refreshes the read-only WKT box, and the caller reads the CoordinateSystem
 * property after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeoAPI.CoordinateSystems;
using MelteDor.Tools;
using ValvaTo.Forms;
using ValvaTo.Tools;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Picks one of the coordinate systems the program offers (SridReader); a system given to
    /// Init that is not among them (e.g. read from a .prj file) is offered first.
    /// </summary>
    public class FCoordinateSystem : FDlgOkCancel
    {
        private ListBox lbSystems;
        private MemoEdit elWkt;

        public FCoordinateSystem()
        {
            InitializeComponent();
        }

        public void Init(ICoordinateSystem coordinateSystem)
        {
            lbSystems.Items.Clear();
            int selected = -1;
            foreach (ICoordinateSystem cs in SridReader.This.CoordinateSystems)
            {
                // A code of 0 or less never matches, so such a system is always added on top. If
                // several entries match, the last one is selected.
                if (coordinateSystem != null && cs.AuthorityCode > 0 && cs.AuthorityCode == coordinateSystem.AuthorityCode && cs.Authority == coordinateSystem.Authority)
                {
                    selected = lbSystems.Items.Count;
                }
                lbSystems.Items.Add(new ComboBoxTools.CBValue(CoordinateSystemsTools.CoordinateSystemsToString(cs), cs));
            }
            // With a null argument nothing is inserted, and because selected is still -1 the list
            // opens with no selection.
            if (coordinateSystem != null && selected < 0)
            {
                // Index 0 can be used here because no earlier index was remembered in this case.
                lbSystems.Items.Insert(0, new ComboBoxTools.CBValue(CoordinateSystemsTools.CoordinateSystemsToString(coordinateSystem), coordinateSystem));
                selected = 0;
            }
            lbSystems.SelectedIndex = selected;
        }

        /// <summary>
        /// The chosen system, or null when none is chosen.
        /// </summary>
        public ICoordinateSystem CoordinateSystem
        {
            get
            {
                ComboBoxTools.CBValue item = lbSystems.SelectedItem as ComboBoxTools.CBValue;
                return item == null ? null : item.Value as ICoordinateSystem;
            }
        }

        private void lbSystems_SelectedIndexChanged(object sender, EventArgs e)
        {
            elWkt.Text = CoordinateSystem == null ? "" : CoordinateSystem.WKT;
        }

        private void lbSystems_DoubleClick(object sender, EventArgs e)
        {
            if (CoordinateSystem != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        protected override bool ValidateInputs()
        {
            // Without a selection OK is refused before the base check runs.
            return CoordinateSystem != null && base.ValidateInputs();
        }

        #region Layout

        private void InitializeComponent()
        {
            lbSystems = new ListBox();
            elWkt = new MemoEdit();
            SplitContainer split = new SplitContainer();
            SuspendLayout();

            lbSystems.Dock = DockStyle.Fill;
            lbSystems.IntegralHeight = false;
            lbSystems.SelectedIndexChanged += new EventHandler(lbSystems_SelectedIndexChanged);
            lbSystems.DoubleClick += new EventHandler(lbSystems_DoubleClick);
            elWkt.Dock = DockStyle.Fill;
            elWkt.Properties.ReadOnly = true;

            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            split.Panel1.Controls.Add(lbSystems);
            split.Panel2.Controls.Add(elWkt);
            split.Size = new Size(480, 330);
            split.SplitterDistance = 200;

            AutoSize = false;
            FormBorderStyle = FormBorderStyle.Sizable;
            ClientSize = new Size(480, 380);
            Controls.Add(split);
            Controls.SetChildIndex(split, 0);
            Name = "FCoordinateSystem";
            Text = "Souřadnicový systém";
            ResumeLayout(false);
        }

        #endregion
    }
}
