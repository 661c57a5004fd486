/*
 * Lets the user edit a layer's position settings: an X/Y offset and an optional fixed envelope
 * given by left, bottom, right and top values. Init copies the layer's current values into the
 * editors and hands the project and layer to the embedded LayerShowLimitCtrl. Save writes the
 * editors back to the layer and then saves the embedded control. The checkbox decides whether a
 * fixed envelope is stored, and it enables or disables the envelope editors. Init must run before
 * Save or the button handler, because both use the stored layer.
 */
using DevExpress.XtraEditors;
using GisRenderer.Layer;
using System;
using System.Drawing;
using System.Windows.Forms;
using VectorData.Geometry;

namespace MelteDor.Forms.Dlgs.Controls
{
    public partial class LayerFormatLocation : UserControl
    {
        /// <summary>
        /// Set by Init; Save and btnUseCurrentArea_Click read and write it, so it must not be null
        /// when they run.
        /// </summary>
        private ILayer m_layer;
        Project.Project m_project;
        public GroupControl groupControl3;
        private TableLayoutPanel tableLayoutPanel4;
        private SpinEdit seEnvelopeLeft;
        private SpinEdit seEnvelopeRight;
        private SpinEdit seEnvelopeBottom;
        private SpinEdit seEnvelopeTop;
        private CheckEdit chbUseDefinedEnvelope;
        private TableLayoutPanel tableLayoutPanel1;
        protected GroupControl groupControl2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label5;
        private Label label2;
        private SpinEdit seOffsetX;
        private SpinEdit seOffsetY;
        private SimpleButton btnUseCurrentArea;
        private LayerShowLimitCtrl layerShowLimitCtrl1;

        public LayerFormatLocation()
            : base()
        {
            InitializeComponent();
        }

        public void Init(Project.Project project, ILayer layer)
        {
            m_layer = layer;
            m_project = project;
            layerShowLimitCtrl1.Init(project, layer);

            chbUseDefinedEnvelope.Checked = (m_layer.FixedEnvelope != null);
            // With no fixed envelope, the layer's computed extent is shown, so ticking the box
            // starts from real bounds. If both are null, the spin edits keep their previous
            // values.
            XBox env = (m_layer.FixedEnvelope != null) ? m_layer.FixedEnvelope : m_layer.Envelope();
            if (env != null)
            {
                seEnvelopeBottom.Value = Convert.ToDecimal(env.Min.Y);
                seEnvelopeTop.Value = Convert.ToDecimal(env.Max.Y);
                seEnvelopeLeft.Value = Convert.ToDecimal(env.Min.X);
                seEnvelopeRight.Value = Convert.ToDecimal(env.Max.X);
            }

            seOffsetX.Value = Convert.ToDecimal(m_layer.OffsetX);
            seOffsetY.Value = Convert.ToDecimal(m_layer.OffsetY);
            // Called directly because setting Checked to the value it already has does not raise
            // CheckedChanged, which would leave the editors' enabled state unsynced.
            chbUseDefinedEnvelope_CheckedChanged(null, null);
        }

        public void Save()
        {
            m_layer.OffsetX = Convert.ToDouble(seOffsetX.Value);
            m_layer.OffsetY = Convert.ToDouble(seOffsetY.Value);

            // Unchecked clears FixedEnvelope to null, so the envelope values typed in are
            // discarded.
            if (chbUseDefinedEnvelope.Checked)
            {
                // The constructor takes values in the order left, bottom, right, top, which
                // matches the Min/Max reads in Init.
                m_layer.FixedEnvelope = new XBox(
                    Convert.ToDouble(seEnvelopeLeft.Value), Convert.ToDouble(seEnvelopeBottom.Value),
                    Convert.ToDouble(seEnvelopeRight.Value), Convert.ToDouble(seEnvelopeTop.Value));
            }
            else
            {
               m_layer.FixedEnvelope = null;
            }

            layerShowLimitCtrl1.Save();
        }

        private void chbUseDefinedEnvelope_CheckedChanged(object sender, EventArgs e)
        {
            seEnvelopeBottom.Enabled = chbUseDefinedEnvelope.Checked;
            seEnvelopeTop.Enabled = chbUseDefinedEnvelope.Checked;
            seEnvelopeLeft.Enabled = chbUseDefinedEnvelope.Checked;
            seEnvelopeRight.Enabled = chbUseDefinedEnvelope.Checked;
            btnUseCurrentArea.Enabled = chbUseDefinedEnvelope.Checked;
        }

        private void btnUseCurrentArea_Click(object sender, EventArgs e)
        {
            // Starts from a zero-size box at the map centre and grows it by half the visible
            // extent. For example, 800 px × PixelSize 0.5 = 400 map units wide, so GrowX gets 200.
            XBox mapSize = new XBox(m_layer.Map.Spatial.Center, m_layer.Map.Spatial.Center);

            mapSize = mapSize.GrowX((m_layer.Map.Size.Width * m_layer.Map.Spatial.PixelSize ) / 2);
            mapSize = mapSize.GrowY((m_layer.Map.Size.Height * m_layer.Map.Spatial.PixelSize ) / 2);
    
            // The box goes through the layer's Transform before it fills the editors. The layer
            // itself changes only when Save runs.
            XBox env = (XBox) m_layer.Transform(mapSize,false);

            seEnvelopeBottom.Value = Convert.ToDecimal(env.Min.Y);
            seEnvelopeTop.Value = Convert.ToDecimal(env.Max.Y);
            seEnvelopeLeft.Value = Convert.ToDecimal(env.Min.X);
            seEnvelopeRight.Value = Convert.ToDecimal(env.Max.X);
           
        }
    }
}
