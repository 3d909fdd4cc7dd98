/*
 * Runs the editor window that builds a GameInstance (rooms plus game-wide settings) and saves or
 * loads it as XML through XmlSerializer. Controls unlock in stages: setting a game name creates
 * the GameInstance and enables the game-wide buttons, locking a screen size enables Room Arrows,
 * and accepting the arrows enables room-name entry. Checking a room name creates tempRoom and
 * enables its fields, and Create This Room validates the room, adds or replaces it, then clears
 * the fields again. The handlers share gameInstance, tempRoom, isThisAnUpdate and
 * previousPosition. Each secondary dialog is given the current data, shown modally, and its result
 * copied back before it is disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace WindowsApplication4
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		#region Instance Variables and Windows Form Code

		private System.Windows.Forms.TextBox RoomName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox GameName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox BackGroudImage;
		private System.Windows.Forms.TextBox WavFileLocation;
		private System.Windows.Forms.Button RoomLinks;
		private System.Windows.Forms.Button SetGameName;
		private System.Windows.Forms.Button SpecifyBackGroundImage;
		private System.Windows.Forms.Button SpecifyWavLocation;
		private System.Windows.Forms.Button CheckRoomName;
		private System.Windows.Forms.Button RoomCharacters;
		private System.Windows.Forms.Button RoomItems;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox NoWavcb;
		private System.Windows.Forms.ListBox AlreadyCreatedRooms;
		private System.Windows.Forms.GroupBox SelectedRoom;
		private System.Windows.Forms.TextBox SelectedBackGroundImageLocation;
		private System.Windows.Forms.TextBox SelectedWavLocation;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button CreateRoom;
		private System.Windows.Forms.Button DeleteRoom;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Button RoomArrows;
		private System.Windows.Forms.Button ScreenSize;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox ScreenSizeX;
		private System.Windows.Forms.TextBox ScreenSizeY;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem SaveGame;
		private System.Windows.Forms.MenuItem LoadGame;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Button FindOpeningRoom;
		private System.Windows.Forms.Button SaveOpeningRoom;
		private System.Windows.Forms.TextBox OpeningRoom;
		private System.Windows.Forms.Button GameItemsButton;
		private System.Windows.Forms.RichTextBox BackgroundImageDescriptionTextBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.RichTextBox SelectedDescription;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Button GameObjectives;
		private System.Windows.Forms.Button GameButtons;
		private System.Windows.Forms.Button CounterWindow;
		private System.Windows.Forms.Button MessageBoxFormat;
		/// <summary>
		/// The game being edited. It is null until a name is first set or a game is loaded, and
		/// most handlers dereference it, so their buttons stay disabled until one of those happens.
		/// </summary>
		private GameInstance gameInstance;
		/// <summary>
		/// The room being built or edited. CheckRoomName_Click creates a new one, and a
		/// double-click sets it to the Room object already held in AllRooms, so dialog edits land
		/// on that stored object directly. It is set back to null after Create This Room and after
		/// a load.
		/// </summary>
		private Room tempRoom;

		/// <summary>
		/// strictly there to store the location of the file if there is one.
		/// </summary>
		public string BackGroundLocationStringStore = "";
		/// <summary>
		/// strictly there to store the location of the file if there is one.
		/// </summary>
		public string LastOpenSaveFileGame;
		/// <summary>
		/// strictly there to store the location of the file if there is one.
		/// </summary>
		public string WavFileLocationStringStore = "";
		/// <summary>
		/// Index in gameInstance.AllRooms of the room opened by double-click. CreateRoom_Click
		/// replaces the room at this index, and DeleteRoom_Click refuses to delete the room found
		/// here.
		/// </summary>
		public int previousPosition;
		/// <summary>
		/// True while tempRoom is an existing room, so Create This Room replaces that room instead
		/// of adding a new one.
		/// </summary>
		public bool isThisAnUpdate = false;
		/// <summary>
		/// Set when SaveGame_Click has written the game, so that Exit knows the save went through.
		/// </summary>
		private bool gameSaved = false;
		private System.Windows.Forms.Button Credits;
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor

		/// <summary>
		/// Only builds the controls; no game exists until SetGameName_Click or LoadGame_Click
		/// supplies one.
		/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is released only on an explicit dispose; base.Dispose runs
			// in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		// Windows Form Designer generated code

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.RoomName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.GameName = new System.Windows.Forms.TextBox();
			this.SetGameName = new System.Windows.Forms.Button();
			this.AlreadyCreatedRooms = new System.Windows.Forms.ListBox();
			this.SpecifyBackGroundImage = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.BackGroudImage = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.CheckRoomName = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.NoWavcb = new System.Windows.Forms.CheckBox();
			this.SpecifyWavLocation = new System.Windows.Forms.Button();
			this.WavFileLocation = new System.Windows.Forms.TextBox();
			this.RoomLinks = new System.Windows.Forms.Button();
			this.RoomCharacters = new System.Windows.Forms.Button();
			this.RoomItems = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.CreateRoom = new System.Windows.Forms.Button();
			this.SelectedRoom = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.SelectedDescription = new System.Windows.Forms.RichTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.SelectedWavLocation = new System.Windows.Forms.TextBox();
			this.SelectedBackGroundImageLocation = new System.Windows.Forms.TextBox();
			this.DeleteRoom = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.RoomArrows = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.Credits = new System.Windows.Forms.Button();
			this.MessageBoxFormat = new System.Windows.Forms.Button();
			this.CounterWindow = new System.Windows.Forms.Button();
			this.GameButtons = new System.Windows.Forms.Button();
			this.GameObjectives = new System.Windows.Forms.Button();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.ScreenSize = new System.Windows.Forms.Button();
			this.ScreenSizeY = new System.Windows.Forms.TextBox();
			this.ScreenSizeX = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.SaveOpeningRoom = new System.Windows.Forms.Button();
			this.OpeningRoom = new System.Windows.Forms.TextBox();
			this.FindOpeningRoom = new System.Windows.Forms.Button();
			this.GameItemsButton = new System.Windows.Forms.Button();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.SaveGame = new System.Windows.Forms.MenuItem();
			this.LoadGame = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.BackgroundImageDescriptionTextBox = new System.Windows.Forms.RichTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SelectedRoom.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.SuspendLayout();
			// 
			// RoomName
			// 
			this.RoomName.Enabled = false;
			this.RoomName.Location = new System.Drawing.Point(8, 16);
			this.RoomName.Name = "RoomName";
			this.RoomName.Size = new System.Drawing.Size(168, 20);
			this.RoomName.TabIndex = 0;
			this.RoomName.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Game Name";
			// 
			// GameName
			// 
			this.GameName.Location = new System.Drawing.Point(8, 24);
			this.GameName.Name = "GameName";
			this.GameName.Size = new System.Drawing.Size(200, 20);
			this.GameName.TabIndex = 3;
			this.GameName.Text = "";
			// 
			// SetGameName
			// 
			this.SetGameName.Location = new System.Drawing.Point(8, 48);
			this.SetGameName.Name = "SetGameName";
			this.SetGameName.Size = new System.Drawing.Size(200, 24);
			this.SetGameName.TabIndex = 4;
			this.SetGameName.Text = "Set";
			this.SetGameName.Click += new System.EventHandler(this.SetGameName_Click);
			// 
			// AlreadyCreatedRooms
			// 
			this.AlreadyCreatedRooms.Location = new System.Drawing.Point(8, 16);
			this.AlreadyCreatedRooms.Name = "AlreadyCreatedRooms";
			this.AlreadyCreatedRooms.Size = new System.Drawing.Size(160, 225);
			this.AlreadyCreatedRooms.TabIndex = 5;
			this.AlreadyCreatedRooms.DoubleClick += new System.EventHandler(this.AlreadyCreatedRooms_DoubleClick);
			this.AlreadyCreatedRooms.SelectedValueChanged += new System.EventHandler(this.SelectItemDisplay);
			// 
			// SpecifyBackGroundImage
			// 
			this.SpecifyBackGroundImage.Enabled = false;
			this.SpecifyBackGroundImage.Location = new System.Drawing.Point(8, 40);
			this.SpecifyBackGroundImage.Name = "SpecifyBackGroundImage";
			this.SpecifyBackGroundImage.Size = new System.Drawing.Size(168, 24);
			this.SpecifyBackGroundImage.TabIndex = 8;
			this.SpecifyBackGroundImage.Text = "Specify Image";
			this.SpecifyBackGroundImage.Click += new System.EventHandler(this.SpecifyBackGroundImage_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.SpecifyBackGroundImage);
			this.groupBox1.Controls.Add(this.BackGroudImage);
			this.groupBox1.Location = new System.Drawing.Point(8, 160);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(184, 72);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Back Ground Image";
			// 
			// BackGroudImage
			// 
			this.BackGroudImage.Enabled = false;
			this.BackGroudImage.Location = new System.Drawing.Point(8, 16);
			this.BackGroudImage.Name = "BackGroudImage";
			this.BackGroudImage.ReadOnly = true;
			this.BackGroudImage.Size = new System.Drawing.Size(168, 20);
			this.BackGroudImage.TabIndex = 13;
			this.BackGroudImage.Text = "";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.RoomName);
			this.groupBox2.Controls.Add(this.CheckRoomName);
			this.groupBox2.Location = new System.Drawing.Point(8, 16);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(184, 72);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Room Name";
			// 
			// CheckRoomName
			// 
			this.CheckRoomName.Enabled = false;
			this.CheckRoomName.Location = new System.Drawing.Point(8, 40);
			this.CheckRoomName.Name = "CheckRoomName";
			this.CheckRoomName.Size = new System.Drawing.Size(168, 24);
			this.CheckRoomName.TabIndex = 17;
			this.CheckRoomName.Text = "Check Name";
			this.CheckRoomName.Click += new System.EventHandler(this.CheckRoomName_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.NoWavcb);
			this.groupBox3.Controls.Add(this.SpecifyWavLocation);
			this.groupBox3.Controls.Add(this.WavFileLocation);
			this.groupBox3.Location = new System.Drawing.Point(8, 88);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(184, 72);
			this.groupBox3.TabIndex = 12;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Wav File";
			// 
			// NoWavcb
			// 
			this.NoWavcb.Enabled = false;
			this.NoWavcb.Location = new System.Drawing.Point(104, 40);
			this.NoWavcb.Name = "NoWavcb";
			this.NoWavcb.Size = new System.Drawing.Size(72, 24);
			this.NoWavcb.TabIndex = 14;
			this.NoWavcb.Text = "No Wav";
			this.NoWavcb.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// SpecifyWavLocation
			// 
			this.SpecifyWavLocation.Enabled = false;
			this.SpecifyWavLocation.Location = new System.Drawing.Point(8, 40);
			this.SpecifyWavLocation.Name = "SpecifyWavLocation";
			this.SpecifyWavLocation.Size = new System.Drawing.Size(88, 24);
			this.SpecifyWavLocation.TabIndex = 13;
			this.SpecifyWavLocation.Text = "Specify Wav";
			this.SpecifyWavLocation.Click += new System.EventHandler(this.SpecifyWavLocation_Click);
			// 
			// WavFileLocation
			// 
			this.WavFileLocation.Enabled = false;
			this.WavFileLocation.Location = new System.Drawing.Point(8, 16);
			this.WavFileLocation.Name = "WavFileLocation";
			this.WavFileLocation.ReadOnly = true;
			this.WavFileLocation.Size = new System.Drawing.Size(168, 20);
			this.WavFileLocation.TabIndex = 13;
			this.WavFileLocation.Text = "";
			// 
			// RoomLinks
			// 
			this.RoomLinks.Enabled = false;
			this.RoomLinks.Location = new System.Drawing.Point(8, 16);
			this.RoomLinks.Name = "RoomLinks";
			this.RoomLinks.Size = new System.Drawing.Size(104, 24);
			this.RoomLinks.TabIndex = 13;
			this.RoomLinks.Text = "Room Links";
			this.RoomLinks.Click += new System.EventHandler(this.RoomLinks_Click);
			// 
			// RoomCharacters
			// 
			this.RoomCharacters.Enabled = false;
			this.RoomCharacters.Location = new System.Drawing.Point(248, 16);
			this.RoomCharacters.Name = "RoomCharacters";
			this.RoomCharacters.Size = new System.Drawing.Size(104, 24);
			this.RoomCharacters.TabIndex = 15;
			this.RoomCharacters.Text = "Room Characters";
			this.RoomCharacters.Click += new System.EventHandler(this.RoomCharacters_Click);
			// 
			// RoomItems
			// 
			this.RoomItems.Enabled = false;
			this.RoomItems.Location = new System.Drawing.Point(128, 16);
			this.RoomItems.Name = "RoomItems";
			this.RoomItems.Size = new System.Drawing.Size(104, 24);
			this.RoomItems.TabIndex = 16;
			this.RoomItems.Text = "Room Items";
			this.RoomItems.Click += new System.EventHandler(this.RoomItems_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.RoomItems);
			this.groupBox4.Controls.Add(this.RoomCharacters);
			this.groupBox4.Controls.Add(this.RoomLinks);
			this.groupBox4.Location = new System.Drawing.Point(200, 16);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(360, 48);
			this.groupBox4.TabIndex = 17;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Room Contents";
			// 
			// CreateRoom
			// 
			this.CreateRoom.Enabled = false;
			this.CreateRoom.Location = new System.Drawing.Point(408, 208);
			this.CreateRoom.Name = "CreateRoom";
			this.CreateRoom.Size = new System.Drawing.Size(152, 24);
			this.CreateRoom.TabIndex = 18;
			this.CreateRoom.Text = "Create This Room";
			this.CreateRoom.Click += new System.EventHandler(this.CreateRoom_Click);
			// 
			// SelectedRoom
			// 
			this.SelectedRoom.Controls.Add(this.label7);
			this.SelectedRoom.Controls.Add(this.SelectedDescription);
			this.SelectedRoom.Controls.Add(this.label4);
			this.SelectedRoom.Controls.Add(this.label1);
			this.SelectedRoom.Controls.Add(this.SelectedWavLocation);
			this.SelectedRoom.Controls.Add(this.SelectedBackGroundImageLocation);
			this.SelectedRoom.Controls.Add(this.DeleteRoom);
			this.SelectedRoom.Location = new System.Drawing.Point(176, 8);
			this.SelectedRoom.Name = "SelectedRoom";
			this.SelectedRoom.Size = new System.Drawing.Size(384, 240);
			this.SelectedRoom.TabIndex = 19;
			this.SelectedRoom.TabStop = false;
			this.SelectedRoom.Text = "Selected Room Contents";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 96);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(104, 16);
			this.label7.TabIndex = 23;
			this.label7.Text = "Description:";
			// 
			// SelectedDescription
			// 
			this.SelectedDescription.Location = new System.Drawing.Point(8, 112);
			this.SelectedDescription.Name = "SelectedDescription";
			this.SelectedDescription.ReadOnly = true;
			this.SelectedDescription.Size = new System.Drawing.Size(368, 88);
			this.SelectedDescription.TabIndex = 22;
			this.SelectedDescription.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(368, 16);
			this.label4.TabIndex = 3;
			this.label4.Text = "Wav File";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(368, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Back Ground Image";
			// 
			// SelectedWavLocation
			// 
			this.SelectedWavLocation.Location = new System.Drawing.Point(8, 72);
			this.SelectedWavLocation.Name = "SelectedWavLocation";
			this.SelectedWavLocation.ReadOnly = true;
			this.SelectedWavLocation.Size = new System.Drawing.Size(368, 20);
			this.SelectedWavLocation.TabIndex = 1;
			this.SelectedWavLocation.Text = "";
			// 
			// SelectedBackGroundImageLocation
			// 
			this.SelectedBackGroundImageLocation.Location = new System.Drawing.Point(8, 32);
			this.SelectedBackGroundImageLocation.Name = "SelectedBackGroundImageLocation";
			this.SelectedBackGroundImageLocation.ReadOnly = true;
			this.SelectedBackGroundImageLocation.Size = new System.Drawing.Size(368, 20);
			this.SelectedBackGroundImageLocation.TabIndex = 0;
			this.SelectedBackGroundImageLocation.Text = "";
			// 
			// DeleteRoom
			// 
			this.DeleteRoom.Location = new System.Drawing.Point(8, 208);
			this.DeleteRoom.Name = "DeleteRoom";
			this.DeleteRoom.Size = new System.Drawing.Size(192, 24);
			this.DeleteRoom.TabIndex = 21;
			this.DeleteRoom.Text = "Delete Currently Selected Room";
			this.DeleteRoom.Click += new System.EventHandler(this.DeleteRoom_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.AlreadyCreatedRooms);
			this.groupBox5.Controls.Add(this.SelectedRoom);
			this.groupBox5.Location = new System.Drawing.Point(216, 248);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(568, 256);
			this.groupBox5.TabIndex = 20;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Currently Existing Rooms";
			// 
			// RoomArrows
			// 
			this.RoomArrows.Enabled = false;
			this.RoomArrows.Location = new System.Drawing.Point(8, 200);
			this.RoomArrows.Name = "RoomArrows";
			this.RoomArrows.Size = new System.Drawing.Size(184, 24);
			this.RoomArrows.TabIndex = 21;
			this.RoomArrows.Text = "Room Arrows";
			this.RoomArrows.Click += new System.EventHandler(this.RoomArrows_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.Credits);
			this.groupBox6.Controls.Add(this.MessageBoxFormat);
			this.groupBox6.Controls.Add(this.CounterWindow);
			this.groupBox6.Controls.Add(this.GameButtons);
			this.groupBox6.Controls.Add(this.GameObjectives);
			this.groupBox6.Controls.Add(this.RoomArrows);
			this.groupBox6.Controls.Add(this.groupBox7);
			this.groupBox6.Controls.Add(this.groupBox8);
			this.groupBox6.Controls.Add(this.GameItemsButton);
			this.groupBox6.Location = new System.Drawing.Point(8, 80);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(200, 424);
			this.groupBox6.TabIndex = 22;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Overall Game Properties";
			// 
			// Credits
			// 
			this.Credits.Enabled = false;
			this.Credits.Location = new System.Drawing.Point(8, 392);
			this.Credits.Name = "Credits";
			this.Credits.Size = new System.Drawing.Size(184, 23);
			this.Credits.TabIndex = 29;
			this.Credits.Text = "Credits";
			this.Credits.Click += new System.EventHandler(this.Credits_Click);
			// 
			// MessageBoxFormat
			// 
			this.MessageBoxFormat.Enabled = false;
			this.MessageBoxFormat.Location = new System.Drawing.Point(8, 360);
			this.MessageBoxFormat.Name = "MessageBoxFormat";
			this.MessageBoxFormat.Size = new System.Drawing.Size(184, 23);
			this.MessageBoxFormat.TabIndex = 28;
			this.MessageBoxFormat.Text = "Message Box Format";
			this.MessageBoxFormat.Click += new System.EventHandler(this.MessageBoxFormat_Click);
			// 
			// CounterWindow
			// 
			this.CounterWindow.Enabled = false;
			this.CounterWindow.Location = new System.Drawing.Point(8, 328);
			this.CounterWindow.Name = "CounterWindow";
			this.CounterWindow.Size = new System.Drawing.Size(184, 23);
			this.CounterWindow.TabIndex = 27;
			this.CounterWindow.Text = "Game Counters";
			this.CounterWindow.Click += new System.EventHandler(this.CounterWindow_Click);
			// 
			// GameButtons
			// 
			this.GameButtons.Enabled = false;
			this.GameButtons.Location = new System.Drawing.Point(8, 264);
			this.GameButtons.Name = "GameButtons";
			this.GameButtons.Size = new System.Drawing.Size(184, 23);
			this.GameButtons.TabIndex = 26;
			this.GameButtons.Text = "Game Buttons";
			this.GameButtons.Click += new System.EventHandler(this.GameButtons_Click);
			// 
			// GameObjectives
			// 
			this.GameObjectives.Enabled = false;
			this.GameObjectives.Location = new System.Drawing.Point(8, 296);
			this.GameObjectives.Name = "GameObjectives";
			this.GameObjectives.Size = new System.Drawing.Size(184, 24);
			this.GameObjectives.TabIndex = 25;
			this.GameObjectives.Text = "Game Objectives";
			this.GameObjectives.Click += new System.EventHandler(this.GameObjectives_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label5);
			this.groupBox7.Controls.Add(this.ScreenSize);
			this.groupBox7.Controls.Add(this.ScreenSizeY);
			this.groupBox7.Controls.Add(this.ScreenSizeX);
			this.groupBox7.Controls.Add(this.label3);
			this.groupBox7.Location = new System.Drawing.Point(8, 16);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(184, 96);
			this.groupBox7.TabIndex = 23;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Screen Size";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.Control;
			this.label5.Location = new System.Drawing.Point(96, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 16);
			this.label5.TabIndex = 26;
			this.label5.Text = "Y";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ScreenSize
			// 
			this.ScreenSize.Enabled = false;
			this.ScreenSize.Location = new System.Drawing.Point(8, 64);
			this.ScreenSize.Name = "ScreenSize";
			this.ScreenSize.Size = new System.Drawing.Size(168, 24);
			this.ScreenSize.TabIndex = 22;
			this.ScreenSize.Text = "Lock Screen Size";
			this.ScreenSize.Click += new System.EventHandler(this.ScreenSize_Click);
			// 
			// ScreenSizeY
			// 
			this.ScreenSizeY.Enabled = false;
			this.ScreenSizeY.Location = new System.Drawing.Point(96, 32);
			this.ScreenSizeY.Name = "ScreenSizeY";
			this.ScreenSizeY.Size = new System.Drawing.Size(80, 20);
			this.ScreenSizeY.TabIndex = 24;
			this.ScreenSizeY.Text = "";
			// 
			// ScreenSizeX
			// 
			this.ScreenSizeX.Enabled = false;
			this.ScreenSizeX.Location = new System.Drawing.Point(8, 32);
			this.ScreenSizeX.Name = "ScreenSizeX";
			this.ScreenSizeX.Size = new System.Drawing.Size(80, 20);
			this.ScreenSizeX.TabIndex = 23;
			this.ScreenSizeX.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.TabIndex = 25;
			this.label3.Text = "X";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.SaveOpeningRoom);
			this.groupBox8.Controls.Add(this.OpeningRoom);
			this.groupBox8.Controls.Add(this.FindOpeningRoom);
			this.groupBox8.Location = new System.Drawing.Point(8, 112);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(184, 80);
			this.groupBox8.TabIndex = 23;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Opening Room";
			// 
			// SaveOpeningRoom
			// 
			this.SaveOpeningRoom.Enabled = false;
			this.SaveOpeningRoom.Location = new System.Drawing.Point(112, 48);
			this.SaveOpeningRoom.Name = "SaveOpeningRoom";
			this.SaveOpeningRoom.Size = new System.Drawing.Size(64, 24);
			this.SaveOpeningRoom.TabIndex = 26;
			this.SaveOpeningRoom.Text = "Save";
			this.SaveOpeningRoom.Click += new System.EventHandler(this.SaveOpeningRoom_Click);
			// 
			// OpeningRoom
			// 
			this.OpeningRoom.Enabled = false;
			this.OpeningRoom.Location = new System.Drawing.Point(8, 16);
			this.OpeningRoom.Name = "OpeningRoom";
			this.OpeningRoom.Size = new System.Drawing.Size(168, 20);
			this.OpeningRoom.TabIndex = 25;
			this.OpeningRoom.Text = "";
			// 
			// FindOpeningRoom
			// 
			this.FindOpeningRoom.Enabled = false;
			this.FindOpeningRoom.Location = new System.Drawing.Point(8, 48);
			this.FindOpeningRoom.Name = "FindOpeningRoom";
			this.FindOpeningRoom.Size = new System.Drawing.Size(96, 24);
			this.FindOpeningRoom.TabIndex = 24;
			this.FindOpeningRoom.Text = "Find Room";
			this.FindOpeningRoom.Click += new System.EventHandler(this.FindOpeningRoom_Click);
			// 
			// GameItemsButton
			// 
			this.GameItemsButton.Enabled = false;
			this.GameItemsButton.Location = new System.Drawing.Point(8, 232);
			this.GameItemsButton.Name = "GameItemsButton";
			this.GameItemsButton.Size = new System.Drawing.Size(184, 24);
			this.GameItemsButton.TabIndex = 0;
			this.GameItemsButton.Text = "Game Items / Inventory";
			this.GameItemsButton.Click += new System.EventHandler(this.GameItemsButton_Click);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.SaveGame,
																					  this.LoadGame,
																					  this.menuItem2,
																					  this.menuItem3});
			this.menuItem1.Text = "File";
			// 
			// SaveGame
			// 
			this.SaveGame.Index = 0;
			this.SaveGame.Text = "Save Game";
			this.SaveGame.Click += new System.EventHandler(this.SaveGame_Click);
			// 
			// LoadGame
			// 
			this.LoadGame.Index = 1;
			this.LoadGame.Text = "Load Game";
			this.LoadGame.Click += new System.EventHandler(this.LoadGame_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 2;
			this.menuItem2.Text = "-";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 3;
			this.menuItem3.Text = "Exit";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// BackgroundImageDescriptionTextBox
			// 
			this.BackgroundImageDescriptionTextBox.Enabled = false;
			this.BackgroundImageDescriptionTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BackgroundImageDescriptionTextBox.Location = new System.Drawing.Point(200, 88);
			this.BackgroundImageDescriptionTextBox.Name = "BackgroundImageDescriptionTextBox";
			this.BackgroundImageDescriptionTextBox.Size = new System.Drawing.Size(360, 112);
			this.BackgroundImageDescriptionTextBox.TabIndex = 14;
			this.BackgroundImageDescriptionTextBox.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(200, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(168, 16);
			this.label6.TabIndex = 15;
			this.label6.Text = "Description:";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.CreateRoom);
			this.groupBox9.Controls.Add(this.groupBox1);
			this.groupBox9.Controls.Add(this.groupBox2);
			this.groupBox9.Controls.Add(this.groupBox3);
			this.groupBox9.Controls.Add(this.groupBox4);
			this.groupBox9.Controls.Add(this.BackgroundImageDescriptionTextBox);
			this.groupBox9.Controls.Add(this.label6);
			this.groupBox9.Location = new System.Drawing.Point(216, 8);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(568, 240);
			this.groupBox9.TabIndex = 23;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Room Creation";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 513);
			this.Controls.Add(this.groupBox9);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.SetGameName);
			this.Controls.Add(this.GameName);
			this.Controls.Add(this.label2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Team Quanedor Game Interface: Backend";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.SelectedRoom.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Main

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Runs the message loop on this form until it is closed.
			Application.Run(new Form1());
		}
		#endregion

		#region Methods

		#region SetGameName_Click

		/// <summary>
		/// On the first press with non-empty text, the trimmed name creates the game and enables
		/// the game-wide controls. After that the button toggles: one press unlocks and clears the
		/// box, the next renames the existing game. An empty box does nothing.
		/// </summary>
		private void SetGameName_Click(object sender, System.EventArgs e)
		{
			if(this.gameInstance == null)
			{
				if(GameName.Text != "")
				{
					// RemoveWhiteSpace expects non-empty text, which the check above ensures.
					string temp = RemoveWhiteSpace(GameName.Text);

					GameName.Enabled = false;
					SetGameName.Text = "Change Game Name?";
					// Later renames only change GameName on this same instance, so rooms and
					// settings already entered are kept.
					this.gameInstance = new GameInstance(temp);
					this.ScreenSize.Enabled = true;
					this.ScreenSizeX.Enabled = true;
					this.ScreenSizeY.Enabled = true;
					this.OpeningRoom.Enabled = true;
					this.SaveOpeningRoom.Enabled = true;
					this.FindOpeningRoom.Enabled = true;
					this.GameItemsButton.Enabled = true;
					this.GameButtons.Enabled = true;
					this.GameObjectives.Enabled = true;
					this.CounterWindow.Enabled = true;
					this.MessageBoxFormat.Enabled = true;
					this.Credits.Enabled = true;

				}
			}
			else 
			{
				// A disabled box means the name is locked; this press clears the box and reopens
				// it for a new name.
				if(!GameName.Enabled)
				{
					GameName.Text = "";
					GameName.Enabled = true;
					SetGameName.Text = "Set";
				}
				else
				{
					if(GameName.Text != "")
					{
						GameName.Enabled = false;
						// Renames in place rather than creating a new instance.
						this.gameInstance.GameName = RemoveWhiteSpace(GameName.Text);
						SetGameName.Text = "Change Game Name?";
					}
				}
			}
		}
		#endregion

		#region checkBox1_CheckedChanged

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// With "No Wav" ticked, browsing is disabled and the path cleared, so CreateRoom_Click
			// stores null for the wav. Unticking only re-enables the button; the old path is not
			// restored.
			if (NoWavcb.Checked) 
			{
				SpecifyWavLocation.Enabled = false;
				WavFileLocation.Text = string.Empty;
			}
			else
			{
				SpecifyWavLocation.Enabled = true; 
			}
		}
		#endregion

		#region SpecifyBackGroundImage_Click

		private void SpecifyBackGroundImage_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();

			openFileDialog1.Title = "Please Find the Back Ground Image";
			// The store holds the full path of the last file picked, which then serves as the
			// dialog's starting point.
			if(this.BackGroundLocationStringStore == "")
				openFileDialog1.InitialDirectory = "c:\\" ;
			else
				openFileDialog1.InitialDirectory = this.BackGroundLocationStringStore;

			openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
			// FilterIndex is 1-based, so 2 selects the second filter entry; both entries accept
			// all files.
			openFileDialog1.FilterIndex = 2 ;
			openFileDialog1.RestoreDirectory = true ;

			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				BackGroudImage.Text = openFileDialog1.FileName;
				// Remembered so the next browse starts from this pick.
				this.BackGroundLocationStringStore = openFileDialog1.FileName;
			}
		}
		#endregion

		#region SpecifyWavLocation_Click

		private void SpecifyWavLocation_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();

			openFileDialog1.Title = "Please find the wav file for this room.";
			if(this.WavFileLocationStringStore == "")
				openFileDialog1.InitialDirectory = "c:\\" ;
			else
				openFileDialog1.InitialDirectory =this.WavFileLocationStringStore;

			openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
			openFileDialog1.FilterIndex = 2 ;
			openFileDialog1.RestoreDirectory = true ;

			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				WavFileLocation.Text = openFileDialog1.FileName;
				// Remembered so the next wav browse starts from this pick.
				this.WavFileLocationStringStore = openFileDialog1.FileName;
			}
		}
		#endregion

		#region RoomLinks_Click

		private void RoomLinks_Click(object sender, System.EventArgs e)
		{
			// Links are laid over the background image, so a path must be chosen first.
			if(this.BackGroudImage.Text != string.Empty)
			{
				RoomLinks theRoomLinks;
				// The constructor depends on which lists are empty. A new room in a game with no
				// rooms passes neither list. A new room when three rooms exist passes only the
				// rooms. A room with links in an empty game passes only its links. Otherwise both
				// are passed.
				if( tempRoom.AllRoomLinks.Length == 0 && this.gameInstance.AllRooms.Length == 0)
				{
					theRoomLinks = new RoomLinks(this.gameInstance.GameScreenSizeX, this.gameInstance.GameScreenSizeY, this.gameInstance.TheArrows, this.BackGroudImage.Text);
				}
				else if( tempRoom.AllRoomLinks.Length == 0)
				{
					theRoomLinks = new RoomLinks(this.gameInstance.GameScreenSizeX, this.gameInstance.GameScreenSizeY, this.gameInstance.TheArrows, this.gameInstance.AllRooms, this.BackGroudImage.Text);
				}
				else if( this.gameInstance.AllRooms.Length == 0)
				{
					theRoomLinks = new RoomLinks(this.gameInstance.GameScreenSizeX, this.gameInstance.GameScreenSizeY, this.gameInstance.TheArrows, tempRoom.AllRoomLinks, this.BackGroudImage.Text);
				}
				else
				{
					theRoomLinks = new RoomLinks(this.gameInstance.GameScreenSizeX, this.gameInstance.GameScreenSizeY, this.gameInstance.TheArrows, tempRoom.AllRoomLinks, this.gameInstance.AllRooms, this.BackGroudImage.Text);
				}
				theRoomLinks.TheParentForm = this;
				theRoomLinks.ShowDialog();
				// The dialog's result replaces the room's links however the dialog was closed.
				tempRoom.AllRoomLinks = theRoomLinks.RoomLinksToSendBack;
				theRoomLinks.Dispose();
			}
			else
			{
				MessageBox.Show("Please Specify a background image first.");
			}
		}
		#endregion

		#region CheckRoomName_Click

		private void CheckRoomName_Click(object sender, System.EventArgs e)
		{
			// A null tempRoom means no room is in progress, so the first accepted name starts one
			// and enables its fields.
			if(this.tempRoom == null)
			{
				if(RoomName.Text != "")
				{
					string temp = RemoveWhiteSpace(RoomName.Text);
					// Names are compared case-insensitively against stored rooms; a clash clears
					// the box.
					if (!HasNameBeenUsed(temp)) 
					{
						RoomName.Enabled = false;
						CheckRoomName.Text = "Change Game Name?";
						this.tempRoom = new Room();
						this.tempRoom.Name = temp;
						BackGroudImage.Enabled = true;
						this.SpecifyBackGroundImage.Enabled = true;
						this.WavFileLocation.Enabled = true;
						this.NoWavcb.Enabled = true;
						this.SpecifyWavLocation.Enabled = true;
						this.RoomLinks.Enabled = true;	
						this.BackgroundImageDescriptionTextBox.Enabled = true;
						this.RoomItems.Enabled = true;
						this.RoomCharacters.Enabled = true;
						this.CreateRoom.Enabled = true;
					}
					else
					{
						MessageBox.Show("You have already used this name for another room.");
						RoomName.Text = string.Empty;
					}

				}
			}
			else
			{
				// Later presses toggle: a locked box is unlocked and cleared, and the next press
				// checks the new text.
				if(!RoomName.Enabled)
				{
					RoomName.Text = "";
					RoomName.Enabled = true;
					CheckRoomName.Text = "Set";
				}
				else
				{
					if(RoomName.Text != "")
					{
						// Keeping the current name is accepted without a lookup. An edited room is
						// itself in AllRooms, so HasNameBeenUsed would otherwise reject its own
						// name.
						if(RemoveWhiteSpace(RoomName.Text) == tempRoom.Name)
						{
							RoomName.Enabled = false;
							CheckRoomName.Text = "Change Game Name?";
						}
						else
						{
							if (!HasNameBeenUsed(RemoveWhiteSpace(RoomName.Text)))
							{
								string name = RemoveWhiteSpace(RoomName.Text);
								RoomName.Enabled = false;
								this.tempRoom.Name = name;
								CheckRoomName.Text = "Change Game Name?";
							}
							else
							{
								// On a clash the previous name is restored and locked again.
								MessageBox.Show("You have already used this name for another room.");
								RoomName.Text = tempRoom.Name;
								RoomName.Enabled = false;
								CheckRoomName.Text = "Change Game Name?";
							}
						}
					}
				}
			}

		}
		#endregion

		#region RemoveWhiteSpace

		/// <summary>
		/// This function removes white space from the front and back of a sring.
		/// </summary>
		/// <param name="theString">String to be analyzed.</param>
		/// <returns>String with out extras.</returns>
		public string RemoveWhiteSpace(string theString)
		{
			// Trims by scanning indices. For "  ab ", the front scan stops at index 2 and removes
			// 2 chars, giving "ab ". The back scan then stops at index 1 ('b') and removes
			// everything after it, giving "ab". Callers only pass non-empty text.
			int location = 0;

			//fix front of string
			for (int x = 0; x < theString.Length; x++)
			{
				if(!Char.IsWhiteSpace(theString[x]))
				{
					location = x;
					break;
				}
			}

			// Removes the leading whitespace; a location of 0 removes nothing.
			theString = theString.Remove(0, location);

			//fix back of string
			location = 0;
			// Walks back from the last character to find the last non-whitespace one.
			for (int x = theString.Length - 1; x > 0; x--)
			{
				if(!Char.IsWhiteSpace(theString[x]))
				{
					location = x;
					break;
				}
			}

			// Drops every character after location.
			theString = theString.Remove((location+1), (theString.Length - (location + 1)));

			return theString;
		}
		#endregion

		#region HasNameBeenUsed

		/// <summary>
		/// Tests to see if this room name has been used previously for another room.
		/// </summary>
		/// <param name="RoomName">The name to see if this is already used.</param>
		/// <returns>True if used false is not used.</returns>
		public bool HasNameBeenUsed(string RoomName)
		{
			// Only rooms already in AllRooms are checked, so an unsaved tempRoom never counts.
			// Because of ToLower, "Hall" and "hall" clash.
			bool wasUsed = false;

			if (this.gameInstance.AllRooms.Length == 0)
				return false;
			else
			{
				foreach (Room testThis in this.gameInstance.AllRooms) 
				{ 
					if(testThis.Name.ToLower() == RoomName.ToLower())
					{
						wasUsed = true;
						break;
					}
				}
			}
			return wasUsed;
		}
		#endregion

		#region DeleteRoom_Click

		private void DeleteRoom_Click(object sender, System.EventArgs e)
		{
			// The second condition blocks deleting the room open for editing; it is matched by
			// name against the entry at previousPosition.
			if(this.gameInstance == null || this.gameInstance.AllRooms.Length == 0)
				MessageBox.Show("There are currently no rooms to delete.");
			else if (this.isThisAnUpdate && AlreadyCreatedRooms.SelectedValue.ToString() == gameInstance.AllRooms[this.previousPosition].Name)
				MessageBox.Show("You cannot delete a room you are currently working on.");
			else
			{
				string message = "Are you sure that you would like to delete this Room?";
				string caption = "Delete A Room";
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				DialogResult result;
    
				// Displays the MessageBox.
				result = MessageBox.Show(this, message, caption, buttons, 
					MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); 
    
				if(result == DialogResult.Yes)
				{
					// Removes by name. The list box is bound to a string array, so SelectedValue
					// is the room name.
					this.gameInstance.RemoveARoom(AlreadyCreatedRooms.SelectedValue.ToString());
					// The room open for editing may have moved down one slot.
					if(isThisAnUpdate)
						this.previousPosition = Array.IndexOf(gameInstance.AllRooms, tempRoom);
					// Rebinds the list so the removed name disappears.
					LoadListBox(gameInstance.AllRooms);
				}
			}
		}
		#endregion

		#region CreateRoom_Click

		private void CreateRoom_Click(object sender, System.EventArgs e)
		{
			string errorMessage = "";
			// Checks run in order and only the first failing group is shown. For example, no
			// image, no wav and "No Wav" unticked gives one message: "You need to specify a
			// background image and either specify a wav file location or that there is no wav."
			if(BackGroudImage.Text == string.Empty)
			{
				errorMessage += "You need to specify a background image";
				if(WavFileLocation.Text == string.Empty && !NoWavcb.Checked)
				{
					errorMessage += " and either specify a wav file location or that there is no wav";
				}
				errorMessage += '.';

				MessageBox.Show(errorMessage);
			}
			else if(WavFileLocation.Text == string.Empty && !NoWavcb.Checked)
			{
				errorMessage += "You need to either specify a wav file location or that there is no wav.";
				MessageBox.Show(errorMessage);
			}
			else if(this.BackgroundImageDescriptionTextBox.Text == string.Empty)
			{
				errorMessage += "You need to give a description of the background image.";
				MessageBox.Show(errorMessage);
			}
			else
			{
				tempRoom.BackGroundPicLocation = BackGroudImage.Text;
				// When "No Wav" is ticked the wav path is cleared, so the room keeps a null
				// WavFileLocation.
				if(!NoWavcb.Checked)
					tempRoom.WavFileLocation = WavFileLocation.Text;
				else
					tempRoom.WavFileLocation = null;
				tempRoom.Description = BackgroundImageDescriptionTextBox.Text;

				// An edited room is written back at previousPosition; a new room is appended
				// through AddARoom.
				if(isThisAnUpdate)
				{
					gameInstance.ReplaceARoom(tempRoom, previousPosition);
					isThisAnUpdate = false;
				}
				else
				{
					this.gameInstance.AddARoom(tempRoom);
				}

				// Returns the room controls to the state after the arrows were accepted: the name
				// box is open and the other room fields are cleared and disabled.
				RoomName.Enabled = true;
				BackGroudImage.Enabled = false;

				RoomName.Text = string.Empty;
				BackgroundImageDescriptionTextBox.Text = string.Empty;
				this.CheckRoomName.Text = "Check Name";

				this.SpecifyBackGroundImage.Enabled = false;
				this.BackGroudImage.Text = string.Empty;
				this.SpecifyBackGroundImage.Text = "Specify Image";

				this.WavFileLocation.Enabled = false;
				this.WavFileLocation.Text = string.Empty;
				this.SpecifyWavLocation.Text = "Specify Wav";
				this.NoWavcb.Enabled = false;
				// Unticking raises CheckedChanged, which re-enables SpecifyWavLocation. The next
				// line then disables it again, so the order of these two lines matters.
				this.NoWavcb.Checked = false;
				this.SpecifyWavLocation.Enabled = false;

				this.RoomLinks.Enabled = false;
				this.BackgroundImageDescriptionTextBox.Enabled = false;
				this.RoomItems.Enabled = false;
				this.RoomCharacters.Enabled = false;

				this.CreateRoom.Enabled = false;

				// With tempRoom cleared, the next Check Name starts a new room.
				this.tempRoom = null;

				LoadListBox(gameInstance.AllRooms);
				
			}
		}
		#endregion

		#region LoadListBox

		/// <summary>
		/// This method sorts room names and places them in a listbox for display to
		/// the end user.
		/// </summary>
		/// <param name="allRooms">Room array used to build the list box items.</param>
		public void LoadListBox(Room[] allRooms)
		{
			// The array grows one slot per room by copying; three rooms produce lengths 1, 2, then
			// 3.
			string[] listOfRooms = new string[0];
		
			for(int x=0; x < allRooms.Length; x++)
			{
				string[] temp = new string[listOfRooms.Length + 1];
				listOfRooms.CopyTo(temp, 0);
				temp[listOfRooms.Length] = allRooms[x].Name;
				listOfRooms = temp;
			}
		
			// Sorted alphabetically, so list positions do not match AllRooms indexes; the list
			// handlers look rooms up by name.
			Array.Sort(listOfRooms);
			// Each bound item is the room name string itself.
			AlreadyCreatedRooms.DataSource = listOfRooms;
		}
		#endregion

		#region SelectItemDisplay

		/// <summary>
		/// Selects a room from the ListBox and displays its attributes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void SelectItemDisplay(object sender, System.EventArgs e)
		{
			// If no name matches, item stays 0 and the first room is shown. Names are kept unique
			// by HasNameBeenUsed, so at most one room matches. An empty list shows nothing.
			if(AlreadyCreatedRooms.SelectedItem == null)
				return;
			int item = 0;
			for (int x = 0; x < gameInstance.AllRooms.Length; x++)
			{
				if(gameInstance.AllRooms[x].Name == AlreadyCreatedRooms.SelectedItem.ToString())
				{
					item = x;
					break;
				}
			}
			// Fills the read-only panel from the room that was found.
			SelectedBackGroundImageLocation.Text = gameInstance.AllRooms[item].BackGroundPicLocation;
			SelectedDescription.Text = gameInstance.AllRooms[item].Description;
			// A null wav means "No Wav" was ticked when the room was created.
			if(gameInstance.AllRooms[item].WavFileLocation == null)
				SelectedWavLocation.Text = "No Wav";
			else
				SelectedWavLocation.Text = gameInstance.AllRooms[item].WavFileLocation;
		}
		#endregion

		#region AlreadyCreatedRooms_DoubleClick

		/// <summary>
		/// This function takes the current item selected from the selection list and
		/// displays it in the properties defenition tab.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void AlreadyCreatedRooms_DoubleClick(object sender, System.EventArgs e)
		{
			// The room is found by exact name, because the list box is sorted and its index does
			// not match AllRooms. An empty list opens nothing.
			if(AlreadyCreatedRooms.SelectedItem == null)
				return;
			int item = 0;
			for (int x = 0; x < gameInstance.AllRooms.Length; x++)
			{
				if(gameInstance.AllRooms[x].Name == AlreadyCreatedRooms.SelectedItem.ToString())
				{
					item = x;
					break;
				}
			}
			BackGroudImage.Text = gameInstance.AllRooms[item].BackGroundPicLocation;
			this.BackgroundImageDescriptionTextBox.Text = gameInstance.AllRooms[item].Description;
			RoomName.Text = gameInstance.AllRooms[item].Name;

			//enable buttons
			this.RoomName.Enabled = false;
			// Re-enables the same room fields that CheckRoomName_Click enables for a new room.
			this.NoWavcb.Enabled = true;
			this.SpecifyBackGroundImage.Enabled = true;
			this.SpecifyWavLocation.Enabled = true;
			this.RoomLinks.Enabled = true;
			this.BackgroundImageDescriptionTextBox.Enabled = true;
			this.BackGroudImage.Enabled = true;
			this.WavFileLocation.Enabled = true;
			this.RoomItems.Enabled = true;
			this.RoomCharacters.Enabled = true;
			this.CreateRoom.Enabled = true;

			// Ticking the box here raises CheckedChanged, which disables wav browsing to match a
			// room with no wav.
			if(gameInstance.AllRooms[item].WavFileLocation == null)
			{
				WavFileLocation.Text = string.Empty;
				NoWavcb.Checked = true;
			}
			else
				WavFileLocation.Text = gameInstance.AllRooms[item].WavFileLocation;

			// tempRoom becomes the stored object itself, so dialog edits apply at once, even if
			// Create This Room is never pressed.
			this.tempRoom = gameInstance.AllRooms[item];
			this.previousPosition = item;
			isThisAnUpdate = true;
		}
		#endregion

		#region RoomArrows_Click

		private void RoomArrows_Click(object sender, System.EventArgs e)
		{
			RoomArrows theRoomArrows;
			// The first visit uses the size-only constructor; later visits pass the existing
			// arrows for editing.
			if(this.gameInstance.TheArrows == null)
				theRoomArrows = new RoomArrows(this.gameInstance.GameScreenSizeX, this.gameInstance.GameScreenSizeY);
			else
				theRoomArrows = new RoomArrows(this.gameInstance.GameScreenSizeX, this.gameInstance.GameScreenSizeY, this.gameInstance.TheArrows);
			theRoomArrows.TheParentForm = this;
			// Only an accepted dialog stores the arrows and unlocks room-name entry. This is the
			// gate before any room can be started.
			if(DialogResult.Cancel != theRoomArrows.ShowDialog())
			{
				this.gameInstance.TheArrows = theRoomArrows.ArrowsToSendBack;
				this.RoomName.Enabled = true;
				this.CheckRoomName.Enabled = true;
			}
			theRoomArrows.Dispose();
		}

		#endregion

		#region ScreenSize_Click

		private void ScreenSize_Click(object sender, System.EventArgs e)
		{
			// Enabled boxes mean the size is unlocked: this press validates and locks it.
			// Otherwise the press warns and unlocks.
			if(ScreenSizeX.Enabled == true)
			{
				string yError = "";
				string xError = "";
				int x = 0;
				int y = 0;
				// These exceptions are never thrown; only their message text is used.
				FormatException trouble = new FormatException("The X Screen Size is not a number.\n");
				FormatException trouble2 = new FormatException("The Y Screen Size is not a number.\n");

				try
				{
					// Each parse is caught on its own so both messages can appear together, for
					// example X "abc" and Y "x" give two lines.
					x = Int32.Parse(ScreenSizeX.Text);
				}
				catch
				{
					xError = trouble.Message;
				}
				try
				{
					y = Int32.Parse(ScreenSizeY.Text);
				}
				catch
				{
					yError = trouble2.Message;
				}
				if( xError != "" || yError != "")
				{
					MessageBox.Show(xError + yError);
				}
				else
				{
					// The range check runs only when both values parse, and 200 itself is
					// accepted. For example, 640 by 150 shows only the Y message.
					if (x < 200)
						xError = "The screens X value must be larger then 200.";
					if (y < 200)
						yError = "The screens Y value must be larger then 200.";

					if( xError != "" || yError != "")
					{
						MessageBox.Show(xError + yError);
					}
					else
					{
						ScreenSizeX.Enabled = false;
						ScreenSizeY.Enabled = false;
						ScreenSize.Text = "Change Screen Size?";
						this.RoomArrows.Enabled = true;
						// Stored only once both values are valid, and this also enables Room
						// Arrows.
						this.gameInstance.GameScreenSizeX = x;
						this.gameInstance.GameScreenSizeY = y;
					}
				}
			}
			else
			{
				// Unlocking leaves the stored size unchanged until the size is locked again.
				MessageBox.Show("Caution: Changing these values may adversly affect your game settings\nif you have created some already. Pictures may not appear on the \nscreen and such. Change these settings with caution.");
				ScreenSizeX.Enabled = true;
				ScreenSizeY.Enabled = true;
				ScreenSize.Text = "Lock Screen Size";
			}
		}
		#endregion

		#region SaveGame_Click

		private void SaveGame_Click(object sender, System.EventArgs e)
		{
			if(this.gameInstance != null)
			{
				// A save is refused until an opening room has been set.
				if(this.gameInstance.OpeningRoom != null)
				{
					string FileLocation = "";
					SaveFileDialog saveFileDialog1 = new SaveFileDialog();

					saveFileDialog1.Title = "Please find the wav file for this room.";
					saveFileDialog1.InitialDirectory = "c:\\";
				
					saveFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
					saveFileDialog1.FilterIndex = 2 ;
					saveFileDialog1.RestoreDirectory = true ;

					if(saveFileDialog1.ShowDialog() == DialogResult.OK)
					{
						FileLocation = saveFileDialog1.FileName;
						// Appends ".xml" unless the name already ends with it, so "quest" becomes
						// "quest.xml".
						if(FileLocation.Substring(FileLocation.Length  - 4) != ".xml")
							FileLocation += ".xml";
						// The entire GameInstance is written as one XML document.
						XmlSerializer serializer = new XmlSerializer(typeof(GameInstance)); 
						StreamWriter writer = new StreamWriter(FileLocation); 
						serializer.Serialize(writer, this.gameInstance); 
						writer.Close();
						// menuItem3_Click reads this flag to decide whether to close.
						gameSaved = true;
					}
				}
				else
				{
					MessageBox.Show("Please specify an opening room where the player will begin the game.");
				}
			}
		}
		#endregion

		#region LoadGame_Click

		private void LoadGame_Click(object sender, System.EventArgs e)
		{
			// With a game open the user must confirm first; with no game the file dialog opens
			// directly.
			bool continueLoad = false;
			if (this.gameInstance != null)
			{
				string message = "If you load a game it will replace the game you are currently\nworking on. Would you like to continue?";
				string caption = "Load A Room";
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				DialogResult result;

				// Displays the MessageBox.
				result = MessageBox.Show(this, message, caption, buttons, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); 
				if(result == DialogResult.Yes)
				{
					continueLoad = true;
				}
			}
			if(continueLoad || this.gameInstance == null)
			{
				string FileLocation = "";
				OpenFileDialog openFileDialog1 = new OpenFileDialog();

				openFileDialog1.Title = "Please find the wav file for this room.";
				if(this.LastOpenSaveFileGame == "")
					openFileDialog1.InitialDirectory = "c:\\" ;
				else
					openFileDialog1.InitialDirectory = this.LastOpenSaveFileGame;

				openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
				openFileDialog1.FilterIndex = 2 ;
				openFileDialog1.RestoreDirectory = true ;

				if(openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					FileLocation = openFileDialog1.FileName;
					// Stores the folder of the chosen file as the next starting folder.
					this.LastOpenSaveFileGame = Path.GetDirectoryName(openFileDialog1.FileName);
					XmlSerializer serializer = new XmlSerializer(typeof(GameInstance));
					FileStream fs = new FileStream( FileLocation, System.IO.FileMode.Open);
					// The loaded instance replaces the current one entirely, and the controls
					// below are reset to match a game whose name, size and arrows are already set.
					// A file that is not a saved game is refused and the current game kept.
					try
					{
						this.gameInstance = (GameInstance)serializer.Deserialize(fs);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message);
						return;
					}
					finally
					{
						fs.Close();
					}
					// A room open for editing belongs to the game before.
					this.tempRoom = null;
					this.isThisAnUpdate = false;

					RoomName.Text = string.Empty;
					RoomName.Enabled = true;
					this.CheckRoomName.Enabled = true;
					this.NoWavcb.Checked = false;
					this.RoomLinks.Enabled = false;
					this.BackgroundImageDescriptionTextBox.Enabled = true;
					this.SpecifyBackGroundImage.Enabled = false;
					this.SpecifyWavLocation.Enabled = false;
					this.RoomItems.Enabled = false;
					this.RoomCharacters.Enabled = false;
					this.CreateRoom.Enabled = false;

					this.DeleteRoom.Enabled = false;
					ScreenSize.Enabled = true;
					ScreenSizeX.Enabled = false;
					ScreenSizeY.Enabled = false;
					this.GameItemsButton.Enabled = true;
					this.GameButtons.Enabled = true;
					this.GameObjectives.Enabled = true;
					this.CounterWindow.Enabled = true;
					this.MessageBoxFormat.Enabled = true;
					this.Credits.Enabled = true;
					this.RoomArrows.Enabled = true;
					this.OpeningRoom.Enabled = true;
					this.OpeningRoom.ReadOnly = true;
					this.SaveOpeningRoom.Text = "Change?";
					this.SaveOpeningRoom.Enabled = true;
					this.FindOpeningRoom.Enabled = true;
					this.DeleteRoom.Enabled = true;
					// Refills the room list from the loaded game.
					LoadListBox(gameInstance.AllRooms);
					GameName.Enabled = false;
					GameName.Text = gameInstance.GameName;
					SetGameName.Text = "Change Game Name?";
					ScreenSizeX.Text = gameInstance.GameScreenSizeX.ToString();
					ScreenSizeY.Text = gameInstance.GameScreenSizeY.ToString();
					// The opening room is shown locked with "Change?", the same state
					// SaveOpeningRoom_Click leaves after storing it.
					this.OpeningRoom.Text = this.gameInstance.OpeningRoom;
				}
			}
		}
		#endregion

		#region menuItem3_Click

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			// Answering No closes without saving; Yes tries a save first.
			string message = "Would you like to save your game before Exiting this program?";
			string caption = "Exit Program";
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;
			DialogResult result;
    
			// Displays the MessageBox.
			result = MessageBox.Show(this, message, caption, buttons, 
				MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); 
    
			if(result == DialogResult.Yes)
			{
				// Save is called directly with null arguments. The form closes when the save went
				// through or there is no game, not when it is cancelled or refused for want of an
				// opening room.
				gameSaved = false;
				SaveGame_Click(null, null);
				if(gameSaved || this.gameInstance == null)
					this.Close();
			}
			else
			{
				// Closes the parent form.
				this.Close();
			}
		}
		#endregion

		#region FindOpeningRoom_Click

		private void FindOpeningRoom_Click(object sender, System.EventArgs e)
		{
			// Choosing an opening room needs at least one room.
			if(this.gameInstance.AllRooms.Length == 0)
				MessageBox.Show("No room have been created yet.");
			else
			{
				ChoiceWindow newWindow = new ChoiceWindow(this.gameInstance.AllRooms);
				newWindow.TheOtherParentForm = this;
				newWindow.ShowDialog();
				// Read after the dialog closes and before disposal. The value only goes into the
				// text box; it reaches the game through SaveOpeningRoom_Click.
				string foundRoom = newWindow.RoomSelected;
				newWindow.Dispose();
				OpeningRoom.Text = foundRoom;
			}
		}
		#endregion

		#region SaveOpeningRoom_Click

		private void SaveOpeningRoom_Click(object sender, System.EventArgs e)
		{
			// Toggles: editable text is locked and stored as the opening room, and locked text is
			// reopened. Empty text does nothing, and the name is not checked against AllRooms.
			if(OpeningRoom.Text != "")
			{
				if(OpeningRoom.ReadOnly == false)
				{
					OpeningRoom.ReadOnly = true;
					SaveOpeningRoom.Text = "Change?";
					FindOpeningRoom.Enabled = false;
					gameInstance.OpeningRoom = this.OpeningRoom.Text;
				}
				else
				{
					OpeningRoom.ReadOnly = false;
					SaveOpeningRoom.Text = "Save";
					FindOpeningRoom.Enabled = true;
				}
			}
		}
		#endregion

		#region GameItemsButton_Click

		private void GameItemsButton_Click(object sender, System.EventArgs e)
		{
			GameItems gi;
			// Opens empty when the game has no inventory yet, otherwise with the existing items.
			if(this.gameInstance.InvItems == null)
				gi = new GameItems();
			else
				gi = new GameItems(this.gameInstance.InvItems);
			gi.TheParentForm = this;
			gi.ShowDialog();
			// The result replaces the inventory however the dialog was closed.
			this.gameInstance.InvItems = gi.invItemsToSendBack;
			gi.Dispose();
		}
		#endregion

		#region RoomItems_Click

		private void RoomItems_Click(object sender, System.EventArgs e)
		{
			// Placing items needs both a game inventory and a background image to draw on.
			if(this.gameInstance.InvItems == null )
				MessageBox.Show("There are currently no Game Items / Inventory to add to this room.");
			else if(BackGroudImage.Text == string.Empty)
			{
				MessageBox.Show("You must specify a background image before you can add items.");
			}
			else
			{
				// Passes the room's current items and the screen size so positions match the game
				// screen.
				RoomItems ri = new RoomItems(gameInstance.InvItems, tempRoom.InvItemsInRoom, BackGroudImage.Text, this.gameInstance.GameScreenSizeX, this.gameInstance.GameScreenSizeY);

				ri.TheParentForm = this;

				ri.ShowDialog();
				tempRoom.InvItemsInRoom = ri.invInTheRoom;
				ri.Dispose();
			}
		}
		#endregion

		#region GameButtons_Click

		private void GameButtons_Click(object sender, System.EventArgs e)
		{
			GameButtonMaker gbm;
			if(this.gameInstance.TheGameButtons == null)
				gbm = new GameButtonMaker(this.gameInstance.GameScreenSizeX, this.gameInstance.GameScreenSizeY);
			else
				gbm = new GameButtonMaker(this.gameInstance.GameScreenSizeX, this.gameInstance.GameScreenSizeY, this.gameInstance.TheGameButtons);
			gbm.AParentForm = this;
			// A cancelled dialog keeps the existing buttons.
			if(DialogResult.Cancel != gbm.ShowDialog())
			{
				this.gameInstance.TheGameButtons = gbm.ButtonsToSendBack;
			}
			gbm.Dispose();
		}
		#endregion

		#region GameObjectives_Click

		private void GameObjectives_Click(object sender, System.EventArgs e)
		{
			GameObjectiveMaker gom;
			// The objectives editor receives the whole game, plus any objectives already defined.
			if(this.gameInstance.GameObjectives == null)
				gom = new GameObjectiveMaker(this.gameInstance);
			else
				gom = new GameObjectiveMaker(this.gameInstance, this.gameInstance.GameObjectives);
			gom.AParentForm = this;
			// A cancelled dialog keeps the existing objectives.
			if(DialogResult.Cancel != gom.ShowDialog())
			{
				this.gameInstance.GameObjectives = gom.ObjectivesToSendBack;
			}
			gom.Dispose();
		}
		#endregion

		#region CounterWindow_Click

		private void CounterWindow_Click(object sender, System.EventArgs e)
		{
			
			// The counter form reads its starting data from the game, and its result is always
			// copied back.
			GameCounterForm gcf = new GameCounterForm(this.gameInstance);
			gcf.AParentForm = this;
			gcf.ShowDialog();
			this.gameInstance.GameCounters = gcf.gameCounterToPassBack;
			gcf.Dispose();
		}
		#endregion

		#region MessageBoxFormat_Click

		private void MessageBoxFormat_Click(object sender, System.EventArgs e)
		{
			MessageBoxFormatForm mbff = new MessageBoxFormatForm(this.gameInstance);
			mbff.AParentForm = this;
			mbff.ShowDialog();
			// The message box settings are replaced however the dialog was closed.
			this.gameInstance.TheMessageBoxConfig = mbff.messageBoxToSendBack;
			mbff.Dispose();
		}
		#endregion

		#region RoomCharacters_Click

		private void RoomCharacters_Click(object sender, System.EventArgs e)
		{
			// Edits the characters of tempRoom, which must exist; the button is enabled only once
			// a room is in progress.
			MakeACharater mac = new MakeACharater(this.gameInstance, this.tempRoom.TheCharacters, tempRoom);
			mac.AParentForm = this;
			mac.ShowDialog();

			this.tempRoom.TheCharacters = mac.allCharacters;
			mac.Dispose();
		}
		#endregion

		#region Credits_Click

		private void Credits_Click(object sender, System.EventArgs e)
		{
			Credits theCredits;
			// With no credits yet, the editor starts from an empty string.
			if(this.gameInstance.Credits == null)
				theCredits = new Credits("");
			else
				theCredits = new Credits(this.gameInstance.Credits);

			theCredits.ShowDialog();

			theCredits.AParentForm = this;
			// The credits text is replaced however the dialog was closed.
			this.gameInstance.Credits = theCredits.creditsToPassBack;
			theCredits.Dispose();
		}
		#endregion

		#endregion

	}
}
