/*
 * Edits an UltraListView at design time in a dialog with three tabs: the control's own properties
 * in a property grid, its sub-item columns in a list beside a property grid, and its items in a
 * grid bound to a DataTable built from the items. Every edit goes through ChangeListView, which
 * surrounds it with change-service notifications and turns off the designer's own ones. After each
 * change, FillColumns and FillItems rebuild the lists from the control, and selectedItem carries
 * the chosen item across the rebuild. The table's rows stay in item order, which is how grid rows
 * and edited cells are matched to items.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.UltraWinListView.Design
{
	/// <summary>
	/// Design-time dialog that edits an <see cref="UltraListView"/>: its own properties, its
	/// sub-item columns and its items. Every change reaches the control through its designer.
	/// </summary>
	internal class UltraListViewDesignerForm : System.Windows.Forms.Form
	{
		#region Member variables

		/// <summary>
		/// Created in InitializeComponent; InitializeUI later replaces their literal texts with
		/// resource strings.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabListView;
		private System.Windows.Forms.PropertyGrid pgListView;
		private System.Windows.Forms.TabPage tabColumns;
		private System.Windows.Forms.ListBox lstColumns;
		private System.Windows.Forms.Panel pnlColumnButtons;
		private Infragistics.Win.Misc.UltraButton btnAddColumn;
		private Infragistics.Win.Misc.UltraButton btnRemoveColumn;
		private System.Windows.Forms.PropertyGrid pgColumn;
		private System.Windows.Forms.TabPage tabItems;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridItems;
		private System.Windows.Forms.Panel pnlItemButtons;
		private Infragistics.Win.Misc.UltraButton btnAddItem;
		private Infragistics.Win.Misc.UltraButton btnRemoveItem;
		private System.Windows.Forms.PropertyGrid pgItem;
		private System.Windows.Forms.Panel pnlButtons;
		private Infragistics.Win.Misc.UltraButton btnClose;

		/// <summary>
		/// The designer of the list view; changes are announced through its services.
		/// </summary>
		private UltraListViewDesigner designer;

		/// <summary>
		/// The list view being edited.
		/// </summary>
		private UltraListView listView;

		/// <summary>
		/// The rows shown in the items grid: one per item, in the order of the items.
		/// </summary>
		private DataTable itemsTable;

		/// <summary>
		/// The view of the items table that the grid shows (and sorts).
		/// </summary>
		private DataView itemsView;

		/// <summary>
		/// The item whose properties are shown, or null.
		/// </summary>
		private UltraListViewItem selectedItem;

		#endregion //Member variables

		#region Constructor

		/// <summary>
		/// Creates the dialog on the list view that the designer designs.
		/// </summary>
		internal UltraListViewDesignerForm( UltraListViewDesigner designer, UltraListView listView )
		{
			// Must run first: every later step uses the controls it creates.
			InitializeComponent();

			this.designer = designer;
			this.listView = listView;

			// Runs after InitializeComponent so the resource texts replace the texts set there.
			this.InitializeUI();

			this.pgListView.SelectedObject = new ListViewCustomTypeDescriptor( listView );
			this.gridItems.CreationFilter = new GridWarningMessageCreationFilter( SR.GetString( "UltraListViewDesignerForm_NoColumns_Warning" ) );

			// The designer and list view fields are already set here, which both fill methods
			// need.
			this.FillColumns( null );
			this.FillItems();
		}

		#endregion //Constructor

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabListView = new System.Windows.Forms.TabPage();
			this.pgListView = new System.Windows.Forms.PropertyGrid();
			this.tabColumns = new System.Windows.Forms.TabPage();
			this.lstColumns = new System.Windows.Forms.ListBox();
			this.pnlColumnButtons = new System.Windows.Forms.Panel();
			this.btnAddColumn = new Infragistics.Win.Misc.UltraButton();
			this.btnRemoveColumn = new Infragistics.Win.Misc.UltraButton();
			this.pgColumn = new System.Windows.Forms.PropertyGrid();
			this.tabItems = new System.Windows.Forms.TabPage();
			this.gridItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.pnlItemButtons = new System.Windows.Forms.Panel();
			this.btnAddItem = new Infragistics.Win.Misc.UltraButton();
			this.btnRemoveItem = new Infragistics.Win.Misc.UltraButton();
			this.pgItem = new System.Windows.Forms.PropertyGrid();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnClose = new Infragistics.Win.Misc.UltraButton();
			this.tabControl.SuspendLayout();
			this.tabListView.SuspendLayout();
			this.tabColumns.SuspendLayout();
			this.pnlColumnButtons.SuspendLayout();
			this.tabItems.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			this.pnlItemButtons.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tabListView,
				this.tabColumns,
				this.tabItems});
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.TabIndex = 0;
			// 
			// tabListView
			// 
			this.tabListView.Controls.Add(this.pgListView);
			this.tabListView.Name = "tabListView";
			this.tabListView.TabIndex = 0;
			this.tabListView.Text = "List View";
			// 
			// pgListView
			// 
			this.pgListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgListView.Name = "pgListView";
			this.pgListView.TabIndex = 0;
			// 
			// tabColumns
			// 
			this.tabColumns.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lstColumns,
				this.pgColumn,
				this.pnlColumnButtons});
			this.tabColumns.Name = "tabColumns";
			this.tabColumns.TabIndex = 1;
			this.tabColumns.Text = "Columns";
			// 
			// lstColumns
			// 
			this.lstColumns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstColumns.IntegralHeight = false;
			this.lstColumns.Name = "lstColumns";
			this.lstColumns.TabIndex = 1;
			this.lstColumns.SelectedIndexChanged += new System.EventHandler(this.lstColumns_SelectedIndexChanged);
			// 
			// pnlColumnButtons
			// 
			this.pnlColumnButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.btnAddColumn,
				this.btnRemoveColumn});
			this.pnlColumnButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlColumnButtons.Name = "pnlColumnButtons";
			this.pnlColumnButtons.Size = new System.Drawing.Size(632, 40);
			this.pnlColumnButtons.TabIndex = 0;
			// 
			// btnAddColumn
			// 
			this.btnAddColumn.Location = new System.Drawing.Point(8, 6);
			this.btnAddColumn.Name = "btnAddColumn";
			this.btnAddColumn.Size = new System.Drawing.Size(128, 28);
			this.btnAddColumn.TabIndex = 0;
			this.btnAddColumn.Text = "&Add Column";
			this.btnAddColumn.Click += new System.EventHandler(this.btnAddColumn_Click);
			// 
			// btnRemoveColumn
			// 
			this.btnRemoveColumn.Location = new System.Drawing.Point(144, 6);
			this.btnRemoveColumn.Name = "btnRemoveColumn";
			this.btnRemoveColumn.Size = new System.Drawing.Size(128, 28);
			this.btnRemoveColumn.TabIndex = 1;
			this.btnRemoveColumn.Text = "&Remove Column";
			this.btnRemoveColumn.Click += new System.EventHandler(this.btnRemoveColumn_Click);
			// 
			// pgColumn
			// 
			this.pgColumn.Dock = System.Windows.Forms.DockStyle.Right;
			this.pgColumn.Name = "pgColumn";
			this.pgColumn.Size = new System.Drawing.Size(280, 300);
			this.pgColumn.TabIndex = 2;
			this.pgColumn.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgColumn_PropertyValueChanged);
			// 
			// tabItems
			// 
			this.tabItems.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.gridItems,
				this.pgItem,
				this.pnlItemButtons});
			this.tabItems.Name = "tabItems";
			this.tabItems.TabIndex = 2;
			this.tabItems.Text = "Items";
			// 
			// gridItems
			// 
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.Name = "gridItems";
			this.gridItems.TabIndex = 1;
			this.gridItems.AfterRowActivate += new System.EventHandler(this.gridItems_AfterRowActivate);
			// 
			// pnlItemButtons
			// 
			this.pnlItemButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.btnAddItem,
				this.btnRemoveItem});
			this.pnlItemButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlItemButtons.Name = "pnlItemButtons";
			this.pnlItemButtons.Size = new System.Drawing.Size(632, 40);
			this.pnlItemButtons.TabIndex = 0;
			// 
			// btnAddItem
			// 
			this.btnAddItem.Location = new System.Drawing.Point(8, 6);
			this.btnAddItem.Name = "btnAddItem";
			this.btnAddItem.Size = new System.Drawing.Size(128, 28);
			this.btnAddItem.TabIndex = 0;
			this.btnAddItem.Text = "Add &Item";
			this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
			// 
			// btnRemoveItem
			// 
			this.btnRemoveItem.Location = new System.Drawing.Point(144, 6);
			this.btnRemoveItem.Name = "btnRemoveItem";
			this.btnRemoveItem.Size = new System.Drawing.Size(128, 28);
			this.btnRemoveItem.TabIndex = 1;
			this.btnRemoveItem.Text = "Remove I&tem";
			this.btnRemoveItem.Click += new System.EventHandler(this.btnRemoveItem_Click);
			// 
			// pgItem
			// 
			this.pgItem.Dock = System.Windows.Forms.DockStyle.Right;
			this.pgItem.Name = "pgItem";
			this.pgItem.Size = new System.Drawing.Size(280, 300);
			this.pgItem.TabIndex = 2;
			this.pgItem.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgItem_PropertyValueChanged);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnClose);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(640, 48);
			this.pnlButtons.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(528, 8);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(96, 29);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "&Close";
			// 
			// UltraListViewDesignerForm
			// 
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(640, 440);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tabControl,
				this.pnlButtons});
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "UltraListViewDesignerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "UltraListView Designer";
			this.tabControl.ResumeLayout(false);
			this.tabListView.ResumeLayout(false);
			this.tabColumns.ResumeLayout(false);
			this.pnlColumnButtons.ResumeLayout(false);
			this.tabItems.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			this.pnlItemButtons.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Methods

		private void InitializeUI()
		{
			// Each text comes from a resource key, so nothing set in InitializeComponent is shown.
			this.Text = SR.GetString("UltraListViewDesignerForm_Dialog_Title");
			this.tabListView.Text = SR.GetString("UltraListViewDesignerForm_Tab_ListView");
			this.tabColumns.Text = SR.GetString("UltraListViewDesignerForm_Tab_Columns");
			this.tabItems.Text = SR.GetString("UltraListViewDesignerForm_Tab_Items");
			this.btnAddColumn.Text = SR.GetString("UltraListViewDesignerForm_AddColumn_Button");
			this.btnRemoveColumn.Text = SR.GetString("UltraListViewDesignerForm_RemoveColumn_Button");
			this.btnAddItem.Text = SR.GetString("UltraListViewDesignerForm_AddItem_Button");
			this.btnRemoveItem.Text = SR.GetString("UltraListViewDesignerForm_RemoveItem_Button");
			this.btnClose.Text = SR.GetString("UltraListViewDesignerForm_Close_Button");
		}

		/// <summary>
		/// Makes a change to the list view as one change of the given member: the designer's change
		/// service is told before and after it, and the designer's own notifications are off
		/// while the change sets many values.
		/// </summary>
		private void ChangeListView( string memberName, MethodInvoker change )
		{
			// The service may be missing, so both notifications are skipped on null.
			IComponentChangeService changeService = this.designer.InternalGetService( typeof(IComponentChangeService) ) as IComponentChangeService;
			PropertyDescriptor member = TypeDescriptor.GetProperties( this.listView )[ memberName ];

			if ( changeService != null )
				changeService.OnComponentChanging( this.listView, member );

			// Reset in the finally block, so an exception from the change still turns
			// notifications back on; in that case OnComponentChanged is not sent.
			this.designer.InternalDesignerChangeNotificationsDisabled = true;
			try
			{
				change();
			}
			finally
			{
				this.designer.InternalDesignerChangeNotificationsDisabled = false;
			}

			if ( changeService != null )
				changeService.OnComponentChanged( this.listView, member, null, null );
		}

		/// <summary>
		/// Lists the sub-item columns and selects the given one.
		/// </summary>
		private void FillColumns( UltraListViewSubItemColumn selected )
		{
			this.lstColumns.Items.Clear();
			foreach ( UltraListViewSubItemColumn column in this.listView.SubItemColumns )
				this.lstColumns.Items.Add( column );

			// Passing null clears the selection and the column property grid.
			this.lstColumns.SelectedItem = selected;
			this.pgColumn.SelectedObject = selected;
		}

		/// <summary>
		/// Shows the items in the grid: the key column holds each item's value, the other columns
		/// the values of its sub-items. With no sub-item columns the grid shows a warning instead.
		/// </summary>
		private void FillItems()
		{
			// A new table is built on each call, with one string column per sub-item column after
			// the key column.
			DataTable table = new DataTable();
			table.Columns.Add( ColumnKeys.KeyColumn, typeof(string) ).Caption = SR.GetString( "UltraListViewDesignerForm_KeyColumn_Caption" );
			foreach ( UltraListViewSubItemColumn column in this.listView.SubItemColumns )
				table.Columns.Add( column.Key, typeof(string) ).Caption = column.Text;

			foreach ( UltraListViewItem item in this.listView.Items )
			{
				DataRow row = table.NewRow();
				// A DataRow takes DBNull rather than null for an empty value.
				row[ ColumnKeys.KeyColumn ] = item.Value ?? DBNull.Value;
				foreach ( UltraListViewSubItemColumn column in this.listView.SubItemColumns )
					row[ column.Key ] = item.SubItems[ column ].Value ?? DBNull.Value;
				table.Rows.Add( row );
			}
			// Attached only after the rows are filled, so the handler sees only edits made in the
			// grid.
			table.ColumnChanged += new DataColumnChangeEventHandler( this.itemsTable_ColumnChanged );

			this.itemsTable = table;
			this.itemsView = new DataView( table );
			// The grid's Tag records whether there are no sub-item columns.
			this.gridItems.Tag = this.listView.SubItemColumns.Count == 0;

			// Binding activates the grid's first row; the selected item's row is activated again,
			// at the item's position since the new view is unsorted.
			UltraListViewItem selected = this.selectedItem;
			this.gridItems.DataSource = this.itemsView;

			// Binding's row activation has run AfterRowActivate and changed selectedItem, so the
			// saved item is looked up and put back; at -1 (removed or null) the field keeps what
			// the activation left.
			int index = this.IndexOfItem( selected );
			if ( index >= 0 )
			{
				this.selectedItem = selected;
				// Grid index equals item index here because the new view is unsorted; setting
				// ActiveRow runs AfterRowActivate again.
				this.gridItems.ActiveRow = this.gridItems.Rows[ index ];
			}

			this.pgItem.SelectedObject = this.selectedItem == null ? null : new ListViewItemCustomTypeDescriptor( this.selectedItem );
		}

		/// <summary>
		/// The position of the item in the list view's items, or -1 (also for null).
		/// </summary>
		private int IndexOfItem( UltraListViewItem item )
		{
			for ( int i = 0; i < this.listView.Items.Count; i++ )
			{
				// Matches by reference; a null argument yields -1 unless the collection holds a
				// null.
				if ( this.listView.Items[ i ] == item )
					return i;
			}
			return -1;
		}

		#endregion //Private Methods

		#region Event Methods

		private void lstColumns_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.pgColumn.SelectedObject = this.lstColumns.SelectedItem;
		}

		private void btnAddColumn_Click(object sender, System.EventArgs e)
		{
			// The new column gets the first free key of the form "Column1", "Column2", ...
			int number = this.listView.SubItemColumns.Count + 1;
			// Numbering starts at the column count plus one. Example: with keys "Column1" and
			// "Column3", the count is 2, so 3 is tried, found taken, and "Column4" is used.
			string key = SR.GetString( "UltraListViewDesignerForm_NewColumn_Key", number );
			while ( this.listView.SubItemColumns[ key ] != null )
				key = SR.GetString( "UltraListViewDesignerForm_NewColumn_Key", ++number );

			UltraListViewSubItemColumn column = null;
			// The delegate stores the new column in the local variable, which is then selected in
			// the rebuilt list.
			this.ChangeListView( "SubItemColumns", delegate { column = this.listView.SubItemColumns.Add( key ); } );

			this.FillColumns( column );
			// The items table is rebuilt because its columns follow the sub-item columns.
			this.FillItems();
		}

		private void btnRemoveColumn_Click(object sender, System.EventArgs e)
		{
			UltraListViewSubItemColumn column = this.lstColumns.SelectedItem as UltraListViewSubItemColumn;
			// Nothing is done when no column is selected.
			if ( column == null )
				return;

			// Removing a column also removes each item's sub-item in it.
			this.ChangeListView( "SubItemColumns", delegate { this.listView.SubItemColumns.Remove( column ); } );

			this.FillColumns( null );
			this.FillItems();
		}

		private void pgColumn_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// The property grid has already set the value on the column, which is no component of
			// its own, so the list view is reported changed afterwards.
			this.ChangeListView( "SubItemColumns", delegate { } );

			// A changed key or text changes a table column's name or caption, so both lists are
			// rebuilt.
			this.FillColumns( this.lstColumns.SelectedItem as UltraListViewSubItemColumn );
			this.FillItems();
		}

		private void btnAddItem_Click(object sender, System.EventArgs e)
		{
			// The new item's value comes from a resource string numbered by the item count plus
			// one.
			UltraListViewItem item = new UltraListViewItem( SR.GetString( "UltraListViewDesignerForm_NewItem_Value", this.listView.Items.Count + 1 ), null );
			this.ChangeListView( "Items", delegate { this.listView.Items.Add( item ); } );

			// Set before FillItems so the new item's row becomes the active one and its properties
			// are shown.
			this.selectedItem = item;
			this.FillItems();
		}

		private void btnRemoveItem_Click(object sender, System.EventArgs e)
		{
			if ( this.selectedItem == null )
				return;

			UltraListViewItem item = this.selectedItem;
			this.ChangeListView( "Items", delegate { this.listView.Items.Remove( item ); } );

			// Cleared before FillItems so the removed item is not looked up again.
			this.selectedItem = null;
			this.FillItems();
		}

		private void pgItem_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// As with the columns, the item has already changed when the list view is reported.
			this.ChangeListView( "Items", delegate { } );

			this.FillItems();
		}

		private void gridItems_AfterRowActivate(object sender, System.EventArgs e)
		{
			// The grid's rows follow the view, which the user may have sorted; the table's rows
			// follow the items.
			RowsCollection rows = this.gridItems.Rows;
			for ( int i = 0; i < rows.Count; i++ )
			{
				// Example: with three items sorted descending, grid row 0 is view row 0, which is
				// table row 2, so item 2 is selected. When no row is active, selectedItem keeps
				// its earlier value.
				if ( rows[ i ] == this.gridItems.ActiveRow )
					this.selectedItem = this.listView.Items[ this.itemsTable.Rows.IndexOf( this.itemsView[ i ].Row ) ];
			}

			this.pgItem.SelectedObject = this.selectedItem == null ? null : new ListViewItemCustomTypeDescriptor( this.selectedItem );
		}

		private void itemsTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// A value typed in the grid goes to the item (key column) or to its sub-item.
			UltraListViewItem item = this.listView.Items[ this.itemsTable.Rows.IndexOf( e.Row ) ];
			// DBNull from an emptied cell becomes null on the item.
			object value = e.ProposedValue == DBNull.Value ? null : e.ProposedValue;

			this.ChangeListView( "Items", delegate
			{
				// The key column's name sets the item's value; any other column name is a sub-item
				// column's key.
				if ( e.Column.ColumnName == ColumnKeys.KeyColumn )
					item.Value = value;
				else
					item.SubItems[ this.listView.SubItemColumns[ e.Column.ColumnName ] ].Value = value;
			} );

			// The item property grid is refreshed so it shows the value typed in the grid.
			this.pgItem.Refresh();
		}

		#endregion //Event Methods
	}
}
