using System;
using System.Runtime.InteropServices;
using FFmpeg.AutoGen;

namespace MPlayer.Media
{
	static unsafe partial class FFmpegHelper
	{
		/// <summary> The message FFmpeg gives for an error code. </summary>
		/// <param name="error">FFmpeg function result</param>
		public static string av_strerror(int error)
		{
			const int bufferSize = 1024;
			byte* buffer = stackalloc byte[bufferSize];
			ffmpeg.av_strerror(error, buffer, bufferSize);
			return Marshal.PtrToStringAnsi((IntPtr)buffer);
		}
	}
}
