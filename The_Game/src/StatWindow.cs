/*
 * Shows the player's items and counter scores, read from ThirdParentForm each time the window
 * becomes visible, and records one chosen item name before closing. The visibility handler clears
 * the pick and rebuilds both lists, so ThirdParentForm must be set before showing or both lists
 * stay empty. A double-click on the inventory list and the Use button share one handler, which
 * does nothing while no item is selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WindowsApplication4;

namespace The_Game
{
	/// <summary>
	/// Lists the player's inventory and the game's counters. Double-clicking an item picks it
	/// for Give/Use; closing without a pick leaves inventoryToSendBack empty.
	/// </summary>
	public class StatWindow : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListBox InventoryListBox;
		private System.Windows.Forms.ListBox CountersListBox;
		private System.Windows.Forms.Button UseButton;
		private System.Windows.Forms.Button CloseButton;
		private System.ComponentModel.Container components = null;

		public Form1 ThirdParentForm;
		public string inventoryToSendBack = "";

		public StatWindow()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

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
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.InventoryListBox = new System.Windows.Forms.ListBox();
			this.CountersListBox = new System.Windows.Forms.ListBox();
			this.UseButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Inventory";
			// 
			// InventoryListBox
			// 
			this.InventoryListBox.Location = new System.Drawing.Point(8, 24);
			this.InventoryListBox.Name = "InventoryListBox";
			this.InventoryListBox.Size = new System.Drawing.Size(160, 225);
			this.InventoryListBox.TabIndex = 1;
			this.InventoryListBox.DoubleClick += new System.EventHandler(this.UseButton_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(176, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(160, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Counters";
			// 
			// CountersListBox
			// 
			this.CountersListBox.Location = new System.Drawing.Point(176, 24);
			this.CountersListBox.Name = "CountersListBox";
			this.CountersListBox.Size = new System.Drawing.Size(160, 225);
			this.CountersListBox.TabIndex = 3;
			// 
			// UseButton
			// 
			this.UseButton.Location = new System.Drawing.Point(8, 256);
			this.UseButton.Name = "UseButton";
			this.UseButton.Size = new System.Drawing.Size(160, 24);
			this.UseButton.TabIndex = 4;
			this.UseButton.Text = "Use This Item";
			this.UseButton.Click += new System.EventHandler(this.UseButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.Location = new System.Drawing.Point(176, 256);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(160, 24);
			this.CloseButton.TabIndex = 5;
			this.CloseButton.Text = "Close";
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// StatWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(344, 288);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.UseButton);
			this.Controls.Add(this.CountersListBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.InventoryListBox);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StatWindow";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Stats";
			this.VisibleChanged += new System.EventHandler(this.StatWindow_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Each showing starts with no pick and lists what the player holds and scores now.
		/// </summary>
		private void StatWindow_VisibleChanged(object sender, System.EventArgs e)
		{
			// VisibleChanged also fires when the window hides on Close, and returning here keeps a
			// pick just made from being wiped.
			if(!this.Visible)
				return;
			inventoryToSendBack = "";
			InventoryListBox.Items.Clear();
			CountersListBox.Items.Clear();
			if(ThirdParentForm == null)
				return;
			foreach(string item in ThirdParentForm.theUser.Inventory)
				InventoryListBox.Items.Add(item);
			// A game with no counters lists none; each counter shows as its name and score, for
			// example Gold: 12.
			if(ThirdParentForm.gameInstance != null && ThirdParentForm.gameInstance.GameCounters != null)
				foreach(GameCounter gc in ThirdParentForm.gameInstance.GameCounters)
					CountersListBox.Items.Add(gc.Name + ": " + gc.Score.ToString());
		}

		private void UseButton_Click(object sender, System.EventArgs e)
		{
			if(InventoryListBox.SelectedItem == null)
				return;
			inventoryToSendBack = InventoryListBox.SelectedItem.ToString();
			this.Close();
		}

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
