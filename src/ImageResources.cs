[System.Diagnostics.DebuggerNonUserCode]
[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
internal sealed class ImageResources
{
	private static System.Resources.ResourceManager resourceMan;
	private static System.Globalization.CultureInfo resourceCulture;

	internal ImageResources()
	{
	}

	// The art is missing: every image below is a blank placeholder of the size its control shows,
	// 48x48 for the header logos and 16x16 for the button glyphs.
	private static System.Drawing.Bitmap Blank( int size )
	{
		return new System.Drawing.Bitmap( size, size );
	}

	internal static System.Drawing.Bitmap Viewing_GlassesCrop
	{
		get { return Blank( 16 ); }
	}

	internal static System.Drawing.Bitmap key_blueandred
	{
		get { return Blank( 48 ); }
	}

	internal static System.Drawing.Bitmap GetShowPasswordImage() { return Blank( 16 ); }
	internal static System.Drawing.Bitmap GetGeneratePasswordImage() { return Blank( 16 ); }
	internal static System.Drawing.Bitmap GetBrowseImage() { return Blank( 16 ); }
	internal static System.Drawing.Bitmap LoadButtonImage() { return Blank( 16 ); }
	internal static System.Drawing.Bitmap CopyButtonImage() { return Blank( 16 ); }
	internal static System.Drawing.Bitmap GetAttachImage() { return Blank( 16 ); }
	internal static System.Drawing.Bitmap GetSaveAttachmentImage() { return Blank( 16 ); }
	internal static System.Drawing.Bitmap GetRemoveAttachmentImage() { return Blank( 16 ); }
	internal static System.Drawing.Bitmap GetExportImage() { return Blank( 48 ); }
	internal static System.Drawing.Bitmap GetNewDatabaseLogo() { return Blank( 48 ); }
	internal static System.Drawing.Bitmap GetSelectionImage() { return Blank( 48 ); }
	internal static System.Drawing.Bitmap GetImagePickerLogo() { return Blank( 48 ); }
	internal static System.Drawing.Bitmap GetEntryLogo() { return Blank( 48 ); }
	internal static System.Drawing.Bitmap OptionsBannerImage() { return Blank( 48 ); }
	internal static System.Drawing.Bitmap AboutBannerImage() { return Blank( 48 ); }
}
