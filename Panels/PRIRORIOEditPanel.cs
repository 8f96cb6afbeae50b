/*
 * Manages a scrolling strip of AnimateBoxItem controls with at most one current selection, and
 * passes user-chosen files on to the host. Files picked in the open dialog or dropped on the strip
 * never become boxes here: AddResources raises AddImageFiles or AddMovieFiles, depending on
 * EditType, and the host is expected to call AddAnimateBox in response. Each added box's
 * SelectChanged is routed into selectItem, which keeps CurrentItem in step with the boxes'
 * IsSelected flags. Removal takes a box out of both _aniBoxs and flpResource, closes it, raises
 * ItemRemoved and then disposes it.
 */
namespace MPlayer.Panels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    using MPlayer.Data;
    using MPlayer.Controls.Items;

    public partial class PRIRORIOEditPanel : EditGroupPanel
    {
        /// <summary>
        /// The selected box, or null; it is always one of the boxes in _aniBoxs.
        /// </summary>
        private AnimateBoxItem _currentItem;
        private string _fileFilter;
        protected ResourceType _editType;
        /// <summary>
        /// Holds the boxes in insertion order, and positions in it are what CurrentIndex reads and
        /// writes.
        /// </summary>
        private List<AnimateBoxItem> _aniBoxs = new List<AnimateBoxItem>();

        public event EventHandler<AddFilesEventArgs> AddImageFiles;
        public event EventHandler<AddFilesEventArgs> AddMovieFiles;
        public event EventHandler<AnimateBoxEventArg> ItemRemoved;
        public event EventHandler CurrentItemChanged;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AnimateBoxItem CurrentItem
        {
            get { return _currentItem; }
            set
            {
                // Every assignment raises CurrentItemChanged, even when the value is unchanged or
                // null.
                _currentItem = value;
                if (CurrentItemChanged != null)
                    CurrentItemChanged(this, EventArgs.Empty);
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int CurrentIndex
        {
            // Returns -1 when nothing is selected, otherwise the item's position in _aniBoxs.
            get { return CurrentItem == null ? -1 : _aniBoxs.IndexOf(CurrentItem); }
            set
            {
                // Any out-of-range value, including -1, deselects every box instead of throwing.
                if (value < 0 || value >= _aniBoxs.Count)
                    clearSelect();
                else
                {
                    AnimateBoxItem aniBox = _aniBoxs[value];
                    // The flag is set before selectItem is called because selectItem only adopts a
                    // box whose IsSelected is true.
                    aniBox.IsSelected = true;
                    selectItem(aniBox);
                }
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ResourceType EditType
        {
            get { return _editType; }
            set
            {
                // Setting the type also updates the caption and the file-dialog filter, so these
                // three always match.
                _editType = value;
                changeLocale();
                FileFilter = (this.EditType == ResourceType.Bitmap) ? Properties.Resources.DLG_ImageFilter : Properties.Resources.DLG_MovieFilter;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string FileFilter
        {
            get { return _fileFilter; }
            set { _fileFilter = value; }
        }

        #region Constructor

        public PRIRORIOEditPanel()
        {
            InitializeComponent();
            InitializeControl();

            // Sets the type explicitly so the caption and filter are filled in before first use.
            EditType = ResourceType.Bitmap;
        }

        #endregion

        #region Initialize Method

        protected void InitializeControl()
        {
            flpResource.DragEnter += new DragEventHandler((s, e) => File_DragEnter(e));
            flpResource.DragDrop += new DragEventHandler((s, e) => File_DragDrop(e));

            btnResAdd.Click += new EventHandler((s, e) => openAddDialog());
            btnResRemove.Click += new EventHandler((s, e) => removeItem());
        }

        #endregion

        #region Event Handler

        #region Button Event

        private void File_DragEnter(DragEventArgs e)
        {
            // Only file-list drags are accepted; other data shows the no-drop cursor and never
            // reaches File_DragDrop.
            bool isImage = e.Data.GetDataPresent(DataFormats.FileDrop);
            e.Effect = (isImage) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void File_DragDrop(DragEventArgs e)
        {
            // The cast yields null for data that is not a string array, and that drop is ignored.
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files == null)
                return;

            AddResources(files);
        }

        #endregion

        #region AnimateBox Event

        protected void openAddDialog()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = FileFilter;
                // Several files can be chosen at once, and all their paths are passed on in one
                // event.
                ofd.Multiselect = true;  
                ofd.CheckPathExists = true;
                if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                AddResources(ofd.FileNames);
            }
        }

        protected void removeItem(AnimateBoxItem item)
        {
            if (item != null)
            {
                _aniBoxs.Remove(item);
                flpResource.Controls.Remove(item);

                // Order matters: the box is closed, then listeners get ItemRemoved while it still
                // exists, then it is disposed.
                item?.Close();
                ItemRemoved?.Invoke(this, new AnimateBoxEventArg { AnimateBox = item });
                item?.Dispose();
            }
        }

        /// <summary>
        /// Removes the selected box; the finally clears CurrentItem even if removal throws, so it
        /// never points at a detached box.
        /// </summary>
        protected void removeItem()
        {
            try
            {
                removeItem(CurrentItem);
            }
            finally
            {
                CurrentItem = null;
            }
        }
        #endregion

        #endregion

        #region Method

        protected void changeLocale()
        {
            Caption = (this.EditType == ResourceType.Bitmap) ? Properties.Resources.BarImageEdit : Properties.Resources.BarMovieEdit;
        }

        public void AddResources(string[] files)
        {
            // Resource types other than Bitmap and Video raise no event, so such files are
            // dropped.
            switch (EditType)
            {
                case ResourceType.Bitmap: AddImageFiles?.Invoke(this, new AddFilesEventArgs { Files = files }); break;
                case ResourceType.Video : AddMovieFiles?.Invoke(this, new AddFilesEventArgs { Files = files }); break;
            }
        }

        protected void clearSelect()
        {
            _aniBoxs.ForEach((ab) => ab.IsSelected = false);
            CurrentItem = null;
        }

        /// <summary>
        /// Example: with A current, B reports selected, so A is unflagged and cleared and B becomes
        /// current. If A reports deselected, the second branch clears CurrentItem.
        /// </summary>
        protected void selectItem(AnimateBoxItem aniBox)
        {
            if (CurrentItem != null)
                if (CurrentItem != aniBox)
                {
                    CurrentItem.IsSelected = false;
                    CurrentItem = null;
                }

            if (aniBox?.IsSelected == true)
                CurrentItem = aniBox;
            else if (aniBox == CurrentItem)
                CurrentItem = null;
        }

        public void AddAnimateBox(AnimateBoxItem aniBox)
        {
            aniBox.SelectChanged += new EventHandler((s, e) => selectItem(s as AnimateBoxItem));
            _aniBoxs.Add(aniBox);
            // Records the box's list position when it is added; for a new box this equals Count -
            // 1.
            aniBox.Index = _aniBoxs.IndexOf(aniBox);
            flpResource.Controls.Add(aniBox);
        }

        public void RemoveLast()
        {
            if (_aniBoxs.Count > 0)
            {
                AnimateBoxItem last = _aniBoxs[_aniBoxs.Count - 1];
                removeItem(last);
                // removeItem(item) does not touch CurrentItem, so it is cleared here when the
                // removed box was the selected one.
                if (last == CurrentItem) CurrentItem = null;
            }
        }

        /// <summary>
        /// Unlike removeItem, this detaches every box at once and raises no ItemRemoved for them.
        /// </summary>
        public void ItemClear()
        {
            flpResource.Controls.Clear();
            _aniBoxs.Clear();
            CurrentItem = null;
        }

        #endregion
    }
}
