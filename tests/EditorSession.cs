extern alias Editor;
using System;
using System.Windows.Forms;
using Ed = Editor::WindowsApplication4;

namespace Tests
{
	/// <summary>
	/// The editor's Form1 on screen, with pictures to pick, and the steps that open its dialogs.
	/// </summary>
	public class EditorSession : IDisposable
	{
		public Files Files = new Files();
		public Ed.Form1 Form;

		public EditorSession()
		{
			Form = new Ed.Form1();
			Form.Show();
			Application.DoEvents();
		}

		public Ed.GameInstance Game { get { return (Ed.GameInstance)Priv.Get(Form, "gameInstance"); } }
		public Ed.Room TempRoom { get { return (Ed.Room)Priv.Get(Form, "tempRoom"); } }

		public void Click(string handler)
		{
			Priv.Click(Form, handler);
		}

		public string Text(string control)
		{
			return Priv.Ctl(Form, control).Text;
		}

		public void Type(string control, string text)
		{
			Priv.Text(Form, control, text);
		}

		/// <summary>
		/// Runs a Form1 handler that opens a dialog, and lets driver.method fill that dialog.
		/// </summary>
		public void Open(string handler, object driver, string method)
		{
			Drive d = new Drive(driver, method, Form);
			Click(handler);
			if(d.Failure != null)
				throw new Exception("driving the dialog failed", d.Failure);
			if(!d.Answered)
				throw new Exception("no dialog opened for " + handler);
		}

		/// <summary>
		/// Runs a handler that shows a message, and returns the message's text.
		/// </summary>
		public static string Refused(object form, string handler, params Form[] open)
		{
			Form[] ignored = new Form[open.Length + 1];
			open.CopyTo(ignored, 0);
			ignored[open.Length] = (Form)form;
			CloseIt box = new CloseIt(ignored);
			Priv.Click(form, handler);
			Application.DoEvents();
			if(!box.Answered)
				return null;
			return box.Seen;
		}

		/// <summary>
		/// Name, screen size and arrows: what opens room creation.
		/// </summary>
		public void Setup()
		{
			Type("GameName", "  Quest ");
			Click("SetGameName_Click");
			Type("ScreenSizeX", "640");
			Type("ScreenSizeY", "480");
			Click("ScreenSize_Click");
			Open("RoomArrows_Click", this, "FillFourPictures");
		}

		/// <summary>
		/// Fills the four picture rows that RoomArrows and GameButtonMaker share, and accepts.
		/// </summary>
		void FillFourPictures(Form f)
		{
			string[] rows = new string[] { "up", "down", "left", "right" };
			for(int i = 0; i < 4; i++)
			{
				Priv.Text(f, rows[i] + "PicLocation", Files.Picture(rows[i], 20, 20));
				Priv.Text(f, rows[i] + "ScreenCoorX", (10 + 30 * i).ToString());
				Priv.Text(f, rows[i] + "ScreenCoorY", "10");
				Priv.Text(f, rows[i] + "PictureHeight", "20");
				Priv.Text(f, rows[i] + "PictureWidth", "20");
			}
			((Button)Priv.Get(f, "Accept")).PerformClick();
		}

		public string RefusedPicture;
		public string RefusedSize;

		/// <summary>
		/// Picks a file that is not a picture for the first row, and places that row with a word
		/// for its height; keeps both refusals, puts the height back and accepts.
		/// </summary>
		void RefuseANonPictureAndAWordSize(Form f)
		{
			string picture = Priv.Ctl(f, "upPicLocation").Text;
			ChooseFile choose = new ChooseFile(Files.Wav("notapicture"), f, Form);
			CloseAfter box = new CloseAfter(choose, f, Form);
			Priv.Click(f, "upArrowb_Click");
			RefusedPicture = box.Seen;
			Xunit.Assert.Equal(picture, Priv.Ctl(f, "upPicLocation").Text);
			Priv.Text(f, "upPictureHeight", "tall");
			RefusedSize = Refused(f, "PlaceItButton1_Click", Form);
			Priv.Text(f, "upPictureHeight", "20");
			((Button)Priv.Get(f, "Accept")).PerformClick();
		}

		/// <summary>
		/// Checks a new room's name, and gives it a background and a description.
		/// </summary>
		public void StartRoom(string name)
		{
			Type("RoomName", name);
			Click("CheckRoomName_Click");
			Type("BackGroudImage", Files.Picture(name, 640, 480));
			Type("BackgroundImageDescriptionTextBox", "The " + name + ".");
		}

		public void Dispose()
		{
			Form.Dispose();
			Files.Dispose();
		}
	}
}
