using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using FFmpeg.AutoGen;

namespace MPlayer.Media
{
	/// <summary>
	/// FFmpeg [Decode*Encode] processing class.
	/// </summary>
	public sealed unsafe partial class FFmpeg : IDisposable
	{
		/// <summary> FFmpeg library registration state </summary>
		static bool _registLibrary = false;

		/// <summary> Format I/O context </summary>
		private readonly AVFormatContext* _pCtxFormat;

		/// <summary> Codec context </summary>
		private readonly AVCodecContext* _pCtxCodec;

		/// <summary> Audio * Video codec </summary>
		private readonly AVCodec* _pCodec;

		/// <summary> Decoded frame data </summary>
		private readonly AVFrame* _pAVFrame;

		/// <summary> Frame data extracted from container </summary>
		private readonly AVPacket* _pAVPacket;

		/// <summary> Reference SwScale context </summary>
		private readonly SwsContext* _pCtxSws;

		/// <summary> Source frame buffer </summary>
		private IntPtr _pSwsFrameBuffer;

		/// <summary> Destination frame size </summary>
		private Size _dstSize;

		/// <summary> Destination frame data </summary>
		private byte_ptrArray4 _dstData;

		/// <summary> Destination frame line size </summary>
		private int_array4 _dstLinesize;

		/// <summary> Video stream number </summary>
		private int _videoStream;

		/// <summary> Frame rate numerator </summary>
		private int _fpsNum;

		/// <summary> Frame rate denominator </summary>
		private int _fpsDen;

		/// <summary> Video presentation time stamp </summary>
		private long _videoPts;

		/// <summary> Presentation time stamp of the previous video frame </summary>
		private long _videoLastPts;

		/// <summary> Video presentation time stamp and previous video frame presentation time stamp </summary>
		private long _duration;

		/// <summary> Is the library open? </summary>
		private bool _isOpen;
		#region Method
		/// <summary>
		/// Register FFmpeg library.
		/// </summary>
		public static void RegisterLibrary()
		{
			// Sets a static flag shared by all instances, and points the bindings at the FFmpeg
			// libraries this system has.
			_registLibrary = true;
			Layout.UseSystemLibraries();
		}

		/// <summary>
		/// Close library.
		/// </summary>
		public void Dispose()
		{
			// Everything is released only while open, so a second Dispose does nothing.
			if (_isOpen)
			{
				Marshal.FreeHGlobal(_pSwsFrameBuffer);
				ffmpeg.sws_freeContext(_pCtxSws);

				// Free Frame
				ffmpeg.av_frame_unref(_pAVFrame);
				ffmpeg.av_free(_pAVFrame);

				// Free packet
				ffmpeg.av_packet_unref(_pAVPacket);
				ffmpeg.av_free(_pAVPacket);
				ffmpeg.avcodec_close(_pCtxCodec);
				// avformat_close_input needs the address of a pointer and sets it to null. The
				// readonly field cannot be passed that way, so a local copy is used and the field
				// keeps its old value.
				AVFormatContext* pCtxFormat = _pCtxFormat;
				ffmpeg.avformat_close_input(&pCtxFormat);

				// This is cleared only after every free, so the block runs at most once.
				_isOpen = false;
			}
		}

		/// <summary> Read frame </summary>
		/// <returns> A Bitmap object of the next frame. null returned at the end of the stream.</returns>
		public Bitmap ReadFrame()
		{
			// Deletes referenced buffers and releases frame references.
			ffmpeg.av_frame_unref(_pAVFrame);

			// ret holds the last receive result. EAGAIN means the decoder needs more input, so the
			// outer loop reads and sends another packet.
			int ret = 0;

			// There is a possibility that the first ret will not fit, so repeat reading it until ret is 0
			do
			{
				// The finally also runs on the EOF return and on thrown errors, so the packet
				// reference is released on every exit from this block.
				try
				{
					// Packets from other streams, such as audio, are read past until one belongs
					// to _videoStream.
					do
					{
						// A skipped packet of another stream is released before the next read
						ffmpeg.av_packet_unref(_pAVPacket);

						// Read frame
						ret = ffmpeg.av_read_frame(_pCtxFormat, _pAVPacket);

						// EOF : End return null
						if (ret == ffmpeg.AVERROR_EOF) return null;

						// Exception processing
						ret.ThrowExceptionIfError();
					} while (_pAVPacket->stream_index != _videoStream);

					// Send the compressed data read from the container to the codec context for decoding
					ffmpeg.avcodec_send_packet 
						( _pCtxCodec
						, _pAVPacket
						).ThrowExceptionIfError();
				}
				finally
				{
					// Release reference 
					ffmpeg.av_packet_unref(_pAVPacket);
				}

				// Receive the decoded video frame
				ret = ffmpeg.avcodec_receive_frame 
					( _pCtxCodec
					, _pAVFrame
					);
			} while (ret == ffmpeg.AVERROR(ffmpeg.EAGAIN));

			// The decoder's end gives null as the container's does; other errors throw
			if (ret == ffmpeg.AVERROR_EOF) return null;
			ret.ThrowExceptionIfError();

			// Return decoded frame data
			return DecodeVideoFrame(_pAVFrame);
		}

		/// <summary> Decode Frame Data </summary>
		/// <param name="srcFrame">Source frame data</param>
		/// <returns>Bitmap object generated from frame data</returns>
		private Bitmap DecodeVideoFrame(AVFrame* srcFrame)
		{
			// The Bitmap wraps the memory at _dstData[0] without copying it, so the next ReadFrame
			// overwrites its pixels. A caller keeping a frame must clone it first.
			try
			{
				// Convert color space of video frame
				ffmpeg.sws_scale(
					_pCtxSws, srcFrame->data, srcFrame->linesize, 0,
					_pCtxCodec->height, _dstData, _dstLinesize);

				// Returns the color space conversion data as a Bitmap object
				return new Bitmap(_dstSize.Width, _dstSize.Height, _dstLinesize[0]
					, PixelFormat.Format32bppRgb, (IntPtr)_dstData[0]);
			}
			catch (Exception e)
			{
				// The error is logged before it propagates to the caller.
				Common.Exceptions.ExceptionInfo(e);
				throw e;
			}
		}

		/// <summary> Calculates the PTS and delta PTS of the current video frame. </summary>
		private void RefreshVideoTimer(AVPacket* packet)
		{
			// The values are in stream time base units. With a previous pts of 3000 and a packet
			// pts of 3600, _duration is 600. On the first call _videoPts is 0, so _duration equals
			// the first pts.
			_videoLastPts = _videoPts;
			_videoPts = packet->pts;
			_duration = _videoPts - _videoLastPts;
		}
		#endregion [Method]
	}
	#region Extension type
	/// <summary>
	/// Extended type of FFmpeg
	/// </summary>
	static partial class FFmpegHelper
	{
		/// <summary> Throws an exception if the result of the FFmpeg function is an error. </summary>
		/// <param name="error">FFmpeg function result</param>
		/// <returns> FFmpeg result value </returns>
		public static int ThrowExceptionIfError(this int error)
		{
			// Only negative results are FFmpeg errors. Zero or positive values pass through
			// unchanged, so the call can be chained.
			if (error < 0) throw new ApplicationException(av_strerror(error));
			return error;
		}
	}
	#endregion
}
