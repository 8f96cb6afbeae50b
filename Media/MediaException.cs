using System;

namespace MPlayer.Media
{
	/// <summary>
	/// Class handling Media exceptions
	/// </summary>
	public class MediaException : Exception
	{
		/// <summary> Initial value ctor </summary>
		public MediaException(string message) : base(message)
		{
		}
	}
}
