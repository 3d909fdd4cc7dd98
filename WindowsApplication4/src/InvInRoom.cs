using System;

namespace WindowsApplication4
{
	public class InvInRoom
	{
		/// <summary>
		/// Stored as "RoomItem.&lt;item&gt;".
		/// </summary>
		public string Name;
		public int ScreenX;
		public int ScreenY;
		public bool Visible;

		public InvInRoom()
		{
		}
	}
}
