using System;

namespace The_Game
{
	/// <summary>
	/// The player: the names of the items in the inventory.
	/// </summary>
	public class User
	{
		public string[] Inventory = new string[0];

		public User()
		{
		}

		public void AddInventory(string item)
		{
			string[] temp = new string[Inventory.Length + 1];
			Inventory.CopyTo(temp, 0);
			temp[Inventory.Length] = item;
			Inventory = temp;
		}

		/// <summary>
		/// Removes the first item with this name; an item not held changes nothing.
		/// </summary>
		public void RemoveInvItem(string item)
		{
			int pos = 0;
			for(; pos < Inventory.Length; pos++)
				if(Inventory[pos] == item)
					break;
			if(pos == Inventory.Length)
				return;
			string[] temp = new string[Inventory.Length - 1];
			for(int i = 0; i < pos; i++)
				temp[i] = Inventory[i];
			for(int i = pos + 1; i < Inventory.Length; i++)
				temp[i - 1] = Inventory[i];
			Inventory = temp;
		}
	}
}
