using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Combo box of IconItems. Its draw mode is OwnerDrawFixed, so it draws each item's icon and text
/// itself.
/// </summary>
public sealed class IconComboBox : ComboBox
{
	/// <summary>
	/// Fills the list with the places a copy can be saved to: the folder of the database open in
	/// the main window that owns this dialog, then the user's Documents and Desktop folders, each
	/// once and only when it exists.
	/// </summary>
	public void LoadFormats()
	{
		Form Dialog = FindForm();
		if( Dialog != null && Dialog.Owner is MainForm )
			AddFolder( Path.GetDirectoryName( Path.GetFullPath( ((MainForm)Dialog.Owner).GetAppForm().GetSettings().GetFileName() ) ) );
		AddFolder( Environment.GetFolderPath( Environment.SpecialFolder.MyDocuments ) );
		AddFolder( Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory ) );
	}

	private void AddFolder( string sFolder )
	{
		if( string.IsNullOrEmpty( sFolder ) || !Directory.Exists( sFolder ) )
			return;
		string sDirectory = sFolder.TrimEnd( Path.DirectorySeparatorChar ) + Path.DirectorySeparatorChar;
		foreach( IconItem Existing in Items )
		{
			if( Existing.GetDirectory() == sDirectory )
				return;
		}
		IconItem Item = new IconItem();
		Item.SetText( sFolder );
		Item.SetDirectory( sDirectory );
		Items.Add( Item );
	}

	protected override void OnDrawItem( DrawItemEventArgs e )
	{
		e.DrawBackground();
		if( e.Index >= 0 )
		{
			IconItem Item = (IconItem)Items[e.Index];
			int nLeft = e.Bounds.Left + 2;
			if( Item.GetIcon() != null )
			{
				e.Graphics.DrawIcon( Item.GetIcon(), new Rectangle( nLeft, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height ) );
				nLeft += e.Bounds.Height + 2;
			}
			using( Brush TextBrush = new SolidBrush( e.ForeColor ) )
			{
				e.Graphics.DrawString( Item.GetText(), e.Font, TextBrush, nLeft, e.Bounds.Top );
			}
		}
		e.DrawFocusRectangle();
		base.OnDrawItem( e );
	}
}
