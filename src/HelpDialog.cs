/*
 * Shows an about box whose layout and default texts are set in InitializeComponent, then partly
 * replaced on Load from the PasswordManager's core settings. In beta mode the contact and details
 * labels instead show a heading and the application data folder. OkButton is both the accept and
 * the cancel button, so Enter, Escape and a click all close the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class HelpDialog:System.Windows.Forms.Form {
	private System.Windows.Forms.Button OkButton;
	private System.Windows.Forms.Label creditsText;
	private System.Windows.Forms.Label contactEmailText;
	private System.Windows.Forms.Label detailsText;
	private System.Windows.Forms.Label mainTitle;
	private System.ComponentModel.Container components = null;
	private PictureBox mainPicture;
	private Label mainText;
	private Label mainPanel;
	private PasswordManager passManager;
	
	public HelpDialog(PasswordManager passManager) {
		// passManager is assigned after InitializeComponent, which is safe because nothing reads
		// it until Credits_Load runs.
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
		this.creditsText = new System.Windows.Forms.Label();
		this.OkButton = new System.Windows.Forms.Button();
		this.detailsText = new System.Windows.Forms.Label();
		this.contactEmailText = new System.Windows.Forms.Label();
		this.mainTitle = new System.Windows.Forms.Label();
		this.mainPicture = new System.Windows.Forms.PictureBox();
		this.mainText = new System.Windows.Forms.Label();
		this.mainPanel = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.mainPicture)).BeginInit();
		this.SuspendLayout();
		//
		// creditsText
		//
		this.creditsText.Location = new System.Drawing.Point(8, 80);
		this.creditsText.Name = "creditsText";
		this.creditsText.Size = new System.Drawing.Size(280, 16);
		this.creditsText.TabIndex = 11;
		this.creditsText.Text = "programming by Jordan Sample, (c) 2003, 2005";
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
		// detailsText
		//
		this.detailsText.Location = new System.Drawing.Point(8, 128);
		this.detailsText.Name = "detailsText";
		this.detailsText.Size = new System.Drawing.Size(280, 32);
		this.detailsText.TabIndex = 20;
		this.detailsText.Text = "This version of Password Manager Deluxe have been modified by Casey Placeholder into" +
			" handy solution password manager for all platform using mono based C# language.";
		//
		// mainTitle
		//
		this.mainTitle.BackColor = System.Drawing.Color.White;
		this.mainTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.mainTitle.ForeColor = System.Drawing.Color.Blue;
		this.mainTitle.Location = new System.Drawing.Point(72, 16);
		this.mainTitle.Name = "mainTitle";
		this.mainTitle.Size = new System.Drawing.Size(214, 23);
		this.mainTitle.TabIndex = 47;
		this.mainTitle.Text = "About Password Manager Deluxe";
		//
		// mainPicture
		//
		this.mainPicture.BackColor = System.Drawing.Color.White;
		this.mainPicture.Image = ImageResources.AboutBannerImage();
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
		// mainPanel
		//
		this.mainPanel.BackColor = System.Drawing.Color.White;
		this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.mainPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.mainPanel.Location = new System.Drawing.Point(-8, 0);
		this.mainPanel.Name = "mainPanel";
		this.mainPanel.Size = new System.Drawing.Size(309, 72);
		this.mainPanel.TabIndex = 45;
		//
		// Credits
		//
		this.AcceptButton = this.OkButton;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.OkButton;
		this.ClientSize = new System.Drawing.Size(298, 200);
		this.Controls.Add(this.mainPicture);
		this.Controls.Add(this.mainTitle);
		this.Controls.Add(this.mainText);
		this.Controls.Add(this.mainPanel);
		this.Controls.Add(this.detailsText);
		this.Controls.Add(this.contactEmailText);
		this.Controls.Add(this.OkButton);
		this.Controls.Add(this.creditsText);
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
		mainTitle.Text = passManager.GetCoreSettings().GetApplicationTitle();
		mainText.Text = "Version " + passManager.GetCoreSettings().GetApplicationVersion();
		
		// Beta mode reuses the contact label as a heading.
		if (passManager.UsingBeta()) {
			contactEmailText.Text = "TECHNICAL DETAILS:";
			detailsText.Text = "Application Data Folder: " + passManager.GetCoreSettings().GetApplicationDataFolder();
		} else {
			contactEmailText.Text = "Email: casey@mail.example";
			detailsText.Text = "This version of Password Manager Deluxe have been modified by Casey Placeholder into" +
				" handy solution password manager for all platform using mono based C# language.";
		}
	}
	
	/// <summary>
	/// A click overwrites the button's designer result of Cancel with OK. Escape alone leaves
	/// Cancel.
	/// </summary>
	private void OkButton_Click(object sender, System.EventArgs e) {
		DialogResult = DialogResult.OK;
		Close();
	}
}
