/*
 * Provides a payee drop-down that fills itself from DatabaseHelper.GetPayeeListCombo and uses the
 * first column as both value and display text. When the typed text matches no row, it offers a
 * quick add that saves a one-row payee table and then raises EntityChanged for Payee. Every
 * PayeeCombo listens to that static event and reloads, so the new payee appears in each live
 * combo, including the one that added it. The subscription is made in the constructor and removed
 * in Dispose.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace ChequebookManager
{
    #region PayeeCombo

    public class PayeeCombo : UltraCombo
    {
        private System.ComponentModel.IContainer components;

        public PayeeCombo()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call
            EventHelper.EntityChanged += new EventHandler(EventHelper_PayeeCreated);
            ItemNotInList += new ItemNotInListEventHandler(PayeeCombo_ItemNotInList);
        }

        private void PayeeCombo_ItemNotInList(object sender, ValidationErrorEventArgs e)
        {
            // Empty text counts as no choice, so focus may leave without a prompt.
            if (this.Text == "")
            {
                e.RetainFocus = false;
                return;
            }


            if (MessageBox.Show("This payee is not in the list. Do you want to add it?", "Quick Add", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Builds the shape that SaveNewPayee receives: a table named Payee with PayeeName,
                // Phone and Note. Only the name comes from the user; Phone and Note are stored as
                // empty strings.
                DataSet dataSet = new DataSet();
                DataTable dataTable = dataSet.Tables.Add("Payee");
                dataTable.Columns.Add("PayeeName");
                dataTable.Columns.Add("Phone");
                dataTable.Columns.Add("Note");


                DataRow row;
                row = dataSet.Tables[0].NewRow();
                row.BeginEdit();
                row["PayeeName"] = this.Text;
                row["Phone"] = "";
                row["Note"] = "";
                dataTable.Rows.Add(row);

                DatabaseHelper.SaveNewPayee(dataSet);

                // Raising the event after the save makes every subscribed PayeeCombo call
                // LoadData, and that is how this combo's own list picks up the new entry.
                EventHelper.OnEntityChanged(EventHelper.EntityTypes.Payee, null);
            }
        }

        private void EventHelper_PayeeCreated(object sender, EventArgs e)
        {
            // A disposed combo must not reload.
            if (this.IsDisposed)
                return;

            // The sender carries the entity type as a boxed EventHelper.EntityTypes value. The
            // cast relies on that, and changes to other entity types are ignored.
            if ((EventHelper.EntityTypes)sender == EventHelper.EntityTypes.Payee)
            {
                this.LoadData();
            }
        }

        private void ApplyBandSettings()
        {
            #region Setting up display

            if (this.DisplayLayout == null || this.DisplayLayout.Bands.Count == 0)
                return;


            // Sorts ascending on the first column, since false means not descending. The same
            // column serves as ValueMember and DisplayMember, so the shown text is also the value.
            this.DisplayLayout.Bands[0].SortedColumns.Add(this.DisplayLayout.Bands[0].Columns[0], false);

            this.ValueMember = this.DisplayLayout.Bands[0].Columns[0].Key;
            this.DisplayMember = this.DisplayLayout.Bands[0].Columns[0].Key;

            // The list is at least 350 wide: a 200-wide combo opens a 350-wide list, a 400-wide
            // one a 400-wide list.
            if (this.Width > 350)
                this.DropDownWidth = this.Width;
            else
                this.DropDownWidth = 350;


            this.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

            this.DisplayLayout.Bands[0].ColHeadersVisible = false;
            this.DisplayLayout.Bands[0].Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.DisplayLayout.Bands[0].Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.DisplayLayout.Bands[0].Override.DefaultColWidth = 200;
            this.DisplayLayout.Bands[0].Override.DefaultRowHeight = 16;

            this.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.DisplayLayout.Appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;

            this.DisplayLayout.Bands[0].Override.HotTrackRowAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
            #endregion
        }



        public void LoadData()
        {
            DataSet ds = DatabaseHelper.GetPayeeListCombo();

            if(ds != null && ds.Tables.Count > 0)
                this.DataSource = ds.Tables[0];
            else
                return;

            if (this.DisplayLayout == null || this.DisplayLayout.Bands.Count == 0)
                return;

            ApplyBandSettings();

        }




        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Detaching from the static event stops it from calling LoadData on a disposed combo
            // and from holding this control in memory. A new delegate for the same method and
            // target removes the original one.
            EventHelper.EntityChanged -= new EventHandler(EventHelper_PayeeCreated);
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
        /// ignoring case; with no match it clears both text and selection.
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
