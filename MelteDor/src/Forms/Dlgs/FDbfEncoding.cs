using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GisRenderer.Layer;
using ShapeFile.Structure;
using ValvaTo.Forms;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Picks the code page of a shape file's DBF table: when saving a layer, starting from the
    /// program setting; when opening, starting from the code the DBF names itself.
    /// </summary>
    public class FDbfEncoding : FDlgOkCancel
    {
        /// <summary>
        /// An encoding with the dBase language driver byte that stands for it; a null
        /// EncodingObj with code 0 means the code the DBF file names.
        /// </summary>
        public class CBType : IComparable
        {
            public CBType(Encoding encoding, byte code, string text)
            {
                EncodingObj = encoding;
                Encoding = code;
                Text = text;
            }

            public Encoding EncodingObj { get; private set; }

            /// <summary>
            /// The dBase language driver byte (AbstractDBase.Encodings).
            /// </summary>
            public byte Encoding { get; private set; }

            public string Text { get; private set; }

            /// <summary>
            /// By text, so the list reads alphabetically.
            /// </summary>
            public int CompareTo(object obj)
            {
                return string.Compare(Text, (obj as CBType).Text, StringComparison.CurrentCulture);
            }

            public override string ToString()
            {
                return Text;
            }
        }

        private readonly ILayer m_layer;
        private readonly bool m_open;
        private ComboBoxEdit cbEncoding;

        /// <param name="layer">The layer to be saved; null when a file is opened.</param>
        /// <param name="open">Opening a file: the code of the DBF itself is offered first.</param>
        public FDbfEncoding(ILayer layer, bool open)
        {
            m_layer = layer;
            m_open = open;
            InitializeComponent();
        }

        public void Init()
        {
            if (m_layer != null)
            {
                Text = string.Format("DBF - {0}", m_layer.Name);
            }
            // One entry for each encoding, under the first code that names it (as in FSettings).
            List<CBType> lst = new List<CBType>();
            List<Encoding> seen = new List<Encoding>();
            foreach (KeyValuePair<byte, Encoding> pair in AbstractDBase.Encodings)
            {
                if (!seen.Contains(pair.Value))
                {
                    seen.Add(pair.Value);
                    lst.Add(new CBType(pair.Value, pair.Key, string.Format("{0} - {1} ({2})", pair.Value.EncodingName, pair.Value.BodyName, pair.Value.CodePage)));
                }
            }
            lst.Sort();
            if (m_open)
            {
                lst.Insert(0, new CBType(null, 0, "Podle souboru DBF"));
            }
            cbEncoding.Properties.Items.AddRange(lst.ToArray());

            cbEncoding.SelectedIndex = 0;
            if (!m_open)
            {
                Encoding current = AbstractDBase.Encodings[ProgramSettings.This.DbfEncoding];
                foreach (CBType item in lst)
                {
                    if (item.EncodingObj.CodePage == current.CodePage)
                    {
                        cbEncoding.SelectedItem = item;
                    }
                }
            }
        }

        public byte SelectedEncoding
        {
            get { return (cbEncoding.SelectedItem as CBType).Encoding; }
        }

        public Encoding SelectedEncodingObj
        {
            get { return (cbEncoding.SelectedItem as CBType).EncodingObj; }
        }

        #region Layout

        private void InitializeComponent()
        {
            cbEncoding = new ComboBoxEdit();
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();

            cbEncoding.Dock = DockStyle.Fill;
            cbEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(8);
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Controls.Add(new Label { Text = "Kódování:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(cbEncoding, 1, 0);

            AutoSize = false;
            ClientSize = new Size(420, 80);
            Controls.Add(table);
            Controls.SetChildIndex(table, 0);
            Name = "FDbfEncoding";
            Text = "DBF";
            ResumeLayout(false);
        }

        #endregion
    }
}
