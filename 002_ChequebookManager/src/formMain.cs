/*
 * Shows the cheque list from DatabaseHelper.GetCheckList in a ReportGrid and sends menu commands
 * and row double-clicks to the cheque, print template and support windows. The constructor
 * subscribes to the static EventHelper.EntityChanged event, and only a change whose type is Cheque
 * runs LoadData again. LoadData also runs once from the Load event. Opening a cheque reuses the
 * single window held in UILib.ChequeForm. The templates and support windows open as modal dialogs
 * that are created anew on each click.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace ChequebookManager
{
    /// <summary>
    /// Main window: the cheque list and the menu that opens cheques, print templates and support.
    /// The list reloads whenever a cheque is saved or deleted.
    /// </summary>
    public class formMain : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCheque;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetup;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTemplates;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSupport;
        private ReportGrid reportGridCheques;

        public formMain()
        {
            InitializeComponent();
            // The static event keeps a reference to this form for as long as the subscription
            // lasts, so the handler can still run after the window has closed.
            EventHelper.EntityChanged += new EventHandler(EventHelper_EntityChanged);
        }

        private void EventHelper_EntityChanged(object sender, EventArgs e)
        {
            // EntityChanged is static and can still reach a closed window, which must not reload.
            if (this.IsDisposed)
                return;

            // The sender carries the type of entity that changed, not the object that raised the
            // event, so it is cast to EventHelper.EntityTypes and compared with Cheque.
            if ((EventHelper.EntityTypes)sender == EventHelper.EntityTypes.Cheque)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Binds the cheque list and applies the report look, which needs the bound bands.
        /// </summary>
        public void LoadData()
        {
            try
            {
                DataSet ds = DatabaseHelper.GetCheckList();
                // Only the first table of the returned set is shown.
                reportGridCheques.DataSource = ds.Tables[0];
                reportGridCheques.ApplyUIDesign();
            }
            catch (Exception ex)
            {
                // A failure in loading, binding or styling is shown here rather than passed to the
                // caller, which may be the Load event or the EntityChanged handler.
                MessageBox.Show("Unable to load the cheques.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// One cheque window is kept in UILib.ChequeForm; an id of 0 starts a new cheque.
        /// </summary>
        private void OpenCheque(int id)
        {
            // A window shown with Show is disposed when it is closed, so a closed cheque window is
            // replaced while an open one is reused and its contents are overwritten.
            if (UILib.ChequeForm == null || UILib.ChequeForm.IsDisposed)
            {
                UILib.ChequeForm = new CheckDetailsForm();
            }
            if (id == 0)
            {
                UILib.ChequeForm.NewCheck();
            }
            else
            {
                UILib.ChequeForm.LoadData(id);
            }
            // Show makes a new or hidden window visible, and Activate brings an already open one
            // to the front.
            UILib.ChequeForm.Show();
            UILib.ChequeForm.Activate();
        }

        private void OpenSelectedCheque()
        {
            // Without an active row nothing opens, both from the Open menu and from a
            // double-click.
            if (reportGridCheques.ActiveRow == null)
                return;

            // The first cell is read as the cheque id through ToString and int.Parse, so a null or
            // non-numeric value throws. For example, a cell holding 42 calls OpenCheque(42), while
            // a cell holding 0 would start a new cheque instead.
            OpenCheque(int.Parse(reportGridCheques.ActiveRow.Cells[0].Value.ToString()));
        }

        private void formMain_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void toolStripMenuItemNew_Click(object sender, EventArgs e)
        {
            OpenCheque(0);
        }

        private void toolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            OpenSelectedCheque();
        }

        private void reportGridCheques_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            OpenSelectedCheque();
        }

        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolStripMenuItemTemplates_Click(object sender, EventArgs e)
        {
            PrintTemplateDetailsForm frm = new PrintTemplateDetailsForm();
            frm.ShowDialog();
        }

        private void toolStripMenuItemSupport_Click(object sender, EventArgs e)
        {
            SupportForm frm = new SupportForm();
            frm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemCheque = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTemplates = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.reportGridCheques = new ChequebookManager.ReportGrid();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCheque,
            this.toolStripMenuItemSetup,
            this.toolStripMenuItemHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // toolStripMenuItemCheque
            // 
            this.toolStripMenuItemCheque.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNew,
            this.toolStripMenuItemOpen,
            this.toolStripSeparator1,
            this.toolStripMenuItemExit});
            this.toolStripMenuItemCheque.Name = "toolStripMenuItemCheque";
            this.toolStripMenuItemCheque.Size = new System.Drawing.Size(60, 20);
            this.toolStripMenuItemCheque.Text = "&Cheque";
            // 
            // toolStripMenuItemNew
            // 
            this.toolStripMenuItemNew.Name = "toolStripMenuItemNew";
            this.toolStripMenuItemNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.toolStripMenuItemNew.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemNew.Text = "&New Cheque";
            this.toolStripMenuItemNew.Click += new System.EventHandler(this.toolStripMenuItemNew_Click);
            // 
            // toolStripMenuItemOpen
            // 
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            this.toolStripMenuItemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.toolStripMenuItemOpen.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemOpen.Text = "&Open Cheque";
            this.toolStripMenuItemOpen.Click += new System.EventHandler(this.toolStripMenuItemOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemExit.Text = "E&xit";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemSetup
            // 
            this.toolStripMenuItemSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTemplates});
            this.toolStripMenuItemSetup.Name = "toolStripMenuItemSetup";
            this.toolStripMenuItemSetup.Size = new System.Drawing.Size(49, 20);
            this.toolStripMenuItemSetup.Text = "&Setup";
            // 
            // toolStripMenuItemTemplates
            // 
            this.toolStripMenuItemTemplates.Name = "toolStripMenuItemTemplates";
            this.toolStripMenuItemTemplates.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemTemplates.Text = "Print &Templates";
            this.toolStripMenuItemTemplates.Click += new System.EventHandler(this.toolStripMenuItemTemplates_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSupport});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItemHelp.Text = "&Help";
            // 
            // toolStripMenuItemSupport
            // 
            this.toolStripMenuItemSupport.Name = "toolStripMenuItemSupport";
            this.toolStripMenuItemSupport.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemSupport.Text = "&Support";
            this.toolStripMenuItemSupport.Click += new System.EventHandler(this.toolStripMenuItemSupport_Click);
            // 
            // reportGridCheques
            // 
            this.reportGridCheques.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportGridCheques.Location = new System.Drawing.Point(0, 24);
            this.reportGridCheques.Name = "reportGridCheques";
            this.reportGridCheques.Size = new System.Drawing.Size(784, 438);
            this.reportGridCheques.TabIndex = 1;
            this.reportGridCheques.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.reportGridCheques_DoubleClickRow);
            // 
            // formMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.reportGridCheques);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "formMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chequebook Manager";
            this.Load += new System.EventHandler(this.formMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
