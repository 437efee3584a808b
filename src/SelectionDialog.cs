/*
 * Shows a modal checked list of 13 localized options and reports whether the user confirmed. Load
 * sets TopMost from the always-on-top setting, attaches tooltips, checks the first seven entries
 * and focuses the list. OK and Cancel only set DialogResult and close. Nothing is validated, so OK
 * comes back even with nothing checked. The check states stay in the public OptionList, where code
 * outside the class can read them after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
/************************************************************/
public sealed class SelectionDialog : System.Windows.Forms.Form
{
	/*----------------------------------------------------*/
	private System.Windows.Forms.Label lblForm;
	/// <summary>
	/// This is the form's AcceptButton, so Enter returns OK.
	/// </summary>
	private System.Windows.Forms.Button btnOkay;
	/// <summary>
	/// This is the form's CancelButton, so Escape returns Cancel.
	/// </summary>
	private System.Windows.Forms.Button btnCancel;
	/// <summary>
	/// Unlike the other controls, this list is public, so its checked entries can be read from
	/// outside. The entry order comes from the AddRange below, and Load sets the default checks by
	/// index.
	/// </summary>
	public System.Windows.Forms.CheckedListBox OptionList;
	private System.Windows.Forms.PictureBox pbImage;
	private System.Windows.Forms.Label lblTitle;
	private System.Windows.Forms.Label lblPrompt;
	private System.Windows.Forms.Label lblHeader;
	/// <summary>
	/// The tooltip in ApplyToolTips is built with this container, so disposing the form disposes
	/// that tooltip.
	/// </summary>
	private System.ComponentModel.Container components = new System.ComponentModel.Container();
	/// <summary>
	/// It is read only in Load, for the always-on-top setting.
	/// </summary>
	private PasswordManager passwordManager;
	/*----------------------------------------------------*/
	public SelectionDialog (PasswordManager manager)
	{
		// Nothing in InitializeComponent uses the manager, so it can be stored afterwards.
		InitializeComponent ();
		passwordManager = manager;
	}
	/*----------------------------------------------------*/
	protected override void Dispose(bool disposing)
	{
		// components is released only when disposing is true, while base.Dispose runs on both
		// paths.
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose ( disposing );
	}
	/*----------------------------------------------------*/
	private void InitializeComponent ()
	{
		// This resource manager is used only for the window icon below.
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionDialog));
		this.OptionList = new System.Windows.Forms.CheckedListBox();
		this.lblForm = new System.Windows.Forms.Label();
		this.btnOkay = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.pbImage = new System.Windows.Forms.PictureBox();
		this.lblTitle = new System.Windows.Forms.Label();
		this.lblPrompt = new System.Windows.Forms.Label();
		this.lblHeader = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
		// Layout stays suspended until every property is set. ResumeLayout(false) at the end lifts
		// the suspension without forcing an immediate layout pass.
		this.SuspendLayout();
		// 
		// OptionList
		// 
		this.OptionList.Items.AddRange(new object[] {
		LocalizedText.GetString(-842465863),
		LocalizedText.GetString(-842482373),
		LocalizedText.GetString(-842482308),
		LocalizedText.GetString(-842465880),
		LocalizedText.GetString(-842482377),
		LocalizedText.GetString(-842482323),
		LocalizedText.GetString(-842482429),
		LocalizedText.GetString(-842468770),
		LocalizedText.GetString(-842468752),
		LocalizedText.GetString(-842468755),
		LocalizedText.GetString(-842468859),
		LocalizedText.GetString(-842468828),
		LocalizedText.GetString(-842468666)});
		// The list starts at y 104, just below lblForm (85 + 16 = 101). It ends at 104 + 154 =
		// 258, which leaves room for the buttons at y 264.
		this.OptionList.Location = new System.Drawing.Point(12, 104);
		this.OptionList.Name = LocalizedText.GetString(-842468620);
		this.OptionList.Size = new System.Drawing.Size(253, 154);
		this.OptionList.TabIndex = 0;
		// 
		// lblForm
		// 
		this.lblForm.Location = new System.Drawing.Point(12, 85);
		this.lblForm.Name = LocalizedText.GetString(-842487048);
		this.lblForm.Size = new System.Drawing.Size(253, 16);
		this.lblForm.TabIndex = 12;
		this.lblForm.Text = LocalizedText.GetString(-842468636);
		// 
		// btnOkay
		// 
		this.btnOkay.Location = new System.Drawing.Point(110, 264);
		// These are the same name and caption ids that SaveAsDialog uses for its export button.
		this.btnOkay.Name = LocalizedText.GetString(-842487232);
		this.btnOkay.Size = new System.Drawing.Size(75, 23);
		this.btnOkay.TabIndex = 1;
		this.btnOkay.Text = LocalizedText.GetString(-842487180);
		this.btnOkay.Click += new System.EventHandler(this.btnOkay_Click);
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		// Because DialogResult is set on the button, a click already closes the modal form with
		// Cancel. btnCancel_Click sets the same value and calls Close, so the result is Cancel
		// either way.
		this.btnCancel.Location = new System.Drawing.Point(190, 264);
		this.btnCancel.Name = LocalizedText.GetString(-842487169);
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 2;
		this.btnCancel.Text = LocalizedText.GetString(-842487185);
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// pbImage
		// 
		this.pbImage.BackColor = System.Drawing.Color.White;
		// The image sits at 16,16 and is 48 wide, so it ends at x 64, and the title and prompt
		// start at x 72.
		this.pbImage.Image = ImageResources.GetSelectionImage();
		this.pbImage.Location = new System.Drawing.Point(16, 16);
		this.pbImage.Name = LocalizedText.GetString(-842486829);
		this.pbImage.Size = new System.Drawing.Size(48, 48);
		this.pbImage.TabIndex = 44;
		this.pbImage.TabStop = false;
		// 
		// lblTitle
		// 
		this.lblTitle.BackColor = System.Drawing.Color.White;
		// The title is bold at 8.25 points, and its font family name comes from LocalizedText.
		this.lblTitle.Font = new System.Drawing.Font(LocalizedText.GetString(-842487143), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblTitle.ForeColor = System.Drawing.Color.Blue;
		this.lblTitle.Location = new System.Drawing.Point(72, 16);
		this.lblTitle.Name = LocalizedText.GetString(-842487153);
		this.lblTitle.Size = new System.Drawing.Size(193, 23);
		this.lblTitle.TabIndex = 43;
		this.lblTitle.Text = LocalizedText.GetString(-842468725);
		// 
		// lblPrompt
		// 
		this.lblPrompt.BackColor = System.Drawing.Color.White;
		this.lblPrompt.Location = new System.Drawing.Point(72, 39);
		this.lblPrompt.Name = LocalizedText.GetString(-842486948);
		this.lblPrompt.Size = new System.Drawing.Size(193, 28);
		this.lblPrompt.TabIndex = 42;
		this.lblPrompt.Text = LocalizedText.GetString(-842468698);
		// 
		// lblHeader
		// 
		this.lblHeader.BackColor = System.Drawing.Color.White;
		this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblHeader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		// Starting at x -8 with a width of 288, the label spans -8 to 280, past the 277-pixel
		// client width. Its side borders fall outside the visible area, and the white band runs
		// edge to edge.
		this.lblHeader.Location = new System.Drawing.Point(-8, 0);
		this.lblHeader.Name = LocalizedText.GetString(-842486995);
		this.lblHeader.Size = new System.Drawing.Size(288, 72);
		this.lblHeader.TabIndex = 41;
		// 
		// SelectionDialog
		// 
		this.AcceptButton = this.btnOkay;
		// Scaling here uses AutoScaleBaseSize 5×13, while SaveAsDialog uses AutoScaleDimensions
		// with font mode.
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(277, 299);
		// Controls added earlier sit higher in the z-order. The image, title and prompt are added
		// before lblHeader, so they draw over the white header label that covers the same area.
		this.Controls.Add(this.pbImage);
		this.Controls.Add(this.lblTitle);
		this.Controls.Add(this.lblPrompt);
		this.Controls.Add(this.lblHeader);
		this.Controls.Add(this.btnOkay);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.lblForm);
		this.Controls.Add(this.OptionList);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842486835))));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = LocalizedText.GetString(-842468506);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = LocalizedText.GetString(-842468725);
		// The default checks and the focus are applied in this Load handler, which runs when the
		// form is first shown rather than at construction.
		this.Load += new System.EventHandler(this.SelectionDialog_Load);
		((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
		this.ResumeLayout(false);

	}
	/*----------------------------------------------------*/
	private void btnOkay_Click ( object sender, System.EventArgs e )
	{
		//set return result to ok
		DialogResult = System.Windows.Forms.DialogResult.OK;
		//close from
		Close ();
	}
	/*----------------------------------------------------*/
	private void btnCancel_Click ( object sender, System.EventArgs e )
	{
		//set return result to cancel
		DialogResult = System.Windows.Forms.DialogResult.Cancel;
		//close from
		Close ();
	}
	/*----------------------------------------------------*/
	private void SelectionDialog_Load(object sender, System.EventArgs e)
	{
		//check if always on top is set
		if ( passwordManager.GetSettings().IsAlwaysOnTop() ) 
		{
			//set form to display on top of all windows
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

		//initialize checkboxs
		OptionList.SetItemCheckState(0, System.Windows.Forms.CheckState.Checked);
		// Indexes 0 to 6 are checked, and 7 to 12 keep the default unchecked state. Reordering the
		// item list changes which options start checked. With fewer than seven items, these calls
		// throw ArgumentOutOfRangeException.
		OptionList.SetItemCheckState(1, System.Windows.Forms.CheckState.Checked);
		OptionList.SetItemCheckState(2, System.Windows.Forms.CheckState.Checked);
		OptionList.SetItemCheckState(3, System.Windows.Forms.CheckState.Checked);
		OptionList.SetItemCheckState(4, System.Windows.Forms.CheckState.Checked);
		OptionList.SetItemCheckState(5, System.Windows.Forms.CheckState.Checked);
		OptionList.SetItemCheckState(6, System.Windows.Forms.CheckState.Checked);

		//set focus on option list
		OptionList.Select ();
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
		frmToolTip.SetToolTip (btnOkay, LocalizedText.GetString(-842468586));
		// This is the same tooltip id that SaveAsDialog uses for its Cancel button.
		frmToolTip.SetToolTip (btnCancel, LocalizedText.GetString(-842487382));
		// The list's hint shows while the pointer rests on any part of the list.
		frmToolTip.SetToolTip (OptionList, LocalizedText.GetString(-842468554));
	}
}
/************************************************************/
