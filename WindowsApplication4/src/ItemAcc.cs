using System;

namespace WindowsApplication4
{
	/// <summary>
	/// An item a character accepts, with the actions ("Verb;param1;param2") run when it is given.
	/// </summary>
	public class ItemAcc
	{
		public string Name;
		public string[] Actions;

		public ItemAcc()
		{
		}
	}
}
