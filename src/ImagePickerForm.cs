/*
 * Dialog that lists every image of a given ImageList as a small icon and returns the chosen
 * image's index in SelectedIndex. Load adds one numbered item per image, using the image of the
 * same index, so an item's index equals its image's index. OK or a double-click closes the dialog
 * with OK. OK with nothing selected shows an error and leaves the dialog open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Summary description for ImagePickerForm.
/// </summary>
public sealed class ImagePickerForm : System.Windows.Forms.Form
{
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	private System.ComponentModel.IContainer components = new System.ComponentModel.Container();

	private System.Windows.Forms.ListView imagebox;
	private ImageList m_Images;
	private System.Windows.Forms.PictureBox picbxLogo;
	private System.Windows.Forms.Label lblTitle;
	private System.Windows.Forms.Label lblMsg;
	private System.Windows.Forms.Label lblHeaderBack;
	/// <summary>
	/// Starts at 0, and this form changes it only when closing with OK, so after Cancel it still
	/// reads 0.
	/// </summary>
	public int SelectedIndex;
	private PasswordManager m_AppForm;

	public ImagePickerForm( PasswordManager AppForm, ImageList Images )
	{
		InitializeComponent();
		m_AppForm = AppForm;
		m_Images = Images;
		SelectedIndex = 0;
	} // Constructor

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
	} // ! Dispose

	// Windows Form Designer generated code
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagePickerForm));
		this.imagebox = new System.Windows.Forms.ListView();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.lblTitle = new System.Windows.Forms.Label();
		this.lblMsg = new System.Windows.Forms.Label();
		this.lblHeaderBack = new System.Windows.Forms.Label();
		this.picbxLogo = new System.Windows.Forms.PictureBox();
		((System.ComponentModel.ISupportInitialize)(this.picbxLogo)).BeginInit();
		this.SuspendLayout();
		// 
		// imagebox
		// 
		this.imagebox.Location = new System.Drawing.Point(12, 80);
		this.imagebox.MultiSelect = false;
		this.imagebox.Name = "imagebox";
		this.imagebox.Size = new System.Drawing.Size(228, 136);
		this.imagebox.TabIndex = 0;
		this.imagebox.UseCompatibleStateImageBehavior = false;
		this.imagebox.View = System.Windows.Forms.View.SmallIcon;
		this.imagebox.DoubleClick += new System.EventHandler(this.imagebox_DoubleClick);
		// 
		// btnOK
		// 
		this.btnOK.Location = new System.Drawing.Point(84, 222);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 1;
		this.btnOK.Text = "OK";
		this.btnOK.Click += new System.EventHandler(this.OKClick);
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(165, 222);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 2;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.Click += new System.EventHandler(this.CancelClick);
		// 
		// lblTitle
		// 
		this.lblTitle.BackColor = System.Drawing.Color.White;
		this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblTitle.ForeColor = System.Drawing.Color.Blue;
		this.lblTitle.Location = new System.Drawing.Point(72, 16);
		this.lblTitle.Name = "lblTitle";
		this.lblTitle.Size = new System.Drawing.Size(168, 23);
		this.lblTitle.TabIndex = 47;
		this.lblTitle.Text = "Select Password Entry Image";
		// 
		// lblMsg
		// 
		this.lblMsg.BackColor = System.Drawing.Color.White;
		this.lblMsg.Location = new System.Drawing.Point(72, 39);
		this.lblMsg.Name = "lblMsg";
		this.lblMsg.Size = new System.Drawing.Size(168, 28);
		this.lblMsg.TabIndex = 46;
		this.lblMsg.Text = "Please select an image to represent your password entry.";
		// 
		// lblHeaderBack
		// 
		this.lblHeaderBack.BackColor = System.Drawing.Color.White;
		this.lblHeaderBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblHeaderBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.lblHeaderBack.Location = new System.Drawing.Point(-8, 0);
		this.lblHeaderBack.Name = LocalizedText.GetString(-842486995);
		this.lblHeaderBack.Size = new System.Drawing.Size(264, 72);
		this.lblHeaderBack.TabIndex = 45;
		// 
		// picbxLogo
		// 
		this.picbxLogo.BackColor = System.Drawing.Color.White;
		this.picbxLogo.Image = ImageResources.GetImagePickerLogo();
		this.picbxLogo.Location = new System.Drawing.Point(16, 16);
		this.picbxLogo.Name = "picbxLogo";
		this.picbxLogo.Size = new System.Drawing.Size(48, 48);
		this.picbxLogo.TabIndex = 48;
		this.picbxLogo.TabStop = false;
		// 
		// ImagePickerForm
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(252, 257);
		this.Controls.Add(this.picbxLogo);
		this.Controls.Add(this.lblTitle);
		this.Controls.Add(this.lblMsg);
		this.Controls.Add(this.lblHeaderBack);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.imagebox);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "SelectImageForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Select Password Entry Image";
		this.Load += new System.EventHandler(this.ImagePickerForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.picbxLogo)).EndInit();
		this.ResumeLayout(false);
	}

	private void OKClick( object sender, System.EventArgs e )
	{
		if( imagebox.SelectedItems.Count == 0 )
		{
			MessageBox.Show( LocalizedText.GetString(-842495181), m_AppForm.GetSettings().GetApplicationTitle(),
			MessageBoxButtons.OK, MessageBoxIcon.Error);
			return;
		}

		// Item index equals image index because Load adds items in image order.
		SelectedIndex = imagebox.SelectedItems[0].Index;
		DialogResult = DialogResult.OK;
		Close();
	}

	private void CancelClick( object sender, System.EventArgs e )
	{
		DialogResult = DialogResult.Cancel;
		Close();
	}


	private void ImagePickerForm_Load( object sender, System.EventArgs e )
	{
		if( m_AppForm.GetSettings().IsAlwaysOnTop() )
			TopMost = true;
		else
			TopMost = false;

		ApplyToolTips();

		// Initialize the pictures
		imagebox.SmallImageList = m_Images;

		for( int cnt = 0; cnt < m_Images.Images.Count; ++cnt )
		{
			ListViewItem tempItem = new ListViewItem();
			// Items are labeled with their position: 0, 1, 2 and so on.
			tempItem.Text = cnt.ToString();
			tempItem.ImageIndex = cnt;
			imagebox.Items.Add( tempItem );
		}

		// Focus goes to the list so the arrow keys select at once.
		imagebox.Select();
	}

	private void imagebox_DoubleClick( object sender, System.EventArgs e )
	{
		SelectedIndex = imagebox.SelectedItems[0].Index;
		DialogResult = DialogResult.OK;
		Close();
	}


	void ApplyToolTips()
	{
		ToolTip InfoBox = new ToolTip( components );
		InfoBox.AutoPopDelay = 25000;
		InfoBox.InitialDelay = 1000;
		InfoBox.ReshowDelay = 500;
		InfoBox.ShowAlways = true;
		InfoBox.SetToolTip( this.btnOK, LocalizedText.GetString(-842495040) );
		InfoBox.SetToolTip( this.btnCancel, LocalizedText.GetString(-842487382) );
		InfoBox.SetToolTip( this.imagebox, LocalizedText.GetString(-842495090) );
	}
}
