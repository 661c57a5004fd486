/*
 * Shows traffic sign images as thumbnail buttons on tabs and returns the code of the sign the user
 * clicks. The constructor adds a tab for each standard group and attaches a TabData to the single
 * custom page. It then restores the last selected tab and fills it. Other tabs are filled only the
 * first time they are selected, tracked by TabData.Loaded. A click stores the button's Tag as
 * SignCode, records whether the custom page was active, and closes with OK. Import copies a PNG
 * into the custom folder, adds and saves a custom list item, and rebuilds the custom grid. Closing
 * persists the tab index and window position.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DataProvider;
using DevExpress.XtraEditors;
using VeldaZa.Settings;
using ThemeTS.List;
using TabData =
    ThemeTS.Forms.FTrafficSignBrowser.TabData;

#endregion

namespace ThemeTS.Forms {
	public class FTrafficSignBrowser : ValvaTo.Forms.FDlgOkCancel {
		/// <summary>
		/// Per-page state kept in the page's Tag: the grid to fill, the item dictionary used for
		/// lookups, the image folder and the file-name prefix. Loaded makes the grid get built only
		/// once per page.
		/// </summary>
		internal class TabData {
			public TableLayoutPanel Ctrl;
			public IDictionary <string, TsList.TsItem> TsList;
			public string Folder;
			public string Prefix;
			public bool Custom;
			public bool Loaded;

			public TabData(TableLayoutPanel ctrl, IDictionary <string, TsList.TsItem> tsList, string folder, string prefix, bool custom) {
				Ctrl = ctrl;
				TsList = tsList;
				Folder = folder;
				Prefix = prefix;
				Custom = custom;
			}
		}

		/// <summary>
		/// May be null; every read or write of settings and window position is then skipped.
		/// </summary>
		private ISetting m_setting;

		/// <summary>
		/// Both fields are set only by pic_Click, so SignCode stays null until a thumbnail is
		/// clicked.
		/// </summary>
		private string m_code;
		private bool m_custom;

		private IContainer components;
		private DevExpress.XtraTab.XtraTabControl tabCtrl;
		private DevExpress.XtraTab.XtraTabPage pgVlastni;
		private TableLayoutPanel tbl;
		private XtraScrollableControl scbarVlastni;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private TableLayoutPanel tableLayoutPanel1;
		private Label label2;
		private DevExpress.XtraEditors.SimpleButton btnImport;
		private TableLayoutPanel tblVlastni;

		/// <summary>
		/// InitTabs must run before the saved index is applied so the pages exist. The handler is
		/// then called directly so the selected page gets filled whether or not setting the index
		/// raised the event; Loaded stops a second fill.
		/// </summary>
		public FTrafficSignBrowser(ISetting setting) {
			InitializeComponent();

			m_setting = setting;

			InitTabs();

			if(m_setting != null) {
				// Defaults to 0, which is the last standard group added because each one is
				// inserted at the front.
				tabCtrl.SelectedTabPageIndex = m_setting.GetInt("TSTheme", "BrowserSelIndex", 0);
			}
			tabCtrl_SelectedPageChanged(null, null);

			ButtonOk = false;
			FormBorderStyle = FormBorderStyle.Sizable;
			AutoSize = false;
			if(m_setting != null) {
				m_setting.LoadFormPosition(this);
			}
		}

		public void Init() {
		}

		private void InitTabs() {
			foreach(var group in TsList.This.GroupList) {
				AddTabPage(group, TsList.This.List, ThemeDz.DataFolder, false);
			}

			// All custom groups write to the same pgVlastni.Tag, so with several custom groups
			// only the last one's prefix and list remain.
			foreach(var group in TsList.This.CustomGroupList) {
				AddTabPage(group, TsList.This.CustomList, ThemeDz.CustomDataFolder, true);
			}
		}

		private void AddTabPage(TsList.TsGroup group, IDictionary<string, TsList.TsItem> list, string folder, bool custom) {
			if(!custom) {
				var page = new DevExpress.XtraTab.XtraTabPage();
				page.Text = group.Name;

				var scbar = new XtraScrollableControl();
				page.Controls.Add(scbar);
				scbar.Dock = DockStyle.Fill;

				var tbl = new TableLayoutPanel();
				scbar.Controls.Add(tbl);
				tbl.Dock = DockStyle.Top;
				tbl.AutoSize = true;
                tbl.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                // Inserting at 0 puts each page before the earlier ones, so standard groups appear
                // in reverse list order and the designer's custom page ends up last.
                tabCtrl.TabPages.Insert(0, page);
				page.Tag = new TabData(tbl, list, folder, group.Prefix, custom);
			} else {
				pgVlastni.Tag = new TabData(tblVlastni, list, folder, group.Prefix, custom);
			}
		}

		/// <summary>
		/// Uppercases characters up to the first numeric one and copies the rest unchanged, e.g.
		/// "ab12c" becomes "AB12c"; callers lowercase the file name first, so "Ab12C" also yields
		/// "AB12c".
		/// </summary>
		private string PrepareName(string name) {
			var sb = new StringBuilder();
			for(int i = 0; i < name.Length; i++) {
				if(Char.IsNumber(name[i])) {
					sb.Append(name.Substring(i));
					break;
				} else
					sb.Append(name.ToUpper()[i]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Fills a table with two rows per sign (button, then label) and six signs per row pair.
		/// Images are read from the folder and filtered by prefix and by presence in tsList.
		/// </summary>
		private void InitImages(TableLayoutPanel ctrl, IDictionary<string, TsList.TsItem> tsList, string folder, string prefix) {
            ctrl.SuspendLayout();
			ctrl.Controls.Clear();
            ctrl.RowCount = 0;

			if(!Directory.Exists(folder)) {
				return;
			}
			var files = Directory.GetFiles(folder, prefix + "*.png");

            // Six fixed 110-pixel columns hold signs, and the seventh takes the remaining width.
            ctrl.ColumnCount = 7;
            ctrl.ColumnStyles.Clear();
            for (int j = 0; j < ctrl.ColumnCount - 1; j++)
            {
                ctrl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110f));
            }
            ctrl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

		    var accFiles = new List<string>();
            for (int i = 0; i < files.Length; i++)
		    {
                var img = files[i];
                var file = Path.GetFileName(img);
                // An empty prefix (custom page) accepts every PNG. Otherwise the name must start
                // with the prefix in all-upper or all-lower case and its prepared code must exist
                // in tsList.
                if (string.IsNullOrEmpty(prefix))
                    accFiles.Add(img);
                else
                {
                    if (file.StartsWith(prefix.ToUpper()) || file.StartsWith(prefix.ToLower()))
                    {
                        var tsCode = PrepareName(Path.GetFileNameWithoutExtension(img).ToLower());
                        if (TsList.GetItem(tsList, tsCode) != null) 
                            accFiles.Add(img); 
                    }
                }
		    }

            // Only prefixed lists are sorted; the custom list keeps the order returned by
            // Directory.GetFiles.
            if (!string.IsNullOrEmpty(prefix))
            {
                var comparerTS = new TsComparer();
                accFiles.Sort(comparerTS);
            }

		    int offset = 0;
            for (int i = 0; i < accFiles.Count; i++) 
            {
                var img = accFiles[i];
                // Custom signs use the bare file name as code, while standard signs use the
                // PrepareName form that was matched against the list.
                var tsCode = string.IsNullOrEmpty(prefix) ? Path.GetFileNameWithoutExtension(img) : PrepareName(Path.GetFileNameWithoutExtension(img).ToLower());

                // Each sign uses two table rows, so offset grows by 2 every six signs, e.g. i=6
                // goes to column 0, row 2, and i=13 goes to column 1, row 4.
                int x = i%6;
                if( i > 0 && x == 0)
                    offset += 2;

				var btnES = new SimpleButton();
				ctrl.Controls.Add(btnES, x, offset);

				var lcName = new LabelControl();
				ctrl.Controls.Add(lcName, x, offset+1);

				Image orig = Image.FromFile(img);
				// Scales so the longer side becomes 80 pixels, e.g. a 200x100 image gives scale
				// 0.4 and an 80x40 thumbnail.
				double scale = 80.0/(orig.Width > orig.Height ? orig.Width : orig.Height);
				var thumb = new Bitmap((int)(orig.Width*scale), (int)(orig.Height*scale));
				using(Graphics gfx = Graphics.FromImage(thumb)) {
					gfx.DrawImage(orig, 0, 0, thumb.Width, thumb.Height);
				}
				// Image.FromFile keeps the file open until the image is disposed, so the original
				// is released once the thumbnail is drawn.
				orig.Dispose();

				btnES.Width = 90;
				btnES.Height = 110;
				btnES.Image = thumb;
				btnES.Text = tsCode;

				btnES.Click += pic_Click;
				btnES.Tag = tsCode;
				btnES.Left = (btnES.Width + 10)*x + 10;
				btnES.Top = offset*(btnES.Height + 10) + 10;

				btnES.ImageLocation = ImageLocation.TopCenter;

				// The label is empty for codes missing from the list, and bold for items marked
				// IsEditable.
				lcName.Text = TsList.GetItem(tsList, btnES.Text) != null ? TsList.GetItem(tsList, btnES.Text).Name : "";
				if (TsList.GetItem(tsList, btnES.Text) != null && TsList.GetItem(tsList, btnES.Text).IsEditable)
					lcName.Font = new Font(lcName.Font, FontStyle.Bold);
				lcName.Left = btnES.Left;
				lcName.Top = btnES.Top + btnES.Height + 2;
				lcName.Width = btnES.Width;
				lcName.AutoSizeMode = LabelAutoSizeMode.Vertical;
				lcName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
				lcName.Padding = new Padding(lcName.Padding.Left, lcName.Padding.Top, lcName.Padding.Right, 5);
                lcName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
				btnES.Visible = true;
            }

            ctrl.ResumeLayout();
		}

		/// <summary>
		/// Variant that places controls by absolute position on a scrollable control. The code is
		/// the uppercased file name, and the label name is found by exact dictionary key. For fi=7,
		/// x=1 and y=1, giving Left 110 and Top 130.
		/// </summary>
		private void InitImages(XtraScrollableControl ctrl, IDictionary<string, TsList.TsItem> tsList, string folder, string prefix) {
			ctrl.SuspendLayout();
			ctrl.Controls.Clear();

			if(!Directory.Exists(folder)) {
				return;
			}
			var files = Directory.GetFiles(folder, prefix + "*.png");

			for(int fi = 0; fi < files.Length; fi++) {
				int x = fi%6;
				int y = fi/6;

				var btnES = new SimpleButton();
				ctrl.Controls.Add(btnES);

				var lcName = new LabelControl();
				ctrl.Controls.Add(lcName);

				Image orig = Image.FromFile(files[fi]);
				double scale = 80.0/(orig.Width > orig.Height ? orig.Width : orig.Height);
				var thumb = new Bitmap((int)(orig.Width*scale), (int)(orig.Height*scale));
				using(Graphics gfx = Graphics.FromImage(thumb)) {
					gfx.DrawImage(orig, 0, 0, thumb.Width, thumb.Height);
				}
				orig.Dispose();

				btnES.Width = 90;
				btnES.Height = 110;
				btnES.Image = thumb;
				btnES.Text = Path.GetFileNameWithoutExtension(files[fi]).ToUpper();
				btnES.Click += pic_Click;
				btnES.Tag = Path.GetFileNameWithoutExtension(files[fi]).ToUpper();
				btnES.Left = (btnES.Width + 10)*x + 10;
				btnES.Top = y*(btnES.Height + 10) + 10;

				btnES.ImageLocation = ImageLocation.TopCenter;

				if(tsList.Keys.Contains(btnES.Text)) {
					lcName.Text = tsList[btnES.Text].Name;
				} else {
					lcName.Text = "";
				}

				lcName.Left = btnES.Left;
				lcName.Top = btnES.Top + btnES.Height + 2;
				lcName.Width = btnES.Width;
				lcName.AutoSizeMode = LabelAutoSizeMode.Vertical;
				lcName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
				lcName.Padding = new Padding(lcName.Padding.Left, lcName.Padding.Top, lcName.Padding.Right, 5);
				btnES.Visible = true;
			}

			ctrl.ResumeLayout();
		}

		/// <summary>
		/// Setting DialogResult on a modal form closes it. m_custom reflects the page active at
		/// click time, which tells the caller which list the code belongs to.
		/// </summary>
		private void pic_Click(object sender, EventArgs e) {
			m_code = (sender as SimpleButton).Tag.ToString();
			m_custom = tabCtrl.SelectedTabPage == pgVlastni;
			DialogResult = DialogResult.OK;
		}

		public string SignCode { get { return m_code; } }

		public bool CustomSign { get { return m_custom; } }

		/// <summary>
		/// Persists the active tab index read by the constructor and the window position.
		/// </summary>
		private void FTrafficSignBrowser_FormClosing(object sender, FormClosingEventArgs e) {
			if(m_setting != null) {
				m_setting.SetValue("TSTheme", "BrowserSelIndex", tabCtrl.SelectedTabPageIndex);
				m_setting.SaveFormPosition(this);
			}
		}

		/// <summary>
		/// Any exception from the import dialog, the copy or saving the list is shown in a message
		/// box, and the grid is left as it was.
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e) {
			using(var ofd = new OpenFileDialog()) {
				ofd.Filter = "PNG (*.png)|*.png";
				ofd.CheckFileExists = true;
				ofd.CheckPathExists = true;
				if(ofd.ShowDialog(this) == DialogResult.OK) {
					try {
						using(var fs = new FTrafficSignImport(m_setting)) {
							fs.Init(ofd.FileName);
							if(fs.ShowDialog(this) == DialogResult.OK) {
								// The file is copied before the custom item is saved, so if
								// File.Copy fails (for example when the target already exists) no
								// entry is saved. The error is shown in the
								// message box.
								if(!Directory.Exists(ThemeDz.CustomDataFolder)) {
									Directory.CreateDirectory(ThemeDz.CustomDataFolder);
								}
								// The new item takes its name and code from the import dialog, not
								// from the copied file's name.
								TsList.TsItem def = new TsList.TsItem();
								def.Name = fs.TsName;
								def.Code = fs.TsCode;
								File.Copy(ofd.FileName, Path.Combine(ThemeDz.CustomDataFolder, Path.GetFileName(ofd.FileName)));
								TsList.This.AddItem(TsList.This.CustomList, def);
								TsList.This.SaveCustomList();
                                // Rebuilds the custom grid with an empty prefix, so every PNG in
                                // the custom folder is shown, including the new one.
                                InitImages(tblVlastni, TsList.This.CustomList, ThemeDz.CustomDataFolder, "");
							}
						}
					} catch(Exception ex) {
						MessageBox.Show(this, ex.Message, "Evsanex");
					}
				}
			}
		}

		private void scbarVystazne_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// Pages whose Tag is not TabData are ignored. A page is filled on its first selection
		/// only.
		/// </summary>
		private void tabCtrl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
			if(tabCtrl.SelectedTabPage != null ) {
				if (tabCtrl.SelectedTabPage.Tag is TabData) { 
				var tagData = tabCtrl.SelectedTabPage.Tag as TabData;
					if (!tagData.Loaded)
					{
						InitImages(tagData.Ctrl, tagData.TsList, tagData.Folder, tagData.Prefix);
						tagData.Loaded = true;
					}
				}
			}

		}

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTrafficSignBrowser));
			this.tabCtrl = new DevExpress.XtraTab.XtraTabControl();
			this.pgVlastni = new DevExpress.XtraTab.XtraTabPage();
			this.tbl = new System.Windows.Forms.TableLayoutPanel();
			this.scbarVlastni = new DevExpress.XtraEditors.XtraScrollableControl();
			this.tblVlastni = new System.Windows.Forms.TableLayoutPanel();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.btnImport = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.tabCtrl)).BeginInit();
			this.tabCtrl.SuspendLayout();
			this.pgVlastni.SuspendLayout();
			this.tbl.SuspendLayout();
			this.scbarVlastni.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabCtrl
			// 
			resources.ApplyResources(this.tabCtrl, "tabCtrl");
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedTabPage = this.pgVlastni;
			this.tabCtrl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgVlastni});
			this.tabCtrl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabCtrl_SelectedPageChanged);
			// 
			// pgVlastni
			// 
			this.pgVlastni.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.pgVlastni.Controls.Add(this.tbl);
			this.pgVlastni.Name = "pgVlastni";
			resources.ApplyResources(this.pgVlastni, "pgVlastni");
			// 
			// tbl
			// 
			resources.ApplyResources(this.tbl, "tbl");
			this.tbl.Controls.Add(this.scbarVlastni, 0, 1);
			this.tbl.Controls.Add(this.groupControl1, 0, 0);
			this.tbl.Name = "tbl";
			// 
			// scbarVlastni
			// 
			this.scbarVlastni.Controls.Add(this.tblVlastni);
			resources.ApplyResources(this.scbarVlastni, "scbarVlastni");
			this.scbarVlastni.Name = "scbarVlastni";
			// 
			// tblVlastni
			// 
			resources.ApplyResources(this.tblVlastni, "tblVlastni");
			this.tblVlastni.Name = "tblVlastni";
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.tableLayoutPanel1);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.ShowCaption = false;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnImport, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// btnImport
			// 
			resources.ApplyResources(this.btnImport, "btnImport");
			this.btnImport.Name = "btnImport";
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// FTrafficSignBrowser
			// 
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabCtrl);
			this.Name = "FTrafficSignBrowser";
			this.ShowIcon = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FTrafficSignBrowser_FormClosing);
			this.Controls.SetChildIndex(this.tabCtrl, 0);
			((System.ComponentModel.ISupportInitialize)(this.tabCtrl)).EndInit();
			this.tabCtrl.ResumeLayout(false);
			this.pgVlastni.ResumeLayout(false);
			this.pgVlastni.PerformLayout();
			this.tbl.ResumeLayout(false);
			this.tbl.PerformLayout();
			this.scbarVlastni.ResumeLayout(false);
			this.scbarVlastni.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Orders sign file names by leading letters, then by the number as an integer, then by
		/// trailing letters, e.g. "A2" comes before "A10".
		/// </summary>
		private class TsComparer : IComparer<string>
		{
			public int Compare(string x, string y)
			{
				try
				{
					// Anchored pattern splitting e.g. "P12A" into "P", "12" and "A". A name that
					// does not match leaves Matches empty, so indexing throws.
					var reg = new Regex("^([A-Z]+)([0-9]+)([A-Z]*)$");
					var xMatches = reg.Matches(Path.GetFileNameWithoutExtension(x).ToUpper());
					var yMatches = reg.Matches(Path.GetFileNameWithoutExtension(y).ToUpper());

				    int cpr = xMatches[0].Groups[1].Value.CompareTo(yMatches[0].Groups[1].Value);
                    if (cpr != 0)
                        return cpr;

				    int xVal = int.Parse(xMatches[0].Groups[2].Value);
				    int yVal = int.Parse(yMatches[0].Groups[2].Value);

                    cpr = xVal.CompareTo(yVal);
                    if (cpr != 0)
                        return cpr;

                    var xRest = xMatches[0].Groups[3].Value;
                    var yRest = yMatches[0].Groups[3].Value;

                    return xRest.CompareTo(yRest);
				}
				catch (Exception)
				{
				}
				// Reached when either name fails to match or the number overflows int, so such
				// names compare as equal to anything.
				return 0;
			}
		}
		#endregion
	}
}
