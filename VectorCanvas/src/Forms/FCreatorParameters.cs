/*
 * Shows a small dialog where the user types numeric values for an object being created and passes
 * them to a creator. The caller hands Init a list of ColumnValue items, and Init builds one grid
 * row per item and links each item to its row and to this form. Edits in the grid reach the
 * creator through vgrdList_CellValueChanged and the item's callback. The creator pushes values
 * back through ValueChangedCallback and SetRowValue, which switches to the UI thread. Closing the
 * form unlinks the items, and the buttons end a point or the whole object through the creator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VectorCanvas.ModeWorkers;
using DevExpress.XtraVerticalGrid.Rows;
using GisRenderer.Layer;
using VectorData.Geometry;
using DataProvider.Features;
using VectorCanvas.ModeWorkers.ObjectCreator;

namespace VectorCanvas.Forms
{
    /// <summary>
    /// Tool dialog used while a new object is drawn: one spin-edit row per value, each with a
    /// hotkey, with typed values passed back to the creator.
    /// </summary>
    class FCreatorParameters : FBaseToolDlg
    {
        /// <summary>
        /// The creator whose ParentWorker's canvas supplies the number mask, and which is told when
        /// a point or the whole object is finished.
        /// </summary>
        private AbstractCreator m_creator;
        /// <summary>
        /// Kept from Init so FormClosing can clear the links set on these same items.
        /// </summary>
        private IEnumerable<ColumnValue> m_columns;
        /// <summary>
        /// Links one grid row to the creator: edits in the grid go out through SetValueCallback,
        /// and values from the creator come in through ValueChangedCallback.
        /// </summary>
        internal class ColumnValue
        {
            /// <summary>
            /// Callback type for sending a value to the creator; the grid handler always passes it
            /// a boxed double.
            /// </summary>
            internal delegate void SetValue(object value);

            internal ColumnValue(string hotkey, string caption, SetValue setValueCallback, Type columnType)
            {
                this.HotKey = hotkey;
                this.Caption = caption;
                this.SetValueCallback = setValueCallback;
                this.ColumnType = columnType;
            }

            public String HotKey
            {
                get;
                set;
            }

            public Type ColumnType
            {
                get;
                set;
            }

            public string Caption
            {
                get;
                set;
            }

            public SetValue SetValueCallback
            {
                get;
                set;
            }

            /// <summary>
            /// The single entry point vgrdList_CellValueChanged uses to forward an edited value to
            /// the creator.
            /// </summary>
            public void SetValueCallbackWrapper(object value)
            {
                SetValueCallback(value);
            }

            public void ValueChangedCallback(object value)
            {
                // Rows exist only between Init and form closing; calls outside that time are
                // ignored.
                if (EditorRow != null)
                {
                    // Goes through the form instead of setting the row directly, so the value is
                    // written on the UI thread.
                    ParentForm.SetRowValue(EditorRow, value);
                }
            }

            /// <summary>
            /// Returns the row's current value, or null before Init and after the form has closed.
            /// </summary>
            public object GetRowValue()
            {
                if (EditorRow != null)
                {
                    return EditorRow.Properties.Value;
                }
                return null;
            }

            /// <summary>
            /// Set by Init and cleared in FormClosing; ValueChangedCallback and GetRowValue test it
            /// to tell whether the form is live.
            /// </summary>
            public EditorRow EditorRow
            {
                get;
                set;
            }

            public FCreatorParameters ParentForm
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Matches SetRowValue's signature so that method can re-invoke itself through
        /// Control.Invoke.
        /// </summary>
        delegate void SetRowValueDelegate(EditorRow row, object value);

        public FCreatorParameters(AbstractCreator creator)
        {
            // Builds the controls before the creator is stored; the grid stays empty of items
            // until Init is called.
            InitializeComponent();
            InitBase();
            
            this.m_creator = creator;
        }

        /// <summary>
        /// Every row uses the same spin editor, masked with the canvas coordinate number format.
        /// </summary>
        public void Init(IEnumerable<ColumnValue> list)
        {
            m_columns = list;

            // Clearing also drops the designer's placeholder editorRow1 and any rows from an
            // earlier Init, so the grid holds only the given items.
            vgrdList.Rows.Clear();

            // The mask is set once on the shared repository item, so every row is formatted the
            // same way.
            repositoryItemSpinEdit1.Mask.EditMask = m_creator.ParentWorker.Canvas.CoordinateNumberFormat;
            repositoryItemSpinEdit1.Mask.UseMaskAsDisplayFormat = true;
            foreach (ColumnValue colval in m_columns)
            {
                // The links set here are cleared in FormClosing, so the items can outlive the form
                // without keeping it or its rows.
                colval.ParentForm = this;
                colval.EditorRow = new EditorRow();
                colval.EditorRow.Properties.Caption = colval.Caption;
                colval.EditorRow.Properties.RowEdit = repositoryItemSpinEdit1;
                // The Tag lets vgrdList_CellValueChanged and HotKeyPres find the item from a row.
                colval.EditorRow.Tag = colval;

                vgrdList.Rows.Add(colval.EditorRow);
            }
            // Each row is taken as 20 px high for sizing the grid.
            vgrdList.Height = vgrdList.Rows.Count * 20;
        }

        public void SetRowValue(EditorRow row, object value)
        {
            // The creator may send values from another thread, so the update is marshalled to the
            // UI thread.
            if (InvokeRequired)
            {
                SetRowValueDelegate d = new SetRowValueDelegate(SetRowValue);
                // Invoke blocks the calling thread until the UI thread has run this method again,
                // this time with InvokeRequired false.
                this.Invoke(d, row, value);
                return;
            }

            row.Properties.Value = value;
            // Repaints at once so the new value shows even while the creator keeps working.
            Refresh();
        }

        private void FCreatorParameters_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void FCreatorParameters_Activated(object sender, EventArgs e)
        {
            IsActivated = true;
        }

        private void FCreatorParameters_Deactivate(object sender, EventArgs e)
        {
            IsActivated = false;
        }        

        private bool IsActivated
        {
            get;
            set;
        }

        private void FCreatorParameters_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After this, a value sent by the creator for any of these items is dropped, and
            // GetRowValue returns null.
            foreach (ColumnValue colval in m_columns)
            {
                colval.EditorRow = null;
                colval.ParentForm = null;
            }
        }

        private void vgrdList_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            // A row without a ColumnValue tag is skipped, so nothing is sent to the creator for
            // it.
            ColumnValue colval = e.Row.Tag as ColumnValue;
            if (colval != null)
            {
                // Every cell value is sent to the creator as a double, since all rows use the
                // numeric spin editor.
                colval.SetValueCallbackWrapper(Convert.ToDouble(e.Value));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only closes the dialog; unlike OK, nothing is reported to the creator.
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Ends the current point before ending the whole object, so the last point is kept.
            m_creator.ObjectCreationFinishedPoint();
            m_creator.ObjectCreationFinished();
            this.Close();
        }

        private void btnNewPoint_Click(object sender, EventArgs e)
        {
            // Ends the current point but keeps the dialog open for entering the next one.
            m_creator.ObjectCreationFinishedPoint();
        }

        /// <summary>
        /// The New point button is visible only for objects made of several points.
        /// </summary>
        public bool IsMultipoint
        {
            get
            {
                return btnNewPoint.Visible;
            }
            set
            {
                btnNewPoint.Visible = value;
            }
        }

        /// <summary>
        /// Compares the first letter of each hotkey, in upper case, with the key data, then focuses
        /// that row and opens its editor. A key pressed with a modifier never matches.
        /// </summary>
        public void HotKeyPres(KeyEventArgs e)
        {
            // Only the first matching row is taken, so a second item with the same hotkey letter
            // cannot be reached by key. Example: hotkey "x" becomes 'X', char 88, which equals
            // Keys.X pressed with no modifier.
            foreach (EditorRow editorRow in vgrdList.Rows)
            {
                ColumnValue colval = editorRow.Tag as ColumnValue;
                if (colval != null)
                {
                    if (colval.HotKey.ToUpper()[0] == (char)e.KeyData) // если нажатая клавиша совпадает с горячей клавишой закрепленной за колонкой
                    {
                        vgrdList.FocusedRow = editorRow;
                        vgrdList.ShowEditor();
                        Focus();
                        break;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraVerticalGrid.VGridControl vgrdList;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow1;
        private DevExpress.XtraEditors.SimpleButton btnNewPoint;

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout: the three buttons sit in the second row of the table, and the
        /// grid spans all three columns of the first row. Captions and sizes are loaded from the
        /// form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCreatorParameters));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnNewPoint = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.vgrdList = new DevExpress.XtraVerticalGrid.VGridControl();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.editorRow1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgrdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnNewPoint, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.vgrdList, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnNewPoint
            // 
            resources.ApplyResources(this.btnNewPoint, "btnNewPoint");
            this.btnNewPoint.Name = "btnNewPoint";
            this.btnNewPoint.Click += new System.EventHandler(this.btnNewPoint_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // vgrdList
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.vgrdList, 3);
            resources.ApplyResources(this.vgrdList, "vgrdList");
            this.vgrdList.Name = "vgrdList";
            this.vgrdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            this.vgrdList.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRow1});
            this.vgrdList.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vgrdList_CellValueChanged);
            // 
            // repositoryItemSpinEdit1
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // editorRow1
            // 
            resources.ApplyResources(this.editorRow1, "editorRow1");
            this.editorRow1.Properties.Caption = resources.GetString("editorRow1.Properties.Caption");
            this.editorRow1.Properties.RowEdit = this.repositoryItemSpinEdit1;
            // 
            // FCreatorParameters
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FCreatorParameters";
            this.Deactivate += new System.EventHandler(this.FCreatorParameters_Deactivate);
            this.Activated += new System.EventHandler(this.FCreatorParameters_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FCreatorParameters_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FCreatorParameters_MouseMove);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgrdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
