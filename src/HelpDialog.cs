using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// About dialog. Its Load replaces the designer texts with the settings' title and version, plus
/// either contact lines or, in beta, the data folder.
/// </summary>
public sealed class HelpDialog:System.Windows.Forms.Form {
	private System.Windows.Forms.Button OkButton;
	private System.Windows.Forms.Label mainText1;
	private System.Windows.Forms.Label contactEmailText;
	private System.Windows.Forms.Label mainText2;
	private System.Windows.Forms.Label aboutText;
	private System.ComponentModel.Container components = null;
	private PictureBox mainPicture;
	private Label mainText;
	private Label mainTitle;
	private PasswordManager passManager;
	
	public HelpDialog(PasswordManager passManager) {
		InitializeComponent();
		this.passManager = passManager;
	}

	protected override void Dispose(bool disposing) {
		if (disposing)
			if (this.components != null)
				this.components.Dispose();
		
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpDialog));
		this.mainText1 = new System.Windows.Forms.Label();
		this.OkButton = new System.Windows.Forms.Button();
		this.mainText2 = new System.Windows.Forms.Label();
		this.contactEmailText = new System.Windows.Forms.Label();
		this.aboutText = new System.Windows.Forms.Label();
		this.mainPicture = new System.Windows.Forms.PictureBox();
		this.mainText = new System.Windows.Forms.Label();
		this.mainTitle = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.mainPicture)).BeginInit();
		this.SuspendLayout();
		//
		// mainText1
		//
		this.mainText1.Location = new System.Drawing.Point(8, 80);
		this.mainText1.Name = "mainText1";
		this.mainText1.Size = new System.Drawing.Size(280, 16);
		this.mainText1.TabIndex = 11;
		this.mainText1.Text = "programming by Jordan Sample, (c) 2003, 2005";
		//
		// OkButton
		//
		this.OkButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.OkButton.Location = new System.Drawing.Point(213, 165);
		this.OkButton.Name = "OkButton";
		this.OkButton.Size = new System.Drawing.Size(75, 23);
		this.OkButton.TabIndex = 0;
		this.OkButton.Text = "OK";
		this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
		//
		// contactEmailText
		//
		this.contactEmailText.Location = new System.Drawing.Point(8, 104);
		this.contactEmailText.Name = "contactEmailText";
		this.contactEmailText.Size = new System.Drawing.Size(280, 16);
		this.contactEmailText.TabIndex = 19;
		this.contactEmailText.Text = "Email: casey@mail.example";
		//
		// mainText2
		//
		this.mainText2.Location = new System.Drawing.Point(8, 128);
		this.mainText2.Name = "mainText2";
		this.mainText2.Size = new System.Drawing.Size(280, 32);
		this.mainText2.TabIndex = 20;
		this.mainText2.Text = "This version of Password Manager Deluxe have been modified by Casey Placeholder into" +
			" handy solution password manager for all platform using mono based C# language.";
		//
		// aboutText
		//
		this.aboutText.BackColor = System.Drawing.Color.White;
		this.aboutText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.aboutText.ForeColor = System.Drawing.Color.Blue;
		this.aboutText.Location = new System.Drawing.Point(72, 16);
		this.aboutText.Name = "aboutText";
		this.aboutText.Size = new System.Drawing.Size(214, 23);
		this.aboutText.TabIndex = 47;
		this.aboutText.Text = "About Password Manager Deluxe";
		//
		// mainPicture
		//
		this.mainPicture.BackColor = System.Drawing.Color.White;
		this.mainPicture.Image = ((System.Drawing.Image)(ImageResources.AboutBannerImage()));
		this.mainPicture.Location = new System.Drawing.Point(16, 16);
		this.mainPicture.Name = "mainPicture";
		this.mainPicture.Size = new System.Drawing.Size(48, 48);
		this.mainPicture.TabIndex = 48;
		this.mainPicture.TabStop = false;
		//
		// mainText
		//
		this.mainText.BackColor = System.Drawing.Color.White;
		this.mainText.Location = new System.Drawing.Point(72, 39);
		this.mainText.Name = "mainText";
		this.mainText.Size = new System.Drawing.Size(214, 28);
		this.mainText.TabIndex = 46;
		this.mainText.Text = "Password Manager Deluxe is a secure password manager for storing and managing sen" +
			"sitive passwords. The source code has been modded for working on GNU/Linux and M" +
			"S Windows.";
		//
		// mainTitle
		//
		this.mainTitle.BackColor = System.Drawing.Color.White;
		this.mainTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.mainTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.mainTitle.Location = new System.Drawing.Point(-8, 0);
		this.mainTitle.Name = "mainTitle";
		this.mainTitle.Size = new System.Drawing.Size(309, 72);
		this.mainTitle.TabIndex = 45;
		//
		// Credits
		//
		this.AcceptButton = this.OkButton;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.OkButton;
		this.ClientSize = new System.Drawing.Size(298, 200);
		this.Controls.Add(this.mainPicture);
		this.Controls.Add(this.aboutText);
		this.Controls.Add(this.mainText);
		this.Controls.Add(this.mainTitle);
		this.Controls.Add(this.mainText2);
		this.Controls.Add(this.contactEmailText);
		this.Controls.Add(this.OkButton);
		this.Controls.Add(this.mainText1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Credits";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "About Password Manager Deluxe";
		this.Load += new System.EventHandler(this.Credits_Load);
		((System.ComponentModel.ISupportInitialize)(this.mainPicture)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion
	
	private void Credits_Load(object sender, System.EventArgs e) {
		/* Check to see if the form should always be on top. */
		if (passManager.GetCoreSettings().GetAlwaysOnTop())
			TopMost = true;
		else
			TopMost = false;
		/* These are all the credits. */
		aboutText.Text = passManager.GetCoreSettings().GetApplicationTitle();
		mainText.Text = "Version " + passManager.GetCoreSettings().GetApplicationVersion();
		
		// Beta builds show the application data folder in place of the contact lines.
		if (passManager.UsingBeta()) {
			contactEmailText.Text = "TECHNICAL DETAILS:";
			mainText2.Text = "Application Data Folder: " + passManager.GetCoreSettings().GetApplicationDataFolder();
		} else {
			contactEmailText.Text = "Email: casey@mail.example";
			mainText2.Text = "This version of Password Manager Deluxe have been modified by Casey Placeholder into" +
				" handy solution password manager for all platform using mono based C# language.";
		}
	}
	
	/// <summary>
	/// The designer gives OkButton DialogResult.Cancel; this handler runs after that and sets OK.
	/// </summary>
	private void OkButton_Click(object sender, System.EventArgs e) {
		DialogResult = DialogResult.OK;
		Close();
	}
}
