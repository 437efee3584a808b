/*
 * Exercises the core objects without the main window. It opens an encrypted database with its own
 * password, with wrong ones and with files that are not databases, and checks that settings and
 * the recent-file list survive into a freshly built manager. It also covers the ranges of the two
 * random-number helpers and the password-strength estimate. The first three tests begin with
 * Harness.NewHome, and each save-then-NewManager pair depends on the new manager reading back what
 * the old one wrote.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Password_Manager_Deluxe;
using Xunit;

public class CoreTests
{
	[Fact]
	public void OpenDatabaseGivesZeroForItsPasswordOneForAnyOtherAndElevenForOtherFiles()
	{
		string home = Harness.NewHome();
		string path = Path.Combine(home, "vault.pmdb");
		string attachment = Path.Combine(home, "note.txt");
		File.WriteAllText(attachment, "attached bytes");
		PasswordEntry entry = Harness.Entry(7, "Bank", "pin 1234");
		entry.SetGroupId(5);
		entry.SetGroup("Work");
		entry.SetExpires(new DateTime(2030, 1, 2, 3, 4, 5));
		entry.SetDoesExpire(true);
		Assert.True(entry.LoadAttachment(attachment));
		Harness.CreateDatabase(path, entry);

		byte[] file = File.ReadAllBytes(path);
		// The raw bytes are read as ASCII; neither the password nor the title may appear in them.
		Assert.DoesNotContain(Harness.Password, Encoding.ASCII.GetString(file));
		Assert.DoesNotContain("Bank", Encoding.ASCII.GetString(file));

		TreeView groups = new TreeView();
		// The TreeView receives the group nodes that OpenDatabase builds from the entries, and it
		// is inspected below.
		PasswordManager manager = new PasswordManager(string.Empty, string.Empty, new NodeCollectionHolder(groups.Nodes));
		PasswordDB db = null;
		// 0 means success and fills db through the ref parameter.
		Assert.Equal(0, manager.OpenDatabase(ref db, path, Harness.Password, true));
		PasswordEntry read = db.GetEntry(0);
		Assert.Equal("Bank", read.GetTitle());
		Assert.Equal("pin 1234", read.GetPassword());
		Assert.Equal(new DateTime(2030, 1, 2, 3, 4, 5), read.GetExpires());
		Assert.Equal(entry.GetCreated(), read.GetCreated());
		Assert.Equal("attached bytes", Encoding.ASCII.GetString(read.bAttachmentContents));
		// Opening also makes db the manager's current database and records the path in the
		// settings.
		Assert.Same(db, manager.GetDatabase());
		Assert.Equal(path, manager.GetSettings().GetFileName());
		// One node for the single group, with the group id as its Tag (5 for Work).
		Assert.Equal("Work", groups.Nodes.Cast<TreeNode>().Single().Text);
		Assert.Equal(5, groups.Nodes[0].Tag);

		// Near variants of the password (empty, one letter short, a trailing space, a capital
		// first letter) and arbitrary strings all give 1, so the match is exact.
		foreach (string wrong in new[] { "", "correct hors", "correct horse ", "Correct horse", "x", "y", "z", "1", "2", "3" })
			Assert.Equal(1, manager.OpenDatabase(ref db, path, wrong, false));

		string text = Path.Combine(home, "text.txt");
		File.WriteAllText(text, "not a database at all");
		string empty = Path.Combine(home, "empty.pmdb");
		File.WriteAllBytes(empty, new byte[0]);
		// A text file and a zero-byte file both give 11, which keeps them apart from the
		// wrong-password code 1. A missing file gives some other code that the test does not pin
		// down.
		Assert.Equal(11, manager.OpenDatabase(ref db, text, Harness.Password, false));
		Assert.Equal(11, manager.OpenDatabase(ref db, empty, Harness.Password, false));
		Assert.DoesNotContain(manager.OpenDatabase(ref db, Path.Combine(home, "missing.pmdb"), Harness.Password, false), new[] { 0, 1, 11 });
	}

	[Fact]
	public void SettingsSavedComeBackAtTheNextStartWithoutTheMasterKey()
	{
		Harness.NewHome();
		PasswordManager first = new PasswordManager(string.Empty, "master key text", new NodeCollectionHolder(new TreeView().Nodes));
		first.GetSettings().SetPasswordLength(17);
		// Index 3 of the flag array is set directly, which works only because GetCheckListBox
		// returns the array itself.
		first.GetSettings().GetCheckListBox()[3] = true;
		first.GetSettings().SetCustomKeys("xyz");
		first.GetSettings().GetUsernames().Insert(0, "alice");
		// Saving to the normal settings location is what lets NewManager below pick these values
		// up.
		first.SaveCoreSettings(first.GetSettings().GetSettingsFileLocation());

		Config next = Harness.NewManager().GetSettings();
		Assert.Equal(17, next.GetPasswordLength());
		Assert.True(next.GetCheckListBox()[3]);
		Assert.Equal("xyz", next.GetCustomKeys());
		Assert.Equal("alice", next.GetLastUsername());
		// The master key handed to the first manager must not appear in the saved bytes.
		Assert.DoesNotContain("master key text", Encoding.ASCII.GetString(File.ReadAllBytes(next.GetSettingsFileLocation())));
	}

	[Fact]
	public void RecentFilesKeepTheFiveNewestFirstWithoutDuplicatesAcrossStarts()
	{
		Harness.NewHome();
		Common common = Harness.NewManager().objCommon;
		// Seven adds of six names. After a through f the newest five are f, e, d, c, b, and a is
		// dropped. Adding c again moves it to the front instead of duplicating it, which gives c,
		// f, e, d, b.
		foreach (string name in new[] { "a", "b", "c", "d", "e", "f", "c" })
			common.AddFilenameToRecent(name);

		Common next = Harness.NewManager().objCommon;
		Assert.Equal(new[] { "c", "f", "e", "d", "b" },
			new[] { next.sRecentFilename1, next.sRecentFilename2, next.sRecentFilename3, next.sRecentFilename4, next.sRecentFilename5 });
	}

	[Fact]
	public void CryptoRandomNumberGivesEveryValueUpToMaxIncluded()
	{
		Cryptographer cryptographer = new Cryptographer();
		bool[] seen = new bool[4];
		// 400 draws with max 3 must hit each of 0 to 3, which shows the bound is inclusive; with
		// max 0 the only result is 0.
		for (int i = 0; i < 400; i++)
			seen[cryptographer.CryptoRandomNumber(3)] = true;
		Assert.All(seen, Assert.True);
		Assert.Equal(0, cryptographer.CryptoRandomNumber(0));
	}

	[Fact]
	public void DataStoreNextBelowStaysUnderItsBoundAndNextBetweenReachesBothEnds()
	{
		// The seed is fixed so the run repeats. NextBelow(3) must cover 0 to 2, and NextBetween(1,
		// 6) must cover 1 to 6 with both ends; the minus one maps 1 to 6 onto indexes 0 to 5.
		DataStore store = new DataStore(5489);
		bool[] below = new bool[3];
		bool[] between = new bool[6];
		for (int i = 0; i < 600; i++)
		{
			below[store.NextBelow(3)] = true;
			between[store.NextBetween(1, 6) - 1] = true;
		}
		Assert.All(below, Assert.True);
		Assert.All(between, Assert.True);
	}

	[Fact]
	public void PasswordBitsGrowWithLengthAndWithEachCharacterClass()
	{
		PasswordManager manager = Harness.NewManager();
		// An empty password scores 0 bits.
		Assert.Equal(0, manager.GetPasswordBits(""));
		// Each sample is longer than the one before it or adds a character class (uppercase, then
		// digits, then symbols), and its bit count must be strictly higher; the joined counts form
		// the failure message.
		int[] bits = new[] { "abcd", "abcdefgh", "abcdEFGH", "abcdEF12", "abcdE1!x" }.Select(manager.GetPasswordBits).ToArray();
		for (int i = 1; i < bits.Length; i++)
			Assert.True(bits[i - 1] < bits[i], string.Join(" ", bits));
	}
}
