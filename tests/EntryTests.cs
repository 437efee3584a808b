/*
 * Drives the main window and the entry dialog end to end. Each test writes a database with
 * Harness.CreateDatabase and opens it in MainForm. It then registers Driver handlers by dialog
 * type, before the menu click that shows those dialogs, and reopens the file afterwards to check
 * what was saved. Together the tests cover adding, editing and viewing, plus the validation that
 * keeps the dialog open.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Password_Manager_Deluxe;
using Xunit;

public class EntryTests
{
	[Fact]
	public void AddSavesEveryFieldWithAFreshIdIntoTheSelectedGroup()
	{
		string home = Harness.NewHome();
		string path = Path.Combine(home, "vault.pmdb");
		string attachment = Path.Combine(home, "key.txt");
		File.WriteAllText(attachment, "attached key");
		PasswordEntry work = Harness.Entry(42, "Intranet", "pin");
		work.SetGroupId(5);
		work.SetGroup("Work");
		Harness.CreateDatabase(path, work);
		using (MainForm main = Harness.OpenMain(path))
		using (Driver driver = new Driver())
		{
			// Selecting the Work node before Add is what puts the new entry in group 5 named Work.
			TreeView groups = Harness.Get<TreeView>(main, "tvGroups");
			groups.SelectedNode = groups.Nodes[0];
			string generated = null;
			int strength = 0;
			// The picker must list exactly as many images as the main window's entry image list;
			// choosing item 3 shows up later as icon 3.
			driver.On<ImagePickerForm>(picker =>
			{
				ListView images = Harness.Get<ListView>(picker, "imagebox");
				Assert.Equal(Harness.Get<ImageList>(main, "imgEntries").Images.Count, images.Items.Count);
				images.Items[3].Selected = true;
				Harness.Click(picker, "OKClick");
			});
			// Runs when the generate button opens the options dialog; the text in PasswordBox at
			// OK is captured so it can be compared with what the entry dialog receives.
			driver.On<OptionsDialog>(options =>
			{
				generated = Harness.Get<TextBox>(options, "PasswordBox").Text;
				Harness.Click(options, "OkButton_Click");
			});
			driver.On<EntryEditDialog>(dialog =>
			{
				Harness.Get<TextBox>(dialog, "titleTextBox").Text = "Mail";
				Harness.Get<ComboBox>(dialog, "usernameComboBox").Text = "alice";
				Harness.Get<TextBox>(dialog, "webpageTextBox").Text = "mail.example";
				Harness.Get<TextBox>(dialog, "notesTextBox").Text = "notes";
				Harness.Get<TextBox>(dialog, "otherTextBox").Text = "other";
				Harness.Click(dialog, "iconButton_Click");
				Harness.Click(dialog, "generatePasswordButton_Click");
				// Generating fills the confirm box as well, so it has to equal the captured text.
				Assert.Equal(generated, Harness.Get<TextBox>(dialog, "confirmPasswordTextBox").Text);
				// The bar shows bits * 100 / 128 with integer division; for example a 64-bit
				// password shows 50.
				strength = Harness.Get<ProgressBar>(dialog, "strengthProgressBar").Value;
				DateTimePicker expires = Harness.Get<DateTimePicker>(dialog, "expiresDateTimePicker");
				expires.Value = new DateTime(2031, 5, 6);
				// The picker must be checked for the expiry to count; the saved entry then reports
				// DoesExpire true.
				expires.Checked = true;
				Harness.Get<TextBox>(dialog, "attachmentTextBox").Text = attachment;
				Harness.Click(dialog, "saveButton_Click");
			});
			Harness.Click(main, "mnuAdd_Click");

			// The seeded entry plus the new one.
			Assert.Equal(2, Harness.Get<ListView>(main, "lvEntries").Items.Count);
			Assert.Equal(Harness.NewManager().GetPasswordBits(generated) * 100 / 128, strength);
		}
		PasswordDB db = Harness.Reopen(path);
		PasswordEntry added = db.GetEntry(1);
		// The new entry gets an id other than the existing 42, and that id is then recorded as
		// taken.
		Assert.NotEqual(42, added.GetId());
		Assert.False(db.IsIdFree(added.GetId()));
		Assert.Equal(5, added.GetGroupId());
		Assert.Equal("Work", added.GetGroup());
		Assert.Equal(new[] { "Mail", "alice", "mail.example", "notes", "other" },
			new[] { added.GetTitle(), added.GetUsername(), added.GetWebpage(), added.GetNotes(), added.GetOther() });
		// 10 is the default password length from Config.
		Assert.Equal(10, added.GetPassword().Length);
		Assert.Equal(3, added.GetIcon());
		Assert.True(added.GetDoesExpire());
		Assert.Equal(new DateTime(2031, 5, 6), added.GetExpires().Date);
		Assert.Equal("attached key", Encoding.ASCII.GetString(added.bAttachmentContents));
		// A fresh manager reads the username back from the saved settings as the most recent one.
		Assert.Equal("alice", Harness.NewManager().GetSettings().GetLastUsername());
	}

	[Fact]
	public void EditSavesChangesAndMovesThePasswordDateOnlyWhenThePasswordChanged()
	{
		string home = Harness.NewHome();
		string path = Path.Combine(home, "vault.pmdb");
		string attachment = Path.Combine(home, "old.txt");
		string saved = Path.Combine(home, "saved.txt");
		File.WriteAllText(attachment, "old attachment");
		PasswordEntry entry = Harness.Entry(1, "Old", "same");
		// An old password-change date is preset so that any move forward can be seen.
		entry.SetPasswordLastChanged(new DateTime(2020, 1, 1));
		Assert.True(entry.LoadAttachment(attachment));
		Harness.CreateDatabase(path, entry);
		using (MainForm main = Harness.OpenMain(path))
		{
			using (Driver driver = new Driver())
			{
				driver.On<EntryEditDialog>(dialog =>
				{
					Harness.Get<TextBox>(dialog, "titleTextBox").Text = "New";
					Harness.Click(dialog, "saveButton_Click");
				});
				Harness.SelectRow(main, 0);
				Harness.Click(main, "mnuEdit_Click");
			}
			PasswordEntry renamed = Harness.Reopen(path).GetEntry(0);
			Assert.Equal("New", renamed.GetTitle());
			// Only the title changed, so the password date stays as it was.
			Assert.Equal(new DateTime(2020, 1, 1), renamed.GetPasswordLastChanged());

			using (Driver driver = new Driver())
			{
				// FilePath supplies the target for the attachment save, and MessageAnswer supplies
				// the reply to message boxes shown during this edit.
				driver.FilePath = saved;
				driver.MessageAnswer = "Yes";
				driver.On<EntryEditDialog>(dialog =>
				{
					Harness.Get<TextBox>(dialog, "passwordTextBox").Text = "changed";
					Harness.Get<TextBox>(dialog, "confirmPasswordTextBox").Text = "changed";
					// The attachment is saved before it is removed; in the other order there would
					// be nothing left to write to the file.
					Harness.Click(dialog, "saveAttachmentButton_Click");
					Harness.Click(dialog, "removeAttachmentButton_Click");
					Harness.Click(dialog, "saveButton_Click");
				});
				Harness.SelectRow(main, 0);
				Harness.Click(main, "mnuEdit_Click");
			}
		}
		PasswordEntry edited = Harness.Reopen(path).GetEntry(0);
		Assert.Equal("changed", edited.GetPassword());
		// The password changed, so its date moved past the preset one.
		Assert.True(edited.GetPasswordLastChanged() > new DateTime(2020, 1, 1));
		Assert.False(edited.bAttachment);
		Assert.Equal("old attachment", File.ReadAllText(saved));
	}

	[Fact]
	public void ViewChangesNothingButTheLastAccessedDateAndCanStillSaveTheAttachment()
	{
		string home = Harness.NewHome();
		string path = Path.Combine(home, "vault.pmdb");
		string attachment = Path.Combine(home, "file.txt");
		string saved = Path.Combine(home, "saved.txt");
		File.WriteAllText(attachment, "viewed attachment");
		PasswordEntry entry = Harness.Entry(1, "Bank", "pin");
		entry.SetLastAccessed(new DateTime(2020, 1, 1));
		Assert.True(entry.LoadAttachment(attachment));
		Harness.CreateDatabase(path, entry);
		using (MainForm main = Harness.OpenMain(path))
		using (Driver driver = new Driver())
		{
			bool locked = false;
			driver.FilePath = saved;
			driver.On<EntryEditDialog>(dialog =>
			{
				// In view mode the text fields are read-only and the buttons that would change the
				// entry are disabled.
				locked = Harness.Get<TextBox>(dialog, "titleTextBox").ReadOnly && Harness.Get<TextBox>(dialog, "passwordTextBox").ReadOnly
					&& !Harness.Get<Button>(dialog, "attachFileButton").Enabled && !Harness.Get<Button>(dialog, "iconButton").Enabled
					&& !Harness.Get<Button>(dialog, "removeAttachmentButton").Enabled;
				// Saving the attachment out still works in view mode.
				Harness.Click(dialog, "saveAttachmentButton_Click");
				Harness.Click(dialog, "saveButton_Click");
			});
			Harness.SelectRow(main, 0);
			Harness.Click(main, "mnuView_Click");
			Assert.True(locked);
		}
		PasswordEntry viewed = Harness.Reopen(path).GetEntry(0);
		Assert.Equal("Bank", viewed.GetTitle());
		// Viewing changes only the last-accessed date, which moves forward.
		Assert.True(viewed.GetLastAccessed() > new DateTime(2020, 1, 1));
		Assert.Equal("viewed attachment", File.ReadAllText(saved));
	}

	[Fact]
	public void SaveKeepsTheDialogOpenForAnEmptyEntryOrPasswordsThatDiffer()
	{
		string path = Path.Combine(Harness.NewHome(), "vault.pmdb");
		Harness.CreateDatabase(path);
		using (MainForm main = Harness.OpenMain(path))
		using (Driver driver = new Driver())
		{
			bool openAfterEmpty = false;
			bool openAfterMismatch = false;
			driver.On<EntryEditDialog>(dialog =>
			{
				Harness.Click(dialog, "saveButton_Click");
				// Saving an empty entry leaves the dialog visible with DialogResult None.
				openAfterEmpty = dialog.Visible && dialog.DialogResult == DialogResult.None;
				Harness.Get<TextBox>(dialog, "titleTextBox").Text = "Title";
				Harness.Get<ComboBox>(dialog, "usernameComboBox").Text = "bob";
				Harness.Get<TextBox>(dialog, "passwordTextBox").Text = "one";
				Harness.Get<TextBox>(dialog, "confirmPasswordTextBox").Text = "two";
				Harness.Click(dialog, "saveButton_Click");
				// Passwords that differ are refused in the same way.
				openAfterMismatch = dialog.Visible && dialog.DialogResult == DialogResult.None;
				Harness.Click(dialog, "cancelButton_Click");
			});
			Harness.Click(main, "mnuAdd_Click");

			Assert.True(openAfterEmpty);
			Assert.True(openAfterMismatch);
			// One message for each refused save.
			Assert.Equal(2, driver.Messages);
		}
		// Nothing is saved and no username is remembered, because the dialog was cancelled.
		Assert.Equal(0, Harness.Reopen(path).GetEntryCount());
		Assert.False(Harness.NewManager().GetSettings().HasUsernames());
	}
}
