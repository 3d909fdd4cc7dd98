using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	public class RoomLinks : System.Windows.Forms.Form
	{
		public Form1 TheParentForm;
		public ARoomLink[] RoomLinksToSendBack = new ARoomLink[0];
		public RoomLinks(int screenX, int screenY, Arrows[] arrows, string background) {}
		public RoomLinks(int screenX, int screenY, Arrows[] arrows, Room[] allRooms, string background) {}
		public RoomLinks(int screenX, int screenY, Arrows[] arrows, ARoomLink[] links, string background) {}
		public RoomLinks(int screenX, int screenY, Arrows[] arrows, ARoomLink[] links, Room[] allRooms, string background) {}
	}
}
