/*
 * Holds one room link as saved data: destination, picture file, picture size, screen position and
 * a visibility flag.
 */
using System;

namespace WindowsApplication4
{
	public class ARoomLink
	{
		/// <summary>
		/// Stored as "RoomLink.&lt;room&gt;".
		/// </summary>
		public string DestinationRoom;
		public string PictureLocation;
		public int PicHeight;
		public int PicWidth;
		public int ScreenX;
		public int ScreenY;
		public bool Visible;

		public ARoomLink()
		{
		}
	}
}
