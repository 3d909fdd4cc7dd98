/*
 * Asks the user for one piece of text in a fixed-size dialog, can require that text to parse as an
 * int, and leaves the answer in textToSendBack. The constructor seeds that field with a default.
 * Accept overwrites it only after the input passes validation, and Cancel closes without touching
 * it. The caller therefore reads the field after the window has closed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// Summary description for MessageWindow.
	/// </summary>
	public class MessageWindow : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RichTextBox Message;
		private System.Windows.Forms.Button TheAcceptButton;
		private System.Windows.Forms.Button TheCancelButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public string textToSendBack;
		public AddAction AParentForm;
		private bool isThisAnIntValue;


		public MessageWindow(string passedInText, bool passedInIsThisAnIntValue)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The passed-in text is not shown in the box; it is only the value left in
			// textToSendBack if the user cancels.
			textToSendBack = passedInText;

			isThisAnIntValue = passedInIsThisAnIntValue;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageWindow));
			this.Message = new System.Windows.Forms.RichTextBox();
			this.TheAcceptButton = new System.Windows.Forms.Button();
			this.TheCancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Message
			// 
			this.Message.Location = new System.Drawing.Point(8, 8);
			this.Message.Name = "Message";
			this.Message.Size = new System.Drawing.Size(272, 224);
			this.Message.TabIndex = 0;
			this.Message.Text = "";
			// 
			// TheAcceptButton
			// 
			this.TheAcceptButton.Location = new System.Drawing.Point(8, 240);
			this.TheAcceptButton.Name = "TheAcceptButton";
			this.TheAcceptButton.Size = new System.Drawing.Size(88, 23);
			this.TheAcceptButton.TabIndex = 1;
			this.TheAcceptButton.Text = "Accept";
			this.TheAcceptButton.Click += new System.EventHandler(this.TheAcceptButton_Click);
			// 
			// TheCancelButton
			// 
			this.TheCancelButton.Location = new System.Drawing.Point(192, 240);
			this.TheCancelButton.Name = "TheCancelButton";
			this.TheCancelButton.Size = new System.Drawing.Size(88, 23);
			this.TheCancelButton.TabIndex = 2;
			this.TheCancelButton.Text = "Cancel";
			this.TheCancelButton.Click += new System.EventHandler(this.TheCancelButton_Click);
			// 
			// MessageWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(288, 270);
			this.ControlBox = false;
			this.Controls.Add(this.TheCancelButton);
			this.Controls.Add(this.TheAcceptButton);
			this.Controls.Add(this.Message);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(296, 304);
			this.MinimumSize = new System.Drawing.Size(296, 304);
			this.Name = "MessageWindow";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Message Window";
			this.ResumeLayout(false);

		}
		#endregion

		private void TheAcceptButton_Click(object sender, System.EventArgs e)
		{
			// Empty input is refused in both modes, and the window stays open for another try.
			if(Message.Text == string.Empty)
			{
				MessageBox.Show("You need to enter some text.");
			}
			else
			{
				if(isThisAnIntValue == true)
				{
					bool checkForInt;
					checkForInt = true;
				
					try{ // since you can't predict what user input will be, test for an int value
						// int.Parse throws for input such as "12a" or an out-of-range
						// "3000000000", and the catch turns that into checkForInt = false. The
						// parsed number is discarded; the raw text is what gets sent back.
						int.Parse(Message.Text);

					}catch{ // if the text is not an int, the program will throw an exception.
						checkForInt = false;
					}

					if(checkForInt == false)
					{
						MessageBox.Show("This is not an integer value.");
					}
					else
					{
						this.textToSendBack = Message.Text;
						this.Close();
					}
				}
				else
				{
					this.textToSendBack = Message.Text;
					this.Close();
				}
			}
		}

		private void TheCancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
