// Stand-in for the commercial WinForms control library: the grid's column headers show the captions of the data source's columns.
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGrid
	{
		/// <summary>
		/// Each column that the grid view makes for a column of the data source takes that column's
		/// Caption as its header text.
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			DataGridView gridView = e.Control as DataGridView;
			if (gridView != null)
				gridView.ColumnAdded += this.GridView_ColumnAdded;
		}

		void GridView_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
		{
			DataColumn column = this.view == null ? null : this.view.Table.Columns[e.Column.DataPropertyName];
			if (column != null)
				e.Column.HeaderText = column.Caption;
		}
	}
}
