/*
 * Runs a click-driven adventure game on a single borderless form. LoadGame reads a GameInstance
 * from XML. Paint draws the menu, the current room or the credits according to
 * TheCurrentGameState, and Form1_Click handles every mouse click. The visible links, items and
 * characters of a room are turned into RoomLinks drawables kept in currentRoomInMemory. The rooms
 * linked from it are prebuilt in allAdjacentRooms, so moving only has to swap a cached entry in. A
 * click on a room object is combined with the verb held in CurrentGameButtonState and may run
 * "Verb;arg;arg" action strings that change both the game data and these caches. The needed order
 * is LoadGame, then LoadTheSystemButtonsIntoMemory and LoadTheRoom, then the menu's Play, which
 * calls DisplayFirstRoom and LoadAdjacentRoomsIntoMemory.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using WindowsApplication4;

namespace The_Game
{
	/// <summary>
	/// The form owns all game state at run time: the loaded GameInstance, the drawable caches, the
	/// chosen verb, the pending action list and the Quartz playback objects.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		#region Data Members
		private const int WM_APP = 0x8000;  //this is the first windows messages available
		/// <summary>
		/// Passed to SetNotifyWindow in PlayTheWav, so the filter graph posts its event
		/// notifications to this window under this message id.
		/// </summary>
		private const int WM_GRAPHNOTIFY = WM_APP + 1;  //this is used to process the event messages regarding our media
		private const int EC_COMPLETE = 1;		//used for checking if event is finished
		//these are needed by Quartz
		private const int WS_CHILD = 0x40000000;	
		private const int WS_CLIPCHILDREN = 0x02000000;
		/// <summary>
		/// Chooses what Paint draws and how a click is read. Paint has branches for Menu,
		/// PlayingGame and Won, while Form1_Click reacts only in Menu and PlayingGame, so clicks on
		/// the Won screen do nothing.
		/// </summary>
		public enum GameState
		{
			Menu,
			PlayingGame,
			Inventory,
			Won
		}
		/// <summary>
		/// Yes makes Paint draw the message panel holding currentMessage and the arrow button; No
		/// leaves the room image uncovered.
		/// </summary>
		public enum MessageBoxShown
		{
			Yes,
			No
		}
		/// <summary>
		/// Set by PlayTheWav, Play, Pause, Stop and CleanUp. When the next room has no sound file,
		/// the display methods read it to decide whether Stop must be called.
		/// </summary>
		private enum MediaStatus
		{
			None,
			Stopped,
			Paused,
			Running
		}
		/// <summary>
		/// PlayTheWav casts this one COM graph object to each of the interfaces below, and CleanUp
		/// clears them all together.
		/// </summary>
		private QuartzTypeLib.FilgraphManager m_objFilterGraph = null;
		//this is also needed by Quartz
		private QuartzTypeLib.IBasicAudio m_objBasicAudio = null;
		private QuartzTypeLib.IMediaEvent m_objMediaEvent = null;
		private QuartzTypeLib.IMediaEventEx m_objMediaEventEx = null;
		private QuartzTypeLib.IMediaPosition m_objMediaPosition = null;
		private QuartzTypeLib.IMediaControl m_objMediaControl = null;
		private MediaStatus m_CurrentStatus = MediaStatus.None;
		/// <summary>
		/// Stays null until LoadGame succeeds; the menu shows the Play and Save entries, and
		/// accepts clicks on them, only when it is set.
		/// </summary>
		public GameInstance gameInstance;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Rooms that the current room links to, prebuilt so DisplaySelectedRoom can switch to one
		/// without reading the game data again. It grows and shrinks by copying into a new array
		/// one slot larger or smaller.
		/// </summary>
		RoomHolding[] allAdjacentRooms = new RoomHolding[0];
		/// <summary>
		/// The room that Paint draws and Form1_Click hit-tests. LoadTheRoom fills it in place, and
		/// DisplaySelectedRoom replaces it with an entry taken from allAdjacentRooms.
		/// </summary>
		private RoomHolding currentRoomInMemory = new RoomHolding();
		/// <summary>
		/// Holds the game's buttons in file order, with the message arrow appended last. Paint and
		/// the arrow check use index 4 for the arrow, which is its position when the game defines
		/// exactly four buttons.
		/// </summary>
		SystemButtons[] systemButtons = new SystemButtons[0];
		private GameState TheCurrentGameState = GameState.Menu;
		private MessageBoxShown IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
		/// <summary>
		/// The verb waiting for a target. CompleteActions and LastAction mean an action list
		/// stopped at a ShowMessage and is waiting for a click on the message arrow.
		/// </summary>
		public enum GameButtonState
		{
			Nothing,
			GiveUse,
			Talk,
			Take,
			CompleteActions,
			LastAction
		}
		private GameButtonState CurrentGameButtonState = GameButtonState.Nothing;
		/// <summary>
		/// Inventory name returned by the stat window. When it comes back empty, the Give and
		/// Inventory buttons reset the verb to Nothing.
		/// </summary>
		public string InventoryToUse = "";
		/// <summary>
		/// A single dialog instance is reused; each Give or Inventory click shows it again with
		/// ShowDialog.
		/// </summary>
		private StatWindow statWindow = new StatWindow();
		/// <summary>
		/// Text drawn in the message panel. The Menu and Won branches of Paint also write their own
		/// strings into it while drawing, so it does not keep a room message across a visit to the
		/// menu.
		/// </summary>
		private string currentMessage = "";
		public User theUser = new User();
		/// <summary>
		/// Actions still to run after a ShowMessage paused a GiveUse or Talk list; they run in
		/// order when the message arrow is clicked.
		/// </summary>
		public string[] actionsLeftToComplete = new string[] {};
		/// <summary>
		/// Menu background restored by Escape, ActionWinGame and ActionDie after rooms have
		/// replaced BackgroundImage.
		/// </summary>
		private System.Drawing.Image originalBackground;
		public bool showAbout = false;
		#endregion


		public Form1()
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
	
		/// <summary>
		/// STAThread gives the UI thread the single-threaded apartment that Windows Forms dialogs
		/// and the Quartz COM objects are used from.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}
		/// <summary>
		/// The 1024x712 client size matches the fixed menu layout in Paint and the credits
		/// rectangle (10 + 1004 + 10 = 1024 wide, 10 + 692 + 10 = 712 high). The background
		/// resource is read a second time into originalBackground, which the return-to-menu paths
		/// assign back.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.originalBackground = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(1024, 712);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(200, 200);
			this.Name = "Form1";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Mephisto's Calling";
			this.Click += new System.EventHandler(this.Form1_Click);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form1_KeyPress);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);

		}

		#region methods

		/// <summary>
		/// Each call starts a fresh graph for the file: CleanUp stops and drops the previous one,
		/// RenderFile builds a graph that can play fileLocation, and Run starts it at once. A new
		/// room sound or a PlaySound action therefore always replaces whatever was playing.
		/// </summary>
		public void PlayTheWav(string fileLocation)
		{
			CleanUp();
			this.m_objFilterGraph = new QuartzTypeLib.FilgraphManagerClass();
			this.m_objFilterGraph.RenderFile(fileLocation);
			this.m_objBasicAudio = this.m_objFilterGraph as QuartzTypeLib.IBasicAudio;
			this.m_objMediaEvent = this.m_objFilterGraph as QuartzTypeLib.IMediaEvent;
			this.m_objMediaEventEx = this.m_objFilterGraph as QuartzTypeLib.IMediaEventEx;
			// Routes the graph's events to this form's window handle under WM_GRAPHNOTIFY; CleanUp
			// undoes this before the graph is released.
			this.m_objMediaEventEx.SetNotifyWindow(
				(int) this.Handle, 
				WM_GRAPHNOTIFY, 
				0);
			this.m_objMediaPosition = this.m_objFilterGraph as QuartzTypeLib.IMediaPosition;
			this.m_objMediaControl = this.m_objFilterGraph;
			m_objMediaControl.Run();
			m_CurrentStatus = MediaStatus.Running;

		}

		/// <summary>
		/// Stops playback first, then detaches the notify window, then drops every interface
		/// reference. After this Play, Pause and Stop have no graph to act on until PlayTheWav runs
		/// again.
		/// </summary>
		private void CleanUp()
		{
            
			if (this.m_objMediaControl != null) this.m_objMediaControl.Stop();
			m_CurrentStatus = MediaStatus.None;

			// Let's make sure we release the event handle we gave the Filgraph Manager
			if (this.m_objMediaEventEx != null) this.m_objMediaEventEx.SetNotifyWindow(0, 0, 0);
            
			if (this.m_objMediaControl != null) this.m_objMediaControl = null;
			if (this.m_objMediaPosition != null) this.m_objMediaPosition = null;
			if (this.m_objMediaEventEx != null) this.m_objMediaEventEx = null;
			if (this.m_objMediaEvent != null) this.m_objMediaEvent = null;
			if (this.m_objBasicAudio != null) this.m_objBasicAudio = null;
			if (this.m_objFilterGraph != null) this.m_objFilterGraph = null;
		}

		/// <summary>
		/// Play, Pause and Stop act on the graph built by the last PlayTheWav and need it to exist.
		/// </summary>
		public void Play()
		{
			this.m_objMediaControl.Run();
			m_CurrentStatus = MediaStatus.Running;
		}

		public void Pause()
		{
			this.m_objMediaControl.Pause();
			m_CurrentStatus = MediaStatus.Paused;
		}
		public void Stop()
		{
			this.m_objMediaControl.Stop();
			// Rewinding to position 0 makes a later Play start the sound from its beginning
			// instead of where it stopped.
			this.m_objMediaPosition.CurrentPosition = 0;
			m_CurrentStatus = MediaStatus.Stopped;
		}
		#endregion

		/// <summary>
		/// Character 27 is Escape. It leaves a game in progress and returns to the menu screen at
		/// menu size, keeping all game data as it is.
		/// </summary>
		private void Form1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 27)
			{
				// Storing the current room as OpeningRoom makes a saved game start here, and makes
				// the next Play build the adjacent cache around this room.
				if (this.gameInstance != null)
					this.gameInstance.OpeningRoom = this.currentRoomInMemory.Name;
				this.TheCurrentGameState = GameState.Menu;
				this.BackgroundImage = originalBackground;
				this.ClientSize = new System.Drawing.Size(1024, 712);
				Rectangle screenArea = Screen.PrimaryScreen.Bounds;
				// Centres the window on the primary screen. With no border, Width equals the 1024
				// client width; on a 1920x1080 screen the location is ((1920 - 1024) / 2, (1080 -
				// 712) / 2) = (448, 184).
				this.Location = new Point((screenArea.Width - this.Width)/2,(screenArea.Height - this.Height)/2);
				this.Invalidate();
			}
		}
		/// <summary>
		/// Builds a RoomHolding for aRoom and appends it to allAdjacentRooms, leaving
		/// currentRoomInMemory untouched. Drawables are added in a fixed order: visible room links,
		/// then visible items, then initially visible characters. Paint draws in that order, so
		/// later entries cover earlier ones, and Form1_Click takes the first entry whose rectangle
		/// holds the click.
		/// </summary>
		public void LoadAnAdjacentRoom(string aRoom)
		{
			RoomLinks[] rl = new RoomLinks[0];
			int roomIndex = FindRoomIndex(aRoom);
			foreach(ARoomLink link in gameInstance.AllRooms[roomIndex].AllRoomLinks)
			{
				if(link.Visible)
				{
					RoomLinks[] temp = new RoomLinks[rl.Length + 1];
					rl.CopyTo(temp,0);
					temp[rl.Length] = new RoomLinks();
					temp[rl.Length].TheImage = System.Drawing.Image.FromFile(link.PictureLocation);
					temp[rl.Length].Height = link.PicHeight;
					temp[rl.Length].Width = link.PicWidth;
					// A link's drawable is named after its DestinationRoom; Form1_Click expects
					// that name to be "RoomLink." followed by the room name.
					temp[rl.Length].Name = link.DestinationRoom;
					temp[rl.Length].SystemPoint = new Point(link.ScreenX,link.ScreenY);
					rl = temp;
				}
			}
			foreach(InvInRoom iir in gameInstance.AllRooms[roomIndex].InvItemsInRoom)
			{
				if(iir.Visible)
				{
					// Finds the inventory definition whose InvItemName equals the part of the room
					// item's name after the first '.'; for example "RoomItem.Key" is looked up as
					// "Key". The loop stops at the first match and ends at InvItems.Length when
					// there is none.
					int index = 0;
					for(;index < this.gameInstance.InvItems.Length; index++)
					{
						if (iir.Name.Split('.')[1] == this.gameInstance.InvItems[index].InvItemName)
						{
							break;
						}
					}
					RoomLinks[] temp = new RoomLinks[rl.Length + 1];
					rl.CopyTo(temp,0);
					temp[rl.Length] = new RoomLinks();
					// The picture and size come from the shared inventory definition, while the
					// position and the full "RoomItem." name come from the item placed in this
					// room.
					temp[rl.Length].TheImage = System.Drawing.Image.FromFile(this.gameInstance.InvItems[index].PictureLocation);
					temp[rl.Length].Height = this.gameInstance.InvItems[index].PicHeight;
					temp[rl.Length].Width = this.gameInstance.InvItems[index].PicWidth;
					temp[rl.Length].Name = iir.Name;
					temp[rl.Length].SystemPoint = new Point(iir.ScreenX,iir.ScreenY);
					rl = temp;
				}
			}
			foreach(Character c in gameInstance.AllRooms[roomIndex].TheCharacters)
			{
				// Only characters whose InitialyVisible flag is set are drawn. ActionMakeVisible
				// and ActionMakeInvisible change that flag, so a room built later reflects those
				// changes.
				if (c.InitialyVisible)
				{
					RoomLinks[] temp = new RoomLinks[rl.Length + 1];
					rl.CopyTo(temp,0);
					temp[rl.Length] = new RoomLinks();
					temp[rl.Length].TheImage = System.Drawing.Image.FromFile(c.ImageLocation);
					temp[rl.Length].Height = c.ImageHeight;
					temp[rl.Length].Width = c.ImageWidth;
					temp[rl.Length].Name = c.Name;
					temp[rl.Length].SystemPoint = new Point(c.ScreenX,c.ScreenY);
					rl = temp;
				}
			}
			// The room is appended even when an entry with the same name is already cached;
			// LoadAdjacentRoomsIntoMemory decides which rooms get loaded.
			RoomHolding[] temp1 = new RoomHolding[allAdjacentRooms.Length + 1];
			allAdjacentRooms.CopyTo(temp1,0);
			temp1[allAdjacentRooms.Length] = new RoomHolding();
			temp1[allAdjacentRooms.Length].Name = gameInstance.AllRooms[roomIndex].Name;
			temp1[allAdjacentRooms.Length].TheRoomLinks = rl;
			temp1[allAdjacentRooms.Length].WavFileLocation = gameInstance.AllRooms[roomIndex].WavFileLocation;
			temp1[allAdjacentRooms.Length].BackGroundPicLocation = gameInstance.AllRooms[roomIndex].BackGroundPicLocation;
			temp1[allAdjacentRooms.Length].Discription = gameInstance.AllRooms[roomIndex].Description;
			allAdjacentRooms = temp1;
		}
		/// <summary>
		/// Builds the same drawable list as LoadAnAdjacentRoom but writes it, with the sound,
		/// background and description, into currentRoomInMemory. It also sets the message text. It
		/// neither changes BackgroundImage nor starts sound; DisplayFirstRoom does that afterwards.
		/// </summary>
		public void LoadTheRoom(string aRoom)
		{
			RoomLinks[] rl = new RoomLinks[0];
			int roomIndex = FindRoomIndex(aRoom);
			foreach(ARoomLink link in gameInstance.AllRooms[roomIndex].AllRoomLinks)
			{
				if(link.Visible)
				{
					RoomLinks[] temp = new RoomLinks[rl.Length + 1];
					rl.CopyTo(temp,0);
					temp[rl.Length] = new RoomLinks();
					temp[rl.Length].TheImage = System.Drawing.Image.FromFile(link.PictureLocation);
					temp[rl.Length].Height = link.PicHeight;
					temp[rl.Length].Width = link.PicWidth;
					temp[rl.Length].Name = link.DestinationRoom;
					temp[rl.Length].SystemPoint = new Point(link.ScreenX,link.ScreenY);
					rl = temp;
				}
			}
			foreach(InvInRoom iir in gameInstance.AllRooms[roomIndex].InvItemsInRoom)
			{
				if(iir.Visible)
				{
					int index = 0;
					for(;index < this.gameInstance.InvItems.Length; index++)
					{
						if (iir.Name.Split('.')[1] == this.gameInstance.InvItems[index].InvItemName)
						{
							break;
						}
					}
					RoomLinks[] temp = new RoomLinks[rl.Length + 1];
					rl.CopyTo(temp,0);
					temp[rl.Length] = new RoomLinks();
					temp[rl.Length].TheImage = System.Drawing.Image.FromFile(this.gameInstance.InvItems[index].PictureLocation);
					temp[rl.Length].Height = this.gameInstance.InvItems[index].PicHeight;
					temp[rl.Length].Width = this.gameInstance.InvItems[index].PicWidth;
					temp[rl.Length].Name = iir.Name;
					temp[rl.Length].SystemPoint = new Point(iir.ScreenX,iir.ScreenY);
					rl = temp;
				}
			}
			foreach(Character c in gameInstance.AllRooms[roomIndex].TheCharacters)
			{
				if (c.InitialyVisible)
				{
					RoomLinks[] temp = new RoomLinks[rl.Length + 1];
					rl.CopyTo(temp,0);
					temp[rl.Length] = new RoomLinks();
					temp[rl.Length].TheImage = System.Drawing.Image.FromFile(c.ImageLocation);
					temp[rl.Length].Height = c.ImageHeight;
					temp[rl.Length].Width = c.ImageWidth;
					temp[rl.Length].Name = c.Name;
					temp[rl.Length].SystemPoint = new Point(c.ScreenX,c.ScreenY);
					rl = temp;
				}
			}
			currentRoomInMemory.Name = gameInstance.AllRooms[roomIndex].Name;
			currentRoomInMemory.TheRoomLinks = rl;
			currentRoomInMemory.WavFileLocation = gameInstance.AllRooms[roomIndex].WavFileLocation;
			currentRoomInMemory.BackGroundPicLocation = gameInstance.AllRooms[roomIndex].BackGroundPicLocation;
			currentRoomInMemory.Discription = gameInstance.AllRooms[roomIndex].Description;
			// Makes the room description the first message shown once the room is displayed.
			currentMessage = this.gameInstance.AllRooms[roomIndex].Description;
		}
		/// <summary>
		/// Brings allAdjacentRooms in line with the links of roomName. Cached rooms that no link
		/// leads to are removed, and linked rooms that are not cached are built with
		/// LoadAnAdjacentRoom. Links are taken whether or not they are visible, so a room behind a
		/// hidden link is prepared too.
		/// </summary>
		public void LoadAdjacentRoomsIntoMemory(string roomName)
		{
			//1) get all rooms that are connected to given room
			int index = FindRoomIndex(roomName);
			// Holds each link's DestinationRoom string; cached rooms are compared with the part
			// after the first '.', for example "RoomLink.Hall" matches a cached room named "Hall".
			string[] RoomIsConnectedTo = new string[gameInstance.AllRooms[index].AllRoomLinks.Length];
			for(int i = 0; i < gameInstance.AllRooms[index].AllRoomLinks.Length; i++)
				RoomIsConnectedTo[i] = gameInstance.AllRooms[index].AllRoomLinks[i].DestinationRoom;

			//2) for each in memory, from the last, so that a removal skips no entry
			bool notLinked = true;
			for(int i = allAdjacentRooms.Length - 1; i >= 0; i--)
			{
				notLinked = true;
				for(int j = 0; j < RoomIsConnectedTo.Length; j++)
				{
					if(allAdjacentRooms[i].Name == RoomIsConnectedTo[j].Split('.')[1])
					{
						notLinked = false;
						break;
					}
				}
				//4) if not remove room from memory
				if (notLinked)
					RemoveRoomFromMemory(i);
			}
			// Step 3 collects the linked rooms already in the cache, so that the next pass can
			// load only the linked rooms missing from it.
			bool isInMemory = false;
			//3) for each room thats suppose to be in memory make sure it is
			//put the ones that are in memory in RoomsInMemoryThatAreNeeded
			string[] RoomsInMemoryThatAreNeeded = new string[0];
			for(int i = 0; i < RoomIsConnectedTo.Length; i++)
			{
				isInMemory = false;
				for(int j = 0; j < allAdjacentRooms.Length; j++)
				{
					if(allAdjacentRooms[j].Name == RoomIsConnectedTo[i].Split('.')[1])
					{
						isInMemory = true;
						break;
					}
				}
				if(isInMemory)
				{
					string[] temp = new string[RoomsInMemoryThatAreNeeded.Length + 1];
					RoomsInMemoryThatAreNeeded.CopyTo(temp,0);
					temp[RoomsInMemoryThatAreNeeded.Length] = RoomIsConnectedTo[i].Split('.')[1];
					RoomsInMemoryThatAreNeeded = temp;
				}
				
			}

			//++++++++++now go back through and figure what rooms arent already in memory but need to be
			string[] RoomsToBeLoaded = new string[0];
			// mustBeLoaded stays true when the room is not among the cached ones. Example: links to
			// A, B and C with only B cached give RoomsToBeLoaded = {A, C}.
			bool mustBeLoaded = true;
			for(int i = 0; i < RoomIsConnectedTo.Length; i++)
			{
				mustBeLoaded = true;
				for(int j = 0; j < RoomsInMemoryThatAreNeeded.Length; j++)
				{
					if(RoomsInMemoryThatAreNeeded[j] == RoomIsConnectedTo[i].Split('.')[1])
					{
						mustBeLoaded = false;
						break;
					}
				}
				if(mustBeLoaded)
				{
					string[] temp = new string[RoomsToBeLoaded.Length + 1];
					RoomsToBeLoaded.CopyTo(temp,0);
					temp[RoomsToBeLoaded.Length] = RoomIsConnectedTo[i].Split('.')[1];
					RoomsToBeLoaded = temp;
				}
				
			}
			// Each name in RoomsToBeLoaded is built from the game data and appended to the cache.
			foreach(string s in RoomsToBeLoaded)
				LoadAnAdjacentRoom(s);
		}
		/// <summary>
		/// Drops one cached room by copying the entries before and after it into an array one
		/// shorter. For example, removing index 1 from {A, B, C} gives {A, C}. indexInMemory must
		/// lie inside the array.
		/// </summary>
		public void RemoveRoomFromMemory(int indexInMemory)
		{
			RoomHolding[] temp = new RoomHolding[allAdjacentRooms.Length - 1];
			for(int i = 0; i < indexInMemory; i++)
			{
				temp[i] = allAdjacentRooms[i];
			}
			for(int i = indexInMemory+1; i < allAdjacentRooms.Length; i++)
			{
				temp[i-1] = allAdjacentRooms[i];
			}
			allAdjacentRooms = temp;

		}
		/// <summary>
		/// Redraws the whole client area for the current game state. The brushes, fonts, pens and
		/// string formats made in each branch are disposed before the branch ends.
		/// </summary>
		private void Form1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics graphicsObj = e.Graphics;
			if (this.TheCurrentGameState == GameState.PlayingGame)
			{
				// The message panel is drawn first, before the buttons and room objects, so any of
				// them placed over the panel area covers it.
				if(this.IsTheFormsMessageBoxShown == MessageBoxShown.Yes)
				{
					int height = this.gameInstance.TheMessageBoxConfig.Height;
					int width = this.gameInstance.TheMessageBoxConfig.Width;
					int x = this.gameInstance.TheMessageBoxConfig.ScreenX;
					int y = this.gameInstance.TheMessageBoxConfig.ScreenY;
					Rectangle TheRectangle = new Rectangle(x,y,width,height);
					System.Drawing.Color TheColor;
					// A true TheColor gives a WhiteSmoke panel and false gives a Black one; the
					// text brush is the same in both cases.
					if(this.gameInstance.TheMessageBoxConfig.TheColor)
						TheColor = System.Drawing.Color.WhiteSmoke;
					else
						TheColor = System.Drawing.Color.Black;
					System.Drawing.Brush backgroundColor =  new System.Drawing.SolidBrush(TheColor);
					graphicsObj.FillRectangle(backgroundColor, TheRectangle );

					// The gradient spans the whole client rectangle, not the panel, so the text
					// colour depends on where the panel sits on the form.
					LinearGradientBrush linearBrush = new LinearGradientBrush(ClientRectangle, System.Drawing.Color.Red, System.Drawing.Color.Yellow, LinearGradientMode.Vertical);
					StringFormat stringFormat = new StringFormat();
					stringFormat.Alignment = StringAlignment.Center;
					System.Drawing.Font TheFont = new System.Drawing.Font("Times New Roman",12);

					
					graphicsObj.DrawString(this.currentMessage, TheFont, linearBrush, new RectangleF(x,y, width, height), stringFormat);
					backgroundColor.Dispose();
					linearBrush.Dispose();
					stringFormat.Dispose();
					TheFont.Dispose();
					Rectangle theRectangle = new Rectangle(this.systemButtons[4].SystemPoint.X, this.systemButtons[4].SystemPoint.Y, this.systemButtons[4].Width, this.systemButtons[4].Height);
					graphicsObj.DrawImage(this.systemButtons[4].TheImage, theRectangle);

				}
				// Draws the first four buttons, indices 0 to 3; the arrow at index 4 is drawn only
				// with the message panel above.
				for(int i = 0; i < 4; i++)
				{
					Rectangle theRectangle = new Rectangle(this.systemButtons[i].SystemPoint.X, this.systemButtons[i].SystemPoint.Y, this.systemButtons[i].Width, this.systemButtons[i].Height);
					graphicsObj.DrawImage(this.systemButtons[i].TheImage, theRectangle);
				}
				// Room objects are drawn in array order, so later entries appear on top of earlier
				// ones.
				foreach(RoomLinks rl in this.currentRoomInMemory.TheRoomLinks)
				{
					Rectangle theRectangle = new Rectangle(rl.SystemPoint.X, rl.SystemPoint.Y, rl.Width, rl.Height);
					graphicsObj.DrawImage(rl.TheImage, theRectangle);
				}	
			}
			else if (this.TheCurrentGameState == GameState.Menu)
			{
				
				System.Drawing.Drawing2D.LinearGradientBrush linearBrush = new LinearGradientBrush(ClientRectangle, System.Drawing.Color.Black, System.Drawing.Color.Red, LinearGradientMode.Vertical);
				StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Center;
                
				System.Drawing.Font TheFont = new System.Drawing.Font("Sylfaen",30);
				currentMessage = "Welcome To Team Mephisto's Dynamic Game Engine";
				// The menu boxes below sit at x 384 and are 280 by 40, with tops 64 apart (184,
				// 248, 312, 376, 440). Form1_Click tests the same rectangles, so moving a box
				// means changing both places.
				graphicsObj.DrawString(this.currentMessage, TheFont, linearBrush, new RectangleF(248,56,544,112), stringFormat);
				TheFont.Dispose();
                
				TheFont = new System.Drawing.Font("Sylfaen",20);
				System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);

				// Play It and Save This Game appear only once a game is loaded, which keeps the
				// clicks that need gameInstance from reaching a null value.
				if(this.gameInstance != null)
				{
					currentMessage = "Play It";
					graphicsObj.DrawString(this.currentMessage, TheFont, linearBrush, new RectangleF(384,184,280,40), stringFormat);
					graphicsObj.DrawRectangle(myPen, 384,184,280,40);
					currentMessage = "Save This Game";
					graphicsObj.DrawString(this.currentMessage, TheFont, linearBrush, new RectangleF(384,248,280,40), stringFormat);
					graphicsObj.DrawRectangle(myPen, 384,248,280,40);
				}
				currentMessage = "Load A Game or a Saved Game";
				graphicsObj.DrawString(this.currentMessage, TheFont, linearBrush, new RectangleF(384,312,280,40), stringFormat);
				graphicsObj.DrawRectangle(myPen, 384,312,280,40);
				currentMessage = "About This Game";
				graphicsObj.DrawString(this.currentMessage, TheFont, linearBrush, new RectangleF(384,376,280,40), stringFormat);
				graphicsObj.DrawRectangle(myPen, 384,376,280,40);
				currentMessage = "Exit";
				graphicsObj.DrawString(this.currentMessage, TheFont, linearBrush, new RectangleF(384,440,280,40), stringFormat);
				graphicsObj.DrawRectangle(myPen, 384,440,280,40);
				// Text for the About button; it is drawn in the box below the menu while showAbout
				// is true.
				if(showAbout)
				{
					TheFont.Dispose();
					TheFont = new System.Drawing.Font("Sylfaen",10);
					currentMessage = "Alex Rowan\nJordan Hale\nCasey Marlow\n\nThe Northfield College Has express written consent to suck our souls dry or at least this is what Dana Reese has made clear to us.";
					graphicsObj.DrawString(this.currentMessage, TheFont, linearBrush, new RectangleF(384,544,280,144), stringFormat);
				}
				linearBrush.Dispose();
				stringFormat.Dispose();
				TheFont.Dispose();
				myPen.Dispose();

			}
			else if (this.TheCurrentGameState == GameState.Won)
			{
				System.Drawing.Drawing2D.LinearGradientBrush linearBrush = new LinearGradientBrush(ClientRectangle, System.Drawing.Color.Black, System.Drawing.Color.Red, LinearGradientMode.Vertical);
				StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Center;
                
				System.Drawing.Font TheFont = new System.Drawing.Font("Sylfaen",20);
				
				
				currentMessage = this.gameInstance.Credits;
				// The credits fill the fixed 1024x712 layout that ActionWinGame restores before
				// this branch runs.
				graphicsObj.DrawString(this.currentMessage, TheFont, linearBrush, new RectangleF(10,10,1004,692), stringFormat);
				linearBrush.Dispose();
				stringFormat.Dispose();
				TheFont.Dispose();
			}
		}

		/// <summary>
		/// Shows whatever currentRoomInMemory holds, so it serves any room that LoadTheRoom has
		/// just filled, not only the opening one. A room with a sound file restarts playback with
		/// it. A room without one stops any sound that is paused or running, so the previous room's
		/// sound does not continue.
		/// </summary>
		public void DisplayFirstRoom()
		{
			this.Controls.Clear();
			currentMessage = this.currentRoomInMemory.Discription;
			this.BackgroundImage = System.Drawing.Image.FromFile(this.currentRoomInMemory.BackGroundPicLocation);
			if(this.currentRoomInMemory.WavFileLocation != null)
				this.PlayTheWav(this.currentRoomInMemory.WavFileLocation);
			else if ((this.m_CurrentStatus == MediaStatus.Paused)||(this.m_CurrentStatus == MediaStatus.Running))
				this.Stop();
			
			this.Invalidate();
			
			

		}
		/// <summary>
		/// Switches to a room taken from the adjacent cache. If RoomName is not cached, index ends
		/// at allAdjacentRooms.Length and the assignment throws.
		/// </summary>
		public void DisplaySelectedRoom(string RoomName)
		{
			this.Controls.Clear();
			int index = 0;
			for(;index < allAdjacentRooms.Length; index++)
			{
				if(allAdjacentRooms[index].Name == RoomName)
				{
					break;
				}
			}
			// If no cached room has this name, index equals allAdjacentRooms.Length at this point.
			currentRoomInMemory = allAdjacentRooms[index];
			currentMessage = this.currentRoomInMemory.Discription;
			this.BackgroundImage = System.Drawing.Image.FromFile(this.currentRoomInMemory.BackGroundPicLocation);
			if(this.currentRoomInMemory.WavFileLocation != null)
				this.PlayTheWav(this.currentRoomInMemory.WavFileLocation);
			else if ((this.m_CurrentStatus == MediaStatus.Paused)||(this.m_CurrentStatus == MediaStatus.Running))
				this.Stop();
			
			this.Invalidate();
		}
		/// <summary>
		/// Linear search on exact names. It returns the first match, or AllRooms.Length when no
		/// room has the name, and callers use the result directly as an index.
		/// </summary>
		public int FindRoomIndex(string theRoomName)
		{
			int index = 0;
			for(;index < this.gameInstance.AllRooms.Length; index++)
			{
				if (this.gameInstance.AllRooms[index].Name == theRoomName)
				{
					break;
				}
			}
			return index;
		}
		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void ExitButton_Click_1(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Rebuilds systemButtons from the game's button list and then appends the message arrow
		/// taken from the message box config. For example, four GameButtons give five entries with
		/// the arrow at index 4, the index Paint and Form1_Click rely on.
		/// </summary>
		public void LoadTheSystemButtonsIntoMemory()
		{
			systemButtons = new SystemButtons[0];
			foreach(GameButton gb in gameInstance.TheGameButtons)
			{
				SystemButtons[] temp = new SystemButtons[this.systemButtons.Length + 1];
				systemButtons.CopyTo(temp,0);
				temp[systemButtons.Length] = new SystemButtons();
				temp[systemButtons.Length].TheImage = System.Drawing.Image.FromFile(gb.PictureLocation);
				temp[systemButtons.Length].Height = gb.PicHeight;
				temp[systemButtons.Length].Width = gb.PicWidth;
				temp[systemButtons.Length].Name = gb.Name;
				temp[systemButtons.Length].SystemPoint = new Point(gb.ScreenX,gb.ScreenY);
				systemButtons = temp;
			}
            
			// The arrow is given the fixed name "MessageArrow", which is how the button loop in
			// Form1_Click recognises it.
			SystemButtons[] temp1 = new SystemButtons[this.systemButtons.Length + 1];
			systemButtons.CopyTo(temp1,0);
			temp1[systemButtons.Length] = new SystemButtons();
			temp1[systemButtons.Length].TheImage = System.Drawing.Image.FromFile(gameInstance.TheMessageBoxConfig.PicLocation);
			temp1[systemButtons.Length].Height = gameInstance.TheMessageBoxConfig.PicHeight;
			temp1[systemButtons.Length].Width = gameInstance.TheMessageBoxConfig.PicWidth;
			temp1[systemButtons.Length].Name = "MessageArrow";
			temp1[systemButtons.Length].SystemPoint = new Point(gameInstance.TheMessageBoxConfig.PicScreenX,gameInstance.TheMessageBoxConfig.PicScreenY);
			systemButtons = temp1;

		}

		/// <summary>
		/// Replaces gameInstance with the game read from fileLocation and reports success.
		/// gameInstance is assigned only after Deserialize returns, so a failed load leaves the
		/// previous game in place; the error text is shown and false is returned.
		/// </summary>
		public bool LoadGame(string fileLocation)
		{
			bool worked = true;
			try
			{
				System.Xml.Serialization.XmlSerializer xs = new XmlSerializer(typeof(GameInstance));
				using(System.IO.FileStream FStream = new System.IO.FileStream(fileLocation, FileMode.Open))
				{
					XmlReaderSettings settings = new XmlReaderSettings();
					// With DTDs prohibited, a file that contains a DTD makes the reader throw.
					// With no resolver, no external resources are fetched while the file is read.
					settings.DtdProcessing = DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					using(XmlReader reader = XmlReader.Create(FStream, settings))
					{
						gameInstance = (GameInstance) xs.Deserialize(reader);
					}
				}

			}
			catch(Exception ex)
			{
				worked = false;
				MessageBox.Show(ex.Message);
			}
			return worked;
		}
		private void AboutButton_Click_1(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Reads the cursor position at the moment the handler runs and converts it to client
		/// coordinates, then dispatches by game state. Within a state, the first matching case sets
		/// alreadyHandled and the later checks skip the click.
		/// </summary>
		private void Form1_Click(object sender, System.EventArgs e)
		{
			System.Drawing.Point pointOfClick = this.PointToClient(Cursor.Position);
			int x = pointOfClick.X, y = pointOfClick.Y;
            
			// Any exception while handling a click ends the handler at the catch below, which
			// shows its message. Changes already made before the throw stay in place.
			bool alreadyHandled = false;
			try
			{
			////main menu
			if(this.TheCurrentGameState == GameState.Menu)
			{
				// This test guards only the Play and Save pair; Load, About and Exit are checked
				// below whether or not a game is loaded.
				if(gameInstance != null)
					if((384 <= x && 664 >= x) && (184 <= y && 224 >= y))
					{
						// The form is resized to the game's own screen size and centred again
						// before the first room is shown.
						this.ClientSize = new System.Drawing.Size(gameInstance.GameScreenSizeX , gameInstance.GameScreenSizeY);
						Rectangle screenArea = Screen.PrimaryScreen.Bounds;
						this.Location = new Point((screenArea.Width - this.Width)/2,(screenArea.Height - this.Height)/2);
						this.TheCurrentGameState = GameState.PlayingGame;
						DisplayFirstRoom();
						LoadAdjacentRoomsIntoMemory(gameInstance.OpeningRoom);
				
						//save
					}
					else if((384 <= x && 664 >= x) && (248 <= y && 288 >= y))
					{
						string file = "";
						SaveFileDialog saveDialog = new SaveFileDialog();
						saveDialog.Title = "Please find the wav file for this room.";
						saveDialog.InitialDirectory = @"c:\" ;
						saveDialog.Filter = "All files (*.*)|*.*|All files (*.*)|*.*" ;
						saveDialog.FilterIndex = 2 ;
						saveDialog.RestoreDirectory = true ;
						if( saveDialog.ShowDialog() == DialogResult.OK )
						{
							file = saveDialog.FileName;
							// Adds the extension when the chosen name does not end in ".xml", so
							// "save1" becomes "save1.xml".
							if(file.Substring(file.Length - 4) != ".xml")
								file = file + ".xml";
							XmlSerializer xs = new XmlSerializer(typeof(GameInstance));
							// The whole current GameInstance is written, including visibility
							// changes, objectives, counters and the OpeningRoom set by Escape or
							// death, so loading the file resumes from that state.
							StreamWriter sw = new StreamWriter(file);
							xs.Serialize(sw,gameInstance);
							sw.Close();
						}
						saveDialog.Dispose();
					}
				if((384 <= x && 664 >= x) && (312 <= y && 352 >= y))
				{
					bool loaded = false;
					OpenFileDialog openDialog = new OpenFileDialog();
					openDialog.Title = "Please Find the Back Ground Image";
					openDialog.InitialDirectory = @"c:\" ;
					openDialog.Filter = "All files (*.*)|*.*|All files (*.*)|*.*" ;
					openDialog.FilterIndex = 2 ;
					openDialog.RestoreDirectory = true ;
					// LoadGame shows its own message on failure, so a failed load only leaves
					// loaded false here.
					if(openDialog.ShowDialog() == DialogResult.OK )
						loaded = LoadGame(openDialog.FileName);
					openDialog.Dispose();
					// After a load the cache of the game before is emptied and the buttons and the
					// opening room are built; the adjacent cache is filled when Play is clicked.
					if(loaded)
					{
						allAdjacentRooms = new RoomHolding[0];
						LoadTheSystemButtonsIntoMemory();
						LoadTheRoom(gameInstance.OpeningRoom);
					}
				}
				else if((384 <= x && 664 >= x) && (376 <= y && 416 >= y))
				{
					// Toggles the about text; Invalidate makes Paint draw or remove it.
					this.showAbout = !this.showAbout;
					this.Invalidate();
				}
				else if((384 <= x && 664 >= x) && (440 <= y && 480 >= y))
				{
					this.Close();
				}

				
			}
			else if(this.TheCurrentGameState == GameState.PlayingGame)
			{
				//message box
				if(this.CurrentGameButtonState == GameButtonState.CompleteActions || this.CurrentGameButtonState == GameButtonState.LastAction)
					if(systemButtons[4].SystemPoint.X <= x)
						if((systemButtons[4].SystemPoint.X + systemButtons[4].Width)>= x)
							if(systemButtons[4].SystemPoint.Y <= y)
								if((systemButtons[4].SystemPoint.Y + systemButtons[4].Height)>= y)
								{
									// This block runs only while an action list is paused, and
									// only when the click falls inside the arrow rectangle, edges
									// included. It resumes actionsLeftToComplete from the start,
									// dispatching on the text before the first ';'.
									alreadyHandled = true;
									bool handledTheAction = false;
									for(int aindex = 0; aindex < actionsLeftToComplete.Length; aindex++)
									{
										// Each action is split on ';' into its verb and arguments;
										// for example "CounterAdjust;Gold;5" calls
										// ActionCounterAdjust("Gold", "5").
										if(actionsLeftToComplete[aindex].Split(';')[0] == "MoveTo")
											ActionMoveTo(actionsLeftToComplete[aindex].Split(';')[1]);
										else if(actionsLeftToComplete[aindex].Split(';')[0] == "GiveUser")
											ActionGiveUser(actionsLeftToComplete[aindex].Split(';')[1]);
										else if(actionsLeftToComplete[aindex].Split(';')[0] == "PlaySound")
											ActionPlaySound(actionsLeftToComplete[aindex].Split(';')[1]);
										else if(actionsLeftToComplete[aindex].Split(';')[0] == "ShowMessage")
										{
											// A ShowMessage shows its text and stops the loop. The
											// entries after it become the new pending list and the
											// state stays CompleteActions, so the next arrow click
											// continues from there.
											if(this.CurrentGameButtonState != GameButtonState.LastAction)
											{
												// Splitting into at most two parts keeps semicolons
												// inside the message, so "ShowMessage;Wait; listen"
												// shows "Wait; listen".
												ActionShowMessage(actionsLeftToComplete[aindex].Split(new char[] { ';' }, 2)[1]);
												if(actionsLeftToComplete.Length - 1 != aindex)
												{
													string[] temp = new string[actionsLeftToComplete.Length - (aindex+1)];
													int g =0;
													for(int index = aindex + 1; index < actionsLeftToComplete.Length; index++)
														temp[g++] = actionsLeftToComplete[index];
													actionsLeftToComplete = temp;
													this.CurrentGameButtonState = GameButtonState.CompleteActions;
													this.Invalidate();
												}
												else
												{
													// ShowMessage was the last entry, so only it is kept,
													// and the actions before it do not run again. When a
													// ShowMessage is reached with LastAction set, it hides
													// the box instead of showing its text again.
													actionsLeftToComplete = new string[] { actionsLeftToComplete[aindex] };
													this.CurrentGameButtonState = GameButtonState.LastAction;
													this.Invalidate();
												}
												handledTheAction = true;
											}
											else
											{
												// The second arrow click on a final ShowMessage only
												// closes the panel. handledTheAction stays false, so
												// the verb state below returns to Nothing and the
												// pending list ends.
												this.IsTheFormsMessageBoxShown = MessageBoxShown.No;
												this.Invalidate();
											}
											break;
										}
										else if(actionsLeftToComplete[aindex].Split(';')[0] == "CounterAdjust")
											ActionCounterAdjust(actionsLeftToComplete[aindex].Split(';')[1],actionsLeftToComplete[aindex].Split(';')[2]);
										else if(actionsLeftToComplete[aindex].Split(';')[0] == "MakeVisible")
											ActionMakeVisible(actionsLeftToComplete[aindex].Split(';')[1],actionsLeftToComplete[aindex].Split(';')[2]);
										else if(actionsLeftToComplete[aindex].Split(';')[0] == "MakeInvisible")
											ActionMakeInvisible(actionsLeftToComplete[aindex].Split(';')[1],actionsLeftToComplete[aindex].Split(';')[2]);
										else if(actionsLeftToComplete[aindex].Split(';')[0] == "Remove")
											ActionRemove(actionsLeftToComplete[aindex].Split(';')[1],actionsLeftToComplete[aindex].Split(';')[2]);
										else if(actionsLeftToComplete[aindex].Split(';')[0] == "ChangeObjectiveToTrue")
											ActionChangeObjectiveToTrue(actionsLeftToComplete[aindex].Split(';')[1]);
										else if(actionsLeftToComplete[aindex].Split(';')[0] == "ChangeObjectiveToFalse")
											ActionChangeObjectiveToFalse(actionsLeftToComplete[aindex].Split(';')[1]);
										else if(actionsLeftToComplete[aindex].Split(';')[0] == "WinGame")
										{
											// WinGame and Die stop the loop, so the actions after
											// them in the list do not run.
											ActionWinGame();
											break;
										}
										else if(actionsLeftToComplete[aindex].Split(';')[0] == "Die")
										{
											ActionDie();
											break;
										}
									}
									// When the list ran to its end or stopped at WinGame, Die or a
									// closing ShowMessage, the pause ends and clicks on room
									// objects work again.
									if(!handledTheAction)
										this.CurrentGameButtonState = GameButtonState.Nothing;
									this.Invalidate();
									alreadyHandled = true;
								}
				// While an action list is still paused, every click outside the arrow is
				// swallowed, so the player must go through the messages in order.
				if((this.CurrentGameButtonState == GameButtonState.CompleteActions || this.CurrentGameButtonState == GameButtonState.LastAction))
					alreadyHandled = true;
				
				if(!alreadyHandled)
				{
					// Hit-tests room objects in array order with inclusive edges; the first object
					// whose rectangle holds the point handles the click and the loop breaks.
					for(int index = 0; index < this.currentRoomInMemory.TheRoomLinks.Length; index++)
					{
						if(this.currentRoomInMemory.TheRoomLinks[index].SystemPoint.X <= x)
							if((this.currentRoomInMemory.TheRoomLinks[index].SystemPoint.X + this.currentRoomInMemory.TheRoomLinks[index].Width)>= x)
								if(this.currentRoomInMemory.TheRoomLinks[index].SystemPoint.Y <= y)
									if((this.currentRoomInMemory.TheRoomLinks[index].SystemPoint.Y + this.currentRoomInMemory.TheRoomLinks[index].Height)>= y)
									{
										// The prefix before the first '.' of a drawable's name
										// selects how it is handled: "RoomItem", "Character" or
										// "RoomLink".
										if(this.currentRoomInMemory.TheRoomLinks[index].Name.Split('.')[0] == "RoomItem")
										{
											// With no verb chosen, a click on an item looks at it
											// and shows the description from the matching
											// inventory definition.
											if(this.CurrentGameButtonState == GameButtonState.Nothing)
											{
												int i = 0;
												for(; i < this.gameInstance.InvItems.Length; i++)
												{
													if (this.currentRoomInMemory.TheRoomLinks[index].Name.Split('.')[1] == this.gameInstance.InvItems[i].InvItemName)
													{
														this.currentMessage = this.gameInstance.InvItems[i].Description;
														this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
														break;
													}
												}
            
												this.Invalidate();
											}
											else if(this.CurrentGameButtonState == GameButtonState.Take)
											{
												this.currentMessage = ("You have taken the" + this.currentRoomInMemory.TheRoomLinks[index].Name.Split('.')[1] + '.');
												this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
												// Taking adds the name after the '.' to the user's
												// inventory. It hides the item in the game data so
												// later room builds and saves leave it out, and it
												// drops its drawable from the current room.
												this.theUser.AddInventory(this.currentRoomInMemory.TheRoomLinks[index].Name.Split('.')[1]);
												this.RemoveRoomItemFromGameInstance(this.currentRoomInMemory.Name,this.currentRoomInMemory.TheRoomLinks[index].Name);
												RemoveRoomLink(ref currentRoomInMemory, index);
												this.CurrentGameButtonState = GameButtonState.Nothing;
												this.Invalidate();
											}
											else if(this.CurrentGameButtonState == GameButtonState.GiveUse)
											{	
												this.currentMessage = "You can not use " + this.InventoryToUse + " on this.";
												this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
												this.CurrentGameButtonState = GameButtonState.Nothing;
												this.Invalidate();
											}
											else if(this.CurrentGameButtonState == GameButtonState.Talk)
											{
												this.currentMessage = "You can not talk to this.";
												this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
												this.CurrentGameButtonState = GameButtonState.Nothing;
												this.Invalidate();
											}
											
											alreadyHandled = true;
											break;
										}
										else if(this.currentRoomInMemory.TheRoomLinks[index].Name.Split('.')[0] == "Character")
										{
											// With no verb chosen, a click on a character looks at
											// it. The loop does not break, so when several
											// characters share the name the last one's description
											// is shown.
											if(this.CurrentGameButtonState == GameButtonState.Nothing)
											{
												//LookAt
												//get index of room being opened
												int openRoom = 0;
												// Finds the current room in the game data by name;
												// openRoom ends at AllRooms.Length when none
												// matches.
												for(; openRoom < this.gameInstance.AllRooms.Length; openRoom++)
												{
													if(this.gameInstance.AllRooms[openRoom].Name == this.currentRoomInMemory.Name)
														break;
												}

												//get index of char
												for(int charIndex = 0; charIndex < this.gameInstance.AllRooms[openRoom].TheCharacters.Length; charIndex++)
												{
													if(this.gameInstance.AllRooms[openRoom].TheCharacters[charIndex].Name == this.currentRoomInMemory.TheRoomLinks[index].Name)
													{
														this.currentMessage = this.gameInstance.AllRooms[openRoom].TheCharacters[charIndex].Discription;
														this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
													}
												}
												this.Invalidate();
											}
											else if(this.CurrentGameButtonState == GameButtonState.Take)
											{
												this.currentMessage = ("You cannot take " + this.currentRoomInMemory.TheRoomLinks[index].Name.Split('.')[1] + '.');
												this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
												this.CurrentGameButtonState = GameButtonState.Nothing;
												this.Invalidate();
											}
											else if(this.CurrentGameButtonState == GameButtonState.GiveUse)
											{	
												//get index of room being opened
												int openRoom = 0;
												// GiveUse on a character looks for an ItemAcc entry
												// whose Name equals the chosen inventory item and
												// runs that entry's actions.
												for(; openRoom < this.gameInstance.AllRooms.Length; openRoom++)
												{
													if(this.gameInstance.AllRooms[openRoom].Name == this.currentRoomInMemory.Name)
														break;
												}

												//get index of char
												int openChar = 0;
												for(; openChar < this.gameInstance.AllRooms[openRoom].TheCharacters.Length; openChar++)
												{
													if(this.gameInstance.AllRooms[openRoom].TheCharacters[openChar].Name == this.currentRoomInMemory.TheRoomLinks[index].Name)
														break;
												}

												//check if inventory is needed
												bool needed = false;
												// After this loop, itemAccIndex is the first
												// accepted entry for the chosen item when needed is
												// true.
												int itemAccIndex = 0;
												for(; itemAccIndex < this.gameInstance.AllRooms[openRoom].TheCharacters[openChar].TheItemAcc.Length; itemAccIndex++)
												{
													if(this.gameInstance.AllRooms[openRoom].TheCharacters[openChar].TheItemAcc[itemAccIndex].Name == this.InventoryToUse)
													{
														needed = true;
														break;
													}
												}

												if(!needed)
												{
													this.currentMessage = this.currentRoomInMemory.TheRoomLinks[index].Name.Split('.')[1] + " has no use for this.";
													this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
												}
												else
												{
													//do the action
													string[] actions = this.gameInstance.AllRooms[openRoom].TheCharacters[openChar].TheItemAcc[itemAccIndex].Actions;

													// Runs the item's actions in order. The first
													// ShowMessage stops this loop; any actions after it
													// are moved to actionsLeftToComplete and wait for
													// the arrow. A ShowMessage that is the last action
													// leaves the state as it is.
													for(int i = 0; i < actions.Length; i++)
													{
														if(actions[i].Split(';')[0] == "MoveTo")
															ActionMoveTo(actions[i].Split(';')[1]);
														else if(actions[i].Split(';')[0] == "GiveUser")
															ActionGiveUser(actions[i].Split(';')[1]);
														else if(actions[i].Split(';')[0] == "PlaySound")
															ActionPlaySound(actions[i].Split(';')[1]);
														else if(actions[i].Split(';')[0] == "ShowMessage")
														{
															ActionShowMessage(actions[i].Split(new char[] { ';' }, 2)[1]);
															if(actions.Length - 1 != i)
															{
																this.actionsLeftToComplete = new string[actions.Length - (i+1)];
																int next = 0;
																for(int index2 = i + 1; index2 < actions.Length; index2++)
																	this.actionsLeftToComplete[next++] = actions[index2];
																this.CurrentGameButtonState = GameButtonState.CompleteActions;
															}
															break;
														}
														else if(actions[i].Split(';')[0] == "CounterAdjust")
															ActionCounterAdjust(actions[i].Split(';')[1],actions[i].Split(';')[2]);
														else if(actions[i].Split(';')[0] == "MakeVisible")
															ActionMakeVisible(actions[i].Split(';')[1],actions[i].Split(';')[2]);
														else if(actions[i].Split(';')[0] == "MakeInvisible")
															ActionMakeInvisible(actions[i].Split(';')[1],actions[i].Split(';')[2]);
														else if(actions[i].Split(';')[0] == "Remove")
															ActionRemove(actions[i].Split(';')[1],actions[i].Split(';')[2]);
														else if(actions[i].Split(';')[0] == "ChangeObjectiveToTrue")
															ActionChangeObjectiveToTrue(actions[i].Split(';')[1]);
														else if(actions[i].Split(';')[0] == "ChangeObjectiveToFalse")
															ActionChangeObjectiveToFalse(actions[i].Split(';')[1]);
														else if(actions[i].Split(';')[0] == "WinGame")
														{
															ActionWinGame();
															break;
														}
														else if(actions[i].Split(';')[0] == "Die")
														{
															ActionDie();
															break;
														}
											
													}
													//remove giveuse as it has already been used
													if(this.CurrentGameButtonState != GameButtonState.CompleteActions)
														this.CurrentGameButtonState = GameButtonState.Nothing;
													// Removing the accepted entry makes each ItemAcc run
													// only once; giving the same item again then finds
													// no entry and gets the refusal message.
													this.RemoveThisItemAcc(openRoom,openChar,itemAccIndex);
												}
												// Any verb other than a pause waiting for the arrow
												// is cleared, so the player chooses a verb again for
												// the next action.
												if(this.CurrentGameButtonState != GameButtonState.CompleteActions)
													this.CurrentGameButtonState = GameButtonState.Nothing;
												this.Invalidate();
											}
											else if(this.CurrentGameButtonState == GameButtonState.Talk)
											{
												//get index of room being opened
												int openRoom = 0;
												for(; openRoom < this.gameInstance.AllRooms.Length; openRoom++)
												{
													if(this.gameInstance.AllRooms[openRoom].Name == this.currentRoomInMemory.Name)
														break;
												}

												//get index of char
												int openChar = 0;
												for(; openChar < this.gameInstance.AllRooms[openRoom].TheCharacters.Length; openChar++)
												{
													if(this.gameInstance.AllRooms[openRoom].TheCharacters[openChar].Name == this.currentRoomInMemory.TheRoomLinks[index].Name)
														break;
												}

												//check if they are speaking
												bool speaking = false;
												int found = 0;
												// Picks the first dialog whose objective is true.
												// When speaking is true, found is that dialog's
												// index.
												for(; found < this.gameInstance.AllRooms[openRoom].TheCharacters[openChar].TheChatDialogs.Length; found++)
												{
													//for each possible game objective check if the ChDialog is suppose to speak
													int objectiveIndex = 0;
													// A dialog may speak when its TheGameObjective names
													// an objective whose BoolValue is true; objectives
													// are matched by GameObjectiveName.
													for(; objectiveIndex < this.gameInstance.GameObjectives.Length; objectiveIndex++)
													{
														if(this.gameInstance.AllRooms[openRoom].TheCharacters[openChar].TheChatDialogs[found].TheGameObjective == this.gameInstance.GameObjectives[objectiveIndex].GameObjectiveName && this.gameInstance.GameObjectives[objectiveIndex].BoolValue)
														{
															speaking = true;
															break;
														}
													}
													if(speaking)
													{
														break;
													}
												}
												// A character with no dialog whose objective is met
												// refuses to talk, and the verb is cleared below.
												if(!speaking)
												{
													this.currentMessage = this.currentRoomInMemory.TheRoomLinks[index].Name.Split('.')[1] + " does not want to talk.";
													this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
												}
												else
												{
													//Do The Actions
													//do the action
													string[] actions = this.gameInstance.AllRooms[openRoom].TheCharacters[openChar].TheChatDialogs[found].Actions;

													// Runs the chosen dialog's actions with the same
													// rules as the GiveUse list: a ShowMessage shows its
													// text and stops the loop, leaving any later actions
													// to wait for the arrow.
													for(int i = 0; i < actions.Length; i++)
													{
														if(actions[i].Split(';')[0] == "MoveTo")
															ActionMoveTo(actions[i].Split(';')[1]);
														else if(actions[i].Split(';')[0] == "GiveUser")
															ActionGiveUser(actions[i].Split(';')[1]);
														else if(actions[i].Split(';')[0] == "PlaySound")
															ActionPlaySound(actions[i].Split(';')[1]);
														else if(actions[i].Split(';')[0] == "ShowMessage")
														{
															ActionShowMessage(actions[i].Split(new char[] { ';' }, 2)[1]);
															if(actions.Length - 1 != i)
															{
																this.actionsLeftToComplete = new string[actions.Length - (i+1)];
																int next = 0;
																for(int index2 = i + 1; index2 < actions.Length; index2++)
																	this.actionsLeftToComplete[next++] = actions[index2];
																this.CurrentGameButtonState = GameButtonState.CompleteActions;
															}
															break;
														}
														else if(actions[i].Split(';')[0] == "CounterAdjust")
															ActionCounterAdjust(actions[i].Split(';')[1],actions[i].Split(';')[2]);
														else if(actions[i].Split(';')[0] == "MakeVisible")
															ActionMakeVisible(actions[i].Split(';')[1],actions[i].Split(';')[2]);
														else if(actions[i].Split(';')[0] == "MakeInvisible")
															ActionMakeInvisible(actions[i].Split(';')[1],actions[i].Split(';')[2]);
														else if(actions[i].Split(';')[0] == "Remove")
															ActionRemove(actions[i].Split(';')[1],actions[i].Split(';')[2]);
														else if(actions[i].Split(';')[0] == "ChangeObjectiveToTrue")
															ActionChangeObjectiveToTrue(actions[i].Split(';')[1]);
														else if(actions[i].Split(';')[0] == "ChangeObjectiveToFalse")
															ActionChangeObjectiveToFalse(actions[i].Split(';')[1]);
														else if(actions[i].Split(';')[0] == "WinGame")
														{
															ActionWinGame();
															break;
														}
														else if(actions[i].Split(';')[0] == "Die")
														{
															ActionDie();
															break;
														}
											
													}
													if(this.CurrentGameButtonState != GameButtonState.CompleteActions)
														this.CurrentGameButtonState = GameButtonState.Nothing;
													// The dialog that ran is removed from the character
													// in the game data, so each dialog is played once
													// and the next talk picks the next one whose
													// objective is met.
													this.RemoveThisChatDialog(openRoom,openChar,found);

												}
												//remove talk as it has already been used
												if(this.CurrentGameButtonState != GameButtonState.CompleteActions)
													this.CurrentGameButtonState = GameButtonState.Nothing;
												this.Invalidate();
											}
											
											alreadyHandled = true;
											break;
										}
										else if(this.currentRoomInMemory.TheRoomLinks[index].Name.Split('.')[0] == "RoomLink")
										{
											// The room is displayed before the cache is refreshed,
											// so currentRoomInMemory.Name is already the new room
											// when its neighbours are loaded. The target must be
											// cached at this point, which the previous refresh
											// arranged.
											this.DisplaySelectedRoom(this.currentRoomInMemory.TheRoomLinks[index].Name.Split('.')[1]);
											this.LoadAdjacentRoomsIntoMemory(this.currentRoomInMemory.Name);
											this.CurrentGameButtonState = GameButtonState.Nothing;
											alreadyHandled = true;
											break;
										}
									}
					}
				}



				// Buttons are checked only when no room object took the click. The loop does not
				// break, so every button whose rectangle holds the point is processed.
				if(!alreadyHandled)
				{
					//check sysytem
					foreach(SystemButtons sb in systemButtons)
					{
						if(sb.SystemPoint.X <= x)
							if((sb.SystemPoint.X + sb.Width)>= x)
								if(sb.SystemPoint.Y <= y)
									if((sb.SystemPoint.Y + sb.Height)>= y)
									{
										// Take only arms the verb and prompts; the next click on a
										// room object or on empty space completes or cancels it.
										if(sb.Name == "Take")
										{
                        
											this.CurrentGameButtonState = GameButtonState.Take;
											this.currentMessage = "Take what....";
											this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
											alreadyHandled = true;
											this.Invalidate();
										}
										else if (sb.Name == "Give")
										{
											this.CurrentGameButtonState = GameButtonState.GiveUse;
											statWindow.ThirdParentForm = this;
											// ShowDialog blocks until the stat window closes; its
											// inventoryToSendBack then holds the chosen item, and
											// an empty value cancels the verb.
											statWindow.ShowDialog();
											this.InventoryToUse = statWindow.inventoryToSendBack;
											if(this.InventoryToUse != string.Empty)
											{
												this.currentMessage = "Use " + this.InventoryToUse+ " on.....";
												this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
												this.Invalidate();
											}
											else
											{
												this.CurrentGameButtonState = GameButtonState.Nothing;
											}
											alreadyHandled = true;
										}
										else if (sb.Name == "Talk")
										{
											
											this.CurrentGameButtonState = GameButtonState.Talk;
											this.currentMessage = "Talk to.....";
											this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
											this.Invalidate();
											alreadyHandled = true;
										}
										else if (sb.Name == "Inventory")
										{
											// Inventory behaves the same as Give: both open the
											// stat window and arm GiveUse with the chosen item.
											this.CurrentGameButtonState = GameButtonState.GiveUse;
											statWindow.ThirdParentForm = this;
											statWindow.ShowDialog();
											this.InventoryToUse = statWindow.inventoryToSendBack;
											if(this.InventoryToUse != string.Empty)
											{
												this.currentMessage = "Use " + this.InventoryToUse+ " on.....";
												this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
												this.Invalidate();
											}
											else
											{
												this.CurrentGameButtonState = GameButtonState.Nothing;
											}
											alreadyHandled = true;
										}
										else if((this.IsTheFormsMessageBoxShown == MessageBoxShown.Yes) && (sb.Name == "MessageArrow"))
										{
											// The arrow closes the panel only while it is shown;
											// otherwise a click on it falls through to the
											// empty-space handling below.
											this.IsTheFormsMessageBoxShown = MessageBoxShown.No;
											alreadyHandled = true;
											this.Invalidate();
										}
									}
					}
					//end of check system
				}
				// A click that reached nothing. With no verb chosen it shows the room description
				// again; a pending verb gets its refusal message and is cleared.
				if(!alreadyHandled)
					if(this.CurrentGameButtonState == GameButtonState.Nothing)
					{
						this.currentMessage = this.currentRoomInMemory.Discription;
						this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
						this.Invalidate();
					}
					else if(this.CurrentGameButtonState == GameButtonState.Take)
					{
						this.currentMessage = "You can not take this.";
						this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
						this.CurrentGameButtonState = GameButtonState.Nothing;
						this.Invalidate();
					}
					else if(this.CurrentGameButtonState == GameButtonState.Talk)
					{
						this.currentMessage = "You can not talk to this.";
						this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
						this.CurrentGameButtonState = GameButtonState.Nothing;
						this.Invalidate();
					}
					else if(this.CurrentGameButtonState == GameButtonState.GiveUse)
					{
						this.currentMessage = "You can not use " + this.InventoryToUse + " on this.";
						this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
						this.CurrentGameButtonState = GameButtonState.Nothing;
						this.Invalidate();
					}

			}
			}
			catch(Exception ex)
			{
				// an error while handling a click is shown to the player
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Returns room's links without the entry at indexOfLinkToRemove. The index must be in range
		/// and the list non-empty. ref lets the caller's field receive the new array.
		/// </summary>
		public void RemoveRoomLink(ref RoomHolding room, int indexOfLinkToRemove)
		{
			RoomLinks[] temp = new RoomLinks[room.TheRoomLinks.Length - 1];
			for(int i = 0; i < indexOfLinkToRemove; i++)
				temp[i] = room.TheRoomLinks[i];
			for(int i = indexOfLinkToRemove+1; i < room.TheRoomLinks.Length; i++)
				temp[i-1] = room.TheRoomLinks[i];
			room.TheRoomLinks = temp;
		}
		/// <summary>
		/// Hides an item in the game data instead of deleting it. ItemName is the full drawable
		/// name, such as "RoomItem.Key", and RoomName is matched exactly against the rooms.
		/// </summary>
		public void RemoveRoomItemFromGameInstance(string RoomName, string ItemName)
		{
			int roomIndex = 0;
			for(; roomIndex < this.gameInstance.AllRooms.Length; roomIndex++)
			{
				if(this.gameInstance.AllRooms[roomIndex].Name == RoomName)
					break;
			}

			int itemIndex = 0;
			
			for(; itemIndex < this.gameInstance.AllRooms[roomIndex].InvItemsInRoom.Length; itemIndex++)
			{
				if(this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[itemIndex].Name == ItemName)
					break;
			}
			// Because only Visible changes, the item stays in the saved XML but is skipped
			// whenever its room is built again.
			this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[itemIndex].Visible = false;
		}
		/// <summary>
		/// Deletes one accepted-item entry by copying the entries around it into an array one
		/// shorter. itemIndex must be inside the array.
		/// </summary>
		public void RemoveThisItemAcc(int roomIndex, int characterIndex, int itemIndex)
		{
			ItemAcc[] temp = new ItemAcc[this.gameInstance.AllRooms[roomIndex].TheCharacters[characterIndex].TheItemAcc.Length - 1];
			for(int i = 0; i < itemIndex; i++)
				temp[i] = this.gameInstance.AllRooms[roomIndex].TheCharacters[characterIndex].TheItemAcc[i];
			for(int i = itemIndex+1; i < this.gameInstance.AllRooms[roomIndex].TheCharacters[characterIndex].TheItemAcc.Length; i++)
				temp[i-1] = this.gameInstance.AllRooms[roomIndex].TheCharacters[characterIndex].TheItemAcc[i];
			this.gameInstance.AllRooms[roomIndex].TheCharacters[characterIndex].TheItemAcc = temp;
		}
		/// <summary>
		/// Deletes one dialog from a character in the game data with the same copy-around pattern;
		/// dialogIndex must be inside the array.
		/// </summary>
		public void RemoveThisChatDialog(int roomIndex, int characterIndex, int dialogIndex)
		{
			ChatDialog[] temp = new ChatDialog[this.gameInstance.AllRooms[roomIndex].TheCharacters[characterIndex].TheChatDialogs.Length - 1];
			for(int i = 0; i < dialogIndex; i++)
				temp[i] = this.gameInstance.AllRooms[roomIndex].TheCharacters[characterIndex].TheChatDialogs[i];
			for(int i = dialogIndex+1; i < this.gameInstance.AllRooms[roomIndex].TheCharacters[characterIndex].TheChatDialogs.Length; i++)
				temp[i-1] = this.gameInstance.AllRooms[roomIndex].TheCharacters[characterIndex].TheChatDialogs[i];
			this.gameInstance.AllRooms[roomIndex].TheCharacters[characterIndex].TheChatDialogs = temp;
		}

		/// <summary>
		/// Moves to the room named by the action. LoadTheRoom fills currentRoomInMemory,
		/// DisplayFirstRoom shows it and handles its sound, and the cache is then rebuilt around
		/// it. These steps must run in this order.
		/// </summary>
		public void ActionMoveTo(string parameters)
		{
			LoadTheRoom(parameters);
			DisplayFirstRoom();
			LoadAdjacentRoomsIntoMemory(parameters);

		}
		/// <summary>
		/// The argument is added to the user's inventory as given, with no check against the game's
		/// inventory definitions.
		/// </summary>
		public void ActionGiveUser(string parameters)
		{
			this.theUser.AddInventory(parameters);
		}
		/// <summary>
		/// Replaces the room sound with the given file, because PlayTheWav first clears the current
		/// graph.
		/// </summary>
		public void ActionPlaySound(string parameters)
		{
			PlayTheWav(parameters);

		}
		/// <summary>
		/// Only sets the text and shows the panel; the caller decides whether to pause the rest of
		/// its action list.
		/// </summary>
		public void ActionShowMessage(string parameters)
		{
			this.currentMessage = parameters;
			this.IsTheFormsMessageBoxShown = MessageBoxShown.Yes;
		}
		/// <summary>
		/// Adds the parsed amount to every counter with the given name, so negative values
		/// subtract; Score 10 with "CounterAdjust;Gold;-5" becomes 5. A non-numeric amount makes
		/// int.Parse throw, and the click handler's catch shows the message.
		/// </summary>
		public void ActionCounterAdjust(string parameter1, string parameter2)
		{
			for(int index = 0; index < gameInstance.GameCounters.Length; index++)
				if(gameInstance.GameCounters[index].Name == parameter1)
					gameInstance.GameCounters[index].Score += int.Parse(parameter2);

		}
		/// <summary>
		/// Makes an object in the room named parameter1 visible, first in the game data and then in
		/// any built copy of that room. parameter2 is tried as a room link first, then as a room
		/// item, then as a character, and the first kind that matches is used.
		/// </summary>
		public void ActionMakeVisible(string parameter1, string parameter2)
		{
			//finds if item is a room link/item in room or char
			bool isCharacter = false;
			bool isRoomItem = false;
			bool isRoomLink = false;
			bool foundItem = false;
			//get index of room being changed
			int roomIndex = 0;
			for(; roomIndex < this.gameInstance.AllRooms.Length; roomIndex++)
			{
				if(this.gameInstance.AllRooms[roomIndex].Name == parameter1)
					break;
			}

			int indexToChange = 0;
			
			//check if it is a RoomLink
			for(; indexToChange < this.gameInstance.AllRooms[roomIndex].AllRoomLinks.Length; indexToChange++)
			{
				// The link's DestinationRoom is compared with its text before the first ';', which
				// is the whole string when it contains none.
				if(this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].DestinationRoom.Split(';')[0] == parameter2)
				{
					isRoomLink = true;
					break;
				}
			}
			if(isRoomLink)
			{
				this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].Visible = true;
				foundItem = true;
			}
			else
			{
				//check if it is a RoomItem
				indexToChange = 0;
				for(; indexToChange < this.gameInstance.AllRooms[roomIndex].InvItemsInRoom.Length; indexToChange++)
				{
					if(this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].Name == parameter2)
					{
						isRoomItem = true;
						break;
					}
				}
				if(isRoomItem)
				{
					this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].Visible = true;
					foundItem = true;
				}
				else
				{
					indexToChange = 0;
					for(; indexToChange < this.gameInstance.AllRooms[roomIndex].TheCharacters.Length; indexToChange++)
					{
						if(this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].Name == parameter2)
						{
							isCharacter = true;
							break;
						}
					}
					if(isCharacter)
					{
						this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].InitialyVisible = true;
						foundItem = true;
					}
					else
						MessageBox.Show("there is a problem with ActionMakeVisible");
				}
			}
			// The game data alone would only affect rooms built later, so the current room and any
			// cached copy each get a new drawable appended for the object at once.
			if(foundItem)
			{
				// The new drawable is added at the end of the array, so it is drawn on top and is
				// the last to be hit-tested.
				if(this.currentRoomInMemory.Name == parameter1)
				{
					//we are changeing this room
					RoomLinks[] temp = new RoomLinks[this.currentRoomInMemory.TheRoomLinks.Length + 1];
					this.currentRoomInMemory.TheRoomLinks.CopyTo(temp,0);
					if(isRoomLink)
					{
						temp[this.currentRoomInMemory.TheRoomLinks.Length] = new RoomLinks();
						temp[this.currentRoomInMemory.TheRoomLinks.Length].TheImage = System.Drawing.Image.FromFile(this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].PictureLocation);
						temp[this.currentRoomInMemory.TheRoomLinks.Length].Height = this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].PicHeight;
						temp[this.currentRoomInMemory.TheRoomLinks.Length].Width = this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].PicWidth;
						temp[this.currentRoomInMemory.TheRoomLinks.Length].Name = this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].DestinationRoom;
						temp[this.currentRoomInMemory.TheRoomLinks.Length].SystemPoint = new Point(this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].ScreenX,this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].ScreenY);
					}
					else if(isRoomItem)
					{
						int index = 0;
						for(;index < this.gameInstance.InvItems.Length; index++)
						{
							if (this.gameInstance.InvItems[index].InvItemName == this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].Name.Split('.')[1])
							{
								break;
							}
						}
						temp[this.currentRoomInMemory.TheRoomLinks.Length] = new RoomLinks();
						temp[this.currentRoomInMemory.TheRoomLinks.Length].TheImage = System.Drawing.Image.FromFile(this.gameInstance.InvItems[index].PictureLocation);
						temp[this.currentRoomInMemory.TheRoomLinks.Length].Height = this.gameInstance.InvItems[index].PicHeight;
						temp[this.currentRoomInMemory.TheRoomLinks.Length].Width = this.gameInstance.InvItems[index].PicWidth;
						temp[this.currentRoomInMemory.TheRoomLinks.Length].Name = this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].Name;
						temp[this.currentRoomInMemory.TheRoomLinks.Length].SystemPoint = new Point(this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].ScreenX,this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].ScreenY);
					}
					else if(isCharacter)
					{
						temp[this.currentRoomInMemory.TheRoomLinks.Length] = new RoomLinks();
						temp[this.currentRoomInMemory.TheRoomLinks.Length].TheImage = System.Drawing.Image.FromFile(this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].ImageLocation);
						temp[this.currentRoomInMemory.TheRoomLinks.Length].Height = this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].ImageHeight;
						temp[this.currentRoomInMemory.TheRoomLinks.Length].Width = this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].ImageWidth;
						temp[this.currentRoomInMemory.TheRoomLinks.Length].Name = this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].Name;
						temp[this.currentRoomInMemory.TheRoomLinks.Length].SystemPoint = new Point(this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].ScreenX,this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].ScreenY);
					}
					this.currentRoomInMemory.TheRoomLinks = temp;
				}
				//get index of room to change
				bool foundRoom2 = false;
				int indexRoom2 = 0;
				// A room that is not in the adjacent cache needs no update here; it is built from
				// the now-changed game data when it is next loaded.
				for(; indexRoom2 < this.allAdjacentRooms.Length; indexRoom2++)
				{
					if(this.allAdjacentRooms[indexRoom2].Name == parameter1)
					{
						foundRoom2 = true;
						break;
					}
				}
				if(foundRoom2)
				{
					//we are changing this room
					RoomLinks[] temp = new RoomLinks[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length + 1];
					this.allAdjacentRooms[indexRoom2].TheRoomLinks.CopyTo(temp,0);
					if(isRoomLink)
					{
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length] = new RoomLinks();
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].TheImage = System.Drawing.Image.FromFile(this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].PictureLocation);
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].Height = this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].PicHeight;
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].Width = this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].PicWidth;
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].Name = this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].DestinationRoom;
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].SystemPoint = new Point(this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].ScreenX,this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].ScreenY);
					}
					else if(isRoomItem)
					{
						int index = 0;
						for(;index < this.gameInstance.InvItems.Length; index++)
						{
							if (this.gameInstance.InvItems[index].InvItemName == this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].Name.Split('.')[1])
							{
								break;
							}
						}
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length] = new RoomLinks();
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].TheImage = System.Drawing.Image.FromFile(this.gameInstance.InvItems[index].PictureLocation);
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].Height = this.gameInstance.InvItems[index].PicHeight;
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].Width = this.gameInstance.InvItems[index].PicWidth;
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].Name = this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].Name;
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].SystemPoint = new Point(this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].ScreenX,this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].ScreenY);
					}
					else if(isCharacter)
					{
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length] = new RoomLinks();
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].TheImage = System.Drawing.Image.FromFile(this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].ImageLocation);
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].Height = this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].ImageHeight;
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].Width = this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].ImageWidth;
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].Name = this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].Name;
						temp[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length].SystemPoint = new Point(this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].ScreenX,this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].ScreenY);
					}
					this.allAdjacentRooms[indexRoom2].TheRoomLinks = temp;
				}
			}
		}
		/// <summary>
		/// Hides an object in the room named parameter1 by clearing its flag in the game data. It
		/// then removes the first drawable named parameter2 from the current room and from any
		/// cached copy of that room, using the same link, item, character order as
		/// ActionMakeVisible.
		/// </summary>
		public void ActionMakeInvisible(string parameter1, string parameter2)
		{
			//finds if item is a room link/item in room or char
			bool isCharacter = false;
			bool isRoomItem = false;
			bool isRoomLink = false;
			bool foundItem = false;
			//get index of room being changed
			int roomIndex = 0;
			for(; roomIndex < this.gameInstance.AllRooms.Length; roomIndex++)
			{
				if(this.gameInstance.AllRooms[roomIndex].Name == parameter1)
					break;
			}

			int indexToChange = 0;
			
			//check if it is a RoomLink
			for(; indexToChange < this.gameInstance.AllRooms[roomIndex].AllRoomLinks.Length; indexToChange++)
			{
				if(this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].DestinationRoom.Split(';')[0] == parameter2)
				{
					isRoomLink = true;
					break;
				}
			}
			if(isRoomLink)
			{
				this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].Visible = false;
				foundItem = true;
			}
			else
			{
				//check if it is a RoomItem
				indexToChange = 0;
				for(; indexToChange < this.gameInstance.AllRooms[roomIndex].InvItemsInRoom.Length; indexToChange++)
				{
					if(this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].Name == parameter2)
					{
						isRoomItem = true;
						break;
					}
				}
				if(isRoomItem)
				{
					this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].Visible = false;
					foundItem = true;
				}
				else
				{
					indexToChange = 0;
					for(; indexToChange < this.gameInstance.AllRooms[roomIndex].TheCharacters.Length; indexToChange++)
					{
						if(this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].Name == parameter2)
						{
							isCharacter = true;
							break;
						}
					}
					if(isCharacter)
					{
						this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].InitialyVisible = false;
						foundItem = true;
					}
					else
						MessageBox.Show("there is a problem with ActionMakeInvisible");
				}
			}
			if(foundItem)
			{
				if(this.currentRoomInMemory.Name == parameter1)
				{
					//we are changeing this room
					RoomLinks[] temp = new RoomLinks[this.currentRoomInMemory.TheRoomLinks.Length - 1];
					int p = 0;
					// p is the first drawable whose full name equals parameter2; the copy around
					// it gives an array one shorter.
					for(;p < this.currentRoomInMemory.TheRoomLinks.Length; p++)
					{
						if(this.currentRoomInMemory.TheRoomLinks[p].Name == parameter2)
							break;
					}
					for(int i = 0; i < p; i++)
						temp[i] = this.currentRoomInMemory.TheRoomLinks[i];
					for(int i = p+1; i < this.currentRoomInMemory.TheRoomLinks.Length; i++)
						temp[i-1] = this.currentRoomInMemory.TheRoomLinks[i];
					this.currentRoomInMemory.TheRoomLinks = temp;
				}
				//get index of room to change
				bool foundRoom2 = false;
				int indexRoom2 = 0;
				for(; indexRoom2 < this.allAdjacentRooms.Length; indexRoom2++)
				{
					if(this.allAdjacentRooms[indexRoom2].Name == parameter1)
					{
						foundRoom2 = true;
						break;
					}
				}
				if(foundRoom2)
				{
					RoomLinks[] temp = new RoomLinks[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length - 1];
					int p = 0;
					for(;p < this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length; p++)
					{
						if(this.allAdjacentRooms[indexRoom2].TheRoomLinks[p].Name == parameter2)
							break;
					}
					for(int i = 0; i < p; i++)
						temp[i] = this.allAdjacentRooms[indexRoom2].TheRoomLinks[i];
					for(int i = p+1; i < this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length; i++)
						temp[i-1] = this.allAdjacentRooms[indexRoom2].TheRoomLinks[i];
					this.allAdjacentRooms[indexRoom2].TheRoomLinks = temp;
				}
			}
		}
		/// <summary>
		/// "Inventory" as the first argument removes the item from the user. Any other first
		/// argument is treated as a room name, and the object is hidden in the game data and
		/// dropped from the built copies of that room, as ActionMakeInvisible does.
		/// </summary>
		public void ActionRemove(string parameter1, string parameter2)
		{
			if(parameter1 == "Inventory")
				this.theUser.RemoveInvItem(parameter2);
			else
			{		
				//finds if item is a room link/item in room or char
				bool isCharacter = false;
				bool isRoomItem = false;
				bool isRoomLink = false;
				bool foundItem = false;
				//get index of room being changed
				int roomIndex = 0;
				for(; roomIndex < this.gameInstance.AllRooms.Length; roomIndex++)
				{
					if(this.gameInstance.AllRooms[roomIndex].Name == parameter1)
						break;
				}

				int indexToChange = 0;
			
				//check if it is a RoomLink
				for(; indexToChange < this.gameInstance.AllRooms[roomIndex].AllRoomLinks.Length; indexToChange++)
				{
					if(this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].DestinationRoom.Split(';')[0] == parameter2)
					{
						isRoomLink = true;
						break;
					}
				}
				if(isRoomLink)
				{
					this.gameInstance.AllRooms[roomIndex].AllRoomLinks[indexToChange].Visible = false;
					foundItem = true;
				}
				else
				{
					//check if it is a RoomItem
					indexToChange = 0;
					for(; indexToChange < this.gameInstance.AllRooms[roomIndex].InvItemsInRoom.Length; indexToChange++)
					{
						if(this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].Name == parameter2)
						{
							isRoomItem = true;
							break;
						}
					}
					if(isRoomItem)
					{
						this.gameInstance.AllRooms[roomIndex].InvItemsInRoom[indexToChange].Visible = false;
						foundItem = true;
					}
					else
					{
						indexToChange = 0;
						for(; indexToChange < this.gameInstance.AllRooms[roomIndex].TheCharacters.Length; indexToChange++)
						{
							if(this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].Name == parameter2)
							{
								isCharacter = true;
								break;
							}
						}
						if(isCharacter)
						{
							this.gameInstance.AllRooms[roomIndex].TheCharacters[indexToChange].InitialyVisible = false;
							foundItem = true;
						}
						else
							MessageBox.Show("there is a problem with ActionMakeInvisible");
					}
				}
				// A removed object stays in the game data with its flag cleared, so a later
				// MakeVisible can bring it back.
				if(foundItem)
				{
					if(this.currentRoomInMemory.Name == parameter1)
					{
						//we are changeing this room
						RoomLinks[] temp = new RoomLinks[this.currentRoomInMemory.TheRoomLinks.Length - 1];
						int p = 0;
						for(;p < this.currentRoomInMemory.TheRoomLinks.Length; p++)
						{
							if(this.currentRoomInMemory.TheRoomLinks[p].Name == parameter2)
								break;
						}
						for(int i = 0; i < p; i++)
							temp[i] = this.currentRoomInMemory.TheRoomLinks[i];
						for(int i = p+1; i < this.currentRoomInMemory.TheRoomLinks.Length; i++)
							temp[i-1] = this.currentRoomInMemory.TheRoomLinks[i];
						this.currentRoomInMemory.TheRoomLinks = temp;
					}
					//get index of room to change
					bool foundRoom2 = false;
					int indexRoom2 = 0;
					for(; indexRoom2 < this.allAdjacentRooms.Length; indexRoom2++)
					{
						if(this.allAdjacentRooms[indexRoom2].Name == parameter1)
						{
							foundRoom2 = true;
							break;
						}
					}
					if(foundRoom2)
					{
						RoomLinks[] temp = new RoomLinks[this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length - 1];
						int p = 0;
						for(;p < this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length; p++)
						{
							if(this.allAdjacentRooms[indexRoom2].TheRoomLinks[p].Name == parameter2)
								break;
						}
						for(int i = 0; i < p; i++)
							temp[i] = this.allAdjacentRooms[indexRoom2].TheRoomLinks[i];
						for(int i = p+1; i < this.allAdjacentRooms[indexRoom2].TheRoomLinks.Length; i++)
							temp[i-1] = this.allAdjacentRooms[indexRoom2].TheRoomLinks[i];
						this.allAdjacentRooms[indexRoom2].TheRoomLinks = temp;
					}
				}

			}
		}
		/// <summary>
		/// Only the first objective with this name is changed, and a name that matches none changes
		/// nothing. Talk reads these flags to choose a dialog.
		/// </summary>
		public void ActionChangeObjectiveToTrue(string parameters)
		{
			for(int index = 0; index < this.gameInstance.GameObjectives.Length; index++)
				if(this.gameInstance.GameObjectives[index].GameObjectiveName == parameters)
				{
					this.gameInstance.GameObjectives[index].BoolValue = true;
					break;
				}
		}
		public void ActionChangeObjectiveToFalse(string parameters)
		{
			for(int index = 0; index < this.gameInstance.GameObjectives.Length; index++)
				if(this.gameInstance.GameObjectives[index].GameObjectiveName == parameters)
				{
					this.gameInstance.GameObjectives[index].BoolValue = false;
					break;
				}
		}
		/// <summary>
		/// Switches to the credits screen at menu size. Form1_Click has no Won branch, so only
		/// Escape leaves this screen.
		/// </summary>
		public void ActionWinGame()
		{
			this.TheCurrentGameState = GameState.Won;
			this.BackgroundImage = originalBackground;
			this.ClientSize = new System.Drawing.Size(1024, 712);
			Rectangle screenArea = Screen.PrimaryScreen.Bounds;
			this.Location = new Point((screenArea.Width - this.Width)/2,(screenArea.Height - this.Height)/2);
			this.Invalidate();
		}
		public void ActionDie()
		{
			// As with Escape, the current room becomes OpeningRoom, so Play after a death resumes
			// in the room where it happened, with all game data changes kept.
			this.gameInstance.OpeningRoom = this.currentRoomInMemory.Name;
			this.TheCurrentGameState = GameState.Menu;
			this.BackgroundImage = originalBackground;
			this.ClientSize = new System.Drawing.Size(1024, 712);
			Rectangle screenArea = Screen.PrimaryScreen.Bounds;
			this.Location = new Point((screenArea.Width - this.Width)/2,(screenArea.Height - this.Height)/2);
			this.Invalidate();
		}
	}
}
