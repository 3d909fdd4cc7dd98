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
				s.Type("GameName", "  Quest ");
				s.Click("SetGameName_Click");
				Assert.Equal("Quest", s.Game.GameName);
				Assert.True(Priv.Ctl(s.Form, "ScreenSizeX").Enabled);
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

		void ArrowsRefusedThenAccepted(Form f)
		{
			string x = Priv.Ctl(f, "upScreenCoorX").Text;
			Priv.Text(f, "upScreenCoorX", "left");
			CloseIt box = new CloseIt(f, (Form)Priv.Get(f, "TheParentForm"));
			((Button)Priv.Get(f, "Accept")).PerformClick();
			refusal = box.Seen;
			refusedAcceptStayedOpen = f.DialogResult == DialogResult.None;
			Priv.Text(f, "upScreenCoorX", x);
			((Button)Priv.Get(f, "Accept")).PerformClick();
		}

		[Fact]
		public void RoomArrowsAreKeptAndOpenRoomNames()
		{
			using(EditorSession s = new EditorSession())
			{
				s.Setup();
				Assert.Equal(4, s.Game.TheArrows.Length);
				Assert.Equal("right", s.Game.TheArrows[3].ArrowName);
				Assert.Equal(100, s.Game.TheArrows[3].ScreenX);
				Assert.True(Priv.Ctl(s.Form, "RoomName").Enabled);
			}
		}

		[Fact]
		public void ARefusedArrowAcceptKeepsTheDialogOpen()
		{
			using(EditorSession s = new EditorSession())
			{
				s.Setup();
				s.Open("RoomArrows_Click", this, "ArrowsRefusedThenAccepted");
				Assert.Contains("The up X Screen Coordinate is not a number.", refusal);
				Assert.True(refusedAcceptStayedOpen);
			}
		}
	}
}
