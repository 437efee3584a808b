public sealed partial class EntriesForm
{
	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.picbxLogo = new System.Windows.Forms.PictureBox();
		this.lblTitle = new System.Windows.Forms.Label();
		this.lblMsg = new System.Windows.Forms.Label();
		this.lblHeaderBack = new System.Windows.Forms.Label();
		this.grpbxEntry = new System.Windows.Forms.GroupBox();
		this.lvEntries = new System.Windows.Forms.ListView();
		this.colName = new System.Windows.Forms.ColumnHeader();
		this.colValue = new System.Windows.Forms.ColumnHeader();
		this.ctxmnuEntries = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
		this.grpbxDetails = new System.Windows.Forms.GroupBox();
		this.lblName = new System.Windows.Forms.Label();
		this.lblValue = new System.Windows.Forms.Label();
		this.btnCopy = new System.Windows.Forms.Button();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnClose = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)(this.picbxLogo)).BeginInit();
		this.grpbxEntry.SuspendLayout();
		this.ctxmnuEntries.SuspendLayout();
		this.grpbxDetails.SuspendLayout();
		this.SuspendLayout();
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
		this.lblTitle.Size = new System.Drawing.Size(392, 23);
		this.lblTitle.TabIndex = 45;
		this.lblTitle.Text = "Entry Details";
		// 
		// lblMsg
		// 
		this.lblMsg.BackColor = System.Drawing.Color.White;
		this.lblMsg.Location = new System.Drawing.Point(72, 39);
		this.lblMsg.Name = "lblMsg";
		this.lblMsg.Size = new System.Drawing.Size(392, 28);
		this.lblMsg.TabIndex = 44;
		this.lblMsg.Text = "Every field of the entry. Select one to see it below and copy its value.";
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
		// grpbxEntry
		// 
		this.grpbxEntry.Controls.Add(this.lvEntries);
		this.grpbxEntry.Location = new System.Drawing.Point(8, 80);
		this.grpbxEntry.Name = "grpbxEntry";
		this.grpbxEntry.Size = new System.Drawing.Size(456, 224);
		this.grpbxEntry.TabIndex = 0;
		this.grpbxEntry.TabStop = false;
		this.grpbxEntry.Text = "Entry";
		// 
		// lvEntries
		// 
		this.lvEntries.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colName,
			this.colValue});
		this.lvEntries.ContextMenuStrip = this.ctxmnuEntries;
		this.lvEntries.FullRowSelect = true;
		this.lvEntries.HideSelection = false;
		this.lvEntries.Location = new System.Drawing.Point(8, 16);
		this.lvEntries.MultiSelect = false;
		this.lvEntries.Name = "lvEntries";
		this.lvEntries.Size = new System.Drawing.Size(440, 200);
		this.lvEntries.TabIndex = 1;
		this.lvEntries.UseCompatibleStateImageBehavior = false;
		this.lvEntries.View = System.Windows.Forms.View.Details;
		this.lvEntries.SelectedIndexChanged += new System.EventHandler(this.lvEntries_SelectedIndexChanged);
		// 
		// colName
		// 
		this.colName.Text = "Field";
		this.colName.Width = 140;
		// 
		// colValue
		// 
		this.colValue.Text = "Value";
		this.colValue.Width = 280;
		// 
		// ctxmnuEntries
		// 
		this.ctxmnuEntries.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuCopy});
		this.ctxmnuEntries.Name = "ctxmnuEntries";
		// 
		// mnuCopy
		// 
		this.mnuCopy.Name = "mnuCopy";
		this.mnuCopy.Text = "&Copy";
		this.mnuCopy.Click += new System.EventHandler(this.btnCopy_Click);
		// 
		// grpbxDetails
		// 
		this.grpbxDetails.Controls.Add(this.lblName);
		this.grpbxDetails.Controls.Add(this.lblValue);
		this.grpbxDetails.Controls.Add(this.btnCopy);
		this.grpbxDetails.Location = new System.Drawing.Point(8, 312);
		this.grpbxDetails.Name = "grpbxDetails";
		this.grpbxDetails.Size = new System.Drawing.Size(456, 72);
		this.grpbxDetails.TabIndex = 2;
		this.grpbxDetails.TabStop = false;
		this.grpbxDetails.Text = "Selected Field";
		// 
		// lblName
		// 
		this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblName.Location = new System.Drawing.Point(8, 19);
		this.lblName.Name = "lblName";
		this.lblName.Size = new System.Drawing.Size(356, 19);
		this.lblName.TabIndex = 3;
		// 
		// lblValue
		// 
		this.lblValue.Location = new System.Drawing.Point(8, 42);
		this.lblValue.Name = "lblValue";
		this.lblValue.Size = new System.Drawing.Size(356, 24);
		this.lblValue.TabIndex = 4;
		this.lblValue.UseMnemonic = false;
		// 
		// btnCopy
		// 
		this.btnCopy.Location = new System.Drawing.Point(373, 16);
		this.btnCopy.Name = "btnCopy";
		this.btnCopy.Size = new System.Drawing.Size(75, 23);
		this.btnCopy.TabIndex = 5;
		this.btnCopy.Text = "&Copy";
		this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
		// 
		// btnOK
		// 
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(308, 392);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 23);
		this.btnOK.TabIndex = 6;
		this.btnOK.Text = "OK";
		// 
		// btnClose
		// 
		this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnClose.Location = new System.Drawing.Point(389, 392);
		this.btnClose.Name = "btnClose";
		this.btnClose.Size = new System.Drawing.Size(75, 23);
		this.btnClose.TabIndex = 7;
		this.btnClose.Text = "Close";
		// 
		// EntriesForm
		// 
		this.AcceptButton = this.btnOK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnClose;
		this.ClientSize = new System.Drawing.Size(474, 424);
		this.Controls.Add(this.picbxLogo);
		this.Controls.Add(this.lblTitle);
		this.Controls.Add(this.lblMsg);
		this.Controls.Add(this.lblHeaderBack);
		this.Controls.Add(this.grpbxEntry);
		this.Controls.Add(this.grpbxDetails);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.btnClose);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "EntriesForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Entry Details";
		this.Load += new System.EventHandler(this.EntriesForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.picbxLogo)).EndInit();
		this.grpbxEntry.ResumeLayout(false);
		this.ctxmnuEntries.ResumeLayout(false);
		this.grpbxDetails.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion
}
