/*
 * Shows a fixed-size dialog whose text box switches between a built-in about message and the
 * rich-text help file FAQ.rtf, read from the working directory. The constructor picks the first
 * content shown. bShowFAQButton tracks which content the toggle button loads next, and LoadFAQ
 * clears it when loading succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace AlbumArtFinder
{
    public class AboutBox : System.Windows.Forms.Form {
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.RichTextBox richTextBoxAbout;
		private System.Windows.Forms.Button buttonShowFAQ;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// True when the next toggle click should load the help file, false while the help is
		/// showing.
		/// </summary>
		private bool bShowFAQButton = true;
		
		public AboutBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Opens on the help file once bx.dat exists, falling back to the about text
			// if the file cannot be read.
			if (Form1.DoesBxFileExist())
			{
				if (!LoadFAQ()) this.LoadAboutText();
			} else LoadAboutText();
		}
		private void LoadAboutText()
		{
			Version Vers = new Version(Application.ProductVersion);
			// All four parts are printed, so a product version of 1.2 would show as 1.2.-1.-1.
			string sVers = Vers.Major.ToString() + "." + Vers.Minor.ToString() + "." + Vers.Build.ToString() + "." + Vers.Revision.ToString() ;
			
			this.richTextBoxAbout.Text="iTunes AlbumArtFinder\nVersion " + sVers + "\n\n";
			this.richTextBoxAbout.Text+="By Alex Sample\n\n";
			this.richTextBoxAbout.Text+="If this program works and you find it useful, please consider ";
			this.richTextBoxAbout.Text+="making a payment in any amount ";
			this.richTextBoxAbout.Text+="you think appropriate.\nUse http://www.paypal.com and send your payment to:\ndonations@author.example\n\n";
			this.richTextBoxAbout.Text+="This message pops up once (and only once) automatically, after a bit of usage.\n\n";
			this.richTextBoxAbout.Text+="Click on the '?' button in the main window\nto see this message again.";
			// Without the help file the toggle has nothing to switch to, so it is hidden, and
			// nothing here shows it again.
			if (!File.Exists("FAQ.rtf")) this.buttonShowFAQ.Visible = false;
			this.buttonShowFAQ.Text="Show Help";
			this.Text = "About AlbumArtFinder";
		}
		/// <summary>
		/// Returns false when the file is missing or any exception is thrown while reading it, so
		/// callers fall back to the about text.
		/// </summary>
		private bool LoadFAQ()
		{
			try
			{
				if (File.Exists("FAQ.rtf"))
				{
					StreamReader sr = new StreamReader("FAQ.rtf");
					this.richTextBoxAbout.LoadFile(sr.BaseStream, RichTextBoxStreamType.RichText);
					sr.Close();
					this.buttonShowFAQ.Text="Show About";
					this.Text="AlbumArtFinder FAQ";
					this.bShowFAQButton = false;
					return true;
				}
				else
				{
					return false;
				}
			}
			catch 
			{
				return false;
			}

		}

		private void buttonShowFAQ_Click(object sender, System.EventArgs e)
		{
			if (this.bShowFAQButton)
			{
				// The flag is cleared before the attempt and restored on failure, so a later click
				// tries the help file again.
				this.bShowFAQButton = false;
				if (!LoadFAQ())
				{
					this.bShowFAQButton = true;
					this.LoadAboutText();
				}
			} else {
				this.bShowFAQButton = true;
				LoadAboutText();
			}
		}

		#region Windows Form Designer generated code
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


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new System.Windows.Forms.Button();
			this.richTextBoxAbout = new System.Windows.Forms.RichTextBox();
			this.buttonShowFAQ = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(200, 328);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "&OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// richTextBoxAbout
			// 
			this.richTextBoxAbout.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.richTextBoxAbout.Location = new System.Drawing.Point(8, 8);
			this.richTextBoxAbout.Name = "richTextBoxAbout";
			this.richTextBoxAbout.Size = new System.Drawing.Size(272, 304);
			this.richTextBoxAbout.TabIndex = 2;
			this.richTextBoxAbout.Text = "";
			// 
			// buttonShowFAQ
			// 
			this.buttonShowFAQ.Location = new System.Drawing.Point(104, 328);
			this.buttonShowFAQ.Name = "buttonShowFAQ";
			this.buttonShowFAQ.Size = new System.Drawing.Size(80, 24);
			this.buttonShowFAQ.TabIndex = 0;
			this.buttonShowFAQ.Text = "Show &Help";
			this.buttonShowFAQ.Click += new System.EventHandler(this.buttonShowFAQ_Click);
			// 
			// AboutBox
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 366);
			this.ControlBox = false;
			this.Controls.Add(this.richTextBoxAbout);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonShowFAQ);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(300, 500);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "AboutBox";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "About AlbumArtFinder";
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The control box is removed, so this button, also triggered by Enter as the accept
			// button, is the dialog's way to close.
			this.Close();
		}
    }
}
