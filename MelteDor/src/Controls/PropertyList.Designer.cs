using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MelteDor.Forms.Dlgs.Controls;
using log4net;
using VectorData.Enums;

namespace MelteDor.Controls
{
	public partial class PropertyList : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Read-only and disabled values are painted black, so locked attributes stay as legible as
		/// editable ones.
		/// </summary>
		private DevExpress.XtraVerticalGrid.VGridControl vgrdProperties;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemFloatEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemDecimalEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repItemComboBox;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow vgridRowGeometry;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow vgridRowZIndex;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow vgridRowCoordinates;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow vgridRowCoordinatesX;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow vgridRowCoordinatesY;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow vgridRowCoordinatesZ;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow vgridRowAttributes;
		/// <summary>
		/// StoreColorAsInteger makes cell values come back as ARGB ints, not Color objects. Code
		/// reading these cells must convert them.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
		/// <summary>
		/// One editor instance serves the X, Y and Z coordinate rows, so a change to it affects all
		/// three.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rspCoordinatesEdit;
		/// <summary>
		/// Integer-only spin editor (IsFloatValue false) bound to the Z-index row.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private ILog logger = LogManager.GetLogger(
				System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Toolbar items use ids 0 to 4, and MaxItemId is 5. Any new item needs id 5 or higher,
		/// with MaxItemId raised to match, or ids will clash.
		/// </summary>
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.BarButtonItem rbtnInfo;
		/// <summary>
		/// Both link buttons start with Visibility Never and share image 9. They stay hidden until
		/// code elsewhere makes one of them visible.
		/// </summary>
		private DevExpress.XtraBars.BarButtonItem rbtnHotlink;
		private DevExpress.XtraBars.BarSubItem rbtnHotlinkMultiple;
		private DevExpress.XtraBars.BarButtonItem rbtnEdit;
		private DevExpress.XtraBars.BarButtonItem rbtnDelete;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.Utils.ImageCollection ilList;
		/// <summary>
		/// The text editor is hidden, so the user can only pick from the list. Selection changes go
		/// to cbItems_SelectedIndexChanged.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit cbItems;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Groups appear in the order grid, pen, brush, point, text, and the text group starts
		/// active. Each group has GroupClientHeight 1 and sizes from its control container.
		/// </summary>
		private DevExpress.XtraNavBar.NavBarControl navBarControl1;
		private DevExpress.XtraNavBar.NavBarGroup nbarText;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private DevExpress.XtraEditors.CheckEdit chbTextBorderShadow;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private DevExpress.XtraEditors.CheckEdit chbTextBorder;
		/// <summary>
		/// Both offset spinners allow null input, so an empty value has to be expected when they
		/// are read.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit seTextOffsetY;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private ColumnCtrl cbcTextColumn;
		/// <summary>
		/// rbTextFromAttribute and rbTextStatic form radio group 70, and both raise
		/// rbTextFromAttribute_CheckedChanged. The handler must check which one is now checked.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit rbTextFromAttribute;
		private DevExpress.XtraEditors.CheckEdit chbTextCustomUse;
		private System.Windows.Forms.Panel panel4;
		private DevExpress.XtraEditors.SimpleButton btnSetText;
		private System.Windows.Forms.Label lblAlignment;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// LineWidthCtrl is reused for text height and starts at 0 pixels.
		/// </summary>
		private LineWidthCtrl ctrlTextHeight;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private DevExpress.XtraEditors.ButtonEdit btnTextFont;
		private DevExpress.XtraEditors.ComboBoxEdit cbTextAlignment;
		private DevExpress.XtraEditors.CheckEdit rbTextStatic;
		private DevExpress.XtraEditors.CheckEdit chbTextOnlyText;
		private DevExpress.XtraEditors.SpinEdit seTextOffsetX;
		private DevExpress.XtraEditors.MemoExEdit elText;
		/// <summary>
		/// The colour pickers start as FromArgb(0,0,0,0), which is fully transparent. Until a real
		/// colour is loaded they draw nothing.
		/// </summary>
		private ColorCtrl colTextColor;
		private ColorCtrl colTextBackground;
		private ColorCtrl colTextBorder;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.CheckEdit chbPenCustomUse;
		private System.Windows.Forms.Label lblOutlineLineJoin;
		private System.Windows.Forms.Label lblOutlineEndCap;
		private System.Windows.Forms.Label lblOutlineStartCap;
		/// <summary>
		/// rbOutlineSymbolSpec and rbOutlineSymbolNo share radio group 0 and one handler. The brush
		/// pair reuses index 0, but sits in its own table.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit rbOutlineSymbolSpec;
		private System.Windows.Forms.Label lblOutlineColor;
		private System.Windows.Forms.Label lblOutlineWidth;
		private ColorCtrl colOutlineColor;
		private LineWidthCtrl ctrlOutlineWidth;
		private DevExpress.XtraEditors.ComboBoxEdit cbOutlineStyle;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbOutlineSymbol;
		/// <summary>
		/// Image list for the outline symbol picker. Its item indices must match the images in the
		/// resource stream.
		/// </summary>
		private DevExpress.Utils.ImageCollection ilSymbols;
		private DevExpress.XtraEditors.CheckEdit rbOutlineSymbolNo;
		private DevExpress.XtraEditors.ComboBoxEdit cbOutlineCapStart;
		private DevExpress.XtraEditors.ComboBoxEdit cbOutlineCapEnd;
		private DevExpress.XtraEditors.ComboBoxEdit cbOutlineJoin;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton btnPenSave;
		private DevExpress.XtraEditors.CheckEdit chbPenBitmapWidth;
		private DevExpress.XtraEditors.SpinEdit sePenBitmapWidth;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
		private DevExpress.XtraNavBar.NavBarGroup nbarPen;
		private DevExpress.XtraNavBar.NavBarGroup nbarBrush;
		private DevExpress.XtraNavBar.NavBarGroup navBarPoint;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Panel panel2;
		private DevExpress.XtraEditors.SimpleButton btnSaveBrush;
		private DevExpress.XtraEditors.CheckEdit rbBrushSymbolStat;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.Panel panel3;
		private DevExpress.XtraEditors.SimpleButton btnSavePoint;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbBrushImage;
		private DevExpress.XtraEditors.CheckEdit rbBrushSymbolPre;
		private DevExpress.XtraEditors.ComboBoxEdit cbBrushStyle;
		private System.Windows.Forms.Label lblBrushBgColor;
		private System.Windows.Forms.Label lblBrushColor;
		private ColorCtrl colBrushFill;
		private System.Windows.Forms.Label lblBrushFillType;
		private ColorCtrl colBrushBackground;
		private DevExpress.XtraEditors.CheckEdit chbBrushCustomUse;
		private DevExpress.XtraEditors.CheckEdit chbPointCustomUse;
		private DevExpress.XtraEditors.SpinEdit sePointSymbolSizeM;
		private DevExpress.XtraEditors.CheckEdit rbPointSymbolSizeM;
		/// <summary>
		/// The size radios form group 51 (pixels, metres, absolute metres) and share
		/// rbPointSymbolSizePx_CheckedChanged. The symbol choice (none or predefined) is group 50
		/// and uses rbPointSymbolNo_CheckedChanged.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit rbPointSymbolSizePx;
		private DevExpress.XtraEditors.CheckEdit rbPointSymbolPre;
		private DevExpress.XtraEditors.CheckEdit rbPointSymbolNo;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbPointSymbol;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		/// <summary>
		/// Rotation takes whole numbers from 0 to 360 in steps of 10. A value of 360 is accepted
		/// alongside 0.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit spPointRotation;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.SpinEdit sePointSymbolPxSize;
		private DevExpress.XtraEditors.CheckEdit rbPointSymbolSizeAbsM;
		private DevExpress.XtraEditors.SpinEdit seSymbolSizeM;
		private DevExpress.XtraEditors.CheckEdit rbSymbolSizeM;
		private DevExpress.XtraEditors.CheckEdit rbSymbolSizePx;
		private DevExpress.XtraEditors.CheckEdit rbSymbolPre;
		private DevExpress.XtraEditors.CheckEdit rbSymbolNo;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbSymbol;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SpinEdit spRotation;
		private DevExpress.XtraEditors.SimpleButton btnImportSymbol;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.SpinEdit seSymbolPxSize;
		private DevExpress.XtraEditors.CheckEdit rbSymbolSizeAbsM;

		/// <summary>
		/// Builds the whole panel. The toolbar, grid, styling sections and resource bindings are
		/// all set here, and layout stays suspended until the end so rows and columns are laid out
		/// once.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyList));
			this.vgrdProperties = new DevExpress.XtraVerticalGrid.VGridControl();
			this.rspCoordinatesEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.repItemFloatEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.repItemDecimalEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.repItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.vgridRowGeometry = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.vgridRowZIndex = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.vgridRowCoordinates = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.vgridRowCoordinatesX = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.vgridRowCoordinatesY = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.vgridRowCoordinatesZ = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.vgridRowAttributes = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.rbtnInfo = new DevExpress.XtraBars.BarButtonItem();
			this.rbtnHotlink = new DevExpress.XtraBars.BarButtonItem();
			this.rbtnHotlinkMultiple = new DevExpress.XtraBars.BarSubItem();
			this.rbtnEdit = new DevExpress.XtraBars.BarButtonItem();
			this.rbtnDelete = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.ilList = new DevExpress.Utils.ImageCollection(this.components);
			this.cbItems = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
			this.nbarText = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroupControlContainer5 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.colTextColor = new ColorCtrl();
			this.colTextBackground = new ColorCtrl();
			this.colTextBorder = new ColorCtrl();
			this.chbTextBorderShadow = new DevExpress.XtraEditors.CheckEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.chbTextBorder = new DevExpress.XtraEditors.CheckEdit();
			this.seTextOffsetY = new DevExpress.XtraEditors.SpinEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbcTextColumn = new ColumnCtrl();
			this.rbTextFromAttribute = new DevExpress.XtraEditors.CheckEdit();
			this.chbTextCustomUse = new DevExpress.XtraEditors.CheckEdit();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnSetText = new DevExpress.XtraEditors.SimpleButton();
			this.lblAlignment = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ctrlTextHeight = new LineWidthCtrl();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.btnTextFont = new DevExpress.XtraEditors.ButtonEdit();
			this.cbTextAlignment = new DevExpress.XtraEditors.ComboBoxEdit();
			this.rbTextStatic = new DevExpress.XtraEditors.CheckEdit();
			this.chbTextOnlyText = new DevExpress.XtraEditors.CheckEdit();
			this.seTextOffsetX = new DevExpress.XtraEditors.SpinEdit();
			this.elText = new DevExpress.XtraEditors.MemoExEdit();
			this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.chbPenCustomUse = new DevExpress.XtraEditors.CheckEdit();
			this.lblOutlineLineJoin = new System.Windows.Forms.Label();
			this.lblOutlineEndCap = new System.Windows.Forms.Label();
			this.lblOutlineStartCap = new System.Windows.Forms.Label();
			this.rbOutlineSymbolSpec = new DevExpress.XtraEditors.CheckEdit();
			this.lblOutlineColor = new System.Windows.Forms.Label();
			this.lblOutlineWidth = new System.Windows.Forms.Label();
			this.colOutlineColor = new ColorCtrl();
			this.ctrlOutlineWidth = new LineWidthCtrl();
			this.cbOutlineStyle = new DevExpress.XtraEditors.ComboBoxEdit();
			this.icbOutlineSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.ilSymbols = new DevExpress.Utils.ImageCollection(this.components);
			this.rbOutlineSymbolNo = new DevExpress.XtraEditors.CheckEdit();
			this.cbOutlineCapStart = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbOutlineCapEnd = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbOutlineJoin = new DevExpress.XtraEditors.ComboBoxEdit();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnPenSave = new DevExpress.XtraEditors.SimpleButton();
			this.chbPenBitmapWidth = new DevExpress.XtraEditors.CheckEdit();
			this.sePenBitmapWidth = new DevExpress.XtraEditors.SpinEdit();
			this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnSaveBrush = new DevExpress.XtraEditors.SimpleButton();
			this.rbBrushSymbolStat = new DevExpress.XtraEditors.CheckEdit();
			this.rbBrushSymbolPre = new DevExpress.XtraEditors.CheckEdit();
			this.icbBrushImage = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.cbBrushStyle = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblBrushBgColor = new System.Windows.Forms.Label();
			this.lblBrushColor = new System.Windows.Forms.Label();
			this.colBrushFill = new ColorCtrl();
			this.lblBrushFillType = new System.Windows.Forms.Label();
			this.colBrushBackground = new ColorCtrl();
			this.chbBrushCustomUse = new DevExpress.XtraEditors.CheckEdit();
			this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnSavePoint = new DevExpress.XtraEditors.SimpleButton();
			this.chbPointCustomUse = new DevExpress.XtraEditors.CheckEdit();
			this.sePointSymbolSizeM = new DevExpress.XtraEditors.SpinEdit();
			this.rbPointSymbolSizeM = new DevExpress.XtraEditors.CheckEdit();
			this.rbPointSymbolSizePx = new DevExpress.XtraEditors.CheckEdit();
			this.rbPointSymbolPre = new DevExpress.XtraEditors.CheckEdit();
			this.rbPointSymbolNo = new DevExpress.XtraEditors.CheckEdit();
			this.icbPointSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.spPointRotation = new DevExpress.XtraEditors.SpinEdit();
			this.rbPointSymbolSizeAbsM = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.sePointSymbolPxSize = new DevExpress.XtraEditors.SpinEdit();
			this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
			this.nbarPen = new DevExpress.XtraNavBar.NavBarGroup();
			this.nbarBrush = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarPoint = new DevExpress.XtraNavBar.NavBarGroup();
			this.seSymbolSizeM = new DevExpress.XtraEditors.SpinEdit();
			this.rbSymbolSizeM = new DevExpress.XtraEditors.CheckEdit();
			this.rbSymbolSizePx = new DevExpress.XtraEditors.CheckEdit();
			this.rbSymbolPre = new DevExpress.XtraEditors.CheckEdit();
			this.rbSymbolNo = new DevExpress.XtraEditors.CheckEdit();
			this.icbSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.spRotation = new DevExpress.XtraEditors.SpinEdit();
			this.btnImportSymbol = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.seSymbolPxSize = new DevExpress.XtraEditors.SpinEdit();
			this.rbSymbolSizeAbsM = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.vgrdProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rspCoordinatesEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repItemFloatEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repItemDecimalEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repItemComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ilList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbItems.Properties)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
			this.navBarControl1.SuspendLayout();
			this.navBarGroupControlContainer5.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbTextBorderShadow.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbTextBorder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seTextOffsetY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbTextFromAttribute.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbTextCustomUse.Properties)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnTextFont.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbTextStatic.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbTextOnlyText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seTextOffsetX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elText.Properties)).BeginInit();
			this.navBarGroupControlContainer1.SuspendLayout();
			this.navBarGroupControlContainer2.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbPenCustomUse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbOutlineSymbolSpec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOutlineStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbOutlineSymbol.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ilSymbols)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbOutlineSymbolNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOutlineCapStart.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOutlineCapEnd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOutlineJoin.Properties)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbPenBitmapWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sePenBitmapWidth.Properties)).BeginInit();
			this.navBarGroupControlContainer3.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbBrushSymbolStat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbBrushSymbolPre.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbBrushImage.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbBrushStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbBrushCustomUse.Properties)).BeginInit();
			this.navBarGroupControlContainer4.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbPointCustomUse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sePointSymbolSizeM.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolSizeM.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolSizePx.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolPre.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbPointSymbol.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spPointRotation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolSizeAbsM.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sePointSymbolPxSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seSymbolSizeM.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolSizeM.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolSizePx.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolPre.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbSymbol.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spRotation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seSymbolPxSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolSizeAbsM.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// vgrdProperties
			// 
			this.vgrdProperties.Appearance.DisabledRecordValue.ForeColor = System.Drawing.Color.Black;
			this.vgrdProperties.Appearance.DisabledRecordValue.Options.UseForeColor = true;
			this.vgrdProperties.Appearance.DisabledRow.ForeColor = System.Drawing.SystemColors.ControlText;
			this.vgrdProperties.Appearance.DisabledRow.Options.UseForeColor = true;
			this.vgrdProperties.Appearance.ReadOnlyRecordValue.ForeColor = System.Drawing.Color.Black;
			this.vgrdProperties.Appearance.ReadOnlyRecordValue.Options.UseForeColor = true;
			this.vgrdProperties.Appearance.ReadOnlyRow.ForeColor = System.Drawing.Color.Black;
			this.vgrdProperties.Appearance.ReadOnlyRow.Options.UseForeColor = true;
			resources.ApplyResources(this.vgrdProperties, "vgrdProperties");
			this.vgrdProperties.Name = "vgrdProperties";
			this.vgrdProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.rspCoordinatesEdit,
				this.repositoryItemColorEdit1,
				this.repositoryItemButtonEdit1,
				this.repItemFloatEdit,
				this.repItemDecimalEdit,
				this.repItemComboBox,
				this.repositoryItemSpinEdit1});
			this.vgrdProperties.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
				this.vgridRowGeometry,
				this.vgridRowCoordinates,
				this.vgridRowAttributes});
			this.vgrdProperties.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vgrdProperties_CellValueChanged);
			this.vgrdProperties.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.vgrdProperties_ShowingEditor);
			this.vgrdProperties.RowChanging += new DevExpress.XtraVerticalGrid.Events.RowChangingEventHandler(this.vgrdProperties_RowChanging);
			// 
			// rspCoordinatesEdit
			// 
			resources.ApplyResources(this.rspCoordinatesEdit, "rspCoordinatesEdit");
			this.rspCoordinatesEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.rspCoordinatesEdit.Name = "rspCoordinatesEdit";
			// 
			// repositoryItemColorEdit1
			// 
			resources.ApplyResources(this.repositoryItemColorEdit1, "repositoryItemColorEdit1");
			this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorEdit1.Buttons"))))});
			this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
			this.repositoryItemColorEdit1.StoreColorAsInteger = true;
			// 
			// repositoryItemButtonEdit1
			// 
			resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
			this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
			// 
			// repItemFloatEdit
			// 
			resources.ApplyResources(this.repItemFloatEdit, "repItemFloatEdit");
			this.repItemFloatEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repItemFloatEdit.Name = "repItemFloatEdit";
			// 
			// repItemDecimalEdit
			// 
			resources.ApplyResources(this.repItemDecimalEdit, "repItemDecimalEdit");
			this.repItemDecimalEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repItemDecimalEdit.IsFloatValue = false;
			this.repItemDecimalEdit.Mask.EditMask = resources.GetString("repItemDecimalEdit.Mask.EditMask");
			this.repItemDecimalEdit.Name = "repItemDecimalEdit";
			// 
			// repItemComboBox
			// 
			resources.ApplyResources(this.repItemComboBox, "repItemComboBox");
			this.repItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemComboBox.Buttons"))))});
			this.repItemComboBox.Name = "repItemComboBox";
			// 
			// repositoryItemSpinEdit1
			// 
			resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
			this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemSpinEdit1.IsFloatValue = false;
			this.repositoryItemSpinEdit1.Mask.EditMask = resources.GetString("repositoryItemSpinEdit1.Mask.EditMask");
			this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
			// 
			// vgridRowGeometry
			// 
			this.vgridRowGeometry.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
				this.vgridRowZIndex});
			resources.ApplyResources(this.vgridRowGeometry, "vgridRowGeometry");
			this.vgridRowGeometry.Properties.Caption = resources.GetString("vgridRowGeometry.Properties.Caption");
			// 
			// vgridRowZIndex
			// 
			resources.ApplyResources(this.vgridRowZIndex, "vgridRowZIndex");
			this.vgridRowZIndex.Properties.Caption = resources.GetString("vgridRowZIndex.Properties.Caption");
			this.vgridRowZIndex.Properties.RowEdit = this.repositoryItemSpinEdit1;
			// 
			// vgridRowCoordinates
			// 
			this.vgridRowCoordinates.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
				this.vgridRowCoordinatesX,
				this.vgridRowCoordinatesY,
				this.vgridRowCoordinatesZ});
			resources.ApplyResources(this.vgridRowCoordinates, "vgridRowCoordinates");
			this.vgridRowCoordinates.Properties.Caption = resources.GetString("vgridRowCoordinates.Properties.Caption");
			// 
			// vgridRowCoordinatesX
			// 
			resources.ApplyResources(this.vgridRowCoordinatesX, "vgridRowCoordinatesX");
			this.vgridRowCoordinatesX.Properties.Caption = resources.GetString("vgridRowCoordinatesX.Properties.Caption");
			this.vgridRowCoordinatesX.Properties.RowEdit = this.rspCoordinatesEdit;
			// 
			// vgridRowCoordinatesY
			// 
			resources.ApplyResources(this.vgridRowCoordinatesY, "vgridRowCoordinatesY");
			this.vgridRowCoordinatesY.Properties.Caption = resources.GetString("vgridRowCoordinatesY.Properties.Caption");
			this.vgridRowCoordinatesY.Properties.RowEdit = this.rspCoordinatesEdit;
			// 
			// vgridRowCoordinatesZ
			// 
			resources.ApplyResources(this.vgridRowCoordinatesZ, "vgridRowCoordinatesZ");
			this.vgridRowCoordinatesZ.Properties.Caption = resources.GetString("vgridRowCoordinatesZ.Properties.Caption");
			this.vgridRowCoordinatesZ.Properties.RowEdit = this.rspCoordinatesEdit;
			// 
			// vgridRowAttributes
			// 
			resources.ApplyResources(this.vgridRowAttributes, "vgridRowAttributes");
			this.vgridRowAttributes.Properties.Caption = resources.GetString("vgridRowAttributes.Properties.Caption");
			// 
			// repositoryItemTextEdit1
			// 
			resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// barManager1
			// 
			this.barManager1.AllowCustomization = false;
			this.barManager1.AllowMoveBarOnToolbar = false;
			this.barManager1.AllowQuickCustomization = false;
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
				this.bar1});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Images = this.ilList;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.rbtnInfo,
				this.rbtnEdit,
				this.rbtnDelete,
				this.rbtnHotlink,
				this.rbtnHotlinkMultiple});
			this.barManager1.MaxItemId = 5;
			// 
			// bar1
			// 
			this.bar1.BarName = "Tools";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar1.FloatLocation = new System.Drawing.Point(333, 161);
			this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.rbtnInfo),
				new DevExpress.XtraBars.LinkPersistInfo(this.rbtnHotlink),
				new DevExpress.XtraBars.LinkPersistInfo(this.rbtnHotlinkMultiple),
				new DevExpress.XtraBars.LinkPersistInfo(this.rbtnEdit, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.rbtnDelete, true)});
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DisableClose = true;
			this.bar1.OptionsBar.DisableCustomization = true;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.OptionsBar.UseWholeRow = true;
			resources.ApplyResources(this.bar1, "bar1");
			// 
			// rbtnInfo
			// 
			resources.ApplyResources(this.rbtnInfo, "rbtnInfo");
			this.rbtnInfo.Id = 0;
			this.rbtnInfo.ImageIndex = 8;
			this.rbtnInfo.Name = "rbtnInfo";
			this.rbtnInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnInfo_ItemClick);
			// 
			// rbtnHotlink
			// 
			resources.ApplyResources(this.rbtnHotlink, "rbtnHotlink");
			this.rbtnHotlink.Id = 3;
			this.rbtnHotlink.ImageIndex = 9;
			this.rbtnHotlink.Name = "rbtnHotlink";
			this.rbtnHotlink.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.rbtnHotlink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnHotlink_ItemClick);
			// 
			// rbtnHotlinkMultiple
			// 
			resources.ApplyResources(this.rbtnHotlinkMultiple, "rbtnHotlinkMultiple");
			this.rbtnHotlinkMultiple.Id = 4;
			this.rbtnHotlinkMultiple.ImageIndex = 9;
			this.rbtnHotlinkMultiple.Name = "rbtnHotlinkMultiple";
			this.rbtnHotlinkMultiple.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			this.rbtnHotlinkMultiple.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// rbtnEdit
			// 
			resources.ApplyResources(this.rbtnEdit, "rbtnEdit");
			this.rbtnEdit.Id = 1;
			this.rbtnEdit.ImageIndex = 6;
			this.rbtnEdit.Name = "rbtnEdit";
			this.rbtnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnEdit_ItemClick);
			// 
			// rbtnDelete
			// 
			resources.ApplyResources(this.rbtnDelete, "rbtnDelete");
			this.rbtnDelete.Id = 2;
			this.rbtnDelete.ImageIndex = 7;
			this.rbtnDelete.Name = "rbtnDelete";
			this.rbtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbtnDelete_ItemClick);
			// 
			// ilList
			// 
			this.ilList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilList.ImageStream")));
			// 
			// cbItems
			// 
			resources.ApplyResources(this.cbItems, "cbItems");
			this.cbItems.Name = "cbItems";
			this.cbItems.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbItems.Properties.Buttons"))))});
			this.cbItems.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.cbItems.SelectedIndexChanged += new System.EventHandler(this.cbItems_SelectedIndexChanged);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.cbItems, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.navBarControl1, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// navBarControl1
			// 
			this.navBarControl1.ActiveGroup = this.nbarText;
			this.navBarControl1.ContentButtonHint = null;
			this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
			this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
			this.navBarControl1.Controls.Add(this.navBarGroupControlContainer3);
			this.navBarControl1.Controls.Add(this.navBarGroupControlContainer4);
			this.navBarControl1.Controls.Add(this.navBarGroupControlContainer5);
			resources.ApplyResources(this.navBarControl1, "navBarControl1");
			this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
				this.navBarGroup1,
				this.nbarPen,
				this.nbarBrush,
				this.navBarPoint,
				this.nbarText});
			this.navBarControl1.Name = "navBarControl1";
			this.navBarControl1.OptionsNavPane.ExpandedWidth = 262;
			this.navBarControl1.OptionsNavPane.ShowExpandButton = false;
			this.navBarControl1.OptionsNavPane.ShowOverflowPanel = false;
			this.navBarControl1.OptionsNavPane.ShowSplitter = false;
			this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
			// 
			// nbarText
			// 
			resources.ApplyResources(this.nbarText, "nbarText");
			this.nbarText.ControlContainer = this.navBarGroupControlContainer5;
			this.nbarText.Expanded = true;
			this.nbarText.GroupClientHeight = 1;
			this.nbarText.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.nbarText.Name = "nbarText";
			// 
			// navBarGroupControlContainer5
			// 
			this.navBarGroupControlContainer5.Controls.Add(this.tableLayoutPanel5);
			this.navBarGroupControlContainer5.Name = "navBarGroupControlContainer5";
			resources.ApplyResources(this.navBarGroupControlContainer5, "navBarGroupControlContainer5");
			// 
			// tableLayoutPanel5
			// 
			resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
			this.tableLayoutPanel5.Controls.Add(this.colTextColor, 1, 6);
			this.tableLayoutPanel5.Controls.Add(this.colTextBackground, 1, 13);
			this.tableLayoutPanel5.Controls.Add(this.colTextBorder, 1, 12);
			this.tableLayoutPanel5.Controls.Add(this.chbTextBorderShadow, 0, 14);
			this.tableLayoutPanel5.Controls.Add(this.label5, 0, 13);
			this.tableLayoutPanel5.Controls.Add(this.label4, 0, 12);
			this.tableLayoutPanel5.Controls.Add(this.chbTextBorder, 0, 11);
			this.tableLayoutPanel5.Controls.Add(this.seTextOffsetY, 1, 9);
			this.tableLayoutPanel5.Controls.Add(this.label3, 0, 9);
			this.tableLayoutPanel5.Controls.Add(this.label2, 0, 8);
			this.tableLayoutPanel5.Controls.Add(this.cbcTextColumn, 1, 3);
			this.tableLayoutPanel5.Controls.Add(this.rbTextFromAttribute, 0, 3);
			this.tableLayoutPanel5.Controls.Add(this.chbTextCustomUse, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.panel4, 0, 15);
			this.tableLayoutPanel5.Controls.Add(this.lblAlignment, 0, 7);
			this.tableLayoutPanel5.Controls.Add(this.label1, 0, 5);
			this.tableLayoutPanel5.Controls.Add(this.ctrlTextHeight, 1, 5);
			this.tableLayoutPanel5.Controls.Add(this.label11, 0, 6);
			this.tableLayoutPanel5.Controls.Add(this.label10, 0, 4);
			this.tableLayoutPanel5.Controls.Add(this.btnTextFont, 1, 4);
			this.tableLayoutPanel5.Controls.Add(this.cbTextAlignment, 1, 7);
			this.tableLayoutPanel5.Controls.Add(this.rbTextStatic, 0, 2);
			this.tableLayoutPanel5.Controls.Add(this.chbTextOnlyText, 0, 10);
			this.tableLayoutPanel5.Controls.Add(this.seTextOffsetX, 1, 8);
			this.tableLayoutPanel5.Controls.Add(this.elText, 1, 2);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			// 
			// colTextColor
			// 
			resources.ApplyResources(this.colTextColor, "colTextColor");
			this.colTextColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colTextColor.Name = "colTextColor";
			// 
			// colTextBackground
			// 
			resources.ApplyResources(this.colTextBackground, "colTextBackground");
			this.colTextBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colTextBackground.Name = "colTextBackground";
			// 
			// colTextBorder
			// 
			resources.ApplyResources(this.colTextBorder, "colTextBorder");
			this.colTextBorder.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colTextBorder.Name = "colTextBorder";
			// 
			// chbTextBorderShadow
			// 
			this.tableLayoutPanel5.SetColumnSpan(this.chbTextBorderShadow, 2);
			resources.ApplyResources(this.chbTextBorderShadow, "chbTextBorderShadow");
			this.chbTextBorderShadow.MenuManager = this.barManager1;
			this.chbTextBorderShadow.Name = "chbTextBorderShadow";
			this.chbTextBorderShadow.Properties.AutoWidth = true;
			this.chbTextBorderShadow.Properties.Caption = resources.GetString("chbTextBorderShadow.Properties.Caption");
			this.chbTextBorderShadow.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chbTextBorderShadow.Properties.GlyphAlignment")));
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// chbTextBorder
			// 
			resources.ApplyResources(this.chbTextBorder, "chbTextBorder");
			this.tableLayoutPanel5.SetColumnSpan(this.chbTextBorder, 2);
			this.chbTextBorder.MenuManager = this.barManager1;
			this.chbTextBorder.Name = "chbTextBorder";
			this.chbTextBorder.Properties.Appearance.BackColor = System.Drawing.Color.LightGray;
			this.chbTextBorder.Properties.Appearance.Options.UseBackColor = true;
			this.chbTextBorder.Properties.Caption = resources.GetString("chbTextBorder.Properties.Caption");
			this.chbTextBorder.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chbTextBorder.Properties.GlyphAlignment")));
			this.chbTextBorder.CheckedChanged += new System.EventHandler(this.chbTextBorder_CheckedChanged);
			// 
			// seTextOffsetY
			// 
			resources.ApplyResources(this.seTextOffsetY, "seTextOffsetY");
			this.seTextOffsetY.MenuManager = this.barManager1;
			this.seTextOffsetY.Name = "seTextOffsetY";
			this.seTextOffsetY.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.seTextOffsetY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cbcTextColumn
			// 
			resources.ApplyResources(this.cbcTextColumn, "cbcTextColumn");
			this.cbcTextColumn.MinimumSize = new System.Drawing.Size(80, 20);
			this.cbcTextColumn.Name = "cbcTextColumn";
			// 
			// rbTextFromAttribute
			// 
			resources.ApplyResources(this.rbTextFromAttribute, "rbTextFromAttribute");
			this.rbTextFromAttribute.Name = "rbTextFromAttribute";
			this.rbTextFromAttribute.Properties.AutoWidth = true;
			this.rbTextFromAttribute.Properties.Caption = resources.GetString("rbTextFromAttribute.Properties.Caption");
			this.rbTextFromAttribute.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbTextFromAttribute.Properties.RadioGroupIndex = 70;
			this.rbTextFromAttribute.TabStop = false;
			this.rbTextFromAttribute.CheckedChanged += new System.EventHandler(this.rbTextFromAttribute_CheckedChanged);
			// 
			// chbTextCustomUse
			// 
			resources.ApplyResources(this.chbTextCustomUse, "chbTextCustomUse");
			this.tableLayoutPanel5.SetColumnSpan(this.chbTextCustomUse, 2);
			this.chbTextCustomUse.MenuManager = this.barManager1;
			this.chbTextCustomUse.Name = "chbTextCustomUse";
			this.chbTextCustomUse.Properties.Appearance.BackColor = System.Drawing.Color.LightGray;
			this.chbTextCustomUse.Properties.Appearance.Options.UseBackColor = true;
			this.chbTextCustomUse.Properties.Caption = resources.GetString("chbTextCustomUse.Properties.Caption");
			this.chbTextCustomUse.CheckedChanged += new System.EventHandler(this.chbTextCustomUse_CheckedChanged);
			// 
			// panel4
			// 
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.BackColor = System.Drawing.Color.LightGray;
			this.tableLayoutPanel5.SetColumnSpan(this.panel4, 2);
			this.panel4.Controls.Add(this.btnSetText);
			this.panel4.Name = "panel4";
			// 
			// btnSetText
			// 
			resources.ApplyResources(this.btnSetText, "btnSetText");
			this.btnSetText.Name = "btnSetText";
			this.btnSetText.Click += new System.EventHandler(this.btnSetText_Click);
			// 
			// lblAlignment
			// 
			resources.ApplyResources(this.lblAlignment, "lblAlignment");
			this.lblAlignment.Name = "lblAlignment";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// ctrlTextHeight
			// 
			resources.ApplyResources(this.ctrlTextHeight, "ctrlTextHeight");
			this.ctrlTextHeight.LineWidth = 0F;
			this.ctrlTextHeight.LineWidthType = WidthTypes.Pixels;
			this.ctrlTextHeight.Name = "ctrlTextHeight";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// btnTextFont
			// 
			resources.ApplyResources(this.btnTextFont, "btnTextFont");
			this.btnTextFont.Name = "btnTextFont";
			this.btnTextFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.btnTextFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnTextFont_ButtonClick);
			// 
			// cbTextAlignment
			// 
			resources.ApplyResources(this.cbTextAlignment, "cbTextAlignment");
			this.cbTextAlignment.Name = "cbTextAlignment";
			this.cbTextAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbTextAlignment.Properties.Buttons"))))});
			this.cbTextAlignment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// rbTextStatic
			// 
			resources.ApplyResources(this.rbTextStatic, "rbTextStatic");
			this.rbTextStatic.Name = "rbTextStatic";
			this.rbTextStatic.Properties.AutoWidth = true;
			this.rbTextStatic.Properties.Caption = resources.GetString("rbTextStatic.Properties.Caption");
			this.rbTextStatic.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbTextStatic.Properties.RadioGroupIndex = 70;
			this.rbTextStatic.CheckedChanged += new System.EventHandler(this.rbTextFromAttribute_CheckedChanged);
			// 
			// chbTextOnlyText
			// 
			this.tableLayoutPanel5.SetColumnSpan(this.chbTextOnlyText, 2);
			resources.ApplyResources(this.chbTextOnlyText, "chbTextOnlyText");
			this.chbTextOnlyText.MenuManager = this.barManager1;
			this.chbTextOnlyText.Name = "chbTextOnlyText";
			this.chbTextOnlyText.Properties.AutoWidth = true;
			this.chbTextOnlyText.Properties.Caption = resources.GetString("chbTextOnlyText.Properties.Caption");
			this.chbTextOnlyText.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chbTextOnlyText.Properties.GlyphAlignment")));
			// 
			// seTextOffsetX
			// 
			resources.ApplyResources(this.seTextOffsetX, "seTextOffsetX");
			this.seTextOffsetX.MenuManager = this.barManager1;
			this.seTextOffsetX.Name = "seTextOffsetX";
			this.seTextOffsetX.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.seTextOffsetX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// elText
			// 
			resources.ApplyResources(this.elText, "elText");
			this.elText.EditValue = global::MelteDor.Properties.ResourceTexts.String2;
			this.elText.MenuManager = this.barManager1;
			this.elText.Name = "elText";
			this.elText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("elText.Properties.Buttons"))))});
			this.elText.Properties.ShowIcon = false;
			// 
			// navBarGroupControlContainer1
			// 
			this.navBarGroupControlContainer1.Controls.Add(this.vgrdProperties);
			this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
			resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
			// 
			// navBarGroupControlContainer2
			// 
			this.navBarGroupControlContainer2.Controls.Add(this.tableLayoutPanel2);
			this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
			resources.ApplyResources(this.navBarGroupControlContainer2, "navBarGroupControlContainer2");
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel2.Controls.Add(this.chbPenCustomUse, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblOutlineLineJoin, 0, 8);
			this.tableLayoutPanel2.Controls.Add(this.lblOutlineEndCap, 0, 7);
			this.tableLayoutPanel2.Controls.Add(this.lblOutlineStartCap, 0, 6);
			this.tableLayoutPanel2.Controls.Add(this.rbOutlineSymbolSpec, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.lblOutlineColor, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblOutlineWidth, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.colOutlineColor, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.ctrlOutlineWidth, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.cbOutlineStyle, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.icbOutlineSymbol, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.rbOutlineSymbolNo, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.cbOutlineCapStart, 1, 6);
			this.tableLayoutPanel2.Controls.Add(this.cbOutlineCapEnd, 1, 7);
			this.tableLayoutPanel2.Controls.Add(this.cbOutlineJoin, 1, 8);
			this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 10);
			this.tableLayoutPanel2.Controls.Add(this.chbPenBitmapWidth, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.sePenBitmapWidth, 2, 5);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// chbPenCustomUse
			// 
			resources.ApplyResources(this.chbPenCustomUse, "chbPenCustomUse");
			this.tableLayoutPanel2.SetColumnSpan(this.chbPenCustomUse, 3);
			this.chbPenCustomUse.MenuManager = this.barManager1;
			this.chbPenCustomUse.Name = "chbPenCustomUse";
			this.chbPenCustomUse.Properties.Appearance.BackColor = System.Drawing.Color.LightGray;
			this.chbPenCustomUse.Properties.Appearance.Options.UseBackColor = true;
			this.chbPenCustomUse.Properties.Caption = resources.GetString("chbPenCustomUse.Properties.Caption");
			this.chbPenCustomUse.CheckedChanged += new System.EventHandler(this.chbPenCustomUse_CheckedChanged);
			// 
			// lblOutlineLineJoin
			// 
			resources.ApplyResources(this.lblOutlineLineJoin, "lblOutlineLineJoin");
			this.lblOutlineLineJoin.Name = "lblOutlineLineJoin";
			// 
			// lblOutlineEndCap
			// 
			resources.ApplyResources(this.lblOutlineEndCap, "lblOutlineEndCap");
			this.lblOutlineEndCap.Name = "lblOutlineEndCap";
			// 
			// lblOutlineStartCap
			// 
			resources.ApplyResources(this.lblOutlineStartCap, "lblOutlineStartCap");
			this.lblOutlineStartCap.Name = "lblOutlineStartCap";
			// 
			// rbOutlineSymbolSpec
			// 
			resources.ApplyResources(this.rbOutlineSymbolSpec, "rbOutlineSymbolSpec");
			this.rbOutlineSymbolSpec.Name = "rbOutlineSymbolSpec";
			this.rbOutlineSymbolSpec.Properties.AutoWidth = true;
			this.rbOutlineSymbolSpec.Properties.Caption = resources.GetString("rbOutlineSymbolSpec.Properties.Caption");
			this.rbOutlineSymbolSpec.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbOutlineSymbolSpec.Properties.RadioGroupIndex = 0;
			this.rbOutlineSymbolSpec.TabStop = false;
			this.rbOutlineSymbolSpec.CheckedChanged += new System.EventHandler(this.rbOutlineSymbol_CheckedChanged);
			// 
			// lblOutlineColor
			// 
			resources.ApplyResources(this.lblOutlineColor, "lblOutlineColor");
			this.lblOutlineColor.Name = "lblOutlineColor";
			// 
			// lblOutlineWidth
			// 
			resources.ApplyResources(this.lblOutlineWidth, "lblOutlineWidth");
			this.lblOutlineWidth.Name = "lblOutlineWidth";
			// 
			// colOutlineColor
			// 
			resources.ApplyResources(this.colOutlineColor, "colOutlineColor");
			this.colOutlineColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.tableLayoutPanel2.SetColumnSpan(this.colOutlineColor, 2);
			this.colOutlineColor.Name = "colOutlineColor";
			// 
			// ctrlOutlineWidth
			// 
			resources.ApplyResources(this.ctrlOutlineWidth, "ctrlOutlineWidth");
			this.tableLayoutPanel2.SetColumnSpan(this.ctrlOutlineWidth, 2);
			this.ctrlOutlineWidth.LineWidth = 0F;
			this.ctrlOutlineWidth.LineWidthType = WidthTypes.Pixels;
			this.ctrlOutlineWidth.Name = "ctrlOutlineWidth";
			// 
			// cbOutlineStyle
			// 
			resources.ApplyResources(this.cbOutlineStyle, "cbOutlineStyle");
			this.tableLayoutPanel2.SetColumnSpan(this.cbOutlineStyle, 2);
			this.cbOutlineStyle.Name = "cbOutlineStyle";
			this.cbOutlineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbOutlineStyle.Properties.Buttons"))))});
			this.cbOutlineStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// icbOutlineSymbol
			// 
			resources.ApplyResources(this.icbOutlineSymbol, "icbOutlineSymbol");
			this.tableLayoutPanel2.SetColumnSpan(this.icbOutlineSymbol, 2);
			this.icbOutlineSymbol.Name = "icbOutlineSymbol";
			this.icbOutlineSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbOutlineSymbol.Properties.Buttons"))))});
			this.icbOutlineSymbol.Properties.SmallImages = this.ilSymbols;
			// 
			// ilSymbols
			// 
			resources.ApplyResources(this.ilSymbols, "ilSymbols");
			this.ilSymbols.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilSymbols.ImageStream")));
			// 
			// rbOutlineSymbolNo
			// 
			resources.ApplyResources(this.rbOutlineSymbolNo, "rbOutlineSymbolNo");
			this.rbOutlineSymbolNo.Name = "rbOutlineSymbolNo";
			this.rbOutlineSymbolNo.Properties.AutoWidth = true;
			this.rbOutlineSymbolNo.Properties.Caption = resources.GetString("rbOutlineSymbolNo.Properties.Caption");
			this.rbOutlineSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbOutlineSymbolNo.Properties.RadioGroupIndex = 0;
			this.rbOutlineSymbolNo.CheckedChanged += new System.EventHandler(this.rbOutlineSymbol_CheckedChanged);
			// 
			// cbOutlineCapStart
			// 
			resources.ApplyResources(this.cbOutlineCapStart, "cbOutlineCapStart");
			this.tableLayoutPanel2.SetColumnSpan(this.cbOutlineCapStart, 2);
			this.cbOutlineCapStart.Name = "cbOutlineCapStart";
			this.cbOutlineCapStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbOutlineCapStart.Properties.Buttons"))))});
			this.cbOutlineCapStart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// cbOutlineCapEnd
			// 
			resources.ApplyResources(this.cbOutlineCapEnd, "cbOutlineCapEnd");
			this.tableLayoutPanel2.SetColumnSpan(this.cbOutlineCapEnd, 2);
			this.cbOutlineCapEnd.Name = "cbOutlineCapEnd";
			this.cbOutlineCapEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbOutlineCapEnd.Properties.Buttons"))))});
			this.cbOutlineCapEnd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// cbOutlineJoin
			// 
			resources.ApplyResources(this.cbOutlineJoin, "cbOutlineJoin");
			this.tableLayoutPanel2.SetColumnSpan(this.cbOutlineJoin, 2);
			this.cbOutlineJoin.Name = "cbOutlineJoin";
			this.cbOutlineJoin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbOutlineJoin.Properties.Buttons"))))});
			this.cbOutlineJoin.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.LightGray;
			this.tableLayoutPanel2.SetColumnSpan(this.panel1, 3);
			this.panel1.Controls.Add(this.btnPenSave);
			this.panel1.Name = "panel1";
			// 
			// btnPenSave
			// 
			resources.ApplyResources(this.btnPenSave, "btnPenSave");
			this.btnPenSave.Name = "btnPenSave";
			this.btnPenSave.Click += new System.EventHandler(this.btnPenSave_Click);
			// 
			// chbPenBitmapWidth
			// 
			resources.ApplyResources(this.chbPenBitmapWidth, "chbPenBitmapWidth");
			this.chbPenBitmapWidth.MenuManager = this.barManager1;
			this.chbPenBitmapWidth.Name = "chbPenBitmapWidth";
			this.chbPenBitmapWidth.Properties.AutoWidth = true;
			this.chbPenBitmapWidth.Properties.Caption = resources.GetString("chbPenBitmapWidth.Properties.Caption");
			// 
			// sePenBitmapWidth
			// 
			resources.ApplyResources(this.sePenBitmapWidth, "sePenBitmapWidth");
			this.sePenBitmapWidth.MenuManager = this.barManager1;
			this.sePenBitmapWidth.Name = "sePenBitmapWidth";
			this.sePenBitmapWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// navBarGroupControlContainer3
			// 
			this.navBarGroupControlContainer3.Controls.Add(this.tableLayoutPanel3);
			this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
			resources.ApplyResources(this.navBarGroupControlContainer3, "navBarGroupControlContainer3");
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 6);
			this.tableLayoutPanel3.Controls.Add(this.rbBrushSymbolStat, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.rbBrushSymbolPre, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.icbBrushImage, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.cbBrushStyle, 1, 4);
			this.tableLayoutPanel3.Controls.Add(this.lblBrushBgColor, 0, 5);
			this.tableLayoutPanel3.Controls.Add(this.lblBrushColor, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.colBrushFill, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.lblBrushFillType, 0, 4);
			this.tableLayoutPanel3.Controls.Add(this.colBrushBackground, 1, 5);
			this.tableLayoutPanel3.Controls.Add(this.chbBrushCustomUse, 0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackColor = System.Drawing.Color.LightGray;
			this.tableLayoutPanel3.SetColumnSpan(this.panel2, 2);
			this.panel2.Controls.Add(this.btnSaveBrush);
			this.panel2.Name = "panel2";
			// 
			// btnSaveBrush
			// 
			resources.ApplyResources(this.btnSaveBrush, "btnSaveBrush");
			this.btnSaveBrush.Name = "btnSaveBrush";
			this.btnSaveBrush.Click += new System.EventHandler(this.btnSaveBrush_Click);
			// 
			// rbBrushSymbolStat
			// 
			resources.ApplyResources(this.rbBrushSymbolStat, "rbBrushSymbolStat");
			this.rbBrushSymbolStat.Name = "rbBrushSymbolStat";
			this.rbBrushSymbolStat.Properties.AutoWidth = true;
			this.rbBrushSymbolStat.Properties.Caption = resources.GetString("rbBrushSymbolStat.Properties.Caption");
			this.rbBrushSymbolStat.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbBrushSymbolStat.Properties.RadioGroupIndex = 0;
			this.rbBrushSymbolStat.CheckedChanged += new System.EventHandler(this.rbBrushSymbol_CheckedChanged);
			// 
			// rbBrushSymbolPre
			// 
			resources.ApplyResources(this.rbBrushSymbolPre, "rbBrushSymbolPre");
			this.rbBrushSymbolPre.Name = "rbBrushSymbolPre";
			this.rbBrushSymbolPre.Properties.AutoWidth = true;
			this.rbBrushSymbolPre.Properties.Caption = resources.GetString("rbBrushSymbolPre.Properties.Caption");
			this.rbBrushSymbolPre.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbBrushSymbolPre.Properties.RadioGroupIndex = 0;
			this.rbBrushSymbolPre.TabStop = false;
			this.rbBrushSymbolPre.CheckedChanged += new System.EventHandler(this.rbBrushSymbol_CheckedChanged);
			// 
			// icbBrushImage
			// 
			resources.ApplyResources(this.icbBrushImage, "icbBrushImage");
			this.icbBrushImage.Name = "icbBrushImage";
			this.icbBrushImage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbBrushImage.Properties.Buttons"))))});
			// 
			// cbBrushStyle
			// 
			resources.ApplyResources(this.cbBrushStyle, "cbBrushStyle");
			this.cbBrushStyle.Name = "cbBrushStyle";
			this.cbBrushStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbBrushStyle.Properties.Buttons"))))});
			this.cbBrushStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// lblBrushBgColor
			// 
			resources.ApplyResources(this.lblBrushBgColor, "lblBrushBgColor");
			this.lblBrushBgColor.Name = "lblBrushBgColor";
			// 
			// lblBrushColor
			// 
			resources.ApplyResources(this.lblBrushColor, "lblBrushColor");
			this.lblBrushColor.Name = "lblBrushColor";
			// 
			// colBrushFill
			// 
			resources.ApplyResources(this.colBrushFill, "colBrushFill");
			this.colBrushFill.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colBrushFill.Name = "colBrushFill";
			// 
			// lblBrushFillType
			// 
			resources.ApplyResources(this.lblBrushFillType, "lblBrushFillType");
			this.lblBrushFillType.Name = "lblBrushFillType";
			// 
			// colBrushBackground
			// 
			resources.ApplyResources(this.colBrushBackground, "colBrushBackground");
			this.colBrushBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colBrushBackground.Name = "colBrushBackground";
			// 
			// chbBrushCustomUse
			// 
			resources.ApplyResources(this.chbBrushCustomUse, "chbBrushCustomUse");
			this.tableLayoutPanel3.SetColumnSpan(this.chbBrushCustomUse, 2);
			this.chbBrushCustomUse.MenuManager = this.barManager1;
			this.chbBrushCustomUse.Name = "chbBrushCustomUse";
			this.chbBrushCustomUse.Properties.Appearance.BackColor = System.Drawing.Color.LightGray;
			this.chbBrushCustomUse.Properties.Appearance.Options.UseBackColor = true;
			this.chbBrushCustomUse.Properties.Caption = resources.GetString("chbBrushCustomUse.Properties.Caption");
			this.chbBrushCustomUse.CheckedChanged += new System.EventHandler(this.chbBrushCustomUse_CheckedChanged);
			// 
			// navBarGroupControlContainer4
			// 
			this.navBarGroupControlContainer4.Controls.Add(this.tableLayoutPanel4);
			this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
			resources.ApplyResources(this.navBarGroupControlContainer4, "navBarGroupControlContainer4");
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.panel3, 0, 9);
			this.tableLayoutPanel4.Controls.Add(this.chbPointCustomUse, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.sePointSymbolSizeM, 1, 6);
			this.tableLayoutPanel4.Controls.Add(this.rbPointSymbolSizeM, 0, 7);
			this.tableLayoutPanel4.Controls.Add(this.rbPointSymbolSizePx, 0, 5);
			this.tableLayoutPanel4.Controls.Add(this.rbPointSymbolPre, 0, 2);
			this.tableLayoutPanel4.Controls.Add(this.rbPointSymbolNo, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.icbPointSymbol, 1, 2);
			this.tableLayoutPanel4.Controls.Add(this.labelControl2, 0, 4);
			this.tableLayoutPanel4.Controls.Add(this.spPointRotation, 1, 4);
			this.tableLayoutPanel4.Controls.Add(this.rbPointSymbolSizeAbsM, 0, 6);
			this.tableLayoutPanel4.Controls.Add(this.labelControl3, 0, 8);
			this.tableLayoutPanel4.Controls.Add(this.sePointSymbolPxSize, 1, 8);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// panel3
			// 
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.BackColor = System.Drawing.Color.LightGray;
			this.tableLayoutPanel4.SetColumnSpan(this.panel3, 2);
			this.panel3.Controls.Add(this.btnSavePoint);
			this.panel3.Name = "panel3";
			// 
			// btnSavePoint
			// 
			resources.ApplyResources(this.btnSavePoint, "btnSavePoint");
			this.btnSavePoint.Name = "btnSavePoint";
			this.btnSavePoint.Click += new System.EventHandler(this.btnSavePoint_Click);
			// 
			// chbPointCustomUse
			// 
			resources.ApplyResources(this.chbPointCustomUse, "chbPointCustomUse");
			this.tableLayoutPanel4.SetColumnSpan(this.chbPointCustomUse, 2);
			this.chbPointCustomUse.MenuManager = this.barManager1;
			this.chbPointCustomUse.Name = "chbPointCustomUse";
			this.chbPointCustomUse.Properties.Appearance.BackColor = System.Drawing.Color.LightGray;
			this.chbPointCustomUse.Properties.Appearance.Options.UseBackColor = true;
			this.chbPointCustomUse.Properties.Caption = resources.GetString("chbPointCustomUse.Properties.Caption");
			this.chbPointCustomUse.CheckedChanged += new System.EventHandler(this.chbPointCustomUse_CheckedChanged);
			// 
			// sePointSymbolSizeM
			// 
			resources.ApplyResources(this.sePointSymbolSizeM, "sePointSymbolSizeM");
			this.sePointSymbolSizeM.Name = "sePointSymbolSizeM";
			this.sePointSymbolSizeM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// rbPointSymbolSizeM
			// 
			resources.ApplyResources(this.rbPointSymbolSizeM, "rbPointSymbolSizeM");
			this.rbPointSymbolSizeM.Name = "rbPointSymbolSizeM";
			this.rbPointSymbolSizeM.Properties.AutoWidth = true;
			this.rbPointSymbolSizeM.Properties.Caption = resources.GetString("rbPointSymbolSizeM.Properties.Caption");
			this.rbPointSymbolSizeM.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbPointSymbolSizeM.Properties.RadioGroupIndex = 51;
			this.rbPointSymbolSizeM.TabStop = false;
			this.rbPointSymbolSizeM.CheckedChanged += new System.EventHandler(this.rbPointSymbolSizePx_CheckedChanged);
			// 
			// rbPointSymbolSizePx
			// 
			resources.ApplyResources(this.rbPointSymbolSizePx, "rbPointSymbolSizePx");
			this.rbPointSymbolSizePx.Name = "rbPointSymbolSizePx";
			this.rbPointSymbolSizePx.Properties.Caption = resources.GetString("rbPointSymbolSizePx.Properties.Caption");
			this.rbPointSymbolSizePx.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbPointSymbolSizePx.Properties.RadioGroupIndex = 51;
			this.rbPointSymbolSizePx.CheckedChanged += new System.EventHandler(this.rbPointSymbolSizePx_CheckedChanged);
			// 
			// rbPointSymbolPre
			// 
			resources.ApplyResources(this.rbPointSymbolPre, "rbPointSymbolPre");
			this.rbPointSymbolPre.Name = "rbPointSymbolPre";
			this.rbPointSymbolPre.Properties.Caption = resources.GetString("rbPointSymbolPre.Properties.Caption");
			this.rbPointSymbolPre.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbPointSymbolPre.Properties.RadioGroupIndex = 50;
			this.rbPointSymbolPre.TabStop = false;
			this.rbPointSymbolPre.CheckedChanged += new System.EventHandler(this.rbPointSymbolNo_CheckedChanged);
			// 
			// rbPointSymbolNo
			// 
			resources.ApplyResources(this.rbPointSymbolNo, "rbPointSymbolNo");
			this.rbPointSymbolNo.Name = "rbPointSymbolNo";
			this.rbPointSymbolNo.Properties.Caption = resources.GetString("rbPointSymbolNo.Properties.Caption");
			this.rbPointSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbPointSymbolNo.Properties.RadioGroupIndex = 50;
			this.rbPointSymbolNo.CheckedChanged += new System.EventHandler(this.rbPointSymbolNo_CheckedChanged);
			// 
			// icbPointSymbol
			// 
			resources.ApplyResources(this.icbPointSymbol, "icbPointSymbol");
			this.icbPointSymbol.Name = "icbPointSymbol";
			this.icbPointSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbPointSymbol.Properties.Buttons"))))});
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// spPointRotation
			// 
			resources.ApplyResources(this.spPointRotation, "spPointRotation");
			this.spPointRotation.Name = "spPointRotation";
			this.spPointRotation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spPointRotation.Properties.Increment = new decimal(new int[] {
				10,
				0,
				0,
				0});
			this.spPointRotation.Properties.IsFloatValue = false;
			this.spPointRotation.Properties.Mask.EditMask = resources.GetString("spPointRotation.Properties.Mask.EditMask");
			this.spPointRotation.Properties.MaxValue = new decimal(new int[] {
				360,
				0,
				0,
				0});
			// 
			// rbPointSymbolSizeAbsM
			// 
			resources.ApplyResources(this.rbPointSymbolSizeAbsM, "rbPointSymbolSizeAbsM");
			this.rbPointSymbolSizeAbsM.Name = "rbPointSymbolSizeAbsM";
			this.rbPointSymbolSizeAbsM.Properties.AutoWidth = true;
			this.rbPointSymbolSizeAbsM.Properties.Caption = resources.GetString("rbPointSymbolSizeAbsM.Properties.Caption");
			this.rbPointSymbolSizeAbsM.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbPointSymbolSizeAbsM.Properties.RadioGroupIndex = 51;
			this.rbPointSymbolSizeAbsM.TabStop = false;
			this.rbPointSymbolSizeAbsM.CheckedChanged += new System.EventHandler(this.rbPointSymbolSizePx_CheckedChanged);
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// sePointSymbolPxSize
			// 
			resources.ApplyResources(this.sePointSymbolPxSize, "sePointSymbolPxSize");
			this.sePointSymbolPxSize.Name = "sePointSymbolPxSize";
			this.sePointSymbolPxSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// navBarGroup1
			// 
			resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
			this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
			this.navBarGroup1.GroupClientHeight = 1;
			this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup1.Name = "navBarGroup1";
			// 
			// nbarPen
			// 
			resources.ApplyResources(this.nbarPen, "nbarPen");
			this.nbarPen.ControlContainer = this.navBarGroupControlContainer2;
			this.nbarPen.GroupClientHeight = 1;
			this.nbarPen.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.nbarPen.Name = "nbarPen";
			// 
			// nbarBrush
			// 
			resources.ApplyResources(this.nbarBrush, "nbarBrush");
			this.nbarBrush.ControlContainer = this.navBarGroupControlContainer3;
			this.nbarBrush.GroupClientHeight = 1;
			this.nbarBrush.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.nbarBrush.Name = "nbarBrush";
			// 
			// navBarPoint
			// 
			resources.ApplyResources(this.navBarPoint, "navBarPoint");
			this.navBarPoint.ControlContainer = this.navBarGroupControlContainer4;
			this.navBarPoint.GroupClientHeight = 1;
			this.navBarPoint.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarPoint.Name = "navBarPoint";
			// 
			// seSymbolSizeM
			// 
			resources.ApplyResources(this.seSymbolSizeM, "seSymbolSizeM");
			this.seSymbolSizeM.Name = "seSymbolSizeM";
			this.seSymbolSizeM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// rbSymbolSizeM
			// 
			resources.ApplyResources(this.rbSymbolSizeM, "rbSymbolSizeM");
			this.rbSymbolSizeM.Name = "rbSymbolSizeM";
			this.rbSymbolSizeM.Properties.AutoWidth = true;
			this.rbSymbolSizeM.Properties.Caption = resources.GetString("rbSymbolSizeM.Properties.Caption");
			this.rbSymbolSizeM.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSymbolSizeM.Properties.RadioGroupIndex = 1;
			this.rbSymbolSizeM.TabStop = false;
			// 
			// rbSymbolSizePx
			// 
			resources.ApplyResources(this.rbSymbolSizePx, "rbSymbolSizePx");
			this.rbSymbolSizePx.Name = "rbSymbolSizePx";
			this.rbSymbolSizePx.Properties.Caption = resources.GetString("rbSymbolSizePx.Properties.Caption");
			this.rbSymbolSizePx.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSymbolSizePx.Properties.RadioGroupIndex = 1;
			// 
			// rbSymbolPre
			// 
			resources.ApplyResources(this.rbSymbolPre, "rbSymbolPre");
			this.rbSymbolPre.Name = "rbSymbolPre";
			this.rbSymbolPre.Properties.Caption = resources.GetString("rbSymbolPre.Properties.Caption");
			this.rbSymbolPre.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSymbolPre.Properties.RadioGroupIndex = 0;
			this.rbSymbolPre.TabStop = false;
			// 
			// rbSymbolNo
			// 
			resources.ApplyResources(this.rbSymbolNo, "rbSymbolNo");
			this.rbSymbolNo.Name = "rbSymbolNo";
			this.rbSymbolNo.Properties.Caption = resources.GetString("rbSymbolNo.Properties.Caption");
			this.rbSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSymbolNo.Properties.RadioGroupIndex = 0;
			// 
			// icbSymbol
			// 
			resources.ApplyResources(this.icbSymbol, "icbSymbol");
			this.icbSymbol.Name = "icbSymbol";
			this.icbSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSymbol.Properties.Buttons"))))});
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// spRotation
			// 
			resources.ApplyResources(this.spRotation, "spRotation");
			this.spRotation.Name = "spRotation";
			this.spRotation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spRotation.Properties.Increment = new decimal(new int[] {
				10,
				0,
				0,
				0});
			this.spRotation.Properties.IsFloatValue = false;
			this.spRotation.Properties.Mask.EditMask = resources.GetString("spRotation.Properties.Mask.EditMask");
			this.spRotation.Properties.MaxValue = new decimal(new int[] {
				360,
				0,
				0,
				0});
			// 
			// btnImportSymbol
			// 
			resources.ApplyResources(this.btnImportSymbol, "btnImportSymbol");
			this.btnImportSymbol.Name = "btnImportSymbol";
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// seSymbolPxSize
			// 
			resources.ApplyResources(this.seSymbolPxSize, "seSymbolPxSize");
			this.seSymbolPxSize.Name = "seSymbolPxSize";
			this.seSymbolPxSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// rbSymbolSizeAbsM
			// 
			resources.ApplyResources(this.rbSymbolSizeAbsM, "rbSymbolSizeAbsM");
			this.rbSymbolSizeAbsM.Name = "rbSymbolSizeAbsM";
			this.rbSymbolSizeAbsM.Properties.AutoWidth = true;
			this.rbSymbolSizeAbsM.Properties.Caption = resources.GetString("rbSymbolSizeAbsM.Properties.Caption");
			this.rbSymbolSizeAbsM.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSymbolSizeAbsM.Properties.RadioGroupIndex = 1;
			this.rbSymbolSizeAbsM.TabStop = false;
			// 
			// PropertyList
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "PropertyList";
			((System.ComponentModel.ISupportInitialize)(this.vgrdProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rspCoordinatesEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repItemFloatEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repItemDecimalEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repItemComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ilList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbItems.Properties)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
			this.navBarControl1.ResumeLayout(false);
			this.navBarGroupControlContainer5.ResumeLayout(false);
			this.navBarGroupControlContainer5.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbTextBorderShadow.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbTextBorder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seTextOffsetY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbTextFromAttribute.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbTextCustomUse.Properties)).EndInit();
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnTextFont.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbTextStatic.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbTextOnlyText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seTextOffsetX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elText.Properties)).EndInit();
			this.navBarGroupControlContainer1.ResumeLayout(false);
			this.navBarGroupControlContainer2.ResumeLayout(false);
			this.navBarGroupControlContainer2.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbPenCustomUse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbOutlineSymbolSpec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOutlineStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbOutlineSymbol.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ilSymbols)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbOutlineSymbolNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOutlineCapStart.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOutlineCapEnd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOutlineJoin.Properties)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chbPenBitmapWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sePenBitmapWidth.Properties)).EndInit();
			this.navBarGroupControlContainer3.ResumeLayout(false);
			this.navBarGroupControlContainer3.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rbBrushSymbolStat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbBrushSymbolPre.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbBrushImage.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbBrushStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbBrushCustomUse.Properties)).EndInit();
			this.navBarGroupControlContainer4.ResumeLayout(false);
			this.navBarGroupControlContainer4.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chbPointCustomUse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sePointSymbolSizeM.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolSizeM.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolSizePx.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolPre.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbPointSymbol.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spPointRotation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolSizeAbsM.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sePointSymbolPxSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seSymbolSizeM.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolSizeM.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolSizePx.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolPre.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbSymbol.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spRotation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seSymbolPxSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolSizeAbsM.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
