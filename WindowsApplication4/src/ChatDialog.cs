using System;

namespace WindowsApplication4
{
	/// <summary>
	/// A dialog a character speaks, tied to an objective's name, with the actions it runs.
	/// </summary>
	public class ChatDialog
	{
		public string TheGameObjective;
		public string[] Actions;

		public ChatDialog()
		{
		}
	}
}
