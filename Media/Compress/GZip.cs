/*
 * Inflate gzip-compresses a byte array into a new MemoryStream through GZipStream, and Deflate
 * decompresses gzip data back into one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace MPlayer.Media.Compress
{
	/// <summary>
	/// A zip implementation using System namespace.
	/// </summary>
	public class GZip
	{
		/// <summary> Compress </summary>
		public static MemoryStream Inflate(byte[] data)
		{
			MemoryStream ms = new MemoryStream();
			using (GZipStream stream = new GZipStream(ms, CompressionMode.Compress))
				stream.Write(data, 0, data.Length);

			return ms;
		}

		/// <summary> Decompress</summary>
		public static MemoryStream Deflate(byte[] data)
		{
			MemoryStream ms = new MemoryStream();
			// Wrapping the array lets GZipStream pull compressed bytes from it, and a null array
			// throws ArgumentNullException here.
			using (MemoryStream mSourceStream = new MemoryStream(data))
			using (GZipStream stream = new GZipStream(mSourceStream, CompressionMode.Decompress))
				stream.CopyTo(ms);

			return ms;
		}
	}
}
