using System;
using System.Drawing;

namespace The_Game
{
	/// <summary>
	/// One picture in a room (link, item or character) with the name that tells its kind.
	/// </summary>
	public class RoomLinks
	{
		public Image TheImage;
		public int Height;
		public int Width;
		public string Name;
		public Point SystemPoint;

		public RoomLinks()
		{
		}
	}
}
