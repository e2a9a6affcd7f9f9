using System;
using System.Windows.Forms;

namespace Twitterer
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application. The first argument, if any, names the starting tab.
		/// </summary>
		[STAThread]
		static void Main(String[] args)
		{
			Application.Run(new Preferences(args.Length > 0 ? args[0] : null));
		}
	}
}
