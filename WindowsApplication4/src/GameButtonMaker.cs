/*
 * Runs a dialog for setting up four on-screen buttons, named Take, Give, Talk and Inventory, each
 * with a picture file, a screen position and a picture size. Each button has its own column of
 * text boxes, and its handlers choose the image, open a placement window to pick a position, and
 * keep a shared table of the rectangles placed so far. The second constructor fills the boxes from
 * existing buttons. Accept checks that every field parses, that every rectangle fits within the
 * screen size and that every picture is set. Only then does it build a new four-element
 * ButtonsToSendBack and return DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	public class GameButtonMaker : System.Windows.Forms.Form
	{
		public Form1 AParentForm;
		/// <summary>
		/// Screen width and height given to the constructor; CheckIfInRange tests each button's
		/// right and bottom edge against them, and they are passed on to every placement window.
		/// </summary>
		public int ScreenSizeX = 0;
		public int ScreenSizeY = 0;
        /// <summary>
        /// Path of the last image accepted by any of the four image buttons, shared so each file
        /// dialog opens in that file's folder; it stays empty until the first successful pick.
        /// </summary>
        public string theLastFileLocation = "";
		/// <summary>
		/// Table of placed rectangles, one row of four values per button: height, width, x, y.
		/// Length/4 is the row count, and it starts with no rows.
		/// </summary>
		public int[,] BoxesToDraw = new int[0,4];
		/// <summary>
		/// Each CreatedYet flag says whether that button already has a row in BoxesToDraw, and the
		/// matching Index field holds which row, so placing the same button again overwrites its
		/// row instead of adding one.
		/// </summary>
		public bool upCreatedYet = false;
		private int upIndex = 0;
		public bool downCreatedYet = false;
		private int downIndex = 0;
		public bool leftCreatedYet = false;
		private int leftIndex = 0;
		public bool rightCreatedYet = false;
		private int rightIndex = 0;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.Button downArrowb;
		private System.Windows.Forms.Button upArrowb;
		private System.Windows.Forms.Button leftArrowb;
		private System.Windows.Forms.Button rightArrowb;
		private System.Windows.Forms.TextBox downPicLocation;
		private System.Windows.Forms.TextBox upPicLocation;
		private System.Windows.Forms.TextBox upScreenCoorX;
		private System.Windows.Forms.TextBox downScreenCoorX;
		private System.Windows.Forms.TextBox leftPicLocation;
		private System.Windows.Forms.TextBox rightPicLocation;
		private System.Windows.Forms.TextBox upPictureWidth;
		private System.Windows.Forms.TextBox upPictureHeight;
		private System.Windows.Forms.TextBox upScreenCoorY;
		private System.Windows.Forms.TextBox downPictureWidth;
		private System.Windows.Forms.TextBox downPictureHeight;
		private System.Windows.Forms.TextBox downScreenCoorY;
		private System.Windows.Forms.TextBox leftPictureWidth;
		private System.Windows.Forms.TextBox leftPictureHeight;
		private System.Windows.Forms.TextBox leftScreenCoorY;
		private System.Windows.Forms.TextBox leftScreenCoorX;
		private System.Windows.Forms.TextBox rightPictureWidth;
		private System.Windows.Forms.TextBox rightPictureHeight;
		private System.Windows.Forms.TextBox rightScreenCoorY;
		private System.Windows.Forms.TextBox rightScreenCoorX;
		private System.Windows.Forms.Button Accept;
		private System.Windows.Forms.Button PlaceItButton1;
		private System.Windows.Forms.Button PlaceItButton2;
		private System.Windows.Forms.Button PlaceItButton3;
		private System.Windows.Forms.Button PlaceItButton4;
		private System.Windows.Forms.Button TheCancelButton;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private GameButton[] buttonsToSendBack;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Leaves every text box empty, so a new set of buttons must be entered from scratch.
		/// </summary>
		public GameButtonMaker(int screenX, int screenY)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ScreenSizeX = screenX;
			ScreenSizeY = screenY;
		}
		/// <summary>
		/// ButtonsToSendBack has to be assigned before LoadButtonInformationFromMainWindow, which
		/// reads from it.
		/// </summary>
		public GameButtonMaker(int screenX, int screenY, GameButton[] passedInGameButton)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ScreenSizeX = screenX;
			ScreenSizeY = screenY;
			// Goes through the property, which only stores the reference; the array is then read
			// by name in LoadButtonInformationFromMainWindow.
			ButtonsToSendBack = passedInGameButton;
			LoadButtonInformationFromMainWindow();
		}

		/// <summary>
		/// Standard form disposal: the designer container is disposed only on an explicit Dispose,
		/// not from a finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.downArrowb = new System.Windows.Forms.Button();
			this.upArrowb = new System.Windows.Forms.Button();
			this.downPicLocation = new System.Windows.Forms.TextBox();
			this.upPicLocation = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.PlaceItButton1 = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.upPictureWidth = new System.Windows.Forms.TextBox();
			this.upPictureHeight = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.upScreenCoorY = new System.Windows.Forms.TextBox();
			this.upScreenCoorX = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.PlaceItButton2 = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.downPictureWidth = new System.Windows.Forms.TextBox();
			this.downPictureHeight = new System.Windows.Forms.TextBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.downScreenCoorY = new System.Windows.Forms.TextBox();
			this.downScreenCoorX = new System.Windows.Forms.TextBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.PlaceItButton3 = new System.Windows.Forms.Button();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.leftPictureWidth = new System.Windows.Forms.TextBox();
			this.leftPictureHeight = new System.Windows.Forms.TextBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.leftScreenCoorY = new System.Windows.Forms.TextBox();
			this.leftScreenCoorX = new System.Windows.Forms.TextBox();
			this.leftPicLocation = new System.Windows.Forms.TextBox();
			this.leftArrowb = new System.Windows.Forms.Button();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.PlaceItButton4 = new System.Windows.Forms.Button();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.rightPictureWidth = new System.Windows.Forms.TextBox();
			this.rightPictureHeight = new System.Windows.Forms.TextBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.rightScreenCoorY = new System.Windows.Forms.TextBox();
			this.rightScreenCoorX = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.rightPicLocation = new System.Windows.Forms.TextBox();
			this.rightArrowb = new System.Windows.Forms.Button();
			this.Accept = new System.Windows.Forms.Button();
			this.TheCancelButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.SuspendLayout();
			// 
			// downArrowb
			// 
			this.downArrowb.Location = new System.Drawing.Point(8, 40);
			this.downArrowb.Name = "downArrowb";
			this.downArrowb.Size = new System.Drawing.Size(120, 24);
			this.downArrowb.TabIndex = 10;
			this.downArrowb.Text = "Specify Image";
			this.downArrowb.Click += new System.EventHandler(this.downArrowb_Click);
			// 
			// upArrowb
			// 
			this.upArrowb.Location = new System.Drawing.Point(8, 40);
			this.upArrowb.Name = "upArrowb";
			this.upArrowb.Size = new System.Drawing.Size(120, 24);
			this.upArrowb.TabIndex = 9;
			this.upArrowb.Text = "Specify Image";
			this.upArrowb.Click += new System.EventHandler(this.upArrowb_Click);
			// 
			// downPicLocation
			// 
			this.downPicLocation.Location = new System.Drawing.Point(8, 16);
			this.downPicLocation.Name = "downPicLocation";
			this.downPicLocation.ReadOnly = true;
			this.downPicLocation.Size = new System.Drawing.Size(120, 20);
			this.downPicLocation.TabIndex = 3;
			this.downPicLocation.Text = "";
			// 
			// upPicLocation
			// 
			this.upPicLocation.Location = new System.Drawing.Point(8, 16);
			this.upPicLocation.Name = "upPicLocation";
			this.upPicLocation.ReadOnly = true;
			this.upPicLocation.Size = new System.Drawing.Size(120, 20);
			this.upPicLocation.TabIndex = 1;
			this.upPicLocation.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.PlaceItButton1);
			this.groupBox1.Controls.Add(this.groupBox4);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.upArrowb);
			this.groupBox1.Controls.Add(this.upPicLocation);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(136, 248);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Take";
			// 
			// PlaceItButton1
			// 
			this.PlaceItButton1.Location = new System.Drawing.Point(8, 72);
			this.PlaceItButton1.Name = "PlaceItButton1";
			this.PlaceItButton1.Size = new System.Drawing.Size(120, 23);
			this.PlaceItButton1.TabIndex = 13;
			this.PlaceItButton1.Text = "Place Image";
			this.PlaceItButton1.Click += new System.EventHandler(this.PlaceItButton1_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.upPictureWidth);
			this.groupBox4.Controls.Add(this.upPictureHeight);
			this.groupBox4.Location = new System.Drawing.Point(8, 176);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(120, 64);
			this.groupBox4.TabIndex = 12;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Picture Size";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(64, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "Width";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "Height";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// upPictureWidth
			// 
			this.upPictureWidth.Location = new System.Drawing.Point(64, 32);
			this.upPictureWidth.Name = "upPictureWidth";
			this.upPictureWidth.Size = new System.Drawing.Size(48, 20);
			this.upPictureWidth.TabIndex = 4;
			this.upPictureWidth.Text = "";
			// 
			// upPictureHeight
			// 
			this.upPictureHeight.Location = new System.Drawing.Point(8, 32);
			this.upPictureHeight.Name = "upPictureHeight";
			this.upPictureHeight.Size = new System.Drawing.Size(48, 20);
			this.upPictureHeight.TabIndex = 3;
			this.upPictureHeight.Text = "";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.upScreenCoorY);
			this.groupBox3.Controls.Add(this.upScreenCoorX);
			this.groupBox3.Location = new System.Drawing.Point(8, 104);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(120, 64);
			this.groupBox3.TabIndex = 11;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Screen Coordinates";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(64, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 16);
			this.label6.TabIndex = 3;
			this.label6.Text = "Y";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "X";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// upScreenCoorY
			// 
			this.upScreenCoorY.Location = new System.Drawing.Point(64, 32);
			this.upScreenCoorY.Name = "upScreenCoorY";
			this.upScreenCoorY.Size = new System.Drawing.Size(48, 20);
			this.upScreenCoorY.TabIndex = 1;
			this.upScreenCoorY.Text = "";
			// 
			// upScreenCoorX
			// 
			this.upScreenCoorX.Location = new System.Drawing.Point(8, 32);
			this.upScreenCoorX.Name = "upScreenCoorX";
			this.upScreenCoorX.Size = new System.Drawing.Size(48, 20);
			this.upScreenCoorX.TabIndex = 0;
			this.upScreenCoorX.Text = "";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.PlaceItButton2);
			this.groupBox2.Controls.Add(this.groupBox5);
			this.groupBox2.Controls.Add(this.groupBox6);
			this.groupBox2.Controls.Add(this.downPicLocation);
			this.groupBox2.Controls.Add(this.downArrowb);
			this.groupBox2.Location = new System.Drawing.Point(152, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(136, 248);
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Give \\ Use";
			// 
			// PlaceItButton2
			// 
			this.PlaceItButton2.Location = new System.Drawing.Point(8, 72);
			this.PlaceItButton2.Name = "PlaceItButton2";
			this.PlaceItButton2.Size = new System.Drawing.Size(120, 23);
			this.PlaceItButton2.TabIndex = 14;
			this.PlaceItButton2.Text = "Place Image";
			this.PlaceItButton2.Click += new System.EventHandler(this.PlaceItButton2_Click_1);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label3);
			this.groupBox5.Controls.Add(this.label8);
			this.groupBox5.Controls.Add(this.downPictureWidth);
			this.groupBox5.Controls.Add(this.downPictureHeight);
			this.groupBox5.Location = new System.Drawing.Point(8, 176);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(120, 64);
			this.groupBox5.TabIndex = 12;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Picture Size";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(64, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "Width";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 16);
			this.label8.TabIndex = 5;
			this.label8.Text = "Height";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// downPictureWidth
			// 
			this.downPictureWidth.Location = new System.Drawing.Point(64, 32);
			this.downPictureWidth.Name = "downPictureWidth";
			this.downPictureWidth.Size = new System.Drawing.Size(48, 20);
			this.downPictureWidth.TabIndex = 4;
			this.downPictureWidth.Text = "";
			// 
			// downPictureHeight
			// 
			this.downPictureHeight.Location = new System.Drawing.Point(8, 32);
			this.downPictureHeight.Name = "downPictureHeight";
			this.downPictureHeight.Size = new System.Drawing.Size(48, 20);
			this.downPictureHeight.TabIndex = 3;
			this.downPictureHeight.Text = "";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label7);
			this.groupBox6.Controls.Add(this.label9);
			this.groupBox6.Controls.Add(this.downScreenCoorY);
			this.groupBox6.Controls.Add(this.downScreenCoorX);
			this.groupBox6.Location = new System.Drawing.Point(8, 104);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(120, 64);
			this.groupBox6.TabIndex = 11;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Screen Coordinates";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(64, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 16);
			this.label7.TabIndex = 5;
			this.label7.Text = "Y";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 16);
			this.label9.TabIndex = 4;
			this.label9.Text = "X";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// downScreenCoorY
			// 
			this.downScreenCoorY.Location = new System.Drawing.Point(64, 32);
			this.downScreenCoorY.Name = "downScreenCoorY";
			this.downScreenCoorY.Size = new System.Drawing.Size(48, 20);
			this.downScreenCoorY.TabIndex = 1;
			this.downScreenCoorY.Text = "";
			// 
			// downScreenCoorX
			// 
			this.downScreenCoorX.Location = new System.Drawing.Point(8, 32);
			this.downScreenCoorX.Name = "downScreenCoorX";
			this.downScreenCoorX.Size = new System.Drawing.Size(48, 20);
			this.downScreenCoorX.TabIndex = 0;
			this.downScreenCoorX.Text = "";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.PlaceItButton3);
			this.groupBox7.Controls.Add(this.groupBox8);
			this.groupBox7.Controls.Add(this.groupBox9);
			this.groupBox7.Controls.Add(this.leftPicLocation);
			this.groupBox7.Controls.Add(this.leftArrowb);
			this.groupBox7.Location = new System.Drawing.Point(296, 8);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(136, 248);
			this.groupBox7.TabIndex = 15;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Talk";
			// 
			// PlaceItButton3
			// 
			this.PlaceItButton3.Location = new System.Drawing.Point(8, 72);
			this.PlaceItButton3.Name = "PlaceItButton3";
			this.PlaceItButton3.Size = new System.Drawing.Size(120, 23);
			this.PlaceItButton3.TabIndex = 14;
			this.PlaceItButton3.Text = "Place Image";
			this.PlaceItButton3.Click += new System.EventHandler(this.PlaceItButton3_Click_1);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.label5);
			this.groupBox8.Controls.Add(this.label10);
			this.groupBox8.Controls.Add(this.leftPictureWidth);
			this.groupBox8.Controls.Add(this.leftPictureHeight);
			this.groupBox8.Location = new System.Drawing.Point(8, 176);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(120, 64);
			this.groupBox8.TabIndex = 12;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Picture Size";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(64, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 16);
			this.label5.TabIndex = 6;
			this.label5.Text = "Width";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 16);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(48, 16);
			this.label10.TabIndex = 5;
			this.label10.Text = "Height";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// leftPictureWidth
			// 
			this.leftPictureWidth.Location = new System.Drawing.Point(64, 32);
			this.leftPictureWidth.Name = "leftPictureWidth";
			this.leftPictureWidth.Size = new System.Drawing.Size(48, 20);
			this.leftPictureWidth.TabIndex = 4;
			this.leftPictureWidth.Text = "";
			// 
			// leftPictureHeight
			// 
			this.leftPictureHeight.Location = new System.Drawing.Point(8, 32);
			this.leftPictureHeight.Name = "leftPictureHeight";
			this.leftPictureHeight.Size = new System.Drawing.Size(48, 20);
			this.leftPictureHeight.TabIndex = 3;
			this.leftPictureHeight.Text = "";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.label11);
			this.groupBox9.Controls.Add(this.label14);
			this.groupBox9.Controls.Add(this.leftScreenCoorY);
			this.groupBox9.Controls.Add(this.leftScreenCoorX);
			this.groupBox9.Location = new System.Drawing.Point(8, 104);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(120, 64);
			this.groupBox9.TabIndex = 11;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Screen Coordinates";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(64, 16);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(48, 16);
			this.label11.TabIndex = 5;
			this.label11.Text = "Y";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(8, 16);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(48, 16);
			this.label14.TabIndex = 4;
			this.label14.Text = "X";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// leftScreenCoorY
			// 
			this.leftScreenCoorY.Location = new System.Drawing.Point(64, 32);
			this.leftScreenCoorY.Name = "leftScreenCoorY";
			this.leftScreenCoorY.Size = new System.Drawing.Size(48, 20);
			this.leftScreenCoorY.TabIndex = 1;
			this.leftScreenCoorY.Text = "";
			// 
			// leftScreenCoorX
			// 
			this.leftScreenCoorX.Location = new System.Drawing.Point(8, 32);
			this.leftScreenCoorX.Name = "leftScreenCoorX";
			this.leftScreenCoorX.Size = new System.Drawing.Size(48, 20);
			this.leftScreenCoorX.TabIndex = 0;
			this.leftScreenCoorX.Text = "";
			// 
			// leftPicLocation
			// 
			this.leftPicLocation.Location = new System.Drawing.Point(8, 16);
			this.leftPicLocation.Name = "leftPicLocation";
			this.leftPicLocation.ReadOnly = true;
			this.leftPicLocation.Size = new System.Drawing.Size(120, 20);
			this.leftPicLocation.TabIndex = 3;
			this.leftPicLocation.Text = "";
			// 
			// leftArrowb
			// 
			this.leftArrowb.Location = new System.Drawing.Point(8, 40);
			this.leftArrowb.Name = "leftArrowb";
			this.leftArrowb.Size = new System.Drawing.Size(120, 24);
			this.leftArrowb.TabIndex = 10;
			this.leftArrowb.Text = "Specify Image";
			this.leftArrowb.Click += new System.EventHandler(this.leftArrowb_Click);
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.PlaceItButton4);
			this.groupBox10.Controls.Add(this.groupBox11);
			this.groupBox10.Controls.Add(this.groupBox12);
			this.groupBox10.Controls.Add(this.rightPicLocation);
			this.groupBox10.Controls.Add(this.rightArrowb);
			this.groupBox10.Location = new System.Drawing.Point(440, 8);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(136, 248);
			this.groupBox10.TabIndex = 16;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Inventory";
			// 
			// PlaceItButton4
			// 
			this.PlaceItButton4.Location = new System.Drawing.Point(8, 72);
			this.PlaceItButton4.Name = "PlaceItButton4";
			this.PlaceItButton4.Size = new System.Drawing.Size(120, 23);
			this.PlaceItButton4.TabIndex = 14;
			this.PlaceItButton4.Text = "Place Image";
			this.PlaceItButton4.Click += new System.EventHandler(this.PlaceItButton4_Click_1);
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.label12);
			this.groupBox11.Controls.Add(this.label13);
			this.groupBox11.Controls.Add(this.rightPictureWidth);
			this.groupBox11.Controls.Add(this.rightPictureHeight);
			this.groupBox11.Location = new System.Drawing.Point(8, 176);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(120, 64);
			this.groupBox11.TabIndex = 12;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Picture Size";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(64, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(48, 16);
			this.label12.TabIndex = 6;
			this.label12.Text = "Width";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(8, 16);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(48, 16);
			this.label13.TabIndex = 5;
			this.label13.Text = "Height";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rightPictureWidth
			// 
			this.rightPictureWidth.Location = new System.Drawing.Point(64, 32);
			this.rightPictureWidth.Name = "rightPictureWidth";
			this.rightPictureWidth.Size = new System.Drawing.Size(48, 20);
			this.rightPictureWidth.TabIndex = 4;
			this.rightPictureWidth.Text = "";
			// 
			// rightPictureHeight
			// 
			this.rightPictureHeight.Location = new System.Drawing.Point(8, 32);
			this.rightPictureHeight.Name = "rightPictureHeight";
			this.rightPictureHeight.Size = new System.Drawing.Size(48, 20);
			this.rightPictureHeight.TabIndex = 3;
			this.rightPictureHeight.Text = "";
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.rightScreenCoorY);
			this.groupBox12.Controls.Add(this.rightScreenCoorX);
			this.groupBox12.Controls.Add(this.label15);
			this.groupBox12.Controls.Add(this.label16);
			this.groupBox12.Location = new System.Drawing.Point(8, 104);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(120, 64);
			this.groupBox12.TabIndex = 11;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Screen Coordinates";
			// 
			// rightScreenCoorY
			// 
			this.rightScreenCoorY.Location = new System.Drawing.Point(64, 32);
			this.rightScreenCoorY.Name = "rightScreenCoorY";
			this.rightScreenCoorY.Size = new System.Drawing.Size(48, 20);
			this.rightScreenCoorY.TabIndex = 1;
			this.rightScreenCoorY.Text = "";
			// 
			// rightScreenCoorX
			// 
			this.rightScreenCoorX.Location = new System.Drawing.Point(8, 32);
			this.rightScreenCoorX.Name = "rightScreenCoorX";
			this.rightScreenCoorX.Size = new System.Drawing.Size(48, 20);
			this.rightScreenCoorX.TabIndex = 0;
			this.rightScreenCoorX.Text = "";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(64, 16);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(48, 16);
			this.label15.TabIndex = 7;
			this.label15.Text = "Y";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 16);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(48, 16);
			this.label16.TabIndex = 6;
			this.label16.Text = "X";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rightPicLocation
			// 
			this.rightPicLocation.Location = new System.Drawing.Point(8, 16);
			this.rightPicLocation.Name = "rightPicLocation";
			this.rightPicLocation.ReadOnly = true;
			this.rightPicLocation.Size = new System.Drawing.Size(120, 20);
			this.rightPicLocation.TabIndex = 3;
			this.rightPicLocation.Text = "";
			// 
			// rightArrowb
			// 
			this.rightArrowb.Location = new System.Drawing.Point(8, 40);
			this.rightArrowb.Name = "rightArrowb";
			this.rightArrowb.Size = new System.Drawing.Size(120, 24);
			this.rightArrowb.TabIndex = 10;
			this.rightArrowb.Text = "Specify Image";
			this.rightArrowb.Click += new System.EventHandler(this.rightArrowb_Click);
			// 
			// Accept
			// 
			this.Accept.Location = new System.Drawing.Point(8, 264);
			this.Accept.Name = "Accept";
			this.Accept.Size = new System.Drawing.Size(88, 32);
			this.Accept.TabIndex = 1;
			this.Accept.Text = "Accept";
			this.Accept.Click += new System.EventHandler(this.Accept_Click);
			// 
			// TheCancelButton
			// 
			this.TheCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.TheCancelButton.Location = new System.Drawing.Point(488, 264);
			this.TheCancelButton.Name = "TheCancelButton";
			this.TheCancelButton.Size = new System.Drawing.Size(88, 32);
			this.TheCancelButton.TabIndex = 0;
			this.TheCancelButton.Text = "Cancel";
			this.TheCancelButton.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// GameButtonMaker
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(584, 302);
			this.Controls.Add(this.TheCancelButton);
			this.Controls.Add(this.Accept);
			this.Controls.Add(this.groupBox10);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GameButtonMaker";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Room Arrows";
			this.groupBox1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Maps each button name to its column of boxes: Take to the up boxes, Give to down, Talk
		/// to left and Inventory to right. Accept_Click uses the same pairing.
		/// </summary>
		public void LoadButtonInformationFromMainWindow()
		{
			LoadForEachInstance("Take",upPicLocation,upScreenCoorX, upScreenCoorY, upPictureHeight, upPictureWidth);
			LoadForEachInstance("Give",downPicLocation,downScreenCoorX, downScreenCoorY, downPictureHeight, downPictureWidth);
			LoadForEachInstance("Talk",leftPicLocation,leftScreenCoorX, leftScreenCoorY, leftPictureHeight, leftPictureWidth);
			LoadForEachInstance("Inventory",rightPicLocation,rightScreenCoorX, rightScreenCoorY, rightPictureHeight, rightPictureWidth);
		}
		/// <summary>
		/// Precondition: ButtonsToSendBack holds at least four entries, and one of the first four
		/// has Name equal to buttonName. Lookup is by name, so the array order does not matter here.
		/// </summary>
		public void LoadForEachInstance(string buttonName, TextBox location, TextBox xcoor,TextBox ycoor,TextBox picHeight, TextBox picWidth)
		{
			// Linear search over the first four entries that stops at the first name match.
			int index = 0;
			for(;index<4;index++)
				if(ButtonsToSendBack[index].Name == buttonName)
					break;
			location.Text = ButtonsToSendBack[index].PictureLocation;
			// Numbers are shown as plain integer text, so Accept and the placement handlers can
			// parse them back with int.Parse.
			xcoor.Text = ButtonsToSendBack[index].ScreenX.ToString();
			ycoor.Text = ButtonsToSendBack[index].ScreenY.ToString();
			picHeight.Text = ButtonsToSendBack[index].PicHeight.ToString();
			picWidth.Text = ButtonsToSendBack[index].PicWidth.ToString();
		}

		/// <summary>
		/// Lets the user pick an image file for Take, then puts its path and pixel size into the
		/// Take boxes. The other three image handlers do the same for their own columns.
		/// </summary>
		private void upArrowb_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Title = "Please Find the Back Ground Image";
			// With no earlier pick the dialog starts at the drive root; otherwise it starts in the
			// folder of the last file picked by any of the four buttons.
			if(theLastFileLocation == "")
				openFileDialog1.InitialDirectory = @"c:\" ;
			else
				openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(theLastFileLocation);
			// The filter lists the same all-files entry twice, and FilterIndex is one-based, so 2
			// selects the second entry; either way every file is shown.
			openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
			openFileDialog1.FilterIndex = 2 ;
			// Puts the process's current directory back after the dialog closes, so browsing does
			// not change how relative paths resolve elsewhere.
			openFileDialog1.RestoreDirectory = true ;
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// A file that is not a picture is refused, and the boxes keep what they held.
				Image anImage = PlacementWindow.LoadThePicture(openFileDialog1.FileName);
				if(anImage == null)
					return;
				upPicLocation.Text = openFileDialog1.FileName;
				// The shared last location changes only after the file has loaded as an image.
				theLastFileLocation = openFileDialog1.FileName;
				upPictureHeight.Text = anImage.Size.Height.ToString();
				upPictureWidth.Text = anImage.Size.Width.ToString();
				// Only the path and size are kept, so the image is released at once.
				anImage.Dispose();
			}//end if

		}
		private void downArrowb_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Title = "Please Find the Back Ground Image";
			if(theLastFileLocation == "")
				openFileDialog1.InitialDirectory = @"c:\" ;
			else
				openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(theLastFileLocation);
			openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
			openFileDialog1.FilterIndex = 2 ;
			openFileDialog1.RestoreDirectory = true ;
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// A file that is not a picture is refused, and the boxes keep what they held.
				Image anImage = PlacementWindow.LoadThePicture(openFileDialog1.FileName);
				if(anImage == null)
					return;
				downPicLocation.Text = openFileDialog1.FileName;
				theLastFileLocation = openFileDialog1.FileName;
				downPictureHeight.Text = anImage.Size.Height.ToString();
				downPictureWidth.Text = anImage.Size.Width.ToString();
				anImage.Dispose();
			}//end if
		}
		private void leftArrowb_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Title = "Please Find the Back Ground Image";
			if(theLastFileLocation == "")
				openFileDialog1.InitialDirectory = @"c:\" ;
			else
				openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(theLastFileLocation);
			openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
			openFileDialog1.FilterIndex = 2 ;
			openFileDialog1.RestoreDirectory = true ;
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// A file that is not a picture is refused, and the boxes keep what they held.
				Image anImage = PlacementWindow.LoadThePicture(openFileDialog1.FileName);
				if(anImage == null)
					return;
				leftPicLocation.Text = openFileDialog1.FileName;
				theLastFileLocation = openFileDialog1.FileName;
				leftPictureHeight.Text = anImage.Size.Height.ToString();
				leftPictureWidth.Text = anImage.Size.Width.ToString();
				anImage.Dispose();
			}//end if
		}
		private void rightArrowb_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Title = "Please Find the Back Ground Image";
			if(theLastFileLocation == "")
				openFileDialog1.InitialDirectory = @"c:\" ;
			else
				openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(theLastFileLocation);
			openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
			openFileDialog1.FilterIndex = 2 ;
			openFileDialog1.RestoreDirectory = true ;
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// A file that is not a picture is refused, and the boxes keep what they held.
				Image anImage = PlacementWindow.LoadThePicture(openFileDialog1.FileName);
				if(anImage == null)
					return;
				rightPicLocation.Text = openFileDialog1.FileName;
				theLastFileLocation = openFileDialog1.FileName;
				rightPictureHeight.Text = anImage.Size.Height.ToString();
				rightPictureWidth.Text = anImage.Size.Width.ToString();
				anImage.Dispose();
			}//end if
		}
		/// <summary>
		/// The Cancel button also sets DialogResult.Cancel, so a caller using ShowDialog sees
		/// Cancel, and ButtonsToSendBack keeps whatever was passed in.
		/// </summary>
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Validates in two stages, because CheckIfInRange calls int.Parse and would throw on
		/// non-numeric text. The range and picture checks run only when all sixteen number boxes
		/// parse. Each stage gathers every problem into one message box instead of stopping at the
		/// first.
		/// </summary>
		private void Accept_Click(object sender, System.EventArgs e)
		{
			string message = "";
			
			message += CheckPictureSetOfBoxes("Take",upScreenCoorX, upScreenCoorY, upPictureHeight, upPictureWidth);
			message += CheckPictureSetOfBoxes("Give",downScreenCoorX, downScreenCoorY, downPictureHeight, downPictureWidth);
			message += CheckPictureSetOfBoxes("Talk",leftScreenCoorX, leftScreenCoorY, leftPictureHeight, leftPictureWidth);
			message += CheckPictureSetOfBoxes("Inventory",rightScreenCoorX, rightScreenCoorY, rightPictureHeight, rightPictureWidth);
			if(message != "")
			{
				MessageBox.Show(message);
			}
			else
			{
				// Range and missing-picture messages are joined, so one box can report several
				// buttons at once.
				message += CheckIfInRange("Take", upScreenCoorX, upScreenCoorY, upPictureHeight, upPictureWidth);
				message += CheckIfInRange("Give", downScreenCoorX, downScreenCoorY, downPictureHeight, downPictureWidth);
				message += CheckIfInRange("Talk", leftScreenCoorX, leftScreenCoorY, leftPictureHeight, leftPictureWidth);
				message += CheckIfInRange("Inventory",rightScreenCoorX, rightScreenCoorY, rightPictureHeight, rightPictureWidth);
				if( upPicLocation.Text ==string.Empty)
					message+="You have not specified an up Take picture.\n";
				if( downPicLocation.Text ==string.Empty)
					message+="You have not specified an down Give picture.\n";
				if( leftPicLocation.Text ==string.Empty)
					message+="You have not specified an left Talk picture.\n";
				if( rightPicLocation.Text ==string.Empty)
					message+="You have not specified an right Inventory picture.\n";
				if(message != "")
				{
					MessageBox.Show(message);
				}
				else
				{
					// A new array replaces the reference rather than editing the one passed in.
					// Indices are fixed as 0 Take, 1 Give, 2 Talk and 3 Inventory, and the parses
					// cannot fail here because the first stage already checked them.
					ButtonsToSendBack = new GameButton[4];
					ButtonsToSendBack[0] = LoadTheButton("Take",upPicLocation.Text,int.Parse(upScreenCoorX.Text), int.Parse(upScreenCoorY.Text), int.Parse(upPictureHeight.Text), int.Parse(upPictureWidth.Text));
					ButtonsToSendBack[1] = LoadTheButton("Give",downPicLocation.Text,int.Parse(downScreenCoorX.Text), int.Parse(downScreenCoorY.Text), int.Parse(downPictureHeight.Text), int.Parse(downPictureWidth.Text));
					ButtonsToSendBack[2] = LoadTheButton("Talk",leftPicLocation.Text,int.Parse(leftScreenCoorX.Text), int.Parse(leftScreenCoorY.Text), int.Parse(leftPictureHeight.Text), int.Parse(leftPictureWidth.Text));
					ButtonsToSendBack[3] = LoadTheButton("Inventory",rightPicLocation.Text,int.Parse(rightScreenCoorX.Text), int.Parse(rightScreenCoorY.Text), int.Parse(rightPictureHeight.Text), int.Parse(rightPictureWidth.Text));
					// Setting DialogResult closes a modal form; if any check failed, the form
					// stays open with the user's entries as they were.
					this.DialogResult = DialogResult.OK;
				}
			}

		}
		/// <summary>
		/// Copies the six values into a new GameButton; no checks are made here, since Accept_Click
		/// has already validated them.
		/// </summary>
		public GameButton LoadTheButton(string buttonName, string picLoc,int xcoor, int ycoor, int picHeight, int picWidth)
		{
			GameButton newButton = new GameButton();
			newButton.Name = buttonName;
			newButton.PictureLocation = picLoc;
			newButton.ScreenX = xcoor;
			newButton.ScreenY = ycoor;
			newButton.PicHeight = picHeight;
			newButton.PicWidth = picWidth;
			return newButton;
		}
		/// <summary>
		/// Returns an error line for each axis where the position plus the size passes the screen
		/// edge. For example, with ScreenSizeX 640, x 600 and width 50, 650 is over 640 and is
		/// reported; x 590 gives exactly 640 and passes. The text boxes must already parse.
		/// </summary>
		public string CheckIfInRange(string buttonName, TextBox xcoor, TextBox ycoor, TextBox picHeight, TextBox picWidth)
		{
			string message = "";
			if(int.Parse(xcoor.Text) + int.Parse(picWidth.Text) > ScreenSizeX)
				message += "The "+buttonName+" arrow\'s x dimension will not fit on the screen.\nYour picture either needs to move to a different area and/or needs to be smaller.\n";
			if(int.Parse(ycoor.Text) + int.Parse(picHeight.Text) > ScreenSizeY)
				message += "The "+buttonName+" arrow\'s y dimension will not fit on the screen.\nYour picture either needs to move to a different area and/or needs to be smaller.\n";
			return message;
		}

		/// <summary>
		/// Tries each of the four boxes on its own, so one call reports every field of this button
		/// that is not a whole number. Empty text counts as not a number.
		/// </summary>
		public string CheckPictureSetOfBoxes(string buttonName, TextBox xcoor, TextBox ycoor, TextBox picHeight, TextBox picWidth)
		{
			string message = "";
			// These exceptions are never thrown; they only hold the message text added when a
			// parse fails.
			FormatException theXFormatException = new FormatException("The "+buttonName+" X Screen Coordinate is not a number.\n");
			FormatException theYFormatException = new FormatException("The "+buttonName+" Y Screen Coordinate is not a number.\n");
			FormatException theHFormatException = new FormatException("The "+buttonName+" Picture Height is not a number.\n");
			FormatException theWFormatException = new FormatException("The "+buttonName+" Picture width is not a number.\n");
			try
			{
				int.Parse(xcoor.Text);
			}
			catch
			{
				message+= theXFormatException.Message;
			}
			try
			{
				int.Parse(ycoor.Text);
			}
			catch
			{
				message+= theYFormatException.Message;
			}
			try
			{
				int.Parse(picHeight.Text);
			}
			catch
			{
				message+= theHFormatException.Message;
			}
			try
			{
				int.Parse(picWidth.Text);
			}
			catch
			{
				message+= theWFormatException.Message;
			}
			return message;
		}

		private void PlaceItButton1_Click(object sender, System.EventArgs e)
		{
			// Placement needs a size, so nothing happens until both size boxes have text, normally
			// after an image has been chosen, and a size that is not a number is refused.
			if(upPictureHeight.Text!=string.Empty&&upPictureWidth.Text!=string.Empty&&PlacementWindow.CheckPictureSize("Take", upPictureHeight, upPictureWidth))
			{
				// Passes in the current rectangle table, including this button's own earlier row
				// if it has one, along with the screen bounds and this picture's size.
				PlacementWindow thisWindow = new PlacementWindow(this.BoxesToDraw,ScreenSizeX, ScreenSizeY,int.Parse(upPictureHeight.Text),int.Parse(upPictureWidth.Text));
				thisWindow.FouthParentForm = this;
				// Blocks until the placement window closes. Its chosen position is read before it
				// is disposed, with results[0] as x and results[1] as y.
				thisWindow.ShowDialog();
				int[] results = thisWindow.ScreenPosition;
				thisWindow.Dispose();
				// Room for one more row than the table has. It is used only the first time this
				// button is placed.
				int[,]  temp = new int[BoxesToDraw.Length/4+1,4];
				// First placement: copies the old rows and appends this button's row at the end.
				// For example, with one row present (Length 4), temp has two rows, the new row
				// goes at index 1, and upIndex becomes 1.
				if(upCreatedYet == false)
				{
					for(int i = 0; i<(BoxesToDraw.Length/4);i++)
					{
						temp[i,0] = BoxesToDraw[i,0];
						temp[i,1] = BoxesToDraw[i,1];
						temp[i,2] = BoxesToDraw[i,2];
						temp[i,3] = BoxesToDraw[i,3];
					}
					temp[BoxesToDraw.Length/4,0] = int.Parse(upPictureHeight.Text);
					temp[BoxesToDraw.Length/4,1] = int.Parse(upPictureWidth.Text);
					temp[BoxesToDraw.Length/4,2] = results[0];
					temp[BoxesToDraw.Length/4,3] = results[1];
					upIndex = BoxesToDraw.Length/4;
					upCreatedYet = true;
					// The table is replaced only after the copy, so the row indices stored for the
					// other buttons still point to the same rows.
					BoxesToDraw = temp;
				}
				else
				{
					// Later placements overwrite this button's own row in place, so the table
					// never holds more than one row per button.
					BoxesToDraw[upIndex,0] = int.Parse(upPictureHeight.Text);
					BoxesToDraw[upIndex,1] = int.Parse(upPictureWidth.Text);
					BoxesToDraw[upIndex,2] = results[0];
					BoxesToDraw[upIndex,3] = results[1];
				}

				// Writes the chosen position back into the coordinate boxes, which is where
				// Accept_Click reads it from.
				upScreenCoorX.Text = results[0].ToString();
				upScreenCoorY.Text = results[1].ToString();
			}//end if
		}

		/// <summary>
		/// Same placement flow as for Take, using the Give boxes and the down row and index.
		/// </summary>
		private void PlaceItButton2_Click_1(object sender, System.EventArgs e)
		{
			if(downPictureHeight.Text!=string.Empty&&downPictureWidth.Text!=string.Empty&&PlacementWindow.CheckPictureSize("Give", downPictureHeight, downPictureWidth))
			{
				PlacementWindow thisWindow = new PlacementWindow(this.BoxesToDraw,ScreenSizeX, ScreenSizeY,int.Parse(downPictureHeight.Text),int.Parse(downPictureWidth.Text));
				thisWindow.FouthParentForm = this;
				thisWindow.ShowDialog();
				int[] results = thisWindow.ScreenPosition;
				thisWindow.Dispose();
				int[,]  temp = new int[BoxesToDraw.Length/4+1,4];
				if(downCreatedYet == false)
				{
					for(int i = 0; i<(BoxesToDraw.Length/4);i++)
					{
						temp[i,0] = BoxesToDraw[i,0];
						temp[i,1] = BoxesToDraw[i,1];
						temp[i,2] = BoxesToDraw[i,2];
						temp[i,3] = BoxesToDraw[i,3];
					}
					temp[BoxesToDraw.Length/4,0] = int.Parse(downPictureHeight.Text);
					temp[BoxesToDraw.Length/4,1] = int.Parse(downPictureWidth.Text);
					temp[BoxesToDraw.Length/4,2] = results[0];
					temp[BoxesToDraw.Length/4,3] = results[1];
					downIndex = BoxesToDraw.Length/4;
					downCreatedYet = true;
					BoxesToDraw = temp;
				}
				else
				{
					BoxesToDraw[downIndex,0] = int.Parse(downPictureHeight.Text);
					BoxesToDraw[downIndex,1] = int.Parse(downPictureWidth.Text);
					BoxesToDraw[downIndex,2] = results[0];
					BoxesToDraw[downIndex,3] = results[1];
				}
				downScreenCoorX.Text = results[0].ToString();
				downScreenCoorY.Text = results[1].ToString();
			}//end if
		}

		/// <summary>
		/// Same placement flow as for Take, using the Talk boxes and the left row and index.
		/// </summary>
		private void PlaceItButton3_Click_1(object sender, System.EventArgs e)
		{
			if(leftPictureHeight.Text!=string.Empty&&leftPictureWidth.Text!=string.Empty&&PlacementWindow.CheckPictureSize("Talk", leftPictureHeight, leftPictureWidth))
			{
				PlacementWindow thisWindow = new PlacementWindow(this.BoxesToDraw,ScreenSizeX, ScreenSizeY,int.Parse(leftPictureHeight.Text),int.Parse(leftPictureWidth.Text));
				thisWindow.FouthParentForm = this;
				thisWindow.ShowDialog();
				int[] results = thisWindow.ScreenPosition;
				thisWindow.Dispose();
				int[,]  temp = new int[BoxesToDraw.Length/4+1,4];
				if(leftCreatedYet == false)
				{
					for(int i = 0; i<(BoxesToDraw.Length/4);i++)
					{
						temp[i,0] = BoxesToDraw[i,0];
						temp[i,1] = BoxesToDraw[i,1];
						temp[i,2] = BoxesToDraw[i,2];
						temp[i,3] = BoxesToDraw[i,3];
					}
					temp[BoxesToDraw.Length/4,0] = int.Parse(leftPictureHeight.Text);
					temp[BoxesToDraw.Length/4,1] = int.Parse(leftPictureWidth.Text);
					temp[BoxesToDraw.Length/4,2] = results[0];
					temp[BoxesToDraw.Length/4,3] = results[1];
					leftIndex = BoxesToDraw.Length/4;
					leftCreatedYet = true;
					BoxesToDraw = temp;
				}
				else
				{
					BoxesToDraw[leftIndex,0] = int.Parse(leftPictureHeight.Text);
					BoxesToDraw[leftIndex,1] = int.Parse(leftPictureWidth.Text);
					BoxesToDraw[leftIndex,2] = results[0];
					BoxesToDraw[leftIndex,3] = results[1];
				}
				leftScreenCoorX.Text = results[0].ToString();
				leftScreenCoorY.Text = results[1].ToString();
			}//end if
		}

		/// <summary>
		/// Same placement flow as for Take, using the Inventory boxes and the right row and index.
		/// </summary>
		private void PlaceItButton4_Click_1(object sender, System.EventArgs e)
		{
			if(rightPictureHeight.Text!=string.Empty&&rightPictureWidth.Text!=string.Empty&&PlacementWindow.CheckPictureSize("Inventory", rightPictureHeight, rightPictureWidth))
			{
				PlacementWindow thisWindow = new PlacementWindow(this.BoxesToDraw,ScreenSizeX, ScreenSizeY,int.Parse(rightPictureHeight.Text),int.Parse(rightPictureWidth.Text));
				thisWindow.FouthParentForm = this;
				thisWindow.ShowDialog();
				int[] results = thisWindow.ScreenPosition;
				thisWindow.Dispose();
				int[,]  temp = new int[BoxesToDraw.Length/4+1,4];
				if(rightCreatedYet == false)
				{
					for(int i = 0; i<(BoxesToDraw.Length/4);i++)
					{
						temp[i,0] = BoxesToDraw[i,0];
						temp[i,1] = BoxesToDraw[i,1];
						temp[i,2] = BoxesToDraw[i,2];
						temp[i,3] = BoxesToDraw[i,3];
					}
					temp[BoxesToDraw.Length/4,0] = int.Parse(rightPictureHeight.Text);
					temp[BoxesToDraw.Length/4,1] = int.Parse(rightPictureWidth.Text);
					temp[BoxesToDraw.Length/4,2] = results[0];
					temp[BoxesToDraw.Length/4,3] = results[1];
					rightIndex = BoxesToDraw.Length/4;
					rightCreatedYet = true;
					BoxesToDraw = temp;
				}
				else
				{
					BoxesToDraw[rightIndex,0] = int.Parse(rightPictureHeight.Text);
					BoxesToDraw[rightIndex,1] = int.Parse(rightPictureWidth.Text);
					BoxesToDraw[rightIndex,2] = results[0];
					BoxesToDraw[rightIndex,3] = results[1];
				}
				rightScreenCoorX.Text = results[0].ToString();
				rightScreenCoorY.Text = results[1].ToString();
			}//end if
		}

		/// <summary>
		/// Used in both directions: the second constructor sets it as input, and after
		/// DialogResult.OK it holds the new array built by Accept_Click.
		/// </summary>
		public GameButton[] ButtonsToSendBack
		{
			get { return buttonsToSendBack; }
			set { buttonsToSendBack = value; }
		}


	}//end class
}//end namespace
