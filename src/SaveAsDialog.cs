/*
 * Collects a file name and an export format, then asks PasswordManager to export its database to a
 * path built from them. On Load the form copies the always-on-top setting into TopMost and
 * attaches tooltips. It also prefills the name from the settings file path: the text after the
 * last directory separator, minus its last extension. With '\' as separator, "data\vault.db" gives
 * "vault", and "a.b.c" gives "a.b". Load then clears the designer-built format entries and refills
 * the list through LoadFormats. Export closes with OK only after a successful export, and Cancel
 * closes with Cancel.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
/************************************************************/
public sealed class SaveAsDialog : System.Windows.Forms.Form
{
	/*----------------------------------------------------*/
	private PasswordManager passwordManager;
	/// <summary>
	/// The tooltip is added to this container, so Dispose releases it.
	/// </summary>
	private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
	/*----------------------------------------------------*/
	private System.Windows.Forms.PictureBox pbImage;
	private System.Windows.Forms.Label lblTitle;
	private System.Windows.Forms.Label lblPrompt;
	private System.Windows.Forms.Label lblHeader;
	private System.Windows.Forms.GroupBox gbOption;
	private System.Windows.Forms.Label lblFormat;
	/// <summary>
	/// The name must not be empty for the export to go ahead, and it goes into the output path
	/// exactly as typed.
	/// </summary>
	private System.Windows.Forms.TextBox tbFileName;
	private System.Windows.Forms.Label lblFileName;
	/// <summary>
	/// This is also the form's CancelButton, so Escape closes the dialog through the same handler.
	/// </summary>
	private System.Windows.Forms.Button btnCancel;
	/// <summary>
	/// This is also the form's AcceptButton, so Enter runs the same checks and export as a click.
	/// </summary>
	private System.Windows.Forms.Button btnExport;
	/// <summary>
	/// btnExport_Click casts the selection to IconItem and uses its GetDirectory as the output
	/// folder, so every entry in this list must be an IconItem.
	/// </summary>
	private IconComboBox lbFormat;
	/*----------------------------------------------------*/
	public SaveAsDialog ( PasswordManager manager )
	{
		// The controls are built before the manager is stored, which is safe because the manager
		// is first read in the Load and click handlers.
		InitializeComponent ();
		passwordManager = manager;
	}
	/*----------------------------------------------------*/
	private void SaveAsDialog_Load ( object sender, System.EventArgs e )
	{
		//check if always on top is set
		if ( passwordManager.GetSettings ().IsAlwaysOnTop () ) 
		{
			//set window to display on top of all windows
			TopMost = true;
		}	
		//if always on top is not set
		else
		{
			//set form to display on bottom of all windows
			TopMost = false;
		}
		
		//initialize form tooltips
		ApplyToolTips ();
		//set file name without directory info
		tbFileName.Text = passwordManager.GetSettings().GetFileName().Substring(passwordManager.GetSettings().GetFileName().LastIndexOf(Path.DirectorySeparatorChar) +1);
		//set file name without file extension, if it has one
		if (tbFileName.Text.LastIndexOf('.') >= 0)
			tbFileName.Text = tbFileName.Text.Substring(0, tbFileName.Text.LastIndexOf('.'));

		//clear export formats
		lbFormat.Items.Clear ();
		//load export formats
		lbFormat.LoadFormats ();
	}
	/*----------------------------------------------------*/
	private void btnCancel_Click(object sender, System.EventArgs e)
	{
		//set return result to cancel
		DialogResult = System.Windows.Forms.DialogResult.Cancel;
		//close from
		Close ();
	}
	/*----------------------------------------------------*/
	private void btnExport_Click(object sender, System.EventArgs e)
	{
		// This is passed by ref to ExportDatabase, and on failure its content is appended to the
		// localized error text. The checks run in order: empty name, then no format, then an
		// existing file (Yes continues, No aborts), then the export itself. The path is directory
		// + name + a fixed suffix with no separator inserted, so a directory "out\" and name
		// "vault" give "out\vault" followed by the suffix.
		string errorMessage = string.Empty;
		
		//check if file name not entered
		if ( tbFileName.Text.Length == 0 )
		{
			//display error message
			System.Windows.Forms.MessageBox.Show ( LocalizedText.GetString(-842468365), passwordManager.GetSettings().GetApplicationTitle (), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand );
			//exit
			return;
		}
		//if no format is selected
		if ( lbFormat.SelectedItem == null )
		{
			//display error message
			System.Windows.Forms.MessageBox.Show ( LocalizedText.GetString(-842468424), passwordManager.GetSettings().GetApplicationTitle (), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand );
			//exit
			return;
		}
		//get file path using export format directory and form file name
		string filePath = ((IconItem)lbFormat.SelectedItem).GetDirectory () + tbFileName.Text + LocalizedText.GetString(-842486039);
		//if file already exist
		if ( File.Exists ( filePath ) )
		{
			//prompt user to overwrite file
			if ( System.Windows.Forms.MessageBox.Show( LocalizedText.GetString(-842469277), passwordManager.GetSettings ().GetApplicationTitle(), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Hand ) == System.Windows.Forms.DialogResult.No )
			{
				//exit
				return;
			}
		}
		//export data
		if ( passwordManager.ExportDatabase ( filePath, passwordManager.GetDatabase (), ref errorMessage ) )
		{
			//display success message
			System.Windows.Forms.MessageBox.Show ( LocalizedText.GetString(-842469171), passwordManager.GetSettings().GetApplicationTitle (), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk );
			//set return result to ok
			DialogResult = System.Windows.Forms.DialogResult.OK;
			//close from
			Close ();
		}
		//if an error occurs
		else
		{
			//display error message
			System.Windows.Forms.MessageBox.Show ( LocalizedText.GetString(-842469015) + errorMessage, passwordManager.GetSettings().GetApplicationTitle (), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand );
		}
	}
	/*----------------------------------------------------*/
	private void ApplyToolTips ()
	{
		//create tooltip
		ToolTip frmToolTip = new ToolTip (components);
		//delay before hiding popup
		frmToolTip.AutoPopDelay = 25000;
		//very delay before displaying popup
		frmToolTip.InitialDelay = 1000;
		//delay between each popup
		frmToolTip.ReshowDelay = 500;
		//set control to be displayed
		frmToolTip.ShowAlways = true;
		//set tooltip for control
		frmToolTip.SetToolTip (btnExport, LocalizedText.GetString(-842468979));
		// Every Load call runs ApplyToolTips, and each call creates a new ToolTip inside
		// components.
		frmToolTip.SetToolTip (btnCancel, LocalizedText.GetString(-842487382));
		frmToolTip.SetToolTip (lbFormat, LocalizedText.GetString(-842468957));
		frmToolTip.SetToolTip (tbFileName, LocalizedText.GetString(-842467740));
	}

	/*----------------------------------------------------*/
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Only the managed path, when disposing is true, releases components.
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		// base.Dispose runs last on both paths.
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		IconItem item = new IconItem ();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveAsDialog));
		IconItem item1 = new IconItem ();
		IconItem item2 = new IconItem ();
		IconItem item3 = new IconItem ();
		IconItem item4 = new IconItem ();
		IconItem item5 = new IconItem ();
		IconItem item6 = new IconItem ();
		IconItem item7 = new IconItem ();
		IconItem item8 = new IconItem ();
		IconItem item9 = new IconItem ();
		IconItem item10 = new IconItem ();
		IconItem item11 = new IconItem ();
		this.lblTitle = new System.Windows.Forms.Label();
		this.lblPrompt = new System.Windows.Forms.Label();
		this.lblHeader = new System.Windows.Forms.Label();
		this.gbOption = new System.Windows.Forms.GroupBox();
		this.lbFormat = new IconComboBox();
		this.lblFormat = new System.Windows.Forms.Label();
		this.tbFileName = new System.Windows.Forms.TextBox();
		this.lblFileName = new System.Windows.Forms.Label();
		this.btnCancel = new System.Windows.Forms.Button();
		this.btnExport = new System.Windows.Forms.Button();
		this.pbImage = new System.Windows.Forms.PictureBox();
		this.gbOption.SuspendLayout ();
		((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit ();
		this.SuspendLayout ();
		// 
		// lblTitle
		// 
		this.lblTitle.BackColor = System.Drawing.Color.White;
		this.lblTitle.Font = new System.Drawing.Font(LocalizedText.GetString(-842487143), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblTitle.ForeColor = System.Drawing.Color.Blue;
		this.lblTitle.Location = new System.Drawing.Point(72, 16);
		this.lblTitle.Name = LocalizedText.GetString(-842487153);
		this.lblTitle.Size = new System.Drawing.Size(232, 23);
		this.lblTitle.TabIndex = 55;
		this.lblTitle.Text = LocalizedText.GetString(-842467778);
		// 
		// lblPrompt
		// 
		this.lblPrompt.BackColor = System.Drawing.Color.White;
		this.lblPrompt.Location = new System.Drawing.Point(72, 39);
		this.lblPrompt.Name = LocalizedText.GetString(-842486948);
		this.lblPrompt.Size = new System.Drawing.Size(232, 28);
		this.lblPrompt.TabIndex = 54;
		this.lblPrompt.Text = LocalizedText.GetString(-842467624);
		// 
		// lblHeader
		// 
		this.lblHeader.BackColor = System.Drawing.Color.White;
		this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblHeader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.lblHeader.Location = new System.Drawing.Point(-8, 0);
		this.lblHeader.Name = LocalizedText.GetString(-842486995);
		this.lblHeader.Size = new System.Drawing.Size(326, 72);
		this.lblHeader.TabIndex = 53;
		// 
		// gbOption
		// 
		this.gbOption.Controls.Add(this.lbFormat);
		this.gbOption.Controls.Add(this.lblFormat);
		this.gbOption.Controls.Add(this.tbFileName);
		this.gbOption.Controls.Add(this.lblFileName);
		this.gbOption.Location = new System.Drawing.Point(8, 72);
		this.gbOption.Name = LocalizedText.GetString(-842485598);
		this.gbOption.Size = new System.Drawing.Size(296, 110);
		this.gbOption.TabIndex = 0;
		this.gbOption.TabStop = false;
		// 
		// lbFormat
		// 
		this.lbFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.lbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.lbFormat.FormattingEnabled = true;
		item.SetIcon ( ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842467651)))) );
		item.SetText ( LocalizedText.GetString(-842467498) );
		item1.SetIcon ( ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842467496)))) );
		item1.SetText ( LocalizedText.GetString(-842467459) );
		item2.SetIcon ( ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842467481)))) );
		item2.SetText ( LocalizedText.GetString(-842467560) );
		item3.SetIcon ( ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842467582)))) );
		item3.SetText ( LocalizedText.GetString(-842467545) );
		item4.SetIcon ( ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842467543)))) );
		item4.SetText ( LocalizedText.GetString(-842467390) );
		item5.SetIcon ( ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842467340)))) );
		item5.SetText ( LocalizedText.GetString(-842467351) );
		item6.SetIcon ( ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842467437)))) );
		item6.SetText ( LocalizedText.GetString(-842467404) );
		item7.SetIcon ( ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842467394)))) );
		item7.SetText ( LocalizedText.GetString(-842468269) );
		item8.SetIcon ( ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842468283)))) );
		item8.SetText ( LocalizedText.GetString(-842468226) );
		item9.SetIcon ( ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842468256)))) );
		item9.SetText ( LocalizedText.GetString(-842468348) );
		item10.SetIcon ( ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842468338)))) );
		item10.SetText ( LocalizedText.GetString(-842468318) );
		item11.SetIcon ( ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842468140)))) );
		item11.SetText ( LocalizedText.GetString(-842468152) );
		this.lbFormat.Items.AddRange(new object[] {
		item,
		item1,
		item2,
		item3,
		item4,
		item5,
		item6,
		item7,
		item8,
		item9,
		item10,
		item11});
		this.lbFormat.Location = new System.Drawing.Point(11, 51);
		this.lbFormat.Name = LocalizedText.GetString(-842468110);
		this.lbFormat.Size = new System.Drawing.Size(277, 21);
		this.lbFormat.TabIndex = 1;
		// 
		// lblFormat
		// 
		this.lblFormat.Location = new System.Drawing.Point(8, 16);
		this.lblFormat.Name = LocalizedText.GetString(-842495942);
		this.lblFormat.Size = new System.Drawing.Size(280, 32);
		this.lblFormat.TabIndex = 48;
		this.lblFormat.Text = LocalizedText.GetString(-842468114);
		// 
		// tbFileName
		// 
		this.tbFileName.Location = new System.Drawing.Point(120, 78);
		this.tbFileName.Name = LocalizedText.GetString(-842468016);
		this.tbFileName.Size = new System.Drawing.Size(168, 20);
		this.tbFileName.TabIndex = 2;
		// 
		// lblFileName
		// 
		this.lblFileName.Location = new System.Drawing.Point(8, 79);
		this.lblFileName.Name = LocalizedText.GetString(-842468029);
		this.lblFileName.Size = new System.Drawing.Size(106, 16);
		this.lblFileName.TabIndex = 44;
		this.lblFileName.Text = LocalizedText.GetString(-842467983);
		this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(229, 188);
		this.btnCancel.Name = LocalizedText.GetString(-842487169);
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 4;
		this.btnCancel.Text = LocalizedText.GetString(-842487185);
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// btnExport
		// 
		this.btnExport.Location = new System.Drawing.Point(148, 188);
		this.btnExport.Name = LocalizedText.GetString(-842487232);
		this.btnExport.Size = new System.Drawing.Size(75, 23);
		this.btnExport.TabIndex = 3;
		this.btnExport.Text = LocalizedText.GetString(-842487180);
		this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
		// 
		// pbImage
		// 
		this.pbImage.BackColor = System.Drawing.Color.White;
		this.pbImage.Image = ImageResources.GetExportImage();
		this.pbImage.Location = new System.Drawing.Point(16, 16);
		this.pbImage.Name = LocalizedText.GetString(-842486829);
		this.pbImage.Size = new System.Drawing.Size(48, 48);
		this.pbImage.TabIndex = 56;
		this.pbImage.TabStop = false;
		// 
		// SaveAsDialog
		// 
		this.AcceptButton = this.btnExport;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(314, 219);
		this.Controls.Add(this.pbImage);
		this.Controls.Add(this.lblTitle);
		this.Controls.Add(this.lblPrompt);
		this.Controls.Add(this.lblHeader);
		this.Controls.Add(this.gbOption);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnExport);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842486835))));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = LocalizedText.GetString(-842467988);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = LocalizedText.GetString(-842467778);
		this.Load += new System.EventHandler(this.SaveAsDialog_Load);
		this.gbOption.ResumeLayout (false);
		this.gbOption.PerformLayout ();
		((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit ();
		this.ResumeLayout (false);

	}
	#endregion
}
/************************************************************/
