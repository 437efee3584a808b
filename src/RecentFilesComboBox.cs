using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public sealed class RecentFilesComboBox : ComboBox {
	private System.ComponentModel.Container components;

	private int initialDropDownWidth;

	[DllImport("user32.dll", EntryPoint = "SetWindowPos")]
	private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int Width, int Height, uint uFlags);

	public RecentFilesComboBox() {
		this.InitializeComponent();
		// The designer width is kept as a floor, so the list is only ever widened.
		this.initialDropDownWidth = base.DropDownWidth;
		// Width is measured once the handle exists; items added later are not measured until
		// AdjustDropDownWidth is called again.
		base.HandleCreated += new EventHandler(this.HandleCreatedHandler);
	}

	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
	}

	public void AdjustDropDownWidth() {
		Graphics graphics = base.CreateGraphics();
		float num = 0f;
		foreach (object obj in base.Items) {
			num = Math.Max(num, graphics.MeasureString(obj.ToString(), this.Font).Width);
		}
		// Adds 30 pixels of padding to the widest text, then caps the width to the working area of
		// the screen holding the control.
		num += 30f;
		int num2 = (int)decimal.Round(new decimal(num), 0);
		if (num2 > Screen.GetWorkingArea(this).Width) {
			num2 = Screen.GetWorkingArea(this).Width;
		}
		if (num2 > this.initialDropDownWidth) {
			base.DropDownWidth = num2;
		}
		graphics.Dispose();
	}

	protected override void WndProc(ref Message m) {
		// For this message, LParam is the window that SetWindowPos moves below.
		if (m.Msg == 308L) {
			Point point = base.PointToScreen(new Point(0, 0));
			int x = point.X;
			if (base.DropDownWidth > Screen.GetWorkingArea(this).Right - x) {
				Rectangle rectangle = base.RectangleToScreen(base.ClientRectangle);
				int num = 0;
				int num2 = 0;
				int num3 = 0;
				for (int i = 0; i < base.Items.Count && i < base.MaxDropDownItems; i++) {
					num += base.ItemHeight;
				}
				// If the visible items are taller than the space from the control's top to the
				// bottom of the working area, the list opens above the control with a 2-pixel gap.
				if (num > Screen.GetWorkingArea(this).Bottom - base.PointToScreen(new Point(0, 0)).Y) {
					num2 = rectangle.Top - num - 2;
				} else {
					num2 = rectangle.Bottom;
				}
				// Shifts the list left by the overflow; for example, a working area ending at 1920, x
				// of 1800 and width of 200 moves it 80 pixels left.
				num3 = rectangle.Left - (base.DropDownWidth - (Screen.GetWorkingArea(this).Right - x));
				RecentFilesComboBox.SetWindowPos(m.LParam, IntPtr.Zero, num3, num2, 0, 0, 1u);
			}
		}
		base.WndProc(ref m);
	}

	private void HandleCreatedHandler(object sender, EventArgs e) {
		this.AdjustDropDownWidth();
	}
}
