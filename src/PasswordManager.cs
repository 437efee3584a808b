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
	}

	~PasswordManager()
	{
	}
}
