/*
 * Shows the open database as a group tree beside an entry list. Each tree node's Tag is read as a
 * group id that filters the list, and each list row's Tag holds the entry's index in the database.
 * The constructor creates one PasswordManager, which holds the settings, the database and the
 * recent-file list, and every dialog opened here receives it. Load sets the topmost flag and draws
 * the view, which may be empty. Shown then opens the start file or the newest recent file through
 * the open dialog, or shows the welcome dialog. The entry and new-database paths write the file
 * through SaveDatabase before redrawing through ShowDatabase.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Password_Manager_Deluxe;

/// <summary>
/// The main window: the groups of the open database on the left, its entries on the right, and a
/// menu that opens every dialog.
/// </summary>
public sealed class MainForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.MenuStrip mnuMain;
	private System.Windows.Forms.ToolStripMenuItem mnuFile;
	private System.Windows.Forms.ToolStripMenuItem mnuNew;
	private System.Windows.Forms.ToolStripMenuItem mnuOpen;
	private System.Windows.Forms.ToolStripMenuItem mnuSaveCopy;
	private System.Windows.Forms.ToolStripSeparator mnuFileSeparator;
	private System.Windows.Forms.ToolStripMenuItem mnuExit;
	private System.Windows.Forms.ToolStripMenuItem mnuEntry;
	private System.Windows.Forms.ToolStripMenuItem mnuAdd;
	private System.Windows.Forms.ToolStripMenuItem mnuEdit;
	private System.Windows.Forms.ToolStripMenuItem mnuView;
	private System.Windows.Forms.ToolStripMenuItem mnuDetails;
	private System.Windows.Forms.ToolStripMenuItem mnuViewMenu;
	private System.Windows.Forms.ToolStripMenuItem mnuColumns;
	private System.Windows.Forms.ToolStripMenuItem mnuTools;
	private System.Windows.Forms.ToolStripMenuItem mnuOptions;
	private System.Windows.Forms.ToolStripMenuItem mnuHelp;
	private System.Windows.Forms.ToolStripMenuItem mnuWelcome;
	private System.Windows.Forms.ToolStripMenuItem mnuAbout;
	private System.Windows.Forms.TreeView tvGroups;
	private System.Windows.Forms.Splitter splGroups;
	private System.Windows.Forms.ListView lvEntries;
	private System.Windows.Forms.ImageList imgEntries;
	private System.Windows.Forms.OpenFileDialog dlgOpen;

	/// <summary>
	/// Shared with the dialogs through GetAppForm; a dialog owned by this form can reach the open
	/// database's file name this way.
	/// </summary>
	private PasswordManager m_AppForm;
	/// <summary>
	/// MainForm_Shown reads its Length, so it must not be null; an empty string means no file was
	/// given.
	/// </summary>
	private string m_sStartFile;

	/// <summary>
	/// The entry fields the list and the details window show, in this order.
	/// </summary>
	private static readonly string[] FieldNames = { "Title", "Username", "Webpage", "Notes", "Other", "Group", "Expires",
		"Password", "Attachment", "Created", "Last Accessed", "Password Changed", "Any Field Changed" };

	/// <summary>
	/// The fields shown as list columns: the first seven at start, then what the columns dialog
	/// ticks.
	/// </summary>
	private bool[] m_bColumns = { true, true, true, true, true, true, true, false, false, false, false, false, false };

	public MainForm( string sFile )
	{
		InitializeComponent();
		// The entry icon art is missing: blank placeholders stand for it.
		for( int i = 0; i < 20; i++ )
			imgEntries.Images.Add( new Bitmap( 16, 16 ) );
		m_sStartFile = sFile;
		// The tree's node collection goes to the PasswordManager wrapped in a
		// NodeCollectionHolder. This form never adds group nodes itself, yet ShowDatabase and
		// mnuAdd_Click read each node's Tag as an int group id.
		m_AppForm = new PasswordManager( sFile, string.Empty, new NodeCollectionHolder( tvGroups.Nodes ) );
	}

	protected override void Dispose( bool disposing )
	{
		// imgEntries was created with components as its container, so disposing components also
		// releases the list's images.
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
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.mnuMain = new System.Windows.Forms.MenuStrip();
		this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuSaveCopy = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuFileSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuEntry = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuAdd = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuDetails = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuViewMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuColumns = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuWelcome = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
		this.tvGroups = new System.Windows.Forms.TreeView();
		this.splGroups = new System.Windows.Forms.Splitter();
		this.lvEntries = new System.Windows.Forms.ListView();
		this.imgEntries = new System.Windows.Forms.ImageList(this.components);
		this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
		this.mnuMain.SuspendLayout();
		this.SuspendLayout();
		// 
		// mnuMain
		// 
		this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.mnuEntry,
			this.mnuViewMenu,
			this.mnuTools,
			this.mnuHelp});
		this.mnuMain.Location = new System.Drawing.Point(0, 0);
		this.mnuMain.Name = "mnuMain";
		this.mnuMain.Size = new System.Drawing.Size(640, 24);
		this.mnuMain.TabIndex = 0;
		// 
		// mnuFile
		// 
		this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuNew,
			this.mnuOpen,
			this.mnuSaveCopy,
			this.mnuFileSeparator,
			this.mnuExit});
		this.mnuFile.Name = "mnuFile";
		this.mnuFile.Text = "&File";
		// 
		// mnuNew
		// 
		this.mnuNew.Name = "mnuNew";
		this.mnuNew.Text = "&New Database...";
		this.mnuNew.Click += new System.EventHandler(this.mnuNew_Click);
		// 
		// mnuOpen
		// 
		this.mnuOpen.Name = "mnuOpen";
		this.mnuOpen.Text = "&Open Database...";
		this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
		// 
		// mnuSaveCopy
		// 
		this.mnuSaveCopy.Name = "mnuSaveCopy";
		this.mnuSaveCopy.Text = "Save a &Copy...";
		this.mnuSaveCopy.Click += new System.EventHandler(this.mnuSaveCopy_Click);
		// 
		// mnuFileSeparator
		// 
		this.mnuFileSeparator.Name = "mnuFileSeparator";
		// 
		// mnuExit
		// 
		this.mnuExit.Name = "mnuExit";
		this.mnuExit.Text = "E&xit";
		this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
		// 
		// mnuEntry
		// 
		this.mnuEntry.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuAdd,
			this.mnuEdit,
			this.mnuView,
			this.mnuDetails});
		this.mnuEntry.Name = "mnuEntry";
		this.mnuEntry.Text = "&Entry";
		// 
		// mnuAdd
		// 
		this.mnuAdd.Name = "mnuAdd";
		this.mnuAdd.Text = "&Add Entry...";
		this.mnuAdd.Click += new System.EventHandler(this.mnuAdd_Click);
		// 
		// mnuEdit
		// 
		this.mnuEdit.Name = "mnuEdit";
		this.mnuEdit.Text = "&Edit Entry...";
		this.mnuEdit.Click += new System.EventHandler(this.mnuEdit_Click);
		// 
		// mnuView
		// 
		this.mnuView.Name = "mnuView";
		this.mnuView.Text = "&View Entry...";
		this.mnuView.Click += new System.EventHandler(this.mnuView_Click);
		// 
		// mnuDetails
		// 
		this.mnuDetails.Name = "mnuDetails";
		this.mnuDetails.Text = "Entry &Details...";
		this.mnuDetails.Click += new System.EventHandler(this.mnuDetails_Click);
		// 
		// mnuViewMenu
		// 
		this.mnuViewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuColumns});
		this.mnuViewMenu.Name = "mnuViewMenu";
		this.mnuViewMenu.Text = "&View";
		// 
		// mnuColumns
		// 
		this.mnuColumns.Name = "mnuColumns";
		this.mnuColumns.Text = "&Columns...";
		this.mnuColumns.Click += new System.EventHandler(this.mnuColumns_Click);
		// 
		// mnuTools
		// 
		this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuOptions});
		this.mnuTools.Name = "mnuTools";
		this.mnuTools.Text = "&Tools";
		// 
		// mnuOptions
		// 
		this.mnuOptions.Name = "mnuOptions";
		this.mnuOptions.Text = "&Options and Password Generator...";
		this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
		// 
		// mnuHelp
		// 
		this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuWelcome,
			this.mnuAbout});
		this.mnuHelp.Name = "mnuHelp";
		this.mnuHelp.Text = "&Help";
		// 
		// mnuWelcome
		// 
		this.mnuWelcome.Name = "mnuWelcome";
		this.mnuWelcome.Text = "&Welcome...";
		this.mnuWelcome.Click += new System.EventHandler(this.mnuWelcome_Click);
		// 
		// mnuAbout
		// 
		this.mnuAbout.Name = "mnuAbout";
		this.mnuAbout.Text = "&About...";
		this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
		// 
		// tvGroups
		// 
		this.tvGroups.Dock = System.Windows.Forms.DockStyle.Left;
		this.tvGroups.HideSelection = false;
		this.tvGroups.Location = new System.Drawing.Point(0, 24);
		this.tvGroups.Name = "tvGroups";
		this.tvGroups.Size = new System.Drawing.Size(160, 396);
		this.tvGroups.TabIndex = 1;
		this.tvGroups.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvGroups_AfterSelect);
		this.tvGroups.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvGroups_MouseDown);
		// 
		// splGroups
		// 
		this.splGroups.Location = new System.Drawing.Point(160, 24);
		this.splGroups.Name = "splGroups";
		this.splGroups.Size = new System.Drawing.Size(3, 396);
		this.splGroups.TabIndex = 2;
		this.splGroups.TabStop = false;
		// 
		// lvEntries
		// 
		this.lvEntries.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lvEntries.FullRowSelect = true;
		this.lvEntries.HideSelection = false;
		this.lvEntries.Location = new System.Drawing.Point(163, 24);
		this.lvEntries.MultiSelect = false;
		this.lvEntries.Name = "lvEntries";
		this.lvEntries.Size = new System.Drawing.Size(477, 396);
		this.lvEntries.SmallImageList = this.imgEntries;
		this.lvEntries.TabIndex = 3;
		this.lvEntries.UseCompatibleStateImageBehavior = false;
		this.lvEntries.View = System.Windows.Forms.View.Details;
		this.lvEntries.DoubleClick += new System.EventHandler(this.mnuEdit_Click);
		// 
		// imgEntries
		// 
		this.imgEntries.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this.imgEntries.ImageSize = new System.Drawing.Size(16, 16);
		this.imgEntries.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// MainForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(640, 420);
		this.Controls.Add(this.lvEntries);
		this.Controls.Add(this.splGroups);
		this.Controls.Add(this.tvGroups);
		this.Controls.Add(this.mnuMain);
		this.MainMenuStrip = this.mnuMain;
		this.Name = "MainForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Load += new System.EventHandler(this.MainForm_Load);
		this.Shown += new System.EventHandler(this.MainForm_Shown);
		this.mnuMain.ResumeLayout(false);
		this.mnuMain.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

	public PasswordManager GetAppForm()
	{
		return m_AppForm;
	}

	public int GetFieldCount()
	{
		return FieldNames.Length;
	}

	public string GetFieldName( int nField )
	{
		// nField must be in 0..GetFieldCount()-1; outside that range, the array index throws.
		return FieldNames[nField];
	}

	public string GetFieldValue( PasswordEntry Entry, int nField )
	{
		// The case numbers follow the order of FieldNames. Any index outside 0..11 falls to
		// default, so both 12 and 99 return the Any Field Changed date. Case 6 gives an empty
		// string when the entry has no expiry.
		switch( nField )
		{
			case 0: return Entry.GetTitle();
			case 1: return Entry.GetUsername();
			case 2: return Entry.GetWebpage();
			case 3: return Entry.GetNotes();
			case 4: return Entry.GetOther();
			case 5: return Entry.GetGroup();
			case 6: return Entry.GetDoesExpire() ? Entry.GetExpires().ToString() : string.Empty;
			case 7: return Entry.GetPassword();
			case 8: return Entry.GetAttachmentFilename();
			case 9: return Entry.GetCreated().ToString();
			case 10: return Entry.GetLastAccessed().ToString();
			case 11: return Entry.GetPasswordLastChanged().ToString();
			default: return Entry.GetAnyFieldLastChanged().ToString();
		}
	}

	private void MainForm_Load( object sender, System.EventArgs e )
	{
		// Runs before ShowDatabase, while no file is open yet, so the first drawing shows only the
		// application title and empty lists.
		TopMost = m_AppForm.GetSettings().IsAlwaysOnTop();
		ShowDatabase();
	}

	/// <summary>
	/// The file given at start, else the most recent one that still exists, opens through the
	/// open dialog; with neither the welcome comes first.
	/// </summary>
	private void MainForm_Shown( object sender, System.EventArgs e )
	{
		string sFile = m_sStartFile;
		// Example: with no start file, and the newest recent path deleted since the last run,
		// File.Exists is false and the welcome dialog appears. An empty recent slot also fails
		// File.Exists.
		if( sFile.Length == 0 && File.Exists( m_AppForm.objCommon.sRecentFilename1 ) )
			sFile = m_AppForm.objCommon.sRecentFilename1;
		if( sFile.Length > 0 )
			OpenDatabaseFile( sFile );
		else
			ShowWelcome();
	}

	/// <summary>
	/// Shows the window title and the entries of the selected group (all of them when no group is
	/// selected) in the ticked columns.
	/// </summary>
	private void ShowDatabase()
	{
		string sFile = m_AppForm.GetSettings().GetFileName();
		Text = m_AppForm.GetSettings().GetApplicationTitle();
		if( sFile.Length > 0 )
			Text += " - " + sFile;
		// Saving a copy and adding an entry both need a database file, so they are disabled until
		// one is open.
		mnuSaveCopy.Enabled = sFile.Length > 0;
		mnuAdd.Enabled = sFile.Length > 0;

		lvEntries.BeginUpdate();
		lvEntries.Items.Clear();
		// The columns are rebuilt on every call so they follow m_bColumns. Values are added below
		// in the same field order, so each value lands under its own column.
		lvEntries.Columns.Clear();
		for( int nField = 0; nField < FieldNames.Length; nField++ )
		{
			if( m_bColumns[nField] )
				lvEntries.Columns.Add( FieldNames[nField], 100 );
		}
		for( int i = 0; i < m_AppForm.GetDatabase().GetEntryCount(); i++ )
		{
			PasswordEntry Entry = m_AppForm.GetDatabase().GetEntry( i );
			// With no node selected, every entry is listed. A selected node whose Tag is not an
			// int makes this cast throw.
			if( tvGroups.SelectedNode != null && (int)tvGroups.SelectedNode.Tag != Entry.GetGroupId() )
				continue;
			List<string> Values = new List<string>();
			for( int nField = 0; nField < FieldNames.Length; nField++ )
			{
				if( m_bColumns[nField] )
					Values.Add( GetFieldValue( Entry, nField ) );
			}
			ListViewItem Item = new ListViewItem( Values.ToArray(), Entry.GetIcon() );
			// The database index i is stored, not the row number, because filtering skips entries;
			// GetSelectedEntry reads it back.
			Item.Tag = i;
			lvEntries.Items.Add( Item );
		}
		lvEntries.EndUpdate();
	}

	/// <summary>
	/// Writes the current database to its file with the current master password.
	/// </summary>
	private void SaveDatabase()
	{
		string sError = string.Empty;
		// On failure, ExportDatabase returns false and fills sError, which is then shown to the
		// user.
		if( !m_AppForm.ExportDatabase( m_AppForm.GetSettings().GetFileName(), m_AppForm.GetDatabase(), ref sError ) )
			m_AppForm.ShowError( sError );
	}

	/// <summary>
	/// The index of the selected entry in the database, or -1.
	/// </summary>
	private int GetSelectedEntry()
	{
		if( lvEntries.SelectedItems.Count == 0 )
			return -1;
		return (int)lvEntries.SelectedItems[0].Tag;
	}

	private void ShowWelcome()
	{
		using( WelcomeForm Welcome = new WelcomeForm( m_AppForm ) )
		{
			if( Welcome.ShowDialog( this ) == DialogResult.OK )
				NewDatabase();
		}
	}

	/// <summary>
	/// OK makes a new empty database current at the chosen path; Yes ("I passed by!") opens an
	/// existing one instead; Cancel changes nothing.
	/// </summary>
	private void NewDatabase()
	{
		using( BackupForm NewForm = new BackupForm( m_AppForm ) )
		{
			DialogResult Result = NewForm.ShowDialog( this );
			if( Result == DialogResult.OK )
			{
				// The path must be set before SaveDatabase, which writes to GetFileName(). The
				// file is written before it is added to the recent list, and the view is redrawn
				// last.
				m_AppForm.Set( new PasswordDB() );
				m_AppForm.GetSettings().SetFilePath( NewForm.OutputPath );
				m_AppForm.FillGroupTree();
				SaveDatabase();
				m_AppForm.objCommon.AddFilenameToRecent( NewForm.OutputPath );
				ShowDatabase();
			}
			else if( Result == DialogResult.Yes )
			{
				// Yes leads to the file dialog, just as File, Open does.
				mnuOpen_Click( this, EventArgs.Empty );
			}
		}
	}

	private void OpenDatabaseFile( string sFile )
	{
		PasswordDB DB = m_AppForm.GetDatabase();
		// The local DB is not read after the dialog closes; ShowDatabase fetches the database from
		// m_AppForm again.
		using( OpenDatabaseForm OpenForm = new OpenDatabaseForm( m_AppForm, sFile, ref DB ) )
		{
			if( OpenForm.ShowDialog( this ) == DialogResult.OK )
				ShowDatabase();
		}
	}

	/// <summary>
	/// After the entry dialog closes the database is written again: an edit, and even a view,
	/// changes dates.
	/// </summary>
	private void ShowEntryDialog( bool bNew, int nGroupId, string sGroup, int nIndex, bool bView )
	{
		using( EntryEditDialog Dialog = new EntryEditDialog( m_AppForm, bNew, nGroupId, sGroup, imgEntries, nIndex, bView ) )
		{
			Dialog.ShowDialog( this );
		}
		// The file is written whatever the dialog returned, so a cancelled edit also saves.
		SaveDatabase();
		ShowDatabase();
	}

	private void mnuNew_Click( object sender, System.EventArgs e )
	{
		NewDatabase();
	}

	private void mnuOpen_Click( object sender, System.EventArgs e )
	{
		if( dlgOpen.ShowDialog( this ) == DialogResult.OK )
			OpenDatabaseFile( dlgOpen.FileName );
	}

	private void mnuSaveCopy_Click( object sender, System.EventArgs e )
	{
		using( SaveAsDialog Dialog = new SaveAsDialog( m_AppForm ) )
		{
			Dialog.ShowDialog( this );
		}
	}

	private void mnuExit_Click( object sender, System.EventArgs e )
	{
		Close();
	}

	private void mnuAdd_Click( object sender, System.EventArgs e )
	{
		// A new entry goes into the selected group. With no group selected, it gets group id 0 and
		// an empty group name.
		if( tvGroups.SelectedNode != null )
			ShowEntryDialog( true, (int)tvGroups.SelectedNode.Tag, tvGroups.SelectedNode.Text, 0, false );
		else
			ShowEntryDialog( true, 0, string.Empty, 0, false );
	}

	private void mnuEdit_Click( object sender, System.EventArgs e )
	{
		if( GetSelectedEntry() != -1 )
			ShowEntryDialog( false, 0, string.Empty, GetSelectedEntry(), false );
	}

	private void mnuView_Click( object sender, System.EventArgs e )
	{
		if( GetSelectedEntry() != -1 )
			ShowEntryDialog( false, 0, string.Empty, GetSelectedEntry(), true );
	}

	private void mnuDetails_Click( object sender, System.EventArgs e )
	{
		if( GetSelectedEntry() == -1 )
			return;
		using( EntriesForm Details = new EntriesForm( m_AppForm, GetSelectedEntry(), this ) )
		{
			Details.ShowDialog( this );
		}
	}

	private void mnuColumns_Click( object sender, System.EventArgs e )
	{
		using( SelectionDialog Dialog = new SelectionDialog( m_AppForm ) )
		{
			if( Dialog.ShowDialog( this ) != DialogResult.OK )
				return;
			// Item nField of OptionList sets the column for FieldNames[nField]. The list must hold
			// at least 13 items, or GetItemChecked throws.
			for( int nField = 0; nField < m_bColumns.Length; nField++ )
				m_bColumns[nField] = Dialog.OptionList.GetItemChecked( nField );
		}
		ShowDatabase();
	}

	private void mnuOptions_Click( object sender, System.EventArgs e )
	{
		using( OptionsDialog Dialog = new OptionsDialog( m_AppForm ) )
		{
			Dialog.ShowDialog( this );
		}
	}

	private void mnuWelcome_Click( object sender, System.EventArgs e )
	{
		ShowWelcome();
	}

	private void mnuAbout_Click( object sender, System.EventArgs e )
	{
		using( HelpDialog About = new HelpDialog( m_AppForm ) )
		{
			About.ShowDialog( this );
		}
	}

	private void tvGroups_AfterSelect( object sender, System.Windows.Forms.TreeViewEventArgs e )
	{
		ShowDatabase();
	}

	/// <summary>
	/// A click beside the groups clears the selection, so the list shows every entry again.
	/// </summary>
	private void tvGroups_MouseDown( object sender, System.Windows.Forms.MouseEventArgs e )
	{
		// GetNodeAt returns null when the click is not on a node.
		if( tvGroups.GetNodeAt( e.X, e.Y ) == null )
		{
			tvGroups.SelectedNode = null;
			ShowDatabase();
		}
	}
}
