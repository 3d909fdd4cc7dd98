using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	public class MakeACharater : System.Windows.Forms.Form
	{
		public Form1 AParentForm;
		public Character[] allCharacters;
		public MakeACharater(GameInstance gameInstance, Character[] roomCharacters, Room room) { allCharacters = roomCharacters; }
	}
}
