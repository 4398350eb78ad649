/*
 * Lets the user view and change two whole-millimetre printer offsets, left and top, kept as
 * MarginsLeft and MarginsTop in the application's per-user registry key. Load copies the stored
 * values into the two spin editors. OK writes both back as integers and closes with
 * DialogResult.OK. Cancel or Esc closes without writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ChequebookManager
{
    /// <summary>
    /// Edits the per-user printer margins, MarginsLeft and MarginsTop, in millimetres. Cheque
    /// printing and the alignment sheet add them to every field of the template.
    /// </summary>
    public class PrintMarginSetupForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxLeftMargin;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxTopMargin;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        public PrintMarginSetupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A missing or non-numeric value leaves 0, as the printing code reads it.
        /// </summary>
        private void PrintMarginSetupForm_Load(object sender, EventArgs e)
        {
            // Each value has its own try, so a missing or bad left margin still lets the top
            // margin load. GetValue yields null for a missing name, whose ToString throws, and the
            // catch then leaves the editor as the designer built it.
            try
            {
                textBoxLeftMargin.Value = int.Parse(Application.UserAppDataRegistry.GetValue("MarginsLeft").ToString());
            }
            catch
            {
            }
            try
            {
                textBoxTopMargin.Value = int.Parse(Application.UserAppDataRegistry.GetValue("MarginsTop").ToString());
            }
            catch
            {
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Both editors are limited to 0 to 1000, so each stored number lies in that range.
            // Pressing Enter also runs this handler, because this button is the form's
            // AcceptButton.
            Application.UserAppDataRegistry.SetValue("MarginsLeft", int.Parse(textBoxLeftMargin.Value.ToString()));
            Application.UserAppDataRegistry.SetValue("MarginsTop", int.Parse(textBoxTopMargin.Value.ToString()));
            this.DialogResult = DialogResult.OK;
            Close();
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxLeftMargin = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxTopMargin = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLeftMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTopMargin)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Left margin (mm):";
            // 
            // textBoxLeftMargin
            // 
            this.textBoxLeftMargin.Location = new System.Drawing.Point(121, 14);
            this.textBoxLeftMargin.MaxValue = 1000;
            this.textBoxLeftMargin.MinValue = 0;
            this.textBoxLeftMargin.Name = "textBoxLeftMargin";
            this.textBoxLeftMargin.PromptChar = ' ';
            this.textBoxLeftMargin.Size = new System.Drawing.Size(82, 21);
            this.textBoxLeftMargin.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxLeftMargin.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Top margin (mm):";
            // 
            // textBoxTopMargin
            // 
            this.textBoxTopMargin.Location = new System.Drawing.Point(121, 44);
            this.textBoxTopMargin.MaxValue = 1000;
            this.textBoxTopMargin.MinValue = 0;
            this.textBoxTopMargin.Name = "textBoxTopMargin";
            this.textBoxTopMargin.PromptChar = ' ';
            this.textBoxTopMargin.Size = new System.Drawing.Size(82, 21);
            this.textBoxTopMargin.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxTopMargin.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(35, 82);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(84, 27);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(125, 82);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(84, 27);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // PrintMarginSetupForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(221, 121);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxTopMargin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxLeftMargin);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintMarginSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Printer Margins";
            this.Load += new System.EventHandler(this.PrintMarginSetupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLeftMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTopMargin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
