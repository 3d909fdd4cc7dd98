/*
 * Holds a named game button's picture file, screen position and picture size as saved data.
 */
using System;

namespace WindowsApplication4
{
	public class GameButton
	{
		public string Name;
		public string PictureLocation;
		public int ScreenX;
		public int ScreenY;
		public int PicHeight;
		public int PicWidth;

		public GameButton()
		{
		}
	}
}
