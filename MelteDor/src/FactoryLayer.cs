/*
 * Loads and caches symbol bitmaps for points, lines and polygons. It feeds them into image combo
 * boxes, style objects, theme rules and geometries read from GDF files, and adds common attribute
 * columns to layers. Each symbol kind has a shipped folder beside the application and a custom
 * folder under the settings folder; lookups try the shipped folder first and fall back to the
 * custom one. Loaded bitmaps are kept in one dictionary per kind on the shared instance reached
 * through This, so repeated lookups of the same name return the same Bitmap object. Theme editing
 * goes through a nested wrapper that binds the theme's refresh callback to one canvas.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GisRenderer.Layer;
using VectorData.Libraries;
using System.Windows.Forms;
using VectorData;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Resources;
using System.Reflection;
using VeldaZa.Tools;
using VeldaZa.Logger;
using VectorData.Geometry;
using GisRenderer.Style;
using VectorCanvas;
using DataProvider.Features;
using MelteDor.SymbolList;
using DevExpress.Utils;
using DataProviderGdf;

namespace MelteDor {
	public class FactoryLayer {
		
		/// <summary>
		/// Subfolder names are appended to both the application folder and the settings folder to
		/// form the shipped and custom symbol locations.
		/// </summary>
		public const string FOLDER_POLYGON_SYMBOL = "vsmb";
		public const string FOLDER_POINT_SYMBOL = "psmb";
		public const string FOLDER_LINE_SYMBOL = "lsmb";
	
		private static FactoryLayer m_this;
		/// <summary>
		/// The instance is created lazily on first access, and the symbol caches live on it, so all
		/// code going through This shares them.
		/// </summary>
		public static FactoryLayer This {
			get {
				if (m_this == null) {
					m_this = new FactoryLayer();
				}
				return m_this;
			}
		}
		

		/// <summary>
		/// Each call builds a fresh wrapper bound to the given canvas, so the theme's refresh
		/// callback targets that canvas during the edit.
		/// </summary>
		public DialogResult EditThemeObject(VectorCanvas.VectorCanvas canvas, IWin32Window parent, ILayer layer, IFeatureDataRow feature, bool isNew) {
			EditThemeObjectWrapper wrapper = new EditThemeObjectWrapper(canvas);
			return wrapper.EditThemeObject(parent, layer, feature, isNew);
		}

		/// <summary>
		/// Selects the first item whose value string equals fileName exactly, case-sensitively; if
		/// nothing matches, the current selection is left unchanged.
		/// </summary>
		public void SelectSymbolComboValue(ImageComboBoxEdit cb, string fileName) {
			foreach (ImageComboBoxItem item in cb.Properties.Items) {
				if (item.Value.ToString() == fileName) {
					cb.SelectedItem = item;
					break;
				}
			}
		}
		/// <summary>
		/// Reads every file in the shipped folder and then in the custom folder, so shipped symbols
		/// come first and a name present in both appears twice. Each bitmap's Tag holds its bare
		/// file name. Files that fail to load are skipped silently, and a missing folder
		/// contributes nothing. These bitmaps are loaded fresh and do not go through the symbol
		/// caches.
		/// </summary>
		public static IList<Bitmap> GetSymbolList(string folder, string customFolder) {
			IList<Bitmap> resLst = new List<Bitmap>();
			if (Directory.Exists(folder)) {
				foreach (string file in Directory.GetFiles(folder, "*.*")) {
					try {
						Image img = Image.FromFile(file);
						img.Tag = Path.GetFileName(file);
						// A loaded image that is not a Bitmap is skipped.
						if (img is Bitmap) resLst.Add((Bitmap)img);
					} catch {
						;
					}
				}
			}
			if (Directory.Exists(customFolder)) {
				foreach (string file in Directory.GetFiles(customFolder, "*.*")) {
					try {
						Image img = Image.FromFile(file);
						img.Tag = Path.GetFileName(file);
						if (img is Bitmap) resLst.Add((Bitmap)img);
					} catch {
						;
					}
				}
			}
			return resLst;
		}


		/// <summary>
		/// The shipped folder paths are only combined, never created, which is why GetSymbolList
		/// checks that they exist.
		/// </summary>
		public static string PolygonSymbolFolder {
			get { return Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), FOLDER_POLYGON_SYMBOL); }
		}
		/// <summary>
		/// Reading this property creates the custom folder under the settings folder if it is
		/// missing, so the returned path always exists afterwards.
		/// </summary>
		public static string PolygonSymbolFolderCustom {
			get {
				string folderCustom = Path.Combine(ProgramCore.SettingsFolder, FOLDER_POLYGON_SYMBOL);
				if (!Directory.Exists(folderCustom)) {
					Directory.CreateDirectory(folderCustom);
				}
				return folderCustom;
			}
		}
		public static string PointSymbolFolder {
			get { return Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), FOLDER_POINT_SYMBOL); }
		}
		/// <summary>
		/// Reading this property creates the folder if missing, as with PolygonSymbolFolderCustom.
		/// </summary>
		public static string PointSymbolFolderCustom {
			get {
				string folderCustom = Path.Combine(ProgramCore.SettingsFolder, FOLDER_POINT_SYMBOL);
				if (!Directory.Exists(folderCustom)) {
					Directory.CreateDirectory(folderCustom);
				}
				return folderCustom;
			}
		}
		public static string LineSymbolFolder {
			get { return Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), FOLDER_LINE_SYMBOL); }
		}
		/// <summary>
		/// Reading this property creates the folder if missing, as with PolygonSymbolFolderCustom.
		/// </summary>
		public static string LineSymbolFolderCustom {
			get {
				string folderCustom = Path.Combine(ProgramCore.SettingsFolder, FOLDER_LINE_SYMBOL);
				if (!Directory.Exists(folderCustom)) {
					Directory.CreateDirectory(folderCustom);
				}
				return folderCustom;
			}
		}

		public void InitSymbolCombo(ImageComboBoxEdit cb, ImageCollection il) {
			InitSymbolCombo(cb.Properties.Items, il);
		}
		/// <summary>
		/// The overload that names no symbol kind uses the point folders, the same as
		/// InitPointSymbolCombo.
		/// </summary>
		public void InitSymbolCombo(ImageComboBoxItemCollection col, ImageCollection il) {
			InitSymbolCombo(col, il, PointSymbolFolder, PointSymbolFolderCustom);
		}
		public void InitLineSymbolCombo(ImageComboBoxItemCollection col, ImageCollection il) {
			InitSymbolCombo(col, il, LineSymbolFolder, LineSymbolFolderCustom);
		}
		public void InitPointSymbolCombo(ImageComboBoxItemCollection col, ImageCollection il) {
			InitSymbolCombo(col, il, PointSymbolFolder, PointSymbolFolderCustom);
		}
		/// <summary>
		/// Each bitmap is added to the image collection, and the combo item refers to it by the
		/// returned index. The item's Value is the Tag file name, which SelectSymbolComboValue
		/// later matches. The Description is looked up under the shipped folder, even for symbols
		/// that came from the custom folder.
		/// </summary>
		public void InitSymbolCombo(ImageComboBoxItemCollection col, ImageCollection il, string folder, string customFolder) {
			foreach (Bitmap file in FactoryLayer.GetSymbolList(folder, customFolder)) {
				int i = il.Images.Add(file);
				ImageComboBoxItem item = new ImageComboBoxItem(i);
				item.Value = file.Tag.ToString();
				item.Description = SymbolFileListFactory.This.GetText(folder, file.Tag.ToString());
				col.Add(item);
			}
		}

		/// <summary>
		/// Clears every rule's preview image first, then sets it only for symbol rules that have a
		/// value, choosing the line, point or polygon loader by layer type. Other layer types and
		/// failed loads leave the image null, because the loaders return null on error.
		/// </summary>
		public void InitRuleSymbols(IList<GisRenderer.Rules.Rule> rules, LayerType layerType) {
			foreach (GisRenderer.Rules.Rule item in rules) {
				item.ValueResultImg = null;
				if (item.ValueType == GisRenderer.Rules.Rule.EValueType.Symbol && item.ValueResult != null) {
					if (layerType == LayerType.Line) {
						item.ValueResultImg = This.GetLineSymbol(item.ValueResult.ToString());
					} else if (layerType == LayerType.Point) {
						item.ValueResultImg = This.GetSymbol(item.ValueResult.ToString());
					} else if (layerType == LayerType.Polygon) {
						item.ValueResultImg = This.GetPolygonSymbol(item.ValueResult.ToString());
					}
				}
			}
		}

		/// <summary>
		/// There is one cache per symbol kind, keyed by the file name as passed in rather than the
		/// resolved path. Entries are only ever replaced, never evicted.
		/// </summary>
		private IDictionary<string, Bitmap> m_cachePointBitmap = new Dictionary<string, Bitmap>();
		private IDictionary<string, Bitmap> m_cacheLineBitmap = new Dictionary<string, Bitmap>();
		private IDictionary<string, Bitmap> m_cachePolygonBitmap = new Dictionary<string, Bitmap>();

		/// <summary>
		/// A miss returns null, which callers treat as not cached.
		/// </summary>
		private Bitmap GetFromCache(IDictionary<string, Bitmap> cache, string file) {
			if(cache.Keys.Contains(file)) {
				return cache[file];
			}

			return null;
		}

		/// <summary>
		/// Removing an existing entry first keeps Add from throwing on a duplicate key.
		/// </summary>
		private void AddToCache(IDictionary<string, Bitmap> cache, string file, Bitmap img) {
			if (cache.Keys.Contains(file)) {
				cache.Remove(file);
			}
			cache.Add(file, img);

		}

		/// <summary>
		/// Resolves a point symbol by checking the cache first, then the shipped folder, then the
		/// custom folder when the shipped file does not exist. Before caching, the bitmap gets 96
		/// DPI and its bare file name as Tag. A null or empty name returns null. Any load error,
		/// such as a file missing from both folders, is logged and also returns null, with nothing
		/// cached.
		/// </summary>
		public Bitmap GetSymbol(string file) {
			try {
				if (!string.IsNullOrEmpty(file)) {
					Bitmap img = GetFromCache(m_cachePointBitmap, file);
					if(img == null) {
						string fileName = Path.Combine(PointSymbolFolder, file);
						if (!File.Exists(fileName)) {
							fileName = Path.Combine(PointSymbolFolderCustom, file);
						}
						img = Image.FromFile(fileName) as Bitmap;
						// Fixing the resolution at 96 DPI means GDI+ calls that size an image by
						// its stored DPI draw it at its pixel size on a 96-DPI surface.
						img.SetResolution(96f, 96f);
						img.Tag = Path.GetFileName(fileName);
						AddToCache(m_cachePointBitmap, file, img);
					}
					return img;
				}
			} catch(Exception ex) {
				Log.Logger.Fatal("Cannot load symbol file.", ex);
			}
			return null;
		}

		/// <summary>
		/// Builds a width × height strip from a line symbol. When the cached source already has
		/// that size, the shared cached bitmap itself is returned. Otherwise the caller gets a new
		/// white bitmap with the source repeated left to right, vertically centred and clipped at
		/// the edges. Example: a 16×8 source into 40×20 draws at x = 0, 16 and 32 with y = (20−8)/2
		/// = 6, and the last copy is cut to 8 pixels. A taller source gets a negative y and is
		/// clipped at top and bottom.
		/// </summary>
		public Bitmap GetLineSymbol(string file, int width, int height) {
			Bitmap bmpSrc = GetLineSymbol(file);
			if(bmpSrc == null) {
				return null;
			}
			if(bmpSrc.Width == width && bmpSrc.Height == height) {
				return bmpSrc;
			}

			Bitmap bmp = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bmp)) {
				g.FillRectangle(Brushes.White, 0, 0, bmp.Width, bmp.Height);
				for (int i = 0; i < bmp.Width; i += bmpSrc.Width) {
					Rectangle r = new Rectangle(i, (bmp.Height - bmpSrc.Height) / 2, bmpSrc.Width, bmpSrc.Height);
					g.DrawImageUnscaledAndClipped(bmpSrc, r);
				}
			}

			// This gives the strip the same Tag as the source symbol.
			bmp.Tag = Path.GetFileName(file);
			return bmp;

		}

		/// <summary>
		/// Uses the same lookup as GetSymbol, but with the line folders and the line cache.
		/// </summary>
		public Bitmap GetLineSymbol(string file) {
			try {
				if (!string.IsNullOrEmpty(file)) {
					Bitmap img = GetFromCache(m_cacheLineBitmap, file);
					if (img == null) {
						string fileName = Path.Combine(LineSymbolFolder, file);
						if (!File.Exists(fileName)) {
							fileName = Path.Combine(LineSymbolFolderCustom, file);
						}						
						img = Image.FromFile(fileName) as Bitmap;
						img.SetResolution(96f, 96f);
						img.Tag = Path.GetFileName(fileName);
						AddToCache(m_cacheLineBitmap, file, img);
					}
					return img;
				}
			} catch (Exception ex) {
				Log.Logger.Fatal("Cannot load symbol file.", ex);
			}
			return null;
		}


		public VectorData.Libraries.Library LoadGdfLibrary(string file, GisRenderer.Map map) {
			GdfComponentLibrary comp = new GdfComponentLibrary();
			return comp.Load(file, map);
		}
		/// <summary>
		/// The callback is registered before Load so that each geometry read from the file has its
		/// symbol bitmaps resolved from their stored file names.
		/// </summary>
		public ILayer LoadGdfFile(string file, ILayer layer, GisRenderer.Map map) {
			GdfFile gdfFile = new GdfFile(map);
			gdfFile.LoadGeometryCallback += new EventHandler<GdfFile.LoadGeometryCallbackEventArgs>(gdfFile_LoadGeometryCallback);
			return gdfFile.Load(file, layer, (IList<VectorData.Libraries.Library>)map.Libraries);
		}

		/// <summary>
		/// A bitmap is filled in only for a style that is in use and names a file: point symbols,
		/// line pen bitmaps and region brush bitmaps, each through its cached loader. The three
		/// type checks are independent. A failed load sets the bitmap to null.
		/// </summary>
		private void gdfFile_LoadGeometryCallback(object sender, GdfFile.LoadGeometryCallbackEventArgs e) {
			if (e.Geometry is XPoint) {
				XPoint point = e.Geometry as XPoint;
				if (point.SymbolWrapper.UsePointData && !string.IsNullOrEmpty(point.SymbolWrapper.PointSymbolFromFile)) {
					point.SymbolWrapper.PointSymbol = GetSymbol(point.SymbolWrapper.PointSymbolFromFile);
				}
			}
			if (e.Geometry is AbstractLineGeometry) {
				AbstractLineGeometry line = e.Geometry as AbstractLineGeometry;
				if (line.PenWrapper.UsePen && !string.IsNullOrEmpty(line.PenWrapper.BitmapFromFile)) {
					line.PenWrapper.Bitmap = GetLineSymbol(line.PenWrapper.BitmapFromFile);
				}
			}
			if (e.Geometry is AbstractRegionGeometry) {
				AbstractRegionGeometry region = e.Geometry as AbstractRegionGeometry;
				if (region.BrushWrapper.UseBrush && !string.IsNullOrEmpty(region.BrushWrapper.BitmapFromFile)) {
					region.BrushWrapper.Bitmap = GetPolygonSymbol(region.BrushWrapper.BitmapFromFile);
				}
			}
		}

		/// <summary>
		/// Uses the same lookup as GetSymbol, but with the polygon folders and the polygon cache.
		/// </summary>
		public Bitmap GetPolygonSymbol(string file) {
			try {
				if (!string.IsNullOrEmpty(file)) {
					Bitmap img = GetFromCache(m_cachePolygonBitmap, file);
					if (img == null) {
						string fileName = Path.Combine(PolygonSymbolFolder, file);
						if (!File.Exists(fileName)) {
							fileName = Path.Combine(PolygonSymbolFolderCustom, file);
						}
						img = Image.FromFile(fileName) as Bitmap;
						img.SetResolution(96f, 96f);
						img.Tag = Path.GetFileName(fileName);
						AddToCache(m_cachePolygonBitmap, file, img);
					}
					return img;
				}
			} catch (Exception ex) {
				Log.Logger.Fatal("Cannot load symbol file.", ex);
			}
			return null;
		}
		/// <summary>
		/// A non-empty name always sets the bitmap, but the file name is recorded only when loading
		/// succeeded. A failed load therefore leaves a null bitmap next to the previous file name,
		/// and an empty name changes neither.
		/// </summary>
		public void InitSymbol(PointStyle style, string file) {
			if (!string.IsNullOrEmpty(file)) {
				style.PointSymbol = GetSymbol(file);
				if (style.PointSymbol != null) {
					style.PointSymbolFromFile = file;
				}
			}
		}
		public void InitLineSymbol(VectorStyle style, string file) {
			if (!string.IsNullOrEmpty(file)) {
				style.LineBitmap = GetLineSymbol(file);
				if (style.LineBitmap != null) {
					style.LineSymbolFromFile = file; 
				}
			}
		}
		public void InitPolygonSymbol(PolygonStyle style, string file) {
			if(!string.IsNullOrEmpty(file)) {
				style.PolygonSymbol = GetPolygonSymbol(file);
				if (style.PolygonSymbol != null) {
					style.PolygonSymbolFromFile = file;
				}
			}
		}

		/// <summary>
		/// Adds default attribute columns according to layer type. Line and polygon layers first
		/// get LINE_STYLE as a pick list of the dash styles from LineStylesTools. Point layers get
		/// TEXT_ALIGN built the same way from TextAlignTools. Layers of any other type get no
		/// columns.
		/// </summary>
		public void InitCommonStyle(ILayer layer) {
			if (layer.LayerType == LayerType.Line || layer.LayerType == LayerType.Polygon) {
				ColumnValues col = layer.AddColumnValues("LINE_STYLE", new ColumnValues(typeof(int), MelteDor.Properties.ResourceAttributes.common_style));
				col.OnlyList = true;
				col.UseValueAliases = true;
				for (int i = 0; i < Tools.LineStylesTools.StyleItems.Count; i++) {
					Tools.LineStylesTools.LineStyleItem it = Tools.LineStylesTools.StyleItems[i];
					// The third argument is true only for index 0, so only the first style in the
					// list is flagged.
					col.Values.Add(new ColumnValues.ColumnValue(it.DashStyle, it.Name, i == 0));
				}
			}
			if (layer.LayerType == LayerType.Line) {
				layer.AddColumnValues("COLOR", new ColumnValues(typeof(Int32), MelteDor.Properties.ResourceAttributes.common_color));
				layer.AddColumnValues("LINE_WIDTH", new ColumnValues(typeof(Single), MelteDor.Properties.ResourceAttributes.common_line_width));
			} else if (layer.LayerType == LayerType.Polygon) {
				layer.AddColumnValues("FILL_COLOR", new ColumnValues(typeof(Int32), MelteDor.Properties.ResourceAttributes.common_color));
				layer.AddColumnValues("LINE_WIDTH", new ColumnValues(typeof(Single), MelteDor.Properties.ResourceAttributes.common_line_width));
				layer.AddColumnValues("LINE_STYLE", new ColumnValues(typeof(int), MelteDor.Properties.ResourceAttributes.common_style));
				layer.AddColumnValues("LINE_COLOR", new ColumnValues(typeof(Int32), MelteDor.Properties.ResourceAttributes.common_line_color));
			} else if (layer.LayerType == LayerType.Point) {
				layer.AddColumnValues("TEXT", new ColumnValues(typeof(String), MelteDor.Properties.ResourceAttributes.common_text));
				layer.AddColumnValues("TEXT_ANGLE", new ColumnValues(typeof(Single), MelteDor.Properties.ResourceAttributes.common_rotation));
				layer.AddColumnValues("COLOR", new ColumnValues(typeof(Int32), MelteDor.Properties.ResourceAttributes.common_color));
				layer.AddColumnValues("FONT_SIZE", new ColumnValues(typeof(Single), MelteDor.Properties.ResourceAttributes.common_text_size));

				ColumnValues col = layer.AddColumnValues("TEXT_ALIGN", new ColumnValues(typeof(System.Int32), MelteDor.Properties.ResourceAttributes.common_alignment));
				col.OnlyList = true;
				col.UseValueAliases = true;
				for (int i = 0; i < Tools.TextAlignTools.TextAlignmentItems.Count; i++) {
					Tools.TextAlignTools.TextAlignItem it = Tools.TextAlignTools.TextAlignmentItems[i];
					col.Values.Add(new ColumnValues.ColumnValue(it.Align, it.Name, i == 0));
				}
			}

		}

		/// <summary>
		/// Keeps the factory's order and returns only the providers for this layer type that
		/// ProgramCore reports as enabled.
		/// </summary>
		public ICollection<string> GetThemeProviders(LayerType layerType) {
			ICollection<string> res = new List<string>();
			foreach(string provider in ThemeProvider.ThemeProviderFactory.This.GetProviders(layerType)) {
				if(ProgramCore.This.IsThemeEnabled(provider)) {
					res.Add(provider);
				}
			}
			return res;
		}

		/// <summary>
		/// Sums the enabled providers over point, polygon and line layers, so a provider listed for
		/// several types is counted once per type.
		/// </summary>
		public int GetThemeCount() {
			int res = 0;
			res += This.GetThemeProviders(LayerType.Point).Count;
			res += This.GetThemeProviders(LayerType.Polygon).Count;
			res += This.GetThemeProviders(LayerType.Line).Count;	
			return res;
		}

		/// <summary>
		/// Binds theme editing to one canvas, so both the theme's refresh callback and the handling
		/// after the dialog update that canvas.
		/// </summary>
		private class EditThemeObjectWrapper {
			private VectorCanvas.VectorCanvas Canvas;
			public EditThemeObjectWrapper(VectorCanvas.VectorCanvas canvas) {
				Canvas = canvas;
			}

			public DialogResult EditThemeObject(IWin32Window parent, ILayer layer, IFeatureDataRow feature, bool isNew) {
				// The callback is assigned, not added, before Edit, so the theme can call it
				// during the edit and any earlier callback on this theme is replaced.
				layer.Theme.RefreshMap = new GisRenderer.Theme.RefreshMapType(RefreshMapCallback);
				IFeatureDataRow rowClone;
				DialogResult res = layer.Theme.Edit(parent, layer, feature, isNew, out rowClone);
				// On OK, the map and selection are refreshed with the clone the theme returned, or
				// with the original row if the clone is null. The object cast makes the null test
				// a reference check that bypasses any == operator on the row type. On Cancel, a
				// newly created feature is removed and the selection cleared; any other result
				// changes nothing here.
				if (res == DialogResult.OK) {
					RefreshMapCallback((object)rowClone != null ? rowClone : feature);
				} else if (res == DialogResult.Cancel) {
					if (isNew) {
						Canvas.Map.RemoveFeature(this, feature);
						Canvas.ClearSelection();
					}
				}
				return res;
			}
			/// <summary>
			/// Updates the map, then the selection, then redraws, so the redraw reflects both
			/// updates. An argument that is not a row becomes null through the as cast.
			/// </summary>
			private void RefreshMapCallback(object data) {
				IFeatureDataRow featureInfo = data as IFeatureDataRow;
				Canvas.Map.UpdateFeature(this, featureInfo);
				Canvas.UpdateSelection(featureInfo);
				Canvas.RefreshMap();
			}
		}

	}
}
