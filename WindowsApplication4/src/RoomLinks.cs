/*
 * Edits the list of links out of one room, where each link pairs a destination room name with one
 * of the game's arrows, a screen position and an initial visibility. The constructor fills the
 * arrow combo box in array order and shows the passed links. Add checks the inputs, then either
 * appends a new link or, after a list double-click has loaded one, rewrites that link in place.
 * Remove rebuilds the array without the selected entry and keeps the edit index on the same link.
 * Choose Room and Place It open child dialogs that fill the destination and position boxes, and
 * RoomLinksToSendBack holds the result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// Lets the designer link one room to other rooms. Each link shows one of the game's arrows
	/// at a screen position and leads to a destination room.
	/// </summary>
	public class RoomLinks : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox DestinationRoomName;
		private System.Windows.Forms.Button ChooseRoomButton;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox ArrowComboBox;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox ScreenX;
		private System.Windows.Forms.TextBox ScreenY;
		private System.Windows.Forms.Button PlaceItButton;
		private System.Windows.Forms.CheckBox VisibleInitially;
		private System.Windows.Forms.Button AddButton;
		private System.Windows.Forms.Button DoneButton;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ListBox RoomLinksListBox;
		private System.Windows.Forms.Button RemoveButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1 TheParentForm;
		/// <summary>
		/// The room's links; it is replaced, not resized, on add and on remove. The list box shows
		/// them in this order, so a list index is an index into this array.
		/// </summary>
		public ARoomLink[] RoomLinksToSendBack = new ARoomLink[0];
		/// <summary>
		/// Combo box index i always refers to passedInArrows[i]; Add, Place It and the position
		/// fill-in all rely on that mapping.
		/// </summary>
		private Arrows[] passedInArrows; //Set with constructor.
		/// <summary>
		/// null when no rooms were passed; then the destination can only be typed.
		/// </summary>
		private Room[] passedInRooms;
		/// <summary>
		/// Only handed on to the placement window.
		/// </summary>
		private string passedInBackGroundImageLocation; //Set with constructor.
		/// <summary>
		/// Handed to the placement window along with the background.
		/// </summary>
		private int ScreenSizeX; //Set with constructor.
		private int ScreenSizeY; //Set with constructor.
		/// <summary>
		/// True from a list double-click until the next successful Add. While it is true, Add
		/// overwrites RoomLinksToSendBack[position] instead of appending, and Remove refuses to
		/// delete that entry.
		/// </summary>
		private bool isThisAnUpdate = false;
		/// <summary>
		/// Index into RoomLinksToSendBack of the link being edited; only read while isThisAnUpdate
		/// is true.
		/// </summary>
		private int position = 0;

		/// <summary>
		/// No existing links and no room list, so the destination can only be typed and Choose Room
		/// stays disabled.
		/// </summary>
		public RoomLinks(int screenX, int screenY, Arrows[] arrows, string background)
			: this(screenX, screenY, arrows, new ARoomLink[0], null, background)
		{
		}

		/// <summary>
		/// Starts with no links but with a room list, so Choose Room is enabled.
		/// </summary>
		public RoomLinks(int screenX, int screenY, Arrows[] arrows, Room[] allRooms, string background)
			: this(screenX, screenY, arrows, new ARoomLink[0], allRooms, background)
		{
		}

		/// <summary>
		/// Edits existing links without a room list.
		/// </summary>
		public RoomLinks(int screenX, int screenY, Arrows[] arrows, ARoomLink[] links, string background)
			: this(screenX, screenY, arrows, links, null, background)
		{
		}

		/// <summary>
		/// The other constructors forward here. The links array becomes RoomLinksToSendBack itself,
		/// so editing an existing link changes the ARoomLink objects the caller passed, while adds
		/// and removes only swap this form's array. A null arrows or links array throws here, in
		/// the combo box loop or in the list refresh.
		/// </summary>
		public RoomLinks(int screenX, int screenY, Arrows[] arrows, ARoomLink[] links, Room[] allRooms, string background)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			ScreenSizeX = screenX;
			ScreenSizeY = screenY;
			passedInArrows = arrows;
			RoomLinksToSendBack = links;
			passedInRooms = allRooms;
			passedInBackGroundImageLocation = background;

			// The combo box lists the arrows in array order, so its index is an index into
			// passedInArrows.
			for(int i = 0; i < passedInArrows.Length; i++)
				ArrowComboBox.Items.Add(passedInArrows[i].ArrowName);
			ChooseRoomButton.Enabled = (passedInRooms != null);

			// Fills the list from the passed links before the form is shown.
			UpdateTheRoomLinksListBox();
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.DestinationRoomName = new System.Windows.Forms.TextBox();
			this.ChooseRoomButton = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ArrowComboBox = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ScreenX = new System.Windows.Forms.TextBox();
			this.ScreenY = new System.Windows.Forms.TextBox();
			this.PlaceItButton = new System.Windows.Forms.Button();
			this.VisibleInitially = new System.Windows.Forms.CheckBox();
			this.AddButton = new System.Windows.Forms.Button();
			this.DoneButton = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.RoomLinksListBox = new System.Windows.Forms.ListBox();
			this.RemoveButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.DestinationRoomName);
			this.groupBox1.Controls.Add(this.ChooseRoomButton);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(208, 72);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Destination Room";
			// 
			// DestinationRoomName
			// 
			this.DestinationRoomName.Location = new System.Drawing.Point(8, 16);
			this.DestinationRoomName.Name = "DestinationRoomName";
			this.DestinationRoomName.Size = new System.Drawing.Size(192, 20);
			this.DestinationRoomName.TabIndex = 0;
			this.DestinationRoomName.Text = "";
			// 
			// ChooseRoomButton
			// 
			this.ChooseRoomButton.Enabled = false;
			this.ChooseRoomButton.Location = new System.Drawing.Point(8, 40);
			this.ChooseRoomButton.Name = "ChooseRoomButton";
			this.ChooseRoomButton.Size = new System.Drawing.Size(192, 23);
			this.ChooseRoomButton.TabIndex = 1;
			this.ChooseRoomButton.Text = "Choose Room";
			this.ChooseRoomButton.Click += new System.EventHandler(this.ChooseRoomButton_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ArrowComboBox);
			this.groupBox2.Location = new System.Drawing.Point(8, 88);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(208, 48);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Arrow";
			// 
			// ArrowComboBox
			// 
			this.ArrowComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ArrowComboBox.Location = new System.Drawing.Point(8, 16);
			this.ArrowComboBox.Name = "ArrowComboBox";
			this.ArrowComboBox.Size = new System.Drawing.Size(192, 21);
			this.ArrowComboBox.TabIndex = 0;
			this.ArrowComboBox.SelectedIndexChanged += new System.EventHandler(this.ArrowComboBox_SelectedIndexChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.ScreenX);
			this.groupBox3.Controls.Add(this.ScreenY);
			this.groupBox3.Controls.Add(this.PlaceItButton);
			this.groupBox3.Location = new System.Drawing.Point(8, 144);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(208, 88);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Screen Position";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "X";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(112, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Y";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ScreenX
			// 
			this.ScreenX.Location = new System.Drawing.Point(8, 32);
			this.ScreenX.Name = "ScreenX";
			this.ScreenX.Size = new System.Drawing.Size(88, 20);
			this.ScreenX.TabIndex = 2;
			this.ScreenX.Text = "";
			// 
			// ScreenY
			// 
			this.ScreenY.Location = new System.Drawing.Point(112, 32);
			this.ScreenY.Name = "ScreenY";
			this.ScreenY.Size = new System.Drawing.Size(88, 20);
			this.ScreenY.TabIndex = 3;
			this.ScreenY.Text = "";
			// 
			// PlaceItButton
			// 
			this.PlaceItButton.Location = new System.Drawing.Point(8, 56);
			this.PlaceItButton.Name = "PlaceItButton";
			this.PlaceItButton.Size = new System.Drawing.Size(192, 23);
			this.PlaceItButton.TabIndex = 4;
			this.PlaceItButton.Text = "Place It";
			this.PlaceItButton.Click += new System.EventHandler(this.PlaceItButton_Click);
			// 
			// VisibleInitially
			// 
			this.VisibleInitially.Checked = true;
			this.VisibleInitially.CheckState = System.Windows.Forms.CheckState.Checked;
			this.VisibleInitially.Location = new System.Drawing.Point(16, 240);
			this.VisibleInitially.Name = "VisibleInitially";
			this.VisibleInitially.Size = new System.Drawing.Size(192, 24);
			this.VisibleInitially.TabIndex = 3;
			this.VisibleInitially.Text = "Visible Initially";
			// 
			// AddButton
			// 
			this.AddButton.Location = new System.Drawing.Point(8, 272);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(208, 23);
			this.AddButton.TabIndex = 4;
			this.AddButton.Text = "Add This Link";
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// DoneButton
			// 
			this.DoneButton.Location = new System.Drawing.Point(8, 304);
			this.DoneButton.Name = "DoneButton";
			this.DoneButton.Size = new System.Drawing.Size(208, 23);
			this.DoneButton.TabIndex = 6;
			this.DoneButton.Text = "Done";
			this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.RoomLinksListBox);
			this.groupBox4.Controls.Add(this.RemoveButton);
			this.groupBox4.Location = new System.Drawing.Point(224, 8);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(224, 320);
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Current Links In This Room";
			// 
			// RoomLinksListBox
			// 
			this.RoomLinksListBox.Location = new System.Drawing.Point(8, 16);
			this.RoomLinksListBox.Name = "RoomLinksListBox";
			this.RoomLinksListBox.Size = new System.Drawing.Size(208, 264);
			this.RoomLinksListBox.TabIndex = 0;
			this.RoomLinksListBox.DoubleClick += new System.EventHandler(this.RoomLinksListBox_DoubleClick);
			// 
			// RemoveButton
			// 
			this.RemoveButton.Location = new System.Drawing.Point(8, 288);
			this.RemoveButton.Name = "RemoveButton";
			this.RemoveButton.Size = new System.Drawing.Size(208, 23);
			this.RemoveButton.TabIndex = 1;
			this.RemoveButton.Text = "Remove Currently Selected Link";
			this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
			// 
			// RoomLinks
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 336);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.DoneButton);
			this.Controls.Add(this.AddButton);
			this.Controls.Add(this.VisibleInitially);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RoomLinks";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Room Links";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rebuilds the list from RoomLinksToSendBack after every change. Entries show the stored
		/// DestinationRoom with its prefix, e.g. "RoomLink.Cellar".
		/// </summary>
		private void UpdateTheRoomLinksListBox()
		{
			RoomLinksListBox.Items.Clear();
			foreach(ARoomLink link in RoomLinksToSendBack)
				RoomLinksListBox.Items.Add(link.DestinationRoom);
			// Selecting the first entry gives Remove a selection whenever the list is not empty.
			if(RoomLinksToSendBack.Length != 0)
				RoomLinksListBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Choosing an arrow starts the link at that arrow's own screen position.
		/// </summary>
		private void ArrowComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Add resets the selection to -1, which raises this event too; the check keeps that
			// reset from touching the position boxes, which Add then clears.
			if(ArrowComboBox.SelectedIndex != -1)
			{
				ScreenX.Text = passedInArrows[ArrowComboBox.SelectedIndex].ScreenX.ToString();
				ScreenY.Text = passedInArrows[ArrowComboBox.SelectedIndex].ScreenY.ToString();
			}
		}

		/// <summary>
		/// Reachable only when a room list was passed, since the button is otherwise disabled.
		/// </summary>
		private void ChooseRoomButton_Click(object sender, System.EventArgs e)
		{
			ChoiceWindow theChoiceWindow = new ChoiceWindow(passedInRooms);
			theChoiceWindow.TheParentForm = this;
			// ShowDialog is modal and returns after the choice window closes, so RoomSelected is
			// final when read below.
			theChoiceWindow.ShowDialog();
			// RoomSelected stays null when the choice was cancelled.
			if(theChoiceWindow.RoomSelected != null)
				DestinationRoomName.Text = theChoiceWindow.RoomSelected;
			theChoiceWindow.Dispose();
		}

		/// <summary>
		/// Passes the placement window the background, the screen size, the chosen arrow's size and
		/// the box of every existing link. Its answer fills the X and Y boxes, which Add still
		/// checks.
		/// </summary>
		private void PlaceItButton_Click(object sender, System.EventArgs e)
		{
			if(ArrowComboBox.SelectedIndex == -1)
			{
				MessageBox.Show("You must choose an arrow for this link.");
				return;
			}
			Arrows theArrow = passedInArrows[ArrowComboBox.SelectedIndex];

			// One row per link so far: [height, width, screen x, screen y].
			int[,] boxes = new int[RoomLinksToSendBack.Length, 4];
			for(int i = 0; i < RoomLinksToSendBack.Length; i++)
			{
				boxes[i, 0] = RoomLinksToSendBack[i].PicHeight;
				boxes[i, 1] = RoomLinksToSendBack[i].PicWidth;
				boxes[i, 2] = RoomLinksToSendBack[i].ScreenX;
				boxes[i, 3] = RoomLinksToSendBack[i].ScreenY;
			}

			PlacementWindow thePlace = new PlacementWindow(boxes, passedInBackGroundImageLocation,
				ScreenSizeX, ScreenSizeY, theArrow.PicHeight, theArrow.PicWidth);
			thePlace.AnotherParentForm = this;
			thePlace.ShowDialog();

			// ScreenPosition is read before Dispose; index 0 is X and index 1 is Y.
			int[] posArr = thePlace.ScreenPosition;
			thePlace.Dispose();
			ScreenX.Text = posArr[0].ToString();
			ScreenY.Text = posArr[1].ToString();
		}

		/// <summary>
		/// Collects every error into one message so all problems show at once, and the array is
		/// touched only when there are none.
		/// </summary>
		private void AddButton_Click(object sender, System.EventArgs e)
		{
			string fullError = "";
			if(DestinationRoomName.Text == string.Empty)
				fullError += "You must specify a destination room.\n";
			if(ArrowComboBox.SelectedIndex == -1)
				fullError += "You must choose an arrow for this link.\n";
			// Both position boxes must parse as int, so the int.Parse calls further down cannot
			// fail; an empty box is an error too.
			fullError += CheckPictureSetOfBoxes(ScreenX, ScreenY);

			if(fullError != string.Empty)
			{
				MessageBox.Show(fullError);
				return;
			}

			ARoomLink theLink;
			// For a new link, copies into an array one longer and fills the last slot. For
			// example, 2 links become 3 with the new one at index 2, matching the list order.
			if(!isThisAnUpdate)
			{
				ARoomLink[] temp = new ARoomLink[RoomLinksToSendBack.Length + 1];
				RoomLinksToSendBack.CopyTo(temp, 0);
				temp[RoomLinksToSendBack.Length] = new ARoomLink();
				theLink = temp[RoomLinksToSendBack.Length];
				RoomLinksToSendBack = temp;
			}
			else
			{
				// The update ends with this Add, so the next Add appends again.
				isThisAnUpdate = false;
				// position was set by the double-click and kept in step by Remove.
				theLink = RoomLinksToSendBack[position];
			}

			Arrows theArrow = passedInArrows[ArrowComboBox.SelectedIndex];
			// The stored name carries the "RoomLink." prefix; the double-click strips it again so
			// that saving the link again does not double it.
			theLink.DestinationRoom = "RoomLink." + DestinationRoomName.Text;
			// Picture and size are copied from the arrow, so the double-click can find the arrow
			// again by these three values.
			theLink.PictureLocation = theArrow.PictureLocation;
			theLink.PicHeight = theArrow.PicHeight;
			theLink.PicWidth = theArrow.PicWidth;
			theLink.ScreenX = int.Parse(ScreenX.Text);
			theLink.ScreenY = int.Parse(ScreenY.Text);
			theLink.Visible = VisibleInitially.Checked;

			UpdateTheRoomLinksListBox();

			// Resets to the designer defaults so the next link starts empty and visible.
			DestinationRoomName.Text = string.Empty;
			ArrowComboBox.SelectedIndex = -1;
			ScreenX.Text = string.Empty;
			ScreenY.Text = string.Empty;
			VisibleInitially.Checked = true;
		}

		/// <summary>
		/// Checks to be Sure the Textboxes were set correctly.
		/// </summary>
		/// <returns>An error message, "" when both boxes hold numbers.</returns>
		private string CheckPictureSetOfBoxes(TextBox screenPosX, TextBox screenPosY)
		{
			// Parses each box separately so both errors can appear together, e.g. "abc" and ""
			// give two lines.
			string pictureErr = "";

			FormatException badScreenXErr = new FormatException("The Screen Position X is not a number.\n");
			FormatException badScreenYErr = new FormatException("The Screen Position Y is not a number.\n");

			// Any exception counts as not a number, including a value outside the int range.
			try
			{int.Parse(screenPosX.Text);} catch{pictureErr += badScreenXErr.Message;}
			try
			{int.Parse(screenPosY.Text);} catch{pictureErr += badScreenYErr.Message;}

			return pictureErr;
		}

		/// <summary>
		/// Loads the link into the input boxes. The arrow is found again by its picture and size;
		/// with no matching arrow none is chosen.
		/// </summary>
		private void RoomLinksListBox_DoubleClick(object sender, System.EventArgs e)
		{
			// With nothing selected, for instance in an empty list, nothing is loaded and no
			// update starts.
			if(RoomLinksListBox.SelectedIndex == -1)
				return;
			// From here Add rewrites this entry instead of appending.
			isThisAnUpdate = true;
			position = RoomLinksListBox.SelectedIndex;
			ARoomLink theLink = RoomLinksToSendBack[position];

			string prefix = "RoomLink.";
			// Links added here always carry the prefix; the else keeps a name without it
			// unchanged. For example, "RoomLink.Cellar" shows as "Cellar", and "Cellar" stays
			// "Cellar".
			if(theLink.DestinationRoom.StartsWith(prefix))
				DestinationRoomName.Text = theLink.DestinationRoom.Substring(prefix.Length);
			else
				DestinationRoomName.Text = theLink.DestinationRoom;

			// Stays -1 when no arrow matches. Selecting -1 leaves the arrow empty, so Add refuses
			// until one is chosen.
			int arrowIndex = -1;
			for(int i = 0; i < passedInArrows.Length; i++)
				if(passedInArrows[i].PictureLocation == theLink.PictureLocation &&
					passedInArrows[i].PicHeight == theLink.PicHeight &&
					passedInArrows[i].PicWidth == theLink.PicWidth)
				{
					arrowIndex = i;
					break;
				}
			// Set before the position boxes, because choosing an arrow overwrites them.
			ArrowComboBox.SelectedIndex = arrowIndex;

			ScreenX.Text = theLink.ScreenX.ToString();
			ScreenY.Text = theLink.ScreenY.ToString();
			VisibleInitially.Checked = theLink.Visible;
		}

		/// <summary>
		/// Removes the selected link after a Yes/No confirmation.
		/// </summary>
		private void RemoveButton_Click(object sender, System.EventArgs e)
		{
			if(RoomLinksToSendBack.Length == 0 || RoomLinksListBox.SelectedIndex == -1)
				MessageBox.Show("There is nothing to delete.");
			else
			{
				int pos = RoomLinksListBox.SelectedIndex;
				// Deleting the link under edit would leave position on another link, which the
				// next Add would then overwrite.
				if(isThisAnUpdate && pos == position)
				{
					MessageBox.Show("You cannot remove a link you are currently working on.");
					return;
				}

				string message = "Are you sure that you would like to remove this Room Link?";
				string caption = "Remove A Room Link";
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(this, message, caption, buttons, MessageBoxIcon.Warning
					, MessageBoxDefaultButton.Button1);

				if(result == DialogResult.Yes)
				{
					// Builds an array one shorter and skips pos.
					ARoomLink[] temp = new ARoomLink[RoomLinksToSendBack.Length - 1];
					// For example, removing pos 1 from [A,B,C] copies A to 0 and C to 1, giving
					// [A,C].
					for(int i = 0; i < pos; i++)
						temp[i] = RoomLinksToSendBack[i];
					for(int i = pos + 1; i < RoomLinksToSendBack.Length; i++)
						temp[i - 1] = RoomLinksToSendBack[i];
					RoomLinksToSendBack = temp;
					// The link under edit moves down one slot when an earlier link goes.
					if(isThisAnUpdate && pos < position)
						position--;
					UpdateTheRoomLinksListBox();
				}
			}
		}

		/// <summary>
		/// Only closes the form; the links stay in RoomLinksToSendBack. An update that was started
		/// but never added leaves that link unchanged.
		/// </summary>
		private void DoneButton_Click(object sender, System.EventArgs e)
		{
			this.Close(); //Close the form.
		}
	}
}
