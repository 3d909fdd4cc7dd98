/*
 * Holds one named counter and its integer score as saved data.
 */
using System;

namespace WindowsApplication4
{
	public class GameCounter
	{
		public string Name;
		public int Score;

		public GameCounter()
		{
		}
	}
}
