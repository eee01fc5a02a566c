using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace MisnamedFilter.Configurator {
	internal static class Program {
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			// This must run before the first window is created, so it stays ahead of Run.
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Main());
		}
	}
}
