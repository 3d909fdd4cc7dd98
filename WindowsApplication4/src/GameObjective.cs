/*
 * Holds one named game objective together with a single true-or-false value.
 */
using System;

namespace WindowsApplication4
{
	public class GameObjective
	{
		public string GameObjectiveName;
		public bool BoolValue;

		public GameObjective()
		{
		}
	}
}
