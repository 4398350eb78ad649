/*
 * Shows the print templates from the database in a grid and opens the active row's template in its
 * own designer window, through the Open button or a double-click. The grid is filled on Load. It
 * is filled again each time the static EventHelper.EntityChanged event, hooked in the constructor,
 * reports a change to a template.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace ChequebookManager
{
    /// <summary>
    /// Lists the print templates. Open, or a double-click on a row, shows the template in a new
    /// designer window.
    /// </summary>
    public class PrintTemplateListForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ReportGrid reportGridTemplates;
        private Panel panelButtons;
        private Button buttonOpen;
        private Button buttonClose;

        public PrintTemplateListForm()
        {
            InitializeComponent();
            EventHelper.EntityChanged += new EventHandler(EventHelper_EntityChanged);
        }

        private void LoadData()
        {
            try
            {
                // Only the first table of the returned set is bound. If the fetch throws, the
                // message is shown and the grid keeps what it showed before.
                DataSet ds = DatabaseHelper.GetPrintTemplateList();
                reportGridTemplates.DataSource = ds.Tables[0];
                reportGridTemplates.ApplyUIDesign();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The designer loads the template after it is shown, as its Load clears the form.
        /// </summary>
        private void OpenTemplate()
        {
            // Nothing opens when no row is active, as on an empty list.
            if (reportGridTemplates.ActiveRow == null)
            {
                return;
            }
            // A new designer window is made on every call, so opening the same row twice gives two
            // windows. The first cell of the active row is passed as the template's key.
            PrintTemplateDetailsForm frm = new PrintTemplateDetailsForm();
            frm.Show();
            frm.LoadData(reportGridTemplates.ActiveRow.Cells[0].Value.ToString());
        }

        /// <summary>
        /// A template saved or deleted in a designer window reloads the list. EntityChanged is
        /// static, so a closed list must not reload.
        /// </summary>
        private void EventHelper_EntityChanged(object sender, EventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            // The event's sender carries the entity type, not the raising object, and this
            // unboxing cast throws if a raiser ever passes something else.
            if ((EventHelper.EntityTypes)sender == EventHelper.EntityTypes.Template)
            {
                LoadData();
            }
        }

        private void PrintTemplateListForm_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void reportGridTemplates_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            OpenTemplate();
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            OpenTemplate();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportGridTemplates = new ChequebookManager.ReportGrid(this.components);
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportGridTemplates
            // 
            this.reportGridTemplates.DisplayLayout.Override.DefaultColWidth = 300;
            this.reportGridTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportGridTemplates.Location = new System.Drawing.Point(0, 0);
            this.reportGridTemplates.Name = "reportGridTemplates";
            this.reportGridTemplates.Size = new System.Drawing.Size(384, 322);
            this.reportGridTemplates.TabIndex = 0;
            this.reportGridTemplates.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.reportGridTemplates_DoubleClickRow);
            // 
            // panelButtons
            // 
            this.panelButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtons.Controls.Add(this.buttonOpen);
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 322);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(384, 40);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(12, 6);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(96, 26);
            this.buttonOpen.TabIndex = 0;
            this.buttonOpen.Text = "&Open";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(274, 6);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(96, 26);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // PrintTemplateListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(384, 362);
            this.Controls.Add(this.reportGridTemplates);
            this.Controls.Add(this.panelButtons);
            this.Name = "PrintTemplateListForm";
            this.Text = "Print Templates";
            this.Load += new System.EventHandler(this.PrintTemplateListForm_Load);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
