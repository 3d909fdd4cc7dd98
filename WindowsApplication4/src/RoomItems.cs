/*
 * Dialog for editing which game items sit in a room, where on screen each one is placed, and
 * whether each starts visible. The constructor takes the game's item list and the room's current
 * entries, then fills two alphabetically sorted list boxes. Picking a game item puts its name in a
 * read-only box, and Place It opens a PlacementWindow to choose coordinates. Add Item then either
 * appends a new entry or, after a listed entry has been double-clicked, overwrites that entry. The
 * public invInTheRoom array holds the result and is replaced by a new array on every add or
 * delete, while isThisAnUpdate and position track the entry currently opened for editing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindowsApplication4;

namespace WindowsApplication4
{
	public class RoomItems : System.Windows.Forms.Form
	{	
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox ScreenY;
		private System.Windows.Forms.TextBox ScreenX;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListBox GameItemsListBox;
		private System.Windows.Forms.Button PlaceItButton;
		private System.Windows.Forms.TextBox ItemName;
		private System.Windows.Forms.ListBox SelectedItemListBox;
		private System.Windows.Forms.RichTextBox SelectedItemDetails;
		private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button DeleteItemButton;
		private System.Windows.Forms.Button AddItemButton;
		private System.Windows.Forms.Button DoneButton;
		private System.Windows.Forms.CheckBox initiallyVisible;
		/// <summary>
		/// Searched by name to find an item's picture size and shown by name in the left list box.
		/// </summary>
		private InvItem[] passedInGameItems; //Set with constructor.
		private string passedInBackGroundImageLocation; //Set with constructor
		private int ScreenSizeX; //sets with constructor
		private int ScreenSizeY; //sets with constructor.
		public Form1 TheParentForm;
		/// <summary>
		/// Index in invInTheRoom of the entry opened by double-click; only meaningful while
		/// isThisAnUpdate is true.
		/// </summary>
		private int position;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Arrays are references, so in-place edits reach the caller's array, but an add or delete
		/// swaps in a fresh array that only this field holds.
		/// </summary>
		public InvInRoom[] invInTheRoom = new InvInRoom[0];
		/// <summary>
		/// Set by a double-click and cleared when Add Item saves; while true, Add Item overwrites
		/// instead of appending.
		/// </summary>
		private bool isThisAnUpdate = false;
		public RoomItems(InvItem[] gameInvItems, InvInRoom[] fromOutSideInvInRoom, string backGroundImage, int screenx, int screeny)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The fields must be set before the two Update calls below, because both read them.
			passedInGameItems = gameInvItems;
			invInTheRoom = fromOutSideInvInRoom;
			passedInBackGroundImageLocation = backGroundImage;
			ScreenSizeX = screenx;
			ScreenSizeY = screeny;
			
			UpdateTheGameItemsListBox();
			UpdateTheSelectedItemListBox();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RoomItems));
			this.GameItemsListBox = new System.Windows.Forms.ListBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.PlaceItButton = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ScreenY = new System.Windows.Forms.TextBox();
			this.ScreenX = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ItemName = new System.Windows.Forms.TextBox();
			this.SelectedItemListBox = new System.Windows.Forms.ListBox();
			this.SelectedItemDetails = new System.Windows.Forms.RichTextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.DeleteItemButton = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.AddItemButton = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.DoneButton = new System.Windows.Forms.Button();
			this.initiallyVisible = new System.Windows.Forms.CheckBox();
			this.groupBox4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// GameItemsListBox
			// 
			this.GameItemsListBox.Location = new System.Drawing.Point(8, 32);
			this.GameItemsListBox.Name = "GameItemsListBox";
			this.GameItemsListBox.Size = new System.Drawing.Size(144, 342);
			this.GameItemsListBox.TabIndex = 1;
			this.GameItemsListBox.SelectedIndexChanged += new System.EventHandler(this.GameItemsListBox_SelectedIndexChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.PlaceItButton);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.ScreenY);
			this.groupBox4.Controls.Add(this.ScreenX);
			this.groupBox4.Location = new System.Drawing.Point(160, 64);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(128, 88);
			this.groupBox4.TabIndex = 18;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Screen Position";
			// 
			// PlaceItButton
			// 
			this.PlaceItButton.Location = new System.Drawing.Point(8, 56);
			this.PlaceItButton.Name = "PlaceItButton";
			this.PlaceItButton.Size = new System.Drawing.Size(112, 23);
			this.PlaceItButton.TabIndex = 2;
			this.PlaceItButton.Text = "Place It";
			this.PlaceItButton.Click += new System.EventHandler(this.PlaceItButton_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(72, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "Y";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "X";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ScreenY
			// 
			this.ScreenY.Location = new System.Drawing.Point(72, 32);
			this.ScreenY.Name = "ScreenY";
			this.ScreenY.Size = new System.Drawing.Size(48, 20);
			this.ScreenY.TabIndex = 4;
			this.ScreenY.TabStop = false;
			this.ScreenY.Text = "";
			// 
			// ScreenX
			// 
			this.ScreenX.Location = new System.Drawing.Point(8, 32);
			this.ScreenX.Name = "ScreenX";
			this.ScreenX.Size = new System.Drawing.Size(48, 20);
			this.ScreenX.TabIndex = 3;
			this.ScreenX.TabStop = false;
			this.ScreenX.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ItemName);
			this.groupBox1.Location = new System.Drawing.Point(160, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(128, 48);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Item To Add";
			// 
			// ItemName
			// 
			this.ItemName.Location = new System.Drawing.Point(8, 16);
			this.ItemName.Name = "ItemName";
			this.ItemName.ReadOnly = true;
			this.ItemName.Size = new System.Drawing.Size(112, 20);
			this.ItemName.TabIndex = 0;
			this.ItemName.TabStop = false;
			this.ItemName.Text = "";
			// 
			// SelectedItemListBox
			// 
			this.SelectedItemListBox.Location = new System.Drawing.Point(8, 32);
			this.SelectedItemListBox.Name = "SelectedItemListBox";
			this.SelectedItemListBox.Size = new System.Drawing.Size(144, 290);
			this.SelectedItemListBox.TabIndex = 20;
			this.SelectedItemListBox.TabStop = false;
			this.SelectedItemListBox.DoubleClick += new System.EventHandler(this.SelectedItemListBox_DoubleClick);
			this.SelectedItemListBox.SelectedIndexChanged += new System.EventHandler(this.SelectedItemListBox_SelectedIndexChanged);
			// 
			// SelectedItemDetails
			// 
			this.SelectedItemDetails.Location = new System.Drawing.Point(160, 32);
			this.SelectedItemDetails.Name = "SelectedItemDetails";
			this.SelectedItemDetails.ReadOnly = true;
			this.SelectedItemDetails.Size = new System.Drawing.Size(144, 296);
			this.SelectedItemDetails.TabIndex = 21;
			this.SelectedItemDetails.TabStop = false;
			this.SelectedItemDetails.Text = "";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.DeleteItemButton);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.SelectedItemDetails);
			this.groupBox2.Controls.Add(this.SelectedItemListBox);
			this.groupBox2.Location = new System.Drawing.Point(296, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(312, 368);
			this.groupBox2.TabIndex = 22;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Current Items In This Room";
			// 
			// DeleteItemButton
			// 
			this.DeleteItemButton.Location = new System.Drawing.Point(8, 336);
			this.DeleteItemButton.Name = "DeleteItemButton";
			this.DeleteItemButton.Size = new System.Drawing.Size(256, 23);
			this.DeleteItemButton.TabIndex = 24;
			this.DeleteItemButton.TabStop = false;
			this.DeleteItemButton.Text = "Remove Currently Selected Item From Room";
			this.DeleteItemButton.Click += new System.EventHandler(this.DeleteItemButton_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(160, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 23;
			this.label4.Text = "Item Details";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.TabIndex = 22;
			this.label1.Text = "Current Items in Room";
			// 
			// AddItemButton
			// 
			this.AddItemButton.Location = new System.Drawing.Point(160, 192);
			this.AddItemButton.Name = "AddItemButton";
			this.AddItemButton.Size = new System.Drawing.Size(128, 23);
			this.AddItemButton.TabIndex = 4;
			this.AddItemButton.Text = "Add This Item";
			this.AddItemButton.Click += new System.EventHandler(this.AddItemButton_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(120, 16);
			this.label5.TabIndex = 24;
			this.label5.Text = "Current Game Items";
			// 
			// DoneButton
			// 
			this.DoneButton.Location = new System.Drawing.Point(208, 352);
			this.DoneButton.Name = "DoneButton";
			this.DoneButton.Size = new System.Drawing.Size(80, 23);
			this.DoneButton.TabIndex = 4;
			this.DoneButton.TabStop = false;
			this.DoneButton.Text = "Done";
			this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
			// 
			// initiallyVisible
			// 
			this.initiallyVisible.Checked = true;
			this.initiallyVisible.CheckState = System.Windows.Forms.CheckState.Checked;
			this.initiallyVisible.Location = new System.Drawing.Point(168, 160);
			this.initiallyVisible.Name = "initiallyVisible";
			this.initiallyVisible.Size = new System.Drawing.Size(112, 24);
			this.initiallyVisible.TabIndex = 3;
			this.initiallyVisible.Text = "Visible Initially";
			// 
			// RoomItems
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(616, 382);
			this.Controls.Add(this.initiallyVisible);
			this.Controls.Add(this.DoneButton);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.AddItemButton);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.GameItemsListBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(624, 416);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(624, 416);
			this.Name = "RoomItems";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Room Items";
			this.groupBox4.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void UpdateTheGameItemsListBox()
		{
			// With no game items the list is left without a data source at all.
			if(passedInGameItems.Length != 0)
			{
				string[] itemNames = new string[passedInGameItems.Length];
				for(int i = 0; i < passedInGameItems.Length; i++)
					itemNames[i] = passedInGameItems[i].InvItemName;
				// The list shows a sorted copy, so list indexes do not match array indexes;
				// handlers map back by name instead.
				Array.Sort(itemNames);
				GameItemsListBox.DataSource = itemNames;
			}
		}

		public void UpdateTheSelectedItemListBox()
		{
			// Stored names carry the "RoomItem." prefix, so the list shows prefixed names; an
			// empty room gives an empty list.
			string[] invItemNames = new string[invInTheRoom.Length];
			for(int i = 0; i < invInTheRoom.Length; i++)
				invItemNames[i] = invInTheRoom[i].Name;
			Array.Sort(invItemNames);
			SelectedItemListBox.DataSource = invItemNames;
		}

		private void GameItemsListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// ItemName is read-only, so list selection and double-click are the only ways it gets
			// its text.
			ItemName.Text = GameItemsListBox.SelectedItem.ToString();
		}

		private void PlaceItButton_Click(object sender, System.EventArgs e)
		{
			if(ItemName.Text != string.Empty)
			{
				int i = 0;
				// Linear search; i ends at the item whose name matches, and its picture height and
				// width size the placement window.
				for(; (i < passedInGameItems.Length) && 
					  (passedInGameItems[i].InvItemName != ItemName.Text); i++); 
				//This sees if the name matches the ref.
				PlacementWindow thePlace = new PlacementWindow(passedInBackGroundImageLocation, 
					ScreenSizeX, ScreenSizeY, passedInGameItems[i].PicHeight,
					passedInGameItems[i].PicWidth);

				thePlace.ThirdParentForm = this;
				// Modal, so ScreenPosition is read only after the window closes and is used as a
				// pair of X at index 0 and Y at index 1.
				thePlace.ShowDialog(); //Show the placement window to grab the image grid info.

				int[] posArr = thePlace.ScreenPosition; //Grab the info to update the text boxes.
				thePlace.Dispose();

				ScreenX.Text = posArr[0].ToString();
				ScreenY.Text = posArr[1].ToString(); //Update text boxes.
			}

		}

		private void DoneButton_Click(object sender, System.EventArgs e)
		{
			this.Close(); //Close the form.
		}

		private void AddItemButton_Click(object sender, System.EventArgs e)
		{
			// Empty means both boxes hold whole numbers; otherwise one line per bad box.
			string fullError = CheckPictureSetOfBoxes(ScreenX,ScreenY);
			//This actually handels getting all of the returned textboxes.
		
			bool proceed = true;

			// Stored names carry the "RoomItem." prefix; the item being edited may keep its own.
			if(!IsThisNameUnique("RoomItem." + ItemName.Text) && !(isThisAnUpdate && invInTheRoom[position].Name == "RoomItem." + ItemName.Text))
			{
				MessageBox.Show("This item has already been selected for this room,"+
					"\nyou cannot have 2 of the same item in a room.");
				proceed = false;
			}

			// Both checks always run, so the user can see two message boxes in a row.
			if(fullError != string.Empty)
			{
				MessageBox.Show(fullError);
				proceed = false;
			}

			if(proceed)
				if(!isThisAnUpdate)
				{
					// Grows by one: with 3 entries, temp has length 4, the old entries fill slots
					// 0 to 2 and the new one goes in slot 3.
					InvInRoom[] temp = new InvInRoom[invInTheRoom.Length + 1];
					invInTheRoom.CopyTo(temp, 0);
					temp[invInTheRoom.Length] = new InvInRoom();
					// The stored name carries the "RoomItem." prefix; the double-click handler
					// strips it again at the first '.'.
					temp[invInTheRoom.Length].Name = "RoomItem." + ItemName.Text;
					// Both parses follow a passing CheckPictureSetOfBoxes, since proceed is false
					// otherwise.
					temp[invInTheRoom.Length].ScreenX = int.Parse(ScreenX.Text);
					temp[invInTheRoom.Length].ScreenY = int.Parse(ScreenY.Text);
					temp[invInTheRoom.Length].Visible = initiallyVisible.Checked;

					invInTheRoom = temp;
					UpdateTheSelectedItemListBox();

					// Clears the form for the next entry and puts the visibility box back to its
					// default of checked.
					ScreenX.Text = string.Empty;
					ScreenY.Text = string.Empty;
					initiallyVisible.Checked = true;
				}

				else
				{
					// Leaves edit mode before overwriting the entry at position in place.
					isThisAnUpdate = false;
					invInTheRoom[position].Name = "RoomItem." + ItemName.Text;
					invInTheRoom[position].ScreenX = int.Parse(ScreenX.Text);
					invInTheRoom[position].ScreenY = int.Parse(ScreenY.Text);
					invInTheRoom[position].Visible = initiallyVisible.Checked;

					UpdateTheSelectedItemListBox();

					ScreenX.Text = string.Empty;
					ScreenY.Text = string.Empty;
					initiallyVisible.Checked = true;

				}
		}

		public bool IsThisNameUnique(string theName)
		{
			// Exact, case-sensitive match; the loop stops at the first equal name.
			bool IsIt = true;
			foreach(InvInRoom x in invInTheRoom)
				if(x.Name == theName)
				{
					IsIt = false;
					break;
				}
			return IsIt;
		}
		/// <summary>
		/// Checks to be Sure the Textboxes were set correctly.
		/// </summary>
		/// <param name="screenPosX">The Box that contains the starting screenposition X values.</param>
		/// <param name="screenPosY">THe Box that contains the starting screenposition Y values.</param>
		/// <returns>An error message.</returns>
		public string CheckPictureSetOfBoxes(TextBox screenPosX, TextBox screenPosY)
		{
			// Each box is tried on its own: X "12" and Y "a" give only the Y message.
			string pictureErr = "";

			FormatException badScreenXErr = new FormatException("The Screen Position X is not a number.\n");
			FormatException badScreenYErr = new FormatException("The Screen Position Y is not a number.\n");


			try
			{int.Parse(screenPosX.Text);} catch{pictureErr += badScreenXErr.Message;}
			try
			{int.Parse(screenPosY.Text);} catch{pictureErr += badScreenYErr.Message;}
			

			return pictureErr;
		}

		private void SelectedItemListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// An emptied list has nothing to show.
			if(SelectedItemListBox.SelectedItem == null)
				return;
			// Finds the entry by name, since the sorted list order differs from the array order.
			int pos = 0;
			for(; (pos < invInTheRoom.Length) && 
				  (SelectedItemListBox.SelectedItem.ToString() != invInTheRoom[pos].Name); pos++); 
			string details = "";
			details += "Item Name: " + invInTheRoom[pos].Name + "\n\n";
			details += "Screen Position X: " + invInTheRoom[pos].ScreenX + "\n\n";
			details += "Screen Position Y: " + invInTheRoom[pos].ScreenY + "\n\n";
			string ThisInvVisible;
			ThisInvVisible = invInTheRoom[pos].Visible ? "Yes" + "\n\n" : "No" + "\n\n";
			details += "Initially Visible: " + ThisInvVisible;

			SelectedItemDetails.Text = details;
		}

		private void SelectedItemListBox_DoubleClick(object sender, System.EventArgs e)
		{
			if(SelectedItemListBox.SelectedItem == null)
				return;
			// Enters edit mode; the next Add Item overwrites the entry at position instead of
			// appending.
			isThisAnUpdate = true;
			int pos = 0;
			for(; (pos < invInTheRoom.Length) && 
				(SelectedItemListBox.SelectedItem.ToString() != invInTheRoom[pos].Name); pos++); 
		
			// Takes the text after the first dot, so "RoomItem.Key" gives "Key", and
			// "RoomItem.Old.Key" gives "Old.Key".
			ItemName.Text = invInTheRoom[pos].Name.Substring(invInTheRoom[pos].Name.IndexOf('.') + 1);
			ScreenX.Text = invInTheRoom[pos].ScreenX.ToString();
			ScreenY.Text = invInTheRoom[pos].ScreenY.ToString();
			initiallyVisible.Checked = invInTheRoom[pos].Visible;
		
			position = pos;
		}

		private void DeleteItemButton_Click(object sender, System.EventArgs e)
		{
			if(invInTheRoom.Length == 0)
				MessageBox.Show("There is nothing to delete.");
			else
			{
				// Refuses to remove the entry currently open for editing, which would leave
				// position pointing at a different entry.
				if(isThisAnUpdate)
					if(SelectedItemListBox.SelectedValue.ToString() == invInTheRoom[position].Name)
					{
						MessageBox.Show("You cannot remove an item you are currently working on.");
						return;
					}

				string message = "Are you sure that you would like to remove this Game Item?";
				string caption = "Remove A Game Item";
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(this, message, caption, buttons, MessageBoxIcon.Warning
					, MessageBoxDefaultButton.Button1);

				if(result == DialogResult.Yes)
				{
					// Finds the selected entry by name; pos stays 0 when nothing matches.
					int pos = 0;
					for(int i = 0; i < invInTheRoom.Length; i++)
						if(invInTheRoom[i].Name == SelectedItemListBox.SelectedItem.ToString())
						{pos = i; break;}
					// Copies every entry except pos: with 4 entries and pos 1, slots 0, 2 and 3
					// move to 0, 1 and 2.
					InvInRoom[] temp = new InvInRoom[invInTheRoom.Length-1];
					for(int i = 0; i < pos; i++) 
						temp[i] = invInTheRoom[i];
					for(int i = pos + 1; i < invInTheRoom.Length; i++) 
						temp[i-1] = invInTheRoom[i];
					invInTheRoom = temp;
					// The item open for editing moves down one slot when one before it goes.
					if(isThisAnUpdate && pos < position)
						position--;
					UpdateTheSelectedItemListBox();
				}
			}
		}
	}
}
