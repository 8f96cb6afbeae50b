/*
 * Holds details of a media container as plain settable properties with no validation or derived
 * values, so each one keeps its default of zero, null or TimeSpan.Zero until a caller assigns it.
 */
using System;

namespace MPlayer.Media
{
	/// <summary>
	/// Class with information about the media container
	/// </summary>
	public class MediaInfo
	{
		public TimeSpan Duration { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public double FrameRate { get; set; }
		public int FrameCount { get; set; }

		// Video
		public string VideoCodecName { get; set; }
		public int VideoSampleRate { get; set; }
		public int VideoBitRate { get; set; }

		// Audio
		public string AudioCodecName { get; set; }
		public string AudioCodecLongName { get; set; }
		public int Channels { get; set; }
		public int AudioSampleRate { get; set; }
		public int AudioBitRate { get; set; }
	}
}
