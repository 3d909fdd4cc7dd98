/*
 * Holds a named arrow's picture file, screen position and picture size as saved data.
 */
using System;

namespace WindowsApplication4
{
	public class Arrows
	{
		public string ArrowName;
		public string PictureLocation;
		public int ScreenX;
		public int ScreenY;
		public int PicHeight;
		public int PicWidth;

		public Arrows()
		{
		}
	}
}
