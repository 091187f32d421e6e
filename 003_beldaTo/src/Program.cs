using System;
using System.Windows.Forms;

namespace beldaTo
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			ecIF.RunGUI(string.Join(" ", args));
		}
	}
}
