/*
 * Enables visual styles and runs the main form on an STA thread, passing the command-line
 * arguments.
 */
using System;
using System.Windows.Forms;

namespace Revolution
{
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1(args));
		}
	}
}
