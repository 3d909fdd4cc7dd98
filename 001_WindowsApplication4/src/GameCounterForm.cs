using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	public class GameCounterForm : System.Windows.Forms.Form
	{
		public Form1 AParentForm;
		public GameCounter[] gameCounterToPassBack;
		public GameCounterForm(GameInstance gameInstance) { gameCounterToPassBack = gameInstance.GameCounters; }
	}
}
