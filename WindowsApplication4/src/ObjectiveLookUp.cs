/*
 * Lets the user pick one game objective by name from a list and keeps the chosen name for the
 * caller. The constructor stores the passed array and fills the list box from it at once, so each
 * entry's GameObjectiveName becomes one row. A double-click copies the selected row's text into
 * GameObjectiveToSendBack and closes the form, where the caller can read it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// Summary description for ObjectiveLookUp.
	/// </summary>
	public class ObjectiveLookUp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox ObjectivesListBox;
		private GameObjective[] allGameObjective;
		public MakeACharater AParentForm;
		private string gameObjectiveToSendBack;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ObjectiveLookUp(GameObjective[] passedInObjectives)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			allGameObjective = passedInObjectives;
			LoadTheObjectives();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ObjectiveLookUp));
			this.ObjectivesListBox = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// ObjectivesListBox
			// 
			this.ObjectivesListBox.Location = new System.Drawing.Point(8, 8);
			this.ObjectivesListBox.Name = "ObjectivesListBox";
			this.ObjectivesListBox.Size = new System.Drawing.Size(168, 251);
			this.ObjectivesListBox.TabIndex = 0;
			this.ObjectivesListBox.DoubleClick += new System.EventHandler(this.ObjectivesListBox_DoubleClick);
			// 
			// ObjectiveLookUp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(184, 266);
			this.Controls.Add(this.ObjectivesListBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ObjectiveLookUp";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Objective";
			this.ResumeLayout(false);

		}
		#endregion

		public void LoadTheObjectives()
		{
			foreach(GameObjective gameObjective in allGameObjective)
			{
				// Names are added in array order, so a row's index matches its position in the
				// array.
				this.ObjectivesListBox.Items.Add(gameObjective.GameObjectiveName);
			}
		}

		private void ObjectivesListBox_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// With nothing selected, SelectedItem is null and ToString throws. The empty catch
				// ignores that, and the form stays open with the stored name unchanged.
				GameObjectiveToSendBack = ObjectivesListBox.SelectedItem.ToString();
				this.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Holds null until a double-click on an item sets it.
		/// </summary>
		public string GameObjectiveToSendBack
		{
			get
			{
				return this.gameObjectiveToSendBack;
			}
			set
			{
				this.gameObjectiveToSendBack = value;
			}
		}
	}
}
