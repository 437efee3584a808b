/*
 * Welcome dialog with an information box, five information labels, and OK and Cancel buttons under
 * a white header with a logo, title and message. It keeps the PasswordManager it is given and,
 * when it loads, shows the application data folder from the settings in the text box.
 */
using System.Windows.Forms;

public sealed partial class WelcomeForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.PictureBox picbxLogo;
	private System.Windows.Forms.Label lblTitle;
	private System.Windows.Forms.Label lblMsg;
	private System.Windows.Forms.Label lblHeaderBack;
	private System.Windows.Forms.TextBox txbxInfo;
	private System.Windows.Forms.Label lblInfo1;
	private System.Windows.Forms.Label lblInfo2;
	private System.Windows.Forms.Label lblInfo3;
	private System.Windows.Forms.Label lblInfo4;
	private System.Windows.Forms.Label lblInfo5;
	private PasswordManager m_AppForm;

	public WelcomeForm( PasswordManager AppForm )
	{
		InitializeComponent();
		m_AppForm = AppForm;
	}

	/// <summary>
	/// components may be null, so it is checked before being disposed.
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

	/// <summary>
	/// Shows where the program keeps its data.
	/// </summary>
	private void WelcomeForm_Load( object sender, System.EventArgs e )
	{
		// Runs at load time, after the constructor has stored m_AppForm.
		txbxInfo.Text = m_AppForm.GetSettings().GetApplicationDataFolder();
	}
}
