using System;
using System.Windows.Forms;

namespace SeekThermal_Form
{
	internal sealed class Program
	{
		[STAThread]
		private static void Main()
		{
			// ShowDialog ends when the form closes; Application.Run waits for a quit message that DoEvents can take while streaming.
			new MainForm().ShowDialog();
		}
	}
}
