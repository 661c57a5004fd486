/*
 * Edits the traffic signs stored in one feature row, which keeps them as pairs of code and data
 * columns, together with a rotation and a scale value. Init reads each column pair of the theme
 * into an ordered list of SignItem objects and fills the two spin editors. The grid's add, edit,
 * delete and move events change that list, and each change redraws the grid. OK and Apply call
 * SetData, which writes the list back into the row by position. Init must run before the dialog is
 * shown, because SetData and the grid use the row, layer and theme that it stores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using ThemeTS.List;
using System.IO;
using ThemeTS.Tools;
using ValvaTo.Forms.Controls;
using DevExpress.XtraGrid.Views.Base;
using ThemeTS.Properties;

namespace ThemeTS.Forms
{
    internal partial class FTrafficSign : ValvaTo.Forms.FDlgOkCancel
    {
        private ThemeDz m_dzTheme;
        private DataProvider.Features.IFeatureDataRow m_row;
        private GisRenderer.Map m_map;
        private GisRenderer.Layer.ILayer m_layer;

        private VeldaZa.Settings.ISetting m_setting;
        
        /// <summary>
        /// The four grid columns are bound by the property names Image, Name, Code and Data of
        /// SignItem. Sorting is switched off so the grid always shows the list in its stored order,
        /// and that order decides which column pair each sign is saved to.
        /// </summary>
        public FTrafficSign(VeldaZa.Settings.ISetting setting)
        {            
            m_setting = setting;
            InitializeComponent();
            geSign.grdView.OptionsView.RowAutoHeight = true;
            geSign.grdView.OptionsCustomization.AllowSort = false;

            geSign.AddColumn(ResourceText.column_sign, "Image", false, 120, geSign.rpPicture);
            geSign.AddColumn(ResourceText.column_name, "Name", false, 100);
            geSign.AddColumn(ResourceText.column_code, "Code", false, 60);
            geSign.AddColumn(ResourceText.column_data, "Data", false, 60);
            geSign.SetMoveButtonsVisibility(true);

            this.ButtonApply = true;

            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.AutoSize = false;

            m_setting.LoadFormPosition(this);
        }            

        /// <summary>
        /// After SetData this may be a different row instance, because SetData fetches the row
        /// again when it grows the structure.
        /// </summary>
        public DataProvider.Features.IFeatureDataRow Feature
        {
            get { return m_row; }
        }

        public void Init(GisRenderer.Map map, GisRenderer.Layer.ILayer layer, ThemeDz dzTheme, DataProvider.Features.IFeatureDataRow row, bool isNew)
        {
            m_layer = layer;
            m_map = map;
            m_dzTheme = dzTheme;
            m_row = row;

            // Column pairs whose code and data are both empty are skipped. Stored gaps therefore
            // close up: with signs in pairs 1 and 3 only, the list holds two items and a later
            // save writes them to pairs 1 and 2.
            foreach (var column in m_dzTheme.ColumnZnackas) 
            {
                string code = m_row.ColumnSafeValueString(column.ColumnCode, "");
                string data = m_row.ColumnSafeValueString(column.ColumnData, "");
                if (!string.IsNullOrEmpty(code) || !string.IsNullOrEmpty(data))
                {
                    this.AddTrafficSign(code, data);
                }
            }

            // For a new feature a float placed in Tag takes priority. Otherwise the rotation
            // column is read, with 0 as the default when it has no value.
            if (isNew && row.Tag != null)
            {
                seRotation.Value = Convert.ToDecimal((float)row.Tag);
            }
            else
            {
                seRotation.Value = Convert.ToDecimal(m_row.ColumnSafeValueFloat(m_dzTheme.ColumnUhel, 0f));
            }
            // New features start at scale 2, while existing ones fall back to 1 when the column
            // has no value.
            if (isNew)
            {
                seNewelScale.Value = Convert.ToDecimal(2);
            }
            else
            {
                seNewelScale.Value = Convert.ToDecimal(m_row.ColumnSafeValueFloat(m_dzTheme.ColumnNewelScale, 1f));
            }

            this.RefreshList();
        }

        private void RefreshList()
        {
            geSign.RefreshDataSource(m_signs as System.Collections.IList);
        }

        private void SetData()
        {
            // One extra column pair is added for each sign beyond the current count, for example
            // two new pairs when there are five signs and three pairs. The layer is notified and
            // the row is fetched again whatever the user answers.
            if (m_dzTheme.ColumnZnackas.Count < m_signs.Count)
            {
                if (Messages.ShowQuestion(this, "Počet zadaných dopravních značek je větší než dovoluje uložit datová struktura. Chcete upravit datovou strukturu?") == System.Windows.Forms.DialogResult.Yes)
                {
                    int pocetNovychSloupcu = m_signs.Count - m_dzTheme.ColumnZnackas.Count;
                    for (int i = 0; i < pocetNovychSloupcu; i++)
                    {
                        ThemeDzProvider.AddPositionToDataprovider(m_layer.DataProvider as DataProvider.IDataProviderEditable, m_dzTheme.ColumnZnackas.Count + 1, m_dzTheme.ColumnZnackas);
                    }
                }
                m_map.NotifyLayerStructureChanged(m_layer);
                m_row = m_layer.DataProvider.GetFeature(m_row.Id);
            }

            // This loops over the column pairs, not over the signs. Pairs beyond the list are
            // cleared to empty strings, and signs beyond the pair count are not written. With
            // three pairs and two signs, the third pair becomes "" and "".
            for (int i = 0; i < m_dzTheme.ColumnZnackas.Count; i++)
            {
                ThemeDz.ZnackaColumnItem znacka = m_dzTheme.ColumnZnackas[i];
                string code = "";
                string data = "";
                if (i < m_signs.Count)
                {
                    data = m_signs[i].Data;
                    code = m_signs[i].Code;
                }
                m_row.SetColumnValue(znacka.ColumnCode, code);
                m_row.SetColumnValue(znacka.ColumnData, data);
            }
            // Rotation and scale are only written when the theme names a column for them.
            if (!string.IsNullOrEmpty(m_dzTheme.ColumnUhel))
            {
                m_row.SetColumnValue(m_dzTheme.ColumnUhel, this.Rotation);
            }
            if (!string.IsNullOrEmpty(m_dzTheme.ColumnNewelScale))
            {
                m_row.SetColumnValue(m_dzTheme.ColumnNewelScale, this.NewelScale);
            }
        }

        protected override void BtnOkClicked()
        {
            SetData();
        }

        protected override void BtnApplyClicked()
        {
            SetData();
            // The row is passed on after SetData, so listeners get the instance that holds the
            // values just written.
            this.FileBtnApplyClickedEvent(m_row);
        }

        private IList<SignItem> m_signs = new List<SignItem>();
        
        /// <summary>
        /// Only used by Init to load stored pairs. The image is built right away so the grid can
        /// show it.
        /// </summary>
        private void AddTrafficSign(string code, string data)
        {
            SignItem sign = new SignItem();
            sign.Data = data;
            sign.Code = code;
            sign.InitImage();

            m_signs.Add(sign);
        }        

        /// <summary>
        /// Otoceni (stupne)
        /// </summary>
        public float Rotation
        {
            get
            {
                return Convert.ToSingle(seRotation.Value);
            }
        }

        /// <summary>
        /// Velikost nesene dopravni znacky
        /// </summary>
        public float NewelScale
        {
            get
            {
                return Convert.ToSingle(seNewelScale.Value);
            }
        }

        internal class SignItem
        {
            public System.Drawing.Image Image { get; set; }
            public string Data { get; set; }
            public string Code { get; set; }

            public string Name
            {
                get
                {                    
                    // A Data value of exactly "c" picks the custom list. The lookup uses the
                    // upper-case code, and an empty name is returned when the code is not found.
                    bool custom = "c".Equals(Data);
                    IDictionary<string, TsList.TsItem> list = custom ? TsList.This.CustomList : TsList.This.List;
                    if (list.Keys.Contains(Code.ToUpper()))
                    {
                        return list[Code.ToUpper()].Name;
                    }
                    return "";
                }
            }

            /// <summary>
            /// The old image is disposed before it is replaced, so calling this again after
            /// changing Code or Data does not leave a bitmap undisposed.
            /// </summary>
            public void InitImage()
            {
                if (this.Image != null)
                {
                    this.Image.Dispose();
                    this.Image = null;
                }
                this.Image = GetImage(Code, Data);
            }

            /// <summary>
            /// The file check only decides whether an image exists. The pixels come from
            /// TrafficSignImages. The longer side is scaled to 90 pixels: a 180 by 120 image gives
            /// scale 0.5 and a 90 by 60 bitmap. It returns null when no file exists.
            /// </summary>
            public static System.Drawing.Bitmap GetImage(string code, string data)
            {
                bool custom = "c".Equals(data);
                string f = Path.Combine(custom ? ThemeDz.CustomDataFolder : ThemeDz.DataFolder, code + ".png");
                if (File.Exists(f))
                {
                    System.Drawing.Image image = TrafficSignImages.This.GetImage(code, data, custom);
                    double scale = 90.0 / (image.Width > image.Height ? image.Width : image.Height);
                    System.Drawing.Bitmap bMap = new System.Drawing.Bitmap((int)(image.Width * scale), (int)(image.Height * scale));
                    using (Graphics gr = System.Drawing.Graphics.FromImage(bMap))
                    {
                        gr.DrawImage(image, 0, 0, bMap.Width, bMap.Height);
                    }
                    return bMap;
                }

                return null;
            }

            /// <summary>
            /// Uses the same 90 pixel fitting as the other overload, but loads the file directly
            /// and disposes that image once it has been drawn into the new bitmap.
            /// </summary>
            public static System.Drawing.Bitmap GetImage(string file)
            {
                if (File.Exists(file))
                {
                    System.Drawing.Image image = System.Drawing.Image.FromFile(file);
                    double scale = 90.0 / (image.Width > image.Height ? image.Width : image.Height);
                    System.Drawing.Bitmap bMap = new System.Drawing.Bitmap((int)(image.Width * scale), (int)(image.Height * scale));
                    using (Graphics gr = System.Drawing.Graphics.FromImage(bMap))
                    {
                        gr.DrawImage(image, 0, 0, bMap.Width, bMap.Height);
                    }
                    image.Dispose();
                    return bMap;
                }

                return null;
            }

        }

        #region GEvents

        private void geSign_DeleteObject(object sender, GridEditable.DataEventArgs e)
        {
            if (e.Data is SignItem)
            {
                m_signs.Remove(e.Data as SignItem);
                RefreshList();
            }
        }

        /// <summary>
        /// Only the grid is redrawn after OK. The list is not changed here, so edits show only
        /// through the same SignItem object that was passed to the item dialog.
        /// </summary>
        private void geSign_EditObject(object sender, GridEditable.DataEventArgs e)
        {
            using (FTrafficSignItem frm = new FTrafficSignItem(m_setting))
            {
                frm.Init((e.Data as SignItem));
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    RefreshList();
                }
            }
        }

        /// <summary>
        /// A confirmed new item is added at the end of the list, so it is saved to the next column
        /// pair after the existing ones.
        /// </summary>
        private void geSign_AddObject(object sender, EventArgs e)
        {
            using (FTrafficSignItem frm = new FTrafficSignItem(m_setting))
            {
                frm.Init(null);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    m_signs.Add(frm.SignItem);
                    RefreshList();
                }
            }
        }

        /// <summary>
        /// The last item is not moved. For example, index 1 of three items is removed and inserted
        /// again at index 2.
        /// </summary>
        private void geSign_MoveDownObject(object sender, GridEditable.DataEventArgs e)
        {
            SignItem i = e.Data as SignItem;
            if (i != null)
            {
                int index = m_signs.IndexOf(i);
                if (index < m_signs.Count - 1)
                {
                    m_signs.RemoveAt(index);
                    m_signs.Insert(index + 1, i);
                    RefreshList();
                }
            }
        }

        /// <summary>
        /// The first item, at index 0, stays where it is. Any other item swaps places with the item
        /// above it.
        /// </summary>
        private void geSign_MoveUpObject(object sender, GridEditable.DataEventArgs e)
        {
            SignItem i = e.Data as SignItem;
            if (i != null)
            {
                int index = m_signs.IndexOf(i);
                if (index > 0)
                {
                    m_signs.RemoveAt(index);
                    m_signs.Insert(index - 1, i);
                    RefreshList();
                }
            }
        }

        #endregion

        /// <summary>
        /// Saves the form position that the constructor restored, on every close, including a
        /// cancel.
        /// </summary>
        private void FTrafficSign_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_setting.SaveFormPosition(this);
        }


    }
}
