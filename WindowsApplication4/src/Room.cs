using System;

namespace WindowsApplication4
{
	public class Room
	{
		public string Name;
		public string BackGroundPicLocation;
		/// <summary>
		/// null means the room has no wav.
		/// </summary>
		public string WavFileLocation;
		public string Description;
		public ARoomLink[] AllRoomLinks = new ARoomLink[0];
		public InvInRoom[] InvItemsInRoom = new InvInRoom[0];
		public Character[] TheCharacters = new Character[0];

		public Room()
		{
		}
	}
}
