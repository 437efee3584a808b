/* STAND-IN for the two Windows user32.dll functions the program calls (OpenDatabaseForm's
 * mouse_event, RecentFilesComboBox's SetWindowPos). Under Mono, App.config maps user32.dll to
 * libuser32.so, which the build makes from this file. Both do nothing here; the windowing of
 * the host keeps its own placement and clicks. */

void mouse_event(unsigned int flags, unsigned int dx, unsigned int dy, unsigned int buttons, void *extra)
{
}

int SetWindowPos(void *window, void *insertAfter, int x, int y, int width, int height, unsigned int flags)
{
	return 1;
}
