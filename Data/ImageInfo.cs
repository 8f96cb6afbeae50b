/*
 * Reads an image file's size, format and frame count once, and turns the file into a signboard
 * resource on request. The constructor opens the bitmap only to read these values and disposes it
 * straight away. GetResourceItem reopens the file, feeds every frame to a PRIRORIOBinary sized to
 * the document's signboard, saves it into the document's resource directory and returns a
 * ResourceItem that points to it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

using MPlayer.Common;

namespace MPlayer.Data
{
    public class ImageInfo : IDisposable
    {
        private int _frameIndex;
        private string _filename;
        private FrameDimension _bmpDimension;

        public string Filename
        {
            get { return _filename; }
        }

        public string Name
        {
            get;
            set;
        }

        public int Width
        {
            get;
            set;
        }

        public int Height
        {
            get;
            set;
        }

        public ImageFormat ImageFormat
        {
            get;
            set;
        }

        public ImageViewFormat ViewFormat
        {
            get;
            internal set;
        }

        /// <summary>
        /// The encoding depends on ViewFormat, the signboard model and fmt: an MPS101 gets a GZip
        /// type, and any other model gets JPEG when fmt is JPEG and Zlib otherwise.
        /// </summary>
        public ResourceItem GetResourceItem(Documents.PRIRORIODocument doc, bool bFnameUUID = true, Documents.IMAGE_FORMAT fmt = Documents.IMAGE_FORMAT.JPEG)
        {
            // When bFnameUUID is false, the image Name becomes the file name, so an empty Name
            // makes the method return null without writing anything.
            string uuid = bFnameUUID ? Guid.NewGuid().ToString() : Name;
            try
            {
                PRIRORIOBinary bin = null;
                ResourceType rsc = ResourceType.Image;
                switch (ViewFormat)
                {
                    case ImageViewFormat.FORMAT_IMAGE:
                        rsc = ResourceType.Image;
                        if (doc.Signboard.Model == Documents.SIGNBOARD.MPS101)
                        {
                            bin = new PRIRORIOBinary(PRIRORIOType.GZipImage, doc.Signboard.Width, doc.Signboard.Height);
                        }
                        else
                        {
                            bin = new PRIRORIOBinary((fmt == Documents.IMAGE_FORMAT.JPEG) ? PRIRORIOType.JpegImage : PRIRORIOType.ZlibImage, doc.Signboard.Width, doc.Signboard.Height);
                        }
                        break;
                    case ImageViewFormat.FORMAT_MOVIE:
                        rsc = ResourceType.Movie;
                        if (doc.Signboard.Model == Documents.SIGNBOARD.MPS101)
                        {
                            bin = new PRIRORIOBinary(PRIRORIOType.GZipMovie, doc.Signboard.Width, doc.Signboard.Height);
                        }
                        else
                        {
                            bin = new PRIRORIOBinary((fmt == Documents.IMAGE_FORMAT.JPEG) ? PRIRORIOType.JpegMovie : PRIRORIOType.ZlibMovie, doc.Signboard.Width, doc.Signboard.Height);
                        }

                        
                        break;
                }

                // bin stays null only when ViewFormat falls outside the two cases, and that also
                // gives a null result.
                if (bin != null && !String.IsNullOrEmpty(uuid))
                {
                    Bitmap b = new Bitmap(Filename);
                    // Frames are walked along the first listed dimension, the same one the
                    // constructor counted, so an animated image gives one entry per frame and a
                    // still image gives one.
                    FrameDimension fd = new FrameDimension(b.FrameDimensionsList[0]);
                    int frameCount = b.GetFrameCount(fd);
                    for (int i = 0; i < frameCount; i++)
                    {
                        b.SelectActiveFrame(fd, i);
                        bin.AddFrame(b, doc.Signboard.Width, doc.Signboard.Height);
                    }
                    b.Dispose();
                    bin.FilePath = Path.Combine(doc.GetResourceDir(), uuid + doc.GetExtension());
                    bin.Save();
                    bin.Close();
                    
                    // Filename holds the bare uuid; the extension from GetExtension is not part of
                    // it.
                    return new ResourceItem()
                    {
                        Type = rsc,
                        Name = Name,
                        Filename = uuid
                    };
                }
            }
            catch (Exception e)
            {
                // Errors are logged and passed on to the caller, so a failure produces no
                // ResourceItem.
                Exceptions.ExceptionInfo(e);
                throw e;
            }
            return null;
        }

        public int FrameCount
        {
            get;
            set;
        }

        public int FrameIndex
        {
            get
            {
                return _frameIndex;
            }
            set
            {
                // Out-of-range values reset to 0 instead of throwing: with a FrameCount of 4,
                // setting 4 or -1 gives 0, while 3 is kept.
                _frameIndex = (value < 0 || value >= FrameCount) ? 0 : value;
            }
        }

        public ImageInfo(string filename)
        {
            // The message names only the file, without its folder or extension.
            if (File.Exists(filename) == false)
                throw new FileNotFoundException("Could not find " + Path.GetFileNameWithoutExtension(filename));

            _filename = filename;
            Name = Path.GetFileNameWithoutExtension(filename);
            _frameIndex = 0;
            try
            {
                ViewFormat = ImageViewFormat.FORMAT_IMAGE;
                Bitmap b = new Bitmap(_filename);
                ImageFormat = b.RawFormat;
                _bmpDimension = new FrameDimension(b.FrameDimensionsList[0]);
                Width = b.Width;
                Height = b.Height;
                FrameCount = b.GetFrameCount(_bmpDimension);
                b.Dispose();
                // More than one frame marks the image as a movie, and this decides which branch
                // GetResourceItem takes.
                ViewFormat = (FrameCount > 1) ? ImageViewFormat.FORMAT_MOVIE : ImageViewFormat.FORMAT_IMAGE;
            }
            catch (ArgumentException e)
            {
                // new Bitmap throws ArgumentException when the file cannot be read as an image;
                // the error is logged and rethrown, so construction fails.
                Clear();
                Exceptions.ExceptionInfo(e);
                throw e;
            }
        }

        private void Clear()
        {
            _frameIndex = 0;
        }

        /// <summary>
        /// No bitmap is held between calls, so only the frame index needs resetting.
        /// </summary>
        public void Dispose()
        {
            Clear();
        }
    }
}
