using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Drawing.Imaging;

/// <summary>
/// Summary description for BackupForm.
/// </summary>
public sealed class BackupForm : System.Windows.Forms.Form
{
	private System.ComponentModel.Container components = new System.ComponentModel.Container();
	private System.Windows.Forms.GroupBox grpbxDB;
	private System.Windows.Forms.Button btnRandGen;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnQuit;
	private System.Windows.Forms.Label lblPassword1;
	private System.Windows.Forms.Label lblPassword2;
	private System.Windows.Forms.TextBox txbxPassword1;
	private System.Windows.Forms.TextBox txbxPassword2;
	private System.Windows.Forms.GroupBox grpbxFile;
	private System.Windows.Forms.TextBox txbxFilePath;
	private System.Windows.Forms.SaveFileDialog sfsaveDB;
	private System.Windows.Forms.Button btnFileBrowse;
	private System.Windows.Forms.Button btnHide;

	private PasswordManager m_AppForm;
	private System.Windows.Forms.CheckBox chbxHide;
	private System.Windows.Forms.PictureBox picbxLogo;
	private System.Windows.Forms.Label lblTitle;
	private System.Windows.Forms.Label lblMsg;
	private System.Windows.Forms.Button btnURLCopy;
	private System.Windows.Forms.Label lblHeaderBack;
	/// <summary>
	/// Empty until OK passes its checks; after that it holds the trimmed path from the file box,
	/// for the caller to read once the dialog has closed.
	/// </summary>
	public string OutputPath;

	public BackupForm( PasswordManager AppForm )
	{
		InitializeComponent();
		m_AppForm = AppForm;
		OutputPath = String.Empty;
	}


	/// <summary>
	/// components is created with the field, so it is never null here; it holds the tooltip made in
	/// ApplyToolTips and is disposed with the form.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if( components != null )
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}


	#region Windows Form Designer generated code
	/// <summary>
	/// AcceptButton makes Enter run btnOK_Click, and CancelButton makes Esc close the dialog as
	/// Cancel.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupForm));
		this.grpbxDB = new System.Windows.Forms.GroupBox();
		this.chbxHide = new System.Windows.Forms.CheckBox();
		this.btnRandGen = new System.Windows.Forms.Button();
		this.txbxPassword1 = new System.Windows.Forms.TextBox();
		this.txbxPassword2 = new System.Windows.Forms.TextBox();
		this.lblPassword1 = new System.Windows.Forms.Label();
		this.lblPassword2 = new System.Windows.Forms.Label();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnQuit = new System.Windows.Forms.Button();
		this.grpbxFile = new System.Windows.Forms.GroupBox();
		this.btnFileBrowse = new System.Windows.Forms.Button();
		this.txbxFilePath = new System.Windows.Forms.TextBox();
		this.sfsaveDB = new System.Windows.Forms.SaveFileDialog();
		this.btnHide = new System.Windows.Forms.Button();
		this.picbxLogo = new System.Windows.Forms.PictureBox();
		this.lblTitle = new System.Windows.Forms.Label();
		this.lblMsg = new System.Windows.Forms.Label();
		this.lblHeaderBack = new System.Windows.Forms.Label();
		this.btnURLCopy = new System.Windows.Forms.Button();
		this.grpbxDB.SuspendLayout();
		this.grpbxFile.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.picbxLogo)).BeginInit();
		this.SuspendLayout();
		// 
		// grpbxDB
		// 
		this.grpbxDB.Controls.Add(this.chbxHide);
		this.grpbxDB.Controls.Add(this.btnRandGen);
		this.grpbxDB.Controls.Add(this.txbxPassword1);
		this.grpbxDB.Controls.Add(this.txbxPassword2);
		this.grpbxDB.Controls.Add(this.lblPassword1);
		this.grpbxDB.Controls.Add(this.lblPassword2);
		this.grpbxDB.Location = new System.Drawing.Point(8, 136);
		this.grpbxDB.Name = "grpbxDB";
		this.grpbxDB.Size = new System.Drawing.Size(456, 80);
		this.grpbxDB.TabIndex = 3;
		this.grpbxDB.TabStop = false;
		this.grpbxDB.Text = "Database Password";
		// 
		// chbxHide
		// 
		this.chbxHide.Appearance = System.Windows.Forms.Appearance.Button;
		this.chbxHide.AutoSize = true;
		this.chbxHide.Image = ImageResources.GetShowPasswordImage();
		this.chbxHide.Location = new System.Drawing.Point(427, 47);
		this.chbxHide.Name = "chbxHide";
		this.chbxHide.Size = new System.Drawing.Size(22, 22);
		this.chbxHide.TabIndex = 7;
		this.chbxHide.UseVisualStyleBackColor = true;
		this.chbxHide.CheckedChanged += new System.EventHandler(this.chbxHide_CheckStateChanged);
		// 
		// btnRandGen
		// 
		this.btnRandGen.Image = ImageResources.GetGeneratePasswordImage();
		this.btnRandGen.Location = new System.Drawing.Point(426, 15);
		this.btnRandGen.Name = "btnRandGen";
		this.btnRandGen.Size = new System.Drawing.Size(24, 24);
		this.btnRandGen.TabIndex = 6;
		this.btnRandGen.UseVisualStyleBackColor = true;
		this.btnRandGen.Click += new System.EventHandler(this.btnRandGen_Click);
		// 
		// txbxPassword1
		// 
		this.txbxPassword1.Location = new System.Drawing.Point(103, 16);
		this.txbxPassword1.Name = "txbxPassword1";
		this.txbxPassword1.Size = new System.Drawing.Size(317, 20);
		this.txbxPassword1.TabIndex = 4;
		// 
		// txbxPassword2
		// 
		this.txbxPassword2.Location = new System.Drawing.Point(103, 48);
		this.txbxPassword2.Name = "txbxPassword2";
		this.txbxPassword2.Size = new System.Drawing.Size(317, 20);
		this.txbxPassword2.TabIndex = 5;
		// 
		// lblPassword1
		// 
		this.lblPassword1.Location = new System.Drawing.Point(8, 19);
		this.lblPassword1.Name = "lblPassword1";
		this.lblPassword1.Size = new System.Drawing.Size(96, 19);
		this.lblPassword1.TabIndex = 33;
		this.lblPassword1.Text = "Enter Password:";
		// 
		// lblPassword2
		// 
		this.lblPassword2.Location = new System.Drawing.Point(8, 51);
		this.lblPassword2.Name = "lblPassword2";
		this.lblPassword2.Size = new System.Drawing.Size(96, 19);
		this.lblPassword2.TabIndex = 34;
		this.lblPassword2.Text = "Repeat Password:";
		// 
		// btnOK
		// 
		this.btnOK.Location = new System.Drawing.Point(230, 224);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 9;
		this.btnOK.Text = "OK";
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// btnQuit
		// 
		this.btnQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnQuit.Location = new System.Drawing.Point(311, 224);
		this.btnQuit.Name = "btnQuit";
		this.btnQuit.Size = new System.Drawing.Size(72, 23);
		this.btnQuit.TabIndex = 10;
		this.btnQuit.Text = "Cancel";
		this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
		// 
		// grpbxFile
		// 
		this.grpbxFile.Controls.Add(this.btnFileBrowse);
		this.grpbxFile.Controls.Add(this.txbxFilePath);
		this.grpbxFile.Location = new System.Drawing.Point(8, 80);
		this.grpbxFile.Name = "grpbxFile";
		this.grpbxFile.Size = new System.Drawing.Size(456, 48);
		this.grpbxFile.TabIndex = 0;
		this.grpbxFile.TabStop = false;
		this.grpbxFile.Text = "Database File";
		// 
		// btnFileBrowse
		// 
		this.btnFileBrowse.Image = ImageResources.GetBrowseImage();
		this.btnFileBrowse.Location = new System.Drawing.Point(426, 16);
		this.btnFileBrowse.Name = "btnFileBrowse";
		this.btnFileBrowse.Size = new System.Drawing.Size(24, 24);
		this.btnFileBrowse.TabIndex = 2;
		this.btnFileBrowse.UseVisualStyleBackColor = true;
		this.btnFileBrowse.Click += new System.EventHandler(this.btnFileBrowse_Click);
		// 
		// txbxFilePath
		// 
		this.txbxFilePath.Location = new System.Drawing.Point(8, 18);
		this.txbxFilePath.Name = "txbxFilePath";
		this.txbxFilePath.Size = new System.Drawing.Size(412, 20);
		this.txbxFilePath.TabIndex = 1;
		// 
		// btnHide
		// 
		this.btnHide.Location = new System.Drawing.Point(8, 224);
		this.btnHide.Name = "btnHide";
		this.btnHide.Size = new System.Drawing.Size(112, 23);
		this.btnHide.TabIndex = 8;
		this.btnHide.Text = "I passed by!";
		this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
		// 
		// picbxLogo
		// 
		this.picbxLogo.BackColor = System.Drawing.Color.White;
		this.picbxLogo.Image = ImageResources.GetNewDatabaseLogo();
		this.picbxLogo.Location = new System.Drawing.Point(16, 16);
		this.picbxLogo.Name = "picbxLogo";
		this.picbxLogo.Size = new System.Drawing.Size(48, 48);
		this.picbxLogo.TabIndex = 46;
		this.picbxLogo.TabStop = false;
		// 
		// lblTitle
		// 
		this.lblTitle.BackColor = System.Drawing.Color.White;
		this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblTitle.ForeColor = System.Drawing.Color.Blue;
		this.lblTitle.Location = new System.Drawing.Point(72, 16);
		this.lblTitle.Name = "lblTitle";
		this.lblTitle.Size = new System.Drawing.Size(392, 23);
		this.lblTitle.TabIndex = 45;
		this.lblTitle.Text = "Required Database and Protection Information";
		// 
		// lblMsg
		// 
		this.lblMsg.BackColor = System.Drawing.Color.White;
		this.lblMsg.Location = new System.Drawing.Point(72, 39);
		this.lblMsg.Name = "lblMsg";
		this.lblMsg.Size = new System.Drawing.Size(392, 28);
		this.lblMsg.TabIndex = 44;
		this.lblMsg.Text = "Specify where to save the database and type the password you want to use to encry" +
			"pt it with.";
		// 
		// lblHeaderBack
		// 
		this.lblHeaderBack.BackColor = System.Drawing.Color.White;
		this.lblHeaderBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblHeaderBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.lblHeaderBack.Location = new System.Drawing.Point(-8, 0);
		this.lblHeaderBack.Name = LocalizedText.GetString(-842486995);
		this.lblHeaderBack.Size = new System.Drawing.Size(485, 72);
		this.lblHeaderBack.TabIndex = 43;
		// 
		// btnURLCopy
		// 
		this.btnURLCopy.Location = new System.Drawing.Point(389, 224);
		this.btnURLCopy.Name = "btnURLCopy";
		this.btnURLCopy.Size = new System.Drawing.Size(75, 23);
		this.btnURLCopy.TabIndex = 56;
		this.btnURLCopy.Text = "Copy URL";
		this.btnURLCopy.Click += new System.EventHandler(this.btnURLCopy_Click);
		// 
		// BackupForm
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnQuit;
		this.ClientSize = new System.Drawing.Size(474, 256);
		this.Controls.Add(this.btnURLCopy);
		this.Controls.Add(this.picbxLogo);
		this.Controls.Add(this.lblTitle);
		this.Controls.Add(this.lblMsg);
		this.Controls.Add(this.lblHeaderBack);
		this.Controls.Add(this.btnHide);
		this.Controls.Add(this.grpbxFile);
		this.Controls.Add(this.grpbxDB);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.btnQuit);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "NewDBForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Required Database and Protection Information";
		this.Load += new System.EventHandler(this.BackupForm_Load);
		this.grpbxDB.ResumeLayout(false);
		this.grpbxDB.PerformLayout();
		this.grpbxFile.ResumeLayout(false);
		this.grpbxFile.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.picbxLogo)).EndInit();
		this.ResumeLayout(false);
	}

	private void BackupForm_Load( object sender, System.EventArgs e )
	{
		// Follows the application's always-on-top setting each time the dialog loads.
		if( m_AppForm.GetSettings().IsAlwaysOnTop() )
			TopMost = true;
		else
			TopMost = false;

		ApplyToolTips();

		txbxPassword1.PasswordChar = '●';
		txbxPassword2.PasswordChar = '●';

		string sFilePathStr = String.Empty;
		string sDBFile = String.Empty;
		int iDBFileCnt = 0;

		try
		{
			sFilePathStr = Environment.GetFolderPath( Environment.SpecialFolder.Personal ) ;
			sFilePathStr += LocalizedText.GetString(-842483852); // no check needed since we create this folder

			// Ensure we dont have a partial path
			sFilePathStr = Path.GetFullPath(sFilePathStr);
		}
		catch( Exception )
		{
		}

		// Ensure that the folder is present on the system
		Directory.CreateDirectory( sFilePathStr );
		
		// Find a file name that is not taken yet
		do
		{
			// Names are tried in order: the base name alone on the first pass, then the base name
			// with 1, 2 and so on before the extension. For example, if the plain name and the one
			// with 1 both exist, the third pass settles on the name with 2.
			sDBFile = sFilePathStr + LocalizedText.GetString(-842483938);

			if( iDBFileCnt > 0 )
				sDBFile += iDBFileCnt;

			sDBFile += LocalizedText.GetString(-842486039);

			iDBFileCnt += 1;
		} while( File.Exists( sDBFile ) );

		//  Suggest file name
		txbxFilePath.Text = sDBFile;
		// Focus goes to the first password box because the path already has a suggestion.
		txbxPassword1.Select();

		// Init Things
		chbxHide.Checked = true; // initial button state
	}
	#endregion

	private void btnOK_Click( object sender, System.EventArgs e )
	{
		// A path made only of whitespace counts as empty.
		if( txbxFilePath.Text.Trim().Length == 0 )
		{
			MessageBox.Show( LocalizedText.GetString(-842483953), m_AppForm.GetSettings().GetApplicationTitle(),
				MessageBoxButtons.OK, MessageBoxIcon.Error );
			return;
		}
		// The mismatch test runs before the empty test, so two empty boxes pass this one and are
		// caught by the next.
		if( txbxPassword1.Text.CompareTo( txbxPassword2.Text ) != 0 )
		{
			MessageBox.Show( LocalizedText.GetString(-842483770), m_AppForm.GetSettings().GetApplicationTitle(),
				MessageBoxButtons.OK, MessageBoxIcon.Error );
			txbxPassword1.Select();
			return;
		}
		if( txbxPassword1.Text.Length == 0 )
		{
			MessageBox.Show( LocalizedText.GetString(-842483794), m_AppForm.GetSettings().GetApplicationTitle(),
				MessageBoxButtons.OK, MessageBoxIcon.Error );
			txbxPassword1.Select();
			return;
		}
		// The path is not checked for existence here; if the save dialog was used, it required the
		// folder to exist.
		OutputPath = txbxFilePath.Text.Trim();

		// Sets the key that ExportDatabase encrypts with from now on.
		m_AppForm.ChangeMasterKey( txbxPassword1.Text );

		MessageBox.Show( LocalizedText.GetString(-842484708), m_AppForm.GetSettings().GetApplicationTitle(),
			MessageBoxButtons.OK, MessageBoxIcon.Information );

		// Setting DialogResult before Close lets ShowDialog return OK to the caller.
		DialogResult = DialogResult.OK;
		Close();
	}

	private void btnQuit_Click( object sender, System.EventArgs e )
	{
		DialogResult = DialogResult.Cancel;
		Close();
	}

	private void chbxHide_CheckStateChanged(object sender, System.EventArgs e)
	{
		// Checked masks both boxes with the bullet, and unchecked sets PasswordChar to 0, which
		// shows the text plainly. Load sets Checked to true, which raises this handler once.
		if( chbxHide.Checked )
		{
			txbxPassword1.PasswordChar = '●';
			txbxPassword2.PasswordChar = '●';
		}
		else
		{
			txbxPassword1.PasswordChar = (char)0;
			txbxPassword2.PasswordChar = (char)0;
		}
	}

	private void btnRandGen_Click( object sender, System.EventArgs e )
	{
		// Generate the random password
		OptionsDialog tempForm = new OptionsDialog( m_AppForm );
		tempForm.ShowDialog();
		// Only an OK result copies the generated password, and it goes into both boxes so the
		// match test in btnOK_Click passes.
		if( tempForm.DialogResult == DialogResult.OK )
		{
			txbxPassword1.Text = tempForm.Result;
			txbxPassword2.Text = tempForm.Result;
		}
		// Disposed here because ShowDialog does not dispose the dialog when it closes.
		tempForm.Dispose();
	}

	private void btnFileBrowse_Click( object sender, System.EventArgs e )
	{
		sfsaveDB.Filter = LocalizedText.GetString(-842484563);
		sfsaveDB.DefaultExt = LocalizedText.GetString(-842484460);

		// The save dialog starts at the current suggestion.
		sfsaveDB.FileName = txbxFilePath.Text;
		// New file names are allowed, but the folder must already exist.
		sfsaveDB.CheckFileExists = false;
		sfsaveDB.CheckPathExists = true;
		if( sfsaveDB.ShowDialog() == DialogResult.OK )
		{
			txbxFilePath.Text = sfsaveDB.FileName;

			// We need to scrub out invalid characters
			txbxFilePath.Text = txbxFilePath.Text.Replace( LocalizedText.GetString(-842484450), String.Empty );
			// Both localized strings are removed from the chosen path before it is shown.
			txbxFilePath.Text = txbxFilePath.Text.Replace( LocalizedText.GetString(-842484474), String.Empty );

			txbxPassword1.Select();
		}
	}

	private void btnHide_Click( object sender, System.EventArgs e )
	{
		// Closes with Yes, a result distinct from both OK and Cancel.
		DialogResult = DialogResult.Yes;
		Close();
	}

	private void btnURLCopy_Click( object sender, System.EventArgs e )
	{
		try
		{
			// Opens the site URL from the settings through the shell; any failure is shown to the
			// user with the full exception text.
			System.Diagnostics.Process.Start( m_AppForm.GetSettings().GetSiteURL() );
		}
		catch( Exception Exc )
		{
			m_AppForm.ShowError( Exc.ToString() );
		}
	}


	void ApplyToolTips()
	{
		// Passing components ties the tooltip's lifetime to the form's.
		ToolTip InfoBox = new ToolTip( components );
		// Delays are in milliseconds: a tip stays 25 seconds, appears after 1 second and reappears
		// after half a second when moving between controls. ShowAlways shows tips even while the
		// dialog is not active.
		InfoBox.AutoPopDelay = 25000;
		InfoBox.InitialDelay = 1000;
		InfoBox.ReshowDelay = 500;
		InfoBox.ShowAlways = true;
		InfoBox.SetToolTip( this.btnOK, LocalizedText.GetString(-842484466) );
		InfoBox.SetToolTip( this.btnQuit, LocalizedText.GetString(-842487382) );
		InfoBox.SetToolTip( btnHide, LocalizedText.GetString(-842484438) );
		InfoBox.SetToolTip( this.txbxFilePath, LocalizedText.GetString(-842484251) );
		InfoBox.SetToolTip( this.btnFileBrowse, LocalizedText.GetString(-842484295) );
		InfoBox.SetToolTip( this.txbxPassword1, LocalizedText.GetString(-842495379) );
		InfoBox.SetToolTip( txbxPassword2, LocalizedText.GetString(-842495443) );
		InfoBox.SetToolTip( btnRandGen, LocalizedText.GetString(-842495281) );
		InfoBox.SetToolTip( chbxHide, LocalizedText.GetString(-842495343) );
	}
}
