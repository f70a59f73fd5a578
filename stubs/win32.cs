// Stand-in for the user32/kernel32 calls the program makes on Windows: Mono has neither, so the
// window state is read from the form and Sleep is Thread.Sleep.
using System.Threading;
using System.Windows.Forms;

namespace EVTADOR
{
	public struct HWND__
	{
		public int unused;
	}

	public static partial class Module1
	{
		private static unsafe Form window_form(HWND__* window)
		{
			foreach (Form f in Application.OpenForms)
			{
				if ((HWND__*)f.Handle == window)
					return f;
			}
			return null;
		}

		public static unsafe int IsIconic(HWND__* window)
		{
			Form f = window_form(window);
			return f != null && f.WindowState == FormWindowState.Minimized ? 1 : 0;
		}

		public static unsafe int IsZoomed(HWND__* window)
		{
			Form f = window_form(window);
			return f != null && f.WindowState == FormWindowState.Maximized ? 1 : 0;
		}

		public static void Sleep(int ms)
		{
			Thread.Sleep(ms);
		}
	}
}
