// STAND-IN: the program's hidden string table is not part of this source. This stand-in returns
// string.Empty for every id: it decodes nothing and holds no text. Empty keeps the callers
// working (file filters and date formats stay valid, and Type.GetType("") gives null, so the
// serialization binder falls back to default binding), but many labels and messages are blank.

/// <summary>
/// Stand-in for the hidden string table; see the note at the top of this file.
/// </summary>
internal static class LocalizedText
{
	public static string GetString( int id )
	{
		return string.Empty;
	}
}
