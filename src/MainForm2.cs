/*
 * Dialog form with two text fields, three field labels, OK, Cancel and More buttons, and a white
 * header with a logo, title and message. It keeps the PasswordManager passed to its constructor
 * and releases components when disposed.
 */
using System.Windows.Forms;

public sealed partial class MainForm2 : System.Windows.Forms.Form
{
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.Button btnMore;
	private System.Windows.Forms.Label lblField1;
	private System.Windows.Forms.Label lblField2;
	private System.Windows.Forms.Label lblField3;
	private System.Windows.Forms.TextBox txbxField1;
	private System.Windows.Forms.TextBox txbxField2;
	private System.ComponentModel.Container components;
	private System.Windows.Forms.PictureBox picbxLogo;
	private System.Windows.Forms.Label lblTitle;
	private System.Windows.Forms.Label lblMsg;
	private System.Windows.Forms.Label lblHeaderBack;
	private PasswordManager m_AppForm;

	public MainForm2( PasswordManager AppForm )
	{
		InitializeComponent();
		m_AppForm = AppForm;
	}

	/// <summary>
	/// components may still be null, so Dispose checks it before disposing it.
	/// </summary>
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
}
