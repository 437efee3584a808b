public sealed partial class WelcomeForm
{
	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.picbxLogo = new System.Windows.Forms.PictureBox();
		this.lblTitle = new System.Windows.Forms.Label();
		this.lblMsg = new System.Windows.Forms.Label();
		this.lblHeaderBack = new System.Windows.Forms.Label();
		this.txbxInfo = new System.Windows.Forms.TextBox();
		this.lblInfo1 = new System.Windows.Forms.Label();
		this.lblInfo2 = new System.Windows.Forms.Label();
		this.lblInfo3 = new System.Windows.Forms.Label();
		this.lblInfo4 = new System.Windows.Forms.Label();
		this.lblInfo5 = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.picbxLogo)).BeginInit();
		this.SuspendLayout();
		// 
		// btnOK
		// 
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(308, 248);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 1;
		this.btnOK.Text = "OK";
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(389, 248);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 2;
		this.btnCancel.Text = "Cancel";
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
		this.lblTitle.Text = "Welcome";
		// 
		// lblMsg
		// 
		this.lblMsg.BackColor = System.Drawing.Color.White;
		this.lblMsg.Location = new System.Drawing.Point(72, 39);
		this.lblMsg.Name = "lblMsg";
		this.lblMsg.Size = new System.Drawing.Size(392, 28);
		this.lblMsg.TabIndex = 44;
		this.lblMsg.Text = "Your passwords are kept in a database file, encrypted with one master password.";
		// 
		// lblHeaderBack
		// 
		this.lblHeaderBack.BackColor = System.Drawing.Color.White;
		this.lblHeaderBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblHeaderBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.lblHeaderBack.Location = new System.Drawing.Point(-8, 0);
		this.lblHeaderBack.Name = "lblHeaderBack";
		this.lblHeaderBack.Size = new System.Drawing.Size(485, 72);
		this.lblHeaderBack.TabIndex = 43;
		// 
		// lblInfo1
		// 
		this.lblInfo1.Location = new System.Drawing.Point(8, 84);
		this.lblInfo1.Name = "lblInfo1";
		this.lblInfo1.Size = new System.Drawing.Size(456, 19);
		this.lblInfo1.TabIndex = 3;
		this.lblInfo1.Text = "To begin, create a new database:";
		// 
		// lblInfo2
		// 
		this.lblInfo2.Location = new System.Drawing.Point(8, 106);
		this.lblInfo2.Name = "lblInfo2";
		this.lblInfo2.Size = new System.Drawing.Size(456, 32);
		this.lblInfo2.TabIndex = 4;
		this.lblInfo2.Text = "click OK, choose where the file goes and type the master password twice.";
		// 
		// lblInfo3
		// 
		this.lblInfo3.Location = new System.Drawing.Point(8, 140);
		this.lblInfo3.Name = "lblInfo3";
		this.lblInfo3.Size = new System.Drawing.Size(456, 32);
		this.lblInfo3.TabIndex = 5;
		this.lblInfo3.Text = "Keep the master password safe: without it the database cannot be opened.";
		// 
		// lblInfo4
		// 
		this.lblInfo4.Location = new System.Drawing.Point(8, 176);
		this.lblInfo4.Name = "lblInfo4";
		this.lblInfo4.Size = new System.Drawing.Size(456, 19);
		this.lblInfo4.TabIndex = 6;
		this.lblInfo4.Text = "The settings and the list of recent files are kept in this folder:";
		// 
		// txbxInfo
		// 
		this.txbxInfo.Location = new System.Drawing.Point(8, 198);
		this.txbxInfo.Name = "txbxInfo";
		this.txbxInfo.ReadOnly = true;
		this.txbxInfo.Size = new System.Drawing.Size(456, 20);
		this.txbxInfo.TabIndex = 7;
		// 
		// lblInfo5
		// 
		this.lblInfo5.Location = new System.Drawing.Point(8, 224);
		this.lblInfo5.Name = "lblInfo5";
		this.lblInfo5.Size = new System.Drawing.Size(456, 19);
		this.lblInfo5.TabIndex = 8;
		this.lblInfo5.Text = "Cancel closes this window; File, New Database... creates one later.";
		// 
		// WelcomeForm
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(474, 280);
		this.Controls.Add(this.picbxLogo);
		this.Controls.Add(this.lblTitle);
		this.Controls.Add(this.lblMsg);
		this.Controls.Add(this.lblHeaderBack);
		this.Controls.Add(this.lblInfo1);
		this.Controls.Add(this.lblInfo2);
		this.Controls.Add(this.lblInfo3);
		this.Controls.Add(this.lblInfo4);
		this.Controls.Add(this.txbxInfo);
		this.Controls.Add(this.lblInfo5);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "WelcomeForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Welcome";
		this.Load += new System.EventHandler(this.WelcomeForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.picbxLogo)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
