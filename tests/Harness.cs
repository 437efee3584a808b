using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Password_Manager_Deluxe;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helpers: a fresh settings folder for each test, reach into the forms' private members,
/// and databases written and read by the program's own core.
/// </summary>
internal static class Harness
{
	public const string Password = "correct horse";
	private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	/// <summary>
	/// Points the settings folder at a new empty folder and returns another new folder for files.
	/// </summary>
	public static string NewHome()
	{
		string dir = Path.Combine(Path.GetTempPath(), "pm-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, "config"));
		return dir;
	}

	public static T Get<T>(object target, string field)
	{
		return (T)target.GetType().GetField(field, Members).GetValue(target);
	}

	public static object Call(object target, string method, params object[] args)
	{
		try
		{
			return target.GetType().GetMethod(method, Members).Invoke(target, args);
		}
		catch (TargetInvocationException e)
		{
			throw e.InnerException;
		}
	}

	/// <summary>
	/// Runs a click handler the way its control does.
	/// </summary>
	public static void Click(object form, string handler)
	{
		Call(form, handler, null, EventArgs.Empty);
	}

	public static PasswordManager NewManager(string file = "")
	{
		return new PasswordManager(file, string.Empty, new NodeCollectionHolder(new TreeView().Nodes));
	}

	public static PasswordEntry Entry(int id, string title, string password)
	{
		PasswordEntry entry = new PasswordEntry();
		entry.SetId(id);
		entry.SetTitle(title);
		entry.SetPassword(password);
		return entry;
	}

	/// <summary>
	/// A database file holding the entries, written with Password.
	/// </summary>
	public static void CreateDatabase(string path, params PasswordEntry[] entries)
	{
		PasswordManager manager = NewManager(path);
		manager.ChangeMasterKey(Password);
		foreach (PasswordEntry entry in entries)
		{
			manager.GetDatabase().AddId(entry.GetId());
			manager.GetDatabase().AddEntry(entry);
		}
		string error = string.Empty;
		Assert.True(manager.ExportDatabase(path, manager.GetDatabase(), ref error), error);
	}

	/// <summary>
	/// The database as the next start reads it.
	/// </summary>
	public static PasswordDB Reopen(string path)
	{
		PasswordDB db = null;
		Assert.Equal(0, NewManager().OpenDatabase(ref db, path, Password, false));
		return db;
	}

	/// <summary>
	/// A main window over the database, opened as the open dialog opens it.
	/// </summary>
	public static MainForm OpenMain(string path)
	{
		MainForm main = new MainForm(path);
		PasswordDB db = null;
		Assert.Equal(0, main.GetAppForm().OpenDatabase(ref db, path, Password, true));
		main.GetAppForm().SetPassword(Password);
		Call(main, "ShowDatabase");
		return main;
	}

	/// <summary>
	/// Selects the list row of the main window, as a click on it does; the list needs its window
	/// for that, as on screen.
	/// </summary>
	public static void SelectRow(MainForm main, int row)
	{
		ListView list = Get<ListView>(main, "lvEntries");
		GC.KeepAlive(list.Handle);
		list.Items[row].Selected = true;
	}

	public static void PumpUntil(Func<bool> done)
	{
		Stopwatch clock = Stopwatch.StartNew();
		while (!done() && clock.Elapsed.TotalSeconds < 30)
		{
			Application.DoEvents();
			Thread.Sleep(20);
		}
		Assert.True(done());
	}
}

/// <summary>
/// Answers the modal dialogs that open while it runs: each registered form type gets its action
/// once per window, message boxes are answered with MessageAnswer (OK where they have no such
/// button) and counted, and a file dialog gets FilePath. A failure inside an action closes the
/// window and is thrown again at Dispose; after 30 seconds every window left open is closed, so
/// no test hangs.
/// </summary>
internal sealed class Driver : IDisposable
{
	private readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer();
	private readonly Dictionary<Type, Action<Form>> m_Actions = new Dictionary<Type, Action<Form>>();
	private readonly HashSet<Form> m_Seen = new HashSet<Form>();
	private readonly HashSet<Form> m_Done = new HashSet<Form>();
	private readonly Stopwatch m_Clock = Stopwatch.StartNew();
	private Exception m_Failure;
	public string MessageAnswer = "OK";
	public string FilePath;
	public int Messages;

	public Driver()
	{
		m_Timer.Interval = 100;
		m_Timer.Tick += Tick;
		m_Timer.Start();
	}

	public Driver On<T>(Action<T> action) where T : Form
	{
		m_Actions[typeof(T)] = form => action((T)form);
		return this;
	}

	private void Tick(object sender, EventArgs e)
	{
		foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
		{
			if (m_Clock.Elapsed.TotalSeconds > 30)
			{
				form.Close();
				continue;
			}
			// A window is answered on the tick after it was first seen, when its Load has run.
			if (!form.Visible || m_Done.Contains(form) || m_Seen.Add(form))
				continue;
			string kind = form.GetType().Name;
			Action<Form> action;
			if (kind == "MessageBoxForm")
				action = Answer;
			else if (kind == "DialogForm" && FilePath != null)
				action = ChooseFile;
			else if (!m_Actions.TryGetValue(form.GetType(), out action))
				continue;
			m_Done.Add(form);
			// Run from the message loop, not inside this tick, so the action may open dialogs of
			// its own.
			form.BeginInvoke(new MethodInvoker(() => Run(form, action)));
		}
	}

	private void Run(Form form, Action<Form> action)
	{
		try
		{
			action(form);
		}
		catch (Exception e)
		{
			m_Failure = m_Failure ?? e;
			form.Close();
		}
	}

	private void Answer(Form box)
	{
		Messages++;
		Button[] buttons = box.Controls.OfType<Button>().ToArray();
		(buttons.FirstOrDefault(b => b.Text == MessageAnswer) ?? buttons.First(b => b.Text == "OK")).PerformClick();
	}

	private void ChooseFile(Form dialog)
	{
		dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = FilePath;
		dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
	}

	public void Dispose()
	{
		m_Timer.Stop();
		m_Timer.Dispose();
		if (m_Failure != null)
			throw new Exception("A dialog action failed", m_Failure);
	}
}
