public sealed partial class MainForm2
{
	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.btnOK = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.btnMore = new System.Windows.Forms.Button();
		this.lblField1 = new System.Windows.Forms.Label();
		this.lblField2 = new System.Windows.Forms.Label();
		this.lblField3 = new System.Windows.Forms.Label();
		this.txbxField1 = new System.Windows.Forms.TextBox();
		this.txbxField2 = new System.Windows.Forms.TextBox();
		this.picbxLogo = new System.Windows.Forms.PictureBox();
		this.lblTitle = new System.Windows.Forms.Label();
		this.lblMsg = new System.Windows.Forms.Label();
		this.lblHeaderBack = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.picbxLogo)).BeginInit();
		this.SuspendLayout();
		// 
		// btnOK
		// 
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(230, 168);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 3;
		this.btnOK.Text = "OK";
		// 
		// btnCancel
		// 
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(311, 168);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 4;
		this.btnCancel.Text = "Cancel";
		// 
		// btnMore
		// 
		this.btnMore.Location = new System.Drawing.Point(8, 168);
		this.btnMore.Name = "btnMore";
		this.btnMore.Size = new System.Drawing.Size(75, 23);
		this.btnMore.TabIndex = 2;
		this.btnMore.Text = "More...";
		// 
		// lblField1
		// 
		this.lblField1.Location = new System.Drawing.Point(8, 83);
		this.lblField1.Name = "lblField1";
		this.lblField1.Size = new System.Drawing.Size(96, 19);
		this.lblField1.TabIndex = 5;
		this.lblField1.Text = "Field 1:";
		// 
		// txbxField1
		// 
		this.txbxField1.Location = new System.Drawing.Point(103, 80);
		this.txbxField1.Name = "txbxField1";
		this.txbxField1.Size = new System.Drawing.Size(283, 20);
		this.txbxField1.TabIndex = 0;
		// 
		// lblField2
		// 
		this.lblField2.Location = new System.Drawing.Point(8, 111);
		this.lblField2.Name = "lblField2";
		this.lblField2.Size = new System.Drawing.Size(96, 19);
		this.lblField2.TabIndex = 6;
		this.lblField2.Text = "Field 2:";
		// 
		// txbxField2
		// 
		this.txbxField2.Location = new System.Drawing.Point(103, 108);
		this.txbxField2.Name = "txbxField2";
		this.txbxField2.Size = new System.Drawing.Size(283, 20);
		this.txbxField2.TabIndex = 1;
		// 
		// lblField3
		// 
		this.lblField3.Location = new System.Drawing.Point(8, 139);
		this.lblField3.Name = "lblField3";
		this.lblField3.Size = new System.Drawing.Size(378, 19);
		this.lblField3.TabIndex = 7;
		this.lblField3.Text = "Field 3";
		// 
		// picbxLogo
		// 
		this.picbxLogo.BackColor = System.Drawing.Color.White;
		this.picbxLogo.Image = ImageResources.GetEntryLogo();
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
		this.lblTitle.Size = new System.Drawing.Size(312, 23);
		this.lblTitle.TabIndex = 45;
		// 
		// lblMsg
		// 
		this.lblMsg.BackColor = System.Drawing.Color.White;
		this.lblMsg.Location = new System.Drawing.Point(72, 39);
		this.lblMsg.Name = "lblMsg";
		this.lblMsg.Size = new System.Drawing.Size(312, 28);
		this.lblMsg.TabIndex = 44;
		// 
		// lblHeaderBack
		// 
		this.lblHeaderBack.BackColor = System.Drawing.Color.White;
		this.lblHeaderBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblHeaderBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.lblHeaderBack.Location = new System.Drawing.Point(-8, 0);
		this.lblHeaderBack.Name = "lblHeaderBack";
		this.lblHeaderBack.Size = new System.Drawing.Size(405, 72);
		this.lblHeaderBack.TabIndex = 43;
		// 
		// MainForm2
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(394, 200);
		this.Controls.Add(this.picbxLogo);
		this.Controls.Add(this.lblTitle);
		this.Controls.Add(this.lblMsg);
		this.Controls.Add(this.lblHeaderBack);
		this.Controls.Add(this.lblField1);
		this.Controls.Add(this.txbxField1);
		this.Controls.Add(this.lblField2);
		this.Controls.Add(this.txbxField2);
		this.Controls.Add(this.lblField3);
		this.Controls.Add(this.btnMore);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "MainForm2";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		((System.ComponentModel.ISupportInitialize)(this.picbxLogo)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
