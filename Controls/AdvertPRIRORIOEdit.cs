/*
 * Manages the image or movie resources behind an advert in a PRIRORIOEditPanel of thumbnails.
 * SetResourceItems loads an existing list. Files added through the panel are checked by extension
 * and then added one at a time: a disabled placeholder box appears at once, and the thumbnail and
 * media are made on the thread pool before ResourceAdded is raised. Selecting a box sends its
 * media and list index to the bound advert, removing a box is reported through ResourceRemoved,
 * and IsConvert lets StopConvert end an add loop early.
 */
using MPlayer.Common;
using MPlayer.Controls.Items;
using MPlayer.Data;
using MPlayer.Panels;
using MPlayer.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MPlayer.Controls
{
    public class AdvertPRIRORIOEdit : BaseAdvertEdit
    {
        public event EventHandler<ResourceEventArgs> ResourceAdded;
        public event EventHandler<ResourceEventArgs> ResourceRemoved;
        public event EventHandler<ResourceEventArgs> SelectedResourceChanged;

        /// <summary>
        /// Used both for the boxes of loaded items and for the thumbnails made for new files; it is
        /// 128 by 80 unless changed.
        /// </summary>
        public Size ThumbnailSize { get; set; } = new Size(128, 80);

        public ResourceType EditResourceType
        {
            get { return edtPrirorio.EditType; }
            set { edtPrirorio.EditType = value; }
        }

        /// <summary>
        /// True while addImageFiles or addMovieFiles runs. Setting it to false through StopConvert
        /// makes the loop stop before its next file, while the file already being added still
        /// finishes.
        /// </summary>
        public bool IsConvert { get; internal set; }

        /// <summary>
        /// Holds the very list passed to SetResourceItems, not a copy; selectResChanged looks up
        /// selection indices in it.
        /// </summary>
        protected List<ResourceItem> _resourceList;

        private System.ComponentModel.IContainer components = null;
        private PRIRORIOEditPanel edtPrirorio;

        public AdvertPRIRORIOEdit() : base()
        {
            InitializeComponent();

            edtPrirorio.CurrentItemChanged += (s, e) =>
            {
                selectResChanged();
            };
            edtPrirorio.AddImageFiles += (s, e) => 
            { 
                addImageFiles(e.Files);
            };
            edtPrirorio.AddMovieFiles += (s, e) =>
            {
                addMovieFiles(e.Files);
            };
            edtPrirorio.ItemRemoved += (s, e) =>
            {
                itemRemoved(e.AnimateBox);
            };
        }

        public void SetResourceItems(List<ResourceItem> items)
        {
            try
            {
                // If loading a thumbnail throws, the finally block still resumes layout, and
                // _resourceList keeps its earlier list because it is assigned only after every box
                // has been added.
                edtPrirorio.ItemClear();
                edtPrirorio.SuspendLayout();
                items.ForEach(item =>
                {
                    var aniBox = new AnimateBoxItem()
                    {
                        Width = ThumbnailSize.Width,
                        Height = ThumbnailSize.Height,
                        Image = Image.FromFile(item.Thumbnail),
                        Data = item,
                    };
                    edtPrirorio.AddAnimateBox(aniBox);
                });
                _resourceList = items;
            }
            finally
            {
                edtPrirorio.ResumeLayout();
            }
        }

        public override void SetAdvert(AdvertPack advertPack, Advert advert = null)
        {
            base.SetAdvert(advertPack, advert);
            if(advert.Type == AdvertType.Image || advert.Type == AdvertType.Movie)
            {
                // Only image and movie adverts move the panel's selection to the index returned by
                // GetPRIRORIO.
                edtPrirorio.CurrentIndex = advert.GetPRIRORIO();
            }
        }

        public void StopConvert(bool removeLast = false)
        {
            IsConvert = false;
            if(removeLast)
            {
                edtPrirorio.RemoveLast();
            }
        }

        protected bool supportImageFormat(string filename)
        {
            if(File.Exists(filename))
            {
                // The extension keeps its dot and is lowercased, so "Clip.MP4" is looked up as
                // ".mp4". A file that does not exist is never accepted.
                string ext = Path.GetExtension(filename).ToLower();
                return Array.IndexOf(PRIRORIOBinary.ImageExtensions, ext) >= 0;
            }
            return false;
        }

        protected bool supportMovieFormat(string filename)
        {
            if(File.Exists(filename))
            {
                string ext = Path.GetExtension(filename).ToLower();
                return Array.IndexOf(PRIRORIOBinary.MovieExtensions, ext) >= 0;
            }
            return false;
        }

        protected async Task addFile(string file)
        {
            try
            {
                // The item takes the panel's current edit type, and its name is the file name
                // without the extension.
                var item = new ResourceItem
                {
                    Type = EditResourceType,
                    Name = Path.GetFileNameWithoutExtension(file),
                    Filename = file,
                };

                var aniBox = new AnimateBoxItem()
                {
                    Width = ThumbnailSize.Width,
                    Height = ThumbnailSize.Height,
                    Image = Resources.no_image,
                    Data = item,
                    Enabled = false,
                };
                // The box is shown straight away, disabled and with a placeholder image, so the
                // user sees the file while the slow steps run on the thread pool.
                edtPrirorio.AddAnimateBox(aniBox);

                await Task.Run(() =>
                {
                    aniBox.MakeThumbnail(ThumbnailSize.Width, ThumbnailSize.Height);
                });
                // The image is loaded from the path in item.Thumbnail after MakeThumbnail has run.
                // A failure up to this point leaves the box disabled with the placeholder, because
                // the inner finally block has not yet been entered.
                aniBox.Image = Image.FromFile(item.Thumbnail);
                try
                {
                    // Progress is shown only for movies, and ResourceAdded fires only after
                    // MakeMedia succeeds; the finally block re-enables the box either way.
                    aniBox.ProgressVisible = EditResourceType == ResourceType.Movie;
                    await Task.Run(() =>
                    {
                        aniBox.MakeMedia();
                    });
                    ResourceAdded?.Invoke(this, new ResourceEventArgs() { Item = item });
                }
                finally
                {
                    aniBox.ProgressVisible = false;
                    aniBox.Enabled = true;
                }
            }
            catch(Exception e)
            {
                // Errors are reported and swallowed, so the calling loop goes on with the next
                // file.
                Exceptions.ExceptionInfo(e);
            }
        }

        /// <summary>
        /// Files are added one after another, because each addFile call is awaited; unsupported or
        /// missing files are skipped without notice.
        /// </summary>
        protected async void addImageFiles(string[] files)
        {
            try
            {
                IsConvert = true;
                foreach(var file in files)
                {
                    if(!IsConvert)
                    {
                        break;
                    }
                    if(supportImageFormat(file))
                    {
                        await addFile(file);
                    }
                }
            }
            finally
            {
                IsConvert = false;
            }
        }

        protected async void addMovieFiles(string[] files)
        {
            try
            {
                IsConvert = true;
                foreach (var file in files)
                {
                    if (!IsConvert)
                    {
                        break;
                    }
                    if (supportMovieFormat(file))
                    {
                        await addFile(file);
                    }
                }
            }
            finally
            {
                IsConvert = false;
            }
        }

        protected void itemRemoved(AnimateBoxItem aniBox)
        {
            ResourceRemoved?.Invoke(this, new ResourceEventArgs()
            {
                Item = aniBox.Data as ResourceItem,
                Index = aniBox.Index,                
            });
        }

        /// <summary>
        /// With no selection, SetPRIRORIO gets empty media and index -1. The index is also -1 for an
        /// item that is not in _resourceList, such as one added after SetResourceItems.
        /// </summary>
        protected void selectResChanged()
        {
            string media = string.Empty;
            int index = -1;
            var item = edtPrirorio.CurrentItem?.Data as ResourceItem;
            if (item != null)
            {
                media = item.Media;
                index = _resourceList.IndexOf(item);
            }
            EditAdvert?.SetPRIRORIO(media, index);
            SelectedResourceChanged?.Invoke(this, new ResourceEventArgs()
            {
                Item = edtPrirorio.CurrentItem?.Data as ResourceItem,
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            edtPrirorio = new PRIRORIOEditPanel();
            SuspendLayout();
            edtPrirorio.Dock = DockStyle.Fill;
            edtPrirorio.EditType = ResourceType.Image;
            edtPrirorio.Location = new System.Drawing.Point(480, 0);
            edtPrirorio.Margin = new Padding(0);
            edtPrirorio.MinimumSize = new System.Drawing.Size(240, 160);
            edtPrirorio.Name = "edtPrirorio";
            edtPrirorio.Size = new System.Drawing.Size(346, 197);
            edtPrirorio.TabIndex = 2;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(edtPrirorio);
            Name = "AdvertPRIRORIOEdit";
            Controls.SetChildIndex(edtPrirorio, 0);
            ResumeLayout(false);
        }
    }
}
