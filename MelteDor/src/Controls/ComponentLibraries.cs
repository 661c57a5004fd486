using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using GisRenderer.Renderer;
using VectorCanvas;
using GisRenderer;
using VectorData.Geometry;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using VectorData.Libraries;
using DataProvider;
using MelteDor.Tools;
using VectorData;
using DataProvider.Features;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using MelteDor.Forms.Dlgs;
using DevExpress.Utils;
using MelteDor.Properties;
using DevExpress.XtraEditors;

namespace MelteDor.Controls
{
    /// <summary>
    /// Zobrazuje okno s knihovnami symolů
    /// </summary>
    public partial class ComponentLibraries : UserControl
    {
        /// <summary>
        /// Událost, která se vyvolá před otevřením souboru, a která umožňuje znovu načíst data 
        /// </summary>
        public event EventHandler<LayerHolder.FileOpenEventArgs> BeforeFileOpen;

        private VectorCanvas.VectorCanvas m_mapCanvas;

        public ComponentLibraries()
        {
            InitializeComponent();

            // InitializeComponent must run first, because the buttons are created there. In
            // read-only mode the editing buttons are hidden here.
            rbtnFormat.Visibility = ProgramCore.This.IsEditable  ? BarItemVisibility.Always : BarItemVisibility.Never;
            rbtnSaveMenu.Visibility = ProgramCore.This.IsEditable ? BarItemVisibility.Always : BarItemVisibility.Never;
            rbtnSave.Visibility = ProgramCore.This.IsEditable ? BarItemVisibility.Always : BarItemVisibility.Never;
            rbtnNew.Visibility = ProgramCore.This.IsEditable ? BarItemVisibility.Always : BarItemVisibility.Never;
            if (!ProgramCore.This.IsEditable)
            {
                // In read-only mode the save, new and item buttons are removed, along with the
                // whole item bar. The context menus are blocked separately in their Opening
                // handlers.
                BarTools.RemoveButton(barManager1, rbtnSaveMenu);
                BarTools.RemoveButton(barManager1, rbtnSave);
                BarTools.RemoveButton(barManager1, rbtnNew);
                BarTools.RemoveBar(barManager1, barItems);
            }
        }

        /// <summary>
        /// Projekt
        /// </summary>
        public Project.Project Project
        {
            // Project must be set before opening, adding or saving a library as a new file. Only
            // SaveAll checks it for null.
            get;
            set;
        }

        /// <summary>
        /// Inicializuj Map canvas, když je voláno, tak načti knihovny z Mapy a přidej k nim handlery
        /// </summary>
        public VectorCanvas.VectorCanvas MapCanvas
        {
            get
            {
                return m_mapCanvas;
            }
            set
            {
                // The field is set before the handlers are attached, because the Map property
                // reads through it. When the value is null, no handlers are added and the list is
                // left as it was.
                this.m_mapCanvas = value;

                if (m_mapCanvas != null)
                {
                    Map.LibraryAdded += Map_LibraryAdded;
                    Map.LibraryRemoved += Map_LibraryRemoved;
                    Map.LibraryUpdated += Map_LibraryUpdated;
                    Map.LibraryComponentAdded += Map_LibraryComponentAdded;
                    Map.LibraryComponentRemoved += Map_LibraryComponentRemoved;
                    Map.LibraryComponentUpdated += Map_LibraryComponentUpdated;

                    RefreshLibraryList();
                }
            }
        }

        /// <summary>
        /// Aktualizuj seznam komponent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Map_LibraryComponentUpdated(object sender, Library.ComponentEventArgs e)
        {
            // The tree shows one library at a time, so changes in any other library are ignored.
            // The group and definition are passed so the changed symbol gets focus again.
            if (GetSelectedLibrary() == e.Library)
            {
                RefreshComponentList(e.LibraryGroup, e.Definition);
            }
        }

        /// <summary>
        /// Aktualizuj seznam komponent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Map_LibraryComponentRemoved(object sender, Library.ComponentEventArgs e)
        {
            // After a removal the tree is rebuilt without a node to refocus.
            if (GetSelectedLibrary() == e.Library)
            {
                RefreshComponentList();
            }
        }

        /// <summary>
        /// Aktualizuj seznam komponent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Map_LibraryComponentAdded(object sender, Library.ComponentEventArgs e)
        {
            if (GetSelectedLibrary() == e.Library)
            {
                RefreshComponentList(e.LibraryGroup, e.Definition);
            }
        }

        /// <summary>
        /// Mapa
        /// </summary>
        private Map Map
        {
            // Reading this property needs MapCanvas to be set; every handler and action that uses
            // Map assumes it is.
            get { return m_mapCanvas.Map; }
        }

        /// <summary>
        /// Aktualizuj seznam knihoven
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Map_LibraryUpdated(object sender, Map.LibraryEventArgs e)
        {
            // The list of libraries is unchanged, so a redraw is enough. The wrapper reads Name
            // and Dirty live, which updates the " *" marker.
            grdLibraries.RefreshDataSource();
        }

        /// <summary>
        /// Aktualizuj seznam knihoven
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Map_LibraryRemoved(object sender, Map.LibraryEventArgs e)
        {
            RefreshLibraryList();
        }

        /// <summary>
        /// Aktualizuj seznam knihoven
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Map_LibraryAdded(object sender, Map.LibraryEventArgs e)
        {
            RefreshLibraryList(e.Library);
        }

        /// <summary>
        /// Načtení seznamu knihoven
        /// </summary>
        private void RefreshLibraryList()
        {
            RefreshLibraryList(null);
        }

        /// <summary>
        /// Načtení seznamu knihoven
        /// </summary>
        private void RefreshLibraryList(Library libraryToSelect)
        {
            // New wrappers are built each time, in the same order as Map.Libraries.
            IList<LibraryDataWrapper> data = new List<LibraryDataWrapper>();
            foreach (Library aLib in Map.Libraries)
            {
                data.Add(new LibraryDataWrapper(aLib));
            }
            grdLibraries.DataSource = data;
        }

        /// <summary>
        /// Změna výběru v řádku - refresh
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grvLibraries_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Switching libraries rebuilds the tree with no node to refocus.
            RefreshComponentList(null, null);
        }

        /// <summary>
        /// Načtení seznamu s obsahem
        /// </summary>
        private void RefreshComponentList()
        {
            RefreshComponentList(null, null);
        }

        /// <summary>
        /// Načtení seznamu s obsahem
        /// </summary>
        private void RefreshComponentList(LibraryGroup group, ComponentGeometryDefinition component)
        {
            tvComponents.SuspendLayout();

            // Ulož vyexpandované uzly, abych je mohl i po aktualizaci expandovat
            IList<LibraryGroup> listOfExpanded = new List<LibraryGroup>();
            foreach(DevExpress.XtraTreeList.Nodes.TreeListNode node in GetAllNodes())
            {
                if(node.Expanded && node.Tag is LibraryGroup)
                {
                    listOfExpanded.Add(node.Tag as LibraryGroup );
                }
            }

            tvComponents.Nodes.Clear();

            Library lib = GetSelectedLibrary();
            if (lib == null)
            {
                // Layout was suspended above, so this early exit must resume it too.
                tvComponents.ResumeLayout();
                return;
            }

            // The root group itself gets no node; its subgroups and symbols become top-level
            // nodes.
            AddNodesForGroup(lib.RootGroup, null, listOfExpanded);

            // Zvolit uzel
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in GetAllNodes())
            {
                // A group is focused only when no component is requested. A component is matched
                // by reference. When both arguments are null, no node is focused here.
                if (node.Tag as LibraryGroup == group && component == null && group != null)
                {
                    tvComponents.FocusedNode = node;
                    break;
                }
                else if (node.Tag as ComponentGeometryDefinition == component && component != null)
                {
                    tvComponents.FocusedNode = node;
                    break;
                }
            }
            tvComponents.ResumeLayout();
        }

        /// <summary>
        /// Vrátí všechny uzly v seznamu
        /// </summary>
        /// <returns></returns>
        private IList<DevExpress.XtraTreeList.Nodes.TreeListNode> GetAllNodes()
        {
            IList<DevExpress.XtraTreeList.Nodes.TreeListNode> list = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
            // Nodes are collected depth first, with each parent listed before its own children.
            GetAllNodesInner(list, tvComponents.Nodes);
            return list;
        }

        /// <summary>
        /// Vrátí všechny uzly v seznamu
        /// </summary>
        /// <returns></returns>
        private void GetAllNodesInner(IList<DevExpress.XtraTreeList.Nodes.TreeListNode> list, DevExpress.XtraTreeList.Nodes.TreeListNodes nodes)
        {
            foreach(DevExpress.XtraTreeList.Nodes.TreeListNode node in nodes)
            {
                list.Add(node);
                // Recursion goes as deep as the group nesting.
                GetAllNodesInner(list, node.Nodes);
            }
        }

        /// <summary>
        /// Přidej nodes do stromOvé struktiury
        /// </summary>
        /// <param name="group"></param>
        private void AddNodesForGroup(LibraryGroup group, DevExpress.XtraTreeList.Nodes.TreeListNode parentNode, IList<LibraryGroup> expandedList)
        {
            foreach (LibraryGroup subGroup in group.GroupList)
            {
                // Each node holds its name and preview column values, with null preview for
                // groups. Its Tag holds the LibraryGroup or ComponentGeometryDefinition, and the
                // rest of this class checks that Tag by type.
                DevExpress.XtraTreeList.Nodes.TreeListNode newNode = tvComponents.AppendNode(new object[] { subGroup.Name, null }, parentNode, subGroup);
                AddNodesForGroup(subGroup, newNode, expandedList);
                // Expansion is restored only after the node's children have been appended. Within
                // each level, groups come before symbols.
                newNode.Expanded = expandedList.Contains(subGroup);
            }
            foreach (ComponentGeometryDefinition component in group.ComponentList)
            {
                tvComponents.AppendNode(new object[] { component.Name, component.Image }, parentNode, component);
            }
        }

        /// <summary>
        /// Vrací označenou knihovnu
        /// </summary>
        /// <returns></returns>
        private Library GetSelectedLibrary()
        {
            // When no row has focus, GetRow gives nothing and the cast yields null. Callers treat
            // null as "no library selected".
            LibraryDataWrapper wraper = grvLibraries.GetRow(grvLibraries.FocusedRowHandle) as LibraryDataWrapper;
            if (wraper != null)
            {
                return wraper.Library;
            }
            return null;
        }

        /// <summary>
        /// Editace knihovny
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnFormat_ItemClick(object sender, ItemClickEventArgs e)
        {
            ActionEditLibrary();
        }

        /// <summary>
        /// Editace knihovny
        /// </summary>
        private void ActionEditLibrary()
        {
            Library lib = GetSelectedLibrary();
            if (lib != null)
            {
                using (FLibrary frm = new FLibrary())
                {
                    frm.Init(lib);
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        grdLibraries.RefreshDataSource();
                    }
                }
            }
        }

        /// <summary>
        /// Nová knihovna
        /// </summary>
        private void ActionNewLibrary()
        {
            using (FLibrary frm = new FLibrary())
            {
                frm.Init(null);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.Project.Map.Libraries.Add(frm.Library);
                }
            }
        }

        /// <summary>
        /// Nová knihovna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            ActionNewLibrary();
        }

        /// <summary>
        /// Protože občas chci nějakou věc spustit před otevřením dialogu, tak je tady funkce, která je upavena
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private string PrepareFileForOpening(string file)
        {
            // This returns null when a subscriber cancels. A subscriber may replace the path
            // through Files[0], and only that first entry is read back. With no subscriber, the
            // path is returned unchanged.
            if (BeforeFileOpen != null)
            {
                LayerHolder.FileOpenEventArgs args = new LayerHolder.FileOpenEventArgs(new string[] { file });
                BeforeFileOpen(this, args);

                if (args.Cancel) return null;

                return args.Files[0];
            }
            return file;
        }

        /// <summary>
        /// Otevření knihovny / souboru
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            ActionOpenLibrary();
        }

        /// <summary>
        /// Otevření knihovny / souboru
        /// </summary>
        private void ActionOpenLibrary()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.CheckFileExists = true;
                dlg.Filter = "Evsanex Component Library (*.gcl)|*.gcl";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    string file = PrepareFileForOpening(dlg.FileName);
                    // A null or empty result means the open was cancelled by a BeforeFileOpen
                    // subscriber.
                    if (!string.IsNullOrEmpty(file))
                    {
                        Library lib = FactoryLayer.This.LoadGdfLibrary(file, Project.Map);
                        // A null library means loading did not produce a library. In that case
                        // nothing is added and the project stays as it was.
                        if (lib != null)
                        {
                            Project.Map.Libraries.Add(lib);
                            // The project is marked dirty because its list of libraries changed.
                            Project.Dirty = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Smaž knihovnu
        /// </summary>
        private void ActionDeleteLibrary()
        {
            Library lib = GetSelectedLibrary();
            if (lib != null)
            {
                // The library is only taken out of the map's list. Nothing is saved first, and its
                // file is left as it is.
                Map.Libraries.Remove(lib);
            }
        }

        /// <summary>
        /// Smaž definici čeho člena
        /// </summary>
        private void ActionItemDelete()
        {
            if (tvComponents.FocusedNode != null)
            {
                Library lib = GetSelectedLibrary();
                // The root group has no node in the tree, so every group found here has a parent
                // group to be removed from.
                if (tvComponents.FocusedNode.Tag is LibraryGroup)
                {
                    LibraryGroup group = tvComponents.FocusedNode.Tag as LibraryGroup;
                    group.ParentGroup.GroupList.Remove(group);

                }
                else if (tvComponents.FocusedNode.Tag is ComponentGeometryDefinition)
                {
                    ComponentGeometryDefinition cg = tvComponents.FocusedNode.Tag as ComponentGeometryDefinition;
                    cg.LibraryGroup.ComponentList.Remove(cg);
                }
            }
        }

        /// <summary>
        /// Smaž definici čeho člena
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnItemDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            ActionItemDelete();
        }

        /// <summary>
        /// Smaž knihovnu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnLibraryRemove_ItemClick(object sender, ItemClickEventArgs e)
        {
            ActionDeleteLibrary();
        }

        /// <summary>
        /// Ulož všechny knihovny
        /// </summary>
        public void SaveAll()
        {
            // Without a project or map, this does nothing. Every dirty library without a file
            // opens its own Save As dialog.
            if (Project != null && Project.Map != null)
            {
                foreach (Library aLib in Project.Map.Libraries)
                {
                    SaveLibrary(aLib);
                }
            }
        }

        /// <summary>
        /// Ulož aktuální knihovnu
        /// </summary>
        private void SaveLibrary()
        {
            Library lib = GetSelectedLibrary();
            if (lib != null)
            {
                SaveLibrary(lib);
            }
        }

        /// <summary>
        /// Ulož
        /// </summary>
        /// <param name="library"></param>
        private void SaveLibrary(Library library)
        {
            // Clean libraries are skipped. A library that has never been saved goes through Save
            // As, and cancelling that dialog leaves it dirty.
            if (library.Dirty)
            {
                if (string.IsNullOrEmpty(library.DataSource))
                {
                    SaveLibraryAs(library);
                }
                else
                {
                    SaveDataSource(library, library.DataSource);
                }
            }
        }

        /// <summary>
        /// Uloží do souboru pod novým jménem
        /// </summary>
        private string SaveGetSelectFile()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Evsanex Component Library (*.gcl)|*.gcl";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    return dlg.FileName;
                }
            }
            return null;
        }

        /// <summary>
        /// Ulož
        /// </summary>
        /// <param name="library"></param>
        /// <param name="file"></param>
        void SaveDataSource(Library library, string file)
        {
            // An empty path saves nothing and leaves DataSource and Dirty unchanged.
            if (!string.IsNullOrEmpty(file))
            {
                DataProviderGdf.GdfComponentLibrary provider = new DataProviderGdf.GdfComponentLibrary();
                provider.Save(Project.Map, library, file);
                // The new path and the clean flag are recorded only after Save returns. If Save
                // throws, both stay as they were.
                library.DataSource = file;
                library.Dirty = false;
            }
        }

        /// <summary>
        /// Uloží do souboru pod novým jménem
        /// </summary>
        /// <param name="library"></param>
        private void SaveLibraryAs(Library library)
        {
            string file = SaveGetSelectFile();
            if (!string.IsNullOrEmpty(file))
            {
                SaveDataSource(library, file);
                // The project is marked dirty because the library's DataSource now points to the
                // chosen file.
                Project.Dirty = true;
            }
        }

        /// <summary>
        /// Ulož změny v aktuální knihovně
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnSaveSelected2_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveLibrary();
        }

        /// <summary>
        /// Ulož aktuální knihovnu do odděleného souboru
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnSaveSelectedAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            Library lib = GetSelectedLibrary();
            if (lib != null)
                SaveLibraryAs(lib);
        }

        /// <summary>
        /// Ulož všechny knihovny
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveAll();
        }

        /// <summary>
        /// Přidj člena knihovny
        /// </summary>
        private void ActionItemAdd()
        {
            // Jen pokud je vybrán nějaký symbol. Pak se připraví a přidá do knihovny
            if (MapCanvas.Map.SelectedLayer != null && MapCanvas.Map.SelectedLayer.Editable && MapCanvas.Selection.Count > 0)
            {
                using (FLibraryComponent frm = new FLibraryComponent())
                {
                    // A null definition opens the dialog for a new symbol. The library and group
                    // that currently have focus are passed in, and either may be null.
                    frm.Init(Project, null, GetSelectedLibrary(), GetSelectedGroup());
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Musím si to schovat do pomocné definice coby geometrie a ne layeru, protože pokud je to geometrie, tak není fixovaná a může se deformovat
                        ComponentGeometryDefinition newComponent = new ComponentGeometryDefinition();
                        newComponent.Name = frm.GroupName;
                        foreach (IFeatureDataRow fdr in MapCanvas.Selection.DataProvider.GetFeatures())
                        {
                            newComponent.AddGeometry(fdr.Geometry.CloneInner());
                        }
                        // Normalizeuj geometri
                        newComponent.Normalize();
                        // Setřiď podle z-indexu
                        newComponent.SortByZIndex();

                        // Vykresli obrázek
                        Image img = new Bitmap(64, 64);
                        using (XGeometryGroup group = new XGeometryGroup())
                        {
                            group.GroupDefinition = newComponent;
                            // The group is anchored at the origin, and the viewport below is also
                            // set with 0, 0.
                            group.GroupCenter = new XCoordinate(0, 0, 0);

                            // The box is taken after Normalize and SortByZIndex, so the preview
                            // scale follows the normalized geometry and not the original map
                            // coordinates.
                            XBox bb = group.GetBoundingBox();
                            // A separate Map is used only for its viewport and size, so drawing
                            // the preview never changes the canvas map's own view.
                            Map map = new Map();
                            // +- 1 px
                            map.Spatial.SetViewPort(0, 0, Math.Max(bb.Width, bb.Height) / (((double)(img.Width - 2))));
                            map.Size = new Size(img.Width, img.Height);

                            using (Graphics g = Graphics.FromImage(img))
                            {
                                // The preview is drawn with the layer the selection was taken
                                // from, which the check above requires to be non-null.
                                GeometryRenderer.This.Draw(map, null, group, g, map.Spatial, MapCanvas.Map.SelectedLayer);
                            }
                        }
                        // Pak mu nastav náhled				
                        newComponent.Image = img;
                        
                        // A null group from the dialog means the symbol goes into the root group
                        // of the library chosen in the dialog.
                        if (frm.LibraryGroup == null)
                        {
                            // Přidej na root úroveň
                            frm.Library.RootGroup.ComponentList.Add(newComponent);
                        }
                        else
                        {
                            frm.LibraryGroup.ComponentList.Add(newComponent);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Přidj člena knihovny
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnItemAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            ActionItemAdd();
        }

        /// <summary>
        /// Update člena knihovny (pouze jméno)
        /// </summary>
        private void ActionItemEdit()
        {
            if (tvComponents.FocusedNode != null)
            {
                if (tvComponents.FocusedNode.Tag is LibraryGroup)
                {
                    LibraryGroup group = tvComponents.FocusedNode.Tag as LibraryGroup;

                    using (FLibraryGroup frm = new FLibraryGroup())
                    {
                        frm.Init(Project, null, null, group);
                        // The dialog result is not checked here. Any change to the group is left
                        // to the dialog.
                        frm.ShowDialog(this);
                    }
                }
                else if (tvComponents.FocusedNode.Tag is ComponentGeometryDefinition)
                {
                    ComponentGeometryDefinition definition = tvComponents.FocusedNode.Tag as ComponentGeometryDefinition;
                    using (FLibraryComponent frm = new FLibraryComponent())
                    {
                        // Nemůže se přesouvat napříč knihovanmi
                        frm.Init(Project, definition, null, null);
                        if (frm.ShowDialog(this) == DialogResult.OK)
                        {
                            // The name is assigned before the move or update, so the list
                            // operation already carries the new name.
                            definition.Name = frm.GroupName;
                            // Update jen pokud je to jiný LibraryGroup
                            if (frm.LibraryGroup != definition.LibraryGroup)
                            {
                                definition.LibraryGroup.ComponentList.Move(definition, frm.LibraryGroup);
                            }
                            else
                            {
                                definition.LibraryGroup.ComponentList.Update(definition);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update člena knihovny (pouze jméno)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnItemUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            ActionItemEdit();
        }


        /// <summary>
        /// Nový group
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnItemNewGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            ActionItemNewGroup();
        }

        /// <summary>
        /// Nový group
        /// </summary>
        private void ActionItemNewGroup()
        {
            Library lib = GetSelectedLibrary();
            if (lib != null)
            {
                using (FLibraryGroup frm = new FLibraryGroup())
                {
                    // The new group's parent is the focused group, or the group holding the
                    // focused symbol. It is null when nothing has focus.
                    frm.Init(Project, lib, GetSelectedGroup(), null);
                    frm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Nastav ikonu podle toho co uzel obsahuje
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvComponents_GetSelectImage(object sender, DevExpress.XtraTreeList.GetSelectImageEventArgs e)
        {
            if (e.Node.Tag is LibraryGroup)
            {
                // These are indexes into ilImages: 0 is a closed group, 1 an expanded group and 2
                // a symbol.
                e.NodeImageIndex = e.Node.Expanded ? 1 : 0;
            }
            else
            {             
                e.NodeImageIndex = 2;
            }
        }

        /// <summary>
        /// Vrací označenou grupu
        /// </summary>
        /// <returns></returns>
        public LibraryGroup GetSelectedGroup()
        {
            if (tvComponents.FocusedNode != null && tvComponents.FocusedNode.Tag is LibraryGroup)
            {
                return (tvComponents.FocusedNode.Tag as LibraryGroup);
            }
            else if (tvComponents.FocusedNode != null && tvComponents.FocusedNode.Tag is ComponentGeometryDefinition)
            {
                // For a focused symbol, its containing group counts as the selected group.
                return (tvComponents.FocusedNode.Tag as ComponentGeometryDefinition).LibraryGroup;
            }
            return null;
        }

        /// <summary>
        /// Vrací označený symbol
        /// </summary>
        /// <returns></returns>
        public ComponentGeometryDefinition GetSelectedComponent()
        {
            if (tvComponents.FocusedNode != null && tvComponents.FocusedNode.Tag is ComponentGeometryDefinition)
            {
                return (tvComponents.FocusedNode.Tag as ComponentGeometryDefinition);
            }
            return null;
        }

        /// <summary>
        /// Změna výběru v seznamu komponent (nastav ho do mapy)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvComponents_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Focusing a group, or no node at all, sets the active group to null. This also fires
            // while the tree is being rebuilt.
            m_mapCanvas.ActiveGroup = GetSelectedComponent();
        }

        /// <summary>
        /// Nastav výšku uzlu podle toho co uzel obsahuje
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvComponents_CalcNodeHeight(object sender, DevExpress.XtraTreeList.CalcNodeHeightEventArgs e)
        {
            if (e.Node.Tag is LibraryGroup)
            {
                e.NodeHeight = 18;
            }
            else
            {             
                // 66 is the 64 px preview plus one pixel above and below it. Group rows have no
                // preview and use 18.
                e.NodeHeight = 66;
            }
        }

        /// <summary>
        /// Smaž knihovnu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuDelete_Click(object sender, EventArgs e)
        {
            ActionDeleteLibrary ();
        }


        /// <summary>
        /// Ulož aktuální knihovnu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmenuSave_Click(object sender, EventArgs e)
        {
            SaveLibrary();
        }

        /// <summary>
        /// Nová knihovna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmenuNew_Click(object sender, EventArgs e)
        {
            ActionNewLibrary();
        }

        /// <summary>
        /// Otevření knihovny / souboru
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmenuOpen_Click(object sender, EventArgs e)
        {
            ActionOpenLibrary();
        }

        /// <summary>
        /// Editace knihovny
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmenuEdit_Click(object sender, EventArgs e)
        {
            ActionEditLibrary();
        }

        /// <summary>
        /// Smaž definici čeho člena
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmenuItemDelete_Click(object sender, EventArgs e)
        {
            ActionItemDelete();
        }

        /// <summary>
        /// Přidj člena knihovny
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmenuItemNew_Click(object sender, EventArgs e)
        {
            ActionItemAdd();
        }

        /// <summary>
        /// Nový group
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmenuItemNewGroup_Click(object sender, EventArgs e)
        {
            ActionItemNewGroup();
        }

        /// <summary>
        /// Update člena knihovny (pouze jméno)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmenuItemEdit_Click(object sender, EventArgs e)
        {
            ActionItemEdit();
        }

        /// <summary>
        /// Speciální obsluha pro contextové menu nad stromOm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvComponents_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click moves focus to the node under the cursor before the context menu
                // opens, so the menu acts on that node. A click on empty space keeps the previous
                // focus.
                DevExpress.XtraTreeList.TreeListHitInfo hit = tvComponents.CalcHitInfo(new Point(e.X, e.Y));
                if (hit.Node != null)
                {
                    tvComponents.FocusedNode = hit.Node;
                }
            }
        }

        /// <summary>
        /// Nastav contextovému menu viditelnost
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenu_Opening(object sender, CancelEventArgs e)
        {
            // In read-only mode the menu never opens.
            if (!ProgramCore.This.IsEditable)
            {
                e.Cancel = true;
                return;
            }
            Library lib = GetSelectedLibrary();
            // Items that act on a library are enabled only while a library row has focus.
            cmenuSave.Enabled = (lib != null);
            cMenuDelete.Enabled = (lib != null);
            cmenuEdit.Enabled = (lib != null);
        }

        /// <summary>
        /// Nastav contextovému menu viditelnost
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuItem_Opening(object sender, CancelEventArgs e)
        {
            if (!ProgramCore.This.IsEditable)
            {
                e.Cancel = true;
                return;
            }            
            Library lib = GetSelectedLibrary();
            cmenuItemNew.Enabled = (lib != null);
            cmenuItemNewGroup.Enabled = (lib != null);
            // Edit and delete need a focused node. New symbol and new group need only a library.
            cmenuItemDelete.Enabled = (tvComponents.FocusedNode != null);
            cmenuItemEdit.Enabled =  (tvComponents.FocusedNode != null);
        }

        /// <summary>
        /// A class that wraps component definitions to allow data binding
        /// </summary>
        private class GroupDataWrapper
        {
            /// <summary>
            /// This wrapper exposes a definition's name and preview for data binding.
            /// </summary>
            public ComponentGeometryDefinition GroupDefinition { get; private set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="GroupDataWrapper"/> class.
            /// </summary>
            /// <param name="groupDefinition">The component definition.</param>
            public GroupDataWrapper(ComponentGeometryDefinition groupDefinition)
            {
                this.GroupDefinition = groupDefinition;
            }

            /// <summary>
            /// Gets the name.
            /// </summary>
            /// <value>The name.</value>
            public string Name
            {
                get { return this.GroupDefinition.Name; }
            }

            /// <summary>
            /// Gets the preview image.
            /// </summary>
            /// <value>The preview image.</value>
            public Image Image
            {
                get { return this.GroupDefinition.Image; }
            }
        }


        /// <summary>
        /// A class that wraps Library objects to allow data binding
        /// </summary>
        private class LibraryDataWrapper
        {
            /// <summary>
            /// This wrapper is bound to the grid. Name fills the single column and Description is
            /// used as the row preview text.
            /// </summary>
            public Library Library { get; private set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="LibraryDataWrapper"/> class.
            /// </summary>
            /// <param name="library">The library.</param>
            public LibraryDataWrapper(Library library)
            {
                this.Library = library;
            }

            /// <summary>
            /// Gets the name.
            /// </summary>
            /// <value>The name.</value>
            public string Name
            {
                // The " *" suffix marks a library with unsaved changes.
                get { return this.Library.Name + (Library.Dirty ? " *" : ""); }
            }

            /// <summary>
            /// Gets the description.
            /// </summary>
            /// <value>The description.</value>
            public string Description
            {
                get { return this.Library.Description; }
            }

            /// <summary>
            /// Gets the number of components.
            /// </summary>
            /// <value>The number of components.</value>
            public int NumberOfComponents
            {
                get { return 0; }
            }
        }

    }
}
