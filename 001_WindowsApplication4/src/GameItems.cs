using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	public class GameItems : System.Windows.Forms.Form
	{
		public Form1 TheParentForm;
		public InvItem[] invItemsToSendBack;
		public GameItems() {}
		public GameItems(InvItem[] items) { invItemsToSendBack = items; }
	}
}
