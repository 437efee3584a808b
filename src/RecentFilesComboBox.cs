/*
 * Combo box that widens its drop-down list to fit the widest item. When that list would run past
 * the right edge of the screen's working area, it moves the list left and places it above or below
 * the control. Widths are measured once the window handle exists. The move happens while handling
 * message 308, using the window handle that message carries in LParam.
 */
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
		// Captured so that AdjustDropDownWidth only widens the list beyond this starting width and
		// never narrows it.
		this.initialDropDownWidth = base.DropDownWidth;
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
		float widest = 0f;
		foreach (object obj in base.Items) {
			widest = Math.Max(widest, graphics.MeasureString(obj.ToString(), this.Font).Width);
		}
		// Adds 30 pixels of padding, then rounds and caps the width at the working area's width.
		// With no items the width is 30.
		widest += 30f;
		int width = (int)decimal.Round(new decimal(widest), 0);
		if (width > Screen.GetWorkingArea(this).Width) {
			width = Screen.GetWorkingArea(this).Width;
		}
		if (width > this.initialDropDownWidth) {
			base.DropDownWidth = width;
		}
		graphics.Dispose();
	}

	protected override void WndProc(ref Message m) {
		if (m.Msg == 308L) {
			Point point = base.PointToScreen(new Point(0, 0));
			int x = point.X;
			if (base.DropDownWidth > Screen.GetWorkingArea(this).Right - x) {
				Rectangle rectangle = base.RectangleToScreen(base.ClientRectangle);
				int listHeight = 0;
				int top = 0;
				int left = 0;
				// The list height counts at most MaxDropDownItems rows of ItemHeight.
				for (int i = 0; i < base.Items.Count && i < base.MaxDropDownItems; i++) {
					listHeight += base.ItemHeight;
				}
				// If the list does not fit between the control's top and the working area's
				// bottom, it opens above the control with a 2-pixel gap.
				if (listHeight > Screen.GetWorkingArea(this).Bottom - base.PointToScreen(new Point(0, 0)).Y) {
					top = rectangle.Top - listHeight - 2;
				} else {
					top = rectangle.Bottom;
				}
				// Shifts the list left by the overflow; for example, a working area ending at 1920, x
				// of 1800 and width of 200 moves it 80 pixels left.
				left = rectangle.Left - (base.DropDownWidth - (Screen.GetWorkingArea(this).Right - x));
				RecentFilesComboBox.SetWindowPos(m.LParam, IntPtr.Zero, left, top, 0, 0, 1u);
			}
		}
		base.WndProc(ref m);
	}

	private void HandleCreatedHandler(object sender, EventArgs e) {
		// CreateGraphics needs a window handle, so measuring waits until the handle is created.
		this.AdjustDropDownWidth();
	}
}
