using System;

namespace The_Game
{
	/// <summary>
	/// A room as the player holds it in memory: what is drawn and what clicks are tested against.
	/// </summary>
	public class RoomHolding
	{
		public string Name;
		public RoomLinks[] TheRoomLinks = new RoomLinks[0];
		public string WavFileLocation;
		public string BackGroundPicLocation;
		public string Discription;

		public RoomHolding()
		{
		}
	}
}
