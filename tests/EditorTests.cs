/*
 * Drives the editor's Form1 through an EditorSession: it types into controls, runs handlers by
 * name and reads the GameInstance the form builds. The first two tests check the game name and
 * screen size fields on their own. The others call Setup first, because the arrows dialog is
 * enabled only after a name and a size are set. Dialogs are filled by driver methods that Open
 * receives by name. The refusal tests share fields across methods: RefusedThenAccepted arms a
 * second Drive in later, that driver answers the dialog on a later tick, and OpenRefuseAndAccept
 * stops it and checks what was recorded.
 */
extern alias Editor;
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Ed = Editor::WindowsApplication4;

namespace Tests
{
	public class EditorTests
	{
		[Fact]
		public void TheGameNameIsSetTrimmedAndChanged()
		{
			using(EditorSession s = new EditorSession())
			{
				// The game-wide dialogs open only once there is a game.
				string[] dialogs = new string[] { "GameButtons", "GameObjectives", "CounterWindow", "MessageBoxFormat", "Credits" };
				foreach(string d in dialogs)
					Assert.False(Priv.Ctl(s.Form, d).Enabled);
				// The padding shows trimming: "  Quest " is stored as "Quest".
				s.Type("GameName", "  Quest ");
				s.Click("SetGameName_Click");
				Assert.Equal("Quest", s.Game.GameName);
				Assert.True(Priv.Ctl(s.Form, "ScreenSizeX").Enabled);
				foreach(string d in dialogs)
					Assert.True(Priv.Ctl(s.Form, d).Enabled);
				// Clicking again, typing and clicking once more must replace the name, so a name
				// that has been set can still be edited.
				s.Click("SetGameName_Click");
				s.Type("GameName", "Saga");
				s.Click("SetGameName_Click");
				Assert.Equal("Saga", s.Game.GameName);
			}
		}

		[Fact]
		public void TheScreenSizeLocksOnlyOnNumbersOfAtLeast200()
		{
			using(EditorSession s = new EditorSession())
			{
				s.Type("GameName", "Quest");
				s.Click("SetGameName_Click");
				s.Type("ScreenSizeX", "wide");
				s.Type("ScreenSizeY", "480");
				Assert.Contains("The X Screen Size is not a number.", EditorSession.Refused(s.Form, "ScreenSize_Click"));
				// 199 is refused and 200 is then taken, so 200 is the smallest accepted width.
				s.Type("ScreenSizeX", "199");
				Assert.Contains("The screens X value must be larger then 200.", EditorSession.Refused(s.Form, "ScreenSize_Click"));
				Assert.False(Priv.Ctl(s.Form, "RoomArrows").Enabled);
				s.Type("ScreenSizeX", "200");
				s.Click("ScreenSize_Click");
				Assert.Equal(200, s.Game.GameScreenSizeX);
				Assert.Equal(480, s.Game.GameScreenSizeY);
				Assert.True(Priv.Ctl(s.Form, "RoomArrows").Enabled);
			}
		}

		public bool refusedAcceptStayedOpen;

		public string refusal;

		EditorSession session;
		string typedX;
		Drive later;

		/// <summary>
		/// Refuses an Accept, and on a later tick, if the dialog is still open, puts the number
		/// back and accepts.
		/// </summary>
		void RefusedThenAccepted(Form f)
		{
			typedX = Priv.Ctl(f, "upScreenCoorX").Text;
			Priv.Text(f, "upScreenCoorX", "left");
			Priv.Text(f, "upScreenCoorY", "40");
			CloseIt box = new CloseIt(f, session.Form);
			((Button)Priv.Get(f, "Accept")).PerformClick();
			refusal = box.Seen;
			refusedAcceptStayedOpen = false;
			// The second Drive is armed only after the refused click returns, so it can answer
			// only if the dialog is still open on a later tick.
			later = new Drive(this, "FixedAndAccepted", session.Form);
		}

		void FixedAndAccepted(Form f)
		{
			// Only this method sets the flag, so it is true just when the dialog outlived its
			// refused Accept.
			refusedAcceptStayedOpen = true;
			Priv.Text(f, "upScreenCoorX", typedX);
			((Button)Priv.Get(f, "Accept")).PerformClick();
		}

		void OpenRefuseAndAccept(string handler)
		{
			session.Open(handler, this, "RefusedThenAccepted");
			later.Stop();
			Assert.Contains("X Screen Coordinate is not a number.", refusal);
			Assert.True(refusedAcceptStayedOpen);
		}

		[Fact]
		public void RoomArrowsAreKeptAndOpenRoomNames()
		{
			using(EditorSession s = new EditorSession())
			{
				s.Setup();
				// FillFourPictures places row i at X 10 + 30 * i, so right, which is row 3, lands
				// at 100.
				Assert.Equal(4, s.Game.TheArrows.Length);
				Assert.Equal("right", s.Game.TheArrows[3].ArrowName);
				Assert.Equal(100, s.Game.TheArrows[3].ScreenX);
				Assert.True(Priv.Ctl(s.Form, "RoomName").Enabled);
				s.Open("RoomArrows_Click", s, "RefuseANonPictureAndAWordSize");
				Assert.Contains("The file chosen is not a picture.", s.RefusedPicture);
				Assert.Contains("The up Picture Height is not a number.", s.RefusedSize);
				Assert.Equal(20, s.Game.TheArrows[0].PicHeight);
			}
		}

		[Fact]
		public void ARefusedAcceptKeepsRoomArrowsAndGameButtonMakerOpen()
		{
			using(session = new EditorSession())
			{
				session.Setup();
				OpenRefuseAndAccept("RoomArrows_Click");
				Assert.Equal(40, session.Game.TheArrows[0].ScreenY);
				session.Open("GameButtons_Click", session, "FillFourPictures");
				OpenRefuseAndAccept("GameButtons_Click");
				Assert.Equal("Take", session.Game.TheGameButtons[0].Name);
				Assert.Equal(40, session.Game.TheGameButtons[0].ScreenY);
			}
		}
	}
}
