using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView.Design
{
	// SHELL: to be written (owner fills in)
	internal class UltraListViewDesignerForm : Form
	{
		internal UltraListViewDesignerForm( UltraListViewDesigner designer, UltraListView listView ) { }
	}
}
