using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// Lets the designer type the game's credits.
	/// </summary>
	public class Credits : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RichTextBox CreditsText;
		private System.Windows.Forms.Button TheAcceptButton;
		private System.Windows.Forms.Button TheCancelButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1 AParentForm;
		/// <summary>
		/// The text passed in, until Accept takes the typed text.
		/// </summary>
		public string creditsToPassBack;

		public Credits(string text)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			creditsToPassBack = text;
			CreditsText.Text = text;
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
			this.CreditsText = new System.Windows.Forms.RichTextBox();
			this.TheAcceptButton = new System.Windows.Forms.Button();
			this.TheCancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// CreditsText
			// 
			this.CreditsText.Location = new System.Drawing.Point(8, 8);
			this.CreditsText.Name = "CreditsText";
			this.CreditsText.Size = new System.Drawing.Size(336, 256);
			this.CreditsText.TabIndex = 0;
			this.CreditsText.Text = "";
			// 
			// TheAcceptButton
			// 
			this.TheAcceptButton.Location = new System.Drawing.Point(8, 272);
			this.TheAcceptButton.Name = "TheAcceptButton";
			this.TheAcceptButton.Size = new System.Drawing.Size(88, 23);
			this.TheAcceptButton.TabIndex = 1;
			this.TheAcceptButton.Text = "Accept";
			this.TheAcceptButton.Click += new System.EventHandler(this.TheAcceptButton_Click);
			// 
			// TheCancelButton
			// 
			this.TheCancelButton.Location = new System.Drawing.Point(256, 272);
			this.TheCancelButton.Name = "TheCancelButton";
			this.TheCancelButton.Size = new System.Drawing.Size(88, 23);
			this.TheCancelButton.TabIndex = 2;
			this.TheCancelButton.Text = "Cancel";
			this.TheCancelButton.Click += new System.EventHandler(this.TheCancelButton_Click);
			// 
			// Credits
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 304);
			this.Controls.Add(this.TheCancelButton);
			this.Controls.Add(this.TheAcceptButton);
			this.Controls.Add(this.CreditsText);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Credits";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Credits";
			this.ResumeLayout(false);

		}
		#endregion

		private void TheAcceptButton_Click(object sender, System.EventArgs e)
		{
			this.creditsToPassBack = CreditsText.Text;
			this.Close();
		}

		private void TheCancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
