/*
 * Lets the user view and edit program settings on five tabs: general flags, two cache sizes, a
 * proxy, map layer colours and line widths, and the shape-file DBF encoding. Values come from two
 * stores: integer and string keys in the "Settings" section of ProgramCore.This.Setting, and typed
 * properties on ProgramSettings.This. The constructor builds the controls, loads both stores into
 * them, then sets which proxy fields can be edited. On OK, check boxes become 0/1 integers, spin
 * values become int or float, and the chosen combo entry becomes its encoding byte.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValvaTo.Forms;
using MelteDor.Forms.Dlgs.Controls;
using MelteDor.Properties;
using ShapeFile.Structure;
using System.Data;

namespace MelteDor.Forms.Dlgs
{
	/// <summary>
	/// Settings dialog. Values are read when it is built and saved only from BtnOkClicked.
	/// </summary>
	public class FSettings : FDlgOkCancel
	{
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		/// <summary>
		/// Checked means updates are on. The value is stored inverted under the "DisableUpdater"
		/// key, so 0 means checked.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit chbOnlineUpdater;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		/// <summary>
		/// Sits in row 1 next to label2, while spMBSmallOrto sits in row 0 next to label1. Keep
		/// this in mind when matching captions to keys.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit spMBOrto;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.SpinEdit spMBSmallOrto;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private DevExpress.XtraEditors.TextEdit elLogin;
		private DevExpress.XtraEditors.TextEdit elAddress;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		/// <summary>
		/// Shows '*' for each character. Unlike the address and login, its text is saved without
		/// trimming.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit elPwd;
		private DevExpress.XtraEditors.CheckEdit chbUseProxy;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.CheckEdit chbSaveColumnsWidth;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
		private TableLayoutPanel tableLayoutPanel4;
		private GroupControl groupControl1;
		private TableLayoutPanel tableLayoutPanel5;
		private LabelControl labelControl6;
		private ColorCtrl colMeasureOutline;
		private LabelControl labelControl7;
		private LabelControl labelControl8;
		private ColorCtrl colMeasureFill;
		private SpinEdit seMeasureOutlineWidth;
		private GroupControl groupControl2;
		private TableLayoutPanel tableLayoutPanel6;
		private LabelControl labelControl9;
		private ColorCtrl colSelectionOutline;
		private LabelControl labelControl10;
		private LabelControl labelControl11;
		private ColorCtrl colSelectionFill;
		private SpinEdit seSelectionOutlineWidth;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
		private GroupControl groupControl3;
		private TableLayoutPanel tableLayoutPanel7;
		private LabelControl labelControl12;
		/// <summary>
		/// Typing is switched off, so every selection is one of the CBType entries that
		/// InitDbfEncoding adds. BtnOkClicked reads its Encoding byte from that entry.
		/// </summary>
		private ComboBoxEdit cbDbfEncoding;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
		private GroupControl groupControl4;
		private TableLayoutPanel tableLayoutPanel8;
		private LabelControl labelControl13;
		private ColorCtrl colSnappingColor;
		private LabelControl labelControl15;
		private SpinEdit seSnappingLineWidth;
		private LabelControl labelControl14;
		private CheckEdit chbZoomAnimation;
		/// <summary>
		/// Holds designer-created components; Dispose releases them only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// UseProxyChanged runs after Init so the proxy fields match the loaded checkbox.
		/// CheckedChanged does not fire when the value stays false, so the fields would otherwise
		/// keep their designer state.
		/// </summary>
		public FSettings()
		{
			// Must come first, because Init and UseProxyChanged write to the controls created
			// here.
			InitializeComponent();
			Init();
			UseProxyChanged();
		}

		/// <summary>
		/// Copies the stored settings into the controls. Integer flags come from the "Settings"
		/// section and the rest from ProgramSettings.
		/// </summary>
		private void Init()
		{
			//true => savecolumwidth je 1 (zapnuto, false je 0
			chbSaveColumnsWidth.Checked = (ProgramCore.This.Setting.GetInt("Settings", "SaveColumnWidth", 1) != 0);
			//kontrola akualizace dat
			chbOnlineUpdater.Checked = (ProgramCore.This.Setting.GetInt("Settings", "DisableUpdater", 0) == 0 ? true : false);
			//cache velikost (mb)  ortofoto
			spMBOrto.Value = (decimal) ProgramCore.This.Setting.GetInt("Settings", "CacheOrtoMB", 200);
			//cache velikost malého ortofoto
			spMBSmallOrto.Value = (decimal) ProgramCore.This.Setting.GetInt("Settings", "CacheSmallOrtoMB", 200);
			//proxy
			chbUseProxy.Checked = ProgramCore.This.Setting.GetInt("Settings", "ProxyOn", 0) > 0;
			//adresa a port
			elAddress.Text = ProgramCore.This.Setting.GetString("Settings", "ProxyAddress", "");
			//login
			elLogin.Text = ProgramCore.This.Setting.GetString("Settings", "ProxyLogin", "");
			//heslo
			elPwd.Text = ProgramCore.This.Setting.GetString("Settings", "ProxyPwd", "");

			//zoom na prvek animace
			chbZoomAnimation.Checked = ProgramSettings.This.ZoomAnimation;

			//barvy vrstvy objektů měření
			colMeasureFill.Color = ProgramSettings.This.MeasureBoxFillColor;
			// The stored colours overwrite the black (0,0,0) that the designer gives all five
			// colour controls.
			colMeasureOutline.Color = ProgramSettings.This.MeasureBoxOutlineColor;
			// The float width becomes a decimal for the spin editor and goes back to float on
			// save.
			seMeasureOutlineWidth.Value = Convert.ToDecimal(ProgramSettings.This.MeasureBoxOutlineWidth);

			//barvy vrstvy vybraných objektů
			colSelectionFill.Color = ProgramSettings.This.SelectionBoxFillColor;
			colSelectionOutline.Color = ProgramSettings.This.SelectionBoxOutlineColor;
			// Goes through the same float to decimal step as the measure width. The editor's 1 to
			// 100 range applies to the loaded value.
			seSelectionOutlineWidth.Value = Convert.ToDecimal(ProgramSettings.This.SelectionBoxOutlineWidth);

			//barvy vrstvz přichytávacích linií
			colSnappingColor.Color = ProgramSettings.This.SnappingLineColor;
			// The snapping line has one colour and one width, with no fill control.
			seSnappingLineWidth.Value = Convert.ToDecimal(ProgramSettings.This.SnappingLineWidth);

			//kódování dbf tabulky shapefile
			InitDbfEncoding();
		}

		/// <summary>
		/// Writes every control back. Nothing is written when the dialog is cancelled.
		/// </summary>
		protected override void BtnOkClicked()
		{
			//savecolumweidth 1 true, 0 false
			ProgramCore.This.Setting.SetValue("Settings", "SaveColumnWidth", chbSaveColumnsWidth.Checked ? 1 : 0);
			//kontrola aktualizací dat
			ProgramCore.This.Setting.SetValue("Settings", "DisableUpdater", chbOnlineUpdater.Checked ? 0 : 1);
			//cache velikost (mb)
			ProgramCore.This.Setting.SetValue("Settings", "CacheOrtoMB", (int) spMBOrto.Value);
			// The spin editors allow only whole values from 10 to 2000 in steps of 50, so the int
			// cast loses nothing.
			ProgramCore.This.Setting.SetValue("Settings", "CacheSmallOrtoMB", (int) spMBSmallOrto.Value);
			//proxy
			ProgramCore.This.Setting.SetValue("Settings", "ProxyOn", chbUseProxy.Checked ? 1 : 0);
			//adresa port
			ProgramCore.This.Setting.SetValue("Settings", "ProxyAddress", elAddress.Text.Trim());
			//login
			ProgramCore.This.Setting.SetValue("Settings", "ProxyLogin", elLogin.Text.Trim());
			//heslo
			ProgramCore.This.Setting.SetValue("Settings", "ProxyPwd", elPwd.Text);

			//barvy vrstvy objektů na mapě po zadání měření
			ProgramSettings.This.MeasureBoxFillColor = colMeasureFill.Color;
			// Colours are copied straight across, with no conversion.
			ProgramSettings.This.MeasureBoxOutlineColor = colMeasureOutline.Color;
			// The width editors hold whole numbers from 1 to 100. A stored width of 2.5 is shown
			// as a decimal on load and saved back as whatever the editor holds.
			ProgramSettings.This.MeasureBoxOutlineWidth = Convert.ToSingle(seMeasureOutlineWidth.Value);

			//barvy vrstvy vybraných objektů
			ProgramSettings.This.SelectionBoxFillColor = colSelectionFill.Color;
			ProgramSettings.This.SelectionBoxOutlineColor = colSelectionOutline.Color;
			// Turns the editor's decimal back into the float type the setting holds. For example,
			// 3 becomes 3.0f.
			ProgramSettings.This.SelectionBoxOutlineWidth = Convert.ToSingle(seSelectionOutlineWidth.Value);

			//barvy vrstvy přichytabací linie
			ProgramSettings.This.SnappingLineColor = colSnappingColor.Color;
			// Same decimal to float step as the two outline widths above.
			ProgramSettings.This.SnappingLineWidth = Convert.ToSingle(seSnappingLineWidth.Value);

			//kódování shapefile
			ProgramSettings.This.DbfEncoding = (cbDbfEncoding.SelectedItem as FDbfEncoding.CBType).Encoding;

			//zoom na prvek animace
			ProgramSettings.This.ZoomAnimation = chbZoomAnimation.Checked;
		}

		/// <summary>
		/// Keeps the proxy fields in step with the checkbox while the dialog is open.
		/// </summary>
		private void chbUseProxy_CheckedChanged(object sender, EventArgs e)
		{
			// Wired to CheckedChanged in InitializeComponent. It fires only on real changes, which
			// is why the constructor also calls UseProxyChanged.
			UseProxyChanged();
		}

		/// <summary>
		/// The address, login and password fields are editable only while the proxy is on. Their
		/// text is still saved when it is off.
		/// </summary>
		private void UseProxyChanged()
		{
			// Only Enabled changes. The text stays, so switching the proxy off and on again keeps
			// what was typed.
			elAddress.Enabled = chbUseProxy.Checked;
			elLogin.Enabled = chbUseProxy.Checked;
			elPwd.Enabled = chbUseProxy.Checked;
		}

		/// <summary>
		/// Fills the shape-file encoding list and selects the entry for the stored encoding code;
		/// Init calls it last.
		/// </summary>
		private void InitDbfEncoding()
		{
			// The stored value is a key into AbstractDBase.Encodings, not a code page number.
			byte curEncoding = ProgramSettings.This.DbfEncoding;

			// Maps shape-file encoding bytes to .NET Encoding objects. Both the list and the
			// selection below are built from it.
			IDictionary<byte, System.Text.Encoding> encodings = AbstractDBase.Encodings;
			List<FDbfEncoding.CBType> lst = new List<FDbfEncoding.CBType>();
			// Records which Encoding objects already have an entry, so the same encoding is not
			// listed twice.
			List<System.Text.Encoding> lstEnc = new List<System.Text.Encoding>();
			System.Text.Encoding enc;
			// Several codes can map to one Encoding, so only the first code seen for each Encoding
			// gets an entry. The code kept in the combo can therefore differ from the stored code
			// while naming the same encoding.
			foreach (byte bcod in encodings.Keys)
			{
				// Example: if bytes 3 and 200 map to one Encoding and 3 comes first, only an entry
				// with byte 3 is added. A stored 200 is then matched to that entry below.
				enc = encodings[bcod];
				// Contains uses the Encoding type's own equality test.
				if (! lstEnc.Contains(enc))
				{
					lstEnc.Add(enc);
					// Caption is "EncodingName - BodyName (CodePage)" so entries that share a
					// display name can still be told apart by code page.
					lst.Add(new FDbfEncoding.CBType(enc, bcod, String.Format("{0} - {1} ({2})", enc.EncodingName, enc.BodyName, enc.CodePage)));
				}
			}

			// The order comes from CBType's own comparison, not from the dictionary's key order.
			lst.Sort();

			// Items are added in sorted order, so index 0 in the fallback below is the first entry
			// after the sort.
			foreach (FDbfEncoding.CBType item in lst)
			{
				cbDbfEncoding.Properties.Items.Add(item);
			}

			// Entries are matched by code page, not by code byte, because the stored byte may have
			// been dropped as a duplicate above. When more than one entry matches, the last one
			// wins.
			foreach (FDbfEncoding.CBType item in cbDbfEncoding.Properties.Items)
			{
				// Entries without an Encoding object are skipped. The lookup expects the stored
				// byte to be a key in the dictionary. Because each matching entry overwrites the
				// last, the final match stays selected.
				if (item.EncodingObj != null && encodings[curEncoding].CodePage == item.EncodingObj.CodePage)
				{
					// Setting SelectedItem also sets SelectedIndex, which the check below reads.
					cbDbfEncoding.SelectedItem = item;
				}
					
			}

			// If nothing matched, the first entry after sorting is selected, so OK has a selection
			// to save whenever the list is not empty.
			if (cbDbfEncoding.SelectedIndex < 0)
				cbDbfEncoding.SelectedIndex = 0;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base dialog then releases its own resources.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSettings));
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.chbOnlineUpdater = new DevExpress.XtraEditors.CheckEdit();
			this.chbSaveColumnsWidth = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.chbZoomAnimation = new DevExpress.XtraEditors.CheckEdit();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.spMBOrto = new DevExpress.XtraEditors.SpinEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.spMBSmallOrto = new DevExpress.XtraEditors.SpinEdit();
			this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.elLogin = new DevExpress.XtraEditors.TextEdit();
			this.elAddress = new DevExpress.XtraEditors.TextEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.elPwd = new DevExpress.XtraEditors.TextEdit();
			this.chbUseProxy = new DevExpress.XtraEditors.CheckEdit();
			this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.colMeasureOutline = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.colMeasureFill = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
			this.seMeasureOutlineWidth = new DevExpress.XtraEditors.SpinEdit();
			this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.colSelectionOutline = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.colSelectionFill = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
			this.seSelectionOutlineWidth = new DevExpress.XtraEditors.SpinEdit();
			this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.colSnappingColor = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.seSnappingLineWidth = new DevExpress.XtraEditors.SpinEdit();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
			this.cbDbfEncoding = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbOnlineUpdater.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbSaveColumnsWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbZoomAnimation.Properties)).BeginInit();
			this.xtraTabPage2.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spMBOrto.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spMBSmallOrto.Properties)).BeginInit();
			this.xtraTabPage3.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.elLogin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elAddress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elPwd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbUseProxy.Properties)).BeginInit();
			this.xtraTabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
			this.xtraTabControl2.SuspendLayout();
			this.xtraTabPage6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.seMeasureOutlineWidth.Properties)).BeginInit();
			this.xtraTabPage7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.seSelectionOutlineWidth.Properties)).BeginInit();
			this.xtraTabPage8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			this.tableLayoutPanel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.seSnappingLineWidth.Properties)).BeginInit();
			this.xtraTabPage5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbDbfEncoding.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// xtraTabControl1
			// 
			resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
			this.xtraTabControl1.Images = null;
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5});
			// 
			// xtraTabPage1
			// 
			resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
			this.xtraTabPage1.Controls.Add(this.tableLayoutPanel1);
			this.xtraTabPage1.Name = "xtraTabPage1";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.chbOnlineUpdater, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.chbSaveColumnsWidth, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelControl14, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.chbZoomAnimation, 1, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// chbOnlineUpdater
			// 
			resources.ApplyResources(this.chbOnlineUpdater, "chbOnlineUpdater");
			this.chbOnlineUpdater.Name = "chbOnlineUpdater";
			this.chbOnlineUpdater.Properties.AutoHeight = ((bool)(resources.GetObject("chbOnlineUpdater.Properties.AutoHeight")));
			this.chbOnlineUpdater.Properties.Caption = Properties.ResourceTexts.String2;
			this.chbOnlineUpdater.Properties.DisplayValueChecked = resources.GetString("chbOnlineUpdater.Properties.DisplayValueChecked");
			this.chbOnlineUpdater.Properties.DisplayValueGrayed = resources.GetString("chbOnlineUpdater.Properties.DisplayValueGrayed");
			this.chbOnlineUpdater.Properties.DisplayValueUnchecked = resources.GetString("chbOnlineUpdater.Properties.DisplayValueUnchecked");
			// 
			// chbSaveColumnsWidth
			// 
			resources.ApplyResources(this.chbSaveColumnsWidth, "chbSaveColumnsWidth");
			this.chbSaveColumnsWidth.Name = "chbSaveColumnsWidth";
			this.chbSaveColumnsWidth.Properties.AutoHeight = ((bool)(resources.GetObject("chbSaveColumnsWidth.Properties.AutoHeight")));
			this.chbSaveColumnsWidth.Properties.Caption = Properties.ResourceTexts.String2;
			this.chbSaveColumnsWidth.Properties.DisplayValueChecked = resources.GetString("chbSaveColumnsWidth.Properties.DisplayValueChecked");
			this.chbSaveColumnsWidth.Properties.DisplayValueGrayed = resources.GetString("chbSaveColumnsWidth.Properties.DisplayValueGrayed");
			this.chbSaveColumnsWidth.Properties.DisplayValueUnchecked = resources.GetString("chbSaveColumnsWidth.Properties.DisplayValueUnchecked");
			// 
			// labelControl14
			// 
			resources.ApplyResources(this.labelControl14, "labelControl14");
			this.labelControl14.Name = "labelControl14";
			// 
			// chbZoomAnimation
			// 
			resources.ApplyResources(this.chbZoomAnimation, "chbZoomAnimation");
			this.chbZoomAnimation.Name = "chbZoomAnimation";
			this.chbZoomAnimation.Properties.AutoHeight = ((bool)(resources.GetObject("chbZoomAnimation.Properties.AutoHeight")));
			this.chbZoomAnimation.Properties.Caption = Properties.ResourceTexts.String2;
			this.chbZoomAnimation.Properties.DisplayValueChecked = resources.GetString("chbZoomAnimation.Properties.DisplayValueChecked");
			this.chbZoomAnimation.Properties.DisplayValueGrayed = resources.GetString("chbZoomAnimation.Properties.DisplayValueGrayed");
			this.chbZoomAnimation.Properties.DisplayValueUnchecked = resources.GetString("chbZoomAnimation.Properties.DisplayValueUnchecked");
			// 
			// xtraTabPage2
			// 
			resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
			this.xtraTabPage2.Controls.Add(this.tableLayoutPanel2);
			this.xtraTabPage2.Name = "xtraTabPage2";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.spMBOrto, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.label2, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.spMBSmallOrto, 1, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// spMBOrto
			// 
			resources.ApplyResources(this.spMBOrto, "spMBOrto");
			this.spMBOrto.Name = "spMBOrto";
			this.spMBOrto.Properties.AutoHeight = ((bool)(resources.GetObject("spMBOrto.Properties.AutoHeight")));
            this.spMBOrto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spMBOrto.Properties.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.spMBOrto.Properties.IsFloatValue = false;
			this.spMBOrto.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spMBOrto.Properties.Mask.AutoComplete")));
			this.spMBOrto.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spMBOrto.Properties.Mask.BeepOnError")));
			this.spMBOrto.Properties.Mask.EditMask = resources.GetString("spMBOrto.Properties.Mask.EditMask");
			this.spMBOrto.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spMBOrto.Properties.Mask.IgnoreMaskBlank")));
			this.spMBOrto.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spMBOrto.Properties.Mask.MaskType")));
			this.spMBOrto.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spMBOrto.Properties.Mask.PlaceHolder")));
			this.spMBOrto.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spMBOrto.Properties.Mask.SaveLiteral")));
			this.spMBOrto.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spMBOrto.Properties.Mask.ShowPlaceHolders")));
			this.spMBOrto.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spMBOrto.Properties.Mask.UseMaskAsDisplayFormat")));
			this.spMBOrto.Properties.MaxValue = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.spMBOrto.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.spMBOrto.Properties.NullValuePrompt = resources.GetString("spMBOrto.Properties.NullValuePrompt");
			this.spMBOrto.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spMBOrto.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// spMBSmallOrto
			// 
			resources.ApplyResources(this.spMBSmallOrto, "spMBSmallOrto");
			this.spMBSmallOrto.Name = "spMBSmallOrto";
			this.spMBSmallOrto.Properties.AutoHeight = ((bool)(resources.GetObject("spMBSmallOrto.Properties.AutoHeight")));
            this.spMBSmallOrto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spMBSmallOrto.Properties.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.spMBSmallOrto.Properties.IsFloatValue = false;
			this.spMBSmallOrto.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spMBSmallOrto.Properties.Mask.AutoComplete")));
			this.spMBSmallOrto.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spMBSmallOrto.Properties.Mask.BeepOnError")));
			this.spMBSmallOrto.Properties.Mask.EditMask = resources.GetString("spMBSmallOrto.Properties.Mask.EditMask");
			this.spMBSmallOrto.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spMBSmallOrto.Properties.Mask.IgnoreMaskBlank")));
			this.spMBSmallOrto.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spMBSmallOrto.Properties.Mask.MaskType")));
			this.spMBSmallOrto.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spMBSmallOrto.Properties.Mask.PlaceHolder")));
			this.spMBSmallOrto.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spMBSmallOrto.Properties.Mask.SaveLiteral")));
			this.spMBSmallOrto.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spMBSmallOrto.Properties.Mask.ShowPlaceHolders")));
			this.spMBSmallOrto.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spMBSmallOrto.Properties.Mask.UseMaskAsDisplayFormat")));
			this.spMBSmallOrto.Properties.MaxValue = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.spMBSmallOrto.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.spMBSmallOrto.Properties.NullValuePrompt = resources.GetString("spMBSmallOrto.Properties.NullValuePrompt");
			this.spMBSmallOrto.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spMBSmallOrto.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// xtraTabPage3
			// 
			resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
			this.xtraTabPage3.Controls.Add(this.tableLayoutPanel3);
			this.xtraTabPage3.Name = "xtraTabPage3";
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.elLogin, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.elAddress, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.labelControl5, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.labelControl3, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.labelControl4, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.elPwd, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.chbUseProxy, 0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// elLogin
			// 
			resources.ApplyResources(this.elLogin, "elLogin");
			this.elLogin.EditValue = null;
			this.elLogin.Name = "elLogin";
			this.elLogin.Properties.AutoHeight = ((bool)(resources.GetObject("elLogin.Properties.AutoHeight")));
			this.elLogin.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elLogin.Properties.Mask.AutoComplete")));
			this.elLogin.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elLogin.Properties.Mask.BeepOnError")));
			this.elLogin.Properties.Mask.EditMask = resources.GetString("elLogin.Properties.Mask.EditMask");
			this.elLogin.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elLogin.Properties.Mask.IgnoreMaskBlank")));
			this.elLogin.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elLogin.Properties.Mask.MaskType")));
			this.elLogin.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elLogin.Properties.Mask.PlaceHolder")));
			this.elLogin.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elLogin.Properties.Mask.SaveLiteral")));
			this.elLogin.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elLogin.Properties.Mask.ShowPlaceHolders")));
			this.elLogin.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elLogin.Properties.Mask.UseMaskAsDisplayFormat")));
			this.elLogin.Properties.NullValuePrompt = resources.GetString("elLogin.Properties.NullValuePrompt");
			this.elLogin.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elLogin.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// elAddress
			// 
			resources.ApplyResources(this.elAddress, "elAddress");
			this.elAddress.EditValue = null;
			this.elAddress.Name = "elAddress";
			this.elAddress.Properties.AutoHeight = ((bool)(resources.GetObject("elAddress.Properties.AutoHeight")));
			this.elAddress.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elAddress.Properties.Mask.AutoComplete")));
			this.elAddress.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elAddress.Properties.Mask.BeepOnError")));
			this.elAddress.Properties.Mask.EditMask = resources.GetString("elAddress.Properties.Mask.EditMask");
			this.elAddress.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elAddress.Properties.Mask.IgnoreMaskBlank")));
			this.elAddress.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elAddress.Properties.Mask.MaskType")));
			this.elAddress.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elAddress.Properties.Mask.PlaceHolder")));
			this.elAddress.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elAddress.Properties.Mask.SaveLiteral")));
			this.elAddress.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elAddress.Properties.Mask.ShowPlaceHolders")));
			this.elAddress.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elAddress.Properties.Mask.UseMaskAsDisplayFormat")));
			this.elAddress.Properties.NullValuePrompt = resources.GetString("elAddress.Properties.NullValuePrompt");
			this.elAddress.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elAddress.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// elPwd
			// 
			resources.ApplyResources(this.elPwd, "elPwd");
			this.elPwd.EditValue = null;
			this.elPwd.Name = "elPwd";
			this.elPwd.Properties.AutoHeight = ((bool)(resources.GetObject("elPwd.Properties.AutoHeight")));
			this.elPwd.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elPwd.Properties.Mask.AutoComplete")));
			this.elPwd.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elPwd.Properties.Mask.BeepOnError")));
			this.elPwd.Properties.Mask.EditMask = resources.GetString("elPwd.Properties.Mask.EditMask");
			this.elPwd.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elPwd.Properties.Mask.IgnoreMaskBlank")));
			this.elPwd.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elPwd.Properties.Mask.MaskType")));
			this.elPwd.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elPwd.Properties.Mask.PlaceHolder")));
			this.elPwd.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elPwd.Properties.Mask.SaveLiteral")));
			this.elPwd.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elPwd.Properties.Mask.ShowPlaceHolders")));
			this.elPwd.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elPwd.Properties.Mask.UseMaskAsDisplayFormat")));
			this.elPwd.Properties.NullValuePrompt = resources.GetString("elPwd.Properties.NullValuePrompt");
			this.elPwd.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elPwd.Properties.NullValuePromptShowForEmptyValue")));
			this.elPwd.Properties.PasswordChar = '*';
			// 
			// chbUseProxy
			// 
			resources.ApplyResources(this.chbUseProxy, "chbUseProxy");
			this.tableLayoutPanel3.SetColumnSpan(this.chbUseProxy, 2);
			this.chbUseProxy.Name = "chbUseProxy";
			this.chbUseProxy.Properties.AutoHeight = ((bool)(resources.GetObject("chbUseProxy.Properties.AutoHeight")));
			this.chbUseProxy.Properties.AutoWidth = true;
			this.chbUseProxy.Properties.Caption = resources.GetString("chbUseProxy.Properties.Caption");
			this.chbUseProxy.Properties.DisplayValueChecked = resources.GetString("chbUseProxy.Properties.DisplayValueChecked");
			this.chbUseProxy.Properties.DisplayValueGrayed = resources.GetString("chbUseProxy.Properties.DisplayValueGrayed");
			this.chbUseProxy.Properties.DisplayValueUnchecked = resources.GetString("chbUseProxy.Properties.DisplayValueUnchecked");
			this.chbUseProxy.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chbUseProxy.Properties.GlyphAlignment")));
			this.chbUseProxy.CheckedChanged += new System.EventHandler(this.chbUseProxy_CheckedChanged);
			// 
			// xtraTabPage4
			// 
			resources.ApplyResources(this.xtraTabPage4, "xtraTabPage4");
			this.xtraTabPage4.Controls.Add(this.xtraTabControl2);
			this.xtraTabPage4.Controls.Add(this.tableLayoutPanel4);
			this.xtraTabPage4.Name = "xtraTabPage4";
			// 
			// xtraTabControl2
			// 
			resources.ApplyResources(this.xtraTabControl2, "xtraTabControl2");
			this.xtraTabControl2.Images = null;
			this.xtraTabControl2.Name = "xtraTabControl2";
			this.xtraTabControl2.SelectedTabPage = this.xtraTabPage6;
			this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage6,
            this.xtraTabPage7,
            this.xtraTabPage8});
			// 
			// xtraTabPage6
			// 
			resources.ApplyResources(this.xtraTabPage6, "xtraTabPage6");
			this.xtraTabPage6.Controls.Add(this.groupControl1);
			this.xtraTabPage6.Name = "xtraTabPage6";
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.tableLayoutPanel5);
			this.groupControl1.Name = "groupControl1";
			// 
			// tableLayoutPanel5
			// 
			resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
			this.tableLayoutPanel5.Controls.Add(this.labelControl6, 0, 2);
			this.tableLayoutPanel5.Controls.Add(this.colMeasureOutline, 1, 1);
			this.tableLayoutPanel5.Controls.Add(this.labelControl7, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.labelControl8, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.colMeasureFill, 1, 0);
			this.tableLayoutPanel5.Controls.Add(this.seMeasureOutlineWidth, 1, 2);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			// 
			// labelControl6
			// 
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// colMeasureOutline
			// 
			resources.ApplyResources(this.colMeasureOutline, "colMeasureOutline");
			this.colMeasureOutline.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colMeasureOutline.Name = "colMeasureOutline";
			// 
			// labelControl7
			// 
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// labelControl8
			// 
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// colMeasureFill
			// 
			resources.ApplyResources(this.colMeasureFill, "colMeasureFill");
			this.colMeasureFill.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colMeasureFill.Name = "colMeasureFill";
			// 
			// seMeasureOutlineWidth
			// 
			resources.ApplyResources(this.seMeasureOutlineWidth, "seMeasureOutlineWidth");
			this.seMeasureOutlineWidth.Name = "seMeasureOutlineWidth";
			this.seMeasureOutlineWidth.Properties.AutoHeight = ((bool)(resources.GetObject("seMeasureOutlineWidth.Properties.AutoHeight")));
            this.seMeasureOutlineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seMeasureOutlineWidth.Properties.IsFloatValue = false;
			this.seMeasureOutlineWidth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seMeasureOutlineWidth.Properties.Mask.AutoComplete")));
			this.seMeasureOutlineWidth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seMeasureOutlineWidth.Properties.Mask.BeepOnError")));
			this.seMeasureOutlineWidth.Properties.Mask.EditMask = resources.GetString("seMeasureOutlineWidth.Properties.Mask.EditMask");
			this.seMeasureOutlineWidth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seMeasureOutlineWidth.Properties.Mask.IgnoreMaskBlank")));
			this.seMeasureOutlineWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seMeasureOutlineWidth.Properties.Mask.MaskType")));
			this.seMeasureOutlineWidth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seMeasureOutlineWidth.Properties.Mask.PlaceHolder")));
			this.seMeasureOutlineWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seMeasureOutlineWidth.Properties.Mask.SaveLiteral")));
			this.seMeasureOutlineWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seMeasureOutlineWidth.Properties.Mask.ShowPlaceHolders")));
			this.seMeasureOutlineWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seMeasureOutlineWidth.Properties.Mask.UseMaskAsDisplayFormat")));
			this.seMeasureOutlineWidth.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.seMeasureOutlineWidth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.seMeasureOutlineWidth.Properties.NullValuePrompt = resources.GetString("seMeasureOutlineWidth.Properties.NullValuePrompt");
			this.seMeasureOutlineWidth.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seMeasureOutlineWidth.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// xtraTabPage7
			// 
			resources.ApplyResources(this.xtraTabPage7, "xtraTabPage7");
			this.xtraTabPage7.Controls.Add(this.groupControl2);
			this.xtraTabPage7.Name = "xtraTabPage7";
			// 
			// groupControl2
			// 
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Controls.Add(this.tableLayoutPanel6);
			this.groupControl2.Name = "groupControl2";
			// 
			// tableLayoutPanel6
			// 
			resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
			this.tableLayoutPanel6.Controls.Add(this.labelControl9, 0, 2);
			this.tableLayoutPanel6.Controls.Add(this.colSelectionOutline, 1, 1);
			this.tableLayoutPanel6.Controls.Add(this.labelControl10, 0, 0);
			this.tableLayoutPanel6.Controls.Add(this.labelControl11, 0, 1);
			this.tableLayoutPanel6.Controls.Add(this.colSelectionFill, 1, 0);
			this.tableLayoutPanel6.Controls.Add(this.seSelectionOutlineWidth, 1, 2);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			// 
			// labelControl9
			// 
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			// 
			// colSelectionOutline
			// 
			resources.ApplyResources(this.colSelectionOutline, "colSelectionOutline");
			this.colSelectionOutline.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colSelectionOutline.Name = "colSelectionOutline";
			// 
			// labelControl10
			// 
			resources.ApplyResources(this.labelControl10, "labelControl10");
			this.labelControl10.Name = "labelControl10";
			// 
			// labelControl11
			// 
			resources.ApplyResources(this.labelControl11, "labelControl11");
			this.labelControl11.Name = "labelControl11";
			// 
			// colSelectionFill
			// 
			resources.ApplyResources(this.colSelectionFill, "colSelectionFill");
			this.colSelectionFill.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colSelectionFill.Name = "colSelectionFill";
			// 
			// seSelectionOutlineWidth
			// 
			resources.ApplyResources(this.seSelectionOutlineWidth, "seSelectionOutlineWidth");
			this.seSelectionOutlineWidth.Name = "seSelectionOutlineWidth";
			this.seSelectionOutlineWidth.Properties.AutoHeight = ((bool)(resources.GetObject("seSelectionOutlineWidth.Properties.AutoHeight")));
            this.seSelectionOutlineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seSelectionOutlineWidth.Properties.IsFloatValue = false;
			this.seSelectionOutlineWidth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seSelectionOutlineWidth.Properties.Mask.AutoComplete")));
			this.seSelectionOutlineWidth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seSelectionOutlineWidth.Properties.Mask.BeepOnError")));
			this.seSelectionOutlineWidth.Properties.Mask.EditMask = resources.GetString("seSelectionOutlineWidth.Properties.Mask.EditMask");
			this.seSelectionOutlineWidth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seSelectionOutlineWidth.Properties.Mask.IgnoreMaskBlank")));
			this.seSelectionOutlineWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seSelectionOutlineWidth.Properties.Mask.MaskType")));
			this.seSelectionOutlineWidth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seSelectionOutlineWidth.Properties.Mask.PlaceHolder")));
			this.seSelectionOutlineWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seSelectionOutlineWidth.Properties.Mask.SaveLiteral")));
			this.seSelectionOutlineWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seSelectionOutlineWidth.Properties.Mask.ShowPlaceHolders")));
			this.seSelectionOutlineWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seSelectionOutlineWidth.Properties.Mask.UseMaskAsDisplayFormat")));
			this.seSelectionOutlineWidth.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.seSelectionOutlineWidth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.seSelectionOutlineWidth.Properties.NullValuePrompt = resources.GetString("seSelectionOutlineWidth.Properties.NullValuePrompt");
			this.seSelectionOutlineWidth.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seSelectionOutlineWidth.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// xtraTabPage8
			// 
			resources.ApplyResources(this.xtraTabPage8, "xtraTabPage8");
			this.xtraTabPage8.Controls.Add(this.groupControl4);
			this.xtraTabPage8.Name = "xtraTabPage8";
			// 
			// groupControl4
			// 
			resources.ApplyResources(this.groupControl4, "groupControl4");
			this.groupControl4.Controls.Add(this.tableLayoutPanel8);
			this.groupControl4.Name = "groupControl4";
			// 
			// tableLayoutPanel8
			// 
			resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
			this.tableLayoutPanel8.Controls.Add(this.labelControl13, 0, 1);
			this.tableLayoutPanel8.Controls.Add(this.colSnappingColor, 1, 0);
			this.tableLayoutPanel8.Controls.Add(this.labelControl15, 0, 0);
			this.tableLayoutPanel8.Controls.Add(this.seSnappingLineWidth, 1, 1);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			// 
			// labelControl13
			// 
			resources.ApplyResources(this.labelControl13, "labelControl13");
			this.labelControl13.Name = "labelControl13";
			// 
			// colSnappingColor
			// 
			resources.ApplyResources(this.colSnappingColor, "colSnappingColor");
			this.colSnappingColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colSnappingColor.Name = "colSnappingColor";
			// 
			// labelControl15
			// 
			resources.ApplyResources(this.labelControl15, "labelControl15");
			this.labelControl15.Name = "labelControl15";
			// 
			// seSnappingLineWidth
			// 
			resources.ApplyResources(this.seSnappingLineWidth, "seSnappingLineWidth");
			this.seSnappingLineWidth.Name = "seSnappingLineWidth";
			this.seSnappingLineWidth.Properties.AutoHeight = ((bool)(resources.GetObject("seSnappingLineWidth.Properties.AutoHeight")));
            this.seSnappingLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seSnappingLineWidth.Properties.IsFloatValue = false;
			this.seSnappingLineWidth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seSnappingLineWidth.Properties.Mask.AutoComplete")));
			this.seSnappingLineWidth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seSnappingLineWidth.Properties.Mask.BeepOnError")));
			this.seSnappingLineWidth.Properties.Mask.EditMask = resources.GetString("seSnappingLineWidth.Properties.Mask.EditMask");
			this.seSnappingLineWidth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seSnappingLineWidth.Properties.Mask.IgnoreMaskBlank")));
			this.seSnappingLineWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seSnappingLineWidth.Properties.Mask.MaskType")));
			this.seSnappingLineWidth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seSnappingLineWidth.Properties.Mask.PlaceHolder")));
			this.seSnappingLineWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seSnappingLineWidth.Properties.Mask.SaveLiteral")));
			this.seSnappingLineWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seSnappingLineWidth.Properties.Mask.ShowPlaceHolders")));
			this.seSnappingLineWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seSnappingLineWidth.Properties.Mask.UseMaskAsDisplayFormat")));
			this.seSnappingLineWidth.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.seSnappingLineWidth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.seSnappingLineWidth.Properties.NullValuePrompt = resources.GetString("seSnappingLineWidth.Properties.NullValuePrompt");
			this.seSnappingLineWidth.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seSnappingLineWidth.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// xtraTabPage5
			// 
			resources.ApplyResources(this.xtraTabPage5, "xtraTabPage5");
			this.xtraTabPage5.Controls.Add(this.groupControl3);
			this.xtraTabPage5.Name = "xtraTabPage5";
			// 
			// groupControl3
			// 
			resources.ApplyResources(this.groupControl3, "groupControl3");
			this.groupControl3.Controls.Add(this.tableLayoutPanel7);
			this.groupControl3.Name = "groupControl3";
			// 
			// tableLayoutPanel7
			// 
			resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
			this.tableLayoutPanel7.Controls.Add(this.cbDbfEncoding, 1, 0);
			this.tableLayoutPanel7.Controls.Add(this.labelControl12, 0, 0);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			// 
			// cbDbfEncoding
			// 
			resources.ApplyResources(this.cbDbfEncoding, "cbDbfEncoding");
			this.cbDbfEncoding.EditValue = null;
			this.cbDbfEncoding.Name = "cbDbfEncoding";
			this.cbDbfEncoding.Properties.AutoHeight = ((bool)(resources.GetObject("cbDbfEncoding.Properties.AutoHeight")));
            this.cbDbfEncoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbDbfEncoding.Properties.Buttons"))))});
			this.cbDbfEncoding.Properties.NullValuePrompt = resources.GetString("cbDbfEncoding.Properties.NullValuePrompt");
			this.cbDbfEncoding.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbDbfEncoding.Properties.NullValuePromptShowForEmptyValue")));
			this.cbDbfEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// labelControl12
			// 
			resources.ApplyResources(this.labelControl12, "labelControl12");
			this.labelControl12.Name = "labelControl12";
			// 
			// FSettings
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraTabControl1);
			this.Icon = null;
			this.Name = "FSettings";
			this.Controls.SetChildIndex(this.xtraTabControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.xtraTabPage1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbOnlineUpdater.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbSaveColumnsWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbZoomAnimation.Properties)).EndInit();
			this.xtraTabPage2.ResumeLayout(false);
			this.xtraTabPage2.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spMBOrto.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spMBSmallOrto.Properties)).EndInit();
			this.xtraTabPage3.ResumeLayout(false);
			this.xtraTabPage3.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.elLogin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elAddress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elPwd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbUseProxy.Properties)).EndInit();
			this.xtraTabPage4.ResumeLayout(false);
			this.xtraTabPage4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
			this.xtraTabControl2.ResumeLayout(false);
			this.xtraTabPage6.ResumeLayout(false);
			this.xtraTabPage6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.seMeasureOutlineWidth.Properties)).EndInit();
			this.xtraTabPage7.ResumeLayout(false);
			this.xtraTabPage7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			this.tableLayoutPanel6.ResumeLayout(false);
			this.tableLayoutPanel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.seSelectionOutlineWidth.Properties)).EndInit();
			this.xtraTabPage8.ResumeLayout(false);
			this.xtraTabPage8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			this.groupControl4.PerformLayout();
			this.tableLayoutPanel8.ResumeLayout(false);
			this.tableLayoutPanel8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.seSnappingLineWidth.Properties)).EndInit();
			this.xtraTabPage5.ResumeLayout(false);
			this.xtraTabPage5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			this.tableLayoutPanel7.ResumeLayout(false);
			this.tableLayoutPanel7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbDbfEncoding.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
