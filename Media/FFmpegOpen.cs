using System;
using System.Drawing;
using System.Runtime.InteropServices;
using FFmpeg.AutoGen;

namespace MPlayer.Media
{
	public sealed unsafe partial class FFmpeg
	{
		/// <summary> Opens the video stream of a file, to be read as frames of width x height. </summary>
		public FFmpeg(string file, int width, int height)
		{
			AVFormatContext* pCtxFormat = null;
			ffmpeg.avformat_open_input(&pCtxFormat, file, null, null).ThrowExceptionIfError();
			_pCtxFormat = pCtxFormat;
			try
			{
				ffmpeg.avformat_find_stream_info(_pCtxFormat, null).ThrowExceptionIfError();

				AVCodec* pCodec = null;
				_videoStream = ffmpeg.av_find_best_stream(_pCtxFormat, AVMediaType.AVMEDIA_TYPE_VIDEO, -1, -1, &pCodec, 0).ThrowExceptionIfError();
				_pCodec = pCodec;
				AVStream* stream = _pCtxFormat->streams[_videoStream];

				_pCtxCodec = ffmpeg.avcodec_alloc_context3(_pCodec);
				ffmpeg.avcodec_parameters_to_context(_pCtxCodec, Layout.CodecParameters(stream)).ThrowExceptionIfError();
				ffmpeg.avcodec_open2(_pCtxCodec, _pCodec, null).ThrowExceptionIfError();

				AVRational rate = Layout.FrameRate(stream);
				_fpsNum = rate.num;
				_fpsDen = rate.den;

				// Frames are scaled to 32 bits a pixel, which DecodeVideoFrame wraps in a Bitmap.
				_dstSize = new Size(width, height);
				_pCtxSws = ffmpeg.sws_getContext(_pCtxCodec->width, _pCtxCodec->height, Layout.PixelFormat(_pCtxCodec),
					width, height, AVPixelFormat.AV_PIX_FMT_BGRA, ffmpeg.SWS_BICUBIC, null, null, null);
				if (_pCtxSws == null) throw new ApplicationException("The video cannot be scaled");
				int size = ffmpeg.av_image_get_buffer_size(AVPixelFormat.AV_PIX_FMT_BGRA, width, height, 1).ThrowExceptionIfError();
				_pSwsFrameBuffer = Marshal.AllocHGlobal(size);
				_dstData = new byte_ptrArray4();
				_dstLinesize = new int_array4();
				ffmpeg.av_image_fill_arrays(ref _dstData, ref _dstLinesize, (byte*)_pSwsFrameBuffer, AVPixelFormat.AV_PIX_FMT_BGRA, width, height, 1);

				_pAVFrame = ffmpeg.av_frame_alloc();
				_pAVPacket = ffmpeg.av_packet_alloc();
				_isOpen = true;
			}
			finally
			{
				// A file that cannot be decoded is closed again before the error goes on.
				if (!_isOpen) ffmpeg.avformat_close_input(&pCtxFormat);
			}
		}

		/// <summary> Reads the size, frame rate, duration and frame count of a file's video stream. </summary>
		public static MediaInfo GetMediaInfo(string file)
		{
			AVFormatContext* pCtxFormat = null;
			ffmpeg.avformat_open_input(&pCtxFormat, file, null, null).ThrowExceptionIfError();
			try
			{
				ffmpeg.avformat_find_stream_info(pCtxFormat, null).ThrowExceptionIfError();
				AVCodec* pCodec = null;
				int index = ffmpeg.av_find_best_stream(pCtxFormat, AVMediaType.AVMEDIA_TYPE_VIDEO, -1, -1, &pCodec, 0).ThrowExceptionIfError();
				AVStream* stream = pCtxFormat->streams[index];
				AVCodecParameters* parameters = Layout.CodecParameters(stream);
				AVRational rate = Layout.FrameRate(stream);
				var info = new MediaInfo
				{
					Width = Layout.Width(parameters),
					Height = Layout.Height(parameters),
					FrameRate = rate.den != 0 ? (double)rate.num / rate.den : 0,
					Duration = TimeSpan.FromMilliseconds(Layout.Duration(pCtxFormat) / 1000.0),
					VideoCodecName = Marshal.PtrToStringAnsi((IntPtr)pCodec->name),
				};
				// Containers that do not count their frames get the count from duration and rate.
				long frames = Layout.FrameCount(stream);
				info.FrameCount = (int)(frames > 0 ? frames : Math.Max(1, Math.Round(info.Duration.TotalSeconds * info.FrameRate)));
				return info;
			}
			finally
			{
				ffmpeg.avformat_close_input(&pCtxFormat);
			}
		}

		/// <summary>
		/// FFmpeg.AutoGen 7.1.1 describes FFmpeg 7.1's structures (libavformat 61). Debian 12 has
		/// FFmpeg 5.1 (libavformat 59), whose libraries the bindings load by their sonames here, and
		/// where the fields below sit at the offsets its headers give.
		/// </summary>
		static class Layout
		{
			static bool _v51;

			[DllImport("libdl.so.2")]
			static extern IntPtr dlopen(string file, int mode);

			public static void UseSystemLibraries()
			{
				if (System.Environment.OSVersion.Platform == PlatformID.Unix)
				{
					// The loader searches the library path (LD_LIBRARY_PATH and the system's).
					ffmpeg.RootPath = string.Empty;
					if (dlopen("libavformat.so.61", 1) == IntPtr.Zero) UseVersion51();
				}
				// Functions that the loaded libraries lack stay unbound instead of failing here.
				DynamicallyLoadedBindings.ThrowErrorIfFunctionNotFound = false;
				DynamicallyLoadedBindings.FunctionResolver = FunctionResolverFactory.Create();
				DynamicallyLoadedBindings.Initialize();
			}

			static void UseVersion51()
			{
				_v51 = true;
				ffmpeg.LibraryVersionMap["avcodec"] = 59;
				ffmpeg.LibraryVersionMap["avdevice"] = 59;
				ffmpeg.LibraryVersionMap["avfilter"] = 8;
				ffmpeg.LibraryVersionMap["avformat"] = 59;
				ffmpeg.LibraryVersionMap["avutil"] = 57;
				ffmpeg.LibraryVersionMap["postproc"] = 56;
				ffmpeg.LibraryVersionMap["swresample"] = 4;
				ffmpeg.LibraryVersionMap["swscale"] = 6;
			}

			static T At<T>(void* p, int offset) where T : unmanaged => *(T*)((byte*)p + offset);

			public static AVCodecParameters* CodecParameters(AVStream* s) => _v51 ? (AVCodecParameters*)At<IntPtr>(s, 208) : s->codecpar;
			public static AVRational FrameRate(AVStream* s) => _v51 ? At<AVRational>(s, 200) : s->r_frame_rate;
			public static long FrameCount(AVStream* s) => _v51 ? At<long>(s, 40) : s->nb_frames;
			public static long Duration(AVFormatContext* f) => _v51 ? At<long>(f, 72) : f->duration;
			public static AVPixelFormat PixelFormat(AVCodecContext* c) => _v51 ? At<AVPixelFormat>(c, 136) : c->pix_fmt;
			public static int Width(AVCodecParameters* p) => _v51 ? At<int>(p, 56) : p->width;
			public static int Height(AVCodecParameters* p) => _v51 ? At<int>(p, 60) : p->height;
		}
	}
}
