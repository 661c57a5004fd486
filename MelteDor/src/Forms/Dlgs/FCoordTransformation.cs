/*
 * Applies one of two edits to every feature of a layer: reprojection from a source to a target
 * coordinate system, or arithmetic on chosen X, Y and Z axes. Init must supply the layer before OK
 * is pressed, because BtnOkClicked reads m_layer and its provider, map and coordinate system. The
 * constructor and the radio handler set which editors are enabled, cascading into the per-axis
 * handlers. ValidateInputs blocks coordinate mode until both systems are picked. The pickers set
 * the two systems through properties that also refresh the editor text.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GeoAPI.CoordinateSystems;
using GeoAPI.CoordinateSystems.Transformations;
using ValvaTo.Forms;
using DataProvider.Features;
using GisRenderer.Layer;
using MelteDor.Properties;
using MelteDor.Tools;
using ValvaTo.Properties;

namespace MelteDor.Forms.Dlgs
{
    public partial class FCoordTransformation : FDlgOkCancel
    {
        /// <summary>
        /// Null until Init is called.
        /// </summary>
        ILayer m_layer;
        /// <summary>
        /// Backing fields for CoordinateSystemSource and CoordinateSystemTarget; only those setters
        /// write them, so the editor text stays in step.
        /// </summary>
        ICoordinateSystem m_coordSource;
        ICoordinateSystem m_coordTarget;

        public FCoordTransformation()
        {
            InitializeComponent();

            // Run once by hand with null arguments to set the starting enabled state. The handler
            // reads only Checked and Enabled, so null sender and args are fine.
            rbTypeMath_CheckedChanged(null, null);

            InitOperatorsCombo(cbOpX);
            InitOperatorsCombo(cbOpY);
            InitOperatorsCombo(cbOpZ);
        }

        /// <summary>
        /// Fills the box with the four operator texts that Evaluate matches and selects "+".
        /// Clearing first means a repeated call does not duplicate the items.
        /// </summary>
        private void InitOperatorsCombo(ComboBoxEdit cb)
        {
            cb.Properties.Items.Clear();
            cb.Properties.Items.Add("+");
            cb.Properties.Items.Add("-");
            cb.Properties.Items.Add("*");
            cb.Properties.Items.Add("/");
            cb.SelectedIndex = 0;
        }

        public void Init(ILayer layer)
        {
            m_layer = layer;
        }

        protected override bool ValidateInputs()
        {
            // Only coordinate mode needs both systems. A missing one gets error text on its editor
            // and fails validation.
            if(rbTypeCoord.Checked)
            {
                if(CoordinateSystemSource ==null)
                    elCoordSource.ErrorText = ResourceErrorMessages.msg_err_required;
                if(CoordinateSystemTarget == null)
                    elCoordTarget.ErrorText = ResourceErrorMessages.msg_err_required;
            }

            return !rbTypeCoord.Checked || (CoordinateSystemSource != null && CoordinateSystemTarget != null);
        }

        protected override void BtnOkClicked()
        {
            if(rbTypeCoord.Checked)
            {
                // If both systems report the same AuthorityCode, no feature is touched and the
                // layer keeps its coordinate system.
                if (CoordinateSystemSource != null &&
                   CoordinateSystemTarget != null &&
                   CoordinateSystemSource.AuthorityCode != CoordinateSystemTarget.AuthorityCode)
                {
                    SharpMap.CoordinateSystems.Transformations.CoordinateTransformationFactory ctFac =
                       new SharpMap.CoordinateSystems.Transformations.CoordinateTransformationFactory();
                    // Both directions are built and passed with false to
                    // CoordinatesTransformer.Transform; how they are used is decided there.
                    ICoordinateTransformation ctSource = ctFac.CreateFromCoordinateSystems(CoordinateSystemSource,
                        CoordinateSystemTarget);
                    ICoordinateTransformation ctTarget = ctFac.CreateFromCoordinateSystems(CoordinateSystemTarget,
                        CoordinateSystemSource);
                    foreach (IFeatureDataRow feature in m_layer.DataProvider.GetFeatures())
                    {
                        feature.Geometry = CoordinatesTransformer.Transform(ctSource, ctTarget, feature.Geometry, false);

                        // Each feature is pushed back to the map after its geometry is replaced,
                        // with this dialog as sender.
                        m_layer.Map.UpdateFeature(this, feature);
                    }

                    // The layer's data are now in the target system.
                    m_layer.CoordinateSystem = CoordinateSystemTarget;
                }
            }
            else
            {
                foreach (IFeatureDataRow feature in m_layer.DataProvider.GetFeatures())
                {
                    // Assigning to pt.X inside foreach compiles only because XCoordinate is a
                    // reference type, so the geometry's own points change in place and the
                    // geometry is not reassigned.
                    foreach(VectorData.Geometry.XCoordinate pt in feature.Geometry.GetListOfPointsForRotation())
                    {
                        // Unchecked axes keep their values. With no axis checked, points stay as
                        // they are but each feature is still passed to UpdateFeature.
                        if (chbX.Checked)
                            pt.X = Evaluate(pt.X, cbOpX, seValueX);
                        if (chbY.Checked)
                            pt.Y = Evaluate(pt.Y, cbOpY, seValueY);
                        if (chbZ.Checked)
                            pt.Z = Evaluate(pt.Z, cbOpZ, seValueZ);
                        
                    }

                    m_layer.Map.UpdateFeature(this, feature);
                }
            }
        }

        /// <summary>
        /// Matches the combo text to an operator and applies the spin value. For example, 10 with
        /// "*" and 2.5 gives 25, and 10 with "/" and 4 gives 2.5. Any other text returns value
        /// unchanged.
        /// </summary>
        private double Evaluate(double value, ComboBoxEdit cbOp, SpinEdit se)
        {
            if(cbOp.Text == "+")
                return  value + Convert.ToDouble(se.Value);
            else if (cbOp.Text == "-")
                return value - Convert.ToDouble(se.Value);
            else if (cbOp.Text == "*")
                return value * Convert.ToDouble(se.Value);
            else if (cbOp.Text == "/")
                return value / Convert.ToDouble(se.Value);
            return value;
        }


        /// <summary>
        /// Wired only to rbTypeMath. Both radio checks share RadioGroupIndex 1, so picking
        /// rbTypeCoord unchecks rbTypeMath and still raises this handler.
        /// </summary>
        private void rbTypeMath_CheckedChanged(object sender, EventArgs e)
        {
            elCoordSource.Enabled = rbTypeCoord.Checked;
            elCoordTarget.Enabled = rbTypeCoord.Checked;

            chbX.Enabled = rbTypeMath.Checked;
            chbY.Enabled = rbTypeMath.Checked;
            chbZ.Enabled = rbTypeMath.Checked;

            // Re-run so the operator and value editors follow the axis checkboxes' new Enabled
            // state, not just their Checked state.
            chbX_CheckedChanged(null, null);
            chbY_CheckedChanged(null, null);
            chbZ_CheckedChanged(null, null);
        }

        private void chbX_CheckedChanged(object sender, EventArgs e)
        {
            // Both conditions are needed: an axis left checked while coordinate mode disables its
            // checkbox must still disable its operator and value.
            cbOpX.Enabled = chbX.Checked && chbX.Enabled;
            seValueX.Enabled = chbX.Checked && chbX.Enabled;
        }

        private void chbY_CheckedChanged(object sender, EventArgs e)
        {
            cbOpY.Enabled = chbY.Checked && chbY.Enabled;
            seValueY.Enabled = chbY.Checked && chbY.Enabled;
        }

        private void chbZ_CheckedChanged(object sender, EventArgs e)
        {
            cbOpZ.Enabled = chbZ.Checked && chbZ.Enabled;
            seValueZ.Enabled = chbZ.Checked && chbZ.Enabled;
        }

        private ICoordinateSystem CoordinateSystemSource
        {
            get { return m_coordSource; }
            set
            {
                // Reference comparison skips a text refresh when the same object is set again.
                // Setting null passes null to CoordinateSystemsToString.
                if (m_coordSource != value)
                {
                    m_coordSource = value;
                    elCoordSource.Text = CoordinateSystemsTools.CoordinateSystemsToString(m_coordSource);
                }
            }
        }

        private void elCoordSource_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Delete button clears the choice without opening the picker; any other button
            // opens it.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                CoordinateSystemSource = null;
                return;
            }

            // The picker starts from the current system. Any result other than OK leaves the
            // choice unchanged, and the using block disposes the picker either way.
            using (FCoordinateSystem f = new FCoordinateSystem())
            {
                f.Init(CoordinateSystemSource);
                if (f.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    CoordinateSystemSource = f.CoordinateSystem;
                }
            }

        }

        private ICoordinateSystem CoordinateSystemTarget
        {
            get { return m_coordTarget; }
            set
            {
                if (m_coordTarget != value)
                {
                    m_coordTarget = value;
                    elCoordTarget.Text = CoordinateSystemsTools.CoordinateSystemsToString(m_coordTarget);
                }
            }
        }

        /// <summary>
        /// Same flow as elCoordSource_ButtonClick, but for the target system.
        /// </summary>
        private void elCoordTarget_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                CoordinateSystemTarget = null;
                return;
            }

            using (FCoordinateSystem f = new FCoordinateSystem())
            {
                f.Init(CoordinateSystemTarget);
                if (f.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    CoordinateSystemTarget = f.CoordinateSystem;
                }
            }

        }
}
}
