using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	public class MessageBoxFormatForm : System.Windows.Forms.Form
	{
		public Form1 AParentForm;
		public MessageBoxConfig messageBoxToSendBack;
		public MessageBoxFormatForm(GameInstance gameInstance) { messageBoxToSendBack = gameInstance.TheMessageBoxConfig; }
	}
}
