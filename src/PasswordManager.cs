using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Password_Manager_Deluxe;

/// <summary>
/// Application core holding the database, configuration and data store.
/// </summary>
public sealed partial class PasswordManager
{
	public Password_Manager_Deluxe.PasswordDB Database;
	private Password_Manager_Deluxe.Config m_Config;
	private NodeCollectionHolder m_Nodes;
	private DataStore m_DataStore;
	private string m_sPath = string.Empty;
	private string m_sKey = string.Empty;
	private Cryptographer m_Cryptographer = new Cryptographer();
	public Common objCommon;

	public PasswordManager( string sFilePath, string sMasterKey, NodeCollectionHolder Nodes )
	{
		// Settings must exist before the path and key can be set on them.
		Set( new DataStore() );
		Set( new Password_Manager_Deluxe.Config() );
		Set( new Password_Manager_Deluxe.PasswordDB() );
		GetSettings().SetFilePath( sFilePath );
		GetSettings().SetMasterKey( sMasterKey );
		// Load replaces the settings object, so the path and key are applied again to the instance
		// it returns.
		Set( GetSettings().Load() );
		GetSettings().SetFilePath( sFilePath );
		GetSettings().SetMasterKey( sMasterKey );
		m_Nodes = Nodes;
		ChangeMasterKey( string.Empty );
		objCommon = new Common( GetSettings() );
	}

	public void Set( DataStore Store )
	{
		m_DataStore = Store;
	}

	public void Set( Config Settings )
	{
		m_Config = Settings;
	}

	public void Set( PasswordDB DB )
	{
		Database = DB;
	}

	public Config GetSettings()
	{
		return m_Config;
	}

	public Config GetCoreSettings()
	{
		return GetSettings();
	}

	public PasswordDB GetDatabase()
	{
		return Database;
	}

	public DataStore GetDataStore()
	{
		return m_DataStore;
	}

	public Cryptographer GetCryptographer()
	{
		return m_Cryptographer;
	}

	/// <summary>
	/// The master password that the database is written with from now on.
	/// </summary>
	public void ChangeMasterKey( string sKey )
	{
		m_sKey = sKey;
	}

	public void SetPassword( string sKey )
	{
		ChangeMasterKey( sKey );
	}

	/// <summary>
	/// Returns 0 and fills db on success, 1 on a wrong password, 11 when the file is not a
	/// database of this program and 2 when it cannot be read. With bMakeCurrent the opened
	/// database becomes the current one, with its path and its group tree.
	/// </summary>
	public int OpenDatabase( ref PasswordDB db, string sFile, string sPassword, bool bMakeCurrent )
	{
		byte[] file;
		byte[] plain = null;
		try
		{
			file = File.ReadAllBytes( sFile );
		}
		catch( Exception )
		{
			return 2;
		}
		int res = m_Cryptographer.Decrypt( file, sPassword, ref plain );
		if( res != 0 )
			return res;
		try
		{
			BinaryFormatter Formatter = new BinaryFormatter();
			Formatter.Binder = new SerializationTypeBinder();
			db = (PasswordDB)Formatter.Deserialize( new MemoryStream( plain ) );
		}
		catch( Exception )
		{
			return 11;
		}
		if( bMakeCurrent )
		{
			Set( db );
			GetSettings().SetFilePath( sFile );
			FillGroupTree();
		}
		return 0;
	}

	/// <summary>
	/// Writes db to sPath, encrypted with the current master password; the current database is
	/// written the same way after every change.
	/// </summary>
	public bool ExportDatabase( string sPath, PasswordDB db, ref string sError )
	{
		try
		{
			MemoryStream plain = new MemoryStream();
			new BinaryFormatter().Serialize( plain, db );
			File.WriteAllBytes( sPath, m_Cryptographer.Encrypt( plain.ToArray(), m_sKey ) );
			return true;
		}
		catch( Exception Exc )
		{
			sError = Exc.Message;
			return false;
		}
	}

	/// <summary>
	/// One node per named group that the entries carry: Text the name, Tag the id.
	/// </summary>
	public void FillGroupTree()
	{
		m_Nodes.GetNodes().Clear();
		for( int i = 0; i < Database.GetEntryCount(); i++ )
		{
			PasswordEntry Entry = Database.GetEntry( i );
			string sKey = Entry.GetGroupId().ToString();
			if( Entry.GetGroup().Length > 0 && !m_Nodes.GetNodes().ContainsKey( sKey ) )
				m_Nodes.GetNodes().Add( sKey, Entry.GetGroup() ).Tag = Entry.GetGroupId();
		}
	}

	public void SaveCoreSettings( string sPath )
	{
		try
		{
			Directory.CreateDirectory( Path.GetDirectoryName( sPath ) );
			using( FileStream fs = new FileStream( sPath, FileMode.Create ) )
			{
				new BinaryFormatter().Serialize( fs, m_Config );
			}
		}
		catch( Exception Exc )
		{
			ShowError( Exc.Message );
		}
	}

	public void ShowError( string sMessage )
	{
		MessageBox.Show( sMessage, GetSettings().GetApplicationTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error );
	}

	public void ShowErrorMessage( string sMessage )
	{
		ShowError( sMessage );
	}

	public void ShowErrorToDeveloper( string sMessage )
	{
		ShowError( sMessage );
	}

	/// <summary>
	/// True when the build gives the program a pre-release version such as 1.0.0-beta.
	/// </summary>
	public bool UsingBeta()
	{
		return GetSettings().GetApplicationVersion().IndexOf( '-' ) != -1;
	}

	/// <summary>
	/// Length times log2 of the pool the characters draw from: lowercase 26, uppercase 26,
	/// digits 10 and symbols 32, each counted when present.
	/// </summary>
	public int GetPasswordBits( string sPassword )
	{
		bool bLower = false, bUpper = false, bDigit = false, bSymbol = false;
		foreach( char c in sPassword )
		{
			if( c >= 'a' && c <= 'z' )
				bLower = true;
			else if( c >= 'A' && c <= 'Z' )
				bUpper = true;
			else if( c >= '0' && c <= '9' )
				bDigit = true;
			else
				bSymbol = true;
		}
		int nPool = ( bLower ? 26 : 0 ) + ( bUpper ? 26 : 0 ) + ( bDigit ? 10 : 0 ) + ( bSymbol ? 32 : 0 );
		if( nPool == 0 )
			return 0;
		return (int)( sPassword.Length * Math.Log( nPool, 2 ) );
	}

	~PasswordManager()
	{
	}
}
