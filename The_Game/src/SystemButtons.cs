using System;
using System.Drawing;

namespace The_Game
{
	/// <summary>
	/// A game button, or the message box arrow, loaded for drawing and clicking.
	/// </summary>
	public class SystemButtons
	{
		public Image TheImage;
		public int Height;
		public int Width;
		public string Name;
		public Point SystemPoint;

		public SystemButtons()
		{
		}
	}
}
