using System;
using System.Windows.Forms;

internal static class Program
{
	/// <summary>
	/// Starts the main window; a database file given as the first argument is opened first.
	/// </summary>
	[STAThread]
	static void Main( string[] args )
	{
		Application.EnableVisualStyles();
		Application.Run( new MainForm( args.Length > 0 ? args[0] : string.Empty ) );
	}
}
