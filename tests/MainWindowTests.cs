/*
 * Runs the main window and the dialogs it opens against databases that Harness writes and reads
 * with the program's own core. Most tests open a database through Harness.OpenMain, register a
 * Driver action for the dialog a handler will show modally, then call the private menu handler.
 * Because the modal dialog blocks that call, values seen inside an action are kept in local
 * variables and asserted after the handler returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Password_Manager_Deluxe;
using Xunit;

public class MainWindowTests
{
	[Fact]
	public void FirstStartWelcomesThenCreatesADatabaseWithAGeneratedPassword()
	{
		string home = Harness.NewHome();
		string path = Path.Combine(home, "first.pmdb");
		string password = null;
		// No path is given, so the first start shows its welcome form, the options dialog and the
		// backup form, each answered by one Driver action as it appears.
		using (MainForm main = new MainForm(string.Empty))
		using (Driver driver = new Driver())
		{
			driver.On<WelcomeForm>(welcome =>
			{
				// While the welcome form is up no database is open, so Save a copy and Add must
				// both be disabled.
				Assert.False(Harness.Get<ToolStripMenuItem>(main, "mnuSaveCopy").Enabled || Harness.Get<ToolStripMenuItem>(main, "mnuAdd").Enabled);
				Harness.Get<Button>(welcome, "btnOK").PerformClick();
			});
			driver.On<OptionsDialog>(options => Harness.Click(options, "OkButton_Click"));
			driver.On<BackupForm>(form =>
			{
				// Browse takes a file that does not exist yet. It then throws as it strips hidden
				// characters, which are empty with the stand-in, but the path is already set.
				driver.FilePath = path;
				// Record.Exception absorbs what Browse throws after filling the path; the zero
				// message count shows it raised no box for the file not existing.
				Record.Exception(() => Harness.Click(form, "btnFileBrowse_Click"));
				Assert.Equal(path, Harness.Get<TextBox>(form, "txbxFilePath").Text);
				Assert.Equal(0, driver.Messages);
				Harness.Click(form, "btnRandGen_Click");
				password = Harness.Get<TextBox>(form, "txbxPassword1").Text;
				Assert.Equal(password, Harness.Get<TextBox>(form, "txbxPassword2").Text);
				Harness.Click(form, "btnOK_Click");
			});
			main.Show();
			// Show returns at once, so messages are pumped until the new file becomes the first
			// recent file, which marks the database as created.
			Harness.PumpUntil(() => main.GetAppForm().objCommon.sRecentFilename1 == path);

			// The generated master password has 10 characters and must open the new, empty
			// database from a separate manager.
			Assert.Equal(10, password.Length);
			Assert.EndsWith(path, main.Text);
			Assert.True(Harness.Get<ToolStripMenuItem>(main, "mnuSaveCopy").Enabled && Harness.Get<ToolStripMenuItem>(main, "mnuAdd").Enabled);
			Assert.Empty(Harness.Get<ListView>(main, "lvEntries").Items);
			PasswordDB db = null;
			Assert.Equal(0, Harness.NewManager().OpenDatabase(ref db, path, password, false));
			Assert.Equal(0, db.GetEntryCount());
		}
	}

	[Fact]
	public void OpenDialogOpensWithTheRightPasswordOnlyAndRecordsTheFile()
	{
		string home = Harness.NewHome();
		string path = Path.Combine(home, "vault.pmdb");
		Harness.CreateDatabase(path, Harness.Entry(1, "Bank", "pin"));
		using (MainForm main = new MainForm(path))
		using (Driver driver = new Driver())
		{
			// An empty and then a wrong password must each keep the dialog open; the correct
			// password afterwards opens the database.
			bool openAfterWrongPasswords = false;
			driver.On<OpenDatabaseForm>(form =>
			{
				Assert.Equal(path, Harness.Get<RecentFilesComboBox>(form, "cmbFilename").SelectedItem);
				TextBox password = Harness.Get<TextBox>(form, "txtPassword");
				password.Text = string.Empty;
				Harness.Click(form, "cmdOK_Click");
				password.Text = "wrong";
				Harness.Click(form, "cmdOK_Click");
				openAfterWrongPasswords = form.Visible && form.DialogResult == DialogResult.None;
				password.Text = Harness.Password;
				Harness.Click(form, "cmdOK_Click");
			});
			Harness.Call(main, "OpenDatabaseFile", path);

			Assert.True(openAfterWrongPasswords);
			// Two message boxes: one for the empty password and one for the wrong one.
			Assert.Equal(2, driver.Messages);
			Assert.Equal("Bank", Harness.Get<ListView>(main, "lvEntries").Items[0].Text);
			// A fresh manager sees the path as the first recent file, so the setting reached disk.
			Assert.Equal(path, Harness.NewManager().objCommon.sRecentFilename1);
		}
	}

	/// <summary>
	/// With the stand-in string table the thirteen items all read empty, and Mono keeps one check
	/// state per distinct item text, so they tick and untick together.
	/// </summary>
	[Fact]
	public void ColumnsDialogChoosesTheListColumnsAndCancelKeepsThem()
	{
		string path = Path.Combine(Harness.NewHome(), "vault.pmdb");
		Harness.CreateDatabase(path, Harness.Entry(1, "Bank", "pin"));
		using (MainForm main = Harness.OpenMain(path))
		{
			ListView list = Harness.Get<ListView>(main, "lvEntries");
			// The default layout has seven columns; OK with item 7 ticked shows all thirteen, and
			// column 7 holds the entry's password.
			Assert.Equal(new[] { "Title", "Username", "Webpage", "Notes", "Other", "Group", "Expires" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
			ChooseColumns(main, 7, true, "btnOkay_Click");
			Assert.Equal(new[] { "Title", "Username", "Webpage", "Notes", "Other", "Group", "Expires", "Password", "Attachment",
				"Created", "Last Accessed", "Password Changed", "Any Field Changed" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
			Assert.Equal("pin", list.Items[0].SubItems[7].Text);

			// Cancel must keep all thirteen columns despite the unticked item, while OK with the
			// same change leaves none.
			ChooseColumns(main, 0, false, "btnCancel_Click");
			Assert.Equal(13, list.Columns.Count);
			ChooseColumns(main, 0, false, "btnOkay_Click");
			Assert.Empty(list.Columns);
		}
	}

	/// <summary>
	/// Opens the column chooser from the menu and has the Driver set one item and press the named
	/// button; disposing the Driver rethrows any failure raised inside the action.
	/// </summary>
	private static void ChooseColumns(MainForm main, int item, bool ticked, string button)
	{
		using (Driver driver = new Driver())
		{
			driver.On<SelectionDialog>(dialog =>
			{
				dialog.OptionList.SetItemChecked(item, ticked);
				Harness.Click(dialog, button);
			});
			Harness.Click(main, "mnuColumns_Click");
		}
	}

	[Fact]
	public void EntryDetailsListEveryFieldAndCopyTheSelectedValue()
	{
		string path = Path.Combine(Harness.NewHome(), "vault.pmdb");
		Harness.CreateDatabase(path, Harness.Entry(1, "Bank", "s3cret"));
		using (MainForm main = Harness.OpenMain(path))
		using (Driver driver = new Driver())
		{
			string shown = null;
			string copied = null;
			driver.On<EntriesForm>(details =>
			{
				ListView rows = Harness.Get<ListView>(details, "lvEntries");
				// The details list has one row per field, thirteen here; selecting row 7, the
				// password, fills the name and value labels that Copy puts on the clipboard.
				Assert.Equal(13, rows.Items.Count);
				Assert.Equal("Title", rows.Items[0].Text);
				Assert.Equal("Bank", rows.Items[0].SubItems[1].Text);
				rows.Items[7].Selected = true;
				shown = Harness.Get<Label>(details, "lblName").Text + "=" + Harness.Get<Label>(details, "lblValue").Text;
				Harness.Click(details, "btnCopy_Click");
				copied = Clipboard.GetText();
				Harness.Get<Button>(details, "btnClose").PerformClick();
			});
			// Details acts on the selected row of the main list, so row 0 is selected first.
			Harness.SelectRow(main, 0);
			Harness.Click(main, "mnuDetails_Click");

			Assert.Equal("Password=s3cret", shown);
			Assert.Equal("s3cret", copied);
		}
	}

	[Fact]
	public void AboutBoxShowsTheAssemblyTitleAndVersionAndInAReleaseTheContactLine()
	{
		Harness.NewHome();
		PasswordManager manager = Harness.NewManager();
		Assembly program = typeof(PasswordManager).Assembly;
		using (HelpDialog about = new HelpDialog(manager))
		{
			about.Show();
			// Outside a beta, the about box must show a contact line starting "Email: " and must
			// keep the application data folder out of its details text.
			Assert.False(manager.UsingBeta());
			Assert.Equal(program.GetCustomAttribute<AssemblyTitleAttribute>().Title, Harness.Get<Label>(about, "mainTitle").Text);
			// The title and version labels must match the assembly's own attributes.
			Assert.Equal("Version " + program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, Harness.Get<Label>(about, "mainText").Text);
			Assert.StartsWith("Email: ", Harness.Get<Label>(about, "contactEmailText").Text);
			Assert.DoesNotContain(manager.GetCoreSettings().GetApplicationDataFolder(), Harness.Get<Label>(about, "detailsText").Text);
		}
	}
}
