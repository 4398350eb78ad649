namespace Infragistics.Win.Design
{
	// SHELL: to be written (owner fills in)
	public class DesignerUtilities
	{
		public static void ApplyOffice2003Gradient( Appearance appearance ) { }
	}
}
