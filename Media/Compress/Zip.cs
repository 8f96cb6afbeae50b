/*
 * Inflate compresses a byte array into a new MemoryStream as zlib data through SharpZipLib's
 * Deflater, and Deflate inflates such data back. Both log any failure through
 * Common.Exceptions.ExceptionInfo and rethrow a new Exception carrying the original message.
 */
using System;
using ICSharpCode.SharpZipLib.Zip.Compression;
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace MPlayer.Media.Compress
{
	/// <summary>
	/// A zip implementation using ICSharpCode.SharpZipLib.
	/// </summary>
	public class Zip
	{
		/// <summary>
		/// Nine is the Deflater's highest level, favouring the smallest output over speed.
		/// </summary>
		private const int DEFAULT_COMPRESS_LEVEL = 9;

		/// <summary> Compress </summary>
		public static MemoryStream Inflate(byte[] data)
		{
			MemoryStream ms = new MemoryStream();
			Deflater comp = new Deflater(DEFAULT_COMPRESS_LEVEL);

			// Disposing this stream when the block ends writes the final compressed block and the
			// zlib trailer into ms.
			using (DeflaterOutputStream stream = new DeflaterOutputStream(ms, comp))
			{
				try
				{
					using (MemoryStream mSourceStream = new MemoryStream(data, 0, data.Length))
						mSourceStream.CopyTo(stream);
				}
				catch (Exception e)
				{
					Common.Exceptions.ExceptionInfo(e);
					throw new Exception(e.Message + ": " + "Inflater stream to memory fail.");
				}
			}

			return ms;
		}

		/// <summary> Decompress</summary>
		public static MemoryStream Deflate(byte[] data)
		{
			MemoryStream ms = new MemoryStream();
			using (MemoryStream mSourceStream = new MemoryStream(data))
			using (InflaterInputStream stream = new InflaterInputStream(mSourceStream))
			{
				try
				{
					stream.CopyTo(ms);
				}
				catch (Exception e)
				{
					Common.Exceptions.ExceptionInfo(e);
					throw new Exception(e.Message + ": " + "Deflater stream to memory fail.");
				}
			}

			return ms;
		}
	}
}
