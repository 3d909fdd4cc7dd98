/*
 * Holds a character as saved data: description, picture, size, position and start visibility, plus
 * item and chat arrays that start empty, not null.
 */
using System;

namespace WindowsApplication4
{
	public class Character
	{
		/// <summary>
		/// Stored as "Character.&lt;name&gt;".
		/// </summary>
		public string Name;
		public string Discription;
		public string ImageLocation;
		public int ImageHeight;
		public int ImageWidth;
		public int ScreenX;
		public int ScreenY;
		public bool InitialyVisible;
		public ItemAcc[] TheItemAcc = new ItemAcc[0];
		public ChatDialog[] TheChatDialogs = new ChatDialog[0];

		public Character()
		{
		}
	}
}
