using System;
using System.Windows.Forms;

namespace SellaTro
{
	/// <summary>
	/// Starts on the version picker; the editor opens from its button.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new VersionSelector());
		}
	}
}
