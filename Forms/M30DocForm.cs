/*
 * Edits one signboard document. A tree on the left lists advert packs and their adverts, a centred
 * view draws the selected pack, and a bottom panel stacks one editor per advert kind. Tree
 * selection, view clicks, toolbar buttons and menu commands all go through SelectNode, which sets
 * SelectedPackNode and ActiveEditor, points the view at the pack and loads the pack and advert
 * into that editor. Edits come back through editor events and document events, which update the
 * tree, the view tracker and the resource status. OnLoad restores the dock layout, fills the tree
 * and starts the client manager; closing stops it and saves the layout.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using MPlayer.Controls;
using MPlayer.Data;
using MPlayer.Drawing;
using MPlayer.Documents;
using MPlayer.Forms;
using MPlayer.Options;
using MPlayer.Panels;
using MPlayer.Properties;
using MPlayer.Interfaces;
using MPlayer.Interface;
using MPlayer.Typeref;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Node = DevComponents.AdvTree.Node;
using DocumentBarContainer = DevComponents.DotNetBar.DocumentBarContainer;
using DocumentBaseContainer = DevComponents.DotNetBar.DocumentBaseContainer;

#endregion Imports

namespace MPlayer.Forms
{
    /// <summary>
    /// Implements ISignboardMenu so the application's menu commands (new pack, add an advert of
    /// each kind, delete, clients, zoom) act on this document.
    /// </summary>
    public class M30DocForm : BaseDocForm, ISignboardMenu
    {
        #region Private fields

        /// <summary>
        /// This is one per-user layout file, shared by every document opened in this form.
        /// </summary>
        private readonly string configFile = Path.Combine(Application.LocalUserAppDataPath, "m30doc.xml");
        /// <summary>
        /// Each editor is created once in InitEditForm and stays in pdcAdvertEdit for the form's
        /// life. Selecting a node only changes which editor is in front.
        /// </summary>
        private AdvertPackEdit      edtAdtPack;
        private AdvertTextEdit      edtAdtText;
        /// <summary>
        /// Image and movie both use AdvertPRIRORIOEdit. The EditResourceType set in InitEditForm is
        /// all that tells them apart.
        /// </summary>
        private AdvertPRIRORIOEdit       edtAdtImage;
        private AdvertPRIRORIOEdit       edtAdtMovie;
        private AdvertDateEdit      edtAdtDate;
        private AdvertTempEdit      edtAdtTemp;
        private AdvertClockEdit     edtAdtClock;
        /// <summary>
        /// InitResource fills this in the same order as ClockBkgndArray. The list instance is
        /// handed to the clock editor and to every loaded advert, so it must be filled in place and
        /// never replaced.
        /// </summary>
        private List<PRIRORIODrawer>     ClockDrawers = new List<PRIRORIODrawer>();
        /// <summary>
        /// Nineteen embedded clock backgrounds, entries 000 to 018. Each becomes the drawer at the
        /// same index in ClockDrawers.
        /// </summary>
        private byte[][] ClockBkgndArray = new byte[][]
        {
            Resources.clock_bg_000, Resources.clock_bg_001, Resources.clock_bg_002, Resources.clock_bg_003,
            Resources.clock_bg_004, Resources.clock_bg_005, Resources.clock_bg_006, Resources.clock_bg_007,
            Resources.clock_bg_008, Resources.clock_bg_009, Resources.clock_bg_010, Resources.clock_bg_011,
            Resources.clock_bg_012, Resources.clock_bg_013, Resources.clock_bg_014, Resources.clock_bg_015,
            Resources.clock_bg_016, Resources.clock_bg_017, Resources.clock_bg_018
        };
        /// <summary>
        /// SelectNode puts this list on the selected pack before the pack's editor loads it.
        /// </summary>
        private List<PRIRORIODrawer>     BkgndDrawers = new List<PRIRORIODrawer>();
        /// <summary>
        /// Twenty-six embedded pack backgrounds, entries 00 to 25, matching BkgndDrawers index for
        /// index.
        /// </summary>
        private byte[][] BackgroundArray = new byte[][]
        {
            Resources.bkgnd_00, Resources.bkgnd_01, Resources.bkgnd_02, Resources.bkgnd_03, Resources.bkgnd_04,
            Resources.bkgnd_05, Resources.bkgnd_06, Resources.bkgnd_07, Resources.bkgnd_08, Resources.bkgnd_09,
            Resources.bkgnd_10, Resources.bkgnd_11, Resources.bkgnd_12, Resources.bkgnd_13, Resources.bkgnd_14,
            Resources.bkgnd_15, Resources.bkgnd_16, Resources.bkgnd_17, Resources.bkgnd_18, Resources.bkgnd_19,
            Resources.bkgnd_20, Resources.bkgnd_21, Resources.bkgnd_22, Resources.bkgnd_23, Resources.bkgnd_24,
            Resources.bkgnd_25
        };

        #endregion Private fields

        #region Public properties

        /// <summary>
        /// Editor for the current selection, or null. SelectNode sets it, and the view's tracker
        /// events forward rectangles to it.
        /// </summary>
        public BaseEditControl ActiveEditor { get; internal set; } = null;
        /// <summary>
        /// Pack of the current selection: the node itself when a pack is selected, or the parent
        /// when an advert is. CreateAdvert, AdvertCreated, delete, move and AdvertChanged all act
        /// on this pack.
        /// </summary>
        public AdvertPackNode SelectedPackNode { get; internal set; } = null;
        public AdvertNode SelectedNode { get; internal set; } = null;

        #region ClientManager

        /// <summary>
        /// Created and started in OnLoad and stopped in OnClosing. ShowClient passes it to the
        /// clients dialog.
        /// </summary>
        private ClientManager clientManager;

        public Client[] Clients => clientManager?.Clients;

        #endregion ClientManager

        #region ISignboardMenu

        /// <summary>
        /// Setting the zoom also re-centres the view with the same rule as the panel's SizeChanged
        /// handler, except that it uses a shift instead of division.
        /// </summary>
        public override double DocZoom
        {
            // Reports a zoom of 1 while there is no view.
            get => wndAdvertView?.Zoom ?? 1;
            set
            {
                if (wndAdvertView != null)
                {
                    wndAdvertView.Zoom = value;
                    // The shift binds looser than the subtraction, so this is (panel - view) >> 1,
                    // which centres the view. A 1038-wide panel and a 600-wide view give 219. When
                    // the view is wider than the panel the offset goes negative and rounds down,
                    // so -5 >> 1 is -3.
                    wndAdvertView.Left = pnlDockAdvertView.Width - wndAdvertView.Width >> 1;
                    wndAdvertView.Top  = pnlDockAdvertView.Height - wndAdvertView.Height >> 1;
                }
            }
        }

        #endregion ISignboardMenu

        #endregion Public properties

        #region Doc functions

        /// <summary>
        /// InitializeComponent must run first, because InitializeControls wires events on the
        /// controls it creates.
        /// </summary>
        public M30DocForm()
        {
            InitializeComponent();
            InitializeControls();
        }

        /// <summary>
        /// The signboard is made active globally before the document is wired in.
        /// </summary>
        public M30DocForm(PRIRORIODocument doc) : this()
        {
            Preference.Instance.ActiveSignboard = doc.Signboard;
            // The chained parameterless constructor has already built the view and editors, so
            // InitializeDoc can size the view and hook document events.
            InitializeDoc(doc);
        }

        /// <summary>
        /// Runs the setup only once per document. It reads Document without null checks, so the
        /// form must be built through the PRIRORIODocument constructor. The client manager exists only
        /// from here on, so Clients is null until load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!DocLoaded)
            {
                // The layout is restored before the tree is filled. If the document is empty,
                // RefreshAdvert creates a pack, and the handler InitializeDoc hooked is already in
                // place to receive it.
                loadLayout();
                RefreshAdvert();
                // Pushes the image and movie lists into their editors and sends a first status
                // built from the total and limit sizes.
                RefreshResource();

                clientManager = new ClientManager();
                clientManager.Run();

                DocLoaded = true;
            }
        }
        
        /// <summary>
        /// Stops the client manager before the dock layout is written. The layout file is rewritten
        /// every time the form closes.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            clientManager?.Stop();
            saveLayout();
        }

        /// <summary>
        /// Returns false when there is no document.
        /// </summary>
        public override bool Save() { return Document?.Save() ?? false; }

        /// <summary>
        /// Output goes to a "Server" subfolder or to one named after the signboard model. Nothing
        /// else is written if the resource export fails. Packs are numbered 0, 1, 2… in list order
        /// through the captured idx.
        /// </summary>
        public override bool Export(string dir, bool bServer = false, bool config = false)
        {
            // A signboard with model NONE has no output folder name, so nothing is exported.
            if (Document is null || Document.Signboard.Model == SIGNBOARD.NONE) return false;

            // The model's enum member name becomes the folder name through string interpolation,
            // and Path.Combine appends that folder to dir.
            dir = Path.Combine(dir, bServer ? @"Server": $@"{Document.Signboard.Model}");

            var result = Document?.ExportResources(dir) ?? false;

            if (result)
            {
                var idx = 0;

                // The board configuration is written only when config is true, and only after the
                // resources were exported.
                if (config) Document?.BoardConfig.Export(dir);
                Document?.AdvertItems?.ForEach(a => a.Export(dir, idx++, bServer));

                // result is already true here, so the outcome does not depend on the per-pack
                // exports.
                return result;
            }
            return false;
        }
        
        public override bool IsModify() { return Document?.IsModify ?? false; }

        #endregion Doc functions

        #region ISignboardMenu implementation

        /// <summary>
        /// Adds no tree node itself. Pack nodes are added only by RefreshAdvert and the
        /// AdvertPackCreated handler.
        /// </summary>
        public void NewAdvertPack() { Document.NewAdvertPack(Resources.NewAdvert); }

        /// <summary>
        /// Without a selected pack nothing is created.
        /// </summary>
        private void CreateAdvert(AdvertType type)
        {
            SelectedPackNode?.Document.NewAdvert(SelectedPackNode.AdvertPack, type);
        }
        
        /// <summary>
        /// Reset runs before the advert is created. Creating it raises AdvertCreated, which selects
        /// the new node and hands the advert to the active editor.
        /// </summary>
        public void AddText() 
        {
            edtAdtText.Reset();
            CreateAdvert(AdvertType.TEXT);
        }

        /// <summary>
        /// Unlike text, date, temperature and clock, the image and movie editors are not reset
        /// before the advert is created.
        /// </summary>
        public void AddImage() { CreateAdvert(AdvertType.IMAGE); }

        public void AddMovie() { CreateAdvert(AdvertType.MOVIE); }

        public void AddDate()
        {
            edtAdtDate.Reset();
            CreateAdvert(AdvertType.DATE);
        }

        public void AddTemp()
        {
            edtAdtTemp.Reset();
            CreateAdvert(AdvertType.TEMP);
        }

        public void AddClock()
        {
            edtAdtClock.Reset();
            CreateAdvert(AdvertType.CLOCK);
        }

        /// <summary>
        /// Takes the same path as the toolbar delete button.
        /// </summary>
        public void Delete() { AdvertNodeDel(wndAdvertPackTree.SelectedNode); }

        public void ShowClient()
        {
            // Modal and centred on this form. The using block disposes the dialog when it closes.
            using (Form frm = new ClientsForm(Document, clientManager))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
            }
        }

        #endregion ISignboardMenu implementation

        #region Init


        private void InitializeControls()
        {
            // Drawers are filled first. InitEditForm then hands the ClockDrawers list to the clock
            // editor.
            InitResource();
            InitAdvertCtrl();
            InitEditForm();

            pnlDockAdvert.DockContainerItem.Text         = Resources.BarAdvert;
            // The bitmap returned by MakeTransparentBitmap is tiled across the whole panel behind
            // the centred view.
            pnlDockAdvertView.Style.BackgroundImage      = MakeTransparentBitmap();
            pnlDockAdvertView.Style.BackgroundImagePosition = eBackgroundImagePosition.Tile;

            // Integer division keeps the view centred as the panel resizes. A 1038 by 706 panel
            // with a 600 by 400 view places it at 219, 153. A negative gap rounds toward zero
            // here, so -5 / 2 gives -2.
            pnlDockAdvertView.SizeChanged               += (s, e) =>
            {
                foreach (var ctrl in pnlDockAdvertView.Controls)
                {
                    if (ctrl is AdvertView view)
                    {
                        var size   = pnlDockAdvertView.Size;
                        view.Left = (size.Width  - view.Width ) / 2;
                        view.Top  = (size.Height - view.Height) / 2;
                    }
                }
            };
        }

        #region Resource

        /// <summary>
        /// One drawer is built per embedded array, in array order, so a position in ClockDrawers or
        /// BkgndDrawers matches the same position in its source array.
        /// </summary>
        private void InitResource()
        {
            foreach (var item in ClockBkgndArray)
            {
                var drawer = new PRIRORIODrawer();

                // Each binary is decoded at DocWidth by DocHeight as they stand during
                // construction, which is before InitializeDoc assigns the document.
                drawer.SetBinary(item, DocWidth, DocHeight);
                ClockDrawers.Add(drawer);
            }

            foreach (var item in BackgroundArray)
            {
                var drawer = new PRIRORIODrawer();

                drawer.SetBinary(item, DocWidth, DocHeight);
                BkgndDrawers.Add(drawer);
            }
        }

        #endregion Resource

        #region AdvertCtrl

        private void InitAdvertCtrl()
        {
            #region Buttons Event

            // All three buttons act on the tree's current selection.
            btnAdvertItemDel.Click  += (s, e) => { AdvertNodeDel(wndAdvertPackTree.SelectedNode); };
            btnAdvertItemDel.Tooltip = Resources.Doc_ToolTip_AdvertDelete;

            btnAdvertItemUp.Click   += (s, e) => { AdvertNodeUp(wndAdvertPackTree.SelectedNode); };
            btnAdvertItemDown.Click += (s, e) => { AdvertNodeDown(wndAdvertPackTree.SelectedNode); };

            #endregion Buttons Event

            // A selection change in the tree goes through SelectNode, which switches the editor
            // and the view.
            wndAdvertPackTree.SelectionChanged   += (s, e) => { SelectNode(wndAdvertPackTree.SelectedNode); };

            // Dragging the tracker in the view pushes the new rectangle into the active editor.
            // With no active editor the rectangle is dropped.
            wndAdvertView.OnTrackerChanged       += (s, e) => { ActiveEditor?.SetAdvertRect(e.Tracker); };
            // OnScreenClicked hit-tests the click against the selected pack's adverts.
            wndAdvertView.OnScreenClick          += (s, e) => { OnScreenClicked(e.Location); };
            wndAdvertView.Zoom                    = 1.0D;
        }

        #endregion AdvertCtrl

        #region EditForm

        /// <summary>
        /// All editors sit in pdcAdvertEdit, and SelectNode brings the active one to the front.
        /// Image and movie share AdvertPRIRORIOEdit, which EditResourceType tells apart, and only those
        /// two get resource events.
        /// </summary>
        private void InitEditForm()
        {
            // Hooks one editor to the form and adds it to the editor panel. Every editor gets the
            // change and background-visibility handlers.
            void advertEventHandler(BaseEditControl edt)
            {
                // Any edit goes to AdvertChanged, which syncs the view tracker, updates the pack
                // effect and marks the document modified.
                edt.AdvertChanged += (s, e) => { AdvertChanged(); };
                edt.BackgroundVisibleChanged += (s, e) =>
                {
                    // A negative Background skips the reselect. Otherwise reselecting the pack
                    // redraws the view with the new background state.
                    if (SelectedPackNode?.AdvertPack.Background >= 0)
                    {
                        SelectNode(SelectedPackNode);
                    }
                };

                if (edt is AdvertPRIRORIOEdit prirorioEdt)
                {
                    prirorioEdt.ResourceAdded   += (s, e) => { ResourceAdded(e.Item); };
                    prirorioEdt.ResourceRemoved += (s, e) => { ResourceRemoved(e.Item, e.Index); };
                }

                pdcAdvertEdit.Controls.Add(edt);
            }
                
            // Each assignment stores the editor in its field before the editor is wired, so the
            // fields and the panel hold the same instances.
            advertEventHandler(edtAdtPack   = new AdvertPackEdit());
            advertEventHandler(edtAdtText   = new AdvertTextEdit());
            advertEventHandler(edtAdtImage  = new AdvertPRIRORIOEdit {EditResourceType = ResourceType.IMAGE});
            advertEventHandler(edtAdtMovie  = new AdvertPRIRORIOEdit {EditResourceType = ResourceType.VIDEO});
            advertEventHandler(edtAdtDate   = new AdvertDateEdit());
            advertEventHandler(edtAdtTemp   = new AdvertTempEdit());
            // The clock editor and every clock advert use the same list instance.
            advertEventHandler(edtAdtClock  = new AdvertClockEdit {ClockDrawers = ClockDrawers});

            // The date editor switches between DATE and TIME, and the temperature editor between
            // TEMP and HUMI. The tree label and icon follow the switch.
            edtAdtDate.TypeChanged            += (s, e) => { OnTypeChange(e.SelectedAdvertType); };
            edtAdtTemp.TypeChanged            += (s, e) => { OnTypeChange(e.SelectedAdvertType); };
        }

        #endregion EditForm

        #region Document

        /// <summary>
        /// The view is at least 1x1 even when the document reports a zero size. DocLoaded is reset
        /// so that OnLoad fills the tree for this document.
        /// </summary>
        private void InitializeDoc(PRIRORIODocument doc)
        {
            DocLoaded             = false;
            Document              = doc;
            var          w        = Math.Max(DocWidth, 1);
            var          h        = Math.Max(DocHeight, 1);

            wndAdvertView.SetViewSize(w, h);
            Text                  = Document.Name;
           
            // These handlers keep the tree and the status in step with document changes for as
            // long as the form lives.
            Document.AdvertPackCreated += (s, e) => { AdvertPackCreated(e.AdvertPack); };
            Document.AdvertCreated     += (s, e) => { AdvertCreated(e.Advert); };
            Document.ResourceChanged   += (s, e) => { ResourceChanged(e.Status); };
        }

        #endregion Document
        
        #endregion Init

        #region Advert
        /// <summary>
        /// The pack node is appended at the root and becomes the tree selection.
        /// </summary>
        private void AdvertPackCreated(AdvertPack adtPack)
        {
            var advert =  new AdvertPackNode(Document, adtPack);

            wndAdvertPackTree.Nodes.Add(advert);
            wndAdvertPackTree.SelectedNode = advert;
        }

        /// <summary>
        /// The node is appended to whatever pack is selected when the event fires. The selection
        /// must not change between NewAdvert and this event.
        /// </summary>
        private void AdvertCreated(Advert advert)
        {
            // The new node becomes the tree selection, so the selected pack's editor and the view
            // move to it.
            var node = new AdvertNode(advert);

            SelectedPackNode?.Nodes.Add(node);
            wndAdvertPackTree.SelectedNode = node;
        }

        /// <summary>
        /// An empty document gets one new pack at once. Each loaded advert shares the form's single
        /// ClockDrawers list, and the first pack is selected.
        /// </summary>
        private void RefreshAdvert()
        {
            wndAdvertPackTree.Nodes.Clear();

            // For an empty document the tree is neither expanded nor given a selection here.
            // NewAdvertPack's path handles that.
            if (Document.AdvertItems.Count == 0)
            {
                NewAdvertPack();
            }
            else
            {
                Document.AdvertItems.ForEach(advert =>
                {
                    var advtNode = new AdvertPackNode(Document, advert);
                    // Child nodes are added in advert.Items order, so a child's index equals its
                    // item index. AdvertNodeUp and AdvertNodeDown rely on this when they swap.
                    foreach (var item in advert.Items)
                    {
                        var node = new AdvertNode(item);

                        item.ClockDrawers = ClockDrawers;
                        advtNode.Nodes.Add(node);
                    }
                    wndAdvertPackTree.Nodes.Add(advtNode);
                });
                wndAdvertPackTree.ExpandAll();
                if (wndAdvertPackTree.Nodes.Count > 0) wndAdvertPackTree.SelectedNode = wndAdvertPackTree.Nodes[0];
            }
        }

        /// <summary>
        /// For both levels this relies on SelectedPackNode being the node's pack or its parent,
        /// which selecting the node has already set. After the delete, the first pack is selected.
        /// </summary>
        private void AdvertNodeDel(Node node)
        {
            if (node is null) return;

            NodeCollection collection = null;

            // BeginUpdate defers tree repaints until the removal and reselection below are done.
            wndAdvertPackTree.BeginUpdate();
            switch (node.Level)
            {
                case 0 :
                    collection = wndAdvertPackTree.Nodes;
                    Document.DeleteAdvertPack(SelectedPackNode.AdvertPack);
                    break;

                case 1 :
                    if (node is AdvertNode advertNode)
                    {
                        collection = node.Parent.Nodes;
                        SelectedPackNode.AdvertPack.DelAdvert(advertNode.Advert);
                    }
                    break;
            }

            // The tree node is removed after the document item. Then the first pack is selected,
            // or nothing is selected if the tree is now empty.
            if (collection.Count > 0) collection.Remove(node);
            if (wndAdvertPackTree.Nodes.Count > 0) SelectNode(wndAdvertPackTree.Nodes[0]);
            wndAdvertPackTree.EndUpdate();
        }

        private void AdvertNodeUp(Node node)
        {
            if (node is null) return;

            NodeCollection collection = null;

            switch (node.Level)
            {
                case 0:
                    collection = wndAdvertPackTree.Nodes;
                    break;
                case 1:
                    collection = node.Parent.Nodes;
                    break;
            }

            if (collection is null) return;

            // The sibling index maps directly to a document position: for a pack node it is the
            // pack's index in the document, and for an advert node it is the item's index in its
            // pack.
            var index = collection.IndexOf(node);

            if (index > 0)
            {
                // The document list is swapped before the tree so that a tree index keeps matching
                // the document index. For example, index 2 swaps with 1 in both.
                if (node.Level == 0) Document.AdvertPackSwap(index, index - 1);
                else SelectedPackNode.AdvertPack.Swap(index, index - 1);

                wndAdvertPackTree.BeginUpdate();
                // The node is removed and reinserted one slot earlier, then reselected so the
                // editor and the view follow it.
                collection.RemoveAt(index);
                collection.Insert(index - 1, node);

                SelectNode(node);
                wndAdvertPackTree.EndUpdate();
            }
        }

        private void AdvertNodeDown(Node node)
        {
            if (node is null) return;

            NodeCollection collection = null;

            switch (node.Level)
            {
                case 0:
                    collection = wndAdvertPackTree.Nodes;
                    break;
                case 1:
                    collection = node.Parent.Nodes;
                    break;
            }

            if (collection is null) return;

            var index = collection.IndexOf(node);

            if (index < collection.Count - 1)
            {
                // This mirrors AdvertNodeUp. The last node (index Count - 1) stays in place.
                if (node.Level == 0) Document.AdvertPackSwap(index, index + 1);
                else SelectedPackNode.AdvertPack.Swap(index, index + 1);

                wndAdvertPackTree.BeginUpdate();
                collection.RemoveAt(index);
                collection.Insert(index + 1, node);

                SelectNode(node);
                wndAdvertPackTree.EndUpdate();
            }
        }

        /// <summary>
        /// DATE and TIME share one editor, as do TEMP and HUMI. Any other type leaves ActiveEditor
        /// as it was.
        /// </summary>
        private void SelectEditControl(AdvertNode node)
        {
            if (node is null) return;

            switch (node.Item.Type)
            {
                case AdvertType.TEXT  : ActiveEditor = edtAdtText; break;
                case AdvertType.IMAGE : ActiveEditor = edtAdtImage; break;
                case AdvertType.MOVIE : ActiveEditor = edtAdtMovie; break;
                case AdvertType.DATE  : 
                case AdvertType.TIME  : ActiveEditor = edtAdtDate; break;
                case AdvertType.TEMP  :
                case AdvertType.HUMI  : ActiveEditor = edtAdtTemp; break;
                case AdvertType.CLOCK : ActiveEditor = edtAdtClock; break;
            }
        }

        /// <summary>
        /// ActiveEditor is cleared first, so a node that matches neither branch, or an advert type
        /// with no editor, leaves no editor active.
        /// </summary>
        private void SelectNode(Node node)
        {
            ActiveEditor = null;

            AdvertPack advertPack = null;
            Advert     advert     = null;

            // An advert node counts only when its parent is a pack node. The view then shows the
            // whole pack, with the tracker on this advert.
            if (node is AdvertNode advertNode && advertNode.Parent is AdvertPackNode packNode)
            {
                SelectedPackNode = packNode;
                SelectEditControl(advertNode);
                advertPack = packNode.AdvertPack;
                advert     = advertNode.Advert;

                wndAdvertView.AdvertPack     = advertPack;
                wndAdvertView.SelectedAdvert = advert;
                wndAdvertView.TrackerVisible = true;
            }
            else if(node is AdvertPackNode pNode)
            {
                // A pack node brings up the pack editor and hides the tracker, so no advert is
                // highlighted.
                SelectedPackNode  = pNode;
                ActiveEditor      = edtAdtPack;
                advertPack        = SelectedPackNode.AdvertPack;
                wndAdvertView.AdvertPack     = advertPack;
                wndAdvertView.ResetTracker();
                wndAdvertView.TrackerVisible = false;
            }
            
            // advertPack stays null for any other kind of node, so no editor is loaded and the
            // view keeps its previous pack.
            if(advertPack != null)
            {
                if (ActiveEditor is IBaseAdvertEdit edit)
                {
                    // The pack's background list is set before SetAdvert so the editor sees the
                    // drawers when it loads the pack.
                    advertPack.SetBackgroundList(BkgndDrawers);
                    edit.SetAdvert(advertPack, advert);
                }
            }

            // The chosen editor covers the others in pdcAdvertEdit.
            ActiveEditor?.BringToFront();
            // Setting the tree selection keeps the tree in step when SelectNode is called from
            // code, such as a view click or a delete.
            wndAdvertPackTree.SelectedNode = node;
        }

        private void OnTypeChange(AdvertType advertType)
        {
            // Only the selected node's label and icon change. TEMP and HUMI share the temperature
            // icon.
            if (wndAdvertPackTree.SelectedNode is AdvertNode node)
            {
                switch (advertType)
                {
                    case AdvertType.DATE:
                        node.Text  = Resources.AdvertDate;
                        node.Image = Resources.p16_date;
                        break;
                    case AdvertType.TIME:
                        node.Text  = Resources.AdvertTime;
                        node.Image = Resources.p16_time;
                        break;
                    case AdvertType.TEMP:
                        node.Text  = Resources.AdvertTemp;
                        node.Image = Resources.p16_temperature;
                        break;
                    case AdvertType.HUMI:
                        node.Text  = Resources.AdvertHumi;
                        node.Image = Resources.p16_temperature;
                        break;
                }
            }
        }

        /// <summary>
        /// The scan runs from the last advert to the first, so where rectangles overlap the later
        /// advert in the pack wins. A click that hits no advert selects the pack itself.
        /// </summary>
        private void OnScreenClicked(Point pt)
        {
            // With no selected pack, a click does nothing.
            if (SelectedPackNode != null)
            {
                var advtCollection = SelectedPackNode.Nodes;

                for (int i = advtCollection.Count - 1; i >= 0; i--)
                {
                    if (advtCollection[i] is AdvertNode node)
                    {
                        // Rectangle.Contains includes the left and top edges but not the right and
                        // bottom ones. A rectangle at 10,10 sized 20 by 20 takes x from 10 to 29.
                        if (node.Advert.Rect.Contains(pt))
                        {
                            SelectNode(node);
                            return;
                        }
                    }
                }

                SelectNode(SelectedPackNode);
            }
        }

        /// <summary>
        /// Expects an active editor and a selected pack. It copies the edited rectangle back to the
        /// tracker and marks the document modified.
        /// </summary>
        private void AdvertChanged()
        {
            // When the editor holds no advert, the tracker is left alone and only the pack effect
            // and the modified flag are updated.
            if (ActiveEditor.EditAdvert != null)
                wndAdvertView.Rect = ActiveEditor.EditAdvert.Rect;

            SelectedPackNode.AdvertPack.UpdateEffect();
            Document?.Modify();
        }

        #endregion Advert

        #region Resource

        private void RefreshResource()
        {
            // Only the total and limit sizes are filled in.
            var status     = new ResourceStatus
            {
                TotalSize = Document.TotalSize, 
                LimitSize = Document.LimitSize
            };

            // The editors receive the document's image and movie lists as they stand at load.
            edtAdtImage?.SetResourceItems(Document.ImageList);
            edtAdtMovie?.SetResourceItems(Document.MovieList);

            StatusChanged?.Invoke(this, new StatusChangedEventArgs(status));
        }

        /// <summary>
        /// Status reaches StatusChanged only while an image or movie editor is active. If usage
        /// passes 100% during a conversion, Yes calls StopConvert(true) and sends no status. No
        /// calls StopConvert() and then forwards the status.
        /// </summary>
        private void ResourceChanged(ResourceStatus status)
        {
            if (!(ActiveEditor is AdvertPRIRORIOEdit edt)) return;

            // Only usage over 100 counts as exceeded. Exactly 100, or any value while no
            // conversion runs, goes straight to StatusChanged.
            if(status.Percent > 100 && edt.IsConvert)
            {
                if(MessageBoxEx.Show(this, Resources.DOC_MSG_Media_Capacity_Exceeded, Resources.MSG_Caption_Warning,
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    edt.StopConvert(true);
                }
                else
                {
                    edt.StopConvert();
                    StatusChanged?.Invoke(this, new StatusChangedEventArgs(status));
                }
            }
            else
            {
                StatusChanged?.Invoke(this, new StatusChangedEventArgs(status));
            }
        }

        private void ResourceAdded(ResourceItem item) 
        {
            // Only the document is updated here. The tree is not touched.
            Document.AddResourceItem(item);
        }

        /// <summary>
        /// Renumbers the resource references held by adverts before the item leaves the document.
        /// If index 2 is removed, an advert of the selected node's type that points at 2 is reset
        /// through SetPRIRORIO, and one that points at 5 moves to 4. The walk runs only when the
        /// selected node is an advert with an PRIRORIODrawer; otherwise only DeleteItem runs.
        /// </summary>
        private void ResourceRemoved(ResourceItem item, int index)
        {
            // nodeType is the resource type of the selected advert's drawer. It is NONE when the
            // selection is a pack, an advert without a PRIRORIODrawer, or nothing.
            var nodeType = (wndAdvertPackTree.SelectedNode as AdvertNode)?.Advert.Drawer is PRIRORIODrawer drawer ? drawer.Type : PRIRORIOType.NONE;
            var col = wndAdvertPackTree.Nodes;

            if(nodeType != PRIRORIOType.NONE)
            {
                foreach(var ars in col)
                { 
                    if(ars is AdvertPackNode advtPack)
                    {
                        // This foreach casts every child to AdvertNode, so a pack node must hold
                        // only AdvertNode children or it throws InvalidCastException.
                        foreach(AdvertNode node in advtPack.Nodes)
                        {
                            if(node.Advert.Drawer is PRIRORIODrawer prirorio)
                            {
                                if(nodeType == prirorio.Type && prirorio.Index == index)
                                    node.Advert.SetPRIRORIO("", -1);
                                else if (nodeType == prirorio.Type && prirorio.Index > index)
                                    node.Advert.ReducePRIRORIOIndex();
                            }
                        }
                    }
                }

            }

            Document.DeleteItem(item);
        }
        #endregion Resource

        # region Layout

        private void saveLayout() 
        {
            var doc     = new XmlDocument();
            // The file shape is an M30DocForm root holding docManager, which holds one element per
            // saved dock site. loadLayout reads the same shape.
            var form    = doc.CreateElement("M30DocForm");
            var manager = doc.CreateElement("docManager");

            doc.AppendChild(form);
            form.AppendChild(manager);

            var left = doc.CreateElement("LeftDockSite");
            // Only the left and bottom dock sites are saved. The fill site holding the view is
            // not.
            LeftDockSite.SaveLayout(left);
            manager.AppendChild(left);

            var bottom = doc.CreateElement("BottomDockSite");
            BottomDockSite.SaveLayout(bottom);
            manager.AppendChild(bottom);

            // Every form writes the same per-user file, so the layout of the last form to close is
            // the one kept.
            doc.Save(configFile);
        }

        /// <summary>
        /// The element names must match those written by saveLayout. With no saved file the edit
        /// bar gets a width of 240 and the bottom dock site a height of 240.
        /// </summary>
        private void loadLayout()
        {
            // If the file lacks either element, that dock site keeps its designer layout.
            if (File.Exists(configFile))
            {
                var doc = new XmlDocument();

                doc.Load(configFile);

                if (doc.SelectSingleNode("M30DocForm") is XmlNode form)
                {
                    if (form.SelectSingleNode("docManager") is XmlNode manager)
                    {
                        if (manager.SelectSingleNode("LeftDockSite") is XmlElement left) LeftDockSite.LoadLayout(left);
                        if (manager.SelectSingleNode("BottomDockSite") is XmlElement bottom) BottomDockSite.LoadLayout(bottom);
                    }
                }
            }
            else
            {
                BottomDockSite.GetDocumentUIManager().SetBarWidth(barAdvertEdit, 240);
                BottomDockSite.Height = 240;
            }
        }
        #endregion Layout

        #region Designer

        /// <summary>
        /// Designer-created fields. The dock sites other than LeftDockSite and BottomDockSite are
        /// empty slots given to docManager.
        /// </summary>
        private IContainer components;
        private DotNetBarManager docManager;
        private DockSite BottomDockSite;
        private DockSite LeftDockSite;
        private DockSite dockSite2;
        private DockSite dockSite3;
        private DockSite dockSite5;
        private DockSite dockSite6;
        private DockSite dockSite7;
        private DockSite dockSite8;
        private PanelDockContainer pnlDockAdvert;
        private DockContainerItem dockAdvert;
        private DockSite dockSite9;
        private Bar bar2;
        private PanelDockContainer pnlDockAdvertView;
        private DockContainerItem dockContainerItem3;
        private Bar tbAdvertList;
        private ButtonItem btnAdvertItemUp;
        private AdvTree wndAdvertPackTree;
        private NodeConnector nodeConnector1;
        private ElementStyle elementStyle1;
        private ButtonItem btnAdvertItemDel;
        private ButtonItem btnAdvertItemDown;
        private ImageList imgListS_Resource;
        private ImageList imgListL_Resource;
        /// <summary>
        /// These sample tree nodes are added at design time and dropped when RefreshAdvert clears
        /// the tree on load.
        /// </summary>
        private Node node1;
        private Node node3;
        private Node node2;
        private Node node4;
        private AdvertView wndAdvertView;
        private Bar barAdvertPack;
        private Bar barAdvertEdit;
        private PanelDockContainer pdcAdvertEdit;
        private DockContainerItem dockContainerItem1;

        /// <summary>
        /// Disposing the designer container also disposes what it owns here: the bar manager and
        /// both image lists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the docking layout under docManager: the advert tree and its toolbar on the left,
        /// the view filling the centre, and the editor bar at the bottom. The sample tree nodes and
        /// the initial sizes set here are replaced at load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(M30DocForm));
            this.docManager = new DotNetBarManager(this.components);
            this.BottomDockSite = new DockSite();
            this.barAdvertEdit = new Bar();
            this.pdcAdvertEdit = new PanelDockContainer();
            this.dockContainerItem1 = new DockContainerItem();
            this.dockSite9 = new DockSite();
            this.bar2 = new Bar();
            this.pnlDockAdvertView = new PanelDockContainer();
            this.wndAdvertView = new AdvertView();
            this.dockContainerItem3 = new DockContainerItem();
            this.LeftDockSite = new DockSite();
            this.barAdvertPack = new Bar();
            this.pnlDockAdvert = new PanelDockContainer();
            this.wndAdvertPackTree = new AdvTree();
            this.node1 = new Node();
            this.node3 = new Node();
            this.node2 = new Node();
            this.node4 = new Node();
            this.nodeConnector1 = new NodeConnector();
            this.elementStyle1 = new ElementStyle();
            this.tbAdvertList = new Bar();
            this.btnAdvertItemDel = new ButtonItem();
            this.btnAdvertItemUp = new ButtonItem();
            this.btnAdvertItemDown = new ButtonItem();
            this.dockAdvert = new DockContainerItem();
            this.dockSite2 = new DockSite();
            this.dockSite8 = new DockSite();
            this.dockSite5 = new DockSite();
            this.dockSite6 = new DockSite();
            this.dockSite7 = new DockSite();
            this.dockSite3 = new DockSite();
            this.imgListL_Resource = new ImageList(this.components);
            this.imgListS_Resource = new ImageList(this.components);
            this.BottomDockSite.SuspendLayout();
            ((ISupportInitialize)(this.barAdvertEdit)).BeginInit();
            this.barAdvertEdit.SuspendLayout();
            this.dockSite9.SuspendLayout();
            ((ISupportInitialize)(this.bar2)).BeginInit();
            this.bar2.SuspendLayout();
            this.pnlDockAdvertView.SuspendLayout();
            this.LeftDockSite.SuspendLayout();
            ((ISupportInitialize)(this.barAdvertPack)).BeginInit();
            this.barAdvertPack.SuspendLayout();
            this.pnlDockAdvert.SuspendLayout();
            ((ISupportInitialize)(this.wndAdvertPackTree)).BeginInit();
            ((ISupportInitialize)(this.tbAdvertList)).BeginInit();
            this.SuspendLayout();
            // 
            // docManager
            // 
            this.docManager.AutoDispatchShortcuts.Add(eShortcut.F1);
            this.docManager.AutoDispatchShortcuts.Add(eShortcut.CtrlC);
            this.docManager.AutoDispatchShortcuts.Add(eShortcut.CtrlA);
            this.docManager.AutoDispatchShortcuts.Add(eShortcut.CtrlV);
            this.docManager.AutoDispatchShortcuts.Add(eShortcut.CtrlX);
            this.docManager.AutoDispatchShortcuts.Add(eShortcut.CtrlZ);
            this.docManager.AutoDispatchShortcuts.Add(eShortcut.CtrlY);
            this.docManager.AutoDispatchShortcuts.Add(eShortcut.Del);
            this.docManager.AutoDispatchShortcuts.Add(eShortcut.Ins);
            this.docManager.BottomDockSite = this.BottomDockSite;
            this.docManager.EnableFullSizeDock = false;
            this.docManager.FillDockSite = this.dockSite9;
            this.docManager.LeftDockSite = this.LeftDockSite;
            this.docManager.ParentForm = this;
            this.docManager.RightDockSite = this.dockSite2;
            this.docManager.Style = eDotNetBarStyle.StyleManagerControlled;
            this.docManager.ToolbarBottomDockSite = this.dockSite8;
            this.docManager.ToolbarLeftDockSite = this.dockSite5;
            this.docManager.ToolbarRightDockSite = this.dockSite6;
            this.docManager.ToolbarTopDockSite = this.dockSite7;
            this.docManager.TopDockSite = this.dockSite3;
            // 
            // BottomDockSite
            // 
            this.BottomDockSite.AccessibleRole = AccessibleRole.Window;
            this.BottomDockSite.BackColor = Color.FromArgb(255, 255, 255);
            this.BottomDockSite.Controls.Add(this.barAdvertEdit);
            this.BottomDockSite.Dock = DockStyle.Bottom;
            this.BottomDockSite.DocumentDockContainer = new DocumentDockContainer(new DocumentBaseContainer[] {
                new DocumentBarContainer(this.barAdvertEdit, 1322, 196)}, eOrientation.Vertical);
            this.BottomDockSite.ForeColor = Color.Black;
            this.BottomDockSite.Location = new Point(0, 712);
            this.BottomDockSite.Name = "BottomDockSite";
            this.BottomDockSite.Size = new Size(1322, 199);
            this.BottomDockSite.TabIndex = 3;
            this.BottomDockSite.TabStop = false;
            // 
            // barAdvertEdit
            // 
            this.barAdvertEdit.AccessibleDescription = "DotNetBar Bar (barAdvertEdit)";
            this.barAdvertEdit.AccessibleName = "DotNetBar Bar";
            this.barAdvertEdit.AccessibleRole = AccessibleRole.Grouping;
            this.barAdvertEdit.AutoSyncBarCaption = true;
            this.barAdvertEdit.CanAutoHide = false;
            this.barAdvertEdit.CanCustomize = false;
            this.barAdvertEdit.CanDockLeft = false;
            this.barAdvertEdit.CanDockRight = false;
            this.barAdvertEdit.CanDockTab = false;
            this.barAdvertEdit.CanDockTop = false;
            this.barAdvertEdit.CanMove = false;
            this.barAdvertEdit.CanReorderTabs = false;
            this.barAdvertEdit.CanUndock = false;
            this.barAdvertEdit.Controls.Add(this.pdcAdvertEdit);
            this.barAdvertEdit.DoubleClickBehavior = eDoubleClickBarBehavior.None;
            this.barAdvertEdit.Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.barAdvertEdit.GrabHandleStyle = eGrabHandleStyle.Single;
            this.barAdvertEdit.Items.AddRange(new BaseItem[] {
                this.dockContainerItem1});
            this.barAdvertEdit.LayoutType = eLayoutType.DockContainer;
            this.barAdvertEdit.Location = new Point(0, 3);
            this.barAdvertEdit.MinimumSize = new Size(0, 160);
            this.barAdvertEdit.Name = "barAdvertEdit";
            this.barAdvertEdit.Size = new Size(1322, 196);
            this.barAdvertEdit.Stretch = true;
            this.barAdvertEdit.Style = eDotNetBarStyle.StyleManagerControlled;
            this.barAdvertEdit.TabIndex = 0;
            this.barAdvertEdit.TabStop = false;
            this.barAdvertEdit.Text = "dockContainerItem1";
            // 
            // pdcAdvertEdit
            // 
            this.pdcAdvertEdit.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.pdcAdvertEdit.DisabledBackColor = Color.Empty;
            this.pdcAdvertEdit.Location = new Point(3, 10);
            this.pdcAdvertEdit.Name = "pdcAdvertEdit";
            this.pdcAdvertEdit.Size = new Size(1316, 183);
            this.pdcAdvertEdit.Style.Alignment = StringAlignment.Center;
            this.pdcAdvertEdit.Style.BackColor1.ColorSchemePart = eColorSchemePart.BarBackground;
            this.pdcAdvertEdit.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            this.pdcAdvertEdit.Style.GradientAngle = 90;
            this.pdcAdvertEdit.TabIndex = 0;
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Control = this.pdcAdvertEdit;
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.Text = "dockContainerItem1";
            // 
            // dockSite9
            // 
            this.dockSite9.AccessibleRole = AccessibleRole.Window;
            this.dockSite9.BackColor = Color.FromArgb(255, 255, 255);
            this.dockSite9.Controls.Add(this.bar2);
            this.dockSite9.Dock = DockStyle.Fill;
            this.dockSite9.DocumentDockContainer = new DocumentDockContainer(new DocumentBaseContainer[] {
                new DocumentBarContainer(this.bar2, 1044, 712)}, eOrientation.Horizontal);
            this.dockSite9.ForeColor = Color.Black;
            this.dockSite9.Location = new Point(278, 0);
            this.dockSite9.Name = "dockSite9";
            this.dockSite9.Size = new Size(1044, 712);
            this.dockSite9.TabIndex = 8;
            this.dockSite9.TabStop = false;
            // 
            // bar2
            // 
            this.bar2.AccessibleDescription = "DotNetBar Bar (bar2)";
            this.bar2.AccessibleName = "DotNetBar Bar";
            this.bar2.AccessibleRole = AccessibleRole.Grouping;
            this.bar2.CanCustomize = false;
            this.bar2.CanDockBottom = false;
            this.bar2.CanDockDocument = true;
            this.bar2.CanDockLeft = false;
            this.bar2.CanDockRight = false;
            this.bar2.CanDockTab = false;
            this.bar2.CanDockTop = false;
            this.bar2.CanHide = true;
            this.bar2.CanMove = false;
            this.bar2.CanUndock = false;
            this.bar2.Controls.Add(this.pnlDockAdvertView);
            this.bar2.DockTabAlignment = eTabStripAlignment.Top;
            this.bar2.Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.bar2.Items.AddRange(new BaseItem[] {
                this.dockContainerItem3});
            this.bar2.LayoutType = eLayoutType.DockContainer;
            this.bar2.Location = new Point(0, 0);
            this.bar2.Name = "bar2";
            this.bar2.Size = new Size(1044, 712);
            this.bar2.Stretch = true;
            this.bar2.Style = eDotNetBarStyle.StyleManagerControlled;
            this.bar2.TabIndex = 0;
            this.bar2.TabStop = false;
            // 
            // pnlDockAdvertView
            // 
            this.pnlDockAdvertView.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.pnlDockAdvertView.Controls.Add(this.wndAdvertView);
            this.pnlDockAdvertView.DisabledBackColor = Color.Empty;
            this.pnlDockAdvertView.Location = new Point(3, 3);
            this.pnlDockAdvertView.Name = "pnlDockAdvertView";
            this.pnlDockAdvertView.Size = new Size(1038, 706);
            this.pnlDockAdvertView.Style.Alignment = StringAlignment.Center;
            this.pnlDockAdvertView.Style.BackColor1.ColorSchemePart = eColorSchemePart.BarBackground;
            this.pnlDockAdvertView.Style.BackgroundImagePosition = eBackgroundImagePosition.Tile;
            this.pnlDockAdvertView.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            this.pnlDockAdvertView.Style.GradientAngle = 90;
            this.pnlDockAdvertView.TabIndex = 0;
            // 
            // wndAdvertView
            // 
            this.wndAdvertView.AdvertPack = null;
            this.wndAdvertView.BackColor = Color.FromArgb(255, 255, 255);
            this.wndAdvertView.BackgroundImage = ((Image)(resources.GetObject("wndAdvertView.BackgroundImage")));
            this.wndAdvertView.ForeColor = Color.Black;
            this.wndAdvertView.Interval = 20;
            this.wndAdvertView.Location = new Point(159, 102);
            this.wndAdvertView.MinimumSize = new Size(16, 16);
            this.wndAdvertView.Name = "wndAdvertView";
            this.wndAdvertView.Rect = new Rectangle(0, 0, 0, 0);
            this.wndAdvertView.Size = new Size(16, 16);
            this.wndAdvertView.SqareSize = new Size(4, 4);
            this.wndAdvertView.TabIndex = 0;
            this.wndAdvertView.TrackerColor = Color.DeepPink;
            this.wndAdvertView.TrackerMinSize = 16;
            this.wndAdvertView.Zoom = 1D;
            // 
            // dockContainerItem3
            // 
            this.dockContainerItem3.Control = this.pnlDockAdvertView;
            this.dockContainerItem3.Name = "dockContainerItem3";
            this.dockContainerItem3.Text = "dockContainerItem3";
            // 
            // LeftDockSite
            // 
            this.LeftDockSite.AccessibleRole = AccessibleRole.Window;
            this.LeftDockSite.BackColor = Color.FromArgb(255, 255, 255);
            this.LeftDockSite.Controls.Add(this.barAdvertPack);
            this.LeftDockSite.Dock = DockStyle.Left;
            this.LeftDockSite.DocumentDockContainer = new DocumentDockContainer(new DocumentBaseContainer[] {
                new DocumentBarContainer(this.barAdvertPack, 275, 712)}, eOrientation.Vertical);
            this.LeftDockSite.ForeColor = Color.Black;
            this.LeftDockSite.Location = new Point(0, 0);
            this.LeftDockSite.Name = "LeftDockSite";
            this.LeftDockSite.Size = new Size(278, 712);
            this.LeftDockSite.TabIndex = 0;
            this.LeftDockSite.TabStop = false;
            // 
            // barAdvertPack
            // 
            this.barAdvertPack.AccessibleDescription = "DotNetBar Bar (barAdvertPack)";
            this.barAdvertPack.AccessibleName = "DotNetBar Bar";
            this.barAdvertPack.AccessibleRole = AccessibleRole.Grouping;
            this.barAdvertPack.AutoSyncBarCaption = true;
            this.barAdvertPack.CanAutoHide = false;
            this.barAdvertPack.CanDockTab = false;
            this.barAdvertPack.CanDockTop = false;
            this.barAdvertPack.CanUndock = false;
            this.barAdvertPack.CloseSingleTab = true;
            this.barAdvertPack.Controls.Add(this.pnlDockAdvert);
            this.barAdvertPack.Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.barAdvertPack.GrabHandleStyle = eGrabHandleStyle.Caption;
            this.barAdvertPack.Items.AddRange(new BaseItem[] {
                this.dockAdvert});
            this.barAdvertPack.LayoutType = eLayoutType.DockContainer;
            this.barAdvertPack.Location = new Point(0, 0);
            this.barAdvertPack.Name = "barAdvertPack";
            this.barAdvertPack.Size = new Size(275, 712);
            this.barAdvertPack.Stretch = true;
            this.barAdvertPack.Style = eDotNetBarStyle.StyleManagerControlled;
            this.barAdvertPack.TabIndex = 0;
            this.barAdvertPack.TabStop = false;
            this.barAdvertPack.Text = "Advert";
            // 
            // pnlDockAdvert
            // 
            this.pnlDockAdvert.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.pnlDockAdvert.Controls.Add(this.wndAdvertPackTree);
            this.pnlDockAdvert.Controls.Add(this.tbAdvertList);
            this.pnlDockAdvert.DisabledBackColor = Color.Empty;
            this.pnlDockAdvert.Location = new Point(3, 23);
            this.pnlDockAdvert.Name = "pnlDockAdvert";
            this.pnlDockAdvert.Size = new Size(269, 686);
            this.pnlDockAdvert.Style.Alignment = StringAlignment.Center;
            this.pnlDockAdvert.Style.BackColor1.ColorSchemePart = eColorSchemePart.BarBackground;
            this.pnlDockAdvert.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            this.pnlDockAdvert.Style.GradientAngle = 90;
            this.pnlDockAdvert.TabIndex = 0;
            // 
            // wndAdvertPackTree
            // 
            this.wndAdvertPackTree.AccessibleRole = AccessibleRole.Outline;
            this.wndAdvertPackTree.AllowDrop = true;
            this.wndAdvertPackTree.BackColor = Color.White;
            this.wndAdvertPackTree.BackgroundStyle.Class = "TreeBorderKey";
            this.wndAdvertPackTree.BackgroundStyle.CornerType = eCornerType.Square;
            this.wndAdvertPackTree.Dock = DockStyle.Fill;
            this.wndAdvertPackTree.DragDropEnabled = false;
            this.wndAdvertPackTree.ForeColor = Color.Black;
            this.wndAdvertPackTree.GridRowLines = true;
            this.wndAdvertPackTree.Location = new Point(0, 25);
            this.wndAdvertPackTree.Name = "wndAdvertPackTree";
            this.wndAdvertPackTree.Nodes.AddRange(new Node[] {
                this.node1,
                this.node2});
            this.wndAdvertPackTree.NodesConnector = this.nodeConnector1;
            this.wndAdvertPackTree.NodeStyle = this.elementStyle1;
            this.wndAdvertPackTree.PathSeparator = ";";
            this.wndAdvertPackTree.Size = new Size(269, 661);
            this.wndAdvertPackTree.Styles.Add(this.elementStyle1);
            this.wndAdvertPackTree.TabIndex = 2;
            this.wndAdvertPackTree.Text = "advTree1";
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            this.node1.Nodes.AddRange(new Node[] {
                this.node3});
            this.node1.Text = "node1";
            // 
            // node3
            // 
            this.node3.Expanded = true;
            this.node3.Name = "node3";
            this.node3.Text = "node3";
            // 
            // node2
            // 
            this.node2.Expanded = true;
            this.node2.Name = "node2";
            this.node2.Nodes.AddRange(new Node[] {
                this.node4});
            this.node2.Text = "node2";
            // 
            // node4
            // 
            this.node4.Expanded = true;
            this.node4.Name = "node4";
            this.node4.Text = "node4";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = Color.FromArgb(135, 135, 135);
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = Color.Black;
            // 
            // tbAdvertList
            // 
            this.tbAdvertList.AntiAlias = true;
            this.tbAdvertList.Dock = DockStyle.Top;
            this.tbAdvertList.Font = new Font("맑은 고딕", 9F);
            this.tbAdvertList.Items.AddRange(new BaseItem[] {
                this.btnAdvertItemDel,
                this.btnAdvertItemUp,
                this.btnAdvertItemDown});
            this.tbAdvertList.Location = new Point(0, 0);
            this.tbAdvertList.Name = "tbAdvertList";
            this.tbAdvertList.Size = new Size(269, 25);
            this.tbAdvertList.Stretch = true;
            this.tbAdvertList.Style = eDotNetBarStyle.StyleManagerControlled;
            this.tbAdvertList.TabIndex = 1;
            this.tbAdvertList.TabStop = false;
            this.tbAdvertList.Text = "bar4";
            // 
            // btnAdvertItemDel
            // 
            this.btnAdvertItemDel.Image = Resources.p16_delete;
            this.btnAdvertItemDel.ItemAlignment = eItemAlignment.Far;
            this.btnAdvertItemDel.Name = "btnAdvertItemDel";
            this.btnAdvertItemDel.Text = "buttonItem7";
            // 
            // btnAdvertItemUp
            // 
            this.btnAdvertItemUp.BeginGroup = true;
            this.btnAdvertItemUp.Image = Resources.p16_arrow_up;
            this.btnAdvertItemUp.ItemAlignment = eItemAlignment.Far;
            this.btnAdvertItemUp.Name = "btnAdvertItemUp";
            this.btnAdvertItemUp.Text = "Advert Move Up";
            // 
            // btnAdvertItemDown
            // 
            this.btnAdvertItemDown.Image = Resources.p16_arrow_down;
            this.btnAdvertItemDown.Name = "btnAdvertItemDown";
            this.btnAdvertItemDown.Text = "Advert Move Down";
            // 
            // dockAdvert
            // 
            this.dockAdvert.Control = this.pnlDockAdvert;
            this.dockAdvert.Name = "dockAdvert";
            this.dockAdvert.Text = "Advert";
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = AccessibleRole.Window;
            this.dockSite2.BackColor = Color.FromArgb(255, 255, 255);
            this.dockSite2.Dock = DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DocumentDockContainer();
            this.dockSite2.ForeColor = Color.Black;
            this.dockSite2.Location = new Point(1322, 0);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new Size(0, 712);
            this.dockSite2.TabIndex = 1;
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = AccessibleRole.Window;
            this.dockSite8.BackColor = Color.FromArgb(255, 255, 255);
            this.dockSite8.Dock = DockStyle.Bottom;
            this.dockSite8.ForeColor = Color.Black;
            this.dockSite8.Location = new Point(0, 911);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new Size(1322, 0);
            this.dockSite8.TabIndex = 7;
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = AccessibleRole.Window;
            this.dockSite5.BackColor = Color.FromArgb(255, 255, 255);
            this.dockSite5.Dock = DockStyle.Left;
            this.dockSite5.ForeColor = Color.Black;
            this.dockSite5.Location = new Point(0, 0);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new Size(0, 911);
            this.dockSite5.TabIndex = 4;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = AccessibleRole.Window;
            this.dockSite6.BackColor = Color.FromArgb(255, 255, 255);
            this.dockSite6.Dock = DockStyle.Right;
            this.dockSite6.ForeColor = Color.Black;
            this.dockSite6.Location = new Point(1322, 0);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new Size(0, 911);
            this.dockSite6.TabIndex = 5;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = AccessibleRole.Window;
            this.dockSite7.BackColor = Color.FromArgb(255, 255, 255);
            this.dockSite7.Dock = DockStyle.Top;
            this.dockSite7.ForeColor = Color.Black;
            this.dockSite7.Location = new Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new Size(1322, 0);
            this.dockSite7.TabIndex = 6;
            this.dockSite7.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = AccessibleRole.Window;
            this.dockSite3.BackColor = Color.FromArgb(255, 255, 255);
            this.dockSite3.Dock = DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DocumentDockContainer();
            this.dockSite3.ForeColor = Color.Black;
            this.dockSite3.Location = new Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new Size(1322, 0);
            this.dockSite3.TabIndex = 2;
            this.dockSite3.TabStop = false;
            // 
            // imgListL_Resource
            // 
            this.imgListL_Resource.ImageStream = ((ImageListStreamer)(resources.GetObject("imgListL_Resource.ImageStream")));
            this.imgListL_Resource.TransparentColor = Color.Transparent;
            this.imgListL_Resource.Images.SetKeyName(0, "p32_picture.png");
            this.imgListL_Resource.Images.SetKeyName(1, "p32_video.png");
            // 
            // imgListS_Resource
            // 
            this.imgListS_Resource.ImageStream = ((ImageListStreamer)(resources.GetObject("imgListS_Resource.ImageStream")));
            this.imgListS_Resource.TransparentColor = Color.Transparent;
            this.imgListS_Resource.Images.SetKeyName(0, "p16_picture.png");
            this.imgListS_Resource.Images.SetKeyName(1, "p16_video.png");
            // 
            // M30DocForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1322, 911);
            this.Controls.Add(this.dockSite9);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.LeftDockSite);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.BottomDockSite);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "M30DocForm";
            this.Text = "M30DocForm";
            this.BottomDockSite.ResumeLayout(false);
            ((ISupportInitialize)(this.barAdvertEdit)).EndInit();
            this.barAdvertEdit.ResumeLayout(false);
            this.dockSite9.ResumeLayout(false);
            ((ISupportInitialize)(this.bar2)).EndInit();
            this.bar2.ResumeLayout(false);
            this.pnlDockAdvertView.ResumeLayout(false);
            this.LeftDockSite.ResumeLayout(false);
            ((ISupportInitialize)(this.barAdvertPack)).EndInit();
            this.barAdvertPack.ResumeLayout(false);
            this.pnlDockAdvert.ResumeLayout(false);
            ((ISupportInitialize)(this.wndAdvertPackTree)).EndInit();
            ((ISupportInitialize)(this.tbAdvertList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
