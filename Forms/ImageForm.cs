/*
 * Builds and edits a checked list of image files, which the user adds through a file dialog or by
 * dropping files on the list. Each row's Tag holds an ImageInfo, and Images reads these back.
 * AddViewList loads each file, matches its format to a GDI+ decoder for the Format column, and
 * adds all the rows in one batch. Selecting a row previews the file and, through CheckControl,
 * enables Split for still images and Merge for movies. Remove disposes the ImageInfo of each
 * checked row, and the Split size items and Merge rewrite the numeric cells of the selected rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using MPlayer.Common;
using MPlayer.Data;
using MPlayer.Drawing;
using MPlayer.Library.Common;
using MPlayer.Options;
using MPlayer.Typeref;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

namespace MPlayer.Forms
{
  public class ImageForm : OfficeForm
  {
    private System.ComponentModel.IContainer components;
    private ListView lstImage;
    private ColumnHeader colFilename;
    private ColumnHeader colWidth;
    private ColumnHeader colHeight;
    private ColumnHeader colFrameCount;
    private ButtonX btnSelectAll;
    private ButtonX btnDeselect;
    private ButtonX btnRemove;
    private ButtonX btnAdd;
    private ButtonX btnClose;
    private Controls.ImageView imageView;
    private ColumnHeader colFormat;

    /// <summary>
    /// This is evaluated lazily on each enumeration and includes unchecked rows as well as checked
    /// ones.
    /// </summary>
    public IEnumerable<ImageInfo> Images { get { return GetImageInfos(); } }

    private ButtonX btnMerge;

    private ButtonX btnSplit;
    private ColumnHeader colStatus;
    private PictureBox imageBox;

    /// <summary>
    /// InitializeComponent must come first, because InitializeEvent attaches handlers to the
    /// controls it creates and then calls CheckControl, which reads lstImage.
    /// </summary>
    public ImageForm()
    {
      InitializeComponent();
      InitializeEvent();
    }

    private void InitializeEvent()
    {
      btnSelectAll.Click += (s, e) =>
      {
        lstImage.Items.Cast<ListViewItem>().ToList().ForEach(item => item.Checked = true);
      };

      btnDeselect.Click += (s, e) =>
      {
        lstImage.Items.Cast<ListViewItem>().ToList().ForEach(item => item.Checked = false);
      };

      btnRemove.Click += (s, e) =>
      {
        imageView.ImageViewInfo = null;
        // Snapshot with ToList first, because removing items while enumerating CheckedItems would
        // change that collection mid-loop. Each ImageInfo is disposed before its row leaves the
        // list.
        lstImage.CheckedItems.Cast<ListViewItem>().ToList().ForEach(item => 
        {
          ImageInfo info = item.Tag as ImageInfo;
          if (info != null) info.Dispose();
          lstImage.Items.Remove(item);
        });
      };

      btnAdd.Click += (s, e) =>
      {
        // The picker may change directory through ref. The new value is saved so the next Add
        // opens there.
        string directory = Singleton<Preference>.Instance.OpenFileDirectory;
        AddViewList(Utils.GetSelectFiles(Imaging.GetCodecFilter(), ref directory));
        Singleton<Preference>.Instance.OpenFileDirectory = directory;
      };

      btnClose.Click += (s, e) =>
      {
        // The Close button always reports OK, whatever the list holds.
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
      };

      btnMerge.Click += (s, e) =>
      {
        // Merge acts on the selected rows, not the checked ones.
        var items = lstImage.SelectedItems;
        // The null-conditional makes a null collection compare false, so it is skipped just like
        // an empty one.
        if (items?.Count > 0)
        {
          foreach (ListViewItem item in items)
          {
            ImageInfo info = item.Tag as ImageInfo;
            UpdateItem(item, info);
          }
        }
      };

      // These are the sizes offered in the Split dropdown; the loop below turns each one into a
      // ButtonItem whose Tag holds the size.
      int[] splitSize = new int[]
      {
        16,
        32, 48, 64, 80, 96,
        128, 144, 160
      };

      // One shared handler serves every size item and learns the chosen size from the sender's
      // Tag.
      EventHandler handler = (s, e) =>
      {
        ButtonItem item = s as ButtonItem;
        if (item != null)
        {
          // Tag is the boxed int set in the loop, so ToString then Parse gives the same number
          // back, for example 48 becomes "48" and then 48.
          int size = int.Parse(item.Tag.ToString());
          // Only positive multiples of 16 are accepted. Every entry in splitSize passes, since Tag
          // holds the int itself.
          if (size > 0 && size % 16 == 0)
          {
            var items = lstImage.SelectedItems;
            if (items?.Count > 0)
            {
              foreach (ListViewItem row in items)
              {
                // Reset the background on every attempt, so a row marked red by an earlier failure
                // is cleared if it now succeeds.
                row.BackColor = System.Drawing.SystemColors.Window;
                ImageInfo info = row.Tag as ImageInfo;
                try
                {
                  UpdateItem(row, info);
                  // Deselecting each row that succeeds leaves only the failed rows selected,
                  // marked red, ready for another attempt.
                  row.Selected = false;
                }
                catch (ArgumentException ex)
                {
                  // Only ArgumentException is handled: the row turns red and the loop moves on to
                  // the next row. Any other exception leaves the handler.
                  Exceptions.ExceptionInfo(ex);
                  row.BackColor = System.Drawing.Color.Red;
                }
              }
            }
          }
        }
      };
      foreach(int i in splitSize)
      {
        // D2 pads to at least two digits, so 16 gives "btnSplit16" and 128 gives "btnSplit128".
        DevComponents.DotNetBar.ButtonItem splitItem = new DevComponents.DotNetBar.ButtonItem(string.Format("btnSplit{0:D2}", i), string.Format("{0} Pixel", i));
        splitItem.Click += handler;
        splitItem.Tag = i;
        // Items are appended in table order, so the dropdown lists 16 first and 160 last.
        btnSplit.SubItems.Add(splitItem);
      }
      
      btnSplit.AutoExpandOnClick = true;

      // The preference overrides the designer's visibility setting.
      btnSplit.Visible = Singleton<Preference>.Instance.ImageSplit;

      // Only a newly selected row triggers a refresh; deselecting leaves the preview and the Merge
      // and Split states unchanged.
      lstImage.ItemSelectionChanged += (s, e) =>
      {
        if (e.IsSelected)
        {
          ImageInfo info = e.Item.Tag as ImageInfo;
          if (info != null)
          {
            CheckControl();
            // The PictureBox loads the preview from the file path itself, not from the ImageInfo.
            imageBox.ImageLocation = info.Filename;
          }
        }
      };

      lstImage.DragEnter += (s, e) =>
      {
        // Any file drop is accepted here; files that fail to load are skipped later by
        // AddViewList's catch, each with its own toast.
        e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Scroll | DragDropEffects.Copy | DragDropEffects.Move : DragDropEffects.None;
      };

      lstImage.DragDrop += (s, e) =>
      {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
          // A payload that is not a string[] becomes null, which AddViewList ignores.
          AddViewList(e.Data.GetData(DataFormats.FileDrop) as string[]);
        }
      };

      // Sets the starting state with no row selected, so Merge and Split begin disabled.
      CheckControl();
    }

    /// <summary>
    /// Null input returns without adding anything. An empty array still reaches PopulateList, with
    /// an empty batch.
    /// </summary>
    public void AddViewList(string[] files)
    {
      if (files == null)
      {
        return;
      }
      List<ListViewItem> list = new List<ListViewItem>();
      // The decoder list is fetched once per call, not once per file.
      List<ImageCodecInfo> decoders = ImageCodecInfo.GetImageDecoders().ToList();
      foreach (string file in files)
      {
        try
        {
          // If the constructor throws, the same catch below skips this file.
          ImageInfo info = new ImageInfo(file);
          // Single throws when no decoder or more than one decoder matches the format. The catch
          // below then skips that file and shows a toast, so the rest of the batch still loads.
          ImageCodecInfo imageCodecInfo = decoders.Single((ImageCodecInfo codec) => info.ImageFormat.Guid == codec.FormatID);
          string formatDescription = imageCodecInfo.FormatDescription;
          // New rows start checked, so Remove takes a freshly added batch unless the user unchecks
          // it first.
          ListViewItem listViewItem = new ListViewItem(info.Name)
          {
            Checked = true
          };
          listViewItem.SubItems.Add(formatDescription);
          listViewItem.SubItems.Add(string.Format("{0}", info.Width));
          listViewItem.SubItems.Add(string.Format("{0}", info.Height));
          listViewItem.SubItems.Add(string.Format("{0}", info.FrameCount));
          // The Status cell starts as a dash, and nothing in this form changes it.
          listViewItem.SubItems.Add("-");
          // Images, UpdateItem, CheckControl and Remove all read this Tag back.
          listViewItem.Tag = info;
          list.Add(listViewItem);
        }
        catch (Exception ex)
        {
          Exceptions.ExceptionInfo(ex);
          Toast.Show(ToastLevel.Verbose, "Error", ex.Message);
        }
      }
      // All rows are added in one batch, so the list redraws once. The delegate runs directly on
      // the calling thread.
      PopulateList(list.ToArray());
    }

    /// <summary>
    /// Rewrites only the width, height and frame-count cells from the current ImageInfo values. If
    /// either argument is null, nothing changes.
    /// </summary>
    private void UpdateItem(ListViewItem item, ImageInfo info)
    {
      if (item != null && info != null)
      {
        // Sub-item indices follow the order of the columns added in AddViewList: 0 name, 1 format,
        // 2 width, 3 height, 4 frame count, 5 status.
        item.SubItems[2].Text = string.Format("{0}", info.Width);
        item.SubItems[3].Text = string.Format("{0}", info.Height);
        item.SubItems[4].Text = string.Format("{0}", info.FrameCount);
      }
    }

    private void CheckControl()
    {
      // Both buttons start disabled, so they stay off when nothing is selected or every selection
      // is Unknown. Either one is enabled if any selected row qualifies.
      btnMerge.Enabled = btnSplit.Enabled = false;
      var items = lstImage.SelectedItems;
      if (items?.Count == 0)
      {
        return;
      }
      foreach (ListViewItem item in items)
      {
        ImageInfo info = item.Tag as ImageInfo;
        if (info != null)
        {
          // A selection that holds both an image and a movie enables both buttons, because neither
          // flag is reset inside the loop.
          switch (info.ViewFormat)
          {
            case ImageViewFormat.FORMAT_IMAGE:
              btnSplit.Enabled = true;
              break;
            case ImageViewFormat.FORMAT_MOVIE:
              btnMerge.Enabled = true;
              break;
            case ImageViewFormat.Unknown:
              break;
          }
        }
      }
    }
    
    /// <summary>
    /// The layout and update pairs are nested, so EndUpdate closes before ResumeLayout, each inside
    /// the pair opened before it.
    /// </summary>
    private void PopulateList(ListViewItem[] items)
    {
      (new MethodInvoker(() => {
        lstImage.SuspendLayout();
        lstImage.BeginUpdate();
        lstImage.Items.AddRange(items);
        lstImage.EndUpdate();
        lstImage.ResumeLayout();
      })).Invoke();
    }

    private IEnumerable<ImageInfo> GetImageInfos()
    {
      // The is check filters first, so the as cast in Select never yields null.
      return lstImage.Items.Cast<ListViewItem>()
        .Where(i => i.Tag is ImageInfo)
        .Select(i => i.Tag as ImageInfo);
    }

    /// <summary>
    /// The ImageInfo objects held in row tags are not released here; within this form, only Remove
    /// disposes them.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windoww Form 디자이너에서 생성한 코드
    /// <summary>
    /// The column order set here fixes the sub-item indices that AddViewList and UpdateItem rely
    /// on. imageView and btnMerge start hidden, and InitializeEvent replaces btnSplit's visibility
    /// with the preference value.
    /// </summary>
    private void InitializeComponent()
    {
      this.lstImage = new System.Windows.Forms.ListView();
      this.colFilename = new System.Windows.Forms.ColumnHeader();
      this.colFormat = new System.Windows.Forms.ColumnHeader();
      this.colWidth = new System.Windows.Forms.ColumnHeader();
      this.colHeight = new System.Windows.Forms.ColumnHeader();
      this.colFrameCount = new System.Windows.Forms.ColumnHeader();
      this.colStatus = new System.Windows.Forms.ColumnHeader();
      this.btnSelectAll = new DevComponents.DotNetBar.ButtonX();
      this.btnDeselect = new DevComponents.DotNetBar.ButtonX();
      this.btnRemove = new DevComponents.DotNetBar.ButtonX();
      this.btnAdd = new DevComponents.DotNetBar.ButtonX();
      this.btnClose = new DevComponents.DotNetBar.ButtonX();
      this.btnMerge = new DevComponents.DotNetBar.ButtonX();
      this.btnSplit = new DevComponents.DotNetBar.ButtonX();
      this.imageBox = new System.Windows.Forms.PictureBox();
      this.imageView = new MPlayer.Controls.ImageView();
      ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
      this.SuspendLayout();
      // 
      // lstImage
      // 
      this.lstImage.AllowDrop = true;
      this.lstImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lstImage.CheckBoxes = true;
      this.lstImage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFilename,
            this.colFormat,
            this.colWidth,
            this.colHeight,
            this.colFrameCount,
            this.colStatus});
      this.lstImage.FullRowSelect = true;
      this.lstImage.GridLines = true;
      this.lstImage.HideSelection = false;
      this.lstImage.Location = new System.Drawing.Point(12, 12);
      this.lstImage.Name = "lstImage";
      this.lstImage.Size = new System.Drawing.Size(721, 195);
      this.lstImage.TabIndex = 0;
      this.lstImage.UseCompatibleStateImageBehavior = false;
      this.lstImage.View = System.Windows.Forms.View.Details;
      // 
      // colFilename
      // 
      this.colFilename.Text = "Filename";
      this.colFilename.Width = 250;
      // 
      // colFormat
      // 
      this.colFormat.Text = "Format";
      this.colFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.colFormat.Width = 120;
      // 
      // colWidth
      // 
      this.colWidth.Text = "Width";
      this.colWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.colWidth.Width = 80;
      // 
      // colHeight
      // 
      this.colHeight.Text = "Height";
      this.colHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.colHeight.Width = 80;
      // 
      // colFrameCount
      // 
      this.colFrameCount.Text = "Frame";
      this.colFrameCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.colFrameCount.Width = 80;
      // 
      // colStatus
      // 
      this.colStatus.Text = "Status";
      this.colStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // btnSelectAll
      // 
      this.btnSelectAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSelectAll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnSelectAll.Location = new System.Drawing.Point(12, 213);
      this.btnSelectAll.Name = "btnSelectAll";
      this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
      this.btnSelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.btnSelectAll.TabIndex = 1;
      this.btnSelectAll.Text = "&Select All";
      // 
      // btnDeselect
      // 
      this.btnDeselect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnDeselect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnDeselect.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnDeselect.Location = new System.Drawing.Point(93, 213);
      this.btnDeselect.Name = "btnDeselect";
      this.btnDeselect.Size = new System.Drawing.Size(75, 23);
      this.btnDeselect.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.btnDeselect.TabIndex = 2;
      this.btnDeselect.Text = "&Deselect";
      // 
      // btnRemove
      // 
      this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnRemove.Location = new System.Drawing.Point(577, 213);
      this.btnRemove.Name = "btnRemove";
      this.btnRemove.Size = new System.Drawing.Size(75, 23);
      this.btnRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.btnRemove.TabIndex = 3;
      this.btnRemove.Text = "&Remove";
      // 
      // btnAdd
      // 
      this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnAdd.Location = new System.Drawing.Point(658, 213);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(75, 23);
      this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.btnAdd.TabIndex = 4;
      this.btnAdd.Text = "&Add";
      // 
      // btnClose
      // 
      this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnClose.Location = new System.Drawing.Point(622, 451);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(111, 37);
      this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.btnClose.TabIndex = 7;
      this.btnClose.Text = "&Close";
      // 
      // btnMerge
      // 
      this.btnMerge.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnMerge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMerge.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnMerge.Location = new System.Drawing.Point(455, 310);
      this.btnMerge.Name = "btnMerge";
      this.btnMerge.Size = new System.Drawing.Size(129, 62);
      this.btnMerge.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.btnMerge.TabIndex = 5;
      this.btnMerge.Text = "Merge";
      this.btnMerge.Visible = false;
      // 
      // btnSplit
      // 
      this.btnSplit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSplit.AutoExpandOnClick = true;
      this.btnSplit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnSplit.Location = new System.Drawing.Point(455, 242);
      this.btnSplit.Name = "btnSplit";
      this.btnSplit.Size = new System.Drawing.Size(129, 62);
      this.btnSplit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.btnSplit.TabIndex = 6;
      this.btnSplit.Text = "Split";
      // 
      // imageBox
      // 
      this.imageBox.BackColor = System.Drawing.Color.Black;
      this.imageBox.ImageLocation = "";
      this.imageBox.Location = new System.Drawing.Point(12, 242);
      this.imageBox.Name = "imageBox";
      this.imageBox.Size = new System.Drawing.Size(437, 246);
      this.imageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.imageBox.TabIndex = 9;
      this.imageBox.TabStop = false;
      // 
      // imageView
      // 
      this.imageView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.imageView.BackgroundColor = System.Drawing.Color.Black;
      this.imageView.ImageViewInfo = null;
      this.imageView.Location = new System.Drawing.Point(632, 242);
      this.imageView.Name = "imageView";
      this.imageView.Size = new System.Drawing.Size(101, 62);
      this.imageView.TabIndex = 8;
      this.imageView.Text = "imageView1";
      this.imageView.Visible = false;
      // 
      // ImageForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(745, 500);
      this.Controls.Add(this.imageBox);
      this.Controls.Add(this.btnMerge);
      this.Controls.Add(this.btnSplit);
      this.Controls.Add(this.imageView);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnAdd);
      this.Controls.Add(this.btnRemove);
      this.Controls.Add(this.btnDeselect);
      this.Controls.Add(this.btnSelectAll);
      this.Controls.Add(this.lstImage);
      this.DoubleBuffered = true;
      this.Name = "ImageForm";
      this.Text = "ImageForm";
      ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
