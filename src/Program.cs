using System;
using System.Windows.Forms;

namespace TimeTraker
{
	/// <summary>
	/// Starts the program in the tray: Form1 stays hidden until Properties shows it.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			new Form1();
			Application.Run();
		}
	}
}
