using System;
using System.Drawing;

/// <summary>
/// One place in the save-a-copy list: its icon, the text shown for it and the directory a copy
/// goes to.
/// </summary>
public sealed class IconItem
{
	private Icon m_Icon;
	private string m_sText = string.Empty;
	private string m_sDirectory = string.Empty;

	public Icon GetIcon()
	{
		return m_Icon;
	}

	public void SetIcon( Icon icon )
	{
		m_Icon = icon;
	}

	public string GetText()
	{
		return m_sText;
	}

	public void SetText( string sText )
	{
		m_sText = sText;
	}

	/// <summary>
	/// Ends with the directory separator, so a file name can be appended as it is.
	/// </summary>
	public string GetDirectory()
	{
		return m_sDirectory;
	}

	public void SetDirectory( string sDirectory )
	{
		m_sDirectory = sDirectory;
	}

	public override string ToString()
	{
		return m_sText;
	}
}
