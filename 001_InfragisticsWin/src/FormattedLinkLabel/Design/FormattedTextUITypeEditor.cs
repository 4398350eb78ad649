using System.Drawing.Design;

namespace Infragistics.Win.FormattedLinkLabel.Design
{
	// SHELL: to be written (owner fills in)
	public class FormattedTextUITypeEditor : UITypeEditor
	{
	}
}
