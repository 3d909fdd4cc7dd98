/*
 * Edits a game's counter list in a dialog. The constructor takes the array from the GameInstance
 * passed in, and every add or remove builds a new array in gameCounterToPassBack, so the array it
 * started from is left unchanged. After each change LoadTheCounters redraws the list, which keeps
 * list positions equal to array positions; RemoveTheSelectedCounter relies on that. A new counter
 * needs a non-empty, unused name and a starting score that parses as an int. Done only closes the
 * form, and the edited array stays in gameCounterToPassBack.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// Lets the designer make the game's counters, each with a name and a starting score.
	/// </summary>
	public class GameCounterForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox CounterName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox StartingScore;
		private System.Windows.Forms.Button AddButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListBox CountersListBox;
		private System.Windows.Forms.Button RemoveButton;
		private System.Windows.Forms.Button DoneButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1 AParentForm;
		/// <summary>
		/// The game's counters, then the edited list. It may be null when the game has none; the
		/// first Add turns it into an array.
		/// </summary>
		public GameCounter[] gameCounterToPassBack;

		public GameCounterForm(GameInstance gameInstance)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// gameInstance must not be null; its array is held by reference, but edits only
			// replace this reference with new arrays.
			gameCounterToPassBack = gameInstance.GameCounters;
			LoadTheCounters();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.CounterName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.StartingScore = new System.Windows.Forms.TextBox();
			this.AddButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.CountersListBox = new System.Windows.Forms.ListBox();
			this.RemoveButton = new System.Windows.Forms.Button();
			this.DoneButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "Counter Name:";
			// 
			// CounterName
			// 
			this.CounterName.Location = new System.Drawing.Point(8, 24);
			this.CounterName.Name = "CounterName";
			this.CounterName.Size = new System.Drawing.Size(136, 20);
			this.CounterName.TabIndex = 0;
			this.CounterName.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(160, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 16);
			this.label2.TabIndex = 6;
			this.label2.Text = "Starting Score:";
			// 
			// StartingScore
			// 
			this.StartingScore.Location = new System.Drawing.Point(160, 24);
			this.StartingScore.Name = "StartingScore";
			this.StartingScore.Size = new System.Drawing.Size(136, 20);
			this.StartingScore.TabIndex = 1;
			this.StartingScore.Text = "";
			// 
			// AddButton
			// 
			this.AddButton.Location = new System.Drawing.Point(8, 52);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(288, 23);
			this.AddButton.TabIndex = 2;
			this.AddButton.Text = "Add This Counter";
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.CountersListBox);
			this.groupBox1.Controls.Add(this.RemoveButton);
			this.groupBox1.Location = new System.Drawing.Point(8, 84);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(288, 204);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Current Counters";
			// 
			// CountersListBox
			// 
			this.CountersListBox.Location = new System.Drawing.Point(8, 16);
			this.CountersListBox.Name = "CountersListBox";
			this.CountersListBox.Size = new System.Drawing.Size(272, 147);
			this.CountersListBox.TabIndex = 0;
			// 
			// RemoveButton
			// 
			this.RemoveButton.Location = new System.Drawing.Point(8, 172);
			this.RemoveButton.Name = "RemoveButton";
			this.RemoveButton.Size = new System.Drawing.Size(272, 23);
			this.RemoveButton.TabIndex = 1;
			this.RemoveButton.Text = "Remove Currently Selected Counter";
			this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
			// 
			// DoneButton
			// 
			this.DoneButton.Location = new System.Drawing.Point(216, 296);
			this.DoneButton.Name = "DoneButton";
			this.DoneButton.Size = new System.Drawing.Size(80, 23);
			this.DoneButton.TabIndex = 4;
			this.DoneButton.Text = "Done";
			this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
			// 
			// GameCounterForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(304, 328);
			this.Controls.Add(this.DoneButton);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.AddButton);
			this.Controls.Add(this.StartingScore);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.CounterName);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GameCounterForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Game Counters";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void LoadTheCounters()
		{
			CountersListBox.Items.Clear();
			if(gameCounterToPassBack == null)
				return;
			// Counters are listed in array order, so a list index is also the array index.
			foreach(GameCounter x in gameCounterToPassBack)
				CountersListBox.Items.Add(x.Name + " (" + x.Score.ToString() + ")");
			// Selecting the first counter gives Remove a selection whenever the list is not empty.
			if(gameCounterToPassBack.Length != 0)
				CountersListBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Names match only on exact, case-sensitive equality, so Gold and gold are different
		/// counters; a null array means no name is taken.
		/// </summary>
		private bool CheckIfNameAlreadyUsed(string name)
		{
			bool returnResult = false;
			if(gameCounterToPassBack != null)
				foreach(GameCounter x in gameCounterToPassBack)
					if(x.Name == name)
					{
						returnResult = true;
						break;
					}
			return returnResult;
		}

		private void AddButton_Click(object sender, System.EventArgs e)
		{
			// This parse is only a check, and the value is parsed again when the counter is built:
			// 12 passes, while 1.5, empty text or a number beyond int range fails.
			bool isScoreANumber = true;
			try
			{int.Parse(StartingScore.Text);} catch{isScoreANumber = false;}

			// The checks run in order, so only the first problem is reported: an empty name before
			// a taken name before a bad score.
			if(CounterName.Text == string.Empty)
				MessageBox.Show("You must specify a Counter Name.");
			else if(CheckIfNameAlreadyUsed(CounterName.Text))
				MessageBox.Show("The Name has already been taken.");
			else if(!isScoreANumber)
				MessageBox.Show("The Score is not a number.");
			else
			{
				// Adding builds a new, longer array; the first counter turns null into an array.
				int oldLength = 0;
				if(gameCounterToPassBack != null)
					oldLength = gameCounterToPassBack.Length;
				GameCounter[] temp = new GameCounter[oldLength + 1];
				if(gameCounterToPassBack != null)
					gameCounterToPassBack.CopyTo(temp, 0);
				temp[oldLength] = new GameCounter();
				temp[oldLength].Name = CounterName.Text;
				temp[oldLength].Score = int.Parse(StartingScore.Text);
				gameCounterToPassBack = temp;

				// The boxes are cleared only after a successful add; after a failed check they
				// keep their text for correction.
				CounterName.Text = string.Empty;
				StartingScore.Text = string.Empty;
				LoadTheCounters();
			}
		}

		private void RemoveButton_Click(object sender, System.EventArgs e)
		{
			// If the array has counters but nothing is selected, the click does nothing.
			if(gameCounterToPassBack == null || gameCounterToPassBack.Length == 0)
				MessageBox.Show("There is nothing to delete.");
			else if(CountersListBox.SelectedItem != null)
			{
				string message = "Are you sure that you would like to remove this Game Counter?";
				string caption = "Remove A Game Counter";
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(this, message, caption, buttons, MessageBoxIcon.Warning
					, MessageBoxDefaultButton.Button1);

				if(result == DialogResult.Yes)
					RemoveTheSelectedCounter();
			}
		}

		/// <summary>
		/// Removes the selected counter once the user has said Yes.
		/// </summary>
		private void RemoveTheSelectedCounter()
		{
			// The list mirrors the array, so SelectedIndex is the array index: removing index 1 of
			// [A, B, C] copies A to slot 0 and C to slot 1, giving [A, C].
			int pos = CountersListBox.SelectedIndex;
			GameCounter[] temp = new GameCounter[gameCounterToPassBack.Length - 1];
			for(int i = 0; i < pos; i++)
				temp[i] = gameCounterToPassBack[i];
			for(int i = pos + 1; i < gameCounterToPassBack.Length; i++)
				temp[i - 1] = gameCounterToPassBack[i];
			gameCounterToPassBack = temp;
			LoadTheCounters();
		}

		private void DoneButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
