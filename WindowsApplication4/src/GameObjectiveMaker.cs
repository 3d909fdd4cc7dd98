/*
 * A Windows Forms dialog that builds and edits a list of named objectives, each with a true/false
 * initial value, held in ObjectivesToSendBack. Each add copies the items into an array one longer,
 * and each delete copies the rest into one shorter. Double-clicking an entry loads it into the
 * name box and radio buttons and sets isThisAnUpdate and position, so the next Create click
 * overwrites that entry instead of adding one. After each change LoadCreatedObjectives redraws the
 * list as "Name.True" or "Name.False", and the handlers split those strings at the last '.'.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication4
{
	public class GameObjectiveMaker : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button DoneButton;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button CreateObjective;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton TrueRadioButton;
		private System.Windows.Forms.RadioButton FalseRadioButton;
		private System.Windows.Forms.ListBox CreatedObjectives;
		private System.Windows.Forms.TextBox ObjectiveName;
		private System.Windows.Forms.Button DeleteCurrentlySelected;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Starts as an empty array so the add, search and redraw loops work with no objectives;
		/// adds and deletes replace it with a new array, while edits change the existing objects in
		/// place.
		/// </summary>
		public GameObjective[] ObjectivesToSendBack = new GameObjective[0];
		private GameInstance theGameInstance;
		public Form1 AParentForm;
		/// <summary>
		/// True from a double-click on an entry until the next successful Create click.
		/// </summary>
		public bool isThisAnUpdate = false;
		/// <summary>
		/// Index into ObjectivesToSendBack of the entry being edited; it matches the list box index
		/// because the list is filled in array order.
		/// </summary>
		public int position = 0;

		public GameObjectiveMaker(GameInstance passedInGameInstance, GameObjective[] passedInGameObjective)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The caller's array is stored as is, so edits made through this reference change the
			// caller's objects.
			ObjectivesToSendBack = passedInGameObjective;
			theGameInstance = passedInGameInstance;
			LoadCreatedObjectives();
		}

		/// <summary>
		/// ObjectivesToSendBack stays empty here, so the list starts blank.
		/// </summary>
		public GameObjectiveMaker(GameInstance passedInGameInstance)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			theGameInstance = passedInGameInstance;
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

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GameObjectiveMaker));
			this.ObjectiveName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.DoneButton = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.CreatedObjectives = new System.Windows.Forms.ListBox();
			this.CreateObjective = new System.Windows.Forms.Button();
			this.TrueRadioButton = new System.Windows.Forms.RadioButton();
			this.FalseRadioButton = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.DeleteCurrentlySelected = new System.Windows.Forms.Button();
			this.groupBox4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ObjectiveName
			// 
			this.ObjectiveName.Location = new System.Drawing.Point(8, 32);
			this.ObjectiveName.Name = "ObjectiveName";
			this.ObjectiveName.Size = new System.Drawing.Size(224, 20);
			this.ObjectiveName.TabIndex = 0;
			this.ObjectiveName.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Objective Name:";
			// 
			// DoneButton
			// 
			this.DoneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.DoneButton.Location = new System.Drawing.Point(264, 384);
			this.DoneButton.Name = "DoneButton";
			this.DoneButton.Size = new System.Drawing.Size(136, 24);
			this.DoneButton.TabIndex = 9;
			this.DoneButton.Text = "Done";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.DeleteCurrentlySelected);
			this.groupBox4.Controls.Add(this.CreatedObjectives);
			this.groupBox4.Location = new System.Drawing.Point(8, 64);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(392, 312);
			this.groupBox4.TabIndex = 17;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Created Objectives";
			// 
			// CreatedObjectives
			// 
			this.CreatedObjectives.Location = new System.Drawing.Point(8, 16);
			this.CreatedObjectives.Name = "CreatedObjectives";
			this.CreatedObjectives.Size = new System.Drawing.Size(376, 251);
			this.CreatedObjectives.TabIndex = 0;
			this.CreatedObjectives.DoubleClick += new System.EventHandler(this.CreatedObjectives_DoubleClick);
			// 
			// CreateObjective
			// 
			this.CreateObjective.Location = new System.Drawing.Point(8, 384);
			this.CreateObjective.Name = "CreateObjective";
			this.CreateObjective.Size = new System.Drawing.Size(104, 24);
			this.CreateObjective.TabIndex = 20;
			this.CreateObjective.Text = "Create Objective";
			this.CreateObjective.Click += new System.EventHandler(this.CreateObjective_Click);
			// 
			// TrueRadioButton
			// 
			this.TrueRadioButton.Location = new System.Drawing.Point(8, 16);
			this.TrueRadioButton.Name = "TrueRadioButton";
			this.TrueRadioButton.Size = new System.Drawing.Size(56, 24);
			this.TrueRadioButton.TabIndex = 21;
			this.TrueRadioButton.Text = "True";
			// 
			// FalseRadioButton
			// 
			this.FalseRadioButton.Checked = true;
			this.FalseRadioButton.Location = new System.Drawing.Point(72, 16);
			this.FalseRadioButton.Name = "FalseRadioButton";
			this.FalseRadioButton.Size = new System.Drawing.Size(64, 24);
			this.FalseRadioButton.TabIndex = 22;
			this.FalseRadioButton.TabStop = true;
			this.FalseRadioButton.Text = "False";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.TrueRadioButton);
			this.groupBox2.Controls.Add(this.FalseRadioButton);
			this.groupBox2.Location = new System.Drawing.Point(248, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(144, 48);
			this.groupBox2.TabIndex = 23;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Initial Value";
			// 
			// DeleteCurrentlySelected
			// 
			this.DeleteCurrentlySelected.Location = new System.Drawing.Point(8, 280);
			this.DeleteCurrentlySelected.Name = "DeleteCurrentlySelected";
			this.DeleteCurrentlySelected.Size = new System.Drawing.Size(200, 23);
			this.DeleteCurrentlySelected.TabIndex = 1;
			this.DeleteCurrentlySelected.Text = "Delete Currently Selected Objective";
			this.DeleteCurrentlySelected.Click += new System.EventHandler(this.DeleteCurrentlySelected_Click);
			// 
			// GameObjectiveMaker
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(408, 414);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.CreateObjective);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.DoneButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ObjectiveName);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GameObjectiveMaker";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Game Objective Maker";
			this.groupBox4.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		private void CreateObjective_Click(object sender, System.EventArgs e)
		{
			// Only a fully empty name is refused; a name of spaces passes.
			if (ObjectiveName.Text == string.Empty)
				MessageBox.Show("You must specify a Objective");
			else if (isThisAnUpdate == false)
			{
				if (CheckIfNameAlreadyUsed(ObjectiveName.Text))
					MessageBox.Show("The Name has already been taken.");
				else
				{
					// For example, with 3 objectives the new array has 4 slots, and the new
					// objective goes into index 3.
					GameObjective[] newObjectivesToSendBack = new GameObjective[ObjectivesToSendBack.Length + 1];
					ObjectivesToSendBack.CopyTo(newObjectivesToSendBack, 0);

					newObjectivesToSendBack[ObjectivesToSendBack.Length] = new GameObjective();
					newObjectivesToSendBack[ObjectivesToSendBack.Length].GameObjectiveName = ObjectiveName.Text;
					newObjectivesToSendBack[ObjectivesToSendBack.Length].BoolValue = TrueRadioButton.Checked;
					ObjectivesToSendBack = newObjectivesToSendBack;

					// Resets the inputs to the same defaults the designer sets.
					ObjectiveName.Text = string.Empty;
					FalseRadioButton.Checked = true;
					this.LoadCreatedObjectives();
				}
			}
			else
			{
				// While editing, a taken name is allowed only if it is the edited entry's own
				// name, so changing just the value of "Key.True" to false still works.
				if (CheckIfNameAlreadyUsed(ObjectiveName.Text))
				{
					string ObjectiveCheck = CreatedObjectives.Items[position].ToString();
					string parsedName = ObjectiveCheck.Substring(0, ObjectiveCheck.LastIndexOf('.'));
					// Compared case-insensitively, so renaming "Key" to "KEY" is allowed.
					if (parsedName.ToLower() != ObjectiveName.Text.ToLower())
					{
						MessageBox.Show("The Name has already been taken.");
						return;
					}
				}
				isThisAnUpdate = false;
				ObjectivesToSendBack[position].GameObjectiveName = ObjectiveName.Text;
				ObjectivesToSendBack[position].BoolValue = TrueRadioButton.Checked;
				ObjectiveName.Text = string.Empty;
				FalseRadioButton.Checked = true;
				LoadCreatedObjectives();
			}
		}

		/// <summary>
		/// Case-insensitive linear scan that stops at the first match; an empty array gives false.
		/// </summary>
		public bool CheckIfNameAlreadyUsed(string name)
		{
			bool returnResult = false;
			foreach(GameObjective objective in ObjectivesToSendBack)
			{
				if (objective.GameObjectiveName.ToLower() == name.ToLower())
				{
					returnResult = true;
					break;
				}
			}
			return returnResult;
		}

		public void LoadCreatedObjectives()
		{
			CreatedObjectives.Items.Clear();
			foreach(GameObjective newItem in ObjectivesToSendBack)
			{
				// Shown as "Name.True" or "Name.False"; the other handlers split at the last '.',
				// so a name may hold a '.' of its own.
				string itemToAdd = newItem.GameObjectiveName + '.' + newItem.BoolValue.ToString();
				CreatedObjectives.Items.Add(itemToAdd);
			}
			// Clearing the items drops the selection, so the first entry is selected again to give
			// Delete a target.
			if (ObjectivesToSendBack.Length != 0)
				CreatedObjectives.SelectedIndex = 0;
		}
		
		private void CreatedObjectives_DoubleClick(object sender, System.EventArgs e)
		{
			if (CreatedObjectives.SelectedItem == null)
				return;
			isThisAnUpdate = true;
			string temp = CreatedObjectives.SelectedItem.ToString();
			// Splitting at the last '.' turns "A.B.True" into "A.B" and "True".
			string[] parsedString = new string[] { temp.Substring(0, temp.LastIndexOf('.')), temp.Substring(temp.LastIndexOf('.') + 1) };

			int index;
			// Case-sensitive exact match that takes the first entry with that name.
			for(index = 0; index < ObjectivesToSendBack.Length; index++)
				if (ObjectivesToSendBack[index].GameObjectiveName == parsedString[0])
					break;
			position = index;
			
			ObjectiveName.Text = parsedString[0];
			if (parsedString[1] == "True")
				TrueRadioButton.Checked = true;
			else
				FalseRadioButton.Checked = true;
		}

		private void DeleteCurrentlySelected_Click(object sender, System.EventArgs e)
		{
			if (ObjectivesToSendBack.Length != 0)
			{
				// Stops the entry open for editing from being deleted, checked by comparing the
				// selected entry's name with the name at position.
				if (isThisAnUpdate)
				{
					string selectedItem = CreatedObjectives.SelectedItem.ToString();
					string objectiveWeAreUpdating = selectedItem.Substring(0, selectedItem.LastIndexOf('.'));
					if (objectiveWeAreUpdating == ObjectivesToSendBack[position].GameObjectiveName)
					{
						MessageBox.Show("You cannot remove an objective you are currently working on.");
						return;
					}
				}

				string message = "Are you sure that you would like to remove this Game Objective?";
				string caption = "Remove A Game Objective";
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				DialogResult result;
			
				// Displays the MessageBox.
				result = MessageBox.Show(this, message, caption, buttons, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				if (result == DialogResult.Yes)
				{
					// Finds the selected entry's array index by rebuilding each entry's display
					// text and comparing it with the selected item.
					int selectedItemIndex = 0;
					for(int x = 0; x < ObjectivesToSendBack.Length; x++)
						if (ObjectivesToSendBack[x].GameObjectiveName + '.' + ObjectivesToSendBack[x].BoolValue.ToString() == CreatedObjectives.SelectedItem.ToString())
						{
							selectedItemIndex = x;
							break;
						}

					// For example, deleting index 1 from 4 objectives copies index 0, then indexes
					// 2 and 3 into slots 1 and 2.
					GameObjective[] newObjectivesToSendBack = new GameObjective[ObjectivesToSendBack.Length - 1];
					
					for(int x = 0; x < selectedItemIndex; x++)
						newObjectivesToSendBack[x] = ObjectivesToSendBack[x];
					for(int x = selectedItemIndex + 1; x < ObjectivesToSendBack.Length; x++)
						newObjectivesToSendBack[x - 1] = ObjectivesToSendBack[x];

					ObjectivesToSendBack = newObjectivesToSendBack;
					// The objective open for editing moves down one slot when one before it goes.
					if (isThisAnUpdate && selectedItemIndex < position)
						position--;
					LoadCreatedObjectives();
				}
			}
		}
	}
}
