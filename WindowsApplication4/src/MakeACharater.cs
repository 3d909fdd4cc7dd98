/*
 * Edits one room's array of characters, kept in allCharacters, through a working Character,
 * currentCharacter, that the boxes and lists fill in. Add Character checks the boxes, copies them
 * into currentCharacter and either appends it to allCharacters or overwrites the slot at position,
 * then starts a fresh currentCharacter. Double-clicking a listed character loads a copy of it,
 * sets isThisAnUpdate and records position, so its chat dialogs and accepted items change only in
 * that copy. Picking a chat dialog or accepted item goes through ShowActionsOf, which sets
 * isSourceAChatDialog and sourceIndex. The action buttons then read and replace that source's
 * action array. Modal windows supply picture size, screen position, objectives, items and action
 * strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// Lets the designer make the characters of one room: name, description, picture, position,
	/// starting visibility, the chat dialogs they speak and the items they accept.
	/// </summary>
	public class MakeACharater : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox CharacterName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RichTextBox Discription;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox ImageLocation;
		private System.Windows.Forms.Button FindPictureButton;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox ImageHeight;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox ImageWidth;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox ScreenX;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox ScreenY;
		private System.Windows.Forms.Button PlaceItButton;
		private System.Windows.Forms.CheckBox InitialyVisible;
		private System.Windows.Forms.Button AddCharacterButton;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ListBox ChatDialogsListBox;
		private System.Windows.Forms.Button AddChatDialogButton;
		private System.Windows.Forms.Button RemoveChatDialogButton;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ListBox AcceptedItemsListBox;
		private System.Windows.Forms.Button AddAcceptedItemButton;
		private System.Windows.Forms.Button RemoveAcceptedItemButton;
		private System.Windows.Forms.GroupBox ActionsGroupBox;
		private System.Windows.Forms.ListBox ActionsListBox;
		private System.Windows.Forms.Button AddActionButton;
		private System.Windows.Forms.Button RemoveActionButton;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ListBox CharactersListBox;
		private System.Windows.Forms.Button RemoveCharacterButton;
		private System.Windows.Forms.Button DoneButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1 AParentForm;
		/// <summary>
		/// Holds the room's characters; it is replaced, not changed in place, on add and on
		/// remove.
		/// </summary>
		public Character[] allCharacters;
		private GameInstance theGameInstance; //Set with constructor.
		private Room theRoom; //Set with constructor.
		/// <summary>
		/// Path of the last picture chosen; while it is empty the file dialog opens at the root of
		/// drive C.
		/// </summary>
		private string theLastFileLocation = "";
		/// <summary>
		/// The character in the boxes. It holds its chat dialogs and accepted items while it is
		/// edited; a character loaded by double-click is a copy until Add Character stores it.
		/// </summary>
		private Character currentCharacter = new Character();
		/// <summary>
		/// True from a double-click load until Add Character stores the character; while true, Add
		/// Character overwrites the slot at position instead of appending.
		/// </summary>
		private bool isThisAnUpdate = false;
		/// <summary>
		/// Index into allCharacters of the character being edited; only read while
		/// isThisAnUpdate is true.
		/// </summary>
		private int position;
		/// <summary>
		/// The actions list shows the actions of currentCharacter.TheChatDialogs[sourceIndex]
		/// when this is true, of currentCharacter.TheItemAcc[sourceIndex] when false.
		/// </summary>
		private bool isSourceAChatDialog = false;
		/// <summary>
		/// -1 means no chat dialog or accepted item is selected, so there are no actions to show.
		/// </summary>
		private int sourceIndex = -1;

		/// <summary>
		/// roomCharacters must not be null, since LoadCharactersListBox enumerates it at once. It
		/// is held by reference: an update writes into that same array, while an add or a removal
		/// swaps in a new one, so the current list is only sure to be found in allCharacters.
		/// </summary>
		public MakeACharater(GameInstance gameInstance, Character[] roomCharacters, Room room)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			theGameInstance = gameInstance;
			theRoom = room;
			allCharacters = roomCharacters;

			LoadCharactersListBox();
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
			this.CharacterName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.Discription = new System.Windows.Forms.RichTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ImageLocation = new System.Windows.Forms.TextBox();
			this.FindPictureButton = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.ImageHeight = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ImageWidth = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.ScreenX = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.ScreenY = new System.Windows.Forms.TextBox();
			this.PlaceItButton = new System.Windows.Forms.Button();
			this.InitialyVisible = new System.Windows.Forms.CheckBox();
			this.AddCharacterButton = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.ChatDialogsListBox = new System.Windows.Forms.ListBox();
			this.AddChatDialogButton = new System.Windows.Forms.Button();
			this.RemoveChatDialogButton = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.AcceptedItemsListBox = new System.Windows.Forms.ListBox();
			this.AddAcceptedItemButton = new System.Windows.Forms.Button();
			this.RemoveAcceptedItemButton = new System.Windows.Forms.Button();
			this.ActionsGroupBox = new System.Windows.Forms.GroupBox();
			this.ActionsListBox = new System.Windows.Forms.ListBox();
			this.AddActionButton = new System.Windows.Forms.Button();
			this.RemoveActionButton = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.CharactersListBox = new System.Windows.Forms.ListBox();
			this.RemoveCharacterButton = new System.Windows.Forms.Button();
			this.DoneButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.ActionsGroupBox.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Character Name:";
			// 
			// CharacterName
			// 
			this.CharacterName.Location = new System.Drawing.Point(8, 24);
			this.CharacterName.Name = "CharacterName";
			this.CharacterName.Size = new System.Drawing.Size(200, 20);
			this.CharacterName.TabIndex = 1;
			this.CharacterName.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Description:";
			// 
			// Discription
			// 
			this.Discription.Location = new System.Drawing.Point(8, 68);
			this.Discription.Name = "Discription";
			this.Discription.Size = new System.Drawing.Size(200, 96);
			this.Discription.TabIndex = 3;
			this.Discription.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ImageLocation);
			this.groupBox1.Controls.Add(this.FindPictureButton);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.ImageHeight);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.ImageWidth);
			this.groupBox1.Location = new System.Drawing.Point(8, 172);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 96);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Picture";
			// 
			// ImageLocation
			// 
			this.ImageLocation.Location = new System.Drawing.Point(8, 16);
			this.ImageLocation.Name = "ImageLocation";
			this.ImageLocation.ReadOnly = true;
			this.ImageLocation.Size = new System.Drawing.Size(184, 20);
			this.ImageLocation.TabIndex = 0;
			this.ImageLocation.TabStop = false;
			this.ImageLocation.Text = "";
			// 
			// FindPictureButton
			// 
			this.FindPictureButton.Location = new System.Drawing.Point(8, 40);
			this.FindPictureButton.Name = "FindPictureButton";
			this.FindPictureButton.Size = new System.Drawing.Size(184, 23);
			this.FindPictureButton.TabIndex = 1;
			this.FindPictureButton.Text = "Find Picture";
			this.FindPictureButton.Click += new System.EventHandler(this.FindPictureButton_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 70);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "Height";
			// 
			// ImageHeight
			// 
			this.ImageHeight.Location = new System.Drawing.Point(48, 68);
			this.ImageHeight.Name = "ImageHeight";
			this.ImageHeight.ReadOnly = true;
			this.ImageHeight.Size = new System.Drawing.Size(44, 20);
			this.ImageHeight.TabIndex = 3;
			this.ImageHeight.TabStop = false;
			this.ImageHeight.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(100, 70);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(40, 16);
			this.label4.TabIndex = 4;
			this.label4.Text = "Width";
			// 
			// ImageWidth
			// 
			this.ImageWidth.Location = new System.Drawing.Point(140, 68);
			this.ImageWidth.Name = "ImageWidth";
			this.ImageWidth.ReadOnly = true;
			this.ImageWidth.Size = new System.Drawing.Size(44, 20);
			this.ImageWidth.TabIndex = 5;
			this.ImageWidth.TabStop = false;
			this.ImageWidth.Text = "";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.ScreenX);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.ScreenY);
			this.groupBox2.Controls.Add(this.PlaceItButton);
			this.groupBox2.Location = new System.Drawing.Point(8, 276);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(200, 64);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Screen Position";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "X";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ScreenX
			// 
			this.ScreenX.Location = new System.Drawing.Point(8, 32);
			this.ScreenX.Name = "ScreenX";
			this.ScreenX.Size = new System.Drawing.Size(48, 20);
			this.ScreenX.TabIndex = 1;
			this.ScreenX.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(64, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 16);
			this.label6.TabIndex = 2;
			this.label6.Text = "Y";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ScreenY
			// 
			this.ScreenY.Location = new System.Drawing.Point(64, 32);
			this.ScreenY.Name = "ScreenY";
			this.ScreenY.Size = new System.Drawing.Size(48, 20);
			this.ScreenY.TabIndex = 3;
			this.ScreenY.Text = "";
			// 
			// PlaceItButton
			// 
			this.PlaceItButton.Location = new System.Drawing.Point(120, 30);
			this.PlaceItButton.Name = "PlaceItButton";
			this.PlaceItButton.Size = new System.Drawing.Size(72, 23);
			this.PlaceItButton.TabIndex = 4;
			this.PlaceItButton.Text = "Place It";
			this.PlaceItButton.Click += new System.EventHandler(this.PlaceItButton_Click);
			// 
			// InitialyVisible
			// 
			this.InitialyVisible.Checked = true;
			this.InitialyVisible.CheckState = System.Windows.Forms.CheckState.Checked;
			this.InitialyVisible.Location = new System.Drawing.Point(8, 348);
			this.InitialyVisible.Name = "InitialyVisible";
			this.InitialyVisible.Size = new System.Drawing.Size(200, 24);
			this.InitialyVisible.TabIndex = 6;
			this.InitialyVisible.Text = "Visible Initially";
			// 
			// AddCharacterButton
			// 
			this.AddCharacterButton.Location = new System.Drawing.Point(8, 380);
			this.AddCharacterButton.Name = "AddCharacterButton";
			this.AddCharacterButton.Size = new System.Drawing.Size(200, 23);
			this.AddCharacterButton.TabIndex = 7;
			this.AddCharacterButton.Text = "Add Character";
			this.AddCharacterButton.Click += new System.EventHandler(this.AddCharacterButton_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.ChatDialogsListBox);
			this.groupBox3.Controls.Add(this.AddChatDialogButton);
			this.groupBox3.Controls.Add(this.RemoveChatDialogButton);
			this.groupBox3.Location = new System.Drawing.Point(216, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(200, 204);
			this.groupBox3.TabIndex = 8;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Chat Dialogs";
			// 
			// ChatDialogsListBox
			// 
			this.ChatDialogsListBox.Location = new System.Drawing.Point(8, 16);
			this.ChatDialogsListBox.Name = "ChatDialogsListBox";
			this.ChatDialogsListBox.Size = new System.Drawing.Size(184, 121);
			this.ChatDialogsListBox.TabIndex = 0;
			this.ChatDialogsListBox.SelectedIndexChanged += new System.EventHandler(this.ChatDialogsListBox_SelectedIndexChanged);
			// 
			// AddChatDialogButton
			// 
			this.AddChatDialogButton.Location = new System.Drawing.Point(8, 144);
			this.AddChatDialogButton.Name = "AddChatDialogButton";
			this.AddChatDialogButton.Size = new System.Drawing.Size(184, 23);
			this.AddChatDialogButton.TabIndex = 1;
			this.AddChatDialogButton.Text = "Add Chat Dialog";
			this.AddChatDialogButton.Click += new System.EventHandler(this.AddChatDialogButton_Click);
			// 
			// RemoveChatDialogButton
			// 
			this.RemoveChatDialogButton.Location = new System.Drawing.Point(8, 172);
			this.RemoveChatDialogButton.Name = "RemoveChatDialogButton";
			this.RemoveChatDialogButton.Size = new System.Drawing.Size(184, 23);
			this.RemoveChatDialogButton.TabIndex = 2;
			this.RemoveChatDialogButton.Text = "Remove Chat Dialog";
			this.RemoveChatDialogButton.Click += new System.EventHandler(this.RemoveChatDialogButton_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.AcceptedItemsListBox);
			this.groupBox4.Controls.Add(this.AddAcceptedItemButton);
			this.groupBox4.Controls.Add(this.RemoveAcceptedItemButton);
			this.groupBox4.Location = new System.Drawing.Point(216, 220);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(200, 204);
			this.groupBox4.TabIndex = 9;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Accepted Items";
			// 
			// AcceptedItemsListBox
			// 
			this.AcceptedItemsListBox.Location = new System.Drawing.Point(8, 16);
			this.AcceptedItemsListBox.Name = "AcceptedItemsListBox";
			this.AcceptedItemsListBox.Size = new System.Drawing.Size(184, 121);
			this.AcceptedItemsListBox.TabIndex = 0;
			this.AcceptedItemsListBox.SelectedIndexChanged += new System.EventHandler(this.AcceptedItemsListBox_SelectedIndexChanged);
			// 
			// AddAcceptedItemButton
			// 
			this.AddAcceptedItemButton.Location = new System.Drawing.Point(8, 144);
			this.AddAcceptedItemButton.Name = "AddAcceptedItemButton";
			this.AddAcceptedItemButton.Size = new System.Drawing.Size(184, 23);
			this.AddAcceptedItemButton.TabIndex = 1;
			this.AddAcceptedItemButton.Text = "Add Accepted Item";
			this.AddAcceptedItemButton.Click += new System.EventHandler(this.AddAcceptedItemButton_Click);
			// 
			// RemoveAcceptedItemButton
			// 
			this.RemoveAcceptedItemButton.Location = new System.Drawing.Point(8, 172);
			this.RemoveAcceptedItemButton.Name = "RemoveAcceptedItemButton";
			this.RemoveAcceptedItemButton.Size = new System.Drawing.Size(184, 23);
			this.RemoveAcceptedItemButton.TabIndex = 2;
			this.RemoveAcceptedItemButton.Text = "Remove Accepted Item";
			this.RemoveAcceptedItemButton.Click += new System.EventHandler(this.RemoveAcceptedItemButton_Click);
			// 
			// ActionsGroupBox
			// 
			this.ActionsGroupBox.Controls.Add(this.ActionsListBox);
			this.ActionsGroupBox.Controls.Add(this.AddActionButton);
			this.ActionsGroupBox.Controls.Add(this.RemoveActionButton);
			this.ActionsGroupBox.Location = new System.Drawing.Point(424, 8);
			this.ActionsGroupBox.Name = "ActionsGroupBox";
			this.ActionsGroupBox.Size = new System.Drawing.Size(208, 416);
			this.ActionsGroupBox.TabIndex = 10;
			this.ActionsGroupBox.TabStop = false;
			this.ActionsGroupBox.Text = "Actions";
			// 
			// ActionsListBox
			// 
			this.ActionsListBox.Location = new System.Drawing.Point(8, 16);
			this.ActionsListBox.Name = "ActionsListBox";
			this.ActionsListBox.Size = new System.Drawing.Size(192, 329);
			this.ActionsListBox.TabIndex = 0;
			this.ActionsListBox.DoubleClick += new System.EventHandler(this.ActionsListBox_DoubleClick);
			// 
			// AddActionButton
			// 
			this.AddActionButton.Location = new System.Drawing.Point(8, 352);
			this.AddActionButton.Name = "AddActionButton";
			this.AddActionButton.Size = new System.Drawing.Size(192, 23);
			this.AddActionButton.TabIndex = 1;
			this.AddActionButton.Text = "Add Action";
			this.AddActionButton.Click += new System.EventHandler(this.AddActionButton_Click);
			// 
			// RemoveActionButton
			// 
			this.RemoveActionButton.Location = new System.Drawing.Point(8, 380);
			this.RemoveActionButton.Name = "RemoveActionButton";
			this.RemoveActionButton.Size = new System.Drawing.Size(192, 23);
			this.RemoveActionButton.TabIndex = 2;
			this.RemoveActionButton.Text = "Remove Action";
			this.RemoveActionButton.Click += new System.EventHandler(this.RemoveActionButton_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.CharactersListBox);
			this.groupBox5.Controls.Add(this.RemoveCharacterButton);
			this.groupBox5.Location = new System.Drawing.Point(640, 8);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(176, 416);
			this.groupBox5.TabIndex = 11;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Characters In This Room";
			// 
			// CharactersListBox
			// 
			this.CharactersListBox.Location = new System.Drawing.Point(8, 16);
			this.CharactersListBox.Name = "CharactersListBox";
			this.CharactersListBox.Size = new System.Drawing.Size(160, 368);
			this.CharactersListBox.TabIndex = 0;
			this.CharactersListBox.DoubleClick += new System.EventHandler(this.CharactersListBox_DoubleClick);
			// 
			// RemoveCharacterButton
			// 
			this.RemoveCharacterButton.Location = new System.Drawing.Point(8, 388);
			this.RemoveCharacterButton.Name = "RemoveCharacterButton";
			this.RemoveCharacterButton.Size = new System.Drawing.Size(160, 23);
			this.RemoveCharacterButton.TabIndex = 1;
			this.RemoveCharacterButton.Text = "Remove Character";
			this.RemoveCharacterButton.Click += new System.EventHandler(this.RemoveCharacterButton_Click);
			// 
			// DoneButton
			// 
			this.DoneButton.Location = new System.Drawing.Point(736, 432);
			this.DoneButton.Name = "DoneButton";
			this.DoneButton.Size = new System.Drawing.Size(80, 23);
			this.DoneButton.TabIndex = 12;
			this.DoneButton.Text = "Done";
			this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
			// 
			// MakeACharater
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(824, 464);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CharacterName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Discription);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.InitialyVisible);
			this.Controls.Add(this.AddCharacterButton);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.ActionsGroupBox);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.DoneButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MakeACharater";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Room Characters";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ActionsGroupBox.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Lists the characters in array order, without the "Character." prefix, so a list index
		/// is an index into allCharacters.
		/// </summary>
		private void LoadCharactersListBox()
		{
			// The list is rebuilt in full after every change to allCharacters, which keeps each
			// list position equal to its array index.
			CharactersListBox.Items.Clear();
			foreach(Character aCharacter in allCharacters)
				CharactersListBox.Items.Add(PlainName(aCharacter.Name));
		}

		private void LoadChatDialogsListBox()
		{
			ChatDialogsListBox.Items.Clear();
			// Chat dialogs are listed by objective, in array order, so a list index is also an
			// index into TheChatDialogs.
			foreach(ChatDialog aChatDialog in currentCharacter.TheChatDialogs)
				ChatDialogsListBox.Items.Add(aChatDialog.TheGameObjective);
		}

		private void LoadAcceptedItemsListBox()
		{
			AcceptedItemsListBox.Items.Clear();
			// Accepted items are listed by name, in array order, so a list index is also an index
			// into TheItemAcc.
			foreach(ItemAcc anItemAcc in currentCharacter.TheItemAcc)
				AcceptedItemsListBox.Items.Add(anItemAcc.Name);
		}

		/// <summary>
		/// Shows the actions of the chat dialog (chatDialog true) or accepted item at index; an
		/// index of -1 empties the actions list.
		/// </summary>
		private void ShowActionsOf(bool chatDialog, int index)
		{
			// The source is recorded before the list is filled, because GetSourceActions reads
			// these two fields.
			isSourceAChatDialog = chatDialog;
			sourceIndex = index;
			ActionsListBox.Items.Clear();
			// No source is selected, so the list stays empty and the group box keeps its plain
			// title.
			if(sourceIndex < 0)
			{
				ActionsGroupBox.Text = "Actions";
				return;
			}
			if(isSourceAChatDialog)
				ActionsGroupBox.Text = "Actions Of Chat Dialog " + currentCharacter.TheChatDialogs[sourceIndex].TheGameObjective;
			else
				ActionsGroupBox.Text = "Actions Of Accepted Item " + currentCharacter.TheItemAcc[sourceIndex].Name;
			// Each action string is shown as it is stored, one per line and in array order.
			foreach(string anAction in GetSourceActions())
				ActionsListBox.Items.Add(anAction);
		}

		private string[] GetSourceActions()
		{
			// sourceIndex must be a valid index into the chosen array; every caller first checks
			// that it is not negative.
			if(isSourceAChatDialog)
				return currentCharacter.TheChatDialogs[sourceIndex].Actions;
			return currentCharacter.TheItemAcc[sourceIndex].Actions;
		}

		private void SetSourceActions(string[] actions)
		{
			// The action array is replaced as a whole, because the add and remove handlers build a
			// new array instead of resizing the old one.
			if(isSourceAChatDialog)
				currentCharacter.TheChatDialogs[sourceIndex].Actions = actions;
			else
				currentCharacter.TheItemAcc[sourceIndex].Actions = actions;
		}

		private string PlainName(string storedName)
		{
			// Strips the stored prefix, so "Character.Bob" gives "Bob"; a null name, or one
			// without the prefix, comes back unchanged.
			if(storedName != null && storedName.StartsWith("Character."))
				return storedName.Substring("Character.".Length);
			return storedName;
		}

		private void FindPictureButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Title = "Please Find the Character's Image";
			// After the first pick, the dialog opens in the folder of the last file chosen.
			if (this.theLastFileLocation == "")
				openFileDialog1.InitialDirectory = "c:\\";
			else
				openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(this.theLastFileLocation);
			openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
			openFileDialog1.FilterIndex = 2;
			// Puts the process's current directory back once the dialog closes.
			openFileDialog1.RestoreDirectory = true;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// The image is loaded only to read its size.
				// A file that is not a picture is refused, and the boxes keep what they held.
				Image thePic = PlacementWindow.LoadThePicture(openFileDialog1.FileName);
				if(thePic == null)
					return;
				this.ImageLocation.Text = openFileDialog1.FileName;
				this.theLastFileLocation = openFileDialog1.FileName;
				this.ImageHeight.Text = thePic.Size.Height.ToString();
				this.ImageWidth.Text = thePic.Size.Width.ToString();
				// The image is released once its height and width have been copied into the boxes.
				thePic.Dispose();
			}
		}

		private void PlaceItButton_Click(object sender, System.EventArgs e)
		{
			// Placement needs the picture's size, so nothing happens before a picture is picked.
			if(ImageHeight.Text != string.Empty && ImageWidth.Text != string.Empty)
			{
				PlacementWindow thePlace;
				// A new room has no background until Form1 creates it.
				if(theRoom.BackGroundPicLocation != null && theRoom.BackGroundPicLocation != string.Empty)
					thePlace = new PlacementWindow(theRoom.BackGroundPicLocation, theGameInstance.GameScreenSizeX,
						theGameInstance.GameScreenSizeY, int.Parse(ImageHeight.Text), int.Parse(ImageWidth.Text));
				else
					thePlace = new PlacementWindow(theGameInstance.GameScreenSizeX, theGameInstance.GameScreenSizeY,
						int.Parse(ImageHeight.Text), int.Parse(ImageWidth.Text));

				// The placement window is given this form as its parent before it is shown
				// modally.
				thePlace.YetAnotherParentFormYep = this;
				thePlace.ShowDialog();

				// The returned array holds X at index 0 and Y at index 1; they are read before the
				// window is disposed.
				int[] posArr = thePlace.ScreenPosition;
				thePlace.Dispose();
				ScreenX.Text = posArr[0].ToString();
				ScreenY.Text = posArr[1].ToString();
			}
		}

		private void AddCharacterButton_Click(object sender, System.EventArgs e)
		{
			// Errors are gathered so that every problem shows in one message box; for example, an
			// empty name and a bad X give two lines.
			string fullError = "";

			if(CharacterName.Text == string.Empty)
				fullError += "You must specify a Character Name.\n";
			else if(!IsThisNameUnique(CharacterName.Text))
				fullError += "The Name has already been taken in this room.\n";

			// The picture boxes are filled only by Find Picture or by loading a stored character,
			// so any empty box means no picture has been picked.
			if(ImageLocation.Text == string.Empty || ImageHeight.Text == string.Empty || ImageWidth.Text == string.Empty)
				fullError += "You must specify a picture for the character.\n";

			// Adds nothing when both position boxes hold whole numbers.
			fullError += CheckPictureSetOfBoxes(ScreenX, ScreenY);

			if(fullError != string.Empty)
			{
				MessageBox.Show(fullError);
				return;
			}

			// The name is stored with its prefix, so typing "Bob" stores "Character.Bob", and
			// PlainName strips the prefix again for display.
			currentCharacter.Name = "Character." + CharacterName.Text;
			currentCharacter.Discription = Discription.Text;
			currentCharacter.ImageLocation = ImageLocation.Text;
			currentCharacter.ImageHeight = int.Parse(ImageHeight.Text);
			currentCharacter.ImageWidth = int.Parse(ImageWidth.Text);
			currentCharacter.ScreenX = int.Parse(ScreenX.Text);
			currentCharacter.ScreenY = int.Parse(ScreenY.Text);
			currentCharacter.InitialyVisible = InitialyVisible.Checked;

			if(!isThisAnUpdate)
			{
				// Appends by copying into an array one slot longer; with 3 characters, the new one
				// goes in at index 3 of a 4-slot array.
				Character[] temp = new Character[allCharacters.Length + 1];
				allCharacters.CopyTo(temp, 0);
				temp[allCharacters.Length] = currentCharacter;
				allCharacters = temp;
			}
			else
			{
				// The flag is cleared first, so the next stored character is appended unless
				// another one is loaded.
				isThisAnUpdate = false;
				allCharacters[position] = currentCharacter;
			}

			LoadCharactersListBox();
			// Detaches currentCharacter from the array, so later edits in the boxes do not change
			// the character just stored.
			ClearTheBoxes();
		}

		/// <summary>
		/// Empties the boxes and starts a new character, so the one just stored is not changed
		/// by later edits.
		/// </summary>
		private void ClearTheBoxes()
		{
			currentCharacter = new Character();
			CharacterName.Text = string.Empty;
			Discription.Text = string.Empty;
			ImageLocation.Text = string.Empty;
			ImageHeight.Text = string.Empty;
			ImageWidth.Text = string.Empty;
			ScreenX.Text = string.Empty;
			ScreenY.Text = string.Empty;
			InitialyVisible.Checked = true;
			LoadChatDialogsListBox();
			LoadAcceptedItemsListBox();
			ShowActionsOf(false, -1);
		}

		/// <summary>
		/// The character being edited may keep its own name.
		/// </summary>
		private bool IsThisNameUnique(string theName)
		{
			// Compares against the prefixed form, so "Bob" clashes with a stored "Character.Bob".
			// The slot at position is skipped only during an update.
			for(int i = 0; i < allCharacters.Length; i++)
				if(allCharacters[i].Name == "Character." + theName && !(isThisAnUpdate && i == position))
					return false;
			return true;
		}

		/// <summary>
		/// Checks to be Sure the Textboxes were set correctly.
		/// </summary>
		/// <returns>An error message, "" when both boxes hold numbers.</returns>
		private string CheckPictureSetOfBoxes(TextBox screenPosX, TextBox screenPosY)
		{
			string pictureErr = "";

			// These exceptions are never thrown; only their messages are used.
			FormatException badScreenXErr = new FormatException("The Screen Position X is not a number.\n");
			FormatException badScreenYErr = new FormatException("The Screen Position Y is not a number.\n");

			// The bare catch takes any parse failure, such as an empty box, text like "abc", or a
			// number too large for an int.
			try
			{int.Parse(screenPosX.Text);} catch{pictureErr += badScreenXErr.Message;}
			try
			{int.Parse(screenPosY.Text);} catch{pictureErr += badScreenYErr.Message;}

			return pictureErr;
		}

		/// <summary>
		/// Loads the character into the boxes as a copy, so its chat dialogs and accepted items
		/// change only when Add Character stores it back.
		/// </summary>
		private void CharactersListBox_DoubleClick(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, so a double-click on empty space does
			// nothing.
			int pos = CharactersListBox.SelectedIndex;
			if(pos < 0)
				return;
			Character stored = allCharacters[pos];

			// Builds a deep copy, with new arrays, new ChatDialog and ItemAcc objects and copied
			// action arrays, so no edit reaches the stored character before Add Character puts it
			// back.
			currentCharacter = new Character();
			// stored.TheChatDialogs and stored.TheItemAcc must be arrays, since their Length is
			// read without a check.
			currentCharacter.TheChatDialogs = new ChatDialog[stored.TheChatDialogs.Length];
			for(int i = 0; i < stored.TheChatDialogs.Length; i++)
			{
				currentCharacter.TheChatDialogs[i] = new ChatDialog();
				currentCharacter.TheChatDialogs[i].TheGameObjective = stored.TheChatDialogs[i].TheGameObjective;
				currentCharacter.TheChatDialogs[i].Actions = CopyActions(stored.TheChatDialogs[i].Actions);
			}
			currentCharacter.TheItemAcc = new ItemAcc[stored.TheItemAcc.Length];
			for(int i = 0; i < stored.TheItemAcc.Length; i++)
			{
				currentCharacter.TheItemAcc[i] = new ItemAcc();
				currentCharacter.TheItemAcc[i].Name = stored.TheItemAcc[i].Name;
				currentCharacter.TheItemAcc[i].Actions = CopyActions(stored.TheItemAcc[i].Actions);
			}

			CharacterName.Text = PlainName(stored.Name);
			Discription.Text = stored.Discription;
			ImageLocation.Text = stored.ImageLocation;
			ImageHeight.Text = stored.ImageHeight.ToString();
			ImageWidth.Text = stored.ImageWidth.ToString();
			ScreenX.Text = stored.ScreenX.ToString();
			ScreenY.Text = stored.ScreenY.ToString();
			InitialyVisible.Checked = stored.InitialyVisible;
			LoadChatDialogsListBox();
			LoadAcceptedItemsListBox();
			// No chat dialog or accepted item is selected after loading, so the actions list is
			// emptied.
			ShowActionsOf(false, -1);

			// From here on, Add Character writes back to allCharacters[pos] instead of appending,
			// and IsThisNameUnique lets this slot keep its own name.
			isThisAnUpdate = true;
			position = pos;
		}

		private string[] CopyActions(string[] actions)
		{
			// A null action array becomes an empty one, so later Length reads and appends work on
			// it.
			if(actions == null)
				return new string[0];
			string[] temp = new string[actions.Length];
			// The strings themselves are shared, but the array is new, so changing a slot in the
			// copy leaves the stored array alone.
			actions.CopyTo(temp, 0);
			return temp;
		}

		private void RemoveCharacterButton_Click(object sender, System.EventArgs e)
		{
			if(allCharacters.Length == 0)
				MessageBox.Show("There is nothing to delete.");
			else if(CharactersListBox.SelectedIndex < 0)
				MessageBox.Show("Please select the character to remove.");
			else
			{
				int pos = CharactersListBox.SelectedIndex;
				// Removing the slot under edit would leave position pointing at another character,
				// and Add Character would then overwrite it.
				if(isThisAnUpdate && pos == position)
				{
					MessageBox.Show("You cannot remove a character you are currently working on.");
					return;
				}

				string message = "Are you sure that you would like to remove this Character?";
				string caption = "Remove A Character";
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(this, message, caption, buttons, MessageBoxIcon.Warning
					, MessageBoxDefaultButton.Button1);

				if(result == DialogResult.Yes)
				{
					// Copies around the removed slot; removing index 1 of 4 puts the old entries
					// 0, 2 and 3 into slots 0, 1 and 2 of a 3-slot array.
					Character[] temp = new Character[allCharacters.Length - 1];
					for(int i = 0; i < pos; i++)
						temp[i] = allCharacters[i];
					for(int i = pos + 1; i < allCharacters.Length; i++)
						temp[i - 1] = allCharacters[i];
					allCharacters = temp;
					// The character under edit moves down one slot when an earlier one goes.
					if(isThisAnUpdate && pos < position)
						position--;
					// Reloaded so list indices match the shortened array again.
					LoadCharactersListBox();
				}
			}
		}

		private void DoneButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ChatDialogsListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Setting the other list's SelectedIndex to -1 raises this event too; returning here
			// keeps the shown actions from being reset.
			if(ChatDialogsListBox.SelectedIndex < 0)
				return;
			// Only one of the two lists has a selection, the one whose actions are shown.
			AcceptedItemsListBox.SelectedIndex = -1;
			ShowActionsOf(true, ChatDialogsListBox.SelectedIndex);
		}

		private void AcceptedItemsListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(AcceptedItemsListBox.SelectedIndex < 0)
				return;
			ChatDialogsListBox.SelectedIndex = -1;
			ShowActionsOf(false, AcceptedItemsListBox.SelectedIndex);
		}

		private void AddChatDialogButton_Click(object sender, System.EventArgs e)
		{
			// Without objectives there is nothing to build a chat dialog from.
			if(theGameInstance.GameObjectives == null)
			{
				MessageBox.Show("There are currently no Game Objectives for a chat dialog.");
				return;
			}

			// The look-up window lists the game's objectives and hands one back in
			// GameObjectiveToSendBack.
			ObjectiveLookUp theLookUp = new ObjectiveLookUp(theGameInstance.GameObjectives);
			theLookUp.AParentForm = this;
			theLookUp.ShowDialog();
			theLookUp.Dispose();
			// null means the look up was closed without a choice.
			if(theLookUp.GameObjectiveToSendBack == null)
				return;

			// Appends one slot; a character with 2 chat dialogs gets a 3-slot array, with the new
			// dialog at index 2.
			ChatDialog[] temp = new ChatDialog[currentCharacter.TheChatDialogs.Length + 1];
			currentCharacter.TheChatDialogs.CopyTo(temp, 0);
			temp[currentCharacter.TheChatDialogs.Length] = new ChatDialog();
			temp[currentCharacter.TheChatDialogs.Length].TheGameObjective = theLookUp.GameObjectiveToSendBack;
			// An empty action array lets Add Action extend it right away, with no null check.
			temp[currentCharacter.TheChatDialogs.Length].Actions = new string[0];
			currentCharacter.TheChatDialogs = temp;

			LoadChatDialogsListBox();
			// Selects the new chat dialog so its actions can be added next.
			ChatDialogsListBox.SelectedIndex = temp.Length - 1;
			AcceptedItemsListBox.SelectedIndex = -1;
			ShowActionsOf(true, temp.Length - 1);
		}

		private void RemoveChatDialogButton_Click(object sender, System.EventArgs e)
		{
			int pos = ChatDialogsListBox.SelectedIndex;
			if(pos < 0)
			{
				MessageBox.Show("Please select the chat dialog to remove.");
				return;
			}

			// Removing index 0 of three chat dialogs keeps the old entries 1 and 2 in slots 0 and
			// 1.
			ChatDialog[] temp = new ChatDialog[currentCharacter.TheChatDialogs.Length - 1];
			for(int i = 0; i < pos; i++)
				temp[i] = currentCharacter.TheChatDialogs[i];
			for(int i = pos + 1; i < currentCharacter.TheChatDialogs.Length; i++)
				temp[i - 1] = currentCharacter.TheChatDialogs[i];
			currentCharacter.TheChatDialogs = temp;

			LoadChatDialogsListBox();
			// The removed chat dialog was the one whose actions were shown.
			ShowActionsOf(false, -1);
		}

		private void AddAcceptedItemButton_Click(object sender, System.EventArgs e)
		{
			// Without inventory items there is nothing for the character to accept.
			if(theGameInstance.InvItems == null)
			{
				MessageBox.Show("There are currently no Game Items for the character to accept.");
				return;
			}

			ChoiceWindowForGameItems theChoice = new ChoiceWindowForGameItems(theGameInstance, "Item", false);
			theChoice.AnotherParentForm = this;
			theChoice.ShowDialog();
			theChoice.Dispose();
			// null means the choice was cancelled.
			if(theChoice.valueToSendBack == null)
				return;

			// Appends one slot, as with chat dialogs; the new item starts with an empty action
			// array.
			ItemAcc[] temp = new ItemAcc[currentCharacter.TheItemAcc.Length + 1];
			currentCharacter.TheItemAcc.CopyTo(temp, 0);
			temp[currentCharacter.TheItemAcc.Length] = new ItemAcc();
			temp[currentCharacter.TheItemAcc.Length].Name = theChoice.valueToSendBack;
			temp[currentCharacter.TheItemAcc.Length].Actions = new string[0];
			currentCharacter.TheItemAcc = temp;

			LoadAcceptedItemsListBox();
			// Selects the new accepted item so its actions can be added next.
			AcceptedItemsListBox.SelectedIndex = temp.Length - 1;
			ChatDialogsListBox.SelectedIndex = -1;
			ShowActionsOf(false, temp.Length - 1);
		}

		private void RemoveAcceptedItemButton_Click(object sender, System.EventArgs e)
		{
			int pos = AcceptedItemsListBox.SelectedIndex;
			if(pos < 0)
			{
				MessageBox.Show("Please select the accepted item to remove.");
				return;
			}

			// pos is a valid index here, so the array holds at least one item and the new length
			// is never negative.
			ItemAcc[] temp = new ItemAcc[currentCharacter.TheItemAcc.Length - 1];
			for(int i = 0; i < pos; i++)
				temp[i] = currentCharacter.TheItemAcc[i];
			for(int i = pos + 1; i < currentCharacter.TheItemAcc.Length; i++)
				temp[i - 1] = currentCharacter.TheItemAcc[i];
			currentCharacter.TheItemAcc = temp;

			// The item list is reloaded and the actions list emptied, because the removed item may
			// have been the one whose actions were shown.
			LoadAcceptedItemsListBox();
			ShowActionsOf(false, -1);
		}

		private void AddActionButton_Click(object sender, System.EventArgs e)
		{
			// Actions belong to a chat dialog or an accepted item, so one of them must be selected
			// first.
			if(sourceIndex < 0)
			{
				MessageBox.Show("Please select a chat dialog or an accepted item first.");
				return;
			}

			// The dialog builds one action string from the game data and returns it in
			// ActionsToSendBack.
			AddAction theAction = new AddAction(theGameInstance, theGameInstance.GameObjectives);
			theAction.AParentForm = this;
			theAction.ShowDialog();
			theAction.Dispose();
			// An empty result means there is nothing to add.
			if(theAction.ActionsToSendBack == string.Empty)
				return;

			// Appends one action; a source holding 2 actions ends up with 3, the new one last.
			string[] actions = GetSourceActions();
			string[] temp = new string[actions.Length + 1];
			actions.CopyTo(temp, 0);
			temp[actions.Length] = theAction.ActionsToSendBack;
			SetSourceActions(temp);
			// Redraws the same source so the new action shows at the end of the list.
			ShowActionsOf(isSourceAChatDialog, sourceIndex);
		}

		private void ActionsListBox_DoubleClick(object sender, System.EventArgs e)
		{
			int pos = ActionsListBox.SelectedIndex;
			if(sourceIndex < 0 || pos < 0)
				return;

			// This is the source's own array, so the write below changes currentCharacter directly
			// and needs no SetSourceActions call.
			string[] actions = GetSourceActions();
			// This overload opens the dialog on the existing action text so it can be edited.
			AddAction theAction = new AddAction(theGameInstance, theGameInstance.GameObjectives, actions[pos]);
			theAction.AParentForm = this;
			theAction.ShowDialog();
			theAction.Dispose();
			// An empty result (the dialog's own cancel) keeps the old action.
			if(theAction.ActionsToSendBack == string.Empty)
				return;

			actions[pos] = theAction.ActionsToSendBack;
			ShowActionsOf(isSourceAChatDialog, sourceIndex);
		}

		private void RemoveActionButton_Click(object sender, System.EventArgs e)
		{
			int pos = ActionsListBox.SelectedIndex;
			if(sourceIndex < 0 || pos < 0)
			{
				MessageBox.Show("Please select the action to remove.");
				return;
			}

			string[] actions = GetSourceActions();
			// Removing index 0 of actions [a0, a1, a2] leaves [a1, a2].
			string[] temp = new string[actions.Length - 1];
			for(int i = 0; i < pos; i++)
				temp[i] = actions[i];
			for(int i = pos + 1; i < actions.Length; i++)
				temp[i - 1] = actions[i];
			SetSourceActions(temp);
			// The same source stays selected, so the shortened list is shown at once.
			ShowActionsOf(isSourceAChatDialog, sourceIndex);
		}
	}
}
