/*
 * Asks for a password and a database file, then opens that file through the main form. The file
 * list starts with the filename passed in, followed by up to five recent filenames from the main
 * form's common object. On Load the list is filled and the password box gets focus. On Shown the
 * cursor briefly moves over the prompt label, a synthetic left click is sent, and the cursor is
 * put back. OK passes the Database field by ref to OpenDatabase, and only a zero result records
 * the file as recent, stores the password on the main form and closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Password_Manager_Deluxe;
using System.Runtime.InteropServices;

public sealed class OpenDatabaseForm : System.Windows.Forms.Form
{

    private System.Windows.Forms.Button cmdOK;
    private System.Windows.Forms.Button cmdCancel;
    /// <summary>
    /// Tooltips made in CreateToolTips are attached to this container, so Dispose releases them
    /// along with it.
    /// </summary>
    private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
    private System.Windows.Forms.GroupBox grpPW;
    private System.Windows.Forms.Label lblReadPassword;
    private System.Windows.Forms.TextBox txtPassword;
    private System.Windows.Forms.Label lblPassword;
    private System.Windows.Forms.CheckBox chkShowHide;
    private System.Windows.Forms.PictureBox pbLogo;
    private System.Windows.Forms.Label lblHeaderBack;
    private System.Windows.Forms.Label lblMsg;
    private System.Windows.Forms.Label lblTitle;
    /// <summary>
    /// The main form supplies objCommon (recent filenames, company name, homepage), OpenDatabase,
    /// SetPassword and ShowErrorToDeveloper.
    /// </summary>
    private PasswordManager frmMain;
    /// <summary>
    /// Always becomes item 0 of the file list, so it is the default selection.
    /// </summary>
    private string sFilenameFirst;
    private System.Windows.Forms.Label lblOpenOrMerge;
    private RecentFilesComboBox cmbFilename;
    private Button cmdReset;
    /// <summary>
    /// OpenDatabase writes into this field by ref, so after OK it holds whatever the main form
    /// opened.
    /// </summary>
    public PasswordDB Database;

    [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
    private static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint cButtons, nint dwExtraInfo);


    /// <summary>
    /// database is held by reference in Database, and cmdOK passes Database by ref, so after OK the
    /// caller reads the opened database from this field.
    /// </summary>
    public OpenDatabaseForm(PasswordManager manager, string filename, ref PasswordDB database)
    {
        InitializeComponent();
        frmMain = manager;
        sFilenameFirst = filename;
        Database = database;
    }

    //simulates a left mouse click at the current cursor position
    private void SimulateLeftClick()
    {
        // left click
        mouse_event(0x02, 0, 0, 0, default(nint));
        // left release
        mouse_event(0x04, 0, 0, 0, default(nint));
    }


    /// <summary>
    /// Disposing the container also disposes the tooltip created in CreateToolTips.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(OpenDatabaseForm));
        this.cmdOK = new System.Windows.Forms.Button();
        this.cmdCancel = new System.Windows.Forms.Button();
        this.grpPW = new System.Windows.Forms.GroupBox();
        cmbFilename = new RecentFilesComboBox();
        lblOpenOrMerge = new Label();
        this.chkShowHide = new System.Windows.Forms.CheckBox();
        this.lblReadPassword = new System.Windows.Forms.Label();
        this.txtPassword = new System.Windows.Forms.TextBox();
        this.lblPassword = new System.Windows.Forms.Label();
        this.lblTitle = new System.Windows.Forms.Label();
        this.lblMsg = new System.Windows.Forms.Label();
        this.lblHeaderBack = new System.Windows.Forms.Label();
        this.pbLogo = new System.Windows.Forms.PictureBox();
        this.cmdReset = new System.Windows.Forms.Button();
        this.grpPW.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.pbLogo).BeginInit();
        this.SuspendLayout();
        // 
        // cmdOK
        // 
        this.cmdOK.Location = new System.Drawing.Point(67, 210);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.Size = new System.Drawing.Size(75, 23);
        this.cmdOK.TabIndex = 4;
        this.cmdOK.Text = "&OK";
        this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
        // 
        // cmdCancel
        // 
        this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cmdCancel.Location = new System.Drawing.Point(148, 210);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.Size = new System.Drawing.Size(75, 23);
        this.cmdCancel.TabIndex = 5;
        this.cmdCancel.Text = "&Cancel";
        this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
        // 
        // grpPW
        // 
        this.grpPW.Controls.Add(this.cmbFilename);
        this.grpPW.Controls.Add(lblOpenOrMerge);
        this.grpPW.Controls.Add(this.chkShowHide);
        this.grpPW.Controls.Add(this.lblReadPassword);
        this.grpPW.Controls.Add(this.txtPassword);
        this.grpPW.Controls.Add(this.lblPassword);
        this.grpPW.Location = new System.Drawing.Point(8, 72);
        this.grpPW.Name = "grpPW";
        this.grpPW.Size = new System.Drawing.Size(296, 132);
        this.grpPW.TabIndex = 0;
        this.grpPW.TabStop = false;
        // 
        // cmbFilename
        // 
        cmbFilename.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbFilename.DropDownWidth = 121;
        this.cmbFilename.FormattingEnabled = true;
        this.cmbFilename.IntegralHeight = false;
        this.cmbFilename.Location = new System.Drawing.Point(11, 32);
        this.cmbFilename.Name = "cmbFilename";
        this.cmbFilename.Size = new System.Drawing.Size(276, 21);
        this.cmbFilename.TabIndex = 50;
        // 
        // lblOpenOrMerge
        // 
        lblOpenOrMerge.AutoSize = true;
        lblOpenOrMerge.Location = new System.Drawing.Point(8, 16);
        lblOpenOrMerge.Name = "lblOpenOrMerge";
        lblOpenOrMerge.Size = new System.Drawing.Size(147, 13);
        lblOpenOrMerge.TabIndex = 49;
        lblOpenOrMerge.Text = "Selected File_DELETE Password Database or Merge With:";
        // 
        // chkShowHide
        // 
        chkShowHide.Appearance = Appearance.Button;
        chkShowHide.AutoSize = true;
        chkShowHide.Image = ImageResources.Viewing_GlassesCrop;
        this.chkShowHide.Location = new System.Drawing.Point(269, 99);
        this.chkShowHide.Name = "chkShowHide";
        this.chkShowHide.Size = new System.Drawing.Size(22, 22);
        this.chkShowHide.TabIndex = 3;
        this.chkShowHide.UseVisualStyleBackColor = true;
        this.chkShowHide.CheckedChanged += new System.EventHandler(this.chkShowHide_CheckedChanged);
        // 
        // lblReadPassword
        // 
        this.lblReadPassword.Location = new System.Drawing.Point(8, 65);
        this.lblReadPassword.Name = "lblReadPassword";
        this.lblReadPassword.Size = new System.Drawing.Size(280, 32);
        this.lblReadPassword.TabIndex = 48;
        this.lblReadPassword.Text = "The selected file_DELETE must read a password from you. Please type it into the b" +
            "ox and click \"OK\".";
        // 
        // txtPassword
        // 
        this.txtPassword.Location = new System.Drawing.Point(102, 100);
        this.txtPassword.Name = "txtPassword";
        this.txtPassword.Size = new System.Drawing.Size(161, 20);
        this.txtPassword.TabIndex = 2;
        // 
        // lblPassword
        // 
        this.lblPassword.Location = new System.Drawing.Point(9, 100);
        this.lblPassword.Name = "lblPassword";
        this.lblPassword.Size = new System.Drawing.Size(96, 16);
        this.lblPassword.TabIndex = 44;
        this.lblPassword.Text = "&Password:";
        this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblTitle
        // 
        this.lblTitle.BackColor = System.Drawing.Color.White;
        this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.ForeColor = System.Drawing.Color.Blue;
        this.lblTitle.Location = new System.Drawing.Point(72, 16);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(232, 23);
        this.lblTitle.TabIndex = 48;
        this.lblTitle.Text = "Select or Verify Password";
        // 
        // lblMsg
        // 
        this.lblMsg.BackColor = System.Drawing.Color.White;
        this.lblMsg.Location = new System.Drawing.Point(72, 39);
        this.lblMsg.Name = "lblMsg";
        this.lblMsg.Size = new System.Drawing.Size(232, 28);
        this.lblMsg.TabIndex = 47;
        this.lblMsg.Text = "Password Retrieval";
        // 
        // lblHeaderBack
        // 
        this.lblHeaderBack.BackColor = System.Drawing.Color.White;
        this.lblHeaderBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblHeaderBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.lblHeaderBack.Location = new System.Drawing.Point(-8, 0);
        this.lblHeaderBack.Name = "lblHeaderBack";
        this.lblHeaderBack.Size = new System.Drawing.Size(326, 72);
        this.lblHeaderBack.TabIndex = 46;
        // 
        // pbLogo
        // 
        this.pbLogo.BackColor = System.Drawing.Color.White;
        this.pbLogo.Image = ImageResources.key_blueandred;
        this.pbLogo.Location = new System.Drawing.Point(16, 16);
        this.pbLogo.Name = "pbLogo";
        this.pbLogo.Size = new System.Drawing.Size(48, 48);
        this.pbLogo.TabIndex = 49;
        this.pbLogo.TabStop = false;
        // 
        // cmdReset
        // 
        cmdReset.Location = new System.Drawing.Point(229, 210);
        cmdReset.Name = "cmdReset";
        cmdReset.Size = new System.Drawing.Size(75, 23);
        cmdReset.TabIndex = 55;
        cmdReset.Text = "&Reset...";
        cmdReset.Click += new EventHandler(this.cmdReset_Click);
        // 
        // OpenDatabaseForm
        // 
        this.AcceptButton = this.cmdOK;
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.cmdCancel;
        this.ClientSize = new System.Drawing.Size(314, 241);
        this.Controls.Add(cmdReset);
        this.Controls.Add(this.pbLogo);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.lblMsg);
        this.Controls.Add(this.lblHeaderBack);
        this.Controls.Add(this.grpPW);
        this.Controls.Add(this.cmdCancel);
        this.Controls.Add(this.cmdOK);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "OpenDatabaseForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Select or Verify Password";
        this.Shown += new System.EventHandler(this.OpenDatabaseForm_Shown);
        this.Load += new System.EventHandler(this.OpenDatabaseForm_Load);
        this.grpPW.ResumeLayout(false);
        this.grpPW.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.pbLogo).EndInit();
        this.ResumeLayout(false);

    }

    private void OpenDatabaseForm_Load(object sender, System.EventArgs e)
    {
        this.BringToFront();
        // TopMost keeps the dialog above the main form while it waits for the password.
        this.TopMost = true;
        this.Select();
        this.Focus();

        CreateToolTips();
        txtPassword.PasswordChar = '●';
        // The box starts masked; checking fires CheckedChanged, which sets the same mask character
        // as the line above.
        chkShowHide.Checked = true;
        // The current file is recorded as recent before the five recent slots are read.
        frmMain.objCommon.AddFilenameToRecent(sFilenameFirst);
        // Item 0 is the current file; each slot after it is skipped when null, empty or already
        // listed. For example, if slot 1 equals the current file and only slot 3 holds another
        // path, the list has two entries.
        cmbFilename.Items.Add(sFilenameFirst);
        // Add the most recently used after the current file opened
        if (frmMain.objCommon.sRecentFilename1 != null && frmMain.objCommon.sRecentFilename1.Length > 0
            && cmbFilename.Items.IndexOf(frmMain.objCommon.sRecentFilename1) == -1)
        {
            cmbFilename.Items.Add(frmMain.objCommon.sRecentFilename1);
        }
        if (frmMain.objCommon.sRecentFilename2 != null && frmMain.objCommon.sRecentFilename2.Length > 0
            && cmbFilename.Items.IndexOf(frmMain.objCommon.sRecentFilename2) == -1)
        {
            cmbFilename.Items.Add(frmMain.objCommon.sRecentFilename2);
        }
        if (frmMain.objCommon.sRecentFilename3 != null && frmMain.objCommon.sRecentFilename3.Length > 0
            && cmbFilename.Items.IndexOf(frmMain.objCommon.sRecentFilename3) == -1)
        {
            cmbFilename.Items.Add(frmMain.objCommon.sRecentFilename3);
        }
        if (frmMain.objCommon.sRecentFilename4 != null && frmMain.objCommon.sRecentFilename4.Length > 0
            && cmbFilename.Items.IndexOf(frmMain.objCommon.sRecentFilename4) == -1)
        {
            cmbFilename.Items.Add(frmMain.objCommon.sRecentFilename4);
        }
        if (frmMain.objCommon.sRecentFilename5 != null && frmMain.objCommon.sRecentFilename5.Length > 0
            && cmbFilename.Items.IndexOf(frmMain.objCommon.sRecentFilename5) == -1)
        {
            cmbFilename.Items.Add(frmMain.objCommon.sRecentFilename5);
        }
        // Index 0 always exists because the current file was added first, so SelectedItem is set
        // before OK can be clicked.
        cmbFilename.SelectedIndex = 0;
        cmbFilename.Refresh();

        this.Focus();
        this.Select();
        // Focus is set again after the list is filled so that typing goes straight into the
        // password box.
        txtPassword.Focus();
        txtPassword.Select();
    }

    private void cmdOK_Click(object sender, System.EventArgs e)
    {
        int res = 0;

        // Only a zero-length password is rejected here; whitespace is passed on to OpenDatabase
        // unchanged.
        if (txtPassword.Text.Length == 0)
        {
            System.Windows.Forms.MessageBox.Show("Please enter the password into the box.", frmMain.objCommon.sCompanyName,
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            txtPassword.Focus();
            txtPassword.SelectAll();
            return;
        }

        // With DropDownList style and index 0 preset, SelectedItem holds one of the listed
        // filenames.
        res = frmMain.OpenDatabase(ref Database, cmbFilename.SelectedItem.ToString(), txtPassword.Text, true);
        // Codes 1 and 11 get specific messages and 0 means success; any other value is reported as
        // unknown. On every failure the dialog stays open with the password selected, ready to be
        // retyped.
        switch (res)
        {
            case 1:
                System.Windows.Forms.MessageBox.Show("Incorrect password.", frmMain.objCommon.sCompanyName,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                txtPassword.Focus();
                txtPassword.SelectAll();
                break;
            case 11: // wrong xml format
                System.Windows.Forms.MessageBox.Show("The selected file is not a Password Manager Deluxe database file.",
                    frmMain.objCommon.sCompanyName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                txtPassword.Focus();
                txtPassword.SelectAll();
                break;
            case 0: // successfully opened database
                // The chosen file is moved into the recent list only after it opened successfully.
                frmMain.objCommon.AddFilenameToRecent(cmbFilename.SelectedItem.ToString());
                frmMain.SetPassword(txtPassword.Text);
                // Setting DialogResult on a modal form ends ShowDialog with OK for the caller.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                break;
            default: // unknown error code
                System.Windows.Forms.MessageBox.Show("Unknown error.", frmMain.objCommon.sCompanyName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                txtPassword.Focus();
                txtPassword.SelectAll();
                break;
        }
    }

    private void cmdCancel_Click(object sender, System.EventArgs e)
    {
        // This button is also the form's CancelButton, so Escape takes the same path.
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.Close();
    }

    private void chkShowHide_CheckedChanged(object sender, System.EventArgs e)
    {
        // Checked means masked with the dot character; '\0' removes the mask and shows plain text.
        if (chkShowHide.Checked == true)
        {
            txtPassword.PasswordChar = '●';
        }
        else
        {
            txtPassword.PasswordChar = '\0';
        }
    }

    private void CreateToolTips()
    {
        //Create the ToolTip and associate with the Form container.
        ToolTip toolTip1 = new ToolTip(components);

        //Set up the delays for the ToolTip.
        toolTip1.AutoPopDelay = 25000;
        // Delays are in milliseconds: a tip appears after 1 s, stays up to 25 s, and takes 0.5 s
        // to appear when moving between controls.
        toolTip1.InitialDelay = 1000;
        toolTip1.ReshowDelay = 500;
        //Force the ToolTip text to be displayed whether or not the form is active.
        toolTip1.ShowAlways = true;

        //Set up the ToolTip text for the controls.
        toolTip1.SetToolTip(cmdOK, "Selected database will attempt to open using the typed password");
        toolTip1.SetToolTip(cmdCancel, "Nothing will happen, closes this form");
        toolTip1.SetToolTip(cmbFilename, "This is a list of password databases taken from those most recently used");
        toolTip1.SetToolTip(chkShowHide, "Show or Hide password");
        toolTip1.SetToolTip(txtPassword, "Type the password here");
    }


    private void OpenDatabaseForm_Shown(object sender, System.EventArgs e)
    {
        // Moves the cursor to the centre of the prompt label, clicks, then puts the cursor back
        // where it was. The position uses the label's bounds, which are relative to the group box,
        // mapped through the group box: a label at (8,65) sized 280x32 gives the point (148,81).
        System.Drawing.Point objCurrentMousePos = Cursor.Position;
        // Bounds are relative to the group box, so PointToScreen is called on the label's parent,
        // not on the form.
        Cursor.Position = lblReadPassword.Parent.PointToScreen(new System.Drawing.Point(lblReadPassword.Bounds.Left + lblReadPassword.Bounds.Size.Width
            / 2, lblReadPassword.Bounds.Top + lblReadPassword.Bounds.Size.Height / 2));
        // The click is sent while the cursor is over the label, and only then is the saved
        // position restored.
        SimulateLeftClick();
        Cursor.Position = objCurrentMousePos;
    }

    /// <summary>
    /// Opens the homepage from the common object; it does not touch the database or the password
    /// box.
    /// </summary>
    private void cmdReset_Click(object sender, EventArgs e)
    {
        try
        {
            System.Diagnostics.Process.Start(frmMain.objCommon.GetHomepage());
        }
        catch (Exception ex)
        {
            // A failure to start the browser is reported through the main form, and the dialog
            // stays open.
            frmMain.ShowErrorToDeveloper(ex.ToString());
        }
    }


}
