using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	public class Credits : System.Windows.Forms.Form
	{
		public Form1 AParentForm;
		public string creditsToPassBack;
		public Credits(string text) { creditsToPassBack = text; }
	}
}
