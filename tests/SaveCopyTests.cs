/*
 * Exercises Save a copy from the main window, with the Driver filling in the SaveAsDialog and
 * answering its message boxes. The first test checks the suggested name and folder list, writes a
 * copy and reopens it with the same password through Harness.Reopen. The second test checks that a
 * missing name, a missing folder or a refused overwrite each keeps the dialog open and writes
 * nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Password_Manager_Deluxe;
using Xunit;

public class SaveCopyTests
{
	/// <summary>
	/// The copy's extension is a hidden string, empty with the stand-in, so the copy is named
	/// without one.
	/// </summary>
	[Fact]
	public void SaveACopyWritesAFileThatOpensWithTheSamePassword()
	{
		// The database sits in its own subfolder so the dialog's first folder entry can be matched
		// against that folder exactly.
		string folder = Path.Combine(Harness.NewHome(), "databases");
		Directory.CreateDirectory(folder);
		string path = Path.Combine(folder, "vault.pmdb");
		Harness.CreateDatabase(path, Harness.Entry(1, "Bank", "pin"), Harness.Entry(2, "Mail", "word"));
		using (MainForm main = Harness.OpenMain(path))
		using (Driver driver = new Driver())
		{
			string name = null;
			string[] places = null;
			driver.On<SaveAsDialog>(dialog =>
			{
				name = Harness.Get<TextBox>(dialog, "tbFileName").Text;
				IconComboBox folders = Harness.Get<IconComboBox>(dialog, "lbFormat");
				// Each folder entry is recorded as text|directory so it can be checked after the
				// dialog closes.
				places = folders.Items.Cast<IconItem>().Select(item => item.GetText() + "|" + item.GetDirectory()).ToArray();
				folders.SelectedIndex = 0;
				Harness.Get<TextBox>(dialog, "tbFileName").Text = "copy";
				Harness.Click(dialog, "btnExport_Click");
			});
			Harness.Click(main, "mnuSaveCopy_Click");

			// The suggested name drops ".pmdb"; the first folder entry is the database's own
			// folder with a trailing separator, and the Documents folder is also offered.
			Assert.Equal("vault", name);
			Assert.Equal(folder + "|" + folder + Path.DirectorySeparatorChar, places[0]);
			Assert.Contains(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + Path.DirectorySeparatorChar, places.Select(p => p.Split('|')[1]));
			// Exactly one message box follows a successful export.
			Assert.Equal(1, driver.Messages);
		}
		// The copy is opened by the bare name "copy" and must hold both entries in their original
		// order.
		PasswordDB copy = Harness.Reopen(Path.Combine(folder, "copy"));
		Assert.Equal(new[] { "Bank", "Mail" }, Enumerable.Range(0, copy.GetEntryCount()).Select(i => copy.GetEntry(i).GetTitle()));

		// A copy of the copy, whose name has no extension, suggests the whole name.
		using (MainForm main = Harness.OpenMain(Path.Combine(folder, "copy")))
		using (Driver driver = new Driver())
		{
			string name = null;
			driver.On<SaveAsDialog>(dialog =>
			{
				name = Harness.Get<TextBox>(dialog, "tbFileName").Text;
				Harness.Click(dialog, "btnCancel_Click");
			});
			Harness.Click(main, "mnuSaveCopy_Click");
			Assert.Equal("copy", name);
		}
	}

	[Fact]
	public void SaveACopyNeedsANameAndAFolderAndAsksBeforeOverwriting()
	{
		string folder = Harness.NewHome();
		string path = Path.Combine(folder, "vault.pmdb");
		string existing = Path.Combine(folder, "taken");
		File.WriteAllText(existing, "keep me");
		Harness.CreateDatabase(path, Harness.Entry(1, "Bank", "pin"));
		using (MainForm main = Harness.OpenMain(path))
		using (Driver driver = new Driver())
		{
			// Answering No to every message box makes the overwrite question refuse.
			driver.MessageAnswer = "No";
			int stillOpen = 0;
			driver.On<SaveAsDialog>(dialog =>
			{
				TextBox name = Harness.Get<TextBox>(dialog, "tbFileName");
				IconComboBox folders = Harness.Get<IconComboBox>(dialog, "lbFormat");
				// Three invalid attempts in turn: an empty name, no folder selected (index -1) and
				// the name of an existing file; each must leave DialogResult None and show one
				// message, giving three of each.
				name.Text = string.Empty;
				folders.SelectedIndex = 0;
				Harness.Click(dialog, "btnExport_Click");
				stillOpen += dialog.DialogResult == DialogResult.None ? 1 : 0;
				name.Text = "copy";
				folders.SelectedIndex = -1;
				Harness.Click(dialog, "btnExport_Click");
				stillOpen += dialog.DialogResult == DialogResult.None ? 1 : 0;
				name.Text = "taken";
				folders.SelectedIndex = 0;
				Harness.Click(dialog, "btnExport_Click");
				stillOpen += dialog.DialogResult == DialogResult.None ? 1 : 0;
				Harness.Click(dialog, "btnCancel_Click");
			});
			Harness.Click(main, "mnuSaveCopy_Click");

			Assert.Equal(3, stillOpen);
			Assert.Equal(3, driver.Messages);
		}
		// The existing file keeps its text, and no file named copy was created.
		Assert.Equal("keep me", File.ReadAllText(existing));
		Assert.False(File.Exists(Path.Combine(folder, "copy")));
	}
}
