/*
 * Describes an inventory item by name, picture file, picture size and description text.
 */
using System;

namespace WindowsApplication4
{
	public class InvItem
	{
		public string InvItemName;
		public string PictureLocation;
		public int PicHeight;
		public int PicWidth;
		public string Description;

		public InvItem()
		{
		}
	}
}
