// Stand-in for the commercial WinForms control library: Infragistics.Win.UltraWinGrid layout objects (bands, columns, rows, cells, summaries).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace Infragistics.Win.UltraWinGrid
{
	public enum AllowRowSummaries { Default, True }
	public enum AutoFitStyle { None, ResizeAllColumns }
	public enum CellClickAction { Default, RowSelect }
	public enum ColumnSizingArea { Default, EntireColumn }
	public enum FilterOperatorDefaultValue { Default, Like }
	public enum GroupByBoxStyle { Default, Compact }
	public enum HeaderClickAction { Default, SortMulti }
	public enum MergedCellStyle { Default, OnlyWhenSorted }
	public enum RowSelectorHeaderStyle { Default, ColumnChooserButton }
	public enum RowSelectorNumberStyle { None, VisibleIndex }
	public enum ScrollBounds { Default, ScrollToFill }
	public enum ScrollStyle { Default, Immediate }
	public enum ViewStyleBand { Default, OutlookGroupBy }
	public enum UltraComboAction { ToggleDropdown }

	/// <summary>
	/// Settings of a grid that a band may override (its own settings win where they are set).
	/// </summary>
	public class UltraGridOverride
	{
		public HeaderStyle HeaderStyle { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public AllowRowSummaries AllowRowSummaries { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public ColumnSizingArea ColumnSizingArea { get; set; }
		public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
		public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
		public int DefaultColWidth { get; set; }
		public int DefaultRowHeight { get; set; }
		public int CellPadding { get; set; }
		public Appearance HeaderAppearance { get; set; } = new Appearance();
		public Appearance SummaryFooterCaptionAppearance { get; set; } = new Appearance();
		public Appearance RowSelectorAppearance { get; set; } = new Appearance();
		public Appearance HotTrackRowAppearance { get; set; } = new Appearance();
		public Appearance ActiveCellAppearance { get; set; } = new Appearance();
		public Appearance ActiveRowAppearance { get; set; } = new Appearance();
		public Appearance CardAreaAppearance { get; set; } = new Appearance();
		public Appearance CellAppearance { get; set; } = new Appearance();
		public Appearance GroupByRowAppearance { get; set; } = new Appearance();
		public Appearance RowAppearance { get; set; } = new Appearance();
		public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
	}

	/// <summary>
	/// The box above the rows where columns are dropped to group by them.
	/// </summary>
	public class GroupByBox
	{
		public GroupByBoxStyle Style { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance PromptAppearance { get; set; } = new Appearance();
		public Appearance BandLabelAppearance { get; set; } = new Appearance();
	}

	/// <summary>
	/// The whole look of a grid: its bands and the settings shared by them.
	/// </summary>
	public class UltraGridLayout
	{
		readonly BandsCollection bands = new BandsCollection();
		readonly UltraGridOverride gridOverride = new UltraGridOverride();
		readonly GroupByBox groupByBox = new GroupByBox();

		public BandsCollection Bands { get { return this.bands; } }
		public UltraGridOverride Override { get { return this.gridOverride; } }
		public GroupByBox GroupByBox { get { return this.groupByBox; } }
		public AutoFitStyle AutoFitStyle { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public DefaultableBoolean CaptionVisible { get; set; }
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public ViewStyleBand ViewStyleBand { get; set; }
	}

	public class BandsCollection
	{
		internal readonly List<UltraGridBand> list = new List<UltraGridBand>();

		public int Count { get { return this.list.Count; } }
		public UltraGridBand this[int index] { get { return this.list[index]; } }
	}

	/// <summary>
	/// The columns, sorting, summaries and settings of one level of rows (a table).
	/// </summary>
	public class UltraGridBand
	{
		readonly ColumnsCollection columns = new ColumnsCollection();
		readonly SortedColumnsCollection sortedColumns;
		readonly SummarySettingsCollection summaries = new SummarySettingsCollection();
		readonly UltraGridOverride bandOverride = new UltraGridOverride();
		internal readonly UltraGridBase owner;

		internal UltraGridBand(UltraGridBase owner, DataTable table)
		{
			this.owner = owner;
			this.sortedColumns = new SortedColumnsCollection(this);
			this.ColHeadersVisible = true;
			foreach (DataColumn dataColumn in table.Columns)
				this.columns.list.Add(new UltraGridColumn(this.columns.list.Count, dataColumn));
		}

		public ColumnsCollection Columns { get { return this.columns; } }
		public SortedColumnsCollection SortedColumns { get { return this.sortedColumns; } }
		public SummarySettingsCollection Summaries { get { return this.summaries; } }
		public UltraGridOverride Override { get { return this.bandOverride; } }
		public bool ColHeadersVisible { get; set; }
	}

	public class ColumnsCollection : IEnumerable
	{
		internal readonly List<UltraGridColumn> list = new List<UltraGridColumn>();

		public UltraGridColumn this[int index] { get { return this.list[index]; } }

		public UltraGridColumn this[string key]
		{
			get { return this.list.Find(delegate(UltraGridColumn column) { return column.Key == key; }); }
		}

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// The columns the rows are sorted by, in order.
	/// </summary>
	public class SortedColumnsCollection
	{
		readonly UltraGridBand band;
		internal readonly List<KeyValuePair<UltraGridColumn, bool>> list = new List<KeyValuePair<UltraGridColumn, bool>>();

		internal SortedColumnsCollection(UltraGridBand band)
		{
			this.band = band;
		}

		public void Add(UltraGridColumn column, bool descending)
		{
			this.list.RemoveAll(delegate(KeyValuePair<UltraGridColumn, bool> pair) { return pair.Key == column; });
			this.list.Add(new KeyValuePair<UltraGridColumn, bool>(column, descending));
			this.band.owner.ApplySort();
		}
	}

	/// <summary>
	/// A column of a band, bound to a column of the data source.
	/// </summary>
	public class UltraGridColumn
	{
		internal readonly int index;
		readonly string key;
		readonly Type dataType;

		internal UltraGridColumn(int index, DataColumn dataColumn)
		{
			this.index = index;
			this.key = dataColumn.ColumnName;
			this.dataType = dataColumn.DataType;
		}

		public string Key { get { return this.key; } }
		public Type DataType { get { return this.dataType; } }
		public string Format { get; set; }
		public string NullText { get; set; }
		public MergedCellStyle MergedCellStyle { get; set; }
		public Appearance CellAppearance { get; set; } = new Appearance();

		/// <summary>
		/// The text a value shows in this column: NullText for no value, else the value with Format.
		/// </summary>
		internal string FormatValue(object value)
		{
			if (value == null || value == DBNull.Value)
				return this.NullText ?? string.Empty;
			IFormattable formattable = value as IFormattable;
			if (formattable != null && !string.IsNullOrEmpty(this.Format))
				return formattable.ToString(this.Format, CultureInfo.CurrentCulture);
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}
	}

	/// <summary>
	/// A summary (sum, count, ...) of a column's values, shown under the column.
	/// </summary>
	public class SummarySettings
	{
		internal readonly UltraGridColumn column;
		internal readonly string summaryType;
		internal object value;

		internal SummarySettings(UltraGridColumn column, string summaryType)
		{
			this.column = column;
			this.summaryType = summaryType;
			this.DisplayFormat = summaryType + " = {0}";
		}

		public string DisplayFormat { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
	}

	public class SummarySettingsCollection : IEnumerable
	{
		internal readonly List<SummarySettings> list = new List<SummarySettings>();

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	public class RowsCollection : IEnumerable
	{
		readonly List<UltraGridRow> list;

		internal RowsCollection(List<UltraGridRow> list)
		{
			this.list = list;
		}

		public int Count { get { return this.list.Count; } }
		public UltraGridRow this[int index] { get { return this.list[index]; } }
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// A row of the grid, over one row of the data source.
	/// </summary>
	public class UltraGridRow
	{
		internal readonly UltraGridBase owner;
		internal readonly DataRow dataRow;
		readonly CellsCollection cells = new CellsCollection();

		internal UltraGridRow(UltraGridBase owner, UltraGridBand band, DataRow dataRow)
		{
			this.owner = owner;
			this.dataRow = dataRow;
			foreach (UltraGridColumn column in band.Columns)
				this.cells.list.Add(new UltraGridCell(this, column));
		}

		public CellsCollection Cells { get { return this.cells; } }

		public bool Selected
		{
			get { return this.owner.IsRowSelected(this); }
			set { this.owner.SelectRow(this, value); }
		}
	}

	public class CellsCollection : IEnumerable
	{
		internal readonly List<UltraGridCell> list = new List<UltraGridCell>();

		public UltraGridCell this[int index] { get { return this.list[index]; } }
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// A cell: the value of its row in its column, the text shown for it and its own appearance.
	/// </summary>
	public class UltraGridCell
	{
		readonly UltraGridRow row;
		readonly UltraGridColumn column;
		internal Appearance appearance;

		internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
		{
			this.row = row;
			this.column = column;
		}

		public UltraGridColumn Column { get { return this.column; } }

		public object Value
		{
			get { return this.row.dataRow.RowState == DataRowState.Detached ? null : this.row.dataRow[this.column.Key]; }
		}

		public string Text { get { return this.column.FormatValue(this.Value); } }

		public Appearance Appearance
		{
			get { return this.appearance ?? (this.appearance = new Appearance()); }
			set { this.appearance = value; }
		}
	}

	public class SummaryValueChangedEventArgs : EventArgs
	{
	}

	public delegate void SummaryValueChangedEventHandler(object sender, SummaryValueChangedEventArgs e);

	/// <summary>
	/// Raised when a combo is left with text that matches no row; RetainFocus keeps the focus there.
	/// </summary>
	public class ValidationErrorEventArgs : EventArgs
	{
		public ValidationErrorEventArgs(bool retainFocus)
		{
			this.RetainFocus = retainFocus;
		}

		public bool RetainFocus { get; set; }
	}

	public delegate void ItemNotInListEventHandler(object sender, ValidationErrorEventArgs e);

	public class DoubleClickRowEventArgs : EventArgs
	{
	}

	public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
}
