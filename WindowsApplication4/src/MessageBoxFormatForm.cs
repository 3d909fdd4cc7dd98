/*
 * Lets the user set where the game's message box sits on screen, how big it is, its colour, and
 * which picture serves as its closing arrow and where that picture goes. The constructor takes the
 * screen bounds and the current settings from the GameInstance and fills the boxes when settings
 * exist. Specify Image loads the chosen file through PlacementWindow.LoadThePicture only to read
 * its size into the read-only size boxes. Place It then opens a PlacementWindow sized to the
 * screen and the picture, and copies its ScreenPosition back into the arrow's coordinate boxes.
 * Accept validates in two passes before building a new MessageBoxConfig and closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// Dialog that sets where the player draws its message box, the box's colour, and the arrow
	/// picture that closes it. Accept leaves the result in messageBoxToSendBack.
	/// </summary>
	public class MessageBoxFormatForm : System.Windows.Forms.Form
	{
		public Form1 AParentForm;
		/// <summary>
		/// Holds the game's settings (null when it has none) until Accept succeeds. If the dialog
		/// closes any other way, it keeps them.
		/// </summary>
		public MessageBoxConfig messageBoxToSendBack;
		/// <summary>
		/// The screen bounds the box and the arrow must fit inside. They are also passed to
		/// PlacementWindow.
		/// </summary>
		private int GameScreenSizeX = 0;
		private int GameScreenSizeY = 0;
		/// <summary>
		/// Path of the last picture accepted; while it is empty the file dialog starts at the root
		/// of drive C.
		/// </summary>
		private string theLastFileLocation = "";

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox ScreenX;
		private System.Windows.Forms.TextBox ScreenY;
		private System.Windows.Forms.TextBox BoxHeight;
		private System.Windows.Forms.TextBox BoxWidth;
		private System.Windows.Forms.RadioButton LightRadioButton;
		private System.Windows.Forms.RadioButton BlackRadioButton;
		private System.Windows.Forms.TextBox PicLocation;
		private System.Windows.Forms.Button SpecifyImageButton;
		private System.Windows.Forms.Button PlaceItButton;
		private System.Windows.Forms.TextBox PicScreenX;
		private System.Windows.Forms.TextBox PicScreenY;
		private System.Windows.Forms.TextBox PicHeight;
		private System.Windows.Forms.TextBox PicWidth;
		private System.Windows.Forms.Button Accept;
		private System.Windows.Forms.Button TheCancelButton;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The game's MessageBoxConfig is held by reference, but Accept swaps in a new object
		/// instead of editing it, so the game's object is never altered here.
		/// </summary>
		public MessageBoxFormatForm(GameInstance gameInstance)
		{
			InitializeComponent();
			this.GameScreenSizeX = gameInstance.GameScreenSizeX;
			this.GameScreenSizeY = gameInstance.GameScreenSizeY;
			this.messageBoxToSendBack = gameInstance.TheMessageBoxConfig;
			// LoadTheSettings reads the config without a null check; with no config the boxes stay
			// empty and Black stays checked from InitializeComponent.
			if(this.messageBoxToSendBack != null)
				this.LoadTheSettings();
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

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ScreenY = new System.Windows.Forms.TextBox();
			this.ScreenX = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.BoxHeight = new System.Windows.Forms.TextBox();
			this.BoxWidth = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.LightRadioButton = new System.Windows.Forms.RadioButton();
			this.BlackRadioButton = new System.Windows.Forms.RadioButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.PicLocation = new System.Windows.Forms.TextBox();
			this.SpecifyImageButton = new System.Windows.Forms.Button();
			this.PlaceItButton = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.PicScreenY = new System.Windows.Forms.TextBox();
			this.PicScreenX = new System.Windows.Forms.TextBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.PicHeight = new System.Windows.Forms.TextBox();
			this.PicWidth = new System.Windows.Forms.TextBox();
			this.Accept = new System.Windows.Forms.Button();
			this.TheCancelButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox4);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(176, 248);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Message Box";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.ScreenY);
			this.groupBox2.Controls.Add(this.ScreenX);
			this.groupBox2.Location = new System.Drawing.Point(16, 24);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(144, 64);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Screen Coordinates";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "X                   Y";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// ScreenY
			// 
			this.ScreenY.Location = new System.Drawing.Point(80, 32);
			this.ScreenY.Name = "ScreenY";
			this.ScreenY.Size = new System.Drawing.Size(48, 20);
			this.ScreenY.TabIndex = 1;
			this.ScreenY.Text = "";
			// 
			// ScreenX
			// 
			this.ScreenX.Location = new System.Drawing.Point(16, 32);
			this.ScreenX.Name = "ScreenX";
			this.ScreenX.Size = new System.Drawing.Size(48, 20);
			this.ScreenX.TabIndex = 0;
			this.ScreenX.Text = "";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.BoxHeight);
			this.groupBox3.Controls.Add(this.BoxWidth);
			this.groupBox3.Location = new System.Drawing.Point(16, 96);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(144, 64);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Box Size";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Width";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(80, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "Height";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// BoxHeight
			// 
			this.BoxHeight.Location = new System.Drawing.Point(80, 32);
			this.BoxHeight.Name = "BoxHeight";
			this.BoxHeight.Size = new System.Drawing.Size(48, 20);
			this.BoxHeight.TabIndex = 1;
			this.BoxHeight.Text = "";
			// 
			// BoxWidth
			// 
			this.BoxWidth.Location = new System.Drawing.Point(16, 32);
			this.BoxWidth.Name = "BoxWidth";
			this.BoxWidth.Size = new System.Drawing.Size(48, 20);
			this.BoxWidth.TabIndex = 0;
			this.BoxWidth.Text = "";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.LightRadioButton);
			this.groupBox4.Controls.Add(this.BlackRadioButton);
			this.groupBox4.Location = new System.Drawing.Point(16, 168);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(144, 64);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Colour";
			// 
			// LightRadioButton
			// 
			this.LightRadioButton.Location = new System.Drawing.Point(16, 24);
			this.LightRadioButton.Name = "LightRadioButton";
			this.LightRadioButton.Size = new System.Drawing.Size(56, 24);
			this.LightRadioButton.TabIndex = 0;
			this.LightRadioButton.Text = "Light";
			// 
			// BlackRadioButton
			// 
			this.BlackRadioButton.Checked = true;
			this.BlackRadioButton.Location = new System.Drawing.Point(80, 24);
			this.BlackRadioButton.Name = "BlackRadioButton";
			this.BlackRadioButton.Size = new System.Drawing.Size(56, 24);
			this.BlackRadioButton.TabIndex = 1;
			this.BlackRadioButton.TabStop = true;
			this.BlackRadioButton.Text = "Black";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.PicLocation);
			this.groupBox5.Controls.Add(this.SpecifyImageButton);
			this.groupBox5.Controls.Add(this.PlaceItButton);
			this.groupBox5.Controls.Add(this.groupBox6);
			this.groupBox5.Controls.Add(this.groupBox7);
			this.groupBox5.Location = new System.Drawing.Point(192, 8);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(176, 248);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Closing Arrow";
			// 
			// PicLocation
			// 
			this.PicLocation.Location = new System.Drawing.Point(8, 16);
			this.PicLocation.Name = "PicLocation";
			this.PicLocation.ReadOnly = true;
			this.PicLocation.Size = new System.Drawing.Size(160, 20);
			this.PicLocation.TabIndex = 0;
			this.PicLocation.Text = "";
			// 
			// SpecifyImageButton
			// 
			this.SpecifyImageButton.Location = new System.Drawing.Point(8, 40);
			this.SpecifyImageButton.Name = "SpecifyImageButton";
			this.SpecifyImageButton.Size = new System.Drawing.Size(160, 24);
			this.SpecifyImageButton.TabIndex = 1;
			this.SpecifyImageButton.Text = "Specify Image";
			this.SpecifyImageButton.Click += new System.EventHandler(this.SpecifyImageButton_Click);
			// 
			// PlaceItButton
			// 
			this.PlaceItButton.Location = new System.Drawing.Point(8, 72);
			this.PlaceItButton.Name = "PlaceItButton";
			this.PlaceItButton.Size = new System.Drawing.Size(160, 23);
			this.PlaceItButton.TabIndex = 2;
			this.PlaceItButton.Text = "Place It";
			this.PlaceItButton.Click += new System.EventHandler(this.PlaceItButton_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label4);
			this.groupBox6.Controls.Add(this.PicScreenY);
			this.groupBox6.Controls.Add(this.PicScreenX);
			this.groupBox6.Location = new System.Drawing.Point(16, 104);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(144, 64);
			this.groupBox6.TabIndex = 3;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Screen Coordinates";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "X                   Y";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// PicScreenY
			// 
			this.PicScreenY.Location = new System.Drawing.Point(80, 32);
			this.PicScreenY.Name = "PicScreenY";
			this.PicScreenY.Size = new System.Drawing.Size(48, 20);
			this.PicScreenY.TabIndex = 1;
			this.PicScreenY.Text = "";
			// 
			// PicScreenX
			// 
			this.PicScreenX.Location = new System.Drawing.Point(16, 32);
			this.PicScreenX.Name = "PicScreenX";
			this.PicScreenX.Size = new System.Drawing.Size(48, 20);
			this.PicScreenX.TabIndex = 0;
			this.PicScreenX.Text = "";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label5);
			this.groupBox7.Controls.Add(this.label6);
			this.groupBox7.Controls.Add(this.PicHeight);
			this.groupBox7.Controls.Add(this.PicWidth);
			this.groupBox7.Location = new System.Drawing.Point(16, 176);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(144, 64);
			this.groupBox7.TabIndex = 4;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Picture Size";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 16);
			this.label5.TabIndex = 2;
			this.label5.Text = "Height";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(80, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 16);
			this.label6.TabIndex = 3;
			this.label6.Text = "Width";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// PicHeight
			// 
			this.PicHeight.Location = new System.Drawing.Point(16, 32);
			this.PicHeight.Name = "PicHeight";
			this.PicHeight.ReadOnly = true;
			this.PicHeight.Size = new System.Drawing.Size(48, 20);
			this.PicHeight.TabIndex = 0;
			this.PicHeight.Text = "";
			// 
			// PicWidth
			// 
			this.PicWidth.Location = new System.Drawing.Point(80, 32);
			this.PicWidth.Name = "PicWidth";
			this.PicWidth.ReadOnly = true;
			this.PicWidth.Size = new System.Drawing.Size(48, 20);
			this.PicWidth.TabIndex = 1;
			this.PicWidth.Text = "";
			// 
			// Accept
			// 
			this.Accept.Location = new System.Drawing.Point(8, 264);
			this.Accept.Name = "Accept";
			this.Accept.Size = new System.Drawing.Size(88, 32);
			this.Accept.TabIndex = 2;
			this.Accept.Text = "Accept";
			this.Accept.Click += new System.EventHandler(this.Accept_Click);
			// 
			// TheCancelButton
			// 
			this.TheCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.TheCancelButton.Location = new System.Drawing.Point(280, 264);
			this.TheCancelButton.Name = "TheCancelButton";
			this.TheCancelButton.Size = new System.Drawing.Size(88, 32);
			this.TheCancelButton.TabIndex = 3;
			this.TheCancelButton.Text = "Cancel";
			this.TheCancelButton.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// MessageBoxFormatForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(376, 304);
			this.Controls.Add(this.TheCancelButton);
			this.Controls.Add(this.Accept);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageBoxFormatForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Message Box Format";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Fills the boxes from messageBoxToSendBack, which must not be null.
		/// </summary>
		private void LoadTheSettings()
		{
			this.ScreenX.Text = this.messageBoxToSendBack.ScreenX.ToString();
			this.ScreenY.Text = this.messageBoxToSendBack.ScreenY.ToString();
			this.BoxWidth.Text = this.messageBoxToSendBack.Width.ToString();
			this.BoxHeight.Text = this.messageBoxToSendBack.Height.ToString();
			// TheColor true means Light. Both buttons are set so the pair always matches the
			// stored value.
			this.LightRadioButton.Checked = this.messageBoxToSendBack.TheColor;
			this.BlackRadioButton.Checked = !this.messageBoxToSendBack.TheColor;
			this.PicLocation.Text = this.messageBoxToSendBack.PicLocation;
			this.PicHeight.Text = this.messageBoxToSendBack.PicHeight.ToString();
			this.PicWidth.Text = this.messageBoxToSendBack.PicWidth.ToString();
			this.PicScreenX.Text = this.messageBoxToSendBack.PicScreenX.ToString();
			this.PicScreenY.Text = this.messageBoxToSendBack.PicScreenY.ToString();
		}

		private void SpecifyImageButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Title = "Please Find the Arrow Image";
			// The first pick opens at the drive root; later picks open in the folder of the last
			// accepted file.
			if (this.theLastFileLocation == "")
				openFileDialog1.InitialDirectory = "c:\\";
			else
				openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(this.theLastFileLocation);
			openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
			// FilterIndex is 1-based, so 2 selects the second of the two identical "All files"
			// entries.
			openFileDialog1.FilterIndex = 2;
			openFileDialog1.RestoreDirectory = true;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// The image is loaded only to read its size.
				// A file that is not a picture is refused, and the boxes keep what they held.
				Image thePic = PlacementWindow.LoadThePicture(openFileDialog1.FileName);
				if(thePic == null)
					return;
				this.PicLocation.Text = openFileDialog1.FileName;
				// This is updated only after the picture loads, so a refused file leaves the next
				// starting folder unchanged.
				this.theLastFileLocation = openFileDialog1.FileName;
				this.PicHeight.Text = thePic.Size.Height.ToString();
				this.PicWidth.Text = thePic.Size.Width.ToString();
				// The Image is needed only for its dimensions and is released once they are
				// copied.
				thePic.Dispose();
			}
		}

		/// <summary>
		/// The size boxes are read-only and are filled only by a loaded picture or saved settings,
		/// which is why they are parsed here without a guard.
		/// </summary>
		private void PlaceItButton_Click(object sender, System.EventArgs e)
		{
			// Placement runs only once a picture has filled the size boxes.
			if (this.PicHeight.Text != string.Empty &&
				this.PicWidth.Text != string.Empty)
			{
				// Height is passed before width, matching the order the PlacementWindow
				// constructor takes them.
				PlacementWindow thePlace = new PlacementWindow(this.GameScreenSizeX, this.GameScreenSizeY,
					int.Parse(this.PicHeight.Text), int.Parse(this.PicWidth.Text));
				thePlace.TheParentForm2 = this;
				thePlace.ShowDialog();

				// The position is read after the modal window returns and before it is disposed;
				// index 0 is X and index 1 is Y.
				int[] posArr = thePlace.ScreenPosition;
				thePlace.Dispose();
				this.PicScreenX.Text = posArr[0].ToString();
				this.PicScreenY.Text = posArr[1].ToString();
			}
		}

		/// <summary>
		/// Closing without Accept leaves messageBoxToSendBack as the constructor set it.
		/// </summary>
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// As in RoomArrows: the first pass only checks that every box parses; the range and
		/// picture checks run only when it found nothing, because they parse without a guard.
		/// </summary>
		private void Accept_Click(object sender, System.EventArgs e)
		{
			string errorMessages = "";

			errorMessages += this.CheckIfANumber(this.ScreenX, "message box X Screen Coordinate");
			errorMessages += this.CheckIfANumber(this.ScreenY, "message box Y Screen Coordinate");
			errorMessages += this.CheckIfANumber(this.BoxWidth, "message box Width");
			errorMessages += this.CheckIfANumber(this.BoxHeight, "message box Height");
			errorMessages += this.CheckIfANumber(this.PicScreenX, "arrow X Screen Coordinate");
			errorMessages += this.CheckIfANumber(this.PicScreenY, "arrow Y Screen Coordinate");
			errorMessages += this.CheckIfANumber(this.PicHeight, "arrow Picture Height");
			errorMessages += this.CheckIfANumber(this.PicWidth, "arrow Picture width");

			if (errorMessages != "")
			{
				MessageBox.Show(errorMessages);
			}
			else
			{
				// The size boxes go in height-then-width order, matching the CheckIfInRange
				// parameters.
				errorMessages += this.CheckIfInRange("message box", this.ScreenX, this.ScreenY, this.BoxHeight, this.BoxWidth);
				errorMessages += this.CheckIfInRange("arrow", this.PicScreenX, this.PicScreenY, this.PicHeight, this.PicWidth);
				// The picture path is checked separately because the read-only path box can be
				// empty even when the numbers are valid.
				if (this.PicLocation.Text == string.Empty)
					errorMessages += "You have not specified an arrow picture.\n";

				if (errorMessages != "")
				{
					MessageBox.Show(errorMessages);
				}
				else
				{
					MessageBoxConfig theConfig = new MessageBoxConfig();
					theConfig.ScreenX = int.Parse(this.ScreenX.Text);
					theConfig.ScreenY = int.Parse(this.ScreenY.Text);
					theConfig.Width = int.Parse(this.BoxWidth.Text);
					theConfig.Height = int.Parse(this.BoxHeight.Text);
					// Only Light is stored; Black is the false case.
					theConfig.TheColor = this.LightRadioButton.Checked;
					theConfig.PicLocation = this.PicLocation.Text;
					theConfig.PicHeight = int.Parse(this.PicHeight.Text);
					theConfig.PicWidth = int.Parse(this.PicWidth.Text);
					theConfig.PicScreenX = int.Parse(this.PicScreenX.Text);
					theConfig.PicScreenY = int.Parse(this.PicScreenY.Text);
					this.messageBoxToSendBack = theConfig;
					this.Close();
				}
			}
		}

		/// <summary>
		/// Returns "" when the box parses as an integer, else the field's message.
		/// </summary>
		private string CheckIfANumber(TextBox theBox, string fieldName)
		{
			try
			{
				int.Parse(theBox.Text);
			}
			catch
			{
				// The bare catch covers empty text, non-digits and values outside the int range,
				// such as "99999999999". A leading sign is accepted, so "-5" passes.
				return "The " + fieldName + " is not a number.\n";
			}
			return "";
		}

		/// <summary>
		/// Something fits when its right and bottom edges are within the game screen; landing
		/// exactly on the edge is allowed.
		/// </summary>
		private string CheckIfInRange(string boxName, TextBox xcoor, TextBox ycoor, TextBox theHeight, TextBox theWidth)
		{
			string theMessage = "";
			// Example: with GameScreenSizeX 640, X 500 plus width 140 gives 640 and passes, while
			// width 141 gives 641 and is reported. Only the right and bottom edges are tested.
			if ((int.Parse(xcoor.Text) + int.Parse(theWidth.Text)) > this.GameScreenSizeX)
				theMessage += "The " + boxName + "'s x dimension will not fit on the screen.\n" +
					"Your " + boxName + " either needs to move to a different area and/or needs to be smaller.\n";
			if ((int.Parse(ycoor.Text) + int.Parse(theHeight.Text)) > this.GameScreenSizeY)
				theMessage += "The " + boxName + "'s y dimension will not fit on the screen.\n" +
					"Your " + boxName + " either needs to move to a different area and/or needs to be smaller.\n";
			return theMessage;
		}
	}
}
