/*
 * Drives the options dialog and the main window's options menu to check password generation and
 * saved options, using Harness to invoke private click handlers by name. Each test first calls
 * Harness.NewHome, so every new PasswordManager reads its settings from an empty folder. The last
 * test reads the settings back with a second manager to see what OK wrote. Dialogs opened modally
 * from the main window are answered by a Driver registered before the click that opens them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Password_Manager_Deluxe;
using Xunit;

public class GeneratorTests
{
	[Fact]
	public void GeneratedPasswordHasTheLengthEveryCheckedSetAndNoImmediateRepeat()
	{
		Harness.NewHome();
		PasswordManager manager = Harness.NewManager();
		Config settings = manager.GetSettings();
		// The four character sets come from the same settings the dialog starts with, listed in
		// the order of its four check items, so index set here matches item set.
		string[] sets = { settings.GetLowercase(), settings.GetUppercase(), settings.GetNumbers(), settings.GetSymbols() };
		using (OptionsDialog dialog = new OptionsDialog(manager))
		{
			dialog.Show();
			CheckedListBox checks = Harness.Get<CheckedListBox>(dialog, "characterSetGroup");
			TextBox box = Harness.Get<TextBox>(dialog, "PasswordBox");
			// mask runs from 1 to 15, covering every non-empty combination of the four sets, and
			// bit n ticks item n; for example, mask 5 (binary 0101) ticks items 0 and 2 and asks
			// for length 9.
			for (int mask = 1; mask < 16; mask++)
			{
				for (int set = 0; set < 4; set++)
					checks.SetItemChecked(set, (mask & (1 << set)) != 0);
				Harness.Get<NumericUpDown>(dialog, "lengthNUD").Value = 4 + mask;
				Harness.Click(dialog, "GeneratePasswordButton_Click");
				string password = box.Text;
				Assert.Equal(4 + mask, password.Length);
				for (int set = 0; set < 4; set++)
					Assert.Equal((mask & (1 << set)) != 0, password.Any(c => sets[set].IndexOf(c) != -1));
				// No character may equal the one directly before it.
				for (int i = 1; i < password.Length; i++)
					Assert.NotEqual(password[i - 1], password[i]);
			}
			// With nothing ticked, the handler must leave the box as it was, which the marker text
			// "kept" detects.
			for (int set = 0; set < 4; set++)
				checks.SetItemChecked(set, false);
			box.Text = "kept";
			Harness.Click(dialog, "GeneratePasswordButton_Click");
			Assert.Equal("kept", box.Text);
		}
	}

	[Fact]
	public void ExceptSimilarDrawsOnlyFromTheCustomCharacters()
	{
		Harness.NewHome();
		using (OptionsDialog dialog = new OptionsDialog(Harness.NewManager()))
		{
			dialog.Show();
			TextBox box = Harness.Get<TextBox>(dialog, "PasswordBox");
			TextBox custom = Harness.Get<TextBox>(dialog, "charactersToUseTextBox");
			// With exceptSimilarCheck ticked, generation draws from charactersToUseTextBox, here
			// only x, y and z.
			Harness.Get<CheckBox>(dialog, "exceptSimilarCheck").Checked = true;
			Harness.Get<NumericUpDown>(dialog, "lengthNUD").Value = 40;
			custom.Text = "xyz";
			Harness.Click(dialog, "GeneratePasswordButton_Click");
			Assert.Equal(40, box.Text.Length);
			// A length of 40 from three characters forces repeats, yet every character must still
			// be one of them.
			Assert.All(box.Text, c => Assert.Contains(c, "xyz"));

			// An empty custom set leaves nothing to draw from, so the box must keep its earlier
			// text.
			custom.Text = string.Empty;
			box.Text = "kept";
			Harness.Click(dialog, "GeneratePasswordButton_Click");
			Assert.Equal("kept", box.Text);
		}
	}

	[Fact]
	public void OkSavesEveryOptionForTheNextStartAndAMissingProgramSavesNothing()
	{
		Harness.NewHome();
		// An empty path opens no database; only the options menu of this window is used.
		using (MainForm main = new MainForm(string.Empty))
		{
			using (Driver driver = new Driver())
			{
				bool openWithMissingProgram = false;
				// A manual program choice with a path that does not exist must make OK leave the
				// dialog open (DialogResult None) and show one message box; Cancel then closes the
				// dialog.
				driver.On<OptionsDialog>(dialog =>
				{
					Harness.Get<RadioButton>(dialog, "ByManualRadioButton").Checked = true;
					Harness.Get<TextBox>(dialog, "emailAddressTextBox").Text = "/no/such/program";
					Harness.Click(dialog, "OkButton_Click");
					openWithMissingProgram = dialog.DialogResult == DialogResult.None;
					Harness.Click(dialog, "CancelButton_Click");
				});
				Harness.Click(main, "mnuOptions_Click");
				Assert.True(openWithMissingProgram);
				Assert.Equal(1, driver.Messages);
			}
			// A fresh manager still reads program type 0, so neither the refused OK nor the Cancel
			// saved anything.
			Assert.Equal(0, Harness.NewManager().GetSettings().GetProgramType());

			using (Driver driver = new Driver())
			{
				driver.On<OptionsDialog>(dialog =>
				{
					// Unticking item 0 and ticking item 3 should produce the saved list false,
					// true, true, true checked below.
					CheckedListBox checks = Harness.Get<CheckedListBox>(dialog, "characterSetGroup");
					checks.SetItemChecked(0, false);
					checks.SetItemChecked(3, true);
					Harness.Get<NumericUpDown>(dialog, "lengthNUD").Value = 14;
					Harness.Get<CheckBox>(dialog, "exceptSimilarCheck").Checked = true;
					Harness.Get<TextBox>(dialog, "charactersToUseTextBox").Text = "abc";
					Harness.Get<TextBox>(dialog, "ServerNameTextBox").Text = "--new";
					Harness.Click(dialog, "OkButton_Click");
				});
				Harness.Click(main, "mnuOptions_Click");
			}
		}
		// Read by a new manager after both windows are gone, as the next start would read it.
		Config next = Harness.NewManager().GetSettings();
		Assert.Equal(new[] { false, true, true, true }, next.GetCheckListBox());
		Assert.Equal(14, next.GetPasswordLength());
		Assert.True(next.GetExceptSimilarCharacters());
		Assert.Equal("abc", next.GetCustomKeys());
		Assert.Equal("--new", next.GetEmailProgramParameters());
	}
}
