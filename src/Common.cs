using System;
using System.Collections.Generic;
using System.IO;
using Password_Manager_Deluxe;

/// <summary>
/// What the open-database dialog shares with the main window: the message-box caption, the five
/// most recent database files (newest first, kept in a file in the settings folder so they are
/// there at the next start) and the homepage.
/// </summary>
public sealed class Common
{
	public string sCompanyName;
	public string sRecentFilename1;
	public string sRecentFilename2;
	public string sRecentFilename3;
	public string sRecentFilename4;
	public string sRecentFilename5;
	private Config m_Config;

	public Common( Config config )
	{
		m_Config = config;
		sCompanyName = config.GetApplicationTitle();
		string[] names = new string[0];
		try
		{
			if( File.Exists( GetRecentFileLocation() ) )
				names = File.ReadAllLines( GetRecentFileLocation() );
		}
		catch( Exception )
		{
		}
		SetRecent( names );
	}

	/// <summary>
	/// Puts the name first; the others move down without duplicates and the five newest are kept.
	/// </summary>
	public void AddFilenameToRecent( string sFilename )
	{
		string[] names = { sFilename, sRecentFilename1, sRecentFilename2, sRecentFilename3, sRecentFilename4, sRecentFilename5 };
		List<string> kept = new List<string>();
		foreach( string name in names )
		{
			if( kept.Count < 5 && !string.IsNullOrEmpty( name ) && !kept.Contains( name ) )
				kept.Add( name );
		}
		SetRecent( kept.ToArray() );
		try
		{
			Directory.CreateDirectory( m_Config.GetApplicationDataFolder() );
			File.WriteAllLines( GetRecentFileLocation(), kept.ToArray() );
		}
		catch( Exception )
		{
		}
	}

	public string GetHomepage()
	{
		return m_Config.GetSiteURL();
	}

	private string GetRecentFileLocation()
	{
		return Path.Combine( m_Config.GetApplicationDataFolder(), "recent.txt" );
	}

	private void SetRecent( string[] names )
	{
		sRecentFilename1 = names.Length > 0 ? names[0] : string.Empty;
		sRecentFilename2 = names.Length > 1 ? names[1] : string.Empty;
		sRecentFilename3 = names.Length > 2 ? names[2] : string.Empty;
		sRecentFilename4 = names.Length > 3 ? names[3] : string.Empty;
		sRecentFilename5 = names.Length > 4 ? names[4] : string.Empty;
	}
}
