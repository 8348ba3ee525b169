using System;
using System.Windows.Forms;

namespace SeekThermal_Form
{
	internal sealed class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
