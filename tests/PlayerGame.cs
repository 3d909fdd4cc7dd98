/*
 * Builds a two-room game in memory, saves it as XML and plays it through the player's Form1. Each
 * click calls the form's click handler directly after moving the cursor to a chosen point. The
 * constructor redirects Console.Out into Out for the object's lifetime, so tests can search what
 * the player prints, and Dispose restores it. Tests edit Game, often through TheGuard, Says and
 * Accepts, before Load, which saves and then loads through LoadFile; Play adds the menu's Play
 * click. Message, RoomName, State and Verb read the form's private fields by name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using WindowsApplication4;
using Player = The_Game.Form1;

namespace Tests
{
	/// <summary>
	/// A small two-room game written with the game definition classes, and the clicks that play
	/// it through the player's Form1.
	/// </summary>
	public class PlayerGame : IDisposable
	{
		public Files Files = new Files();
		public GameInstance Game;
		public Player Form;
		public string HallWav;
		public StringWriter Out = new StringWriter();
		private TextWriter oldOut;

		/// <summary>
		/// The buttons are 20 pixels square at X 10, 40, 70 and 100 with Y 10, so Take, Give and
		/// Talk hit the centres of the first three; the fourth, Inventory, is centred at (110, 20).
		/// </summary>
		public static Point Take = new Point(20, 20), Give = new Point(50, 20), Talk = new Point(80, 20);
		/// <summary>
		/// Arrow hits the message box picture at (610, 450). ToCellar hits the link that both rooms
		/// place at (300, 100), so the same point goes there and back. Key hits the hall's Key at
		/// (200, 200).
		/// </summary>
		public static Point Arrow = new Point(620, 460), ToCellar = new Point(310, 110), Key = new Point(210, 210);
		/// <summary>
		/// Gem lies on the Gem at (250, 200), Guard inside the guard's 30 pixel image at (400,
		/// 200), and Nothing outside every picture.
		/// </summary>
		public static Point Gem = new Point(260, 210), Guard = new Point(415, 215), Nothing = new Point(500, 300);

		public PlayerGame()
		{
			oldOut = Console.Out;
			Console.SetOut(Out);
			Game = new GameInstance("Test");
			Game.GameScreenSizeX = 640;
			Game.GameScreenSizeY = 480;
			// Tests expect Escape and Die to overwrite OpeningRoom in the loaded game, so the next
			// Play starts where the player stopped.
			Game.OpeningRoom = "Hall";
			Game.Credits = "The End";
			string[] names = new string[] { "Take", "Give", "Talk", "Inventory" };
			Game.TheGameButtons = new GameButton[4];
			for(int i = 0; i < 4; i++)
			{
				Game.TheGameButtons[i] = new GameButton();
				Game.TheGameButtons[i].Name = names[i];
				Game.TheGameButtons[i].PictureLocation = Files.Picture(names[i], 20, 20);
				Game.TheGameButtons[i].ScreenX = 10 + 30 * i;
				Game.TheGameButtons[i].ScreenY = 10;
				Game.TheGameButtons[i].PicHeight = 20;
				Game.TheGameButtons[i].PicWidth = 20;
			}
			Game.TheMessageBoxConfig = new MessageBoxConfig();
			Game.TheMessageBoxConfig.ScreenX = 0;
			Game.TheMessageBoxConfig.ScreenY = 400;
			Game.TheMessageBoxConfig.Width = 600;
			Game.TheMessageBoxConfig.Height = 80;
			Game.TheMessageBoxConfig.TheColor = true;
			Game.TheMessageBoxConfig.PicLocation = Files.Picture("arrow", 20, 20);
			Game.TheMessageBoxConfig.PicHeight = 20;
			Game.TheMessageBoxConfig.PicWidth = 20;
			Game.TheMessageBoxConfig.PicScreenX = 610;
			Game.TheMessageBoxConfig.PicScreenY = 450;
			// Only Key and Gem are placed in the hall; Coin reaches the player only through
			// GiveUser or AddInventory.
			Game.InvItems = new InvItem[] { Item("Key", "A brass key."), Item("Gem", "A red gem."), Item("Coin", "A gold coin.") };
			// Start is true from the outset, so a dialog keyed on it runs at the first talk; Met
			// stays false until an action sets it.
			Game.GameObjectives = new GameObjective[] { Objective("Start", true), Objective("Met", false) };
			GameCounter gold = new GameCounter();
			gold.Name = "Gold";
			Game.GameCounters = new GameCounter[] { gold };

			HallWav = Files.Wav("hall");
			Room hall = NewRoom("Hall", HallWav, "A long hall.");
			hall.AllRoomLinks = new ARoomLink[] { Link("Cellar", 300, 100) };
			hall.InvItemsInRoom = new InvInRoom[] { InRoom("Key", 200, 200, true), InRoom("Gem", 250, 200, false) };
			Character guard = new Character();
			guard.Name = "Character.Guard";
			guard.Discription = "A stern guard.";
			guard.ImageLocation = Files.Picture("guard", 30, 30);
			guard.ImageHeight = 30;
			guard.ImageWidth = 30;
			guard.ScreenX = 400;
			guard.ScreenY = 200;
			guard.InitialyVisible = true;
			hall.TheCharacters = new Character[] { guard };
			// A null wav is what lets a test see the hall's sound stop when the player enters.
			Room cellar = NewRoom("Cellar", null, "A damp cellar.");
			cellar.AllRoomLinks = new ARoomLink[] { Link("Hall", 300, 100) };
			// Order matters: AllRooms[0] is the hall and AllRooms[1] the cellar, as TheGuard,
			// LoadedGuard and the tests index them.
			Game.AddARoom(hall);
			Game.AddARoom(cellar);
		}

		public Character TheGuard { get { return Game.AllRooms[0].TheCharacters[0]; } }

		/// <summary>
		/// The guard as the loaded game holds it.
		/// </summary>
		public Character LoadedGuard(The_Game.Form1 f)
		{
			return f.gameInstance.AllRooms[0].TheCharacters[0];
		}

		public void Says(string objective, params string[] actions)
		{
			ChatDialog d = new ChatDialog();
			d.TheGameObjective = objective;
			d.Actions = actions;
			// Each call copies the earlier dialogs and appends one, so dialogs keep the order of
			// the calls.
			ChatDialog[] t = new ChatDialog[TheGuard.TheChatDialogs.Length + 1];
			TheGuard.TheChatDialogs.CopyTo(t, 0);
			t[TheGuard.TheChatDialogs.Length] = d;
			TheGuard.TheChatDialogs = t;
		}

		public void Accepts(string item, params string[] actions)
		{
			ItemAcc a = new ItemAcc();
			a.Name = item;
			a.Actions = actions;
			TheGuard.TheItemAcc = new ItemAcc[] { a };
		}

		public string Save()
		{
			// Every call writes the same game.xml, so a later Save replaces the earlier one.
			string path = Files.In("game.xml");
			XmlSerializer xs = new XmlSerializer(typeof(GameInstance));
			StreamWriter sw = new StreamWriter(path);
			xs.Serialize(sw, Game);
			sw.Close();
			return path;
		}

		/// <summary>
		/// Saves the game and loads it with the menu's Load button and its file dialog.
		/// </summary>
		public Player Load()
		{
			return LoadFile(Save());
		}

		/// <summary>
		/// Loads the file with the menu's Load button, in the window already open if there is one.
		/// </summary>
		public Player LoadFile(string path)
		{
			// The window is made once and later loads reuse it, so a reload runs in a form that
			// has already played.
			if(Form == null)
			{
				Form = new Player();
				Form.Show();
				Application.DoEvents();
			}
			// The answer is armed before the click so it can fill the file dialog that the button
			// at (500, 330) opens.
			ChooseFile answer = new ChooseFile(path, Form);
			ClickAt(new Point(500, 330));
			Assert(answer.Answered, "file dialog answered");
			return Form;
		}

		public Player Play()
		{
			Load();
			ClickPlay();
			return Form;
		}

		public void ClickPlay()
		{
			// The menu is painted before Play, as on screen.
			Form.Refresh();
			ClickAt(new Point(500, 200));
		}

		public void ClickAt(Point p)
		{
			Application.DoEvents();
			// The handler gets EventArgs.Empty, so the point reaches it only through
			// Cursor.Position, in screen coordinates. The DoEvents calls let pending messages run
			// before and after the click.
			Cursor.Position = Form.PointToScreen(p);
			Priv.Call(Form, "Form1_Click", new object[] { Form, EventArgs.Empty });
			Application.DoEvents();
		}

		public void Escape()
		{
			// Character 27 is Escape.
			Priv.Call(Form, "Form1_KeyPress", new object[] { Form, new KeyPressEventArgs((char)27) });
		}

		public string Message { get { return (string)Priv.Get(Form, "currentMessage"); } }
		public string RoomName { get { return ((The_Game.RoomHolding)Priv.Get(Form, "currentRoomInMemory")).Name; } }
		public string State { get { return Priv.Get(Form, "TheCurrentGameState").ToString(); } }
		public string Verb { get { return Priv.Get(Form, "CurrentGameButtonState").ToString(); } }

		public string[] Shown()
		{
			// The tests expect this array to list items and the character as well as links, in
			// display order, and to leave out what is hidden or removed.
			The_Game.RoomLinks[] links = ((The_Game.RoomHolding)Priv.Get(Form, "currentRoomInMemory")).TheRoomLinks;
			string[] names = new string[links.Length];
			for(int i = 0; i < links.Length; i++)
				names[i] = links[i].Name;
			return names;
		}

		public string[] Inventory { get { return Form.theUser.Inventory; } }

		static void Assert(bool b, string what)
		{
			if(!b) throw new Exception("not done: " + what);
		}

		InvItem Item(string name, string description)
		{
			InvItem i = new InvItem();
			i.InvItemName = name;
			i.Description = description;
			i.PictureLocation = Files.Picture(name, 20, 20);
			i.PicHeight = 20;
			i.PicWidth = 20;
			return i;
		}

		static GameObjective Objective(string name, bool value)
		{
			GameObjective o = new GameObjective();
			o.GameObjectiveName = name;
			o.BoolValue = value;
			return o;
		}

		public Room NewRoom(string name, string wav, string description)
		{
			Room r = new Room();
			r.Name = name;
			r.BackGroundPicLocation = Files.Picture(name, 640, 480);
			r.WavFileLocation = wav;
			r.Description = description;
			return r;
		}

		public ARoomLink Link(string room, int x, int y)
		{
			ARoomLink l = new ARoomLink();
			l.DestinationRoom = "RoomLink." + room;
			l.PictureLocation = Files.Picture("link" + room, 20, 20);
			l.PicHeight = 20;
			l.PicWidth = 20;
			l.ScreenX = x;
			l.ScreenY = y;
			l.Visible = true;
			return l;
		}

		static InvInRoom InRoom(string item, int x, int y, bool visible)
		{
			InvInRoom i = new InvInRoom();
			i.Name = "RoomItem." + item;
			i.ScreenX = x;
			i.ScreenY = y;
			i.Visible = visible;
			return i;
		}

		public void Dispose()
		{
			Console.SetOut(oldOut);
			if(Form != null)
				Form.Dispose();
			Files.Dispose();
		}
	}
}
