using System;

namespace WindowsApplication4
{
	/// <summary>
	/// Where the player draws its message box, its colour, and the arrow that closes it.
	/// </summary>
	public class MessageBoxConfig
	{
		public int ScreenX;
		public int ScreenY;
		public int Width;
		public int Height;
		/// <summary>
		/// true gives a light box, false a black one.
		/// </summary>
		public bool TheColor;
		public string PicLocation;
		public int PicHeight;
		public int PicWidth;
		public int PicScreenX;
		public int PicScreenY;

		public MessageBoxConfig()
		{
		}
	}
}
