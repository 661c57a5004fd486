/*
 * Builds an import-options dialog for a layer, offering separate or joined layers and a unit
 * scale. The constructor fills the unit list and preselects the first choice in each control, Init
 * puts the layer name into the caption, and the two properties read back the current selections.
 */
#region

using ValvaTo.Forms;
using GisRenderer.Layer;
using static LTWrapper.Importer;

#endregion

namespace MelteDor.Forms.Dlgs {
    public partial class FOpenFileSetting : FDlgOkCancel {
        public FOpenFileSetting() {
            InitializeComponent();
            cbUnit.Properties.Items.Add(new ScaleUnit("Meter", 1));
            cbUnit.Properties.Items.Add(new ScaleUnit("Milimetr", 0.001));
            cbUnit.Properties.Items.Add(new ScaleUnit("Centimetr", 0.01));
            // Preselecting both controls means Scale has an item to read even if the user never
            // touches the list.
            rbGroup.SelectedIndex = 0;
            cbUnit.SelectedIndex = 0;
        }

        public void Init(ILayer layer) {
            // The resource caption serves as a format string, so any {0} in it becomes the layer
            // name.
            Text = string.Format(Text, layer.Name);
        }

        public ImportSetting.ELoaderLayers JoinLayers {
            // Index 0 maps to Separate, and any other index maps to Join.
            get { return rbGroup.SelectedIndex == 0 ? ImportSetting.ELoaderLayers.Separate : ImportSetting.ELoaderLayers.Join; }
        }

        public double Scale {
            get { return (cbUnit.SelectedItem as ScaleUnit).Scale; }
        }

        private class ScaleUnit {
            public string Unit;
            public double Scale;

            public ScaleUnit(string unit, double scale) {
                Unit = unit;
                Scale = scale;
            }

            public override string ToString() {
                return Unit;
            }
        }
    }
}
