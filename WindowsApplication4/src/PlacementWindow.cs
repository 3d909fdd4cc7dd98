/*
 * Shows a window sized exactly to the game screen, optionally over a background picture, where the
 * user clicks to place a picture of a given size. A red outline marks the placement, and black
 * outlines show any boxes passed in. Each constructor stores its values before
 * InitializeComponent, which reads them to load the background and fix the window size. A click
 * centres the red rectangle on the cursor, records its top-left corner in the ScreenPosition array
 * and repaints; Escape closes the window. The static helpers check a picture file and its size
 * text before placement.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// Summary description for PlacementWindow.
	/// </summary>
	public class PlacementWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Top-left corner of the red placement rectangle in client coordinates; it stays at 0,0
		/// until the first click.
		/// </summary>
		private int scrx = 0;
		private int scry = 0;
		private int height = 0;
		private int width = 0;
		private GameInstance gameInstance = new GameInstance();
		private string BackgroundLocation = string.Empty;
		/// <summary>
		/// Rows of four values that the paint handler reads as height, width, x, y; null means no
		/// extra boxes are drawn.
		/// </summary>
		private int [,] BoxesToMake = null;
		public int GameScreenSizeX = 0;
		public int GameScreenSizeY = 0;
		public string theLastFileLocation = "";
		private int [] screenPosition = new int[2];

		public RoomArrows TheParentForm;
		public RoomLinks AnotherParentForm;
		public RoomItems ThirdParentForm;
		public MessageBoxFormatForm TheParentForm2;
		public GameButtonMaker FouthParentForm;
		public MakeACharater YetAnotherParentFormYep;

		public PlacementWindow(int [,] boxes, string background, int gameSizeX, int gameSizeY, int picHeight, int picWidth)
		{
			height = picHeight;
			width = picWidth;
			this.GameScreenSizeX = gameSizeX;
			this.GameScreenSizeY = gameSizeY;
			this.BackgroundLocation = background;
			this.BoxesToMake = boxes;

			// Must come after the assignments above, since InitializeComponent reads
			// BackgroundLocation and the game screen size.
			InitializeComponent();
		}

		public PlacementWindow(string background, int gameSizeX, int gameSizeY, int picHeight, int picWidth)
		{
			height = picHeight;
			width = picWidth;
			this.GameScreenSizeX = gameSizeX;
			this.GameScreenSizeY = gameSizeY;
			this.BackgroundLocation = background;

			InitializeComponent();
		}

		/// <summary>
		/// BackgroundLocation stays empty here, so InitializeComponent loads no image and the
		/// window keeps its white background.
		/// </summary>
		public PlacementWindow(int [,] boxes, int gameSizeX, int gameSizeY, int picHeight, int picWidth)
		{
			height = picHeight;
			width = picWidth;
			this.GameScreenSizeX = gameSizeX;
			this.GameScreenSizeY = gameSizeY;
			this.BoxesToMake = boxes;

			InitializeComponent();
		}

		public PlacementWindow(int gameSizeX, int gameSizeY, int picHeight, int picWidth)
		{
			height = picHeight;
			width = picWidth;
			this.GameScreenSizeX = gameSizeX;
			this.GameScreenSizeY = gameSizeY;
			InitializeComponent();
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
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			if(BackgroundLocation != "")
			{
				this.BackgroundImage = System.Drawing.Image.FromFile(BackgroundLocation);
			}
			this.ClientSize = new System.Drawing.Size(GameScreenSizeX, GameScreenSizeY);
			this.MaximumSize = new System.Drawing.Size(GameScreenSizeX, GameScreenSizeY);
			this.MinimumSize = new System.Drawing.Size(GameScreenSizeX, GameScreenSizeY);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "PlacementWindow";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Placement Window";
			this.Click += new System.EventHandler(this.PlacementWindow_Click);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PlacementWindow_KeyPress);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.PlacementWindow_Paint);
		}
		#endregion

		private void PlacementWindow_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// 27 is the Escape character.
			if(e.KeyChar == 27)
			{
				this.Close();
			}
		}

		protected void PlacementWindow_Paint(object o, System.Windows.Forms.PaintEventArgs e)
		{
			if(BoxesToMake == null)
			{
				Graphics g = e.Graphics;
				Pen pen = new Pen(Color.Red, 1.0f);
				g.DrawRectangle(pen, scrx, scry, width, height);
				pen.Dispose();
			}
			else
			{
				Graphics g = e.Graphics;
				Pen pen = new Pen(Color.Red, 1.0f);
				g.DrawRectangle(pen, scrx, scry, width, height);
				pen.Dispose();

				// Length counts every element of the two-dimensional array, so dividing by 4 gives
				// the row count. For example, a [3,4] array has Length 12 and draws 3 boxes.
				for(int counter = 0; counter < BoxesToMake.Length/4; counter++)
				{
					Pen pen2 = new Pen(Color.Black, 1.0f);
					g.DrawRectangle(pen2, BoxesToMake[counter, 2], BoxesToMake[counter, 3], BoxesToMake[counter, 1], BoxesToMake[counter, 0]);
					pen2.Dispose();
				}
			}
		}

		/// <summary>
		/// Loads a picked picture so that its size can be read. A file that is not a picture is
		/// refused with a message, and null is returned.
		/// </summary>
		public static Image LoadThePicture(string fileName)
		{
			try
			{
				// Any exception from Image.FromFile, such as a missing or non-image file, becomes
				// the message and a null result, so callers must check for null.
				return Image.FromFile(fileName);
			}
			catch
			{
				MessageBox.Show("The file chosen is not a picture.");
				return null;
			}
		}

		/// <summary>
		/// Placement needs both size boxes to hold numbers. Shows what is wrong and returns false
		/// when one does not.
		/// </summary>
		public static bool CheckPictureSize(string pictureName, TextBox picHeight, TextBox picWidth)
		{
			// Both boxes are tested so one message can list both problems. A height of "abc" with
			// a width of "40" shows only the height line and returns false.
			string message = "";
			try
			{
				int.Parse(picHeight.Text);
			}
			catch
			{
				message += "The " + pictureName + " Picture Height is not a number.\n";
			}
			try
			{
				int.Parse(picWidth.Text);
			}
			catch
			{
				message += "The " + pictureName + " Picture width is not a number.\n";
			}
			if(message != "")
				MessageBox.Show(message);
			return message == "";
		}

		private void PlacementWindow_Click(object o, System.EventArgs e)
		{

			Point point = this.PointToClient(Cursor.Position);
			// Centres the rectangle on the cursor: a click at (100, 80) with width 40 and height
			// 20 puts the corner at (80, 70). Near the left or top edge the values can go
			// negative.
			scrx = point.X - (width / 2);
			scry = point.Y - (height / 2);
			// Writes into the existing array rather than replacing it, so anyone already holding
			// the array from ScreenPosition sees the new corner.
			this.ScreenPosition[0] = scrx;
			this.ScreenPosition[1] = scry;
			this.Invalidate();
		}

		/// <summary>
		/// The getter returns the live array, not a copy; it holds {0, 0} until the first click.
		/// </summary>
		public int [] ScreenPosition
		{
			get
			{
				return this.screenPosition;
			}
			set
			{
				this.screenPosition = value;
			}
		}
	}
}
