/*
 * Links a map feature to a cadastral parcel information dialog. Execute reads a territory code, a
 * parcel number and a parcel type from the feature's configured columns, checks the first two, and
 * shows FKuInfo modally over the main form. SaveSetting writes the three column names as XML
 * attributes, and LoadSetting reads them back under the same names.
 */
using GisRenderer.Connector;
using DataProvider.Features;
using System.Xml;
using ValvaTo.Project;
using MelteDor.Forms.Dlgs;
using MelteDor.Tools;

namespace MelteDor.Connector
{
    /// <summary>
    /// Konektor pro zobrazení informací o parcele z KN daného KU
    /// </summary>
    public class KUConnector : AbstractConnector, IConnector
    {
        public const string CODE = "ku";

        string m_columnKU;
        public string ColumnKU
        {
            get { return m_columnKU; }
            set { m_columnKU = value; }
        }

        string m_columnParcela;
        public string ColumnParcela
        {
            get { return m_columnParcela; }
            set { m_columnParcela = value; }
        }

        string m_columnParcelaTyp;
        public string ColumnParcelaTyp
        {
            get { return m_columnParcelaTyp; }
            set { m_columnParcelaTyp = value; }
        }

        #region IConnector Members

        string IConnector.Code
        {
            get { return CODE; }
        }

        void IConnector.Execute(IFeatureDataRow feature)
        {
            string ku = feature.ColumnSafeValueString(ColumnKU, "");
            string pc = feature.ColumnSafeValueString(ColumnParcela, "");
            // With no type column configured, the column named "TYP" is used, and "P" is passed as
            // the fallback when the feature has no value there, so the dialog always gets a
            // non-empty type argument.
            string pct = string.IsNullOrEmpty(ColumnParcelaTyp) ? "TYP" : ColumnParcelaTyp; 
            string ptyp = feature.ColumnSafeValueString(pct, "P");

            // An empty territory code or parcel number ends with an error message and no dialog;
            // the parcel type is never rejected.
            if (string.IsNullOrEmpty(ku))
            {
                Messages.ShowError(ProgramCore.This.MainForm, "Kód katatrálního území není zadán.");
                return;
            }

            if (string.IsNullOrEmpty(pc))
            {
                Messages.ShowError(ProgramCore.This.MainForm, "Parcelní číslo není zadáno.");
                return;
            }

            // The using block disposes the form once the modal dialog closes.
            using (FKuInfo frm = new FKuInfo())
            {
                frm.Init(ku, pc, ptyp);
                frm.ShowDialog(ProgramCore.This.MainForm);
            }
        }

        /// <summary>
        /// The attribute names written here must stay identical to the ones LoadSetting reads, or
        /// saved projects lose their column mapping.
        /// </summary>
        void IConnector.SaveSetting(XmlNode node, object saver)
        {
            XmlTextWriterEx writer = saver as XmlTextWriterEx;
            writer.WriteAttribute("ku-column", ColumnKU);
            writer.WriteAttribute("pc-column", ColumnParcela);
            writer.WriteAttribute("pct-column", ColumnParcelaTyp);
        }

        void IConnector.LoadSetting(XmlNode node, object loader)
        {
            ColumnKU = ProjectTools.GetAttribute(node, "ku-column");
            ColumnParcela = ProjectTools.GetAttribute(node, "pc-column");
            ColumnParcelaTyp = ProjectTools.GetAttribute(node, "pct-column");
        }
        #endregion
    }
}
