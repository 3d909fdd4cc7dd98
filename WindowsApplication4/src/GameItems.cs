/*
 * Edits the game's item list in a dialog that both adds new items and updates existing ones.
 * Double-clicking a listed item loads its fields and sets isThisAnUpdate and position, so the next
 * successful Add writes into that same InvItem instead of appending. Until then, the name check
 * lets that item keep its own name and Remove refuses it. The read-only path and size boxes get
 * text only from the picture button or a double-click. Each change rebuilds the list from
 * invItemsToSendBack, so list and array indices match.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// Lets the designer make the game's items (inventory): a name, a picture and a description
	/// for each.
	/// </summary>
	public class GameItems : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox InvItemName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox PictureLocation;
		private System.Windows.Forms.Button PictureButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox PicHeight;
		private System.Windows.Forms.TextBox PicWidth;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RichTextBox Description;
		private System.Windows.Forms.Button AddButton;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ListBox ItemsListBox;
		private System.Windows.Forms.Button RemoveButton;
		private System.Windows.Forms.Button DoneButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1 TheParentForm;
		/// <summary>
		/// The game's items. With the empty constructor it stays null until the first item is
		/// added, so Form1 can still tell that the game has no items.
		/// </summary>
		public InvItem[] invItemsToSendBack;
		/// <summary>
		/// True from a double-click on an item until the next successful Add; while it is true, Add
		/// overwrites the item at position instead of appending.
		/// </summary>
		private bool isThisAnUpdate = false;
		/// <summary>
		/// Index into invItemsToSendBack of the item being edited; only read while isThisAnUpdate
		/// is true.
		/// </summary>
		private int position = 0;
		/// <summary>
		/// The full path of the last picked picture. It starts empty, so the first picker opens
		/// at C:\.
		/// </summary>
		private string theLastFileLocation = "";

		public GameItems()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public GameItems(InvItem[] items)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The array is kept by reference, and adds and removes replace it with new arrays. An
			// update edits an existing InvItem in place, so updating an item that came in with
			// this array also changes it there.
			invItemsToSendBack = items;
			LoadTheItems();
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
			this.InvItemName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.PictureLocation = new System.Windows.Forms.TextBox();
			this.PictureButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.PicHeight = new System.Windows.Forms.TextBox();
			this.PicWidth = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.Description = new System.Windows.Forms.RichTextBox();
			this.AddButton = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ItemsListBox = new System.Windows.Forms.ListBox();
			this.RemoveButton = new System.Windows.Forms.Button();
			this.DoneButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "Item Name:";
			// 
			// InvItemName
			// 
			this.InvItemName.Location = new System.Drawing.Point(8, 24);
			this.InvItemName.Name = "InvItemName";
			this.InvItemName.Size = new System.Drawing.Size(200, 20);
			this.InvItemName.TabIndex = 0;
			this.InvItemName.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 16);
			this.label2.TabIndex = 11;
			this.label2.Text = "Picture:";
			// 
			// PictureLocation
			// 
			this.PictureLocation.Location = new System.Drawing.Point(8, 68);
			this.PictureLocation.Name = "PictureLocation";
			this.PictureLocation.ReadOnly = true;
			this.PictureLocation.Size = new System.Drawing.Size(200, 20);
			this.PictureLocation.TabIndex = 12;
			this.PictureLocation.TabStop = false;
			this.PictureLocation.Text = "";
			// 
			// PictureButton
			// 
			this.PictureButton.Location = new System.Drawing.Point(8, 96);
			this.PictureButton.Name = "PictureButton";
			this.PictureButton.Size = new System.Drawing.Size(200, 23);
			this.PictureButton.TabIndex = 1;
			this.PictureButton.Text = "Specify Image";
			this.PictureButton.Click += new System.EventHandler(this.PictureButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.PicHeight);
			this.groupBox1.Controls.Add(this.PicWidth);
			this.groupBox1.Location = new System.Drawing.Point(8, 128);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 64);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Picture Size";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "Height";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(112, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 16);
			this.label4.TabIndex = 1;
			this.label4.Text = "Width";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// PicHeight
			// 
			this.PicHeight.Location = new System.Drawing.Point(16, 32);
			this.PicHeight.Name = "PicHeight";
			this.PicHeight.ReadOnly = true;
			this.PicHeight.Size = new System.Drawing.Size(48, 20);
			this.PicHeight.TabIndex = 2;
			this.PicHeight.TabStop = false;
			this.PicHeight.Text = "";
			// 
			// PicWidth
			// 
			this.PicWidth.Location = new System.Drawing.Point(112, 32);
			this.PicWidth.Name = "PicWidth";
			this.PicWidth.ReadOnly = true;
			this.PicWidth.Size = new System.Drawing.Size(48, 20);
			this.PicWidth.TabIndex = 3;
			this.PicWidth.TabStop = false;
			this.PicWidth.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 200);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(200, 16);
			this.label5.TabIndex = 14;
			this.label5.Text = "Description:";
			// 
			// Description
			// 
			this.Description.Location = new System.Drawing.Point(8, 216);
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(200, 120);
			this.Description.TabIndex = 2;
			this.Description.Text = "";
			// 
			// AddButton
			// 
			this.AddButton.Location = new System.Drawing.Point(8, 344);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(200, 23);
			this.AddButton.TabIndex = 3;
			this.AddButton.Text = "Add This Item";
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ItemsListBox);
			this.groupBox2.Controls.Add(this.RemoveButton);
			this.groupBox2.Location = new System.Drawing.Point(216, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(232, 328);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Current Game Items";
			// 
			// ItemsListBox
			// 
			this.ItemsListBox.Location = new System.Drawing.Point(8, 16);
			this.ItemsListBox.Name = "ItemsListBox";
			this.ItemsListBox.Size = new System.Drawing.Size(216, 264);
			this.ItemsListBox.TabIndex = 0;
			this.ItemsListBox.DoubleClick += new System.EventHandler(this.ItemsListBox_DoubleClick);
			// 
			// RemoveButton
			// 
			this.RemoveButton.Location = new System.Drawing.Point(8, 288);
			this.RemoveButton.Name = "RemoveButton";
			this.RemoveButton.Size = new System.Drawing.Size(216, 23);
			this.RemoveButton.TabIndex = 1;
			this.RemoveButton.Text = "Remove Currently Selected Item";
			this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
			// 
			// DoneButton
			// 
			this.DoneButton.Location = new System.Drawing.Point(368, 344);
			this.DoneButton.Name = "DoneButton";
			this.DoneButton.Size = new System.Drawing.Size(80, 23);
			this.DoneButton.TabIndex = 5;
			this.DoneButton.Text = "Done";
			this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
			// 
			// GameItems
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 376);
			this.Controls.Add(this.DoneButton);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.AddButton);
			this.Controls.Add(this.Description);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.PictureButton);
			this.Controls.Add(this.PictureLocation);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.InvItemName);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GameItems";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Game Items";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void LoadTheItems()
		{
			ItemsListBox.Items.Clear();
			if(invItemsToSendBack == null)
				return;
			// Items are listed in array order, so a list index is also the array index.
			foreach(InvItem x in invItemsToSendBack)
				ItemsListBox.Items.Add(x.InvItemName);
			// Selecting the first item gives Remove a selection whenever the list is not empty.
			if(invItemsToSendBack.Length != 0)
				ItemsListBox.SelectedIndex = 0;
		}

		/// <summary>
		/// True when another item already has this name; while editing, the edited item may keep
		/// its own name.
		/// </summary>
		private bool CheckIfNameAlreadyUsed(string name)
		{
			bool returnResult = false;
			if(invItemsToSendBack != null)
				for(int i = 0; i < invItemsToSendBack.Length; i++)
					if(invItemsToSendBack[i].InvItemName == name && !(isThisAnUpdate && i == position))
					{
						returnResult = true;
						break;
					}
			return returnResult;
		}

		private void PictureButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Title = "Please Find the Item Image";
			// theLastFileLocation holds a file path, so GetDirectoryName turns C:\Pics\key.png
			// into C:\Pics for the next opening.
			if (this.theLastFileLocation == "")
				openFileDialog1.InitialDirectory = "c:\\";
			else
				openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(this.theLastFileLocation);
			// Both filter entries use the same all-files pattern, so FilterIndex 2 still shows
			// every file; a file that is not a picture is caught only after loading.
			openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
			openFileDialog1.FilterIndex = 2;
			openFileDialog1.RestoreDirectory = true;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// The image is loaded only to read its size.
				// A file that is not a picture is refused, and the boxes keep what they held.
				Image thePic = PlacementWindow.LoadThePicture(openFileDialog1.FileName);
				if(thePic == null)
					return;
				this.PictureLocation.Text = openFileDialog1.FileName;
				this.theLastFileLocation = openFileDialog1.FileName;
				this.PicHeight.Text = thePic.Size.Height.ToString();
				this.PicWidth.Text = thePic.Size.Width.ToString();
				// Only the size is kept, so the image is released at once and just the file path
				// goes into the item.
				thePic.Dispose();
			}
		}

		private void AddButton_Click(object sender, System.EventArgs e)
		{
			// The checks stop at the first failure. Height and width need no check of their own,
			// because they are always filled together with the picture path.
			if(InvItemName.Text == string.Empty)
				MessageBox.Show("You must specify an Item Name.");
			else if(CheckIfNameAlreadyUsed(InvItemName.Text))
				MessageBox.Show("The Name has already been taken.");
			else if(PictureLocation.Text == string.Empty)
				MessageBox.Show("You must specify a picture for this item.");
			else
			{
				InvItem theItem;
				if(!isThisAnUpdate)
				{
					// Adding builds a new, longer array; the first item turns null into an array.
					int oldLength = 0;
					if(invItemsToSendBack != null)
						oldLength = invItemsToSendBack.Length;
					InvItem[] temp = new InvItem[oldLength + 1];
					if(invItemsToSendBack != null)
						invItemsToSendBack.CopyTo(temp, 0);
					temp[oldLength] = new InvItem();
					invItemsToSendBack = temp;
					theItem = temp[oldLength];
				}
				else
				{
					// The update ends here, so the next Add appends again unless another item is
					// double-clicked first.
					isThisAnUpdate = false;
					theItem = invItemsToSendBack[position];
				}

				theItem.InvItemName = InvItemName.Text;
				theItem.PictureLocation = PictureLocation.Text;
				theItem.PicHeight = int.Parse(PicHeight.Text);
				theItem.PicWidth = int.Parse(PicWidth.Text);
				theItem.Description = Description.Text;

				// All fields are cleared after either an add or an update, leaving the form ready
				// for a new item.
				InvItemName.Text = string.Empty;
				PictureLocation.Text = string.Empty;
				PicHeight.Text = string.Empty;
				PicWidth.Text = string.Empty;
				Description.Text = string.Empty;
				LoadTheItems();
			}
		}

		private void ItemsListBox_DoubleClick(object sender, System.EventArgs e)
		{
			if(ItemsListBox.SelectedItem == null)
				return;
			isThisAnUpdate = true;
			// SelectedIndex indexes invItemsToSendBack directly. Double-clicking another item
			// while editing switches the edit to it and replaces any unsaved text in the fields.
			position = ItemsListBox.SelectedIndex;

			InvItemName.Text = invItemsToSendBack[position].InvItemName;
			PictureLocation.Text = invItemsToSendBack[position].PictureLocation;
			PicHeight.Text = invItemsToSendBack[position].PicHeight.ToString();
			PicWidth.Text = invItemsToSendBack[position].PicWidth.ToString();
			Description.Text = invItemsToSendBack[position].Description;
		}

		private void RemoveButton_Click(object sender, System.EventArgs e)
		{
			if(invItemsToSendBack == null || invItemsToSendBack.Length == 0)
				MessageBox.Show("There is nothing to delete.");
			else if(ItemsListBox.SelectedItem != null)
			{
				// Removing shifts later entries down one slot, so the item under edit cannot be
				// removed without breaking position.
				if(isThisAnUpdate && ItemsListBox.SelectedIndex == position)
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
					RemoveTheSelectedItem();
			}
		}

		/// <summary>
		/// Removes the selected item once the user has said Yes.
		/// </summary>
		private void RemoveTheSelectedItem()
		{
			// Example: with items [A, B, C] and B under edit at position 1, removing A gives [B,
			// C] and moves position to 0, so the next Add still writes to B.
			int pos = ItemsListBox.SelectedIndex;
			InvItem[] temp = new InvItem[invItemsToSendBack.Length - 1];
			for(int i = 0; i < pos; i++)
				temp[i] = invItemsToSendBack[i];
			for(int i = pos + 1; i < invItemsToSendBack.Length; i++)
				temp[i - 1] = invItemsToSendBack[i];
			// An item under edit that sat after the removed one has moved down one slot.
			if(isThisAnUpdate && position > pos)
				position--;
			invItemsToSendBack = temp;
			// Reloading selects the first item again, so the selection does not stay on the slot
			// that was removed.
			LoadTheItems();
		}

		private void DoneButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
