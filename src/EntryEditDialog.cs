/*
 * Shows a modal form that creates, edits or only displays one password entry held in the manager's
 * database. On Load it fills the controls from the entry at entryIndex, or from defaults for a new
 * entry, and stamps the existing entry's last-accessed time. Edits to most fields set the shared
 * isModified flag, and password edits re-rate strength through the manager's bit count. Save
 * checks the input, records an unseen username in the settings, then either builds a new entry
 * under a fresh free id or writes the fields back into the existing entry. In view-only mode Save
 * writes nothing but still closes with OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Password_Manager_Deluxe;

public sealed class EntryEditDialog : Form
{
    /// <summary>
    /// Controls are built first so Load can fill them; the arguments are only stored here and read
    /// later by Load and the button handlers. For an existing entry entryIndex is the database
    /// position, while for a new entry groupId and groupName label the new record.
    /// </summary>
    public EntryEditDialog(PasswordManager manager, bool isNew, int groupId, string groupName, ImageList images, int entryIndex, bool viewOnly)
    {
        InitializeComponent();
        this.manager = manager;
        isNewEntry = isNew;
        this.groupId = groupId;
        this.groupName = groupName;
        imageList = images;
        this.entryIndex = entryIndex;
        isReadOnly = viewOnly;
    }
    /// <summary>
    /// Disposing components also disposes the ToolTip that SetupToolTips registers in that
    /// container.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the three tab pages (general, advanced, dates), the header and the Save/Cancel pair,
    /// and wires the change handlers that feed isModified; AcceptButton and CancelButton map Enter
    /// to Save and Escape to Cancel.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditDialog));
        titleLabel = new System.Windows.Forms.Label();
        titleTextBox = new System.Windows.Forms.TextBox();
        usernameLabel = new System.Windows.Forms.Label();
        webpageTextBox = new System.Windows.Forms.TextBox();
        webpageLabel = new System.Windows.Forms.Label();
        passwordLabel = new System.Windows.Forms.Label();
        confirmPasswordLabel = new System.Windows.Forms.Label();
        tabControl = new System.Windows.Forms.TabControl();
        generalTabPage = new System.Windows.Forms.TabPage();
        usernameComboBox = new System.Windows.Forms.ComboBox();
        otherLabel = new System.Windows.Forms.Label();
        otherTextBox = new System.Windows.Forms.TextBox();
        iconButton = new System.Windows.Forms.Button();
        hidePasswordCheckBox = new System.Windows.Forms.CheckBox();
        generatePasswordButton = new System.Windows.Forms.Button();
        passwordTextBox = new System.Windows.Forms.TextBox();
        confirmPasswordTextBox = new System.Windows.Forms.TextBox();
        strengthBitsLabel = new System.Windows.Forms.Label();
        iconLabel = new System.Windows.Forms.Label();
        strengthProgressBar = new System.Windows.Forms.ProgressBar();
        strengthLabel = new System.Windows.Forms.Label();
        advancedTabPage = new System.Windows.Forms.TabPage();
        showInTrayCheckBox = new System.Windows.Forms.CheckBox();
        showInTrayLabel = new System.Windows.Forms.Label();
        attachFileButton = new System.Windows.Forms.Button();
        saveAttachmentButton = new System.Windows.Forms.Button();
        removeAttachmentButton = new System.Windows.Forms.Button();
        attachmentTextBox = new System.Windows.Forms.TextBox();
        attachmentLabel = new System.Windows.Forms.Label();
        notesTextBox = new System.Windows.Forms.TextBox();
        notesLabel = new System.Windows.Forms.Label();
        datesTabPage = new System.Windows.Forms.TabPage();
        expiresDateTimePicker = new System.Windows.Forms.DateTimePicker();
        expiresLabel = new System.Windows.Forms.Label();
        anyFieldChangedLabel = new System.Windows.Forms.Label();
        anyFieldChangedTextBox = new System.Windows.Forms.TextBox();
        passwordChangedLabel = new System.Windows.Forms.Label();
        passwordChangedTextBox = new System.Windows.Forms.TextBox();
        lastAccessedLabel = new System.Windows.Forms.Label();
        lastAccessedTextBox = new System.Windows.Forms.TextBox();
        createdLabel = new System.Windows.Forms.Label();
        createdTextBox = new System.Windows.Forms.TextBox();
        cancelButton = new System.Windows.Forms.Button();
        saveButton = new System.Windows.Forms.Button();
        headerTitleLabel = new System.Windows.Forms.Label();
        headerDescriptionLabel = new System.Windows.Forms.Label();
        headerPanelLabel = new System.Windows.Forms.Label();
        saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        openFileDialog = new System.Windows.Forms.OpenFileDialog();
        headerPictureBox = new System.Windows.Forms.PictureBox();
        strengthRatingLabel = new System.Windows.Forms.Label();
        tabControl.SuspendLayout();
        generalTabPage.SuspendLayout();
        advancedTabPage.SuspendLayout();
        datesTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(headerPictureBox)).BeginInit();
        SuspendLayout();
        titleLabel.Location = new System.Drawing.Point(8, 43);
        titleLabel.Name = LocalizedText.GetString(-842483304);
        titleLabel.Size = new System.Drawing.Size(96, 23);
        titleLabel.TabIndex = 0;
        titleLabel.Text = LocalizedText.GetString(-842470600);
        titleTextBox.Location = new System.Drawing.Point(112, 40);
        titleTextBox.Name = LocalizedText.GetString(-842470609);
        titleTextBox.Size = new System.Drawing.Size(280, 20);
        titleTextBox.TabIndex = 0;
        titleTextBox.TextChanged += new System.EventHandler(titleTextBox_TextChanged);
        usernameLabel.Location = new System.Drawing.Point(8, 75);
        usernameLabel.Name = LocalizedText.GetString(-842470435);
        usernameLabel.Size = new System.Drawing.Size(96, 23);
        usernameLabel.TabIndex = 3;
        usernameLabel.Text = LocalizedText.GetString(-842470449);
        webpageTextBox.Location = new System.Drawing.Point(112, 207);
        webpageTextBox.Name = LocalizedText.GetString(-842470401);
        webpageTextBox.Size = new System.Drawing.Size(280, 20);
        webpageTextBox.TabIndex = 5;
        webpageTextBox.TextChanged += new System.EventHandler(webpageTextBox_TextChanged);
        webpageLabel.Location = new System.Drawing.Point(8, 210);
        webpageLabel.Name = LocalizedText.GetString(-842470417);
        webpageLabel.Size = new System.Drawing.Size(96, 23);
        webpageLabel.TabIndex = 5;
        webpageLabel.Text = LocalizedText.GetString(-842470498);
        passwordLabel.Location = new System.Drawing.Point(8, 106);
        passwordLabel.Name = LocalizedText.GetString(-842485307);
        passwordLabel.Size = new System.Drawing.Size(96, 23);
        passwordLabel.TabIndex = 7;
        passwordLabel.Text = LocalizedText.GetString(-842485257);
        confirmPasswordLabel.Location = new System.Drawing.Point(8, 141);
        confirmPasswordLabel.Name = LocalizedText.GetString(-842485273);
        confirmPasswordLabel.Size = new System.Drawing.Size(96, 23);
        confirmPasswordLabel.TabIndex = 9;
        confirmPasswordLabel.Text = LocalizedText.GetString(-842485353);
        tabControl.Controls.Add(generalTabPage);
        tabControl.Controls.Add(advancedTabPage);
        tabControl.Controls.Add(datesTabPage);
        tabControl.Location = new System.Drawing.Point(8, 72);
        tabControl.Name = LocalizedText.GetString(-842470513);
        tabControl.SelectedIndex = 0;
        tabControl.Size = new System.Drawing.Size(408, 288);
        tabControl.TabIndex = 11;
        generalTabPage.Controls.Add(strengthRatingLabel);
        generalTabPage.Controls.Add(usernameComboBox);
        generalTabPage.Controls.Add(otherLabel);
        generalTabPage.Controls.Add(otherTextBox);
        generalTabPage.Controls.Add(iconButton);
        generalTabPage.Controls.Add(hidePasswordCheckBox);
        generalTabPage.Controls.Add(generatePasswordButton);
        generalTabPage.Controls.Add(passwordTextBox);
        generalTabPage.Controls.Add(confirmPasswordTextBox);
        generalTabPage.Controls.Add(strengthBitsLabel);
        generalTabPage.Controls.Add(iconLabel);
        generalTabPage.Controls.Add(strengthProgressBar);
        generalTabPage.Controls.Add(strengthLabel);
        generalTabPage.Controls.Add(titleLabel);
        generalTabPage.Controls.Add(webpageTextBox);
        generalTabPage.Controls.Add(passwordLabel);
        generalTabPage.Controls.Add(titleTextBox);
        generalTabPage.Controls.Add(confirmPasswordLabel);
        generalTabPage.Controls.Add(usernameLabel);
        generalTabPage.Controls.Add(webpageLabel);
        generalTabPage.Location = new System.Drawing.Point(4, 22);
        generalTabPage.Name = LocalizedText.GetString(-842496583);
        generalTabPage.Size = new System.Drawing.Size(400, 262);
        generalTabPage.TabIndex = 0;
        generalTabPage.Text = LocalizedText.GetString(-842470467);
        generalTabPage.UseVisualStyleBackColor = true;
        usernameComboBox.FormattingEnabled = true;
        usernameComboBox.Location = new System.Drawing.Point(112, 72);
        usernameComboBox.Name = LocalizedText.GetString(-842470493);
        usernameComboBox.Size = new System.Drawing.Size(280, 21);
        usernameComboBox.TabIndex = 1;
        otherLabel.Location = new System.Drawing.Point(8, 242);
        otherLabel.Name = LocalizedText.GetString(-842482666);
        otherLabel.Size = new System.Drawing.Size(96, 17);
        otherLabel.TabIndex = 38;
        otherLabel.Text = LocalizedText.GetString(-842471331);
        otherTextBox.Location = new System.Drawing.Point(112, 239);
        otherTextBox.Name = LocalizedText.GetString(-842471360);
        otherTextBox.Size = new System.Drawing.Size(280, 20);
        otherTextBox.TabIndex = 6;
        iconButton.Location = new System.Drawing.Point(111, 5);
        iconButton.Name = LocalizedText.GetString(-842471306);
        iconButton.Size = new System.Drawing.Size(24, 24);
        iconButton.TabIndex = 10;
        iconButton.UseVisualStyleBackColor = true;
        iconButton.Click += new System.EventHandler(iconButton_Click);
        hidePasswordCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
        hidePasswordCheckBox.AutoSize = true;
        hidePasswordCheckBox.Image = ImageResources.GetShowPasswordImage();
        hidePasswordCheckBox.Location = new System.Drawing.Point(368, 136);
        hidePasswordCheckBox.Name = LocalizedText.GetString(-842485499);
        hidePasswordCheckBox.Size = new System.Drawing.Size(22, 22);
        hidePasswordCheckBox.TabIndex = 8;
        hidePasswordCheckBox.UseVisualStyleBackColor = true;
        hidePasswordCheckBox.CheckedChanged += new System.EventHandler(hidePasswordCheckBox_CheckedChanged);
        generatePasswordButton.Image = ImageResources.GetGeneratePasswordImage();
        generatePasswordButton.Location = new System.Drawing.Point(368, 103);
        generatePasswordButton.Name = LocalizedText.GetString(-842485493);
        generatePasswordButton.Size = new System.Drawing.Size(24, 24);
        generatePasswordButton.TabIndex = 7;
        generatePasswordButton.UseVisualStyleBackColor = true;
        generatePasswordButton.Click += new System.EventHandler(generatePasswordButton_Click);
        passwordTextBox.Location = new System.Drawing.Point(112, 103);
        passwordTextBox.Name = LocalizedText.GetString(-842485467);
        passwordTextBox.Size = new System.Drawing.Size(248, 20);
        passwordTextBox.TabIndex = 2;
        passwordTextBox.TextChanged += new System.EventHandler(passwordTextBox_TextChanged);
        confirmPasswordTextBox.Location = new System.Drawing.Point(112, 138);
        confirmPasswordTextBox.Name = LocalizedText.GetString(-842485292);
        confirmPasswordTextBox.Size = new System.Drawing.Size(248, 20);
        confirmPasswordTextBox.TabIndex = 3;
        strengthBitsLabel.Location = new System.Drawing.Point(302, 177);
        strengthBitsLabel.Name = LocalizedText.GetString(-842471324);
        strengthBitsLabel.Size = new System.Drawing.Size(56, 23);
        strengthBitsLabel.TabIndex = 20;
        strengthBitsLabel.Text = LocalizedText.GetString(-842471318);
        strengthBitsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
        iconLabel.Location = new System.Drawing.Point(8, 11);
        iconLabel.Name = LocalizedText.GetString(-842471399);
        iconLabel.Size = new System.Drawing.Size(96, 23);
        iconLabel.TabIndex = 18;
        iconLabel.Text = LocalizedText.GetString(-842471409);
        strengthProgressBar.Location = new System.Drawing.Point(112, 171);
        strengthProgressBar.Name = LocalizedText.GetString(-842471373);
        strengthProgressBar.Size = new System.Drawing.Size(186, 23);
        strengthProgressBar.TabIndex = 4;
        strengthLabel.AutoSize = true;
        strengthLabel.Location = new System.Drawing.Point(8, 177);
        strengthLabel.Name = LocalizedText.GetString(-842487104);
        strengthLabel.Size = new System.Drawing.Size(99, 13);
        strengthLabel.TabIndex = 13;
        strengthLabel.Text = LocalizedText.GetString(-842471379);
        advancedTabPage.Controls.Add(showInTrayCheckBox);
        advancedTabPage.Controls.Add(showInTrayLabel);
        advancedTabPage.Controls.Add(attachFileButton);
        advancedTabPage.Controls.Add(saveAttachmentButton);
        advancedTabPage.Controls.Add(removeAttachmentButton);
        advancedTabPage.Controls.Add(attachmentTextBox);
        advancedTabPage.Controls.Add(attachmentLabel);
        advancedTabPage.Controls.Add(notesTextBox);
        advancedTabPage.Controls.Add(notesLabel);
        advancedTabPage.Location = new System.Drawing.Point(4, 22);
        advancedTabPage.Name = LocalizedText.GetString(-842490676);
        advancedTabPage.Size = new System.Drawing.Size(400, 262);
        advancedTabPage.TabIndex = 2;
        advancedTabPage.Text = LocalizedText.GetString(-842471228);
        advancedTabPage.UseVisualStyleBackColor = true;
        showInTrayCheckBox.AutoSize = true;
        showInTrayCheckBox.Location = new System.Drawing.Point(112, 202);
        showInTrayCheckBox.Name = LocalizedText.GetString(-842471177);
        showInTrayCheckBox.Size = new System.Drawing.Size(15, 14);
        showInTrayCheckBox.TabIndex = 19;
        showInTrayCheckBox.UseVisualStyleBackColor = true;
        showInTrayCheckBox.CheckedChanged += new System.EventHandler(showInTrayCheckBox_CheckedChanged);
        showInTrayLabel.Location = new System.Drawing.Point(4, 202);
        showInTrayLabel.Name = LocalizedText.GetString(-842487153);
        showInTrayLabel.Size = new System.Drawing.Size(96, 23);
        showInTrayLabel.TabIndex = 34;
        showInTrayLabel.Text = LocalizedText.GetString(-842471197);
        attachFileButton.Image = ImageResources.GetAttachImage();
        attachFileButton.Location = new System.Drawing.Point(308, 165);
        attachFileButton.Name = LocalizedText.GetString(-842471265);
        attachFileButton.Size = new System.Drawing.Size(24, 24);
        attachFileButton.TabIndex = 14;
        attachFileButton.UseVisualStyleBackColor = true;
        attachFileButton.Click += new System.EventHandler(attachFileButton_Click);
        saveAttachmentButton.Image = ImageResources.GetSaveAttachmentImage();
        saveAttachmentButton.Location = new System.Drawing.Point(368, 165);
        saveAttachmentButton.Name = LocalizedText.GetString(-842471247);
        saveAttachmentButton.Size = new System.Drawing.Size(24, 24);
        saveAttachmentButton.TabIndex = 16;
        saveAttachmentButton.UseVisualStyleBackColor = true;
        saveAttachmentButton.Click += new System.EventHandler(saveAttachmentButton_Click);
        removeAttachmentButton.Image = ImageResources.GetRemoveAttachmentImage();
        removeAttachmentButton.Location = new System.Drawing.Point(338, 165);
        removeAttachmentButton.Name = LocalizedText.GetString(-842471255);
        removeAttachmentButton.Size = new System.Drawing.Size(24, 24);
        removeAttachmentButton.TabIndex = 15;
        removeAttachmentButton.UseVisualStyleBackColor = true;
        removeAttachmentButton.Click += new System.EventHandler(removeAttachmentButton_Click);
        attachmentTextBox.Location = new System.Drawing.Point(112, 167);
        attachmentTextBox.Name = LocalizedText.GetString(-842471104);
        attachmentTextBox.ReadOnly = true;
        attachmentTextBox.Size = new System.Drawing.Size(190, 20);
        attachmentTextBox.TabIndex = 13;
        attachmentLabel.Location = new System.Drawing.Point(4, 170);
        attachmentLabel.Name = LocalizedText.GetString(-842471043);
        attachmentLabel.Size = new System.Drawing.Size(96, 23);
        attachmentLabel.TabIndex = 27;
        attachmentLabel.Text = LocalizedText.GetString(-842471063);
        notesTextBox.AcceptsReturn = true;
        notesTextBox.Location = new System.Drawing.Point(112, 8);
        notesTextBox.Multiline = true;
        notesTextBox.Name = LocalizedText.GetString(-842471162);
        notesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        notesTextBox.Size = new System.Drawing.Size(280, 144);
        notesTextBox.TabIndex = 11;
        notesTextBox.WordWrap = false;
        notesTextBox.TextChanged += new System.EventHandler(notesTextBox_TextChanged);
        notesLabel.Location = new System.Drawing.Point(4, 8);
        notesLabel.Name = LocalizedText.GetString(-842471116);
        notesLabel.Size = new System.Drawing.Size(96, 23);
        notesLabel.TabIndex = 25;
        notesLabel.Text = LocalizedText.GetString(-842471131);
        datesTabPage.Controls.Add(expiresDateTimePicker);
        datesTabPage.Controls.Add(expiresLabel);
        datesTabPage.Controls.Add(anyFieldChangedLabel);
        datesTabPage.Controls.Add(anyFieldChangedTextBox);
        datesTabPage.Controls.Add(passwordChangedLabel);
        datesTabPage.Controls.Add(passwordChangedTextBox);
        datesTabPage.Controls.Add(lastAccessedLabel);
        datesTabPage.Controls.Add(lastAccessedTextBox);
        datesTabPage.Controls.Add(createdLabel);
        datesTabPage.Controls.Add(createdTextBox);
        datesTabPage.Location = new System.Drawing.Point(4, 22);
        datesTabPage.Name = LocalizedText.GetString(-842491627);
        datesTabPage.Size = new System.Drawing.Size(400, 262);
        datesTabPage.TabIndex = 1;
        datesTabPage.Text = LocalizedText.GetString(-842471128);
        datesTabPage.UseVisualStyleBackColor = true;
        expiresDateTimePicker.Checked = false;
        expiresDateTimePicker.CustomFormat = LocalizedText.GetString(-842489322);
        expiresDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        expiresDateTimePicker.Location = new System.Drawing.Point(152, 136);
        expiresDateTimePicker.Name = LocalizedText.GetString(-842470951);
        expiresDateTimePicker.ShowCheckBox = true;
        expiresDateTimePicker.Size = new System.Drawing.Size(240, 20);
        expiresDateTimePicker.TabIndex = 21;
        expiresDateTimePicker.ValueChanged += new System.EventHandler(expiresDateTimePicker_ValueChanged);
        expiresLabel.Location = new System.Drawing.Point(8, 140);
        expiresLabel.Name = LocalizedText.GetString(-842487048);
        expiresLabel.Size = new System.Drawing.Size(136, 23);
        expiresLabel.TabIndex = 15;
        expiresLabel.Text = LocalizedText.GetString(-842470965);
        anyFieldChangedLabel.Location = new System.Drawing.Point(8, 107);
        anyFieldChangedLabel.Name = LocalizedText.GetString(-842470920);
        anyFieldChangedLabel.Size = new System.Drawing.Size(136, 23);
        anyFieldChangedLabel.TabIndex = 8;
        anyFieldChangedLabel.Text = LocalizedText.GetString(-842471009);
        anyFieldChangedTextBox.Location = new System.Drawing.Point(152, 104);
        anyFieldChangedTextBox.Name = LocalizedText.GetString(-842470979);
        anyFieldChangedTextBox.ReadOnly = true;
        anyFieldChangedTextBox.Size = new System.Drawing.Size(240, 20);
        anyFieldChangedTextBox.TabIndex = 20;
        passwordChangedLabel.Location = new System.Drawing.Point(8, 75);
        passwordChangedLabel.Name = LocalizedText.GetString(-842469807);
        passwordChangedLabel.Size = new System.Drawing.Size(136, 23);
        passwordChangedLabel.TabIndex = 6;
        passwordChangedLabel.Text = LocalizedText.GetString(-842469772);
        passwordChangedTextBox.Location = new System.Drawing.Point(152, 72);
        passwordChangedTextBox.Name = LocalizedText.GetString(-842469781);
        passwordChangedTextBox.ReadOnly = true;
        passwordChangedTextBox.Size = new System.Drawing.Size(240, 20);
        passwordChangedTextBox.TabIndex = 19;
        lastAccessedLabel.Location = new System.Drawing.Point(8, 43);
        lastAccessedLabel.Name = LocalizedText.GetString(-842469873);
        lastAccessedLabel.Size = new System.Drawing.Size(136, 23);
        lastAccessedLabel.TabIndex = 4;
        lastAccessedLabel.Text = LocalizedText.GetString(-842469851);
        lastAccessedTextBox.Location = new System.Drawing.Point(152, 40);
        lastAccessedTextBox.Name = LocalizedText.GetString(-842469680);
        lastAccessedTextBox.ReadOnly = true;
        lastAccessedTextBox.Size = new System.Drawing.Size(240, 20);
        lastAccessedTextBox.TabIndex = 18;
        createdLabel.Location = new System.Drawing.Point(8, 11);
        createdLabel.Name = LocalizedText.GetString(-842469681);
        createdLabel.Size = new System.Drawing.Size(136, 23);
        createdLabel.TabIndex = 2;
        createdLabel.Text = LocalizedText.GetString(-842469634);
        createdTextBox.Location = new System.Drawing.Point(152, 8);
        createdTextBox.Name = LocalizedText.GetString(-842469649);
        createdTextBox.ReadOnly = true;
        createdTextBox.Size = new System.Drawing.Size(240, 20);
        createdTextBox.TabIndex = 17;
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(341, 366);
        cancelButton.Name = LocalizedText.GetString(-842487169);
        cancelButton.Size = new System.Drawing.Size(75, 23);
        cancelButton.TabIndex = 19;
        cancelButton.Text = LocalizedText.GetString(-842487185);
        cancelButton.Click += new System.EventHandler(cancelButton_Click);
        saveButton.Location = new System.Drawing.Point(260, 366);
        saveButton.Name = LocalizedText.GetString(-842487232);
        saveButton.Size = new System.Drawing.Size(75, 23);
        saveButton.TabIndex = 18;
        saveButton.Text = LocalizedText.GetString(-842487180);
        saveButton.Click += new System.EventHandler(saveButton_Click);
        headerTitleLabel.BackColor = System.Drawing.Color.White;
        headerTitleLabel.Font = new System.Drawing.Font(LocalizedText.GetString(-842487143), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        headerTitleLabel.ForeColor = System.Drawing.Color.Blue;
        headerTitleLabel.Location = new System.Drawing.Point(75, 13);
        headerTitleLabel.Name = LocalizedText.GetString(-842487255);
        headerTitleLabel.Size = new System.Drawing.Size(200, 23);
        headerTitleLabel.TabIndex = 24;
        headerTitleLabel.Text = LocalizedText.GetString(-842469729);
        headerDescriptionLabel.BackColor = System.Drawing.Color.White;
        headerDescriptionLabel.Location = new System.Drawing.Point(75, 36);
        headerDescriptionLabel.Name = LocalizedText.GetString(-842486948);
        headerDescriptionLabel.Size = new System.Drawing.Size(337, 28);
        headerDescriptionLabel.TabIndex = 23;
        headerDescriptionLabel.Text = LocalizedText.GetString(-842469699);
        headerPanelLabel.BackColor = System.Drawing.Color.White;
        headerPanelLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        headerPanelLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        headerPanelLabel.Location = new System.Drawing.Point(-5, -3);
        headerPanelLabel.Name = LocalizedText.GetString(-842486995);
        headerPanelLabel.Size = new System.Drawing.Size(434, 72);
        headerPanelLabel.TabIndex = 22;
        headerPictureBox.BackColor = System.Drawing.Color.White;
        headerPictureBox.Image = ImageResources.GetEntryLogo();
        headerPictureBox.Location = new System.Drawing.Point(19, 13);
        headerPictureBox.Name = LocalizedText.GetString(-842486829);
        headerPictureBox.Size = new System.Drawing.Size(48, 48);
        headerPictureBox.TabIndex = 25;
        headerPictureBox.TabStop = false;
        strengthRatingLabel.AutoSize = true;
        strengthRatingLabel.Location = new System.Drawing.Point(359, 177);
        strengthRatingLabel.Name = LocalizedText.GetString(-842469602);
        strengthRatingLabel.Size = new System.Drawing.Size(33, 13);
        strengthRatingLabel.TabIndex = 39;
        strengthRatingLabel.Text = LocalizedText.GetString(-842469579);
        AcceptButton = saveButton;
        AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        CancelButton = cancelButton;
        ClientSize = new System.Drawing.Size(424, 401);
        Controls.Add(headerPictureBox);
        Controls.Add(headerTitleLabel);
        Controls.Add(headerDescriptionLabel);
        Controls.Add(headerPanelLabel);
        Controls.Add(saveButton);
        Controls.Add(cancelButton);
        Controls.Add(tabControl);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        Icon = ((System.Drawing.Icon)(resources.GetObject(LocalizedText.GetString(-842486835))));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = LocalizedText.GetString(-842469570);
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = LocalizedText.GetString(-842469592);
        Load += new System.EventHandler(EntryEditDialog_Load);
        tabControl.ResumeLayout(false);
        generalTabPage.ResumeLayout(false);
        generalTabPage.PerformLayout();
        advancedTabPage.ResumeLayout(false);
        advancedTabPage.PerformLayout();
        datesTabPage.ResumeLayout(false);
        datesTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(headerPictureBox)).EndInit();
        ResumeLayout(false);
    }
    /// <summary>
    /// Cancel writes nothing to the entry; an attachment removal already applied by
    /// removeAttachmentButton_Click stays applied.
    /// </summary>
    private void cancelButton_Click(Object sender, System.EventArgs e)
    {
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
        Close();
    }
    /// <summary>
    /// Runs validation and the write-back only when editable; in view-only mode it falls straight
    /// through to closing with OK.
    /// </summary>
    private void saveButton_Click(Object sender, System.EventArgs e)
    {
        int newId = 0;
        PasswordEntry newEntry = new PasswordEntry();
        if (!isReadOnly)
        {
            // Rejects the save only when every user field, attachment included, is empty; a single
            // non-empty field is enough to continue.
            if ((titleTextBox.Text.Length == 0) && (usernameComboBox.Text.Length == 0) && (webpageTextBox.Text.Length == 0) && (passwordTextBox.Text.Length == 0) && (confirmPasswordTextBox.Text.Length == 0) && (notesTextBox.Text.Length == 0) && (attachmentTextBox.Text.Length == 0) && (otherTextBox.Text.Length == 0))
            {
                System.Windows.Forms.MessageBox.Show(LocalizedText.GetString(-842469433), manager.GetSettings().GetApplicationTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // CompareTo is an ordinal-insensitive culture comparison, and any result other than 0
            // means the two password boxes differ, so the dialog stays open.
            if (passwordTextBox.Text.CompareTo(confirmPasswordTextBox.Text) != 0)
            {
                System.Windows.Forms.MessageBox.Show(LocalizedText.GetString(-842483770), manager.GetSettings().GetApplicationTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // The username list is checked as typed, empty text included; an unseen name goes to
            // the front of both the settings list and the combo box, and the settings file is
            // rewritten at once, before the entry itself is stored.
            if (manager.GetSettings().GetUsernames().IndexOf(usernameComboBox.Text) == -1)
            {
                manager.GetSettings().GetUsernames().Insert(0, usernameComboBox.Text);
                usernameComboBox.Items.Insert(0, usernameComboBox.Text);
                manager.SaveCoreSettings(manager.GetSettings().GetSettingsFileLocation());
            }
            // The new-entry branch fills a fresh PasswordEntry; the edit branch below mutates the
            // stored entry in place through GetEntry(entryIndex).
            if (isNewEntry)
            {
                // iconButton.Tag holds the chosen image index as a boxed int, set in Load or by
                // the icon picker, so this cast relies on Load having run.
                newEntry.SetIcon((int)(iconButton.Tag));
                newEntry.SetGroupId(groupId);
                newEntry.SetGroup(groupName);
                newEntry.SetTitle(titleTextBox.Text);
                newEntry.SetUsername(usernameComboBox.Text);
                if (webpageTextBox.Text.Length != 0)
                {
                    string webpage = webpageTextBox.Text;
                    // Leading backslashes, slashes, dots and colons are stripped; for example
                    // ".//site" becomes "site" before the marker check below.
                    webpage = webpage.TrimStart(new char[] {'\\', '/', '.', ':'});
                    // When the trimmed text lacks the localized marker string, a localized prefix
                    // is put in front; otherwise the trimmed text is stored unchanged.
                    if (webpage.IndexOf(LocalizedText.GetString(-842469482)) == -1)
                    {
                        newEntry.SetWebpage(LocalizedText.GetString(-842469480) + webpage);
                    }
                    else
                    {
                        newEntry.SetWebpage(webpage);
                    }
                }
                else
                {
                    newEntry.SetWebpage(webpageTextBox.Text);
                }
                newEntry.SetPassword(passwordTextBox.Text);
                newEntry.SetNotes(notesTextBox.Text);
                newEntry.SetOther(otherTextBox.Text);
                if (showInTrayCheckBox.Checked)
                {
                    newEntry.SetShowInTray(true);
                }
                else
                {
                    newEntry.SetShowInTray(false);
                }
                // The expiry date is only written while the picker's checkbox is ticked; unticked
                // just clears the flag and leaves any old date in place.
                if (expiresDateTimePicker.Checked)
                {
                    newEntry.SetExpires(expiresDateTimePicker.Value);
                    newEntry.SetDoesExpire(true);
                }
                else
                {
                    newEntry.SetDoesExpire(false);
                }
                // The text box holds a file path here, and LoadAttachment reads that file into the
                // entry at save time, not when it was picked.
                if (attachmentTextBox.Text.Length != 0)
                {
                    newEntry.LoadAttachment(attachmentTextBox.Text);
                }
                else
                {
                    newEntry.ClearAttachment();
                }
                // Draws numbers from the data store until the database reports one free, then
                // reserves it with AddId before adding the entry so the id is taken.
                do
                {
                    newId = manager.GetDataStore().NextInt();
                }
                while (!manager.GetDatabase().IsIdFree(newId));
                newEntry.SetId(newId);
                manager.GetDatabase().AddId(newId);
                manager.GetDatabase().AddEntry(newEntry);
            }
            else
            {
                // isModified is reset at the end of Load, so this stamp only follows user edits
                // made after loading.
                if (isModified)
                {
                    manager.GetDatabase().GetEntry(entryIndex).SetAnyFieldLastChanged(System.DateTime.Now);
                }
                manager.GetDatabase().GetEntry(entryIndex).SetIcon((int)(iconButton.Tag));
                manager.GetDatabase().GetEntry(entryIndex).SetTitle(titleTextBox.Text);
                manager.GetDatabase().GetEntry(entryIndex).SetUsername(usernameComboBox.Text);
                if (webpageTextBox.Text.Length != 0)
                {
                    string webpage = webpageTextBox.Text;
                    webpage = webpage.TrimStart(new char[] {'\\', '/', '.', ':'});
                    if (webpage.IndexOf(LocalizedText.GetString(-842469482)) == -1)
                    {
                        manager.GetDatabase().GetEntry(entryIndex).SetWebpage(LocalizedText.GetString(-842469480) + webpage);
                    }
                    else
                    {
                        manager.GetDatabase().GetEntry(entryIndex).SetWebpage(webpage);
                    }
                }
                else
                {
                    manager.GetDatabase().GetEntry(entryIndex).SetWebpage(webpageTextBox.Text);
                }
                // The password-changed time moves only when the new text differs from the stored
                // password; other fields are written back whether or not they changed.
                if (manager.GetDatabase().GetEntry(entryIndex).GetPassword().CompareTo(passwordTextBox.Text) != 0)
                {
                    manager.GetDatabase().GetEntry(entryIndex).SetPassword(passwordTextBox.Text);
                    manager.GetDatabase().GetEntry(entryIndex).SetPasswordLastChanged(System.DateTime.Now);
                }
                manager.GetDatabase().GetEntry(entryIndex).SetNotes(notesTextBox.Text);
                manager.GetDatabase().GetEntry(entryIndex).SetOther(otherTextBox.Text);
                if (showInTrayCheckBox.Checked)
                {
                    manager.GetDatabase().GetEntry(entryIndex).SetShowInTray(true);
                }
                else
                {
                    manager.GetDatabase().GetEntry(entryIndex).SetShowInTray(false);
                }
                if (expiresDateTimePicker.Checked)
                {
                    manager.GetDatabase().GetEntry(entryIndex).SetExpires(expiresDateTimePicker.Value);
                    manager.GetDatabase().GetEntry(entryIndex).SetDoesExpire(true);
                }
                else
                {
                    manager.GetDatabase().GetEntry(entryIndex).SetDoesExpire(false);
                }
                // An attachment is reloaded only when the text box is non-empty and differs from
                // the stored filename, so an unchanged name leaves the stored data alone; an empty
                // box writes nothing here because removal was already applied by
                // removeAttachmentButton_Click.
                if ((attachmentTextBox.Text.Length != 0) && (manager.GetDatabase().GetEntry(entryIndex).GetAttachmentFilename().CompareTo(attachmentTextBox.Text) != 0))
                {
                    manager.GetDatabase().GetEntry(entryIndex).LoadAttachment(attachmentTextBox.Text);
                }
            }
        }
        // Reached in every non-returning path, including view-only, so callers get OK whether or
        // not anything was written.
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
    }
    /// <summary>
    /// Sets defaults first, then overwrites them from an existing entry; the setters trigger the
    /// change handlers, which is why isModified is cleared after filling.
    /// </summary>
    private void EntryEditDialog_Load(Object sender, System.EventArgs e)
    {
            if (manager.GetSettings().IsAlwaysOnTop())
            {
                TopMost = true;
            }
            else
            {
                TopMost = false;
            }
            SetupToolTips();
            // '●' masks both password boxes; hidePasswordCheckBox_CheckedChanged toggles this
            // afterwards.
            passwordTextBox.PasswordChar = '●';
            confirmPasswordTextBox.PasswordChar = '●';
            hidePasswordCheckBox.Checked = true;
            showInTrayCheckBox.Checked = true;
            // A new entry gets an expiry default one month ahead, e.g. opened on the 15th it
            // proposes the 15th of next month, but the picker stays unticked until the user checks
            // it.
            expiresDateTimePicker.Value = System.DateTime.Now.AddMonths(1);
            createdTextBox.Text = System.DateTime.Now.ToString(LocalizedText.GetString(-842489322));
            lastAccessedTextBox.Text = System.DateTime.Now.ToString(LocalizedText.GetString(-842489322));
            passwordChangedTextBox.Text = System.DateTime.Now.ToString(LocalizedText.GetString(-842489322));
            anyFieldChangedTextBox.Text = System.DateTime.Now.ToString(LocalizedText.GetString(-842489322));
            // Icon index 0 is the default for new entries; existing entries replace it below.
            iconButton.Tag = 0;
            usernameComboBox.Items.Clear();
            // A missing username list is replaced by an empty ArrayList so the loop below and the
            // IndexOf in Save have a list to work on.
            if (manager.GetSettings().GetUsernames() == null)
            {
                manager.GetSettings().SetUsernames(new System.Collections.ArrayList());
            }
            foreach (string username in manager.GetSettings().GetUsernames())
            {
                usernameComboBox.Items.Add(username);
            }
            {
                PasswordEntry entry;
                if (!isNewEntry)
                {
                    entry = manager.GetDatabase().GetEntry(entryIndex);
                    iconButton.Tag = entry.GetIcon();
                    titleTextBox.Text = entry.GetTitle();
                    usernameComboBox.Text = entry.GetUsername();
                    webpageTextBox.Text = entry.GetWebpage();
                    passwordTextBox.Text = entry.GetPassword();
                    confirmPasswordTextBox.Text = entry.GetPassword();
                    notesTextBox.Text = entry.GetNotes();
                    otherTextBox.Text = entry.GetOther();
                    // For an existing entry the box shows the stored attachment filename, which
                    // saveButton_Click later compares against to decide whether to reload.
                    attachmentTextBox.Text = entry.GetAttachmentFilename();
                    if (attachmentTextBox.Text.Length == 0)
                    {
                        removeAttachmentButton.Enabled = false;
                        saveAttachmentButton.Enabled = false;
                    }
                    if (entry.GetShowInTray())
                    {
                        showInTrayCheckBox.Checked = true;
                    }
                    else
                    {
                        showInTrayCheckBox.Checked = false;
                    }
                    createdTextBox.Text = entry.GetCreated().ToString(LocalizedText.GetString(-842489322));
                    lastAccessedTextBox.Text = entry.GetLastAccessed().ToString(LocalizedText.GetString(-842489322));
                    passwordChangedTextBox.Text = entry.GetPasswordLastChanged().ToString(LocalizedText.GetString(-842489322));
                    anyFieldChangedTextBox.Text = entry.GetAnyFieldLastChanged().ToString(LocalizedText.GetString(-842489322));
                    if (entry.GetDoesExpire())
                    {
                        // Setting the picker's Value can throw when the stored date lies outside
                        // the picker's allowed range; the error is shown and the entry is then
                        // treated as not expiring in the form.
                        try
                        {
                            expiresDateTimePicker.Value = entry.GetExpires();
                            expiresDateTimePicker.Checked = true;
                        }
                        catch (System.Exception ex)
                        {
                            manager.ShowError(ex.ToString());
                            expiresDateTimePicker.Checked = false;
                        }
                    }
                    else
                    {
                        expiresDateTimePicker.Checked = false;
                    }
                    // Opening an existing entry counts as an access, even in view-only mode and
                    // even if the dialog is then cancelled.
                    manager.GetDatabase().GetEntry(entryIndex).SetLastAccessed(System.DateTime.Now);
                }
                else
                {
                    removeAttachmentButton.Enabled = false;
                    saveAttachmentButton.Enabled = false;
                    // A new entry starts with the last-used username when the settings hold any.
                    if (manager.GetSettings().HasUsernames())
                    {
                        usernameComboBox.Text = manager.GetSettings().GetLastUsername();
                    }
                }
                // The Tag index must be a valid position in imageList, or this lookup throws.
                iconButton.Image = imageList.Images[(int)(iconButton.Tag)];
                UpdatePasswordStrength();
                // Clears the flag set by the programmatic fills above so only later user edits
                // count.
                isModified = false;
                // View-only locks editing controls but leaves the username combo enabled and
                // Save/Cancel active; Save then skips all writes.
                if (isReadOnly)
                {
                    iconButton.Enabled = false;
                    titleTextBox.ReadOnly = true;
                    usernameComboBox.Enabled = true;
                    passwordTextBox.ReadOnly = true;
                    confirmPasswordTextBox.ReadOnly = true;
                    webpageTextBox.ReadOnly = true;
                    otherTextBox.ReadOnly = true;
                    generatePasswordButton.Enabled = false;
                    notesTextBox.ReadOnly = true;
                    removeAttachmentButton.Enabled = false;
                    attachFileButton.Enabled = false;
                    showInTrayCheckBox.Enabled = false;
                    expiresDateTimePicker.Enabled = false;
                }
                titleTextBox.Select();
            }
    }
    /// <summary>
    /// A generated password is copied into both boxes, so the confirmation check in Save passes
    /// without retyping.
    /// </summary>
    private void generatePasswordButton_Click(Object sender, System.EventArgs e)
    {
            OptionsDialog dialog = new OptionsDialog(manager);
            dialog.ShowDialog();
            if (dialog.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                passwordTextBox.Text = dialog.Result;
                confirmPasswordTextBox.Text = dialog.Result;
            }
            // Dialogs shown with ShowDialog are not disposed on close, so it is released here.
            dialog.Dispose();
            UpdatePasswordStrength();
    }
    /// <summary>
    /// On OK the picker's index goes into Tag, which Save later casts back to the entry's icon
    /// number, and a Bitmap copy of that image is shown.
    /// </summary>
    private void iconButton_Click(Object sender, System.EventArgs e)
    {
            System.Drawing.Bitmap iconImage;
            ImagePickerForm picker = new ImagePickerForm(manager, imageList);
            picker.ShowDialog();
            if (picker.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                iconButton.Tag = picker.SelectedIndex;
                iconImage = new System.Drawing.Bitmap(imageList.Images[(int)(iconButton.Tag)]);
                iconButton.Image = iconImage;
                isModified = true;
            }
            picker.Dispose();
    }
    /// <summary>
    /// Only this, title, webpage, notes, icon, attachment, expiry and tray changes set isModified;
    /// username, other and confirm-password edits do not.
    /// </summary>
    private void passwordTextBox_TextChanged(Object sender, System.EventArgs e)
    {
            isModified = true;
            UpdatePasswordStrength();
    }
    /// <summary>
    /// Maps a bit count onto 0..100 with 128 bits as full; for example 64 bits gives 64/128*100 =
    /// 50, which falls in the second tier, and 200 bits gives 156 clamped to 100.
    /// </summary>
    private void UpdatePasswordStrength()
    {
        int bits = 0;
        double percent = 0;
        int strength = 0;
            bits = manager.GetPasswordBits(passwordTextBox.Text);
            // The 9999 cap bounds the number shown in the bits label; the bar value is clamped
            // separately below.
            bits = (bits >= 9999) ? 9999 : bits;
            percent = bits;
            percent = (percent / 128.0) * 100.0;
            strength = (int)percent;
            strength = (strength >= 100) ? 100 : strength;
            strengthProgressBar.Value = strength;
            strengthBitsLabel.Text = bits.ToString() + LocalizedText.GetString(-842469490);
            // Tiers are inclusive upper bounds: 0..25, 26..50, 51..75 and 76..100 each get their
            // own localized rating text.
            if (strength <= 25)
            {
                strengthRatingLabel.Text = LocalizedText.GetString(-842469454);
            }
            else
            {
                if (strength <= 50)
                {
                    strengthRatingLabel.Text = LocalizedText.GetString(-842487180);
                }
                else
                {
                    if (strength <= 75)
                    {
                        strengthRatingLabel.Text = LocalizedText.GetString(-842469579);
                    }
                    else
                    {
                        strengthRatingLabel.Text = LocalizedText.GetString(-842469465);
                    }
                }
            }
    }
    private void hidePasswordCheckBox_CheckedChanged(Object sender, System.EventArgs e)
    {
            if (hidePasswordCheckBox.Checked)
            {
                passwordTextBox.PasswordChar = '●';
                confirmPasswordTextBox.PasswordChar = '●';
            }
            else
            {
                // A PasswordChar of zero turns masking off in WinForms, so the text shows in
                // clear.
                passwordTextBox.PasswordChar = ((char)(0));
                confirmPasswordTextBox.PasswordChar = ((char)(0));
            }
    }
    private void attachFileButton_Click(Object sender, System.EventArgs e)
    {
            // With an attachment already present the user must confirm replacing it; answering No
            // leaves everything as it was.
            if ((attachmentTextBox.Text.Length != 0) && (System.Windows.Forms.MessageBox.Show(LocalizedText.GetString(-842469464), manager.GetSettings().GetApplicationTitle(), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No))
            {
                return;
            }
            openFileDialog.Filter = LocalizedText.GetString(-842470340);
            openFileDialog.DefaultExt = System.String.Empty;
            openFileDialog.FileName = System.String.Empty;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only the chosen path is kept; the file is read later by LoadAttachment when Save
                // runs.
                attachmentTextBox.Text = openFileDialog.FileName;
                removeAttachmentButton.Enabled = true;
                saveAttachmentButton.Enabled = true;
                isModified = true;
                System.Windows.Forms.MessageBox.Show(LocalizedText.GetString(-842470186), manager.GetSettings().GetApplicationTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
    }
    private void removeAttachmentButton_Click(Object sender, System.EventArgs e)
    {
            // Only acts when an attachment is present and the user answers Yes.
            if ((attachmentTextBox.Text.Length != 0) && (System.Windows.Forms.MessageBox.Show(LocalizedText.GetString(-842470046), manager.GetSettings().GetApplicationTitle(), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
            {
                if (!isNewEntry)
                {
                    // For an existing entry the attachment is cleared on the stored entry straight
                    // away, before and regardless of Save.
                    manager.GetDatabase().GetEntry(entryIndex).ClearAttachment();
                }
                attachmentTextBox.Text = System.String.Empty;
                removeAttachmentButton.Enabled = false;
                saveAttachmentButton.Enabled = false;
                isModified = true;
            }
    }
    /// <summary>
    /// Writes the attachment out to a file the user picks; does nothing when the box is empty.
    /// </summary>
    private void saveAttachmentButton_Click(Object sender, System.EventArgs e)
    {
            if (attachmentTextBox.Text.Length != 0)
            {
                saveFileDialog.Filter = LocalizedText.GetString(-842470340);
                saveFileDialog.DefaultExt = System.String.Empty;
                saveFileDialog.FileName = attachmentTextBox.Text;
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // A new entry has no stored data yet, so a temporary entry reads the file at
                    // the chosen path and writes it to the target.
                    if (isNewEntry)
                    {
                        PasswordEntry tempEntry = new PasswordEntry();
                        tempEntry.LoadAttachment(attachmentTextBox.Text);
                        tempEntry.SaveAttachment(saveFileDialog.FileName);
                    }
                    else
                    {
                        // An existing entry writes the attachment it currently holds in the
                        // database.
                        manager.GetDatabase().GetEntry(entryIndex).SaveAttachment(saveFileDialog.FileName);
                    }
                }
            }
    }
    private void titleTextBox_TextChanged(Object sender, System.EventArgs e)
    {
            isModified = true;
    }
    private void webpageTextBox_TextChanged(Object sender, System.EventArgs e)
    {
            isModified = true;
    }
    private void notesTextBox_TextChanged(Object sender, System.EventArgs e)
    {
            isModified = true;
    }
    private void expiresDateTimePicker_ValueChanged(Object sender, System.EventArgs e)
    {
            isModified = true;
    }
    private void showInTrayCheckBox_CheckedChanged(Object sender, System.EventArgs e)
    {
            isModified = true;
    }
    /// <summary>
    /// The ToolTip is added to components so Dispose releases it; the delays are in milliseconds,
    /// showing after one second and staying up to 25 seconds.
    /// </summary>
    private void SetupToolTips()
    {
        System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip(components);
            toolTip.AutoPopDelay = 25000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            // ShowAlways lets tips appear even when the form is not the active window.
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(saveButton, LocalizedText.GetString(-842494224));
            toolTip.SetToolTip(cancelButton, LocalizedText.GetString(-842487382));
            toolTip.SetToolTip(iconButton, LocalizedText.GetString(-842469924));
            toolTip.SetToolTip(strengthProgressBar, LocalizedText.GetString(-842469964));
            toolTip.SetToolTip(generatePasswordButton, LocalizedText.GetString(-842495281));
            toolTip.SetToolTip(strengthBitsLabel, LocalizedText.GetString(-842472850));
            toolTip.SetToolTip(showInTrayCheckBox, LocalizedText.GetString(-842472904));
            toolTip.SetToolTip(attachFileButton, LocalizedText.GetString(-842472824));
            toolTip.SetToolTip(removeAttachmentButton, LocalizedText.GetString(-842472513));
            toolTip.SetToolTip(saveAttachmentButton, LocalizedText.GetString(-842473352));
            toolTip.SetToolTip(expiresDateTimePicker, LocalizedText.GetString(-842473437));
    }
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.TextBox titleTextBox;
    private System.Windows.Forms.Label usernameLabel;
    private System.Windows.Forms.TextBox webpageTextBox;
    private System.Windows.Forms.Label webpageLabel;
    private System.Windows.Forms.Label passwordLabel;
    private System.Windows.Forms.Label confirmPasswordLabel;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage generalTabPage;
    private System.Windows.Forms.TabPage datesTabPage;
    private System.Windows.Forms.Label strengthLabel;
    private System.Windows.Forms.ProgressBar strengthProgressBar;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button saveButton;
    private System.Windows.Forms.Label createdLabel;
    private System.Windows.Forms.TextBox createdTextBox;
    private System.Windows.Forms.Label lastAccessedLabel;
    private System.Windows.Forms.TextBox lastAccessedTextBox;
    private System.Windows.Forms.Label passwordChangedLabel;
    private System.Windows.Forms.TextBox passwordChangedTextBox;
    private System.Windows.Forms.Label anyFieldChangedLabel;
    private System.Windows.Forms.TextBox anyFieldChangedTextBox;
    private System.Windows.Forms.Label expiresLabel;
    /// <summary>
    /// Created at field initialization, so it is already non-null when InitializeComponent and
    /// SetupToolTips run.
    /// </summary>
    private System.ComponentModel.Container components = new System.ComponentModel.Container();
    /// <summary>
    /// Supplies settings, the database, the id source, strength rating and error display used
    /// throughout the dialog.
    /// </summary>
    private PasswordManager manager;
    /// <summary>
    /// Chooses between adding a new record and mutating the record at entryIndex, both in Load and
    /// in Save.
    /// </summary>
    private bool isNewEntry = false;
    /// <summary>
    /// Copied onto a new entry only; edits leave the stored group untouched.
    /// </summary>
    private string groupName = null;
    private System.Windows.Forms.TabPage advancedTabPage;
    private System.Windows.Forms.TextBox attachmentTextBox;
    private System.Windows.Forms.Label attachmentLabel;
    private System.Windows.Forms.TextBox notesTextBox;
    private System.Windows.Forms.Label notesLabel;
    private System.Windows.Forms.Label iconLabel;
    private int groupId = 0;
    /// <summary>
    /// Database position of the entry being edited; unused when isNewEntry is true.
    /// </summary>
    private int entryIndex = 0;
    /// <summary>
    /// Set by user edits after Load; in the edit path it decides whether Save stamps the
    /// any-field-changed time.
    /// </summary>
    private bool isModified = false;
    /// <summary>
    /// View-only flag: Load disables editing and Save skips all writes.
    /// </summary>
    private bool isReadOnly = false;
    private System.Windows.Forms.Label strengthBitsLabel;
    private System.Windows.Forms.TextBox confirmPasswordTextBox;
    private System.Windows.Forms.TextBox passwordTextBox;
    private System.Windows.Forms.Button generatePasswordButton;
    private System.Windows.Forms.Button saveAttachmentButton;
    private System.Windows.Forms.Button removeAttachmentButton;
    private System.Windows.Forms.CheckBox hidePasswordCheckBox;
    private System.Windows.Forms.Button iconButton;
    private System.Windows.Forms.PictureBox headerPictureBox;
    private System.Windows.Forms.Label headerTitleLabel;
    private System.Windows.Forms.Label headerDescriptionLabel;
    private System.Windows.Forms.Label headerPanelLabel;
    private System.Windows.Forms.Button attachFileButton;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.DateTimePicker expiresDateTimePicker;
    private System.Windows.Forms.CheckBox showInTrayCheckBox;
    private System.Windows.Forms.Label showInTrayLabel;
    private System.Windows.Forms.Label otherLabel;
    private System.Windows.Forms.TextBox otherTextBox;
    private System.Windows.Forms.ComboBox usernameComboBox;
    private System.Windows.Forms.Label strengthRatingLabel;
    /// <summary>
    /// Icon images indexed by the number kept in iconButton.Tag; shared with the image picker.
    /// </summary>
    private System.Windows.Forms.ImageList imageList;
}
