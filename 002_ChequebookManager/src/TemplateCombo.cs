/*
 * Provides a print-template drop-down that fills itself from DatabaseHelper.GetTemplateListCombo,
 * sorts on the first column and uses it as both value and display text. Entries outside the list
 * are refused: LimitToList is switched on when the band settings are applied, and unknown text
 * shows a message and keeps focus. Each instance reloads when the static EventHelper.EntityChanged
 * event reports a Template change. It subscribes in the constructor and unsubscribes in Dispose.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;

namespace ChequebookManager
{
    #region TemplateCombo

    public class TemplateCombo : UltraCombo
    {
        private System.ComponentModel.IContainer components;

        public TemplateCombo()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call
            EventHelper.EntityChanged += new EventHandler(EventHelper_TemplateCreated);
            ItemNotInList += new ItemNotInListEventHandler(TemplateCombo_ItemNotInList);
        }

        private void TemplateCombo_ItemNotInList(object sender, ValidationErrorEventArgs e)
        {
            // Empty text means no choice was made, so focus may leave. Any other unknown text
            // keeps focus in the combo until it is changed.
            if (this.Text == "")
            {
                e.RetainFocus = false;
                return;
            }

            MessageBox.Show("This print template is not in the list. Please add it first.", "Template Not Added", MessageBoxButtons.OK, MessageBoxIcon.Information);
            e.RetainFocus = true;
        }

        private void EventHelper_TemplateCreated(object sender, EventArgs e)
        {
            // A disposed combo must not reload.
            if (this.IsDisposed)
                return;

            // Only a change reported for EntityTypes.Template triggers a reload. The cast relies
            // on the sender being that enum value.
            if ((EventHelper.EntityTypes)sender == EventHelper.EntityTypes.Template)
            {
                this.LoadData();
            }
        }

        private void ApplyBandSettings()
        {
            #region Setting up display

            if (this.DisplayLayout == null || this.DisplayLayout.Bands.Count == 0)
                return;


            this.DisplayLayout.Bands[0].SortedColumns.Add(this.DisplayLayout.Bands[0].Columns[0], false);

            this.ValueMember = this.DisplayLayout.Bands[0].Columns[0].Key;
            this.DisplayMember = this.DisplayLayout.Bands[0].Columns[0].Key;

            // The list is at least 250 wide: a 180-wide combo opens a 250-wide list, a 300-wide
            // one a 300-wide list.
            if (this.Width > 250)
                this.DropDownWidth = this.Width;
            else
                this.DropDownWidth = 250;


            this.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

            this.DisplayLayout.Bands[0].ColHeadersVisible = false;
            this.DisplayLayout.Bands[0].Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.DisplayLayout.Bands[0].Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.DisplayLayout.Bands[0].Override.DefaultColWidth = 200;
            this.DisplayLayout.Bands[0].Override.DefaultRowHeight = 16;

            this.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.DisplayLayout.Appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;

            this.DisplayLayout.Bands[0].Override.HotTrackRowAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
            // LimitToList is set only here, so it takes effect after the first LoadData that finds
            // a band.
            this.LimitToList = true;
            #endregion
        }


        public void LoadData()
        {
            DataSet ds = DatabaseHelper.GetTemplateListCombo();

            if (ds != null && ds.Tables.Count > 0)
                this.DataSource = ds.Tables[0];
            else
                return;

            // ApplyBandSettings checks for a band itself, so a binding without bands leaves the
            // default layout in place.
            ApplyBandSettings();
        }




        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Detaching from the static event keeps it from calling LoadData on a disposed combo
            // and from holding the combo in memory.
            EventHelper.EntityChanged -= new EventHandler(EventHelper_TemplateCreated);
            base.Dispose(disposing);
        }

        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion


        /// <summary>
        /// The getter returns the first cell of the selected row as text, or an empty string when
        /// nothing is selected. The setter selects the first row whose first cell equals the value,
        /// ignoring case; with no match it clears text and selection.
        /// </summary>
        public string SelectedID
        {
            get
            {
                if (this.SelectedRow != null)
                    return this.SelectedRow.Cells[0].Value.ToString();
                else
                    return "";
            }
            set
            {
                foreach (UltraGridRow row in this.Rows)
                {
                    if (row.Cells[0].Value.ToString().ToLower() == value.ToLower())
                    {
                        SelectedRow = row;
                        return;
                    }
                }
                Text = "";
                SelectedRow = null;

            }
        }

    }

    #endregion
}
