/*
 * Starts the program by running the main form with visual styles on.
 */
using System;
using System.Windows.Forms;

namespace EVTADOR
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new main());
		}
	}
}
