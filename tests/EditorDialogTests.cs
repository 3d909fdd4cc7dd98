/*
 * Drives the editor's dialogs end to end through xUnit. Each test opens a dialog from its
 * main-form button, fills it through a named method of this class, and then asserts on the game
 * data the editor holds. Handlers and controls are reached by name strings, so these strings must
 * match the names in the editor. A refusal is captured as the message text its handler shows and
 * kept in refusal for the assertion that follows. The last tests save a built game, load it into a
 * second editor and play it, checking that the data survives the trip.
 */
extern alias Editor;
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Ed = Editor::WindowsApplication4;

namespace Tests
{
	/// <summary>
	/// Each dialog opened from its Form1 button, filled, and its result handed back.
	/// </summary>
	public class EditorDialogTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance of this class for each test, so this field is created and
		/// disposed once per test.
		/// </summary>
		EditorSession s = new EditorSession();
		/// <summary>
		/// Last refused message, set by Refuse and read by the next assertion.
		/// </summary>
		public string refusal;

		public void Dispose()
		{
			s.Dispose();
		}

		/// <summary>
		/// Lists the main form and f, the forms already open when f raises a prompt, for the
		/// helpers that answer prompts.
		/// </summary>
		Form[] With(Form f)
		{
			return new Form[] { s.Form, f };
		}

		/// <summary>
		/// Runs a dialog's handler that shows a message, and keeps the message.
		/// </summary>
		void Refuse(Form f, string handler)
		{
			refusal = EditorSession.Refused(f, handler, s.Form);
		}

		/// <summary>
		/// Runs a dialog's handler that opens one more dialog, lets method fill that one, and
		/// fails when that fails. open lists the dialogs already open under it.
		/// </summary>
		void Nested(Form f, string handler, string method, params Form[] open)
		{
			// ignored holds open, then the main form, then f; with one open dialog it is [open[0],
			// main form, f].
			Form[] ignored = new Form[open.Length + 2];
			open.CopyTo(ignored, 0);
			ignored[open.Length] = s.Form;
			ignored[open.Length + 1] = f;
			Drive d = new Drive(this, method, ignored);
			// The helper is set up before the click, since the handler opens the nested dialog
			// while it runs.
			Priv.Click(f, handler);
			// A failure while filling the nested dialog is rethrown as the inner exception.
			if(d.Failure != null)
				throw new Exception("driving the dialog failed", d.Failure);
			// Also fails when the nested dialog was never answered.
			Assert.True(d.Answered);
		}

		void AcceptTheEmptyList(Form f)
		{
			// Accepts with nothing selected, for lists that have no entries.
			Priv.Click(f, "Accept_Click");
		}

		static void Select(Form f, string listBox, string item)
		{
			((ListBox)Priv.Get(f, listBox)).SelectedItem = item;
		}

		// Game items

		void AddKeyAndCoin(Form f)
		{
			// A name alone is refused for lacking a picture, and nothing has been stored yet.
			Priv.Text(f, "InvItemName", "Key");
			Refuse(f, "AddButton_Click");
			Assert.Contains("You must specify a picture for this item.", refusal);
			Assert.Null(Priv.Get(f, "invItemsToSendBack"));
			Priv.Text(f, "PictureLocation", s.Files.Picture("key", 20, 20));
			Priv.Text(f, "PicHeight", "20");
			Priv.Text(f, "PicWidth", "20");
			Priv.Text(f, "Description", "A brass key.");
			Priv.Click(f, "AddButton_Click");
			// Reusing "Key" after it was added is refused as a duplicate.
			Priv.Text(f, "InvItemName", "Key");
			Refuse(f, "AddButton_Click");
			Assert.Contains("The Name has already been taken.", refusal);
			Priv.Text(f, "InvItemName", "Coin");
			Priv.Text(f, "PictureLocation", s.Files.Picture("coin", 20, 20));
			Priv.Text(f, "PicHeight", "20");
			Priv.Text(f, "PicWidth", "20");
			Priv.Text(f, "Description", "A coin.");
			Priv.Click(f, "AddButton_Click");
			Priv.Click(f, "DoneButton_Click");
		}

		void EditKeyRemoveCoin(Form f)
		{
			ListBox list = (ListBox)Priv.Get(f, "ItemsListBox");
			// Loads Key for editing, changes its description, and Add writes it back at index 0
			// rather than appending.
			list.SelectedIndex = 0;
			Priv.Click(f, "ItemsListBox_DoubleClick");
			Assert.Equal("Key", Priv.Ctl(f, "InvItemName").Text);
			Priv.Text(f, "Description", "An old key.");
			Priv.Click(f, "AddButton_Click");
			// Coin is at index 1, after Key.
			list.SelectedIndex = 1;
			// The Yes answer is readied before the click so that the confirmation goes through and
			// Coin is removed.
			new Press("Yes", With(f));
			Priv.Click(f, "RemoveButton_Click");
			Priv.Click(f, "DoneButton_Click");
		}

		[Fact]
		public void GameItemsAreAddedEditedAndRemoved()
		{
			s.Setup();
			// No items exist before the dialog first closes, so InvItems starts null, not empty.
			Assert.Null(s.Game.InvItems);
			s.Open("GameItemsButton_Click", this, "AddKeyAndCoin");
			Assert.Equal(2, s.Game.InvItems.Length);
			Assert.Equal(20, s.Game.InvItems[1].PicWidth);
			// After the edit and the removal only the edited Key remains.
			s.Open("GameItemsButton_Click", this, "EditKeyRemoveCoin");
			Assert.Single(s.Game.InvItems);
			Assert.Equal("An old key.", s.Game.InvItems[0].Description);
		}

		// Objectives, counters, credits

		void AddStartObjective(Form f)
		{
			Priv.Text(f, "ObjectiveName", "Start");
			((RadioButton)Priv.Get(f, "TrueRadioButton")).Checked = true;
			Priv.Click(f, "CreateObjective_Click");
			((Button)Priv.Get(f, "DoneButton")).PerformClick();
		}

		void EditAroundADottedName(Form f)
		{
			Priv.Text(f, "ObjectiveName", "Get.Key");
			Priv.Click(f, "CreateObjective_Click");
			Priv.Text(f, "ObjectiveName", "End");
			Priv.Click(f, "CreateObjective_Click");
			// Entries show the name and value joined by a dot, so "Get.Key" is listed as
			// "Get.Key.False"; the assertion after the double-click shows the full name is still
			// recovered.
			Select(f, "CreatedObjectives", "Get.Key.False");
			Priv.Click(f, "CreatedObjectives_DoubleClick");
			Assert.Equal("Get.Key", Priv.Ctl(f, "ObjectiveName").Text);
			((RadioButton)Priv.Get(f, "TrueRadioButton")).Checked = true;
			// Writes the objective back with True at its own index.
			Priv.Click(f, "CreateObjective_Click");
			// An objective open for editing keeps its place when one before it is removed.
			Select(f, "CreatedObjectives", "End.False");
			// End is opened for editing, then Start, which sits before it, is deleted. The Finish
			// name below must replace End, now at index 1, rather than Get.Key.
			Priv.Click(f, "CreatedObjectives_DoubleClick");
			Select(f, "CreatedObjectives", "Start.True");
			new Press("Yes", With(f));
			Priv.Click(f, "DeleteCurrentlySelected_Click");
			Priv.Text(f, "ObjectiveName", "Finish");
			Priv.Click(f, "CreateObjective_Click");
			((Button)Priv.Get(f, "DoneButton")).PerformClick();
		}

		[Fact]
		public void ObjectivesAreKeptOnDone()
		{
			s.Setup();
			s.Open("GameObjectives_Click", this, "AddStartObjective");
			Assert.Equal("Start", s.Game.GameObjectives[0].GameObjectiveName);
			Assert.True(s.Game.GameObjectives[0].BoolValue);
			s.Open("GameObjectives_Click", this, "EditAroundADottedName");
			// Start was deleted and End became Finish, leaving two objectives.
			Assert.Equal(2, s.Game.GameObjectives.Length);
			Assert.Equal("Get.Key", s.Game.GameObjectives[0].GameObjectiveName);
			Assert.True(s.Game.GameObjectives[0].BoolValue);
			Assert.Equal("Finish", s.Game.GameObjectives[1].GameObjectiveName);
		}

		void AddGold(Form f)
		{
			Priv.Text(f, "CounterName", "Gold");
			// A starting score that is not a number is refused.
			Priv.Text(f, "StartingScore", "many");
			Refuse(f, "AddButton_Click");
			Assert.Contains("The Score is not a number.", refusal);
			Priv.Text(f, "StartingScore", "3");
			Priv.Click(f, "AddButton_Click");
			// The same name a second time is refused.
			Priv.Text(f, "CounterName", "Gold");
			Refuse(f, "AddButton_Click");
			Assert.Contains("The Name has already been taken.", refusal);
			Priv.Click(f, "DoneButton_Click");
		}

		[Fact]
		public void CountersNeedAUniqueNameAndANumber()
		{
			s.Setup();
			s.Open("CounterWindow_Click", this, "AddGold");
			Assert.Single(s.Game.GameCounters);
			Assert.Equal(3, s.Game.GameCounters[0].Score);
		}

		void TypeCreditsAndAccept(Form f)
		{
			Priv.Text(f, "CreditsText", "Made by us");
			Priv.Click(f, "TheAcceptButton_Click");
		}

		void TypeCreditsAndCancel(Form f)
		{
			// The reopened dialog shows the accepted text.
			Assert.Equal("Made by us", Priv.Ctl(f, "CreditsText").Text);
			Priv.Text(f, "CreditsText", "Nobody");
			// Cancel must leave the stored credits as accepted, which the test checks next.
			Priv.Click(f, "TheCancelButton_Click");
		}

		[Fact]
		public void CreditsAreTakenOnAcceptOnly()
		{
			s.Setup();
			s.Open("Credits_Click", this, "TypeCreditsAndAccept");
			s.Open("Credits_Click", this, "TypeCreditsAndCancel");
			Assert.Equal("Made by us", s.Game.Credits);
		}

		// Game buttons and message box

		[Fact]
		public void GameButtonsAreNamedForTheirVerbs()
		{
			s.Setup();
			s.Open("GameButtons_Click", s, "FillFourPictures");
			Assert.Equal("Take", s.Game.TheGameButtons[0].Name);
			Assert.Equal("Inventory", s.Game.TheGameButtons[3].Name);
			Assert.Equal(70, s.Game.TheGameButtons[2].ScreenX);
			s.Open("GameButtons_Click", s, "RefuseANonPictureAndAWordSize");
			Assert.Contains("The file chosen is not a picture.", s.RefusedPicture);
			Assert.Contains("The Take Picture Height is not a number.", s.RefusedSize);
			// Button 0 keeps height 20 from the first fill, so the refused second fill changed
			// nothing.
			Assert.Equal(20, s.Game.TheGameButtons[0].PicHeight);
		}

		void FormatTheMessageBox(Form f)
		{
			Priv.Text(f, "ScreenX", "0");
			Priv.Text(f, "ScreenY", "400");
			Priv.Text(f, "BoxWidth", "700");
			Priv.Text(f, "BoxHeight", "80");
			((RadioButton)Priv.Get(f, "LightRadioButton")).Checked = true;
			Priv.Text(f, "PicLocation", s.Files.Picture("msgarrow", 20, 20));
			Priv.Text(f, "PicHeight", "20");
			Priv.Text(f, "PicWidth", "20");
			Priv.Text(f, "PicScreenX", "610");
			// A Y that is not a number is refused first.
			Priv.Text(f, "PicScreenY", "y");
			Refuse(f, "Accept_Click");
			Assert.Contains("not a number", refusal);
			// With Y at 450 everything parses, but width 700 at X 0 is refused as not fitting,
			// while 600 is accepted.
			Priv.Text(f, "PicScreenY", "450");
			Refuse(f, "Accept_Click");
			Assert.Contains("will not fit on the screen", refusal);
			Priv.Text(f, "BoxWidth", "600");
			Priv.Click(f, "Accept_Click");
		}

		void ReopenAndCancel(Form f)
		{
			Assert.Equal("600", Priv.Ctl(f, "BoxWidth").Text);
			Priv.Text(f, "BoxWidth", "10");
			Priv.Click(f, "Cancel_Click");
		}

		[Fact]
		public void TheMessageBoxFormatIsCheckedAndKept()
		{
			s.Setup();
			s.Open("MessageBoxFormat_Click", this, "FormatTheMessageBox");
			Ed.MessageBoxConfig c = s.Game.TheMessageBoxConfig;
			Assert.Equal(600, c.Width);
			Assert.True(c.TheColor);
			Assert.Equal(450, c.PicScreenY);
			s.Open("MessageBoxFormat_Click", this, "ReopenAndCancel");
			// Cancel keeps the same config object, not just equal values.
			Assert.Same(c, s.Game.TheMessageBoxConfig);
		}

		// Rooms

		[Fact]
		public void RoomsAreCreatedSelectedEditedAndDeleted()
		{
			// Before a game exists there is no room to delete or open.
			Assert.Contains("There are currently no rooms to delete.", EditorSession.Refused(s.Form, "DeleteRoom_Click"));
			// Runs with no game created; the test only needs this click not to throw.
			s.Click("AlreadyCreatedRooms_DoubleClick");
			s.Setup();
			s.Type("RoomName", "Hall");
			s.Click("CheckRoomName_Click");
			// Only the name is set, so the missing background and wav choice are refused together.
			Assert.Contains("You need to specify a background image and either specify a wav file location or that there is no wav.", EditorSession.Refused(s.Form, "CreateRoom_Click"));
			s.Type("BackGroudImage", s.Files.Picture("Hall", 640, 480));
			((CheckBox)Priv.Get(s.Form, "NoWavcb")).Checked = true;
			// With a background and No Wav checked, the missing description is the next refusal.
			Assert.Contains("You need to give a description of the background image.", EditorSession.Refused(s.Form, "CreateRoom_Click"));
			s.Type("BackgroundImageDescriptionTextBox", "A hall.");
			s.Click("CreateRoom_Click");
			s.StartRoom("Cellar");
			s.Type("WavFileLocation", s.Files.Wav("cellar"));
			s.Click("CreateRoom_Click");
			// Names clash without regard to case, so "hall" is refused against "Hall".
			s.Type("RoomName", "hall");
			Assert.Contains("You have already used this name for another room.", EditorSession.Refused(s.Form, "CheckRoomName_Click"));
			ListBox rooms = (ListBox)Priv.Get(s.Form, "AlreadyCreatedRooms");
			// Cellar is listed first though Hall was created first.
			Assert.Equal("Cellar", rooms.Items[0]);
			rooms.SelectedItem = "Hall";
			// Processes pending window messages before the shown details are read.
			Application.DoEvents();
			// Hall was created with No Wav, so it shows "No Wav" and stores a null location.
			Assert.Equal("No Wav", s.Text("SelectedWavLocation"));
			s.Click("AlreadyCreatedRooms_DoubleClick");
			s.Type("BackgroundImageDescriptionTextBox", "A long hall.");
			s.Click("CreateRoom_Click");
			Assert.Equal(2, s.Game.AllRooms.Length);
			Assert.Equal("A long hall.", s.Game.AllRooms[0].Description);
			Assert.Null(s.Game.AllRooms[0].WavFileLocation);
			rooms.SelectedItem = "Cellar";
			new Press("Yes", s.Form);
			// With Yes readied, deleting Cellar leaves only Hall.
			s.Click("DeleteRoom_Click");
			Assert.Single(s.Game.AllRooms);
			Assert.Equal("Hall", s.Game.AllRooms[0].Name);
			// A room open for editing keeps its place when a room before it is deleted, and
			// "No Wav" takes its wav away.
			s.StartRoom("Cellar");
			s.Type("WavFileLocation", s.Files.Wav("cellar"));
			s.Click("CreateRoom_Click");
			rooms.SelectedItem = "Cellar";
			s.Click("AlreadyCreatedRooms_DoubleClick");
			((CheckBox)Priv.Get(s.Form, "NoWavcb")).Checked = true;
			// Hall, which comes before the edited Cellar, is deleted; the next create must save
			// into Cellar's new index 0.
			rooms.SelectedItem = "Hall";
			new Press("Yes", s.Form);
			s.Click("DeleteRoom_Click");
			s.Click("CreateRoom_Click");
			Assert.Single(s.Game.AllRooms);
			Assert.Equal("Cellar", s.Game.AllRooms[0].Name);
			Assert.Null(s.Game.AllRooms[0].WavFileLocation);
			// Deleting the last room empties the list, and a double-click on it opens nothing.
			new Press("Yes", s.Form);
			s.Click("DeleteRoom_Click");
			Assert.Empty(s.Game.AllRooms);
			s.Click("AlreadyCreatedRooms_DoubleClick");
			// With nothing loaded, the create-room control stays disabled.
			Assert.False(Priv.Ctl(s.Form, "CreateRoom").Enabled);
		}

		void PickCellar(Form f)
		{
			Select(f, "ChoiceBox", "Cellar");
			Priv.Click(f, "Accept_Click");
		}

		void LinkToCellar(Form f)
		{
			// Nothing is filled yet, so the first refusal is the missing destination.
			Refuse(f, "AddButton_Click");
			Assert.Contains("You must specify a destination room.", refusal);
			// The room choice is readied before Choose Room opens the chooser.
			new Drive(this, "PickCellar", With(f));
			Priv.Click(f, "ChooseRoomButton_Click");
			((ComboBox)Priv.Get(f, "ArrowComboBox")).SelectedIndex = 1;
			((CheckBox)Priv.Get(f, "VisibleInitially")).Checked = false;
			Priv.Click(f, "AddButton_Click");
			Priv.Click(f, "DoneButton_Click");
		}

		[Fact]
		public void RoomLinksTakeAnArrowAndADestination()
		{
			s.Setup();
			s.StartRoom("Cellar");
			((CheckBox)Priv.Get(s.Form, "NoWavcb")).Checked = true;
			s.Click("CreateRoom_Click");
			s.StartRoom("Hall");
			s.Open("RoomLinks_Click", this, "LinkToCellar");
			Ed.ARoomLink link = s.TempRoom.AllRoomLinks[0];
			// The chosen name is stored with the RoomLink prefix.
			Assert.Equal("RoomLink.Cellar", link.DestinationRoom);
			Assert.Equal(s.Game.TheArrows[1].PictureLocation, link.PictureLocation);
			// ScreenX comes from arrow 1's own position, filled in when that arrow was selected.
			Assert.Equal(40, link.ScreenX);
			Assert.False(link.Visible);
		}

		void PlaceKeyTwice(Form f)
		{
			Select(f, "GameItemsListBox", "Key");
			Priv.Text(f, "ScreenX", "200");
			Priv.Text(f, "ScreenY", "y");
			Refuse(f, "AddItemButton_Click");
			Assert.Contains("The Screen Position Y is not a number.", refusal);
			Priv.Text(f, "ScreenY", "210");
			Priv.Click(f, "AddItemButton_Click");
			Select(f, "GameItemsListBox", "Coin");
			Select(f, "GameItemsListBox", "Key");
			Priv.Text(f, "ScreenX", "5");
			Priv.Text(f, "ScreenY", "5");
			// Key is already in the room, so a second placement is refused.
			Refuse(f, "AddItemButton_Click");
			Assert.Contains("you cannot have 2 of the same item in a room.", refusal);
			// Opens the placed Key for editing, so this Add moves it to X 220 instead of adding a
			// copy.
			Priv.Click(f, "SelectedItemListBox_DoubleClick");
			Priv.Text(f, "ScreenX", "220");
			Priv.Click(f, "AddItemButton_Click");
			Priv.Click(f, "DoneButton_Click");
		}

		void EditAfterAnEarlierDelete(Form f)
		{
			Select(f, "GameItemsListBox", "Coin");
			Priv.Text(f, "ScreenX", "5");
			Priv.Text(f, "ScreenY", "5");
			Priv.Click(f, "AddItemButton_Click");
			// An item open for editing keeps its place when an item before it is deleted.
			Select(f, "SelectedItemListBox", "RoomItem.Coin");
			Priv.Click(f, "SelectedItemListBox_DoubleClick");
			Select(f, "SelectedItemListBox", "RoomItem.Key");
			new Press("Yes", With(f));
			Priv.Click(f, "DeleteItemButton_Click");
			Priv.Text(f, "ScreenX", "300");
			// The edit lands on Coin at its new index 0, set to X 300.
			Priv.Click(f, "AddItemButton_Click");
			Ed.InvInRoom[] items = (Ed.InvInRoom[])Priv.Get(f, "invInTheRoom");
			Assert.Equal("RoomItem.Coin", items[0].Name);
			Assert.Equal(300, items[0].ScreenX);
			// Deleting the last item empties the list, and a double-click on it opens nothing.
			new Press("Yes", With(f));
			// Deletes Coin, the last item; the double-click after it has nothing to load.
			Priv.Click(f, "DeleteItemButton_Click");
			Priv.Click(f, "SelectedItemListBox_DoubleClick");
			Priv.Click(f, "DoneButton_Click");
		}

		[Fact]
		public void RoomItemsArePlacedOncePerRoom()
		{
			s.Setup();
			s.StartRoom("Hall");
			// Before any game item exists, opening room items is refused.
			Assert.Contains("There are currently no Game Items / Inventory to add to this room.", EditorSession.Refused(s.Form, "RoomItems_Click"));
			s.Open("GameItemsButton_Click", this, "AddKeyAndCoin");
			s.Open("RoomItems_Click", this, "PlaceKeyTwice");
			Assert.Single(s.TempRoom.InvItemsInRoom);
			Assert.Equal("RoomItem.Key", s.TempRoom.InvItemsInRoom[0].Name);
			Assert.Equal(220, s.TempRoom.InvItemsInRoom[0].ScreenX);
			s.Open("RoomItems_Click", this, "EditAfterAnEarlierDelete");
			Assert.Empty(s.TempRoom.InvItemsInRoom);
		}

		void PickStart(Form f)
		{
			Select(f, "ObjectivesListBox", "Start");
			Priv.Click(f, "ObjectivesListBox_DoubleClick");
		}

		void PickCoin(Form f)
		{
			Select(f, "ChoiceListBox", "Coin");
			Priv.Click(f, "Accept_Click");
		}

		public string actionToAdd;

		void AddTheAction(Form f)
		{
			// Splits at the first ';' only, so "ShowMessage;Hello; friend" gives the action
			// "ShowMessage" and the parameter "Hello; friend".
			string[] parts = actionToAdd.Split(new char[] { ';' }, 2);
			Select(f, "PossibleActions", parts[0]);
			if(parts.Length > 1)
				Priv.Text(f, "Parameter1", parts[1]);
			Priv.Click(f, "DoneButton_Click");
		}

		void AddAction(Form f, string action)
		{
			// Kept in a field because the filling method receives only the form.
			actionToAdd = action;
			new Drive(this, "AddTheAction", With(f));
			Priv.Click(f, "AddActionButton_Click");
		}

		/// <summary>
		/// The character dialog, kept so MoveToNoRoom can list it among the open dialogs.
		/// </summary>
		Form character;

		void MoveToNoRoom(Form f)
		{
			Select(f, "PossibleActions", "MoveTo");
			// The room chooser is nested in the action dialog, which is nested in the character
			// dialog, so the character dialog is passed as already open.
			Nested(f, "SelectParameter1_Click", "AcceptTheEmptyList", character);
			// Accepting the empty list leaves the parameter empty.
			Assert.Equal("", Priv.Ctl(f, "Parameter1").Text);
			Priv.Click(f, "button1_Click");
		}

		void KeepTheMessage(Form f)
		{
			// The whole message, its own ';' included, is in the first parameter, and nothing
			// spills into the second.
			Assert.Equal("Hello; friend", Priv.Ctl(f, "Parameter1").Text);
			Assert.Equal("", Priv.Ctl(f, "Parameter2").Text);
			Priv.Click(f, "DoneButton_Click");
		}

		void MakeTheGuard(Form f)
		{
			// Stored before any nested dialog opens.
			character = f;
			Priv.Text(f, "CharacterName", "Guard");
			Priv.Text(f, "Discription", "A stern guard.");
			Priv.Text(f, "ImageLocation", s.Files.Picture("guard", 30, 30));
			Priv.Text(f, "ImageHeight", "30");
			Priv.Text(f, "ImageWidth", "30");
			Priv.Text(f, "ScreenX", "400");
			Priv.Text(f, "ScreenY", "200");
			// Picking Start is readied before the chat dialog button opens the objective list.
			new Drive(this, "PickStart", With(f));
			Priv.Click(f, "AddChatDialogButton_Click");
			AddAction(f, "ShowMessage;Hello; friend");
			AddAction(f, "WinGame");
			// With no room yet, MoveTo's room list is empty.
			Nested(f, "AddActionButton_Click", "MoveToNoRoom");
			// A message with a ';' of its own opens for editing whole.
			((ListBox)Priv.Get(f, "ActionsListBox")).SelectedIndex = 0;
			Nested(f, "ActionsListBox_DoubleClick", "KeepTheMessage");
			new Drive(this, "PickCoin", With(f));
			Priv.Click(f, "AddAcceptedItemButton_Click");
			// Actions added after choosing Coin belong to that accepted item.
			AddAction(f, "GiveUser;Key");
			Priv.Click(f, "AddCharacterButton_Click");
			Priv.Text(f, "CharacterName", "Guard");
			// A second character named Guard is refused.
			Refuse(f, "AddCharacterButton_Click");
			Assert.NotNull(refusal);
			Priv.Click(f, "DoneButton_Click");
		}

		[Fact]
		public void ACharacterGetsAChatDialogAndAnAcceptedItem()
		{
			s.Setup();
			s.Open("GameObjectives_Click", this, "AddStartObjective");
			s.Open("GameItemsButton_Click", this, "AddKeyAndCoin");
			s.StartRoom("Hall");
			s.Open("RoomCharacters_Click", this, "MakeTheGuard");
			Ed.Character c = s.TempRoom.TheCharacters[0];
			Assert.Single(s.TempRoom.TheCharacters);
			// Stored character names carry the Character prefix.
			Assert.Equal("Character.Guard", c.Name);
			Assert.Equal("Start", c.TheChatDialogs[0].TheGameObjective);
			// The MoveTo dialog added no action, so only these two remain, and the message keeps
			// its inner ';'.
			Assert.Equal(new string[] { "ShowMessage;Hello; friend", "WinGame" }, c.TheChatDialogs[0].Actions);
			Assert.Equal("Coin", c.TheItemAcc[0].Name);
			Assert.Equal(new string[] { "GiveUser;Key" }, c.TheItemAcc[0].Actions);
		}

		// Opening room, save and load, and the round trip into the player

		void PickHall(Form f)
		{
			Select(f, "ChoiceBox", "Hall");
			Priv.Click(f, "Accept_Click");
		}

		/// <summary>
		/// A two-room game with everything the player needs, made through the editor.
		/// </summary>
		void MakeAPlayableGame()
		{
			s.Setup();
			s.Open("GameItemsButton_Click", this, "AddKeyAndCoin");
			s.Open("GameButtons_Click", s, "FillFourPictures");
			s.Open("MessageBoxFormat_Click", this, "FormatTheMessageBox");
			s.StartRoom("Cellar");
			((CheckBox)Priv.Get(s.Form, "NoWavcb")).Checked = true;
			s.Click("CreateRoom_Click");
			s.StartRoom("Hall");
			s.Type("WavFileLocation", s.Files.Wav("hall"));
			s.Open("RoomLinks_Click", this, "LinkToCellar");
			// The link was added hidden; it is made visible here so the player shows it and can
			// follow it.
			s.TempRoom.AllRoomLinks[0].Visible = true;
			// Key ends at X 220, Y 210 with size 20.
			s.Open("RoomItems_Click", this, "PlaceKeyTwice");
			s.Click("CreateRoom_Click");
			s.Open("FindOpeningRoom_Click", this, "PickHall");
			s.Click("SaveOpeningRoom_Click");
		}

		string SaveIt()
		{
			string path = s.Files.In("made");
			// Readied before the click so the save dialog gets this path.
			ChooseFile save = new ChooseFile(path, s.Form);
			s.Click("SaveGame_Click");
			Assert.True(save.Answered);
			// The saved file has ".xml" added to the chosen path.
			return path + ".xml";
		}

		/// <summary>
		/// Holds the refusal shown when the save on exit fails.
		/// </summary>
		CloseIt exitRefusal;

		void ExitWithASave(Form f)
		{
			exitRefusal = new CloseIt(f, s.Form);
			ModalAnswer.FindButton(f, "Yes").PerformClick();
		}

		[Fact]
		public void TheOpeningRoomIsPickedAndSaved()
		{
			s.Setup();
			// Exit with a save that is refused keeps the editor open.
			new Drive(this, "ExitWithASave", s.Form);
			s.Click("menuItem3_Click");
			Assert.Contains("Please specify an opening room where the player will begin the game.", exitRefusal.Seen);
			Assert.True(s.Form.Visible);
			Assert.Contains("No room have been created yet.", EditorSession.Refused(s.Form, "FindOpeningRoom_Click"));
			s.StartRoom("Hall");
			((CheckBox)Priv.Get(s.Form, "NoWavcb")).Checked = true;
			s.Click("CreateRoom_Click");
			s.Open("FindOpeningRoom_Click", this, "PickHall");
			s.Click("SaveOpeningRoom_Click");
			Assert.Equal("Hall", s.Game.OpeningRoom);
		}

		[Fact]
		public void ASavedGameLoadsBackIntoTheEditor()
		{
			MakeAPlayableGame();
			string path = SaveIt();
			using(EditorSession again = new EditorSession())
			{
				ChooseFile open = new ChooseFile(path, again.Form);
				again.Click("LoadGame_Click");
				Assert.True(open.Answered);
				// The game name and screen width set up earlier come back from the file.
				Assert.Equal("Quest", again.Text("GameName"));
				Assert.Equal("640", again.Text("ScreenSizeX"));
				Assert.Equal("Hall", again.Text("OpeningRoom"));
				Assert.Equal(2, ((ListBox)Priv.Get(again.Form, "AlreadyCreatedRooms")).Items.Count);
				// Cellar was created first, so Hall is room 1 and holds the link.
				Assert.Equal("RoomLink.Cellar", again.Game.AllRooms[1].AllRoomLinks[0].DestinationRoom);
				Assert.Equal(450, again.Game.TheMessageBoxConfig.PicScreenY);
			}
			// A room open for editing is dropped by a load, so the next name starts a new room.
			((ListBox)Priv.Get(s.Form, "AlreadyCreatedRooms")).SelectedItem = "Cellar";
			// Cellar is left open for editing before the same file is loaded into the first
			// editor.
			s.Click("AlreadyCreatedRooms_DoubleClick");
			// A Yes answer is readied before the load.
			new Press("Yes", s.Form);
			new ChooseFile(path, s.Form);
			s.Click("LoadGame_Click");
			s.StartRoom("Attic");
			((CheckBox)Priv.Get(s.Form, "NoWavcb")).Checked = true;
			s.Click("CreateRoom_Click");
			// Attic is added as a third room instead of overwriting Cellar.
			Assert.Equal(3, s.Game.AllRooms.Length);
		}

		[Fact]
		public void AGameTheEditorSavesPlaysInThePlayer()
		{
			MakeAPlayableGame();
			string path = SaveIt();
			using(PlayerGame g = new PlayerGame())
			{
				g.LoadFile(path);
				g.ClickPlay();
				Assert.Equal("PlayingGame", g.State);
				Assert.Equal("Hall", g.RoomName);
				// The player shows the link and then the key.
				Assert.Equal(new string[] { "RoomLink.Cellar", "RoomItem.Key" }, g.Shown());
				// 230,220 falls inside the key's box from 220,210 to 240,230, so the click shows
				// its description.
				g.ClickAt(new System.Drawing.Point(230, 220));
				Assert.Equal("A brass key.", g.Message);
				// The Hall wav was started.
				Assert.Contains(".wav: Running", g.Out.ToString());
				// 50,20 hits the link arrow at X 40, which leads to the Cellar.
				g.ClickAt(new System.Drawing.Point(50, 20));
				Assert.Equal("Cellar", g.RoomName);
			}
		}
	}
}
