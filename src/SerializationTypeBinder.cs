/*
 * Redirects types while PasswordManager.OpenDatabase deserializes a database. When the stored
 * assembly name starts with a given prefix, both the assembly and the type name are rewritten to
 * point at the running assembly.
 */
using System;
using System.Runtime.Serialization;

// Class to handle the deserializing cross-assembly issue
internal sealed class SerializationTypeBinder : System.Runtime.Serialization.SerializationBinder
{
	public SerializationTypeBinder()
	{
	}


	public override Type BindToType(string sAssemblyName, string sTypeName)
	{
		Type myType = null;

		try
		{
			string wantedAssemblyName = System.Reflection.Assembly.GetExecutingAssembly().FullName;

			if( sAssemblyName.StartsWith( LocalizedText.GetString(-842488786) ) )
			{
				sAssemblyName = wantedAssemblyName;
				// Keeps the type name from its last separator to the end, separator included,
				// after a new prefix; if the separator is missing, Substring gets -1 and throws.
				sTypeName = LocalizedText.GetString(-842488639) + sTypeName.Substring( sTypeName.LastIndexOf( LocalizedText.GetString(-842488601) ), sTypeName.Length - sTypeName.LastIndexOf( LocalizedText.GetString(-842488601) ) );
			}

			string sFinalType = string.Format( LocalizedText.GetString(-842488593), sTypeName, sAssemblyName );

			// Type.GetType returns null when the type cannot be found.
			myType = Type.GetType( sFinalType );
		}
		catch( Exception Exc )
		{
			throw Exc;
		}

		return myType;
	}

} // Class SerializationTypeBinder to handle the deserializing cross-assembly issue
