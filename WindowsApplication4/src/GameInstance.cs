using System;

namespace WindowsApplication4
{
	/// <summary>
	/// A whole game as the editor saves it and the player loads it with XmlSerializer.
	/// </summary>
	public class GameInstance
	{
		public string GameName;
		public int GameScreenSizeX;
		public int GameScreenSizeY;
		public string OpeningRoom;
		public string Credits;
		public Room[] AllRooms = new Room[0];
		/// <summary>
		/// The arrays below stay null until the editor sets them; null means none yet.
		/// </summary>
		public Arrows[] TheArrows;
		public InvItem[] InvItems;
		public GameButton[] TheGameButtons;
		public GameObjective[] GameObjectives;
		public GameCounter[] GameCounters;
		public MessageBoxConfig TheMessageBoxConfig;

		public GameInstance()
		{
		}

		public GameInstance(string gameName)
		{
			GameName = gameName;
		}

		public void AddARoom(Room theRoom)
		{
			Room[] temp = new Room[AllRooms.Length + 1];
			AllRooms.CopyTo(temp, 0);
			temp[AllRooms.Length] = theRoom;
			AllRooms = temp;
		}

		public void ReplaceARoom(Room theRoom, int position)
		{
			AllRooms[position] = theRoom;
		}

		/// <summary>
		/// Removes the first room with this name; an unknown name changes nothing.
		/// </summary>
		public void RemoveARoom(string name)
		{
			int pos = 0;
			for(; pos < AllRooms.Length; pos++)
				if(AllRooms[pos].Name == name)
					break;
			if(pos == AllRooms.Length)
				return;
			Room[] temp = new Room[AllRooms.Length - 1];
			for(int i = 0; i < pos; i++)
				temp[i] = AllRooms[i];
			for(int i = pos + 1; i < AllRooms.Length; i++)
				temp[i - 1] = AllRooms[i];
			AllRooms = temp;
		}
	}
}
