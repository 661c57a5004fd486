/*
 * Wraps a single DevExpress lookup editor that fills the control and passes its display format,
 * read-only flag, columns, data source and button clicks through to the host. The editor is built
 * with three buttons in a fixed order, dropdown, plus and delete, and the two visibility
 * properties address the last two by index. Button clicks are re-raised with this wrapper as
 * sender, leaving what each button does to the host. A resize handler keeps the control as tall as
 * the editor.
 */
namespace ValvaTo.Forms.Dlgs.Controls
{
  using System;
  using System.Drawing;
  using System.Collections;
  using System.ComponentModel;
  using System.Windows.Forms;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors;

  public class LookUpEditEx : System.Windows.Forms.UserControl
  {
    private System.EventHandler<ButtonPressedEventArgs> _ButtonClick;
    private System.ComponentModel.IContainer components;
    internal DevExpress.XtraEditors.LookUpEdit leEdit;

    public LookUpEditEx()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }
    
    public string FormatString
    {
      get { return leEdit.Properties.DisplayFormat.FormatString; }
      set { leEdit.Properties.DisplayFormat.FormatString = value; }
    }

    private void LookUpEditEx_Resize(object sender, System.EventArgs e)
    {
      // Forces the control back to the editor's height on every resize, so only the width can
      // really be changed by the host.
      this.Height = leEdit.Height;
    }

    public bool ReadOnly
    {
      get { return leEdit.Properties.ReadOnly; }
      set { leEdit.Properties.ReadOnly = value; }
    }

    public void SelectValue (long id)
    {
    }
    
    public DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection Columns
    {
      get
      {
        return leEdit.Properties.Columns;
      }
    }

    public IList DataSource
    {
      get
      {
        // Returns null when the editor's data source was set to something that is not an IList.
        return leEdit.Properties.DataSource as IList;
      }
      set
      {
        leEdit.Properties.DataSource = value;
      }
    }

    private void leEdit_EditValueChanged(object sender, System.EventArgs e)
    {
    }

    public bool ButtonPlusVisible
    {
      // Index 1 is the plus button and index 2 the delete button added in InitializeComponent;
      // changing that order breaks both properties.
      get { return leEdit.Properties.Buttons[1].Visible; }
      set { leEdit.Properties.Buttons[1].Visible = value; }
    }

    public bool ButtonDeleteVisible
    {
      get { return leEdit.Properties.Buttons[2].Visible; }
      set { leEdit.Properties.Buttons[2].Visible = value; }
    }

    public event EventHandler<ButtonPressedEventArgs> ButtonClick 
    {
      add { _ButtonClick += value; }
      remove { _ButtonClick -= value; } 
    }
    
    /// <summary>
    /// Passes the editor's own event args through unchanged, so a handler can inspect e.Button to
    /// tell which of the three buttons was pressed.
    /// </summary>
    private void leEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      if (_ButtonClick != null)
      {
        _ButtonClick(this, e);
      }
    }

    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if ( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Required method for Designer support 
    /// </summary>
    private void InitializeComponent()
    {
      this.leEdit = new DevExpress.XtraEditors.LookUpEdit();
      ((System.ComponentModel.ISupportInitialize)(this.leEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // leEdit
      // 
      this.leEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.leEdit.Location = new System.Drawing.Point(0, 0);
      this.leEdit.Name = "leEdit";
      this.leEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, false)});
      this.leEdit.Properties.NullText = "";
      this.leEdit.Size = new System.Drawing.Size(257, 20);
      this.leEdit.TabIndex = 0;
      this.leEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.leEdit_ButtonClick);
      this.leEdit.EditValueChanged += new System.EventHandler(this.leEdit_EditValueChanged);
      // 
      // LookUpEditEx
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.leEdit);
      this.Name = "LookUpEditEx";
      this.Size = new System.Drawing.Size(257, 37);
      this.Resize += new System.EventHandler(this.LookUpEditEx_Resize);
      ((System.ComponentModel.ISupportInitialize)(this.leEdit.Properties)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
