using System;
using System.Windows.Forms;

namespace Infragistics.Win.Design.Example
{
	/// <summary>
	/// Starts the designer example.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.Run( new DesignerExampleForm() );
		}
	}
}
