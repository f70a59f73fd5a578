// Stand-in for the user32 calls the program makes on Windows: Mono has no user32, so the window
// state is read from the form.
using System;
using System.Windows.Forms;

namespace EVTADOR
{
	public static partial class Module1
	{
		private static Form window_form(IntPtr window)
		{
			foreach (Form f in Application.OpenForms)
			{
				if (f.Handle == window)
					return f;
			}
			return null;
		}

		public static int IsIconic(IntPtr window)
		{
			Form f = window_form(window);
			return f != null && f.WindowState == FormWindowState.Minimized ? 1 : 0;
		}

		public static int IsZoomed(IntPtr window)
		{
			Form f = window_form(window);
			return f != null && f.WindowState == FormWindowState.Maximized ? 1 : 0;
		}
	}
}
