/*
 * Edits a project's print header table: rows of up to two cells, each with text, color and font,
 * plus the table's background and border colors, their transparency, the border width and the
 * header width. The designer's first row of controls is only a template; each visible row is built
 * by btnAddRow_Click by copying its properties, and the add button always sits in the panel's last
 * row. Init must run first, since it sets m_project and turns the project's rows into control
 * rows. BtnOkClicked rebuilds the project's rows from the checked cells, Apply does the same and
 * then raises HeaderChanged, and Save as template stores the result as the default template.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ValvaTo.Forms;
using MelteDor.Project;
using MelteDor.Properties;
using Messages=MelteDor.Tools.Messages;

namespace MelteDor.Forms.Dlgs
{
    public partial class FPrintTable : FDlgOkCancel
    {
        /// <summary>
        /// Set by Init; BtnOkClicked and btnSaveAsTemplate_Click read it without a null check, so
        /// Init has to run before either.
        /// </summary>
        private Project.Project m_project;
        /// <summary>
        /// The text editor whose button last opened popupMenu1; InsertTag writes into it, so it
        /// stays null until elText_ButtonClick has run.
        /// </summary>
        private ButtonEdit m_buttonEdit;

        /// <summary>
        /// Raised only from BtnApplyClicked, after the values have been written to the project.
        /// </summary>
        public event EventHandler<EventArgs> HeaderChanged;

        public FPrintTable()
        {
            InitializeComponent();
            // The template controls leave the panel but stay as fields, because btnAddRow_Click
            // copies their Anchor, Width, Text, Color and button Kind. With row 0 gone, the add
            // button's row is the panel's last row, so data rows always number RowCount - 1.
            tableLayoutPanel1.Controls.Remove(chbActive1);
            tableLayoutPanel1.Controls.Remove(chbActive2);
            tableLayoutPanel1.Controls.Remove(elText1);
            tableLayoutPanel1.Controls.Remove(colEdit1);
            tableLayoutPanel1.Controls.Remove(elText2);
            tableLayoutPanel1.Controls.Remove(colEdit2);
            tableLayoutPanel1.Controls.Remove(btnFont1);
            tableLayoutPanel1.Controls.Remove(btnFont2);
            tableLayoutPanel1.RowStyles.RemoveAt(0);
            tableLayoutPanel1.RowCount -= 1;
            ButtonApply = true;
        }

        internal void Init(Project.Project project)
        {
            m_project = project;
            // The color pickers show the color with alpha 255, and the alpha is edited on its own
            // as a percentage in the spin edits.
            colBackground.Color = GetColorWithoutTransparency(m_project.PrintHeaderTable.BackgroundColor);
            colBorder.Color = GetColorWithoutTransparency(m_project.PrintHeaderTable.BorderColor);
            seBackgroundTransparency.Value = GetTransparencyPc(m_project.PrintHeaderTable.BackgroundColor);
            seBorderTransparency.Value = GetTransparencyPc(m_project.PrintHeaderTable.BorderColor);
            spBorderWidth.Value = m_project.PrintHeaderTable.BorderWidth;
            spHeaderWidth.Value = m_project.PrintHeaderTable.WidthMM;
            // A table with no rows still gets one blank row, with only its first cell active.
            if (m_project.PrintHeaderTable == null || m_project.PrintHeaderTable.Rows.Count == 0)
            {
                btnAddRow_Click(this, null);
                return;
            }
            // Each btnAddRow_Click call adds a row just above the add button, so on a fresh dialog
            // table row i ends up in panel row i, which the GetControlFromPosition lookups rely
            // on.
            for (int i = 0; i < m_project.PrintHeaderTable.Rows.Count; i++)
            {
                btnAddRow_Click(this, null);
                Print.HeaderTable.HeaderCell cell = m_project.PrintHeaderTable.Rows[i].Cells[0];
                ((CheckEdit)tableLayoutPanel1.GetControlFromPosition(0, i)).Checked = true;
                ((ButtonEdit)tableLayoutPanel1.GetControlFromPosition(1, i)).Text = cell.Text;
                ((ColorEdit)tableLayoutPanel1.GetControlFromPosition(2, i)).Color = cell.Color;
                ((ButtonEdit)tableLayoutPanel1.GetControlFromPosition(1, i)).Font = cell.Font;
                // With only one cell, the second check box keeps the unchecked state from
                // btnAddRow_Click, so its editor, color and font controls stay disabled.
                if (m_project.PrintHeaderTable.Rows[i].Cells.Count > 1)
                {
                    cell = m_project.PrintHeaderTable.Rows[i].Cells[1];
                    ((CheckEdit)tableLayoutPanel1.GetControlFromPosition(4, i)).Checked = true;
                    ((ButtonEdit)tableLayoutPanel1.GetControlFromPosition(5, i)).Text = cell.Text;
                    ((ColorEdit)tableLayoutPanel1.GetControlFromPosition(6, i)).Color = cell.Color;
                    ((ButtonEdit)tableLayoutPanel1.GetControlFromPosition(5, i)).Font = cell.Font;
                }
            }
        }

        protected override void BtnApplyClicked()
        {
            BtnOkClicked();
            if (HeaderChanged != null)
            {
                HeaderChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// All rows are cleared and rebuilt, so unchecked rows disappear. A row with only its
        /// second cell checked is saved as a one-cell row; for example, that cell becomes Cells[0]
        /// and shows in the first column when Init loads it again.
        /// </summary>
        protected override void BtnOkClicked()
        {
            m_project.Dirty = true;
            m_project.PrintHeaderTable.Rows.Clear();
            m_project.PrintHeaderTable.WidthMM = (int) spHeaderWidth.Value;
            // The percentage maps straight to alpha: 100 gives 255, and 50 gives 0.5 * 255 =
            // 127.5, which the cast cuts to 127.
            m_project.PrintHeaderTable.BackgroundColor = GetColorWithTransparencyPc(colBackground.Color, seBackgroundTransparency.Value);
            m_project.PrintHeaderTable.BorderColor = GetColorWithTransparencyPc(colBorder.Color, seBorderTransparency.Value);
            m_project.PrintHeaderTable.BorderWidth = (int) spBorderWidth.Value;
            // Stops before the last row, which holds only the add button.
            for (int i = 0; i < tableLayoutPanel1.RowCount - 1; i++)
            {
                CheckEdit chb1 = tableLayoutPanel1.GetControlFromPosition(0, i) as CheckEdit;
                CheckEdit chb2 = tableLayoutPanel1.GetControlFromPosition(4, i) as CheckEdit;
                // The as-casts give null where a position holds no check box, and such rows are
                // skipped.
                if (chb1 != null && chb2 != null)
                {
                    if (chb1.Checked || chb2.Checked)
                    {
                        Print.HeaderTable.HeaderRow row = new Print.HeaderTable.HeaderRow();
                        if (chb1.Checked)
                        {
                            ButtonEdit editor = tableLayoutPanel1.GetControlFromPosition(1, i) as ButtonEdit;
                            String text = editor.Text;
                            ColorEdit colEdit = tableLayoutPanel1.GetControlFromPosition(2, i) as ColorEdit;
                            Color color = colEdit.Color;
                            // The cell's font is the one kept on the editor itself, which
                            // btnFont_Click sets and Init restores.
                            Font font = editor.Font;
                            row.Cells.Add(new Print.HeaderTable.HeaderCell(text, font, color));
                        }
                        if (chb2.Checked)
                        {
                            ButtonEdit editor = tableLayoutPanel1.GetControlFromPosition(5, i) as ButtonEdit;
                            String text = editor.Text;
                            ColorEdit colEdit = tableLayoutPanel1.GetControlFromPosition(6, i) as ColorEdit;
                            Color color = colEdit.Color;
                            Font font = editor.Font;
                            row.Cells.Add(new Print.HeaderTable.HeaderCell(text, font, color));
                        }
                        if (row.Cells.Count > 0)
                        {
                            m_project.PrintHeaderTable.Rows.Add(row);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one row of controls in place of the add button, copying layout and default values
        /// from the template controls, and moves the button down one row.
        /// </summary>
        private void btnAddRow_Click(object sender, EventArgs e)
        {
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel1.Controls.Remove(btnAddRow);
            ButtonEdit buttonEdit1 = new ButtonEdit
            {
                Anchor = elText1.Anchor
            };
            // This relies on a new ButtonEdit having a default button at index 0.
            buttonEdit1.Properties.Buttons[0].Kind = elText1.Properties.Buttons[0].Kind;
            buttonEdit1.ButtonClick += elText_ButtonClick;
            ButtonEdit buttonEdit2 = new ButtonEdit
            {
                Anchor = elText2.Anchor
            };
            buttonEdit2.Properties.Buttons[0].Kind = elText2.Properties.Buttons[0].Kind;
            buttonEdit2.ButtonClick += elText_ButtonClick;
            ColorEdit ce1 = new ColorEdit
            {
                Anchor = colEdit1.Anchor,
                Width = colEdit1.Width,
                Color = colEdit1.Color
            };
            ColorEdit ce2 = new ColorEdit
            {
                Anchor = colEdit2.Anchor,
                Width = colEdit2.Width,
                Color = colEdit2.Color
            };
            // The Tag holds an array of ButtonEdit, which btnFont_Click expects. Any other type
            // would make that click do nothing.
            SimpleButton btnFont1 = new SimpleButton {Tag = new[] {buttonEdit1}};
            btnFont1.Click += btnFont_Click;
            btnFont1.Width = this.btnFont1.Width;
            btnFont1.Text = this.btnFont1.Text;
            btnFont1.Anchor = this.btnFont1.Anchor;
            SimpleButton btnFont2 = new SimpleButton {Tag = new[] {buttonEdit2}};
            btnFont2.Click += btnFont_Click;
            btnFont2.Width = this.btnFont2.Width;
            btnFont2.Text = this.btnFont2.Text;
            btnFont2.Anchor = this.btnFont2.Anchor;
            // The Tag lists the controls that chbActive_CheckedChanged enables or disables along
            // with this check box.
            CheckEdit chbActive1 = new CheckEdit
            {
                Text = this.chbActive1.Text,
                Anchor = this.chbActive1.Anchor,
                Width = this.chbActive1.Width,
                Tag = new Control[] { buttonEdit1, ce1, btnFont1 }
            };
            chbActive1.CheckedChanged += chbActive_CheckedChanged;
            // The change from the default false fires chbActive_CheckedChanged, which enables the
            // first cell's controls.
            chbActive1.Checked = true;
            CheckEdit chbActive2 = new CheckEdit
            {
                Text = this.chbActive2.Text,
                Anchor = this.chbActive2.Anchor,
                Width = this.chbActive2.Width,
                Tag = new Control[] { buttonEdit2, ce2, btnFont2 }
            };
            chbActive2.CheckedChanged += chbActive_CheckedChanged;
            // Setting false on a new check box changes nothing and fires no event, so the explicit
            // handler calls below are what disable the second cell's controls.
            chbActive2.Checked = false;
            // The add button's old row, which the new controls now take.
            int index = this.tableLayoutPanel1.RowCount - 1;
            tableLayoutPanel1.RowCount += 1;
            this.tableLayoutPanel1.Controls.Add(chbActive1, 0, index);
            this.tableLayoutPanel1.Controls.Add(buttonEdit1, 1, index);
            this.tableLayoutPanel1.Controls.Add(ce1, 2, index);
            this.tableLayoutPanel1.Controls.Add(btnFont1, 3, index);
            this.tableLayoutPanel1.Controls.Add(chbActive2, 4, index);
            this.tableLayoutPanel1.Controls.Add(buttonEdit2, 5, index);
            this.tableLayoutPanel1.Controls.Add(ce2, 6, index);
            this.tableLayoutPanel1.Controls.Add(btnFont2, 7, index);
            this.tableLayoutPanel1.Controls.Add(btnAddRow, 0, index + 1);
            // Brings each cell's Enabled state in line with its check box, however the events
            // above fired.
            chbActive_CheckedChanged(chbActive1, null);
            chbActive_CheckedChanged(chbActive2, null);
            tableLayoutPanel1.ResumeLayout();
        }

        /// <summary>
        /// Opens a font dialog seeded with the first editor's font; on OK the chosen font goes to
        /// every editor listed in the button's Tag. A Cancel, or a Tag that is not a non-empty
        /// ButtonEdit array, changes nothing.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            if (sender is SimpleButton)
            {
                ButtonEdit[] buttonEdits = (sender as SimpleButton).Tag as ButtonEdit[];
                if (buttonEdits != null && buttonEdits.Length > 0)
                {
                    using (FontDialog dlg = new FontDialog
                    {
                        Font = buttonEdits[0].Font
                    })
                    {
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            foreach (ButtonEdit buttonEdit in buttonEdits)
                            {
                                buttonEdit.Font = dlg.Font;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables or disables every control in the check box's Tag array to match its Checked
        /// state; a Tag of any other type does nothing.
        /// </summary>
        private void chbActive_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckEdit)
            {
                Control[] controls = (sender as CheckEdit).Tag as Control[];
                if (controls != null)
                {
                    foreach (Control control in controls)
                    {
                        control.Enabled = (sender as CheckEdit).Checked;
                    }
                }
            }
        }

        private void elText_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonEdit ctrl = sender as ButtonEdit;
            // The editor's Location is relative to tableLayoutPanel1, so the panel converts it to
            // screen coordinates, and the Y offset opens the menu just below the editor.
            System.Drawing.Point point = tableLayoutPanel1.PointToScreen(ctrl.Location);
            point = new System.Drawing.Point(point.X, point.Y + ctrl.Height);
            m_buttonEdit = ctrl;
            popupMenu1.ShowPopup(point);
        }

        private void InsertTag(string tag)
        {
            // Puts the tag at the caret and moves the caret past it. For example, text "AB" with
            // the caret at 1 and tag "${date}" gives "A${date}B" with the caret at 1 + 7 = 8.
            string text = m_buttonEdit.Text.Substring(0, m_buttonEdit.SelectionStart) + tag + m_buttonEdit.Text.Substring(m_buttonEdit.SelectionStart);
            int nsel = m_buttonEdit.SelectionStart + tag.Length;
            m_buttonEdit.Text = text;
            m_buttonEdit.SelectionStart = nsel;
        }

        /// <summary>
        /// Each menu item inserts its own placeholder into m_buttonEdit.
        /// </summary>
        private void mnProjectName_ItemClick(object sender, ItemClickEventArgs e)
        {
            InsertTag("${project}");
        }

        private void mnMeasure_ItemClick(object sender, ItemClickEventArgs e)
        {
            InsertTag("${measure}");
        }

        private void mnDate_ItemClick(object sender, ItemClickEventArgs e)
        {
            InsertTag("${date}");
        }

        private Color GetColorWithoutTransparency(Color color)
        {
            // Keeps the RGB values and sets alpha to 255.
            return Color.FromArgb(255, color);
        }

        private Color GetColorWithTransparencyPc(Color color, decimal transparency)
        {
            return Color.FromArgb(
                (int) ((transparency/(decimal) 100)*(decimal) 255), color);
        }

        /// <summary>
        /// Turns alpha into a rounded percentage. For example, alpha 128 gives 128 / 255 * 100 ≈
        /// 50.2, which rounds to 50; saving that turns it back into 127, so a load and save can
        /// move alpha by one.
        /// </summary>
        private int GetTransparencyPc(Color color)
        {
            return (int) Math.Round(color.A/(decimal) 255*100);
        }

        /// <summary>
        /// Writes the dialog into the current project first, so the template gets the edited
        /// header. If a default template exists it is loaded as the base; its header table is then
        /// replaced, and it is saved back to the default template path.
        /// </summary>
        private void btnSaveAsTemplate_Click(object sender, EventArgs e)
        {
            BtnOkClicked();
            Project.Project newProject = new Project.Project(ResourceTexts.proj_new);
            ProjectFileStorage storage = new ProjectFileStorage();

            if (Project.Project.ExistsDefaultTemplate) storage.Open(newProject, Project.Project.DefaultTemplatePath);

            newProject.Template = true;
            newProject.PrintHeaderTable = m_project.PrintHeaderTable;

            newProject.DataSource = Project.Project.DefaultTemplatePath;
            storage.Save(newProject);
            Messages.ShowInfo(this, ResourceTexts.proj_template_saved);
        }
    }
}
