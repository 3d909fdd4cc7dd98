namespace WindowsApplication4
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for ChoiceWindow.
	/// </summary>
	public class ChoiceWindow : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button Accept;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.ListBox ChoiceBox;
        public RoomLinks TheParentForm;
        public Form1 TheOtherParentForm;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string roomSelected;

		/// <summary>
		/// Lists the room names for picking one. The caller reads RoomSelected after the window
		/// closes.
		/// </summary>
		public ChoiceWindow(Room[] allRooms)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			LoadListBox(allRooms);
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ChoiceBox = new System.Windows.Forms.ListBox();
			this.Accept = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ChoiceBox
			// 
			this.ChoiceBox.Location = new System.Drawing.Point(16, 16);
			this.ChoiceBox.Name = "ChoiceBox";
			this.ChoiceBox.Size = new System.Drawing.Size(152, 303);
			this.ChoiceBox.TabIndex = 0;
			this.ChoiceBox.DoubleClick += new System.EventHandler(this.Accept_Click);
			// 
			// Accept
			// 
			this.Accept.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Accept.Location = new System.Drawing.Point(16, 328);
			this.Accept.Name = "Accept";
			this.Accept.Size = new System.Drawing.Size(72, 24);
			this.Accept.TabIndex = 1;
			this.Accept.Text = "Accept";
			this.Accept.Click += new System.EventHandler(this.Accept_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(96, 328);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(72, 24);
			this.Cancel.TabIndex = 2;
			this.Cancel.Text = "Cancel";
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// ChoiceWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(184, 384);
			this.ControlBox = false;
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.Accept);
			this.Controls.Add(this.ChoiceBox);
			this.MaximumSize = new System.Drawing.Size(192, 392);
			this.MinimumSize = new System.Drawing.Size(192, 392);
			this.Name = "ChoiceWindow";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Choice Window";
			this.ResumeLayout(false);

		}
		#endregion

		private void Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		public void LoadListBox(Room[] allRooms)
		{
			string[] RoomOptions = new string[0];

			// The array grows by one slot per room and keeps the rooms' order, so list position i
			// matches allRooms[i].
			for (int i = 0; i < allRooms.Length; i++)
			{
				string[] RoomOptionsTemp = new string[RoomOptions.Length + 1];
				RoomOptions.CopyTo(RoomOptionsTemp, 0);

				RoomOptionsTemp[RoomOptions.Length] = allRooms[i].Name;
				RoomOptions = RoomOptionsTemp;

			}
			// Binding an array as the DataSource selects the first entry when the array is not
			// empty.
			ChoiceBox.DataSource = RoomOptions;

		}



		/// <summary>
		/// This handler serves both the Accept button and a double-click, and both return
		/// DialogResult.OK from ShowDialog. Cancel returns DialogResult.Cancel and leaves
		/// RoomSelected at null, as does Accept on an empty list.
		/// </summary>
		private void Accept_Click(object sender, System.EventArgs e)
		{
			if(ChoiceBox.SelectedItem != null)
				RoomSelected = ChoiceBox.SelectedItem.ToString();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		public string RoomSelected
		{
			get
			{
				return roomSelected;
			}
			set
			{
				roomSelected = value;
			}
		}
	}
}
