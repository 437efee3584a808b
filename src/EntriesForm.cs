/*
 * Read-only view of one password entry as name/value rows; the selected row's value is shown in
 * labels and can be copied to the clipboard. The entry is chosen by the index given at
 * construction and read from the PasswordManager's database. The main window supplies the number
 * of fields and each field's name and value text.
 */
using System;
using System.Windows.Forms;
using Password_Manager_Deluxe;

public sealed partial class EntriesForm : System.Windows.Forms.Form
{
	private PasswordManager m_AppForm;
	/// <summary>
	/// Index into the database's entries, fixed for the life of the form.
	/// </summary>
	private int m_nIndex;
	private MainForm m_MainForm;
	private bool m_bChanged;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.PictureBox picbxLogo;
	private System.Windows.Forms.Label lblTitle;
	private System.Windows.Forms.Label lblMsg;
	private System.Windows.Forms.Label lblHeaderBack;
	private System.Windows.Forms.Button btnClose;
	private System.Windows.Forms.GroupBox grpbxEntry;
	private System.Windows.Forms.GroupBox grpbxDetails;
	private System.Windows.Forms.Button btnCopy;
	private System.Windows.Forms.Label lblName;
	private System.Windows.Forms.Label lblValue;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.ListView lvEntries;
	private System.Windows.Forms.ColumnHeader colName;
	private System.Windows.Forms.ColumnHeader colValue;
	private System.Windows.Forms.ContextMenuStrip ctxmnuEntries;
	private System.Windows.Forms.ToolStripMenuItem mnuCopy;

	public EntriesForm( PasswordManager AppForm, int nIndex, MainForm MainWindow )
	{
		InitializeComponent();
		m_AppForm = AppForm;
		m_nIndex = nIndex;
		m_MainForm = MainWindow;
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if( components != null )
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// One row per field of the entry, named and filled by the main window's field table.
	/// </summary>
	private void EntriesForm_Load( object sender, System.EventArgs e )
	{
		PasswordEntry Entry = m_AppForm.GetDatabase().GetEntry( m_nIndex );
		for( int nField = 0; nField < m_MainForm.GetFieldCount(); nField++ )
		{
			// Column 0 holds the field name and column 1 the value, which the selection and copy
			// handlers read as SubItems[1].
			lvEntries.Items.Add( new ListViewItem( new string[] { m_MainForm.GetFieldName( nField ), m_MainForm.GetFieldValue( Entry, nField ) } ) );
		}
	}

	private void lvEntries_SelectedIndexChanged( object sender, System.EventArgs e )
	{
		// The event also fires when the selection is cleared; the labels then keep the last row
		// shown.
		if( lvEntries.SelectedItems.Count == 0 )
			return;
		lblName.Text = lvEntries.SelectedItems[0].Text;
		lblValue.Text = lvEntries.SelectedItems[0].SubItems[1].Text;
	}

	/// <summary>
	/// Copies the selected value; the context menu's Copy runs this too. A failed copy is ignored.
	/// </summary>
	private void btnCopy_Click( object sender, System.EventArgs e )
	{
		if( lvEntries.SelectedItems.Count == 0 )
			return;
		try
		{
			// The true argument keeps the text on the clipboard after the program exits.
			Clipboard.SetDataObject( lvEntries.SelectedItems[0].SubItems[1].Text, true );
		}
		catch( Exception )
		{
		}
	}
}
