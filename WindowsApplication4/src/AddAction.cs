/*
 * Lets the user build one objective action as a ';'-joined string: an action name followed by up
 * to two parameters. The selected list entry drives every handler. Changing the selection clears
 * both parameters. Each select button opens a file dialog, a text window or a
 * ChoiceWindowForGameItems, depending on the action. Done checks how many parameters that action
 * takes before joining them. The three-argument constructor splits an existing action string back
 * into the controls, so an edit round-trips through LoadTheOldAction and CreateObjectiveAction.
 * The caller reads ActionsToSendBack once the form has closed, and the exit button empties it.
 */
namespace WindowsApplication4
{
	using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for AddAction.
    /// </summary>
    public class AddAction : System.Windows.Forms.Form
    {
        /// <summary>
        /// Read-only copy of the list selection; its text, not the list item, becomes the first
        /// field of the built action string.
        /// </summary>
        private System.Windows.Forms.TextBox SelectedAction;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox Parameter2;
        private System.Windows.Forms.Button SelectParameter2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox Parameter1;
        private System.Windows.Forms.Button SelectParameter1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox PossibleActions;
        private System.Windows.Forms.Button DoneButton;
        private System.Windows.Forms.Button button1;
        public MakeACharater AParentForm;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Besides counters (GameCounters), the room array AllRooms is searched here, and the
        /// instance is handed to every ChoiceWindowForGameItems opened from this form.
        /// </summary>
        private GameInstance theGameInstance; //This is so we can know about all our counters and things.
        /// <summary>
        /// May be null; the objective actions then report there is nothing to choose, and the
        /// choice window is built through its constructor without objectives.
        /// </summary>
        private GameObjective[] ObjectivesToSendBack;
        /// <summary>
        /// Holds the result: empty, or a string such as "MoveTo;Hall" or "CounterAdjust;Score;+5".
        /// In edit mode it starts as the action being edited.
        /// </summary>
        private string actionsTosendBack = string.Empty;
        /// <summary>
        /// Folder of the last sound file picked, kept between clicks; empty until the first pick.
        /// </summary>
        private string WavFileLocationStringStore = string.Empty;


        /// <summary>
        /// New-action constructor: the result stays empty until Done succeeds.
        /// </summary>
        public AddAction(GameInstance passedInGameInstance, GameObjective[] passedInObjectivesToSendBack)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            theGameInstance = passedInGameInstance;
            ObjectivesToSendBack = passedInObjectivesToSendBack;
            // Fills the list and selects its first entry, so SelectedItem is not null when a
            // button handler reads it.
            LoadThePossibleAction();
        }

        /// <summary>
        /// Edit constructor for an existing action string.
        /// </summary>
        public AddAction(GameInstance passedInGameInstance, GameObjective[] passedInObjectivesToSendBack, string passedInAction)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            theGameInstance = passedInGameInstance;
            ObjectivesToSendBack = passedInObjectivesToSendBack;
            actionsTosendBack = passedInAction;
            LoadThePossibleAction();
            // Must follow LoadThePossibleAction, because the old action's name is looked up among
            // the list items it adds.
            LoadTheOldAction();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddAction));
            this.SelectedAction = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DoneButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Parameter2 = new System.Windows.Forms.TextBox();
            this.SelectParameter2 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Parameter1 = new System.Windows.Forms.TextBox();
            this.SelectParameter1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PossibleActions = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SelectedAction
            // 
            this.SelectedAction.Location = new System.Drawing.Point(8, 24);
            this.SelectedAction.Name = "SelectedAction";
            this.SelectedAction.ReadOnly = true;
            this.SelectedAction.Size = new System.Drawing.Size(152, 20);
            this.SelectedAction.TabIndex = 3;
            this.SelectedAction.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Selected Action:";
            // 
            // DoneButton
            // 
            this.DoneButton.Location = new System.Drawing.Point(8, 408);
            this.DoneButton.Name = "DoneButton";
            this.DoneButton.Size = new System.Drawing.Size(136, 24);
            this.DoneButton.TabIndex = 10;
            this.DoneButton.Text = "Add Action To Objective";
            this.DoneButton.Click += new System.EventHandler(this.DoneButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Parameter2);
            this.groupBox2.Controls.Add(this.SelectParameter2);
            this.groupBox2.Location = new System.Drawing.Point(8, 136);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(392, 72);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Parameter 2";
            // 
            // Parameter2
            // 
            this.Parameter2.Location = new System.Drawing.Point(8, 16);
            this.Parameter2.Name = "Parameter2";
            this.Parameter2.ReadOnly = true;
            this.Parameter2.Size = new System.Drawing.Size(376, 20);
            this.Parameter2.TabIndex = 7;
            this.Parameter2.Text = "";
            // 
            // SelectParameter2
            // 
            this.SelectParameter2.Location = new System.Drawing.Point(8, 40);
            this.SelectParameter2.Name = "SelectParameter2";
            this.SelectParameter2.Size = new System.Drawing.Size(120, 23);
            this.SelectParameter2.TabIndex = 13;
            this.SelectParameter2.Text = "Select Parameter 2";
            this.SelectParameter2.Click += new System.EventHandler(this.SelectParameter2_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Parameter1);
            this.groupBox3.Controls.Add(this.SelectParameter1);
            this.groupBox3.Location = new System.Drawing.Point(8, 56);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(392, 72);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Parameter 1:";
            // 
            // Parameter1
            // 
            this.Parameter1.Location = new System.Drawing.Point(8, 16);
            this.Parameter1.Name = "Parameter1";
            this.Parameter1.ReadOnly = true;
            this.Parameter1.Size = new System.Drawing.Size(376, 20);
            this.Parameter1.TabIndex = 5;
            this.Parameter1.Text = "";
            // 
            // SelectParameter1
            // 
            this.SelectParameter1.Location = new System.Drawing.Point(8, 40);
            this.SelectParameter1.Name = "SelectParameter1";
            this.SelectParameter1.Size = new System.Drawing.Size(120, 23);
            this.SelectParameter1.TabIndex = 12;
            this.SelectParameter1.Text = "Select Parameter 1";
            this.SelectParameter1.Click += new System.EventHandler(this.SelectParameter1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.PossibleActions);
            this.groupBox1.Location = new System.Drawing.Point(8, 216);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 184);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Possible Actions";
            // 
            // PossibleActions
            // 
            this.PossibleActions.Location = new System.Drawing.Point(8, 16);
            this.PossibleActions.Name = "PossibleActions";
            this.PossibleActions.Size = new System.Drawing.Size(376, 160);
            this.PossibleActions.TabIndex = 0;
            this.PossibleActions.SelectedIndexChanged += new System.EventHandler(this.PossibleActions_SelectedIndexChanged);
            this.PossibleActions.DoubleClick += new System.EventHandler(this.PossibleActions_DoubleClick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(296, 408);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "Exit w\\out saving";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // AddAction
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(408, 438);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.SelectedAction);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DoneButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAction";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "AddAction";
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Every handler compares the selection against these exact strings, so renaming or adding
        /// an entry means changing each comparison as well.
        /// </summary>
        private void LoadThePossibleAction()
        {
            PossibleActions.Items.Add("MoveTo");
            PossibleActions.Items.Add("GiveUser");
            PossibleActions.Items.Add("PlaySound");
            PossibleActions.Items.Add("ShowMessage");
            PossibleActions.Items.Add("CounterAdjust");
            PossibleActions.Items.Add("MakeVisible");
            PossibleActions.Items.Add("MakeInvisible");
            PossibleActions.Items.Add("Remove");
            PossibleActions.Items.Add("ChangeObjectiveToTrue");
            PossibleActions.Items.Add("ChangeObjectiveToFalse");
            PossibleActions.Items.Add("WinGame");
            PossibleActions.Items.Add("Die");
            // Index 0 makes "MoveTo" the default action.
            PossibleActions.SelectedIndex = 0;
        }

        /// <summary>
        /// Parameters chosen for one action do not fit another, so any selection change discards
        /// both before showing the new name.
        /// </summary>
        private void PossibleActions_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //Possible Actions changed, let's update our parameters possibilities.
            Parameter1.Text = string.Empty;
            Parameter2.Text = string.Empty;
            
            SelectedAction.Text = PossibleActions.SelectedItem.ToString();

        }

        /// <summary>
        /// Shows a fixed help text for the selected action, including which parameters it expects.
        /// </summary>
        private void PossibleActions_DoubleClick(object sender, System.EventArgs e)
        {
            //This means We show the help window.
            if (PossibleActions.SelectedItem.ToString() == "MoveTo")
            {
                MessageBox.Show("MoveTo:\nTells The Game engine to change rooms.\n\nParameters:\nDestination Room");
            }
            else if (PossibleActions.SelectedItem.ToString() == "GiveUser")
            {
                MessageBox.Show("GiveUser:\nTells The Game engine to add a game item to users inventory.\n\nParameters:\nGame Item");
            }
            else if (PossibleActions.SelectedItem.ToString() == "PlaySound")
            {
                MessageBox.Show("PlaySound:\nTells The Game engine to play a wav file.\n\nParameters:\nWav file location");
            }
            else if (PossibleActions.SelectedItem.ToString() == "ShowMessage")
            {
                MessageBox.Show("ShowMessage:\nTells The Game engine to display some text.\n\nParameters:\nMessage");
            }
            else if (PossibleActions.SelectedItem.ToString() == "CounterAdjust")
            {
                MessageBox.Show("CounterAdjust:\nTells The Game engine to adjust a counter value.\n\nParameters:\nSpecific counter\n+ int or – int");
            }
            else if (PossibleActions.SelectedItem.ToString() == "MakeVisible")
            {
                MessageBox.Show("MakeVisible:\nTells The Game engine to make the item visible.\n\nParameters:\nRoom name\nFull object name");
            }
            else if (PossibleActions.SelectedItem.ToString() == "MakeInvisible")
            {
                MessageBox.Show("MakeInvisible:\nTells The Game engine to make the item invisible.\n\nParameters:\nRoom name\nFull object name");
            }
            else if (PossibleActions.SelectedItem.ToString() == "Remove")
            {
                MessageBox.Show("Remove:\nTells The Game engine to delete the item if it is no longer necessary.\n\nParameters:\nRoom name or Inv\nFull object name");
            }
            else if (PossibleActions.SelectedItem.ToString() == "ChangeObjectiveToTrue")
            {
                MessageBox.Show("UseObjective:\nTells The Game engine to change a game objective to true.\n\nParameters:\nObjective Name");
            }
            else if (PossibleActions.SelectedItem.ToString() == "ChangeObjectiveToFalse")
            {
                MessageBox.Show("UseObjective:\nTells The Game engine to execute a game objective to false.\n\nParameters:\nObjective Name");
            }
            else if (PossibleActions.SelectedItem.ToString() == "WinGame")
            {
                MessageBox.Show("WinGame:\nTells The Game engine to display credits.\n\nNo Parameters");
            }
            else if (PossibleActions.SelectedItem.ToString() == "Die")
            {
                MessageBox.Show("Die:\nTells The Game engine to go to Title screen.\n\nNo Parameters");
            }
        }

        /// <summary>
        /// Each branch either fills Parameter1 itself and clears continueOn, or sets passedType
        /// (and passedSpecial) for the shared choice window opened at the end. For example,
        /// "Remove" gives passedType "Room" with passedSpecial true, while "GiveUser" gives "Item"
        /// with false.
        /// </summary>
        private void SelectParameter1_Click(object sender, System.EventArgs e)
        {
            //Depending on what the object is made of, we will open up a related form based
            //on game objects, or an item of things they can possibly do.
            string passedType = "";
            // Cleared by every branch that has already handled the click or found nothing to
            // choose from.
            bool continueOn = true;
            bool passedSpecial = false;
            if ((PossibleActions.SelectedItem.ToString() == "WinGame") || (PossibleActions.SelectedItem.ToString() == "Die"))
            {
                MessageBox.Show("No parameters are required for " + PossibleActions.SelectedItem.ToString() + " Action.");
                continueOn = false;
            }
            else if (PossibleActions.SelectedItem.ToString() == "PlaySound")
            {
                OpenFileDialog theSound = new OpenFileDialog();

                theSound.Title = "Please Find the Wav file";
                // The first pick starts at the drive root; later picks start in the folder of the
                // previous file.
                if (WavFileLocationStringStore == "") theSound.InitialDirectory = @"c:\";
                else theSound.InitialDirectory = WavFileLocationStringStore;
                theSound.Filter = "All files (*.*)|*.*|All files (*.*)|*.*";
                // FilterIndex is one-based, so 2 selects the second of the two filter entries.
                theSound.FilterIndex = 2 ;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes.
                theSound.RestoreDirectory = true ;

                if (theSound.ShowDialog() == DialogResult.OK)
                {
                    Parameter1.Text = theSound.FileName;
                    // Stores the folder of the last chosen file, which becomes the starting
                    // location next time. The first time, the dialog starts at the drive root.
                    WavFileLocationStringStore = System.IO.Path.GetDirectoryName(theSound.FileName);
                    
                }
                // Only the OK result changes Parameter1; cancelling keeps the old value.
                theSound.Dispose();
                continueOn = false;
            }
            else if (PossibleActions.SelectedItem.ToString() == "ShowMessage")
            {
                //This only lets us type stuff.
                MessageWindow theMessage = new MessageWindow(Parameter1.Text, false);
                // ShowDialog blocks, so textToSendBack is read only after the user has finished
                // typing.
                theMessage.ShowDialog();
                theMessage.AParentForm = this;
                string result1 = theMessage.textToSendBack;
                theMessage.Dispose();
                Parameter1.Text = result1;
                continueOn = false;
            }
            else if ((PossibleActions.SelectedItem.ToString() == "ChangeObjectiveToTrue")||(PossibleActions.SelectedItem.ToString() == "ChangeObjectiveToFalse"))
            {
                // With no objective array, no choice window is opened for these two actions.
                if (ObjectivesToSendBack == null)
                {
                    MessageBox.Show("There are no Objectives to choose from currently.");
                    continueOn = false;
                }
                else passedType = "Objective";
            }
            else if (((PossibleActions.SelectedItem.ToString() == "MoveTo") ||
                (PossibleActions.SelectedItem.ToString() == "MakeVisible") ||
                (PossibleActions.SelectedItem.ToString() == "MakeInvisible") || 
                (PossibleActions.SelectedItem.ToString() == "Remove")))
            {
                passedType = "Room";
                // passedSpecial is true only for Remove, whose first parameter may also be
                // "Inventory", as the second-parameter handler expects.
                if (PossibleActions.SelectedItem.ToString() == "Remove") passedSpecial = true;
            }
            else if (PossibleActions.SelectedItem.ToString() == "CounterAdjust")
            {
                //This only lets us select a game counter for this spot.
                if (theGameInstance.GameCounters == null)
                {
                    MessageBox.Show("There are currently no counters.");
                    continueOn = false;
                }
                else passedType = "CounterName";
            }
            else if (PossibleActions.SelectedItem.ToString() == "GiveUser")
            {
                passedType = "Item";
            }
            // Reached only by branches that set passedType: objectives, rooms, counter names or
            // items.
            if (continueOn)
            {
                ChoiceWindowForGameItems theItemChoice;
                // Chooses the constructor by whether objectives were passed into this form.
                if (ObjectivesToSendBack == null) theItemChoice = new ChoiceWindowForGameItems(theGameInstance, passedType, passedSpecial);
                else theItemChoice = new ChoiceWindowForGameItems(theGameInstance, ObjectivesToSendBack, passedType, passedSpecial);
                theItemChoice.ShowDialog();
                theItemChoice.AParentForm = this;
                string result1 = theItemChoice.valueToSendBack;
                theItemChoice.Dispose();
                // Whatever the choice window returns replaces the current first parameter.
                Parameter1.Text = result1;
            }
        }

        /// <summary>
        /// A second parameter is chosen only for MakeVisible, MakeInvisible and Remove (an object)
        /// and for CounterAdjust (a typed amount). Every other action gets a message instead.
        /// </summary>
        private void SelectParameter2_Click(object sender, System.EventArgs e)
        {
            if ((PossibleActions.SelectedItem.ToString() == "MakeVisible") ||
                (PossibleActions.SelectedItem.ToString() == "MakeInvisible") ||
                (PossibleActions.SelectedItem.ToString() == "Remove"))
            {
                //If parameter 1 is blank, you can't do stuff 
                if (Parameter1.Text == string.Empty)
                {
                    MessageBox.Show("The Room needs to be specified in Parameter 1.");
                }
                else if ((PossibleActions.SelectedItem.ToString() == "Remove") && (Parameter1.Text == "Inventory"))
                {
                    ChoiceWindowForGameItems theObject = new ChoiceWindowForGameItems(theGameInstance, "Item", true);
                    theObject.ShowDialog();
                    theObject.AParentForm = this;
                    string result1 = theObject.valueToSendBack;
                    theObject.Dispose();
                    Parameter2.Text = result1;
                }
                else
                {
                    // Declared outside the loop so it still holds the matching room's index after
                    // the break.
                    int i;
                    bool ContinueOn1 = false;
                    // Linear search by exact name. With rooms Hall and Kitchen and Parameter1
                    // "Kitchen", the loop breaks at i = 1.
                    for (i = 0; i < theGameInstance.AllRooms.Length; i++)
                    {
                        if (theGameInstance.AllRooms[i].Name == Parameter1.Text)
                        {
                            ContinueOn1 = true;
                            break;
                        }
                    }
                    if (!ContinueOn1)
                    {
                        MessageBox.Show("There is no such room. Please create it first.");
                    }
                    else
                    {
                        // Passes both the room index found above and its name, so the window lists
                        // that room's objects.
                        ChoiceWindowForGameItems theObject = new ChoiceWindowForGameItems(theGameInstance, "ObjectInRoom", i, Parameter1.Text, false);
                        theObject.ShowDialog();
                        theObject.AParentForm = this;
                        string result1 = theObject.valueToSendBack;
                        theObject.Dispose();
                        Parameter2.Text = result1;
                    }
                }
            }
            else if (PossibleActions.SelectedItem.ToString() == "CounterAdjust")
            {
                // The amount is typed in a MessageWindow opened with true as its flag, where
                // ShowMessage text passes false.
                if (theGameInstance.GameCounters != null)
                {
                    //This only lets us type stuff.
                    MessageWindow theMessage = new MessageWindow(Parameter2.Text, true);
                    theMessage.ShowDialog();
                    theMessage.AParentForm = this;
                    string result1 = theMessage.textToSendBack;
                    theMessage.Dispose();
                    Parameter2.Text = result1;
                }
                else MessageBox.Show("There are currently no counters to adjust.");
            }
            else MessageBox.Show("This parameter does not need input for the " + PossibleActions.SelectedItem.ToString() + " action.");
        }
        /// <summary>
        /// Three rule groups. CounterAdjust, MakeVisible, MakeInvisible and Remove need both
        /// parameters. MoveTo, GiveUser, PlaySound, ShowMessage and the two objective actions need
        /// the first and forbid the second. WinGame and Die forbid both. Only a passing check
        /// builds the string and closes; a failing one leaves the form open.
        /// </summary>
        private void DoneButton_Click(object sender, System.EventArgs e)
        {
            //Validate our input. Make sure they did what they need to do.
            if ((PossibleActions.SelectedItem.ToString() == "CounterAdjust") ||
                (PossibleActions.SelectedItem.ToString() == "MakeVisible") ||
                (PossibleActions.SelectedItem.ToString() == "MakeInvisible") ||
                (PossibleActions.SelectedItem.ToString() == "Remove"))
            {
                if (Parameter1.Text == string.Empty)
                {
                    MessageBox.Show("For the action " + PossibleActions.SelectedItem.ToString() + ", Parameter 1 must be filled out.");
                }
                else if (Parameter2.Text == string.Empty)
                {
                    MessageBox.Show("For the action" + PossibleActions.SelectedItem.ToString() + ", Parameter 2 must be filled out.");
                }
                else
                {
                    CreateObjectiveAction();
                }
            }
            else if ((PossibleActions.SelectedItem.ToString() == "MoveTo") ||
                (PossibleActions.SelectedItem.ToString() == "GiveUser") ||
                (PossibleActions.SelectedItem.ToString() == "PlaySound") ||
                (PossibleActions.SelectedItem.ToString() == "ShowMessage") ||
                (PossibleActions.SelectedItem.ToString() == "ChangeObjectiveToTrue") ||
                (PossibleActions.SelectedItem.ToString() == "ChangeObjectiveToFalse"))
            {
                if (Parameter1.Text == string.Empty)
                {
                    MessageBox.Show("For the action" + PossibleActions.SelectedItem.ToString() + ", Parameter 1 must be filled out.");
                }
                else if (Parameter2.Text != string.Empty)
                {
                    MessageBox.Show("For the action" + PossibleActions.SelectedItem.ToString() + ", Parameter 2 must not be filled out.");
                }
                else
                {
                    CreateObjectiveAction();
                }
            }
            else if ((PossibleActions.SelectedItem.ToString() == "WinGame") || (PossibleActions.SelectedItem.ToString() == "Die"))
            {
                if (Parameter1.Text != string.Empty)
                {
                    MessageBox.Show("For the action" + PossibleActions.SelectedItem.ToString() + ", Parameter 1 must not be filled out.");
                }
                else if (Parameter2.Text != string.Empty)
                {
                    MessageBox.Show("For the action" + PossibleActions.SelectedItem.ToString() + ", Parameter 2 must not be filled out.");
                }
                else
                {
                    CreateObjectiveAction();
                }
            }
        }

        /// <summary>
        /// Splits a stored action back into name and parameters. For example,
        /// "CounterAdjust;Score;+5" gives three fields, and "ShowMessage;Hi; there" gives
        /// "ShowMessage" and "Hi; there".
        /// </summary>
        public void LoadTheOldAction()
        {
            string passedAction = actionsTosendBack;
            string[] actionStuff;
            int i;


            // Fields are split on ';'. A ShowMessage has one parameter, its text, which may itself
            // hold ';', so it is split into two fields only.
            if (passedAction.StartsWith("ShowMessage;")) actionStuff = passedAction.Split(new char[] { ';' }, 2);
            else actionStuff = passedAction.Split(';');

            // i ends at the index of the matching list item; with no match it ends equal to
            // Items.Count.
            for (i = 0; i < PossibleActions.Items.Count; i++)
            {
                if (PossibleActions.Items[i].ToString() == actionStuff[0])
                {
                    break;
                }
            }
            // Must come before the parameter assignments below, since a selection change clears
            // both parameter boxes.
            PossibleActions.SelectedIndex = i;
            SelectedAction.Text = actionStuff[0];
            // A name with no parameters, such as "WinGame", leaves both boxes empty.
            if (actionStuff.Length > 1) Parameter1.Text = actionStuff[1];
            // Only a three-field split fills Parameter2; a string with more fields sets the first
            // parameter alone.
            if (actionStuff.Length == 3) Parameter2.Text = actionStuff[2];

        }

        /// <summary>
        /// Empty parameters are skipped rather than written as empty fields, so "WinGame" stays
        /// bare and "MoveTo;Hall" gets one separator. Done's checks keep a second parameter from
        /// being joined without a first.
        /// </summary>
        public void CreateObjectiveAction()
        {
            actionsTosendBack = SelectedAction.Text;
            if (Parameter1.Text != string.Empty) actionsTosendBack += ";" + Parameter1.Text;
            if (Parameter2.Text != string.Empty) actionsTosendBack += ";" + Parameter2.Text;
            // The caller picks up the joined string through ActionsToSendBack after this close.
            this.Close();
        }

        /// <summary>
        /// Exit button: the result is emptied before closing, so the caller sees an empty string
        /// even when an existing action was being edited.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Empties the result through the property, which writes to actionsTosendBack.
            ActionsToSendBack = string.Empty;
            this.Close();
        }

        /// <summary>
        /// Read by the caller after the form closes; empty means nothing was saved.
        /// </summary>
        public string ActionsToSendBack
        {
            get
            {
                return actionsTosendBack;
            }
            set
            {
                actionsTosendBack = value;
            }
        }

    }
}
