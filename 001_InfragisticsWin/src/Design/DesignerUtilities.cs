using System.Drawing;

namespace Infragistics.Win.Design
{
	/// <summary>
	/// Helpers shared by the designer dialogs.
	/// </summary>
	public class DesignerUtilities
	{
		#region ApplyOffice2003Gradient

		/// <summary>
		/// Gives a group box header the vertical two-colour blue gradient of the Office 2003 look.
		/// </summary>
		/// <param name="appearance">The header appearance to change.</param>
		public static void ApplyOffice2003Gradient( Appearance appearance )
		{
			appearance.BackColor = Color.FromArgb( 89, 135, 214 );
			appearance.BackColor2 = Color.FromArgb( 4, 57, 148 );
			appearance.BackGradientStyle = GradientStyle.Vertical;
		}

		#endregion // ApplyOffice2003Gradient
	}
}
