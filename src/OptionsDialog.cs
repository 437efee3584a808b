/*
 * Edits the password-generation settings held in the PasswordManager's core settings and produces
 * a password for the caller. Options_Load copies the settings into the controls, sets which
 * controls are enabled, and then starts one generation. Generation has two modes. In program mode,
 * characters are drawn at random from the selected character sets or from a custom key string. In
 * manual mode, an external program is launched and whatever text it leaves on the clipboard is
 * read back. OkButton_Click checks the manual-mode program path, writes every control back to the
 * settings, saves the settings file and exposes the password box text in Result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

public sealed class OptionsDialog:System.Windows.Forms.Form {
	private System.Windows.Forms.RadioButton ByManualRadioButton;
	private System.Windows.Forms.RadioButton ByProgramRadioButton;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Button GeneratePasswordButton;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.TextBox PasswordBox;
	/// <summary>
	/// This field hides Form.CancelButton, so InitializeComponent uses base.CancelButton to set the
	/// form's own property.
	/// </summary>
	private System.Windows.Forms.Button CancelButton;
	private System.Windows.Forms.Button OkButton;
	private System.Windows.Forms.CheckedListBox characterSetGroup;
	private System.Windows.Forms.Label characterSetLabel;
	private System.Windows.Forms.Label lengthLabel;
	/// <summary>
	/// The designer limits the length to 1..999, with a default of 10.
	/// </summary>
	private System.Windows.Forms.NumericUpDown lengthNUD;
	private System.Windows.Forms.TextBox charactersToUseTextBox;
	private System.Windows.Forms.GroupBox ByProgramGroup;
	private System.Windows.Forms.GroupBox ByManualGroup;
	private System.Windows.Forms.GroupBox GenerateNewPasswordGroup;
	
	/// <summary>
	/// The container is created here rather than left null, so the ToolTip made in ApplyToolTips is
	/// disposed along with the form.
	/// </summary>
	private System.ComponentModel.Container components = new System.ComponentModel.Container();
	private PasswordManager passManager;
	/// <summary>
	/// When checked, generation draws from charactersToUseTextBox instead of the character-set
	/// list, and the enable handlers switch between those two controls.
	/// </summary>
	private System.Windows.Forms.CheckBox exceptSimilarCheck;
	/// <summary>
	/// Holds the path to the external program used in manual mode. It is read-only and filled
	/// through LoadButton.
	/// </summary>
	private System.Windows.Forms.TextBox emailAddressTextBox;
	private System.Windows.Forms.Button CopyButton;
	private System.Windows.Forms.PictureBox mainPicture;
	private System.Windows.Forms.Label mainTitle;
	private System.Windows.Forms.Label mainText;
	private System.Windows.Forms.Label mainPanel;
	private System.Windows.Forms.Button LoadButton;
	private System.Windows.Forms.OpenFileDialog OpenFileDialogForLoad;
	private System.Windows.Forms.Label emailAddressLabel;
	/// <summary>
	/// Holds the command-line arguments passed to that program.
	/// </summary>
	private System.Windows.Forms.TextBox ServerNameTextBox;
	/// <summary>
	/// Stays empty unless OK is pressed. It then holds PasswordBox's text, which the user may have
	/// edited, so the caller should read it after the dialog closes.
	/// </summary>
	public string Result;

	public OptionsDialog(PasswordManager passManager) {
		InitializeComponent();
		Result = string.Empty;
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsDialog));
		this.ByProgramGroup = new System.Windows.Forms.GroupBox();
		this.charactersToUseTextBox = new System.Windows.Forms.TextBox();
		this.exceptSimilarCheck = new System.Windows.Forms.CheckBox();
		this.lengthNUD = new System.Windows.Forms.NumericUpDown();
		this.lengthLabel = new System.Windows.Forms.Label();
		this.characterSetLabel = new System.Windows.Forms.Label();
		this.characterSetGroup = new System.Windows.Forms.CheckedListBox();
		this.ByManualRadioButton = new System.Windows.Forms.RadioButton();
		this.ByProgramRadioButton = new System.Windows.Forms.RadioButton();
		this.ByManualGroup = new System.Windows.Forms.GroupBox();
		this.emailAddressLabel = new System.Windows.Forms.Label();
		this.emailAddressTextBox = new System.Windows.Forms.TextBox();
		this.LoadButton = new System.Windows.Forms.Button();
		this.label1 = new System.Windows.Forms.Label();
		this.ServerNameTextBox = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.GenerateNewPasswordGroup = new System.Windows.Forms.GroupBox();
		this.GeneratePasswordButton = new System.Windows.Forms.Button();
		this.CopyButton = new System.Windows.Forms.Button();
		this.PasswordBox = new System.Windows.Forms.TextBox();
		this.CancelButton = new System.Windows.Forms.Button();
		this.OkButton = new System.Windows.Forms.Button();
		this.mainTitle = new System.Windows.Forms.Label();
		this.mainText = new System.Windows.Forms.Label();
		this.mainPanel = new System.Windows.Forms.Label();
		this.mainPicture = new System.Windows.Forms.PictureBox();
		this.OpenFileDialogForLoad = new System.Windows.Forms.OpenFileDialog();
		this.ByProgramGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.lengthNUD)).BeginInit();
		this.ByManualGroup.SuspendLayout();
		this.GenerateNewPasswordGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.mainPicture)).BeginInit();
		this.SuspendLayout();
		//
		// ByProgramGroup
		//
		this.ByProgramGroup.Controls.Add(this.charactersToUseTextBox);
		this.ByProgramGroup.Controls.Add(this.exceptSimilarCheck);
		this.ByProgramGroup.Controls.Add(this.lengthNUD);
		this.ByProgramGroup.Controls.Add(this.lengthLabel);
		this.ByProgramGroup.Controls.Add(this.characterSetLabel);
		this.ByProgramGroup.Controls.Add(this.characterSetGroup);
		this.ByProgramGroup.Location = new System.Drawing.Point(8, 96);
		this.ByProgramGroup.Name = "ByProgramGroup";
		this.ByProgramGroup.Size = new System.Drawing.Size(208, 208);
		this.ByProgramGroup.TabIndex = 2;
		this.ByProgramGroup.TabStop = false;
		//
		// charactersToUseTextBox
		//
		this.charactersToUseTextBox.Location = new System.Drawing.Point(6, 156);
		this.charactersToUseTextBox.Name = "charactersToUseTextBox";
		this.charactersToUseTextBox.Size = new System.Drawing.Size(196, 20);
		this.charactersToUseTextBox.TabIndex = 5;
		//
		// exceptSimilarCheck
		//
		this.exceptSimilarCheck.Location = new System.Drawing.Point(6, 134);
		this.exceptSimilarCheck.Name = "exceptSimilarCheck";
		this.exceptSimilarCheck.Size = new System.Drawing.Size(192, 24);
		this.exceptSimilarCheck.TabIndex = 4;
		this.exceptSimilarCheck.Text = "Except Similar Characters";
		this.exceptSimilarCheck.CheckedChanged += new System.EventHandler(this.CustomKeysCheck_CheckedChanged);
		//
		// lengthNUD
		//
		this.lengthNUD.Location = new System.Drawing.Point(120, 182);
		this.lengthNUD.Maximum = new System.Decimal(new int[] {
			999,
			0,
			0,
			0});
		this.lengthNUD.Minimum = new System.Decimal(new int[] {
			1,
			0,
			0,
			0});
		this.lengthNUD.Name = "lengthNUD";
		this.lengthNUD.Size = new System.Drawing.Size(82, 20);
		this.lengthNUD.TabIndex = 6;
		this.lengthNUD.Value = new System.Decimal(new int[] {
			10,
			0,
			0,
			0});
		//
		// lengthLabel
		//
		this.lengthLabel.Location = new System.Drawing.Point(3, 179);
		this.lengthLabel.Name = "lengthLabel";
		this.lengthLabel.Size = new System.Drawing.Size(112, 24);
		this.lengthLabel.TabIndex = 11;
		this.lengthLabel.Text = "Password Length";
		this.lengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// characterSetLabel
		//
		this.characterSetLabel.Location = new System.Drawing.Point(3, 16);
		this.characterSetLabel.Name = "characterSetLabel";
		this.characterSetLabel.Size = new System.Drawing.Size(192, 16);
		this.characterSetLabel.TabIndex = 10;
		this.characterSetLabel.Text = "Character Sets to Use";
		//
		// characterSetGroup
		//
		this.characterSetGroup.Items.AddRange(new object[] {
			"Lowercase A-Z",
			"Uppercase A-Z",
			"Numbers 0-9",
			"Symbols !@#$%^&*()_-+={}[]|:;&\"<>,.?~"});
		this.characterSetGroup.Location = new System.Drawing.Point(6, 32);
		this.characterSetGroup.Name = "characterSetGroup";
		this.characterSetGroup.Size = new System.Drawing.Size(194, 94);
		this.characterSetGroup.TabIndex = 3;
		//
		// ByProgramRadioButton
		//
		this.ByProgramRadioButton.Location = new System.Drawing.Point(8, 75);
		this.ByProgramRadioButton.Name = "ByProgramRadioButton";
		this.ByProgramRadioButton.Size = new System.Drawing.Size(208, 24);
		this.ByProgramRadioButton.TabIndex = 0;
		this.ByProgramRadioButton.Text = "Generate Passwords by Program";
		this.ByProgramRadioButton.CheckedChanged += new System.EventHandler(this.ByProgramRadioButton_CheckedChanged);
		//
		// ByManualRadioButton
		//
		this.ByManualRadioButton.Location = new System.Drawing.Point(224, 75);
		this.ByManualRadioButton.Name = "ByManualRadioButton";
		this.ByManualRadioButton.Size = new System.Drawing.Size(208, 24);
		this.ByManualRadioButton.TabIndex = 1;
		this.ByManualRadioButton.Text = "Generate Passwords Manually";
		this.ByManualRadioButton.CheckedChanged += new System.EventHandler(this.ByManualRadioButton_CheckedChanged);
		//
		// ByManualGroup
		//
		this.ByManualGroup.Controls.Add(this.label1);
		this.ByManualGroup.Controls.Add(this.ServerNameTextBox);
		this.ByManualGroup.Controls.Add(this.LoadButton);
		this.ByManualGroup.Controls.Add(this.emailAddressLabel);
		this.ByManualGroup.Controls.Add(this.emailAddressTextBox);
		this.ByManualGroup.Controls.Add(this.label2);
		this.ByManualGroup.Location = new System.Drawing.Point(224, 96);
		this.ByManualGroup.Name = "ByManualGroup";
		this.ByManualGroup.Size = new System.Drawing.Size(208, 208);
		this.ByManualGroup.TabIndex = 7;
		this.ByManualGroup.TabStop = false;
		//
		// emailAddressLabel
		//
		this.emailAddressLabel.AutoSize = true;
		this.emailAddressLabel.Location = new System.Drawing.Point(5, 119);
		this.emailAddressLabel.Name = "emailAddressLabel";
		this.emailAddressLabel.Size = new System.Drawing.Size(82, 13);
		this.emailAddressLabel.TabIndex = 2;
		this.emailAddressLabel.Text = "Email Address";
		//
		// emailAddressTextBox
		//
		this.emailAddressTextBox.Location = new System.Drawing.Point(8, 138);
		this.emailAddressTextBox.Name = "emailAddressTextBox";
		this.emailAddressTextBox.ReadOnly = true;
		this.emailAddressTextBox.Size = new System.Drawing.Size(164, 20);
		this.emailAddressTextBox.TabIndex = 8;
		//
		// LoadButton
		//
		this.LoadButton.Image = ImageResources.LoadButtonImage();
		this.LoadButton.Location = new System.Drawing.Point(178, 136);
		this.LoadButton.Name = "LoadButton";
		this.LoadButton.Size = new System.Drawing.Size(24, 24);
		this.LoadButton.TabIndex = 9;
		this.LoadButton.UseVisualStyleBackColor = true;
		this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
		//
		// label1
		//
		this.label1.Location = new System.Drawing.Point(6, 164);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(195, 13);
		this.label1.TabIndex = 5;
		this.label1.Text = "Parameters Sent to Email Program at Startup";
		//
		// ServerNameTextBox
		//
		this.ServerNameTextBox.Location = new System.Drawing.Point(8, 182);
		this.ServerNameTextBox.Name = "ServerNameTextBox";
		this.ServerNameTextBox.Size = new System.Drawing.Size(194, 20);
		this.ServerNameTextBox.TabIndex = 10;
		//
		// label2
		//
		this.label2.Location = new System.Drawing.Point(8, 16);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(192, 93);
		this.label2.TabIndex = 0;
		this.label2.Text = resources.GetString("label2.Text");
		//
		// GenerateNewPasswordGroup
		//
		this.GenerateNewPasswordGroup.Controls.Add(this.CopyButton);
		this.GenerateNewPasswordGroup.Controls.Add(this.GeneratePasswordButton);
		this.GenerateNewPasswordGroup.Controls.Add(this.PasswordBox);
		this.GenerateNewPasswordGroup.Location = new System.Drawing.Point(8, 312);
		this.GenerateNewPasswordGroup.Name = "GenerateNewPasswordGroup";
		this.GenerateNewPasswordGroup.Size = new System.Drawing.Size(424, 48);
		this.GenerateNewPasswordGroup.TabIndex = 11;
		this.GenerateNewPasswordGroup.TabStop = false;
		this.GenerateNewPasswordGroup.Text = "Generate New Password";
		//
		// CopyButton
		//
		this.CopyButton.Image = ImageResources.CopyButtonImage();
		this.CopyButton.Location = new System.Drawing.Point(316, 15);
		this.CopyButton.Name = "CopyButton";
		this.CopyButton.Size = new System.Drawing.Size(24, 24);
		this.CopyButton.TabIndex = 13;
		this.CopyButton.UseVisualStyleBackColor = true;
		this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
		//
		// GeneratePasswordButton
		//
		this.GeneratePasswordButton.Location = new System.Drawing.Point(346, 16);
		this.GeneratePasswordButton.Name = "GeneratePasswordButton";
		this.GeneratePasswordButton.Size = new System.Drawing.Size(72, 23);
		this.GeneratePasswordButton.TabIndex = 14;
		this.GeneratePasswordButton.Text = "&Copy Text";
		this.GeneratePasswordButton.Click += new System.EventHandler(this.GeneratePasswordButton_Click);
		//
		// PasswordBox
		//
		this.PasswordBox.Location = new System.Drawing.Point(6, 17);
		this.PasswordBox.Name = "PasswordBox";
		this.PasswordBox.Size = new System.Drawing.Size(304, 20);
		this.PasswordBox.TabIndex = 12;
		//
		// CancelButton
		//
		this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.CancelButton.Location = new System.Drawing.Point(357, 368);
		this.CancelButton.Name = "CancelButton";
		this.CancelButton.Size = new System.Drawing.Size(75, 23);
		this.CancelButton.TabIndex = 16;
		this.CancelButton.Text = "Cancel";
		this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
		//
		// OkButton
		//
		this.OkButton.Location = new System.Drawing.Point(276, 368);
		this.OkButton.Name = "OkButton";
		this.OkButton.Size = new System.Drawing.Size(75, 23);
		this.OkButton.TabIndex = 15;
		this.OkButton.Text = "OK";
		this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
		//
		// mainTitle
		//
		this.mainTitle.BackColor = System.Drawing.Color.White;
		this.mainTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.mainTitle.ForeColor = System.Drawing.Color.Blue;
		this.mainTitle.Location = new System.Drawing.Point(72, 16);
		this.mainTitle.Name = "mainTitle";
		this.mainTitle.Size = new System.Drawing.Size(349, 23);
		this.mainTitle.TabIndex = 28;
		this.mainTitle.Text = "Credits";
		//
		// mainText
		//
		this.mainText.BackColor = System.Drawing.Color.White;
		this.mainText.Location = new System.Drawing.Point(72, 39);
		this.mainText.Name = "mainText";
		this.mainText.Size = new System.Drawing.Size(360, 28);
		this.mainText.TabIndex = 27;
		this.mainText.Text = "Welcome to the Password Manager Deluxe! This is a secure password manager for stor" +
			"ing and managing sensitive passwords. The options can be altered here.";
		//
		// mainPanel
		//
		this.mainPanel.BackColor = System.Drawing.Color.White;
		this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.mainPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.mainPanel.Location = new System.Drawing.Point(-8, 0);
		this.mainPanel.Name = "mainPanel";
		this.mainPanel.Size = new System.Drawing.Size(453, 72);
		this.mainPanel.TabIndex = 26;
		//
		// mainPicture
		//
		this.mainPicture.BackColor = System.Drawing.Color.White;
		this.mainPicture.Image = ImageResources.OptionsBannerImage();
		this.mainPicture.Location = new System.Drawing.Point(16, 16);
		this.mainPicture.Name = "mainPicture";
		this.mainPicture.Size = new System.Drawing.Size(48, 48);
		this.mainPicture.TabIndex = 29;
		this.mainPicture.TabStop = false;
		//
		// Options
		//
		this.AcceptButton = this.OkButton;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		base.CancelButton = this.CancelButton;
		this.ClientSize = new System.Drawing.Size(440, 398);
		this.Controls.Add(this.mainPicture);
		this.Controls.Add(this.mainTitle);
		this.Controls.Add(this.mainText);
		this.Controls.Add(this.mainPanel);
		this.Controls.Add(this.OkButton);
		this.Controls.Add(this.CancelButton);
		this.Controls.Add(this.GenerateNewPasswordGroup);
		this.Controls.Add(this.ByManualGroup);
		this.Controls.Add(this.ByManualRadioButton);
		this.Controls.Add(this.ByProgramGroup);
		this.Controls.Add(this.ByProgramRadioButton);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Options";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Credits";
		this.Load += new System.EventHandler(this.Options_Load);
		this.ByProgramGroup.ResumeLayout(false);
		this.ByProgramGroup.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.lengthNUD)).EndInit();
		this.ByManualGroup.ResumeLayout(false);
		this.ByManualGroup.PerformLayout();
		this.GenerateNewPasswordGroup.ResumeLayout(false);
		this.GenerateNewPasswordGroup.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.mainPicture)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion
	
	/// <summary>
	/// The order matters here. Setting a radio button's Checked fires its CheckedChanged handler,
	/// and the enable blocks that follow then override the states those handlers left.
	/// </summary>
	private void Options_Load(object sender, System.EventArgs e) {
		/* Check to see if the form should always be on top. */
		if (passManager.GetCoreSettings().GetAlwaysOnTop())
			TopMost = true;
		else
			TopMost = false;
		
		/* Load the tooltips */
		ApplyToolTips();
		
		/* Load the program type. */
		if (passManager.GetCoreSettings().GetProgramType() == 0)
			ByProgramRadioButton.Checked = true;
		else
			ByManualRadioButton.Checked = true;
		
		/* Load the Except Similar Characters setting */
		exceptSimilarCheck.Checked = passManager.GetCoreSettings().GetExceptSimilarCharacters();
		/* Load the characters to use text string box. */
		charactersToUseTextBox.Text = passManager.GetCoreSettings().GetCustomKeys();
		
		/* Enable/Disable according to whether or not the Custom Keys Except Similar is checked. */
		if (exceptSimilarCheck.Checked == false) {
			characterSetGroup.Enabled = true;
			charactersToUseTextBox.Enabled = false;
		} else {
			characterSetGroup.Enabled = false;
			charactersToUseTextBox.Enabled = true;
		}
		
		/* And then disable it further if the manual password option is on. */
		if (ByManualRadioButton.Checked) {
			characterSetGroup.Enabled = false;
			charactersToUseTextBox.Enabled = false;
		}
		
		/* Load the settings for the program type. */
		try {
			// Indices 0..3 match the four designer items: lowercase, uppercase, numbers and
			// symbols. If any read throws, the rest are skipped and left unchecked.
			characterSetGroup.SetItemCheckState(0, passManager.GetCoreSettings().GetCheckListBox()[0] ? CheckState.Checked : CheckState.Unchecked);
			characterSetGroup.SetItemCheckState(1, passManager.GetCoreSettings().GetCheckListBox()[1] ? CheckState.Checked : CheckState.Unchecked);
			characterSetGroup.SetItemCheckState(2, passManager.GetCoreSettings().GetCheckListBox()[2] ? CheckState.Checked : CheckState.Unchecked);
			characterSetGroup.SetItemCheckState(3, passManager.GetCoreSettings().GetCheckListBox()[3] ? CheckState.Checked : CheckState.Unchecked);
		} catch (Exception) { }
		
		/* Load all the numeric settings. */
		try {
			// A stored length outside 1..999 makes this assignment throw. The exception is
			// swallowed, so the designer default of 10 stays.
			lengthNUD.Value = passManager.GetCoreSettings().GetPasswordLength();
		} catch (Exception) { }
		
		emailAddressTextBox.Text = passManager.GetCoreSettings().GetEmailProgram();
		ServerNameTextBox.Text = passManager.GetCoreSettings().GetEmailProgramParameters();
		
		// Goes through the generate button's click path, so PasswordBox starts out filled from the
		// settings just loaded.
		GeneratePasswordButton.PerformClick();
	}
	
	/// <summary>
	/// In manual mode, a missing program file returns early. The dialog stays open and nothing is
	/// saved.
	/// </summary>
	private void OkButton_Click(object sender, System.EventArgs e) {
		/* Make sure the email program actually exists. */
		if ((ByManualRadioButton.Checked) && File.Exists(emailAddressTextBox.Text) == false) {
			System.Windows.Forms.MessageBox.Show("The Email Program you entered does not exist.\nPlease select a real email client.", passManager.GetCoreSettings().GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			return;
		}
		
		if (ByProgramRadioButton.Checked)
			passManager.GetCoreSettings().SetProgramType(0);
		else
			passManager.GetCoreSettings().SetProgramType(1);
		
		/* Set all of the settings: */
		passManager.GetCoreSettings().GetCheckListBox()[0] = characterSetGroup.GetItemCheckState(0) == CheckState.Checked;
		passManager.GetCoreSettings().GetCheckListBox()[1] = characterSetGroup.GetItemCheckState(1) == CheckState.Checked;
		passManager.GetCoreSettings().GetCheckListBox()[2] = characterSetGroup.GetItemCheckState(2) == CheckState.Checked;
		passManager.GetCoreSettings().GetCheckListBox()[3] = characterSetGroup.GetItemCheckState(3) == CheckState.Checked;
		passManager.GetCoreSettings().SetExceptSimilarCharacters(exceptSimilarCheck.Checked);
		passManager.GetCoreSettings().SetCustomKeys(charactersToUseTextBox.Text);
		passManager.GetCoreSettings().SetPasswordLength((int)lengthNUD.Value);
		passManager.GetCoreSettings().SetEmailProgram(emailAddressTextBox.Text);
		passManager.GetCoreSettings().SetEmailProgramParameters(ServerNameTextBox.Text);
		// The settings file is saved only after every setter above has run, so it holds the
		// complete new state.
		passManager.SaveCoreSettings(passManager.GetCoreSettings().GetSettingsFileLocation());
		
		Result = PasswordBox.Text;
		
		DialogResult = DialogResult.OK;
		Close();
	}
	
	private void CancelButton_Click(object sender, System.EventArgs e) {
		DialogResult = DialogResult.Cancel;
		Close();
	}
	
	/// <summary>
	/// Whatever the mode, the last block lets exceptSimilarCheck decide the final enabled state of
	/// characterSetGroup and charactersToUseTextBox.
	/// </summary>
	private void ByProgramRadioButton_CheckedChanged(object sender, System.EventArgs e) {
		if (ByProgramRadioButton.Checked) {
			characterSetGroup.Enabled = true;
			exceptSimilarCheck.Enabled = true;
			lengthNUD.Enabled = true;
			LoadButton.Enabled = false;
			ServerNameTextBox.Enabled = false;
		} else {
			characterSetGroup.Enabled = false;
			exceptSimilarCheck.Enabled = false;
			lengthNUD.Enabled = false;
			LoadButton.Enabled = true;
			ServerNameTextBox.Enabled = true;
		}
		
		if (exceptSimilarCheck.Checked == false) {
			characterSetGroup.Enabled = true;
			charactersToUseTextBox.Enabled = false;
		} else {
			characterSetGroup.Enabled = false;
			charactersToUseTextBox.Enabled = true;
		}
	}
	
	/// <summary>
	/// This handler runs on both check and uncheck, and branches on ByProgramRadioButton rather
	/// than on this button.
	/// </summary>
	private void ByManualRadioButton_CheckedChanged(object sender, System.EventArgs e) {
		if (ByProgramRadioButton.Checked) {
			ByProgramRadioButton.Checked = true;
			characterSetGroup.Enabled = true;
			exceptSimilarCheck.Enabled = true;
			charactersToUseTextBox.Enabled = true;
			lengthNUD.Enabled = true;
			LoadButton.Enabled = false;
			ServerNameTextBox.Enabled = false;
		} else {
			ByManualRadioButton.Checked = true;
			characterSetGroup.Enabled = false;
			exceptSimilarCheck.Enabled = false;
			charactersToUseTextBox.Enabled = false;
			lengthNUD.Enabled = false;
			LoadButton.Enabled = true;
			ServerNameTextBox.Enabled = true;
		}
	}
	
	private void CustomKeysCheck_CheckedChanged(object sender, System.EventArgs e) {
		if (exceptSimilarCheck.Checked == false) {
			characterSetGroup.Enabled = true;
			charactersToUseTextBox.Enabled = false;
		} else {
			characterSetGroup.Enabled = false;
			charactersToUseTextBox.Enabled = true;
		}
	}
	
	/// <summary>
	/// Builds a password and puts it in PasswordBox; each early return leaves the old text in
	/// place.
	/// </summary>
	private void GeneratePasswordButton_Click(object sender, System.EventArgs e) {
		String currentPassword = "";
		// Holds one tag letter for each selected set. For example, lowercase plus numbers gives
		// "su", so drawing an index from it chooses a set.
		String randomChoice = "";
		String previousChar = "";
		Boolean checkForLowercase = false;
		Boolean checkForUppercase = false;
		Boolean checkForNumber = false;
		Boolean checkForSymbol = false;
		Boolean useLowercase = false;
		Boolean useUppercase = false;
		Boolean useNumbers = false;
		Boolean useSymbols = false;
		Int32 y;
		Process proc;
		IDataObject iData;
		
		/* Generate the Password. */
		if (ByProgramRadioButton.Checked) {
			/* Check to see which sets will be used and then store that data for later use. */
			if (exceptSimilarCheck.Checked == false) {
				if (characterSetGroup.GetItemCheckState(0) == CheckState.Checked) {
					/* Add lowercase to sets */
					randomChoice += "s";
					useLowercase = true;
				}
				if (characterSetGroup.GetItemCheckState(1) == CheckState.Checked) {
					/* add uppercase to sets */
					randomChoice += "t";
					useUppercase = true;
				}
				if (characterSetGroup.GetItemCheckState(2) == CheckState.Checked) {
					/* add numbers to sets */
					randomChoice += "u";
					useNumbers = true;
				}
				if (characterSetGroup.GetItemCheckState(3) == CheckState.Checked) {
					/* add symbols to sets */
					randomChoice += "m";
					useSymbols = true;
				}
				// With no set selected there is nothing to draw from.
				if (randomChoice == String.Empty) { /* If all of the sets are empty, */
					/* there's no choice, no set selected. */
					return;
				} 
				} else if (charactersToUseTextBox.Text == String.Empty) {
					// Custom-keys mode with an empty key string also has nothing to draw from.
					return;
					/* do the same thing, no select that is not empty. */
			}
			// These flags mark selected sets that have not yet appeared. Each draw clears the flag
			// of its set.
			checkForLowercase = useLowercase;
			checkForUppercase = useUppercase;
			checkForNumber = useNumbers;
			checkForSymbol = useSymbols;
			
			/* Start generating the password. */
			for (y = 0; y < (Int32)lengthNUD.Value; y++) {
				/* Apply the different character requirements in the different passwords. */
				if (exceptSimilarCheck.Checked == false) {
					// The value passed is the last index of randomChoice. The tag drawn then picks
					// which set supplies the next character.
					char randomChar = randomChoice[passManager.GetCryptographer().CryptoRandomNumber(randomChoice.Length - 1)];
					switch (randomChar) {
						case 't':
							currentPassword += passManager.GetCoreSettings().GetUppercase().Substring(passManager.GetCryptographer().CryptoRandomNumber(passManager.GetCoreSettings().GetUppercase().Length - 1), 1);
							checkForUppercase = false;
							break;
						case 'u':
							currentPassword += passManager.GetCoreSettings().GetNumbers().Substring(passManager.GetCryptographer().CryptoRandomNumber(passManager.GetCoreSettings().GetNumbers().Length - 1), 1);
							checkForNumber = false;
							break;
						case 'm':
							currentPassword += passManager.GetCoreSettings().GetSymbols().Substring(passManager.GetCryptographer().CryptoRandomNumber(passManager.GetCoreSettings().GetSymbols().Length - 1), 1);
							checkForSymbol = false;
							break;
						// The default case handles the 's' tag, which is lowercase.
						default:
							currentPassword += passManager.GetCoreSettings().GetLowercase().Substring(passManager.GetCryptographer().CryptoRandomNumber(passManager.GetCoreSettings().GetLowercase().Length - 1), 1);
							checkForLowercase = false;
							break;
					}
					/* The same character may not appear twice in a row; if it does, pick again. */
					if (previousChar.CompareTo(currentPassword[currentPassword.Length - 1].ToString()) == 0) {
						// Drops the repeated character and decrements y, so the loop's y++ retries
						// the same position. For example, with "ab" so far and 'b' drawn, the
						// password stays "ab" and position 2 is drawn again. Custom-keys mode has
						// no such check.
						currentPassword = currentPassword.Remove(currentPassword.Length - 1);
						y--;
					} else {
						previousChar = currentPassword[currentPassword.Length - 1].ToString();
					}
				} else {
					currentPassword += charactersToUseTextBox.Text.Substring(passManager.GetCryptographer().CryptoRandomNumber(charactersToUseTextBox.Text.Length - 1), 1);
				}
				/* Every selected set has to appear in the password, as long as the password is long enough to hold one of each. */
				if (y + 1 == (Int32)lengthNUD.Value && (Int32)lengthNUD.Value >= randomChoice.Length) {
					/* If the password is complete but a selected set is still missing, start over. */
					if (checkForUppercase || checkForNumber || checkForLowercase || checkForSymbol) {
						// This is reached only at the last position, and only when the length is
						// at least the number of selected sets. With length 3 and all four sets
						// ("stum"), no restart happens. In custom-keys mode every flag is false,
						// so this never triggers.
						checkForLowercase = useLowercase;
						checkForUppercase = useUppercase;
						checkForNumber = useNumbers;
						checkForSymbol = useSymbols;
						currentPassword = String.Empty;
						// Setting y to -1 makes the loop's y++ restart at position 0 with an empty
						// password.
						y = -1;
					}
				}
			}
		} else {
			// Manual mode needs the configured program file to exist.
			if (File.Exists(emailAddressTextBox.Text) == false) {
				/* Toss a message box to indicate that this does not exist. */
				System.Windows.Forms.MessageBox.Show("The Email Program you entered does not exist. Please select a valid email client in the options menu.", passManager.GetCoreSettings().GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			try {
				// The clipboard is emptied first, so the text read afterwards comes from the
				// launched program or is empty. A failure here is ignored.
				Clipboard.SetDataObject("", true);
			} catch (Exception) {
				/* Dammit! */
			}
			
			try {
				proc = new Process();
				proc.StartInfo = new ProcessStartInfo(emailAddressTextBox.Text, ServerNameTextBox.Text);
				proc.Start();
				// Waits at most 10000 ms (10 s), then reads the clipboard whether or not the
				// program has exited. Disposing the Process object does not end the program.
				proc.WaitForExit(10000);
				proc.Dispose();
			} catch (InvalidOperationException ex) {
				passManager.ShowErrorMessage(ex.ToString());
			} catch (Exception ex) {
				passManager.ShowErrorMessage(ex.ToString());
			}
			
			// If no text is present, the password becomes empty.
			iData = Clipboard.GetDataObject();
			if (iData.GetDataPresent(DataFormats.Text)) {
				currentPassword = (String)iData.GetData(DataFormats.Text);
			} else {
				currentPassword = "";
			}
		}
		PasswordBox.Text = currentPassword;
	}
	
	/// <summary>
	/// Copies the shown text; any clipboard exception is ignored.
	/// </summary>
	private void CopyButton_Click(object sender, System.EventArgs e) {
		try {
			Clipboard.SetDataObject(PasswordBox.Text, true);
		} catch (Exception) {
			/* Dammit... */
		}
	}
	
	/// <summary>
	/// FileName is cleared so the previous choice is not prefilled. Cancelling leaves the path
	/// unchanged.
	/// </summary>
	private void LoadButton_Click(object sender, System.EventArgs e) {
		OpenFileDialogForLoad.Filter = "Email Programs (*.exe)|*.exe";
		OpenFileDialogForLoad.DefaultExt = ".exe";
		OpenFileDialogForLoad.FileName = String.Empty;
		
		if (OpenFileDialogForLoad.ShowDialog() == DialogResult.OK) {
			emailAddressTextBox.Text = OpenFileDialogForLoad.FileName;
		}
	}
	
	/// <summary>
	/// All delays are in milliseconds: the tip shows after 1 s, stays for 25 s and reappears after
	/// 0.5 s between controls. ShowAlways lets tips appear even when the form is inactive.
	/// </summary>
	private void ApplyToolTips() {
		/* These are the tooltips that pop up once the mouse hovers over something for a second. */
		ToolTip toolTip = new ToolTip(components);
		toolTip.AutoPopDelay = 25000;
		toolTip.InitialDelay = 1000;
		toolTip.ReshowDelay = 500;
		toolTip.ShowAlways = true;
		
		toolTip.SetToolTip(OkButton, "Click this button to return to the Password Manager Deluxe with all of your new settings.");
		toolTip.SetToolTip(CancelButton, "Click this button to return to the Password Manager Deluxe without applying any of the changes you've made.");
		toolTip.SetToolTip(ByProgramRadioButton, "Check this checkbox to generate passwords by the program.");
		toolTip.SetToolTip(ByManualRadioButton, "Check this checkbox to generate passwords manually.");
		toolTip.SetToolTip(characterSetGroup, "These are all of the character sets from which the password will be generated.");
		toolTip.SetToolTip(exceptSimilarCheck, "If you want to use a keyset, check this checkbox and select some of your own characters.");
		toolTip.SetToolTip(charactersToUseTextBox, "These are the lowercase, uppercase, numeric keys, and symbols from which passwords will be generated.");
		toolTip.SetToolTip(lengthNUD, "This is the final length of the generated password, expressed in characters.");
		toolTip.SetToolTip(emailAddressTextBox, "The path to the email program to generate the password.");
		toolTip.SetToolTip(LoadButton, "Click this to load the Email Program.");
		toolTip.SetToolTip(ServerNameTextBox, "The parameters sent to the email client at the program loads. This is usually fine by default.");
		toolTip.SetToolTip(PasswordBox, "The password currently displayed.");
		toolTip.SetToolTip(CopyButton, "Click this to copy the string to your personal clipboard.");
		toolTip.SetToolTip(GeneratePasswordButton, "Click this button to generate a new password.");
	}
}
