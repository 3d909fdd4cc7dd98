/*
 * Edits the picture, screen position and size of four room arrows named up, down, left and right,
 * and each arrow has its own identical set of boxes and buttons. When the form is built with an
 * array of Arrows, it copies each named entry into its boxes. Specify Image fills the path and
 * size boxes from a chosen picture. Place Image opens a PlacementWindow, writes the chosen
 * position back into the coordinate boxes and keeps a [height, width, x, y] row per direction in
 * BoxesToDraw, which is handed to each later PlacementWindow. Accept checks every value, then
 * replaces ArrowsToSendBack with four new Arrows and ends the dialog with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	public class RoomArrows : System.Windows.Forms.Form
	{
        
        /// <summary>
        /// Screen width in pixels. CheckIfInRange tests each arrow's right edge against it, and
        /// each PlacementWindow receives it.
        /// </summary>
        public int ScreenSizeX = 0;
        /// <summary>
        /// Screen height in pixels, used the same way as ScreenSizeX for the bottom edge.
        /// </summary>
        public int ScreenSizeY = 0;
        /// <summary>
        /// Path of the last picture accepted by any of the four Specify Image buttons, so each file
        /// dialog opens in that folder. It stays empty until a valid picture is chosen.
        /// </summary>
        public string theLastFileLocation = "";
        /// <summary>
        /// One row per arrow already placed on this form, as [picture height, picture width, screen
        /// x, screen y]. It starts with zero rows and grows by one row the first time each
        /// direction is placed, so it never holds more than four rows.
        /// </summary>
        public int[,] BoxesToDraw = new int[0,4];
        /// <summary>
        /// Becomes true once the up arrow has a row in BoxesToDraw. After that, placing the up
        /// arrow again overwrites that row instead of adding a new one.
        /// </summary>
        public bool upCreatedYet = false;
        /// <summary>
        /// Row of BoxesToDraw that belongs to the up arrow. It is valid only while upCreatedYet is
        /// true.
        /// </summary>
        private int upIndex = 0;
        public bool downCreatedYet = false;
        private int downIndex = 0;
        public bool leftCreatedYet = false;
        private int leftIndex = 0;
        public bool rightCreatedYet = false;
        private int rightIndex = 0;

        /// <summary>
        /// Builds an empty form with no arrow data, so ArrowsToSendBack stays null until Accept
        /// succeeds.
        /// </summary>
        public RoomArrows(int screenX, int screenY)
        {
            InitializeComponent();
            this.ScreenSizeX = screenX;
            this.ScreenSizeY = screenY;
        }

        /// <summary>
        /// Builds the form pre-filled from passedInArrows. The controls must exist and the array
        /// must be stored before the load runs, because the load reads the array and writes into
        /// those text boxes.
        /// </summary>
        public RoomArrows(int screenX, int screenY,Arrows[] passedInArrows)
        {
            InitializeComponent();
            this.ScreenSizeX = screenX;
            this.ScreenSizeY = screenY;
            this.ArrowsToSendBack = passedInArrows;
            this.LoadArrowInformationFromMainWindow();
        }

        
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label4;

        public Form1 TheParentForm;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label14;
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

        /// <summary>
        /// Never assigned in the shown code, which is why Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.Container components = null;
		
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
		/// Lays out four identical 176 by 248 group boxes at x = 8, 192, 376 and 560 for up, down,
		/// left and right. Each holds a read-only path box, Specify Image, Place Image, a
		/// coordinate group and a size group. In the size group the Height box is on the left and
		/// the Width box on the right. TheCancelButton carries DialogResult.Cancel, so a modal
		/// caller gets Cancel when it is pressed.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RoomArrows));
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
			this.label14 = new System.Windows.Forms.Label();
			this.rightScreenCoorY = new System.Windows.Forms.TextBox();
			this.rightScreenCoorX = new System.Windows.Forms.TextBox();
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
			this.downArrowb.Size = new System.Drawing.Size(160, 24);
			this.downArrowb.TabIndex = 10;
			this.downArrowb.Text = "Specify Image";
			this.downArrowb.Click += new System.EventHandler(this.downArrowb_Click);
			// 
			// upArrowb
			// 
			this.upArrowb.Location = new System.Drawing.Point(8, 40);
			this.upArrowb.Name = "upArrowb";
			this.upArrowb.Size = new System.Drawing.Size(160, 24);
			this.upArrowb.TabIndex = 9;
			this.upArrowb.Text = "Specify Image";
			this.upArrowb.Click += new System.EventHandler(this.upArrowb_Click);
			// 
			// downPicLocation
			// 
			this.downPicLocation.Location = new System.Drawing.Point(8, 16);
			this.downPicLocation.Name = "downPicLocation";
			this.downPicLocation.ReadOnly = true;
			this.downPicLocation.Size = new System.Drawing.Size(160, 20);
			this.downPicLocation.TabIndex = 3;
			this.downPicLocation.Text = "";
			// 
			// upPicLocation
			// 
			this.upPicLocation.Location = new System.Drawing.Point(8, 16);
			this.upPicLocation.Name = "upPicLocation";
			this.upPicLocation.ReadOnly = true;
			this.upPicLocation.Size = new System.Drawing.Size(160, 20);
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
			this.groupBox1.Size = new System.Drawing.Size(176, 248);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Up Arrow";
			// 
			// PlaceItButton1
			// 
			this.PlaceItButton1.Location = new System.Drawing.Point(8, 72);
			this.PlaceItButton1.Name = "PlaceItButton1";
			this.PlaceItButton1.Size = new System.Drawing.Size(160, 23);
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
			this.groupBox4.Location = new System.Drawing.Point(16, 176);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(144, 64);
			this.groupBox4.TabIndex = 12;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Picture Size";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(80, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "Width";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "Height";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upPictureWidth
			// 
			this.upPictureWidth.Location = new System.Drawing.Point(80, 32);
			this.upPictureWidth.Name = "upPictureWidth";
			this.upPictureWidth.Size = new System.Drawing.Size(48, 20);
			this.upPictureWidth.TabIndex = 4;
			this.upPictureWidth.Text = "";
			// 
			// upPictureHeight
			// 
			this.upPictureHeight.Location = new System.Drawing.Point(16, 32);
			this.upPictureHeight.Name = "upPictureHeight";
			this.upPictureHeight.Size = new System.Drawing.Size(48, 20);
			this.upPictureHeight.TabIndex = 3;
			this.upPictureHeight.Text = "";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.upScreenCoorY);
			this.groupBox3.Controls.Add(this.upScreenCoorX);
			this.groupBox3.Location = new System.Drawing.Point(16, 104);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(144, 64);
			this.groupBox3.TabIndex = 11;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Screen Coordinates";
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
			// upScreenCoorY
			// 
			this.upScreenCoorY.Location = new System.Drawing.Point(80, 32);
			this.upScreenCoorY.Name = "upScreenCoorY";
			this.upScreenCoorY.Size = new System.Drawing.Size(48, 20);
			this.upScreenCoorY.TabIndex = 1;
			this.upScreenCoorY.Text = "";
			// 
			// upScreenCoorX
			// 
			this.upScreenCoorX.Location = new System.Drawing.Point(16, 32);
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
			this.groupBox2.Location = new System.Drawing.Point(192, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(176, 248);
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Down Arrow";
			// 
			// PlaceItButton2
			// 
			this.PlaceItButton2.Location = new System.Drawing.Point(8, 72);
			this.PlaceItButton2.Name = "PlaceItButton2";
			this.PlaceItButton2.Size = new System.Drawing.Size(160, 23);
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
			this.groupBox5.Location = new System.Drawing.Point(16, 176);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(144, 64);
			this.groupBox5.TabIndex = 12;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Picture Size";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(80, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "Width";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 16);
			this.label8.TabIndex = 5;
			this.label8.Text = "Height";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// downPictureWidth
			// 
			this.downPictureWidth.Location = new System.Drawing.Point(80, 32);
			this.downPictureWidth.Name = "downPictureWidth";
			this.downPictureWidth.Size = new System.Drawing.Size(48, 20);
			this.downPictureWidth.TabIndex = 4;
			this.downPictureWidth.Text = "";
			// 
			// downPictureHeight
			// 
			this.downPictureHeight.Location = new System.Drawing.Point(16, 32);
			this.downPictureHeight.Name = "downPictureHeight";
			this.downPictureHeight.Size = new System.Drawing.Size(48, 20);
			this.downPictureHeight.TabIndex = 3;
			this.downPictureHeight.Text = "";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label9);
			this.groupBox6.Controls.Add(this.downScreenCoorY);
			this.groupBox6.Controls.Add(this.downScreenCoorX);
			this.groupBox6.Location = new System.Drawing.Point(16, 104);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(144, 64);
			this.groupBox6.TabIndex = 11;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Screen Coordinates";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(16, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(112, 16);
			this.label9.TabIndex = 2;
			this.label9.Text = "X                   Y";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// downScreenCoorY
			// 
			this.downScreenCoorY.Location = new System.Drawing.Point(80, 32);
			this.downScreenCoorY.Name = "downScreenCoorY";
			this.downScreenCoorY.Size = new System.Drawing.Size(48, 20);
			this.downScreenCoorY.TabIndex = 1;
			this.downScreenCoorY.Text = "";
			// 
			// downScreenCoorX
			// 
			this.downScreenCoorX.Location = new System.Drawing.Point(16, 32);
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
			this.groupBox7.Location = new System.Drawing.Point(376, 8);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(176, 248);
			this.groupBox7.TabIndex = 15;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Left Arrow";
			// 
			// PlaceItButton3
			// 
			this.PlaceItButton3.Location = new System.Drawing.Point(8, 72);
			this.PlaceItButton3.Name = "PlaceItButton3";
			this.PlaceItButton3.Size = new System.Drawing.Size(160, 23);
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
			this.groupBox8.Location = new System.Drawing.Point(16, 176);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(144, 64);
			this.groupBox8.TabIndex = 12;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Picture Size";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(80, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 16);
			this.label5.TabIndex = 6;
			this.label5.Text = "Width";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(16, 16);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(48, 16);
			this.label10.TabIndex = 5;
			this.label10.Text = "Height";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// leftPictureWidth
			// 
			this.leftPictureWidth.Location = new System.Drawing.Point(80, 32);
			this.leftPictureWidth.Name = "leftPictureWidth";
			this.leftPictureWidth.Size = new System.Drawing.Size(48, 20);
			this.leftPictureWidth.TabIndex = 4;
			this.leftPictureWidth.Text = "";
			// 
			// leftPictureHeight
			// 
			this.leftPictureHeight.Location = new System.Drawing.Point(16, 32);
			this.leftPictureHeight.Name = "leftPictureHeight";
			this.leftPictureHeight.Size = new System.Drawing.Size(48, 20);
			this.leftPictureHeight.TabIndex = 3;
			this.leftPictureHeight.Text = "";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.label11);
			this.groupBox9.Controls.Add(this.leftScreenCoorY);
			this.groupBox9.Controls.Add(this.leftScreenCoorX);
			this.groupBox9.Location = new System.Drawing.Point(16, 104);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(144, 64);
			this.groupBox9.TabIndex = 11;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Screen Coordinates";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(16, 16);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(112, 16);
			this.label11.TabIndex = 2;
			this.label11.Text = "X                   Y";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// leftScreenCoorY
			// 
			this.leftScreenCoorY.Location = new System.Drawing.Point(80, 32);
			this.leftScreenCoorY.Name = "leftScreenCoorY";
			this.leftScreenCoorY.Size = new System.Drawing.Size(48, 20);
			this.leftScreenCoorY.TabIndex = 1;
			this.leftScreenCoorY.Text = "";
			// 
			// leftScreenCoorX
			// 
			this.leftScreenCoorX.Location = new System.Drawing.Point(16, 32);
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
			this.leftPicLocation.Size = new System.Drawing.Size(160, 20);
			this.leftPicLocation.TabIndex = 3;
			this.leftPicLocation.Text = "";
			// 
			// leftArrowb
			// 
			this.leftArrowb.Location = new System.Drawing.Point(8, 40);
			this.leftArrowb.Name = "leftArrowb";
			this.leftArrowb.Size = new System.Drawing.Size(160, 24);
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
			this.groupBox10.Location = new System.Drawing.Point(560, 8);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(176, 248);
			this.groupBox10.TabIndex = 16;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Right Arrow";
			// 
			// PlaceItButton4
			// 
			this.PlaceItButton4.Location = new System.Drawing.Point(8, 72);
			this.PlaceItButton4.Name = "PlaceItButton4";
			this.PlaceItButton4.Size = new System.Drawing.Size(160, 23);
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
			this.groupBox11.Location = new System.Drawing.Point(16, 176);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(144, 64);
			this.groupBox11.TabIndex = 12;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Picture Size";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(80, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(48, 16);
			this.label12.TabIndex = 6;
			this.label12.Text = "Width";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(16, 16);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(48, 16);
			this.label13.TabIndex = 5;
			this.label13.Text = "Height";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// rightPictureWidth
			// 
			this.rightPictureWidth.Location = new System.Drawing.Point(80, 32);
			this.rightPictureWidth.Name = "rightPictureWidth";
			this.rightPictureWidth.Size = new System.Drawing.Size(48, 20);
			this.rightPictureWidth.TabIndex = 4;
			this.rightPictureWidth.Text = "";
			// 
			// rightPictureHeight
			// 
			this.rightPictureHeight.Location = new System.Drawing.Point(16, 32);
			this.rightPictureHeight.Name = "rightPictureHeight";
			this.rightPictureHeight.Size = new System.Drawing.Size(48, 20);
			this.rightPictureHeight.TabIndex = 3;
			this.rightPictureHeight.Text = "";
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.label14);
			this.groupBox12.Controls.Add(this.rightScreenCoorY);
			this.groupBox12.Controls.Add(this.rightScreenCoorX);
			this.groupBox12.Location = new System.Drawing.Point(16, 104);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(144, 64);
			this.groupBox12.TabIndex = 11;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Screen Coordinates";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(16, 16);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(112, 16);
			this.label14.TabIndex = 2;
			this.label14.Text = "X                   Y";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// rightScreenCoorY
			// 
			this.rightScreenCoorY.Location = new System.Drawing.Point(80, 32);
			this.rightScreenCoorY.Name = "rightScreenCoorY";
			this.rightScreenCoorY.Size = new System.Drawing.Size(48, 20);
			this.rightScreenCoorY.TabIndex = 1;
			this.rightScreenCoorY.Text = "";
			// 
			// rightScreenCoorX
			// 
			this.rightScreenCoorX.Location = new System.Drawing.Point(16, 32);
			this.rightScreenCoorX.Name = "rightScreenCoorX";
			this.rightScreenCoorX.Size = new System.Drawing.Size(48, 20);
			this.rightScreenCoorX.TabIndex = 0;
			this.rightScreenCoorX.Text = "";
			// 
			// rightPicLocation
			// 
			this.rightPicLocation.Location = new System.Drawing.Point(8, 16);
			this.rightPicLocation.Name = "rightPicLocation";
			this.rightPicLocation.ReadOnly = true;
			this.rightPicLocation.Size = new System.Drawing.Size(160, 20);
			this.rightPicLocation.TabIndex = 3;
			this.rightPicLocation.Text = "";
			// 
			// rightArrowb
			// 
			this.rightArrowb.Location = new System.Drawing.Point(8, 40);
			this.rightArrowb.Name = "rightArrowb";
			this.rightArrowb.Size = new System.Drawing.Size(160, 24);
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
			this.TheCancelButton.Location = new System.Drawing.Point(560, 264);
			this.TheCancelButton.Name = "TheCancelButton";
			this.TheCancelButton.Size = new System.Drawing.Size(88, 32);
			this.TheCancelButton.TabIndex = 0;
			this.TheCancelButton.Text = "Cancel";
			this.TheCancelButton.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// RoomArrows
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(744, 302);
			this.Controls.Add(this.TheCancelButton);
			this.Controls.Add(this.Accept);
			this.Controls.Add(this.groupBox10);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RoomArrows";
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
        /// Fills the boxes of each direction from ArrowsToSendBack. Only the array-taking
        /// constructor calls it.
        /// </summary>
        public void LoadArrowInformationFromMainWindow()
        {
            this.LoadForEachInstance("up", this.upPicLocation, this.upScreenCoorX, this.upScreenCoorY, this.upPictureHeight, this.upPictureWidth);
            this.LoadForEachInstance("down", this.downPicLocation, this.downScreenCoorX, this.downScreenCoorY, this.downPictureHeight, this.downPictureWidth);
            this.LoadForEachInstance("left", this.leftPicLocation, this.leftScreenCoorX, this.leftScreenCoorY, this.leftPictureHeight, this.leftPictureWidth);
            this.LoadForEachInstance("right", this.rightPicLocation, this.rightScreenCoorX, this.rightScreenCoorY, this.rightPictureHeight, this.rightPictureWidth);
        }

        /// <summary>
        /// Scans indices 0 to 3 of ArrowsToSendBack for the entry whose ArrowName equals arrowName,
        /// then copies its path and its four numbers, as text, into the given boxes. The array must
        /// therefore hold a matching entry among its first four.
        /// </summary>
        public void LoadForEachInstance(string arrowName, TextBox location, TextBox xcoor, TextBox ycoor, TextBox picHeight, TextBox picWidth)
        {
            int i = 0;
            for (; i < 4; i++)
            {
                if (this.ArrowsToSendBack[i].ArrowName == arrowName)
                {
                    break;
                }
            }
            location.Text = this.ArrowsToSendBack[i].PictureLocation;
            xcoor.Text = this.ArrowsToSendBack[i].ScreenX.ToString();
            ycoor.Text = this.ArrowsToSendBack[i].ScreenY.ToString();
            picHeight.Text = this.ArrowsToSendBack[i].PicHeight.ToString();
            picWidth.Text = this.ArrowsToSendBack[i].PicWidth.ToString();
        }

        /// <summary>
        /// Picks the up arrow's picture. The dialog opens in the folder of theLastFileLocation, or
        /// at c:\ on first use.
        /// </summary>
        private void upArrowb_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Please Find the Back Ground Image";
            if (this.theLastFileLocation == "")
                openFileDialog1.InitialDirectory = "c:\\";
            else
                openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(this.theLastFileLocation);
            // Two identical all-files entries. FilterIndex counts from 1, so index 2 selects the
            // second one.
            openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            // Puts the process's current directory back after the dialog closes, so choosing a
            // file does not change it.
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The image is loaded only to read its size. Height and width fill the size boxes,
                // so they match the file picked.
                // A file that is not a picture is refused, and the boxes keep what they held.
                Image thePic = PlacementWindow.LoadThePicture(openFileDialog1.FileName);
                if (thePic == null)
                    return;
                this.upPicLocation.Text = openFileDialog1.FileName;
                this.theLastFileLocation = openFileDialog1.FileName;
                this.upPictureHeight.Text = thePic.Size.Height.ToString();
                this.upPictureWidth.Text = thePic.Size.Width.ToString();
                thePic.Dispose();
            }
        }

        /// <summary>
        /// Same flow as the up picker, but it fills the down arrow's path and size boxes.
        /// </summary>
        private void downArrowb_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Please Find the Back Ground Image";
            if (this.theLastFileLocation == "")
                openFileDialog1.InitialDirectory = "c:\\";
            else
                openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(this.theLastFileLocation);
            openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A file that is not a picture is refused, and the boxes keep what they held.
                Image thePic = PlacementWindow.LoadThePicture(openFileDialog1.FileName);
                if (thePic == null)
                    return;
                this.downPicLocation.Text = openFileDialog1.FileName;
                // Updated only after the file loads as a picture, so a refused file does not
                // change where the next dialog opens.
                this.theLastFileLocation = openFileDialog1.FileName;
                this.downPictureHeight.Text = thePic.Size.Height.ToString();
                this.downPictureWidth.Text = thePic.Size.Width.ToString();
                thePic.Dispose();
            }
        }

        /// <summary>
        /// Same flow as the up picker, but for the left arrow's boxes.
        /// </summary>
        private void leftArrowb_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Please Find the Back Ground Image";
            if (this.theLastFileLocation == "")
                openFileDialog1.InitialDirectory = "c:\\";
            else
                openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(this.theLastFileLocation);
            openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A file that is not a picture is refused, and the boxes keep what they held.
                Image thePic = PlacementWindow.LoadThePicture(openFileDialog1.FileName);
                if (thePic == null)
                    return;
                this.leftPicLocation.Text = openFileDialog1.FileName;
                this.theLastFileLocation = openFileDialog1.FileName;
                this.leftPictureHeight.Text = thePic.Size.Height.ToString();
                this.leftPictureWidth.Text = thePic.Size.Width.ToString();
                // The image was needed only for its size, so it is released right after Height and
                // Width are read.
                thePic.Dispose();
            }
        }

        /// <summary>
        /// Same flow as the up picker, but for the right arrow's boxes.
        /// </summary>
        private void rightArrowb_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Please Find the Back Ground Image";
            if (this.theLastFileLocation == "")
                openFileDialog1.InitialDirectory = "c:\\";
            else
                openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(this.theLastFileLocation);
            openFileDialog1.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A file that is not a picture is refused, and the boxes keep what they held.
                Image thePic = PlacementWindow.LoadThePicture(openFileDialog1.FileName);
                if (thePic == null)
                    return;
                this.rightPicLocation.Text = openFileDialog1.FileName;
                this.theLastFileLocation = openFileDialog1.FileName;
                this.rightPictureHeight.Text = thePic.Size.Height.ToString();
                this.rightPictureWidth.Text = thePic.Size.Width.ToString();
                thePic.Dispose();
            }
        }

        /// <summary>
        /// Closes without touching arrowsToSendBack. Because the button's DialogResult is Cancel, a
        /// modal caller sees Cancel.
        /// </summary>
        private void Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validates in two stages. The range check parses the boxes without guarding, so it runs
        /// only when every box has already parsed as a number. Stage two also needs all four
        /// picture paths. The form stays open with a message when any check fails.
        /// </summary>
        private void Accept_Click(object sender, System.EventArgs e)
        {
            string errorMessages = "";
            
            errorMessages += this.CheckPictureSetOfBoxes("up", this.upScreenCoorX, this.upScreenCoorY, this.upPictureHeight, this.upPictureWidth);
            errorMessages += this.CheckPictureSetOfBoxes("down", this.downScreenCoorX, this.downScreenCoorY, this.downPictureHeight, this.downPictureWidth);
            errorMessages += this.CheckPictureSetOfBoxes("left", this.leftScreenCoorX, this.leftScreenCoorY, this.leftPictureHeight, this.leftPictureWidth);
            errorMessages += this.CheckPictureSetOfBoxes("right", this.rightScreenCoorX, this.rightScreenCoorY, this.rightPictureHeight, this.rightPictureWidth);
            
            // Any non-number stops here, before CheckIfInRange would call int.Parse on the same
            // text.
            if (errorMessages != "")
            {
                MessageBox.Show(errorMessages);
            }
            else
            {
                // The messages of all four directions are gathered so that one MessageBox lists
                // every problem.
                errorMessages += this.CheckIfInRange("up", this.upScreenCoorX, this.upScreenCoorY, this.upPictureHeight, this.upPictureWidth);
                errorMessages += this.CheckIfInRange("down", this.downScreenCoorX, this.downScreenCoorY, this.downPictureHeight, this.downPictureWidth);
                errorMessages += this.CheckIfInRange("left", this.leftScreenCoorX, this.leftScreenCoorY, this.leftPictureHeight, this.leftPictureWidth);
                errorMessages += this.CheckIfInRange("right", this.rightScreenCoorX, this.rightScreenCoorY, this.rightPictureHeight, this.rightPictureWidth);

                // A path is filled only by a Specify Image click or by the constructor's load. An
                // arrow with valid numbers but no picture is refused here.
                if (this.upPicLocation.Text == string.Empty)
                    errorMessages += "You have not specified an up arrow picture.\n";
                if (this.downPicLocation.Text == string.Empty)
                    errorMessages += "You have not specified an down arrow picture.\n";
                if (this.leftPicLocation.Text == string.Empty)
                    errorMessages += "You have not specified an left arrow picture.\n";
                if (this.rightPicLocation.Text == string.Empty)
                    errorMessages += "You have not specified an right arrow picture.\n";

                if (errorMessages != "")
                {
                    MessageBox.Show(errorMessages);
                }
                else
                {
                    // A fresh array replaces whatever was passed in. It always holds up, down,
                    // left and right at indices 0 to 3 in that order.
                    this.arrowsToSendBack = new Arrows[4];

                    this.arrowsToSendBack[0] = this.LoadTheArrow("up", this.upPicLocation.Text,
                        int.Parse(this.upScreenCoorX.Text), int.Parse(this.upScreenCoorY.Text),
                        int.Parse(this.upPictureHeight.Text), int.Parse(this.upPictureWidth.Text));

                    this.arrowsToSendBack[1] = this.LoadTheArrow("down", this.downPicLocation.Text,
                        int.Parse(this.downScreenCoorX.Text), int.Parse(this.downScreenCoorY.Text),
                        int.Parse(this.downPictureHeight.Text), int.Parse(this.downPictureWidth.Text));

                    this.arrowsToSendBack[2] = this.LoadTheArrow("left", this.leftPicLocation.Text,
                        int.Parse(this.leftScreenCoorX.Text), int.Parse(this.leftScreenCoorY.Text),
                        int.Parse(this.leftPictureHeight.Text), int.Parse(this.leftPictureWidth.Text));

                    this.arrowsToSendBack[3] = this.LoadTheArrow("right", this.rightPicLocation.Text,
                        int.Parse(this.rightScreenCoorX.Text), int.Parse(this.rightScreenCoorY.Text),
                        int.Parse(this.rightPictureHeight.Text), int.Parse(this.rightPictureWidth.Text));

                    // Setting DialogResult on a modal form closes it, and ShowDialog returns OK to
                    // the caller.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Packs the six values into a new Arrows without checking them. Accept_Click validates
        /// before calling it.
        /// </summary>
        public Arrows LoadTheArrow(string arrowName, string picLoc, int xcoor, int ycoor, int picHeight, int picWidth)
        { 
            Arrows theArrow = new Arrows();
            theArrow.ArrowName = arrowName;
            theArrow.PictureLocation = picLoc;
            theArrow.ScreenX = xcoor;
            theArrow.ScreenY = ycoor;
            theArrow.PicHeight = picHeight;
            theArrow.PicWidth = picWidth;
            return theArrow;
        }

        /// <summary>
        /// Measures the far edges only. For example, with ScreenSizeX = 800, x = 700 and width =
        /// 150, the sum is 850 &gt; 800 and the x message is added. A sum of exactly 800 passes.
        /// All four boxes must already hold integers. The result is an empty string when both edges
        /// fit.
        /// </summary>
        public string CheckIfInRange(string arrowName, TextBox xcoor, TextBox ycoor, TextBox picHeight, TextBox picWidth)
        {
            string theMessage = "";
            if ((int.Parse(xcoor.Text) + int.Parse(picWidth.Text)) > ScreenSizeX)
                theMessage += "The " + arrowName + " arrow's x dimension will not fit on the screen.\n" +
                    "Your picture either needs to move to a different area and/or needs to be smaller.\n";
            if ((int.Parse(ycoor.Text) + int.Parse(picHeight.Text)) > ScreenSizeY)
                theMessage += "The " + arrowName + " arrow's y dimension will not fit on the screen.\n" +
                    "Your picture either needs to move to a different area and/or needs to be smaller.\n";
            return theMessage;
        }

        /// <summary>
        /// Tries to parse each box in the order X, Y, height, width, and adds one line for each box
        /// that fails. The FormatException objects are never thrown and only carry the message
        /// text.
        /// </summary>
        public string CheckPictureSetOfBoxes(string arrowName, TextBox xcoor, TextBox ycoor, TextBox picHeight, TextBox picWidth)
        {
            string theMessage = "";
        
            FormatException numberExceptionX = new FormatException("The " + arrowName + " X Screen Coordinate is not a number.\n");
            FormatException numberExceptionY = new FormatException("The " + arrowName + " Y Screen Coordinate is not a number.\n");
            FormatException numberExceptionPH = new FormatException("The " + arrowName + " Picture Height is not a number.\n");
            FormatException numberExceptionPW = new FormatException("The " + arrowName + " Picture width is not a number.\n");
        
            // The bare catch takes any parse failure. Empty text, "12a" and a value too large for
            // int, such as "99999999999", all produce the "not a number" line.
            try
            {
                int.Parse(xcoor.Text);
            }
            catch
            {
                theMessage += numberExceptionX.Message;
            }

            try
            {
                int.Parse(ycoor.Text);
            }
            catch
            {
                theMessage += numberExceptionY.Message;
            }

            try
            {
                int.Parse(picHeight.Text);
            }
            catch
            {
                theMessage += numberExceptionPH.Message;
            }

            try
            {
                int.Parse(picWidth.Text);
            }
            catch
            {
                theMessage += numberExceptionPW.Message;
            }



            return theMessage;
        }

        /// <summary>
        /// Lets the user place the up arrow's picture on a model of the screen and records where it
        /// went.
        /// </summary>
        private void PlaceItButton1_Click(object sender, System.EventArgs e)
        {
            // Placement runs only when both size boxes hold numbers. Those sizes are parsed into
            // the row.
            if (this.upPictureHeight.Text != string.Empty &&
                this.upPictureWidth.Text != string.Empty &&
                PlacementWindow.CheckPictureSize("up", this.upPictureHeight, this.upPictureWidth))
            {
                // The window gets the rows of arrows placed so far, the screen size and this
                // arrow's picture size.
                PlacementWindow thePlace = new PlacementWindow(BoxesToDraw,ScreenSizeX,ScreenSizeY,
                    int.Parse(this.upPictureHeight.Text), int.Parse(this.upPictureWidth.Text));
                // Set before ShowDialog, so the window already holds a reference to this form
                // while it is open.
                thePlace.TheParentForm = this;
                thePlace.ShowDialog();

                // posArr[0] is the chosen screen x and posArr[1] is the chosen y. They are written
                // back into the coordinate boxes below.
                int[] posArr = thePlace.ScreenPosition;
                // ScreenPosition is read into posArr before the window is disposed.
                thePlace.Dispose();

                // Each row has four columns, so Length / 4 is the row count. For example, two rows
                // give Length 8, and newArray becomes 3 by 4 with room for one more row.
                int[,] newArray = new int[BoxesToDraw.Length / 4 + 1, 4];

                // The first placement of the up arrow copies the existing rows and appends its own
                // row at the end.
                if (!this.upCreatedYet)
                {
                    for (int i = 0; i < BoxesToDraw.Length / 4; i++)
                    {
                        newArray[i, 0] = BoxesToDraw[i, 0];
                        newArray[i, 1] = BoxesToDraw[i, 1];
                        newArray[i, 2] = BoxesToDraw[i, 2];
                        newArray[i, 3] = BoxesToDraw[i, 3];
                    }
                    newArray[BoxesToDraw.Length / 4, 0] = int.Parse(this.upPictureHeight.Text);
                    newArray[BoxesToDraw.Length / 4, 1] = int.Parse(this.upPictureWidth.Text);
                    newArray[BoxesToDraw.Length / 4, 2] = posArr[0];
                    newArray[BoxesToDraw.Length / 4, 3] = posArr[1];
                    // Remembers the appended row, so later placements of the up arrow overwrite it
                    // instead of adding another.
                    this.upIndex = BoxesToDraw.Length / 4;
                    this.upCreatedYet = true;
                    // The larger array replaces the old one only after every old row has been
                    // copied across.
                    this.BoxesToDraw = newArray;
                }
                else
                {
                    // A repeat placement updates the same row with the current size and the new
                    // position, so the table keeps one row per direction.
                    this.BoxesToDraw[this.upIndex, 0] = int.Parse(this.upPictureHeight.Text);
                    this.BoxesToDraw[this.upIndex, 1] = int.Parse(this.upPictureWidth.Text);
                    this.BoxesToDraw[this.upIndex, 2] = posArr[0];
                    this.BoxesToDraw[this.upIndex, 3] = posArr[1];
                }
               
                // Writing the position into the boxes is what lets Accept use the placed
                // coordinates.
                this.upScreenCoorX.Text = posArr[0].ToString();
                this.upScreenCoorY.Text = posArr[1].ToString();  
            }
        }

        /// <summary>
        /// Same placement flow as the up arrow, tracked by downCreatedYet and downIndex.
        /// </summary>
        private void PlaceItButton2_Click_1(object sender, System.EventArgs e)
        {
            if (this.downPictureHeight.Text != string.Empty &&
                this.downPictureWidth.Text != string.Empty &&
                PlacementWindow.CheckPictureSize("down", this.downPictureHeight, this.downPictureWidth))
            {
                PlacementWindow thePlace = new PlacementWindow(BoxesToDraw,ScreenSizeX,ScreenSizeY,
                    int.Parse(this.downPictureHeight.Text), int.Parse(this.downPictureWidth.Text));
                thePlace.TheParentForm = this;
                thePlace.ShowDialog();

                int[] posArr = thePlace.ScreenPosition;
                thePlace.Dispose();

                int[,] newArray = new int[BoxesToDraw.Length / 4 + 1, 4];

                if (!this.downCreatedYet)
                {
                    for (int i = 0; i < BoxesToDraw.Length / 4; i++)
                    {
                        newArray[i, 0] = BoxesToDraw[i, 0];
                        newArray[i, 1] = BoxesToDraw[i, 1];
                        newArray[i, 2] = BoxesToDraw[i, 2];
                        newArray[i, 3] = BoxesToDraw[i, 3];
                    }
                    newArray[BoxesToDraw.Length / 4, 0] = int.Parse(this.downPictureHeight.Text);
                    newArray[BoxesToDraw.Length / 4, 1] = int.Parse(this.downPictureWidth.Text);
                    newArray[BoxesToDraw.Length / 4, 2] = posArr[0];
                    newArray[BoxesToDraw.Length / 4, 3] = posArr[1];
                    // Row number before the append, for example 1 when the up arrow already holds
                    // row 0.
                    this.downIndex = BoxesToDraw.Length / 4;
                    this.downCreatedYet = true;
                    this.BoxesToDraw = newArray;
                }
                else
                {
                    this.BoxesToDraw[this.downIndex, 0] = int.Parse(this.downPictureHeight.Text);
                    this.BoxesToDraw[this.downIndex, 1] = int.Parse(this.downPictureWidth.Text);
                    this.BoxesToDraw[this.downIndex, 2] = posArr[0];
                    this.BoxesToDraw[this.downIndex, 3] = posArr[1];
                }

                this.downScreenCoorX.Text = posArr[0].ToString();
                this.downScreenCoorY.Text = posArr[1].ToString();
            }
        }

        /// <summary>
        /// Same placement flow for the left arrow, tracked by leftCreatedYet and leftIndex.
        /// </summary>
        private void PlaceItButton3_Click_1(object sender, System.EventArgs e)
        {
            if (this.leftPictureHeight.Text != string.Empty &&
                this.leftPictureWidth.Text != string.Empty &&
                PlacementWindow.CheckPictureSize("left", this.leftPictureHeight, this.leftPictureWidth))
            {
                PlacementWindow thePlace = new PlacementWindow(BoxesToDraw,ScreenSizeX,ScreenSizeY,
                    int.Parse(this.leftPictureHeight.Text), int.Parse(this.leftPictureWidth.Text));
                thePlace.TheParentForm = this;
                thePlace.ShowDialog();

                int[] posArr = thePlace.ScreenPosition;
                thePlace.Dispose();

                int[,] newArray = new int[BoxesToDraw.Length / 4 + 1, 4];

                if (!this.leftCreatedYet)
                {
                    for (int i = 0; i < BoxesToDraw.Length / 4; i++)
                    {
                        newArray[i, 0] = BoxesToDraw[i, 0];
                        newArray[i, 1] = BoxesToDraw[i, 1];
                        newArray[i, 2] = BoxesToDraw[i, 2];
                        newArray[i, 3] = BoxesToDraw[i, 3];
                    }
                    newArray[BoxesToDraw.Length / 4, 0] = int.Parse(this.leftPictureHeight.Text);
                    newArray[BoxesToDraw.Length / 4, 1] = int.Parse(this.leftPictureWidth.Text);
                    newArray[BoxesToDraw.Length / 4, 2] = posArr[0];
                    newArray[BoxesToDraw.Length / 4, 3] = posArr[1];
                    // The left arrow's row number depends on how many directions were placed
                    // before it, not on a fixed position.
                    this.leftIndex = BoxesToDraw.Length / 4;
                    this.leftCreatedYet = true;
                    this.BoxesToDraw = newArray;
                }
                else
                {
                    this.BoxesToDraw[this.leftIndex, 0] = int.Parse(this.leftPictureHeight.Text);
                    this.BoxesToDraw[this.leftIndex, 1] = int.Parse(this.leftPictureWidth.Text);
                    this.BoxesToDraw[this.leftIndex, 2] = posArr[0];
                    this.BoxesToDraw[this.leftIndex, 3] = posArr[1];
                }

                this.leftScreenCoorX.Text = posArr[0].ToString();
                this.leftScreenCoorY.Text = posArr[1].ToString();
            }
        }

        /// <summary>
        /// Same placement flow for the right arrow, tracked by rightCreatedYet and rightIndex.
        /// </summary>
        private void PlaceItButton4_Click_1(object sender, System.EventArgs e)
        {
            if (this.rightPictureHeight.Text != string.Empty &&
                this.rightPictureWidth.Text != string.Empty &&
                PlacementWindow.CheckPictureSize("right", this.rightPictureHeight, this.rightPictureWidth))
            {
                PlacementWindow thePlace = new PlacementWindow(BoxesToDraw,ScreenSizeX,ScreenSizeY,
                    int.Parse(this.rightPictureHeight.Text), int.Parse(this.rightPictureWidth.Text));
                thePlace.TheParentForm = this;
                thePlace.ShowDialog();

                int[] posArr = thePlace.ScreenPosition;
                thePlace.Dispose();

                int[,] newArray = new int[BoxesToDraw.Length / 4 + 1, 4];

                if (!this.rightCreatedYet)
                {
                    for (int i = 0; i < BoxesToDraw.Length / 4; i++)
                    {
                        newArray[i, 0] = BoxesToDraw[i, 0];
                        newArray[i, 1] = BoxesToDraw[i, 1];
                        newArray[i, 2] = BoxesToDraw[i, 2];
                        newArray[i, 3] = BoxesToDraw[i, 3];
                    }
                    newArray[BoxesToDraw.Length / 4, 0] = int.Parse(this.rightPictureHeight.Text);
                    newArray[BoxesToDraw.Length / 4, 1] = int.Parse(this.rightPictureWidth.Text);
                    newArray[BoxesToDraw.Length / 4, 2] = posArr[0];
                    newArray[BoxesToDraw.Length / 4, 3] = posArr[1];
                    this.rightIndex = BoxesToDraw.Length / 4;
                    this.rightCreatedYet = true;
                    this.BoxesToDraw = newArray;
                }
                else
                {
                    // Only the right arrow's own row changes, and rows of other directions keep
                    // their values.
                    this.BoxesToDraw[this.rightIndex, 0] = int.Parse(this.rightPictureHeight.Text);
                    this.BoxesToDraw[this.rightIndex, 1] = int.Parse(this.rightPictureWidth.Text);
                    this.BoxesToDraw[this.rightIndex, 2] = posArr[0];
                    this.BoxesToDraw[this.rightIndex, 3] = posArr[1];
                }
              
                this.rightScreenCoorX.Text = posArr[0].ToString();
                this.rightScreenCoorY.Text = posArr[1].ToString();
            }
        }



        /// <summary>
        /// Holds the arrows given to the form on the way in. After a successful Accept it holds a
        /// new four-entry array in the order up, down, left, right.
        /// </summary>
        public Arrows[] ArrowsToSendBack
        {
            get { return arrowsToSendBack; }
            set { arrowsToSendBack = value; }
        }
        /// <summary>
        /// Null when the form was built without arrows and Accept has not yet succeeded.
        /// </summary>
        private Arrows[] arrowsToSendBack;
  
    
	}
}
