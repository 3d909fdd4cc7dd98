/*
 * A modal picker that fills one list box with names taken from the game data, chosen by a lookup
 * string, and passes the picked name back through a public field. Each constructor stores its
 * inputs and then calls LoadTheListBox, which builds a string array and binds it as the list's
 * DataSource. Accept or a double-click copies the selection into valueToSendBack and closes the
 * form. Cancel closes it without touching that field, so the caller reads valueToSendBack after
 * the dialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	public class ChoiceWindowForGameItems : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button Accept;
        private System.Windows.Forms.ListBox ChoiceListBox;
        private System.Windows.Forms.Button TheCancelButton;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// When true and the lookup is "Room", an extra "Inventory" entry is added after all room
        /// names.
        /// </summary>
        private bool isThisRemove=false;
        private GameInstance theGameInstance;
        /// <summary>
        /// Set only by the first constructor and read only by the "Objective" branch.
        /// </summary>
        private GameObjective[] gameObjectives;
        /// <summary>
        /// Compared case-sensitively against "Room", "Item", "Objective", "CounterName" and
        /// "ObjectInRoom"; any other value leaves the list empty.
        /// </summary>
        private String parameterToLoad;
        public AddAction AParentForm;
        public MakeACharater AnotherParentForm;
        /// <summary>
        /// Stays null until Accept is used with a selected entry.
        /// </summary>
        public String valueToSendBack;

        /// <summary>
        /// Position in AllRooms that the "ObjectInRoom" branch reads; only the second constructor
        /// sets it, otherwise it keeps its default of 0.
        /// </summary>
        public int index;
        public string roomName;

		/// <summary>
		/// The fields must be assigned before LoadTheListBox runs, because it reads them to decide
		/// what to list.
		/// </summary>
		public ChoiceWindowForGameItems(GameInstance passedInGameInstance, GameObjective[] passedInGameObjectives, String passedInParameterLookUp, bool passedInIsThisRemove)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            theGameInstance=passedInGameInstance;
            gameObjectives=passedInGameObjectives;
            parameterToLoad=passedInParameterLookUp;
            isThisRemove=passedInIsThisRemove;
            LoadTheListBox();
		}
        /// <summary>
        /// Used for "ObjectInRoom", where the room position decides which room's contents are
        /// listed.
        /// </summary>
        public ChoiceWindowForGameItems(GameInstance passedInGameInstance, string passedInParameterLookUp,int passedInIndex, string passedInRoomName, bool passedInIsThisRemove)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            theGameInstance=passedInGameInstance;
            parameterToLoad=passedInParameterLookUp;
            index=passedInIndex;
            roomName=passedInRoomName;
            isThisRemove=passedInIsThisRemove;
            LoadTheListBox();
		}

        
        public ChoiceWindowForGameItems(GameInstance passedInGameInstance, String passedInParameterLookUp, bool passedInIsThisRemove)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            theGameInstance=passedInGameInstance;
            parameterToLoad=passedInParameterLookUp;
            isThisRemove=passedInIsThisRemove;
            LoadTheListBox();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChoiceWindowForGameItems));
            this.ChoiceListBox = new System.Windows.Forms.ListBox();
            this.TheCancelButton = new System.Windows.Forms.Button();
            this.Accept = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ChoiceListBox
            // 
            this.ChoiceListBox.Location = new System.Drawing.Point(8, 8);
            this.ChoiceListBox.Name = "ChoiceListBox";
            this.ChoiceListBox.Size = new System.Drawing.Size(160, 316);
            this.ChoiceListBox.TabIndex = 0;
            this.ChoiceListBox.DoubleClick += new System.EventHandler(this.Accept_Click);
            // 
            // TheCancelButton
            // 
            this.TheCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.TheCancelButton.Location = new System.Drawing.Point(96, 336);
            this.TheCancelButton.Name = "TheCancelButton";
            this.TheCancelButton.Size = new System.Drawing.Size(72, 24);
            this.TheCancelButton.TabIndex = 4;
            this.TheCancelButton.Text = "Cancel";
            // 
            // Accept
            // 
            this.Accept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Accept.Location = new System.Drawing.Point(8, 336);
            this.Accept.Name = "Accept";
            this.Accept.Size = new System.Drawing.Size(72, 24);
            this.Accept.TabIndex = 3;
            this.Accept.Text = "Accept";
            this.Accept.Click += new System.EventHandler(this.Accept_Click);
            // 
            // ChoiceWindowForGameItems
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(176, 392);
            this.ControlBox = false;
            this.Controls.Add(this.TheCancelButton);
            this.Controls.Add(this.Accept);
            this.Controls.Add(this.ChoiceListBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(184, 400);
            this.MinimumSize = new System.Drawing.Size(184, 400);
            this.Name = "ChoiceWindowForGameItems";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Choice Window";
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Both the Accept button and a double-click on the list are wired to this handler.
		/// </summary>
		private void Accept_Click(object sender, System.EventArgs e)
		{
            // SelectedValue is the chosen string itself, because the DataSource is a string array.
            // Cancel never reaches this handler, so valueToSendBack stays null when the dialog is
            // cancelled, and when the list is empty.
            if(ChoiceListBox.SelectedValue != null)
                valueToSendBack = ChoiceListBox.SelectedValue.ToString();
			this.Close();
		}

        /// <summary>
        /// Builds the whole array first and binds it once at the end, so an earlier DataSource is
        /// replaced rather than added to.
        /// </summary>
        public void LoadTheListBox()
        {
            //Used for the "Parameters"
            String[] arrayToPassIn=new string[0];
            // Every branch grows the array by one slot per element: it copies into an array one
            // longer and writes the new name in the last slot. For example, three rooms give
            // arrays of length 1, 2, then 3, and with isThisRemove a fourth entry, "Inventory",
            // comes last.
            if(parameterToLoad=="Room")
            {
                foreach(Room aRoom in theGameInstance.AllRooms)
                {
                    String[] containerArray=new String[arrayToPassIn.Length+1];
                    arrayToPassIn.CopyTo(containerArray, 0);
                    containerArray[arrayToPassIn.Length]=aRoom.Name;
                    arrayToPassIn=containerArray;
                }
                if(isThisRemove)
                {
                    String[] container2=new String[arrayToPassIn.Length+1];
                    arrayToPassIn.CopyTo(container2, 0);
                    container2[arrayToPassIn.Length]="Inventory";
                    arrayToPassIn=container2;
                }
            }
            else if(parameterToLoad=="Item")
            {
                // Lists inventory item names in the order the game instance holds them.
                foreach(InvItem anItem in theGameInstance.InvItems)
                {
                    String[] containerArray=new String[arrayToPassIn.Length+1];
                    arrayToPassIn.CopyTo(containerArray, 0);
                    containerArray[arrayToPassIn.Length]=anItem.InvItemName;
                    arrayToPassIn=containerArray;
                }
            }
            else if(parameterToLoad=="Objective")
            {
                foreach(GameObjective aGameObjective in gameObjectives)
                {
                    String[] containerArray=new String[arrayToPassIn.Length+1];
                    arrayToPassIn.CopyTo(containerArray, 0);
                    containerArray[arrayToPassIn.Length]=aGameObjective.GameObjectiveName;
                    arrayToPassIn=containerArray;
                }
            }
            else if(parameterToLoad=="CounterName")
            {
                // Lists counter names, keeping any duplicates as separate rows.
                foreach(GameCounter aCounter in theGameInstance.GameCounters)
                {
                    String[] containerArray=new String[arrayToPassIn.Length+1];
                    arrayToPassIn.CopyTo(containerArray, 0);
                    containerArray[arrayToPassIn.Length]=aCounter.Name;
                    arrayToPassIn=containerArray;
                }
            }
            else if(parameterToLoad=="ObjectInRoom")
            {
                // Lists, in this order, the link destination names, the items placed in the room,
                // and then the characters, all taken from AllRooms[index]. A name that appears in
                // more than one group shows up more than once.
                foreach(ARoomLink aLink in theGameInstance.AllRooms[index].AllRoomLinks)
                {   
                    String[] containerArray=new String[arrayToPassIn.Length+1];
                    arrayToPassIn.CopyTo(containerArray, 0);
                    containerArray[arrayToPassIn.Length]=aLink.DestinationRoom;
                    arrayToPassIn=containerArray;
                }
                foreach(InvInRoom anInvItem in theGameInstance.AllRooms[index].InvItemsInRoom)
                {
                    String[] containerArray=new String[arrayToPassIn.Length+1];
                    arrayToPassIn.CopyTo(containerArray, 0);
                    containerArray[arrayToPassIn.Length]=anInvItem.Name;
                    arrayToPassIn=containerArray;
                }
                foreach(Character aCharacter in theGameInstance.AllRooms[index].TheCharacters)
                {
                    String[] containerArray=new String[arrayToPassIn.Length+1];
                    arrayToPassIn.CopyTo(containerArray, 0);
                    containerArray[arrayToPassIn.Length]=aCharacter.Name;
                    arrayToPassIn=containerArray;
                }
            }

            // With a string array as the source, each row's SelectedValue is the string itself,
            // which Accept_Click relies on.
            ChoiceListBox.DataSource=arrayToPassIn;
        }
	}
}
