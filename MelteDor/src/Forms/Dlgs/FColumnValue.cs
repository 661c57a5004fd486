/*
 * Edits one column value in an OK/Cancel dialog: a value, an alias and a default flag. The
 * constructor fixes the value's type and limits input, by maximum length for strings or by a
 * type-specific mask otherwise. Init can load an existing value, and on OK the fields are written
 * back into that object or a new one, which Value then returns.
 */
using System;
using ValvaTo.Project;
using ValvaTo.Tools;
using static GisRenderer.Layer.ColumnValues;
using MelteDor.Properties;
using MelteDor.Tools;
using Messages = MelteDor.Tools.Messages;

namespace MelteDor.Forms.Dlgs
{
    public partial class FColumnValue : ValvaTo.Forms.FDlgOkCancel
    
    {
        private Type m_type;
        private ColumnValue m_value;

        public FColumnValue(MelteDor.Project.Project project, Type type, int maxLength)
        {
            this.InitializeComponent();
            this.m_type = type;
            if (this.m_type == typeof (string))
            {
                this.elValue.Properties.MaxLength = maxLength;
            }
            else
            {
                DataTypes.SetMask(this.m_type, this.elValue.Properties.Mask, project);
            }
        }

        /// <summary>
        /// Default and Alias are stored before parsing, so a failed parse still leaves them updated
        /// on m_value.
        /// </summary>
        protected override void BtnOkClicked()
        {
            if (this.m_value == null)
            {
                this.m_value = new ColumnValue();
            }
            this.m_value.Default = this.chbDefault.Checked;
            this.m_value.Alias = this.elAlias.Text;
            try
            {
                if (this.m_type == typeof (double))
                {
                    // Parse uses the current culture, so where the decimal separator is a comma,
                    // "3,5" gives 3.5.
                    this.m_value.Value = double.Parse(this.elValue.EditValue.ToString());
                }
                else if (this.m_type == typeof (float))
                {
                    this.m_value.Value = float.Parse(this.elValue.EditValue.ToString());
                }
                else if (this.m_type == typeof (int))
                {
                    this.m_value.Value = int.Parse(this.elValue.EditValue.ToString());
                }
                else if (this.m_type == typeof (long))
                {
                    this.m_value.Value = long.Parse(this.elValue.EditValue.ToString());
                }
                else if (this.m_type == typeof (short))
                {
                    this.m_value.Value = short.Parse(this.elValue.EditValue.ToString());
                }
                else if (this.m_type == typeof (byte))
                {
                    this.m_value.Value = byte.Parse(this.elValue.EditValue.ToString());
                }
                else
                {
                    // Any other type, string included, keeps the raw text unparsed.
                    this.m_value.Value = this.elValue.Text;
                }
            }
            catch (Exception)
            {
                Messages.ShowError(this, ResourceTexts.err_msg_2);
                // Resetting DialogResult to None keeps the modal dialog open so the user can
                // correct the entry.
                base.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        public void Init(ColumnValue value)
        {
            if (value != null)
            {
                this.chbDefault.Checked = value.Default;
                this.elValue.Text = value.Value.ToString();
                this.elAlias.Text = value.Alias;
                // Keeping the caller's object makes BtnOkClicked edit it in place instead of
                // creating a new one.
                this.m_value = value;
            }
        }

        public ColumnValue Value
        {
            get
            {
                // Null until Init receives a value or OK is pressed.
                return this.m_value;
            }
        }
    }
}
