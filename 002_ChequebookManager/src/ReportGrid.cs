/*
 * Gives report grids one shared look. ApplyUIDesign sets header, filtering, summary, group-by and
 * row-selector options, then calls ApplyFormat. ApplyFormat gives the numeric columns of the first
 * band the "n" format and right alignment, and makes the summaries bold with the same format. It
 * then re-runs the ShowMinusInRed setter so existing rows are recoloured. Data must already be
 * bound before these calls, because both format steps work on the first band and the current rows.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace ChequebookManager
{
    public class ReportGrid: UltraGrid
    {
        private System.ComponentModel.IContainer components;
        private bool showMinusInRed = true;

        public ReportGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor subscribes to SummaryValueChanged. A grid built with the
        /// parameterless constructor does not re-apply summary formatting on that event.
        /// </summary>
        public ReportGrid(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            this.SummaryValueChanged += new SummaryValueChangedEventHandler(ReportGrid_SummaryValueChanged);
        }

        private void ReportGrid_SummaryValueChanged(object sender, SummaryValueChangedEventArgs e)
        {
            // Re-applies the "{0:n}" format and bold font to every summary of the first band each
            // time a summary value changes. A grid with no bands is left alone.
            if (this.DisplayLayout.Bands.Count == 0)
                return;

            foreach (SummarySettings settings in this.DisplayLayout.Bands[0].Summaries)
            {
                settings.DisplayFormat = "{0:n}";
                settings.Appearance.FontData.Bold = DefaultableBoolean.True;
            }
        }


        #region Custom Properties

        public void ApplyUIDesign()
        {
            this.DisplayLayout.Override.HeaderStyle = HeaderStyle.Standard;

            this.DisplayLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            this.DisplayLayout.Override.HeaderAppearance.BackColor = System.Drawing.Color.White;
            this.DisplayLayout.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            this.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            this.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.True;
            this.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            // column sizing - the area at the edge of the column header to drag for resizing.
            this.DisplayLayout.Override.ColumnSizingArea = ColumnSizingArea.EntireColumn;

            // filter with the Like operator by default
            this.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Like;

            this.DisplayLayout.Override.SummaryFooterCaptionAppearance.BackColor = System.Drawing.Color.LightYellow;
            this.DisplayLayout.Override.SummaryFooterCaptionAppearance.FontData.Bold = DefaultableBoolean.True;
            this.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;

            this.DisplayLayout.GroupByBox.Style = GroupByBoxStyle.Compact;
            this.DisplayLayout.GroupByBox.Appearance.BackColor = System.Drawing.Color.White;
            this.DisplayLayout.GroupByBox.Appearance.BackColor2 = System.Drawing.Color.White;

            this.DisplayLayout.GroupByBox.PromptAppearance.BackColor = System.Drawing.Color.White;
            this.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = System.Drawing.Color.White;

            this.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;
            this.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;

            this.DisplayLayout.Override.RowSelectorAppearance.BackColor = System.Drawing.Color.White;
            this.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;

            ApplyFormat();
        }


        public void ApplyFormat()
        {
            if (this.DisplayLayout.Bands.Count == 0)
                return;
            foreach (UltraGridColumn c in this.DisplayLayout.Bands[0].Columns)
            {
                // Only int, decimal and float columns count as numeric here. An empty cell in such
                // a column shows 0.00, and equal adjacent values merge only while the column is
                // sorted.
                if (c.DataType == typeof(int) || c.DataType == typeof(decimal) || c.DataType == typeof(float))
                {
                    c.MergedCellStyle = MergedCellStyle.OnlyWhenSorted;
                    c.NullText = "0.00";
                    c.Format = "n";
                    c.CellAppearance.TextHAlign = HAlign.Right;
                }
            }

            foreach (SummarySettings settings in this.DisplayLayout.Bands[0].Summaries)
            {
                settings.DisplayFormat = "{0:n}";
                settings.Appearance.FontData.Bold = DefaultableBoolean.True;
            }

            // Assigning the field back to the property runs the setter, which does the colouring;
            // the flag itself keeps its value.
            ShowMinusInRed = showMinusInRed;
        }

        public bool ShowMinusInRed
        {
            set 
            {
                showMinusInRed = value;
                // Walks only this.Rows, the top-level rows, and checks int and decimal columns.
                // Float columns are formatted above but not coloured here.
                foreach (UltraGridRow row in this.Rows)
                {
                    foreach (UltraGridCell cell in row.Cells)
                    {
                        if (cell.Column.DataType == typeof(int) || cell.Column.DataType == typeof(decimal))
                        {
                            try
                            {
                                // Parses the displayed text. Under a culture with these
                                // separators, a cell showing -1,234.50 turns red while the flag is
                                // on, and 0.00 or a positive value turns black. Text that does not
                                // parse as a decimal is skipped by the empty catch.
                                if (decimal.Parse(cell.Text) < 0 && showMinusInRed)
                                    cell.Appearance.ForeColor = System.Drawing.Color.Red;
                                else
                                    cell.Appearance.ForeColor = System.Drawing.Color.Black;
                            }
                            catch { }
                        }
                    }
                }
            }

            get { return showMinusInRed; }
        }


        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

        }

        #endregion

    }
}
