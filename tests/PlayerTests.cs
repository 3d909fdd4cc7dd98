/*
 * Plays the PlayerGame scenario through clicks and checks the player form's state, messages, room
 * cache and loaded game. A PickFromStats is created before the click that opens the stats window,
 * and its Answer receives that window. It records every inventory and counter line first, then
 * either selects its item and presses Use or closes the window. Most tests edit the game
 * definition with Says or Accepts and call Play. They then click a verb followed by a target,
 * reading Verb, Message and Shown between steps.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WindowsApplication4;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Picks an item in the player's stats window, or closes it without a pick when item is null.
	/// </summary>
	public class PickFromStats : ModalAnswer
	{
		private string item;
		public string Listed = "";

		public PickFromStats(string theItem, params Form[] ignoredForms) : base(ignoredForms)
		{
			item = theItem;
		}

		/// <summary>
		/// Listed is filled before the pick or the close, so it shows the window's contents as
		/// opened, such as "Coin;Gold: 0;".
		/// </summary>
		protected override void Answer(Form f)
		{
			ListBox inventory = (ListBox)Priv.Get(f, "InventoryListBox");
			foreach(object o in inventory.Items)
				Listed += o + ";";
			foreach(object o in ((ListBox)Priv.Get(f, "CountersListBox")).Items)
				Listed += o + ";";
			if(item == null)
			{
				f.Close();
				return;
			}
			// Selecting by value needs the item to be in the list, which is why the tests add it
			// to the inventory first.
			inventory.SelectedItem = item;
			Priv.Click(f, "UseButton_Click");
		}
	}

	public class PlayerTests
	{
		[Fact]
		public void LoadFromTheMenuBuildsButtonsAndOpeningRoom()
		{
			using(PlayerGame g = new PlayerGame())
			{
				g.Load();
				Assert.Equal(5, ((Array)Priv.Get(g.Form, "systemButtons")).Length);
				Assert.Equal("Hall", g.RoomName);
				// The Gem is absent because it starts invisible; the order is link, then item,
				// then character.
				Assert.Equal(new string[] { "RoomLink.Cellar", "RoomItem.Key", "Character.Guard" }, g.Shown());
				Assert.Equal("Menu", g.State);
			}
		}

		[Fact]
		public void PlayShowsTheRoomAndPlaysItsWav()
		{
			using(PlayerGame g = new PlayerGame())
			{
				g.Play();
				Assert.Equal("PlayingGame", g.State);
				Assert.Equal("A long hall.", g.Message);
				Assert.Equal(new Size(640, 480), g.Form.ClientSize);
				Assert.Contains(g.HallWav + ": Running", g.Out.ToString());
			}
		}

		[Fact]
		public void ALinkMovesToTheNextRoomAndBack()
		{
			using(PlayerGame g = new PlayerGame())
			{
				g.Play();
				g.ClickAt(PlayerGame.ToCellar);
				Assert.Equal("Cellar", g.RoomName);
				Assert.Equal("A damp cellar.", g.Message);
				// The cellar has no wav, so the hall's sound stops.
				Assert.Contains(g.HallWav + ": Stopped", g.Out.ToString());
				g.ClickAt(PlayerGame.ToCellar);
				Assert.Equal("Hall", g.RoomName);
			}
		}

		string[] Cached(PlayerGame g)
		{
			The_Game.RoomHolding[] rooms = (The_Game.RoomHolding[])Priv.Get(g.Form, "allAdjacentRooms");
			string[] names = new string[rooms.Length];
			for(int i = 0; i < rooms.Length; i++)
				names[i] = rooms[i].Name;
			// Names are sorted so the checks do not depend on the order in which the cache holds
			// its rooms.
			Array.Sort(names);
			return names;
		}

		[Fact]
		public void TheRoomCacheHoldsExactlyTheLinkedRooms()
		{
			using(PlayerGame g = new PlayerGame())
			{
				// Hall and Cellar link to each other and to the Attic, which links to the Cellar.
				Point toAttic = new Point(360, 110);
				Room attic = g.NewRoom("Attic", null, "A dusty attic.");
				attic.AllRoomLinks = new ARoomLink[] { g.Link("Cellar", 300, 100) };
				g.Game.AddARoom(attic);
				// Hall and Cellar keep their link back at (300, 100) and each gain one to the
				// Attic at (350, 100), which toAttic hits.
				g.Game.AllRooms[0].AllRoomLinks = new ARoomLink[] { g.Game.AllRooms[0].AllRoomLinks[0], g.Link("Attic", 350, 100) };
				g.Game.AllRooms[1].AllRoomLinks = new ARoomLink[] { g.Game.AllRooms[1].AllRoomLinks[0], g.Link("Attic", 350, 100) };
				// This chat removes the Key from the hall while the hall is on screen; the last
				// check expects the Key gone.
				g.Says("Start", "Remove;Hall;RoomItem.Key", "ShowMessage;Gone");
				g.Play();
				// Element 1 is taken as the Attic, following the hall's link order of Cellar then
				// Attic.
				object atticInMemory = ((Array)Priv.Get(g.Form, "allAdjacentRooms")).GetValue(1);
				g.ClickAt(PlayerGame.ToCellar);
				Assert.Equal(new string[] { "Attic", "Hall" }, Cached(g));
				// A room still linked is kept, not built again.
				Assert.True(Array.IndexOf((Array)Priv.Get(g.Form, "allAdjacentRooms"), atticInMemory) >= 0);
				g.ClickAt(toAttic);
				// The Attic links only to the Cellar, so the hall is dropped from the cache.
				Assert.Equal(new string[] { "Cellar" }, Cached(g));
				// These two clicks go from Attic to Cellar, then from Cellar to Hall, through the
				// same link position.
				g.ClickAt(PlayerGame.ToCellar);
				g.ClickAt(PlayerGame.ToCellar);
				Assert.Equal("Hall", g.RoomName);
				Assert.Equal(new string[] { "Attic", "Cellar" }, Cached(g));
				// The room on screen is changed once.
				g.ClickAt(PlayerGame.Talk);
				g.ClickAt(PlayerGame.Guard);
				Assert.Equal("Gone", g.Message);
				Assert.Equal(new string[] { "RoomLink.Cellar", "RoomLink.Attic", "Character.Guard" }, g.Shown());
			}
		}

		[Fact]
		public void LookingShowsDescriptions()
		{
			using(PlayerGame g = new PlayerGame())
			{
				g.Play();
				// With no verb chosen, a click shows a description of what it hits: the item, the
				// character, or the room when nothing is hit.
				g.ClickAt(PlayerGame.Key);
				Assert.Equal("A brass key.", g.Message);
				g.ClickAt(PlayerGame.Guard);
				Assert.Equal("A stern guard.", g.Message);
				g.ClickAt(PlayerGame.Nothing);
				Assert.Equal("A long hall.", g.Message);
			}
		}

		[Fact]
		public void TakeMovesAnItemIntoTheInventory()
		{
			using(PlayerGame g = new PlayerGame())
			{
				g.Play();
				g.ClickAt(PlayerGame.Take);
				Assert.Equal("Take", g.Verb);
				g.ClickAt(PlayerGame.Key);
				Assert.Equal(new string[] { "Key" }, g.Inventory);
				Assert.Equal(new string[] { "RoomLink.Cellar", "Character.Guard" }, g.Shown());
				// The definition's Key is hidden too, which is what a later save keeps.
				Assert.False(g.Form.gameInstance.AllRooms[0].InvItemsInRoom[0].Visible);
				Assert.Equal("Nothing", g.Verb);
			}
		}

		[Fact]
		public void VerbsRefuseWhatTheyCannotDo()
		{
			using(PlayerGame g = new PlayerGame())
			{
				// The guard accepts only the Gem, so giving it the Coin is refused.
				g.Accepts("Gem", "WinGame");
				g.Play();
				g.ClickAt(PlayerGame.Take);
				g.ClickAt(PlayerGame.Guard);
				Assert.Equal("You cannot take Guard.", g.Message);
				g.ClickAt(PlayerGame.Take);
				g.ClickAt(PlayerGame.Nothing);
				Assert.Equal("You can not take this.", g.Message);
				g.ClickAt(PlayerGame.Talk);
				g.ClickAt(PlayerGame.Guard);
				Assert.Equal("Guard does not want to talk.", g.Message);
				g.ClickAt(PlayerGame.Talk);
				g.ClickAt(PlayerGame.Key);
				Assert.Equal("You can not talk to this.", g.Message);
				g.Form.theUser.AddInventory("Coin");
				// The answer is armed before Give opens the stats window, where it picks Coin.
				new PickFromStats("Coin", g.Form);
				g.ClickAt(PlayerGame.Give);
				g.ClickAt(PlayerGame.Guard);
				Assert.Equal("Guard has no use for this.", g.Message);
				Assert.Equal("Nothing", g.Verb);
				Assert.Equal("PlayingGame", g.State);
			}
		}

		[Fact]
		public void GivingAnAcceptedItemRunsItsActionsOnce()
		{
			using(PlayerGame g = new PlayerGame())
			{
				g.Accepts("Coin", "CounterAdjust;Gold;5", "ChangeObjectiveToTrue;Met");
				g.Play();
				g.Form.theUser.AddInventory("Coin");
				PickFromStats pick = new PickFromStats("Coin", g.Form);
				g.ClickAt(PlayerGame.Give);
				// Counters are listed as a name and a score; Gold is at 0 here.
				Assert.Equal("Coin;Gold: 0;", pick.Listed);
				Assert.Equal("Use Coin on.....", g.Message);
				g.ClickAt(PlayerGame.Guard);
				Assert.Equal(5, g.Form.gameInstance.GameCounters[0].Score);
				Assert.True(g.Form.gameInstance.GameObjectives[1].BoolValue);
				// The accepted entry is removed from the loaded guard, so a second Coin would not
				// run the actions again.
				Assert.Empty(g.LoadedGuard(g.Form).TheItemAcc);
				Assert.Equal("Nothing", g.Verb);
			}
		}

		[Fact]
		public void ClosingTheStatsWindowWithoutAPickDropsTheVerb()
		{
			using(PlayerGame g = new PlayerGame())
			{
				g.Play();
				PickFromStats pick = new PickFromStats(null, g.Form);
				g.ClickAt(new Point(110, 20));
				Assert.True(pick.Answered);
				Assert.Equal("Nothing", g.Verb);
				// (110, 20) is the Inventory button; closing the window without a pick leaves no
				// verb and no chosen item.
				Assert.Equal("", g.Form.InventoryToUse);
			}
		}

		[Fact]
		public void TalkRunsTheDialogAndTheArrowResumesIt()
		{
			using(PlayerGame g = new PlayerGame())
			{
				// ShowMessage keeps everything after its first semicolon, as the expected "Hello;
				// stranger" shows.
				g.Says("Start", "GiveUser;Gem", "ShowMessage;Hello; stranger", "MakeVisible;Hall;RoomItem.Gem", "CounterAdjust;Gold;2", "ShowMessage;Bye; for now");
				g.Play();
				g.ClickAt(PlayerGame.Talk);
				g.ClickAt(PlayerGame.Guard);
				Assert.Equal(new string[] { "Gem" }, g.Inventory);
				Assert.Equal("Hello; stranger", g.Message);
				// The chain pauses at the message with the verb CompleteActions, and the dialog is
				// already gone from the loaded guard.
				Assert.Equal("CompleteActions", g.Verb);
				Assert.Empty(g.LoadedGuard(g.Form).TheChatDialogs);
				// While the chain waits, other clicks are consumed.
				g.ClickAt(PlayerGame.Key);
				Assert.Equal("Hello; stranger", g.Message);
				// The arrow resumes the chain: MakeVisible and CounterAdjust run, then the next
				// message pauses it again.
				g.ClickAt(PlayerGame.Arrow);
				Assert.Equal("Bye; for now", g.Message);
				Assert.Equal(new string[] { "RoomLink.Cellar", "RoomItem.Key", "Character.Guard", "RoomItem.Gem" }, g.Shown());
				// The second arrow ends the chain and hides the form's message box.
				g.ClickAt(PlayerGame.Arrow);
				Assert.Equal("Nothing", g.Verb);
				Assert.Equal("No", Priv.Get(g.Form, "IsTheFormsMessageBoxShown").ToString());
				// The actions before the closing message ran once.
				Assert.Equal(4, g.Shown().Length);
				Assert.Equal(2, g.Form.gameInstance.GameCounters[0].Score);
			}
		}

		int paints;

		void Painted(object sender, PaintEventArgs e)
		{
			paints++;
		}

		[Fact]
		public void AResumedChainIsRepaintedAtOnce()
		{
			using(PlayerGame g = new PlayerGame())
			{
				g.Says("Start", "ShowMessage;Hello", "MakeVisible;Hall;RoomItem.Gem");
				g.Play();
				g.ClickAt(PlayerGame.Talk);
				g.ClickAt(PlayerGame.Guard);
				// The handler is attached after the chain pauses, so only paints caused by
				// resuming are counted.
				g.Form.Paint += new PaintEventHandler(this.Painted);
				paints = 0;
				g.ClickAt(PlayerGame.Arrow);
				Assert.Equal("Nothing", g.Verb);
				Assert.Contains("RoomItem.Gem", g.Shown());
				Assert.True(paints > 0);
			}
		}

		[Fact]
		public void TalkRunsTheFirstDialogWhoseObjectiveIsTrue()
		{
			using(PlayerGame g = new PlayerGame())
			{
				// Met is added first, but its objective is false, so the first talk runs the Start
				// dialog, which sets Met; the second talk finds Met's dialog first and now true.
				g.Says("Met", "GiveUser;Gem");
				g.Says("Start", "ChangeObjectiveToTrue;Met");
				g.Play();
				g.ClickAt(PlayerGame.Talk);
				g.ClickAt(PlayerGame.Guard);
				Assert.Empty(g.Inventory);
				Assert.True(g.Form.gameInstance.GameObjectives[1].BoolValue);
				g.ClickAt(PlayerGame.Talk);
				g.ClickAt(PlayerGame.Guard);
				Assert.Equal(new string[] { "Gem" }, g.Inventory);
			}
		}

		[Fact]
		public void ActionsChangeTheGame()
		{
			using(PlayerGame g = new PlayerGame())
			{
				string bell = g.Files.Wav("bell");
				// Traced: Coin and Gem are given, Gold becomes 7 - 2 = 5, Met is set and cleared,
				// Start is set again, the Key is hidden, Coin is taken back leaving Gem, the
				// Cellar link is removed, the Gem is shown and the bell plays.
				g.Says("Start", "GiveUser;Coin", "GiveUser;Gem", "CounterAdjust;Gold;7", "CounterAdjust;Gold;-2",
					"ChangeObjectiveToTrue;Met", "ChangeObjectiveToFalse;Met", "ChangeObjectiveToTrue;Start",
					"MakeInvisible;Hall;RoomItem.Key", "Remove;Inventory;Coin", "Remove;Hall;RoomLink.Cellar",
					"MakeVisible;Hall;RoomItem.Gem", "PlaySound;" + bell);
				// This second dialog runs at the next talk, because the first is removed once it
				// has run; "lots" is not a number.
				g.Says("Start", "CounterAdjust;Gold;lots");
				g.Play();
				g.ClickAt(PlayerGame.Talk);
				g.ClickAt(PlayerGame.Guard);
				GameInstance gi = g.Form.gameInstance;
				Assert.Equal(new string[] { "Gem" }, g.Inventory);
				Assert.Equal(5, gi.GameCounters[0].Score);
				Assert.False(gi.GameObjectives[1].BoolValue);
				Assert.True(gi.GameObjectives[0].BoolValue);
				Assert.Equal(new string[] { "Character.Guard", "RoomItem.Gem" }, g.Shown());
				Assert.False(gi.AllRooms[0].InvItemsInRoom[0].Visible);
				// Removing a link leaves it in the definition with Visible false.
				Assert.False(gi.AllRooms[0].AllRoomLinks[0].Visible);
				Assert.True(gi.AllRooms[0].InvItemsInRoom[1].Visible);
				Assert.Contains(bell + ": Running", g.Out.ToString());
				// An action that cannot be carried out is reported to the player.
				CloseIt box = new CloseIt(g.Form);
				g.ClickAt(PlayerGame.Talk);
				g.ClickAt(PlayerGame.Guard);
				box.Stop();
				Assert.NotNull(box.Seen);
				Assert.Equal(5, gi.GameCounters[0].Score);
			}
		}

		[Fact]
		public void MoveToAndDieRestartInTheRoomOfDeath()
		{
			using(PlayerGame g = new PlayerGame())
			{
				// MoveTo changes the room, Die returns to the menu with OpeningRoom set to that
				// room, and the GiveUser after Die never runs.
				g.Says("Start", "MoveTo;Cellar", "Die", "GiveUser;Gem");
				g.Play();
				g.ClickAt(PlayerGame.Talk);
				g.ClickAt(PlayerGame.Guard);
				Assert.Equal("Menu", g.State);
				Assert.Equal("Cellar", g.Form.gameInstance.OpeningRoom);
				// Die ends the chain.
				Assert.Empty(g.Inventory);
				g.ClickPlay();
				Assert.Equal("Cellar", g.RoomName);
				// Playing again starts in the Cellar, and its link still leads back to the hall.
				g.ClickAt(PlayerGame.ToCellar);
				Assert.Equal("Hall", g.RoomName);
			}
		}

		[Fact]
		public void WinGameShowsTheCredits()
		{
			using(PlayerGame g = new PlayerGame())
			{
				g.Says("Start", "WinGame", "GiveUser;Gem");
				g.Play();
				g.ClickAt(PlayerGame.Talk);
				g.ClickAt(PlayerGame.Guard);
				Assert.Equal("Won", g.State);
				Assert.Empty(g.Inventory);
				// Clicks on the credits are not game clicks; Escape leaves them.
				g.ClickAt(PlayerGame.ToCellar);
				Assert.Equal("Hall", g.RoomName);
				// The message is read after a repaint, when the credits text is expected to be
				// there.
				g.Form.Refresh();
				Assert.Equal("The End", g.Message);
				g.Escape();
				Assert.Equal("Menu", g.State);
			}
		}

		[Fact]
		public void EscapeReturnsToTheMenuInTheCurrentRoom()
		{
			using(PlayerGame g = new PlayerGame())
			{
				g.Play();
				g.ClickAt(PlayerGame.ToCellar);
				g.Escape();
				Assert.Equal("Menu", g.State);
				Assert.Equal("Cellar", g.Form.gameInstance.OpeningRoom);
				// Escape also sets OpeningRoom to the current room and restores the menu's client
				// size of 1024 by 712.
				Assert.Equal(new Size(1024, 712), g.Form.ClientSize);
			}
		}

		[Fact]
		public void ASavedGameLoadsAgainAsPlayed()
		{
			using(PlayerGame g = new PlayerGame())
			{
				g.Play();
				g.ClickAt(PlayerGame.Take);
				g.ClickAt(PlayerGame.Key);
				g.ClickAt(PlayerGame.ToCellar);
				g.Escape();
				// The save dialog gets a name without an extension, the click at (500, 268) opens
				// it from the menu, and the file is expected to appear as saved.xml.
				string saved = g.Files.In("saved");
				ChooseFile answer = new ChooseFile(saved, g.Form);
				g.ClickAt(new Point(500, 268));
				Assert.True(answer.Answered);
				Assert.True(File.Exists(saved + ".xml"));
				// The first game is played again in the same window, so the Cellar's neighbour
				// is cached with its Key before the saved game is loaded.
				g.Play();
				g.ClickAt(PlayerGame.ToCellar);
				g.Escape();
				g.LoadFile(saved + ".xml");
				Assert.Equal("Cellar", g.RoomName);
				// The loaded game has the Cellar as its opening room and the Key already taken.
				Assert.False(g.Form.gameInstance.AllRooms[0].InvItemsInRoom[0].Visible);
				g.ClickPlay();
				g.ClickAt(PlayerGame.ToCellar);
				// Back in the hall the Key is still absent, so the saved state wins over the room
				// held from the first game.
				Assert.Equal(new string[] { "RoomLink.Cellar", "Character.Guard" }, g.Shown());
			}
		}

		[Fact]
		public void ABadFileIsRefusedAndTheLoadedGameKept()
		{
			using(PlayerGame g = new PlayerGame())
			{
				g.Load();
				GameInstance before = g.Form.gameInstance;
				string bad = g.Files.In("bad.xml");
				// The file has a DOCTYPE declaring an entity that the game name uses; LoadGame
				// must return false, show a message and keep the same instance.
				File.WriteAllText(bad, "<?xml version=\"1.0\"?><!DOCTYPE GameInstance [<!ENTITY e \"x\">]><GameInstance><GameName>&e;</GameName></GameInstance>");
				CloseIt box = new CloseIt(g.Form);
				Assert.False(g.Form.LoadGame(bad));
				Assert.True(box.Answered);
				Assert.Same(before, g.Form.gameInstance);
			}
		}
	}
}
