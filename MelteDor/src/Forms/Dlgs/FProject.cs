/*
 * Edits a project's name, description, data source, background color, decimal places, unit and
 * coordinate system in an OK/Cancel dialog. Init copies the project into the editors, and
 * BtnOkClicked writes them back, so the project changes only when OK is pressed. The
 * CoordinateSystem property keeps the coordinate box in step and, outside Init, replaces the unit
 * text with the new system's unit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValvaTo.Forms;
using DevExpress.XtraEditors;
using MelteDor.Tools;
using MelteDor.Project;
using DevExpress.XtraEditors.Controls;
using MelteDor.Properties;
using GeoAPI.CoordinateSystems;


namespace MelteDor.Forms.Dlgs
{
	public partial class FProject : FDlgOkCancel
	{
    	#region Fields

    	private Project.Project m_project;
    	/// <summary>
    	/// True only while Init fills the editors, so loading the coordinate system there does not
    	/// overwrite the project's stored unit.
    	/// </summary>
    	private bool m_initialization;
    	private ICoordinateSystem m_coord;
    
		#endregion Fields

    
		#region Constructors

    	public FProject()
    	{
  			InitializeComponent();
    	}

    	#endregion Constructors

    
		#region Event Handlers

    	private void elFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    	{
    	}
    	
    	#endregion Event Handlers

    
		#region Methods

    	/// <param name="project"></param>
    	internal void Init(Project.Project project)
    	{
    		m_initialization = true;
    		m_project = project;
    		elName.Text = project.Name;
    		elDescription.Text = project.Description;
    		elFile.Text = project.DataSource == null ? null : project.DataSource.ToString();
    		colBg.Color = project.BackgroundColor;
    		spnDecimaPlaces.Value = project.Settings.DecimalPlaces;
    		elUnit.Text = project.Settings.Unit;
    		// Runs after elUnit is filled; the flag keeps the setter from replacing that saved
    		// unit.
    		CoordinateSystem = m_project.Map.Spatial.CoordinateSystem;
    		m_initialization = false;
    	}
    	
		protected override void BtnOkClicked()
		{
			m_project.Map.Spatial.CoordinateSystem = CoordinateSystem;
			m_project.Name = elName.Text;
			m_project.Description = elDescription.Text;
			m_project.DataSource = elFile.Text;
			m_project.BackgroundColor = colBg.Color;
			m_project.Settings.Unit = elUnit.Text;
			// The spin editor caps the value at 10, so the conversion to byte fits.
			m_project.Settings.DecimalPlaces = Convert.ToByte(spnDecimaPlaces.Value);
			m_project.Canvas.CoordinateNumberFormat = m_project.Settings.RealNumberFormat;
		}

    	#endregion Methods

    
		#region Properties

    	private ICoordinateSystem CoordinateSystem
    	{
    		get { return m_coord; }
    		set
    		{
    			// An unchanged reference returns at once, so setting the same system again never
    			// rewrites the unit text.
    			if (m_coord == value) return;
    			m_coord = value;
    			elCoord.Text = CoordinateSystemsTools.CoordinateSystemsToString(m_coord);
    			if (!m_initialization && m_coord != null)
    			{
    				// The unit of axis 0 decides: a name like "Degree" in any case becomes "°",
    				// any other name such as "metre" is copied as is.
    				if (m_coord.GetUnits(0).Name.Equals("degree", StringComparison.OrdinalIgnoreCase))
    				{
    					elUnit.Text = "°";
    					return;
    				}
    				else
    					elUnit.Text = m_coord.GetUnits(0).Name;
    			}
    		}
    	}
    	
    	#endregion Properties

    	
		private void elCoord_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// Clearing sets null, which leaves elUnit unchanged because the unit update needs a
			// non-null system.
			if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
			{
				CoordinateSystem = null;
				return;
			}
			// Any other button opens a picker seeded with the current system; only an OK result
			// replaces it.
			using (FCoordinateSystem dlg = new FCoordinateSystem())
			{
				dlg.Init(CoordinateSystem);
				if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
					CoordinateSystem = dlg.CoordinateSystem;
			}
		}
	}
}
