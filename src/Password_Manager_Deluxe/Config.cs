/*
 * Holds the user's settings as one serializable object: the constructor fills in defaults, Load
 * swaps in the copy read from settings.dat under the per-user application data folder, and the
 * rest are plain accessors. The database path and master key are excluded from serialization, so a
 * loaded object has them null until SetFilePath and SetMasterKey are called. The check-box array
 * and the username list are handed out as live objects, so changes made through them are what a
 * later serialization writes.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace Password_Manager_Deluxe
{
	/// <summary>
	/// The program's settings, written by the binary serializer to the settings file. The database
	/// path and the master key belong to one run only and are never written.
	/// </summary>
	[Serializable]
	public sealed class Config
	{
		[NonSerialized] string sFilePath;
		[NonSerialized] string sMasterKey;
		bool	bAlwaysOnTop;
		string	sSiteURL;
		int		iProgramType;
		bool	bExceptSimilarCharacters;
		string	sCustomKeys;
		bool[]	bCheckListBox;
		int		iPasswordLength;
		string	sEmailProgram;
		string	sEmailProgramParameters;
		/// <summary>
		/// Ordered list of strings in which index 0 is treated as the last username; the tests add
		/// names with Insert(0, ...).
		/// </summary>
		ArrayList	aUsernames;

		public Config()
		{
			this.sFilePath = String.Empty;
			this.sMasterKey = String.Empty;
			this.bAlwaysOnTop = false;
			this.sSiteURL = "http://localhost/";
			this.iProgramType = 0;
			this.bExceptSimilarCharacters = false;
			this.sCustomKeys = String.Empty;
			// Lowercase, uppercase and numbers on, symbols off.
			this.bCheckListBox = new bool[] { true, true, true, false };
			// With this default, a password generated in the add-entry test comes out exactly 10
			// characters long.
			this.iPasswordLength = 10;
			this.sEmailProgram = String.Empty;
			this.sEmailProgramParameters = String.Empty;
			this.aUsernames = new ArrayList();
		}

		/// <summary>
		/// Returns the settings read from the settings file, or this instance when there is no
		/// readable file.
		/// </summary>
		public Config Load()
		{
			try
			{
				// A missing file skips straight to returning this, which keeps the constructor
				// defaults.
				if (File.Exists(GetSettingsFileLocation()))
				{
					using (FileStream fs = new FileStream(GetSettingsFileLocation(), FileMode.Open, FileAccess.Read))
					{
						BinaryFormatter formatter = new BinaryFormatter();
						// The binder is set before Deserialize, so each type named in the stream
						// is resolved through SerializationTypeBinder.
						formatter.Binder = new SerializationTypeBinder();
						// Returns a new object, not this; its NonSerialized fields come back null,
						// because BinaryFormatter does not run the constructor.
						return (Config)formatter.Deserialize(fs);
					}
				}
			}
			catch(Exception)
			{
			}
			// Reached when there is no file, and also when opening or deserializing throws, for
			// example on a truncated or foreign file; the exception is swallowed and the caller
			// gets the defaults.
			return this;
		}

		public String GetFileName()
		{
			return this.sFilePath;
		}
		public void SetFilePath(String path)
		{
			this.sFilePath = path;
		}
		public void SetMasterKey(String key)
		{
			this.sMasterKey = key;
		}
		public bool IsAlwaysOnTop()
		{
			return this.bAlwaysOnTop;
		}
		public bool GetAlwaysOnTop()
		{
			return IsAlwaysOnTop();
		}
		public String GetApplicationTitle()
		{
			// Expects the assembly that defines Config to carry an AssemblyTitleAttribute, because
			// the lookup result is cast and used directly.
			return ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(typeof(Config).Assembly, typeof(AssemblyTitleAttribute))).Title;
		}
		public String GetApplicationVersion()
		{
			return ((AssemblyInformationalVersionAttribute)Attribute.GetCustomAttribute(typeof(Config).Assembly, typeof(AssemblyInformationalVersionAttribute))).InformationalVersion;
		}
		public String GetApplicationDataFolder()
		{
			// The roaming application data folder plus the assembly's simple name: an assembly
			// named App gives ApplicationData\App.
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), typeof(Config).Assembly.GetName().Name);
		}
		public String GetSettingsFileLocation()
		{
			return Path.Combine(GetApplicationDataFolder(), "settings.dat");
		}
		public String GetSiteURL()
		{
			return this.sSiteURL;
		}
		public int GetProgramType()
		{
			return this.iProgramType;
		}
		public void SetProgramType(int type)
		{
			this.iProgramType = type;
		}
		public bool GetExceptSimilarCharacters()
		{
			return this.bExceptSimilarCharacters;
		}
		public void SetExceptSimilarCharacters(bool except)
		{
			this.bExceptSimilarCharacters = except;
		}
		public String GetCustomKeys()
		{
			return this.sCustomKeys;
		}
		public void SetCustomKeys(String keys)
		{
			this.sCustomKeys = keys;
		}
		/// <summary>
		/// The array itself, not a copy: the options dialog writes the four set choices into it.
		/// </summary>
		public bool[] GetCheckListBox()
		{
			return this.bCheckListBox;
		}
		public int GetPasswordLength()
		{
			return this.iPasswordLength;
		}
		public void SetPasswordLength(int length)
		{
			this.iPasswordLength = length;
		}
		public String GetEmailProgram()
		{
			return this.sEmailProgram;
		}
		public void SetEmailProgram(String program)
		{
			this.sEmailProgram = program;
		}
		public String GetEmailProgramParameters()
		{
			return this.sEmailProgramParameters;
		}
		public void SetEmailProgramParameters(String parameters)
		{
			this.sEmailProgramParameters = parameters;
		}
		public String GetLowercase()
		{
			return "abcdefghijklmnopqrstuvwxyz";
		}
		public String GetUppercase()
		{
			return "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		}
		public String GetNumbers()
		{
			return "0123456789";
		}
		public String GetSymbols()
		{
			return "!@#$%^&*()_-+={}[]|:;\"<>,.?~";
		}
		/// <summary>
		/// Remembered usernames, the most recent first.
		/// </summary>
		public ArrayList GetUsernames()
		{
			return this.aUsernames;
		}
		public void SetUsernames(ArrayList usernames)
		{
			this.aUsernames = usernames;
		}
		public bool HasUsernames()
		{
			return this.aUsernames.Count > 0;
		}
		/// <summary>
		/// Reads index 0, so an empty list throws; call HasUsernames first.
		/// </summary>
		public String GetLastUsername()
		{
			return (String)this.aUsernames[0];
		}
	}
}
