/*
 * Builds, saves, opens and plays back frame containers. Writing goes from AddFrame to AddItem,
 * which encodes each bitmap with PRIRORIOFrame and records its address and length. Save then lays
 * out the header, the frame bytes and the address table, and patches the table's position into the
 * header. Reading goes through OpenStream, which parses only the header and the address table.
 * Frames are decoded one at a time by UpdateFrame when the Bitmap property is read, from the kept
 * byte array or by reopening FilePath. Position is the shared cursor: GetBitmap decodes the frame
 * at Position and then advances it, wrapping at Count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using MPlayer.Common;
using MPlayer.Media.Compress;
using MPlayer.Data;
using MPlayer.Controls;
using MPlayer.Interfaces;

namespace MPlayer.Data
{
    /// <summary>
    /// Byte offset of a frame from the start of the container and its encoded length, stored on
    /// disk as two 4-byte integers.
    /// </summary>
    public struct ADDRESS_INFO
    {
        public int address;
        public int length;
    }

    /// <summary>
    /// Reads and writes an "PRIRORIO " container: a 64-byte header, then frame data back to back, then
    /// an 8-byte address/length entry for each frame.
    /// </summary>
    public class PRIRORIOBinary : IResource, IDisposable
    {
        static string PRIRORIO_SIGNATURE = "PRIRORIO ";
        /// <summary>
        /// Sixteen 4-byte fields. Save fills the first seven (signature, format, data address,
        /// table address, width, height and count), and frame data starts right after the header,
        /// at offset 64.
        /// </summary>
        static readonly int HEADER_LENGTH = 16 * 4;

        public static readonly string[] ImageExtensions = new string[] { ".bmp", ".jpg", ".gif", ".png", ".tiff" };
        public static readonly string[] MovieExtensions = new string[] { ".avi", ".mp4", ".mpeg" };

        /// <summary>
        /// As the names pair them, the high bits pick the encoding (0x8… GZip, 0xC… JPEG, 0xE…
        /// Zlib) and the low value the kind (0 text, 1 image, 2 movie, 3 icon). OpenStream accepts
        /// only the image and movie codes.
        /// </summary>
        private enum Format : uint
        {
            PRIRORIO_FMT_GZIP_TEXT = 0x80000000u,
            PRIRORIO_FMT_GZIP_IMAGE = 0x80000001u,
            PRIRORIO_FMT_GZIP_MOVIE = 0x80000002u,
            PRIRORIO_FMT_GZIP_ICON = 0x80000003u,
            PRIRORIO_FMT_JPEG_TEXT = 0xC0000000u,
            PRIRORIO_FMT_JPEG_IMAGE = 0xC0000001u,
            PRIRORIO_FMT_JPEG_MOVIE = 0xC0000002u,
            PRIRORIO_FMT_JPEG_ICON = 0xC0000003u,
            PRIRORIO_FMT_ZLIB_TEXT = 0xE0000000u,
            PRIRORIO_FMT_ZLIB_IMAGE = 0xE0000001u,
            PRIRORIO_FMT_ZLIB_MOVIE = 0xE0000002u,
            PRIRORIO_FMT_ZLIB_ICON = 0xE0000003u,
            Not_Support = 0xFFFFFFFFu,
        }

        public PRIRORIOType Type { get; internal set; }
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        /// <summary>
        /// Number of entries in the address table, whether they were built by AddItem or read by
        /// OpenStream.
        /// </summary>
        public int Count { get { return lstAddrInfos.Count; } }
        public int Length
        {
            get
            {
                int l = 0;
                // Sums encoded frame sizes; this is only meaningful while building a container,
                // since an opened container holds no PRIRORIOFrame objects.
                foreach (PRIRORIOFrame f in lstFrame)
                    l += f.Raw.Length;
                return l;
            }
        }

        string mFilePath;
        public string FilePath { get { return mFilePath; } set { mFilePath = value; } }
        public Bitmap Bitmap { get { return GetBitmap(); } }
        /// <summary>
        /// Index of the next frame GetBitmap decodes. An out-of-range value makes UpdateFrame
        /// decode nothing.
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// Encoded frames held only while building; Save writes their Raw bytes in this order.
        /// </summary>
        protected List<PRIRORIOFrame> lstFrame = new List<PRIRORIOFrame>();
        // address & length info
        protected List<ADDRESS_INFO> lstAddrInfos = new List<ADDRESS_INFO>();

        /// <summary>
        /// The whole container, kept when the object is built from bytes, so GetBitmap can decode
        /// frames from memory instead of from FilePath.
        /// </summary>
        byte[] mPrirorioBinary;
        int mDataAddress;
        int mTableAddress;
        /// <summary>
        /// Decode target reused across frames for GZip and Zlib, and replaced by a new bitmap for
        /// each JPEG frame.
        /// </summary>
        Bitmap mBitmap;

        /// <summary>
        /// The stream lives only for the parse, but the array itself is kept and frames are decoded
        /// from it later, so the caller shouldn't change it afterwards.
        /// </summary>
        public PRIRORIOBinary(byte[] binary)
        {
            using (MemoryStream ms = new MemoryStream(binary))
            {
                OpenStream(ms);
                this.mPrirorioBinary = binary;
            }
        }

        /// <summary>
        /// Starts an empty container for building. The width and height act as the movie frame
        /// size; for image types, the first frame's size replaces them.
        /// </summary>
        public PRIRORIOBinary(PRIRORIOType type, int width, int height)
        {
            Type = type;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// The header and address table are parsed at once. Frames are read from the file later,
        /// each time the Bitmap property is read.
        /// </summary>
        public PRIRORIOBinary(string filePath)
        {
            this.FilePath = filePath;
            Open();
        }

        public void Dispose()
        {
            Close();
        }

        #region Save PRIRORIO file

        /// <summary>
        /// The first frame sits at HEADER_LENGTH and each later one directly after the previous, so
        /// frames of 100 and 50 bytes get addresses 64 and 164. These offsets are fixed here,
        /// before Save, so Save must write the frames in the same order with nothing between them.
        /// </summary>
        private void AddItem(PRIRORIOFrame item)
        {
            ADDRESS_INFO ai;
            if (lstAddrInfos.Count == 0)
                ai.address = HEADER_LENGTH;
            else
            {
                ADDRESS_INFO info = lstAddrInfos[lstAddrInfos.Count - 1];
                ai.address = info.address + info.length;
            }
            ai.length = item.Raw.Length;

            lstAddrInfos.Add(ai);
            lstFrame.Add(item);
        }

        /// <summary>
        /// Image types fit the bitmap to the width and take Width and Height from the first frame's
        /// encoded size. Movie types stretch to the given size and keep the container's Width and
        /// Height. Other types add nothing, which also keeps a frame with no Raw bytes out of
        /// AddItem.
        /// </summary>
        public void AddFrame(Bitmap bitmap, int width, int height)
        {
            switch (Type)
            {
                case PRIRORIOType.GZipImage:
                case PRIRORIOType.JpegImage:
                case PRIRORIOType.ZlibImage:
                    AddItem(new PRIRORIOFrame(Type, bitmap, width, height, MPlayer.Drawing.Imaging.ResizeMode.FitWidth));
                    if (lstFrame.Count > 0)
                    {
                        Width = lstFrame[0].Width;
                        Height = lstFrame[0].Height;
                    }
                    break;
                case PRIRORIOType.GZipMovie:
                case PRIRORIOType.JpegMovie:
                case PRIRORIOType.ZlibMovie:
                    AddItem(new PRIRORIOFrame(Type, bitmap, width, height, MPlayer.Drawing.Imaging.ResizeMode.Stretch));
                    break;
                case PRIRORIOType.GZipIcon:
                case PRIRORIOType.JpegText:
                case PRIRORIOType.JpegIcon:
                case PRIRORIOType.ZlibText:
                default:
                    break;
            }
        }

        /// <summary>
        /// Built frames are disposed and the address table cleared, so Count becomes 0. Open calls
        /// this before reading, so a reopened file doesn't append to old entries.
        /// </summary>
        public void Close()
        {
            foreach (PRIRORIOFrame f in lstFrame)
                f.Dispose();

            this.lstFrame.Clear();
            this.lstAddrInfos.Clear();
            Position = 0;
        }
                             
        public bool Save()
        {
            if (mFilePath == String.Empty)
                throw new FileNotFoundException("File path is empty");

            // FileMode.Create truncates any existing file at this path.
            using (FileStream fs = new FileStream(mFilePath, FileMode.Create, FileAccess.Write))
            {
                int size = 0;

                // signature: the header field holds its first 4 bytes
                fs.Write(System.Text.Encoding.ASCII.GetBytes(PRIRORIO_SIGNATURE), 0, 4);
                // format
                switch (Type)
                {
                    case PRIRORIOType.GZipText:
                        fs.Write(BitConverter.GetBytes((uint)Format.PRIRORIO_FMT_GZIP_TEXT), 0, 4);
                        break;
                    case PRIRORIOType.GZipImage:
                        fs.Write(BitConverter.GetBytes((uint)Format.PRIRORIO_FMT_GZIP_IMAGE), 0, 4);
                        break;
                    case PRIRORIOType.GZipMovie:
                        fs.Write(BitConverter.GetBytes((uint)Format.PRIRORIO_FMT_GZIP_MOVIE), 0, 4);
                        break;
                    case PRIRORIOType.GZipIcon:
                        fs.Write(BitConverter.GetBytes((uint)Format.PRIRORIO_FMT_GZIP_ICON), 0, 4);
                        break;
                    case PRIRORIOType.JpegText:
                        fs.Write(BitConverter.GetBytes((uint)Format.PRIRORIO_FMT_JPEG_TEXT), 0, 4);
                        break;
                    case PRIRORIOType.JpegImage:
                        fs.Write(BitConverter.GetBytes((uint)Format.PRIRORIO_FMT_JPEG_IMAGE), 0, 4);
                        break;
                    case PRIRORIOType.JpegMovie:
                        fs.Write(BitConverter.GetBytes((uint)Format.PRIRORIO_FMT_JPEG_MOVIE), 0, 4);
                        break;
                    case PRIRORIOType.JpegIcon:
                        fs.Write(BitConverter.GetBytes((uint)Format.PRIRORIO_FMT_JPEG_ICON), 0, 4);
                        break;
                    case PRIRORIOType.ZlibText:
                        fs.Write(BitConverter.GetBytes((uint)Format.PRIRORIO_FMT_ZLIB_TEXT), 0, 4);
                        break;
                    case PRIRORIOType.ZlibImage:
                        fs.Write(BitConverter.GetBytes((uint)Format.PRIRORIO_FMT_ZLIB_IMAGE), 0, 4);
                        break;
                    case PRIRORIOType.ZlibMovie:
                        fs.Write(BitConverter.GetBytes((uint)Format.PRIRORIO_FMT_ZLIB_MOVIE), 0, 4);
                        break;
                    case PRIRORIOType.ZlibIcon:
                        fs.Write(BitConverter.GetBytes((uint)Format.PRIRORIO_FMT_ZLIB_ICON), 0, 4);
                        break;
                }
                // raw data begin address
                fs.Write(BitConverter.GetBytes(HEADER_LENGTH), 0, 4);
                // The table offset is known only after all frames are written, so this placeholder
                // is overwritten at byte 12 at the end.
                fs.Write(BitConverter.GetBytes(0), 0, 4);      // table address
                fs.Write(BitConverter.GetBytes(Width), 0, 4);
                fs.Write(BitConverter.GetBytes(Height), 0, 4);
                fs.Write(BitConverter.GetBytes(Count), 0, 4);
                // Skips to byte 64, leaving the rest of the header unwritten, so the first frame
                // lands at the address AddItem gave it.
                fs.Seek(HEADER_LENGTH, SeekOrigin.Begin);
                foreach (PRIRORIOFrame f in lstFrame)
                {
                    fs.Write(f.Raw, 0, f.Raw.Length);
                    fs.Flush();
                }

                // save address table
                size = (int)fs.Position;
                // Each entry holds the address, then the length: 8 bytes per frame. For example,
                // frames of 100 and 50 bytes put the table at 214, holding 64, 100, 164 and 50,
                // and make a 230-byte file.
                foreach (ADDRESS_INFO ai in lstAddrInfos)
                {
                    fs.Write(BitConverter.GetBytes(ai.address), 0, 4);
                    fs.Write(BitConverter.GetBytes(ai.length), 0, 4);
                }

                // address update to header
                fs.Seek(12, SeekOrigin.Begin);
                fs.Write(BitConverter.GetBytes(size), 0, 4);
                fs.Flush();
            }
            return true;
        }

        #endregion        

        /// <summary>
        /// Returns false on a bad signature, a format other than image or movie, a negative size or
        /// count, or a table or entry that reaches past the end of the stream. The table size and
        /// address sums are computed as long, so large header values can't overflow into passing
        /// the checks. If an entry fails, the table is cleared, but header fields already read stay
        /// set.
        /// </summary>
        protected bool OpenStream(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);

            // Check PRIRORIO Signature
            string signature = System.Text.Encoding.ASCII.GetString(reader.ReadBytes(4));
            // Only the first 4 characters of the signature are compared, matching what Save
            // writes.
            if (!PRIRORIO_SIGNATURE.Substring(0, 4).Equals(signature))
                return false;

            // Get Format & Type
            uint format = reader.ReadUInt32();
            switch (format)
            {
                case (uint)Format.PRIRORIO_FMT_GZIP_IMAGE:
                    this.Type = PRIRORIOType.GZipImage;
                    break;
                case (uint)Format.PRIRORIO_FMT_GZIP_MOVIE:
                    this.Type = PRIRORIOType.GZipMovie;
                    break;
                case (uint)Format.PRIRORIO_FMT_JPEG_IMAGE:
                    this.Type = PRIRORIOType.JpegImage;
                    break;
                case (uint)Format.PRIRORIO_FMT_JPEG_MOVIE:
                    this.Type = PRIRORIOType.JpegMovie;
                    break;
                case (uint)Format.PRIRORIO_FMT_ZLIB_IMAGE:
                    this.Type = PRIRORIOType.ZlibImage;
                    break;
                case (uint)Format.PRIRORIO_FMT_ZLIB_MOVIE:
                    this.Type = PRIRORIOType.ZlibMovie;
                    break;
                default:
                    return false;
            }
            mDataAddress = reader.ReadInt32();
            mTableAddress = reader.ReadInt32();
            Width = reader.ReadInt32();
            Height = reader.ReadInt32();
            int count = reader.ReadInt32();

            if (Width < 0 || Height < 0 || count < 0)
                return false;

            long streamLength = reader.BaseStream.Length;
            // For example, a 230-byte stream with the table at 214 allows at most two entries,
            // since 2 × 8 = 16 = 230 − 214.
            if (mTableAddress < 0 || mTableAddress > streamLength || (long)count * 8 > streamLength - mTableAddress)
                return false;

            // Address Table
            reader.BaseStream.Seek(mTableAddress, SeekOrigin.Begin);
            for (int x = 0; x < count; x++)
            {
                ADDRESS_INFO ai;
                ai.address = reader.ReadInt32();
                ai.length = reader.ReadInt32();
                if (ai.address < 0 || ai.length < 0 || (long)ai.address + ai.length > streamLength)
                {
                    lstAddrInfos.Clear();
                    return false;
                }
                lstAddrInfos.Add(ai);
            }            

            return true;
        }

        /// <summary>
        /// Throws FileNotFoundException when the path is empty or the file is absent. Otherwise it
        /// clears any built state, parses the header and table, and closes the file straight away.
        /// </summary>
        protected bool Open()
        {
            if (mFilePath == String.Empty || !File.Exists(mFilePath))
                throw new FileNotFoundException("File path it empty");                
            
            Close();            
            using (FileStream fs = new FileStream(mFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                OpenStream(fs);
            }
            
            return true;
        }

        /// <summary>
        /// Decodes the frame at Position from a stream over the whole container. mBitmap is created
        /// first at Width × Height, so it exists even when there is nothing to decode.
        /// </summary>
        void UpdateFrame(Stream stream)
        {
           if (mBitmap == null)
               mBitmap = new Bitmap(Width, Height, PixelFormat.Format32bppRgb);

            if (stream == null)
                return;

            // An out-of-range Position leaves the previous frame's pixels in mBitmap.
            if (Position < 0 || Position >= lstAddrInfos.Count)
                return;

            ADDRESS_INFO ai = lstAddrInfos[Position];
            byte[] buffer = new byte[ai.length];

            try
            {
                stream.Position = ai.address;
                stream.Read(buffer, 0, ai.length);
                switch(Type)
                {
                    case PRIRORIOType.GZipText:
                    case PRIRORIOType.GZipImage:
                    case PRIRORIOType.GZipMovie:
                    case PRIRORIOType.GZipIcon:
                        // GZip frames hold raw 32-bit pixel rows. The copy is capped at the
                        // bitmap's byte size, so a short buffer fills only the top rows and extra
                        // bytes are ignored; a 100×50 frame takes at most 400 × 50 = 20000 bytes.
                        using (MemoryStream raw = GZip.Deflate(buffer))
                        {
                            BitmapData bd = mBitmap.LockBits(new Rectangle(0, 0, Width, Height),
                                    ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
                            byte[] data = raw.ToArray();
                            System.Runtime.InteropServices.Marshal.Copy(data, 0, bd.Scan0, Math.Min(data.Length, bd.Stride * bd.Height));
                            mBitmap.UnlockBits(bd);
                        }                            
                        break;
                    case PRIRORIOType.JpegText:
                    case PRIRORIOType.JpegImage:
                    case PRIRORIOType.JpegMovie:
                    case PRIRORIOType.JpegIcon:
                        using (MemoryStream raw = new MemoryStream(buffer))
                        {
                            // The old bitmap is disposed here, so any reference handed out by an
                            // earlier Bitmap read no longer works.
                            mBitmap.Dispose();
                            // Copied, since the decoded image needs its stream, which closes here.
                            using (Image img = Image.FromStream(raw)) mBitmap = new Bitmap(img);
                        }                        
                        break;
                    case PRIRORIOType.ZlibText:
                    case PRIRORIOType.ZlibImage:
                    case PRIRORIOType.ZlibMovie:
                    case PRIRORIOType.ZlibIcon:
                        // Same row copy as the GZip case, with the bytes unpacked by Zip.Deflate.
                        using (MemoryStream raw = Zip.Deflate(buffer))
                        {
                            BitmapData bd = mBitmap.LockBits(new Rectangle(0, 0, Width, Height),
                                    ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
                            byte[] data = raw.ToArray();
                            System.Runtime.InteropServices.Marshal.Copy(data, 0, bd.Scan0, Math.Min(data.Length, bd.Stride * bd.Height));
                            mBitmap.UnlockBits(bd);
                        }
                        break;
                }                
            }
            catch (IOException e)
            {
                // Read errors are logged and swallowed, and the caller still receives mBitmap as
                // it was.
                Exceptions.ExceptionInfo(e);
            }
        }

        /// <summary>
        /// Image types decode once: after the first call, the cached bitmap is returned and
        /// Position is left alone. Movie types decode the current frame on every call, from
        /// mPrirorioBinary if it is set, else from FilePath. With neither source, the bitmap is
        /// dropped and null is returned.
        /// </summary>
        private Bitmap GetBitmap()
        {
            if(mBitmap != null)
            {
                switch (Type)
                {
                    case PRIRORIOType.GZipImage:
                    case PRIRORIOType.JpegImage:
                    case PRIRORIOType.ZlibImage:
                        return mBitmap;
                }
            }

            if(mPrirorioBinary != null)
            {
                using (MemoryStream ms = new MemoryStream(mPrirorioBinary))
                {
                    UpdateFrame(ms);
                }
            }
            else if(File.Exists(FilePath))
            {
                using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    UpdateFrame(fs);
                }
            }
            else
            {
                mBitmap?.Dispose();
                mBitmap = null;
            }

            NextFrame();

            return mBitmap;
        }

        /// <summary>
        /// Wraps to 0: with Count 3, Position 2 becomes 0, and with Count 0 it stays 0.
        /// </summary>
        private void NextFrame()
        {
            this.Position++;
            if (this.Position >= this.Count)
                Position = 0;
        }

        /// <summary>
        /// Stacks the frames top to bottom in one image of Width × (Height · Count), so four frames
        /// 100 pixels high give a 400-pixel-high image with frame i at y = 100·i. Position is reset
        /// first so the frames are read from the first one on.
        /// </summary>
        public void Export(string path)
        {
            if (Count > 0)
            {
                Bitmap bitmap = new Bitmap(Width, Height * Count);
                Graphics g = Graphics.FromImage(bitmap);
                Position = 0;
                for (int i = 0; i < this.Count; i++)
                {
                    Image image = this.GetBitmap();
                    g.DrawImage(image, 0, Height * i);                    
                }
                bitmap.Save(path);
            }
        }
    }
}
