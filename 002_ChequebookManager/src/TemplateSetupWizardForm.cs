/*
 * Walks the user through eight pages: a template name, then the left, top, width and height in
 * millimetres of each of seven cheque fields. Load copies every field of the supplied Template
 * into the private fields array. Back and Next save the visible page into that array before
 * moving. Finish builds a fresh TemplateComponent from the array plus the old margins and stores
 * it in Template, which must be set before the form is shown because Load reads it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ChequebookManager
{
    /// <summary>
    /// Steps through the template name and then each field of the cheque, taking its position and
    /// size in millimetres. The template handed in is not changed: Finish puts a new one in
    /// Template, and Cancel leaves both as they were.
    /// </summary>
    public class TemplateSetupWizardForm : Form
    {
        public TemplateComponent Template;
        public string TemplateName;

        /// <summary>
        /// Step 0 is the name; step n is fields[n - 1], named by fieldNames[n - 1].
        /// </summary>
        private int step = 0;
        /// <summary>
        /// Working copies of the seven fields. They follow the same order as fieldNames and as the
        /// indexes Finish reads, so all three must change together.
        /// </summary>
        private PrintObject[] fields;
        private string[] fieldNames = new string[] { "Date", "Payee", "Amount", "Amount In Words Line 1",
            "Amount In Words Line 2", "A/C Payee Stamp", "Non-Negotiable Stamp" };

        private System.ComponentModel.IContainer components = null;
        private Panel panelHeader;
        private Label labelTitle;
        private Label labelDescription;
        private Panel panelName;
        private Label label1;
        private TextBox textBoxName;
        private Panel panelField;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxLeft;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxTop;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxWidth;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxHeight;
        private Label labelStep;
        private Button buttonBack;
        private Button buttonNext;
        private Button buttonFinish;
        private Button buttonCancel;

        public TemplateSetupWizardForm()
        {
            InitializeComponent();
        }

        private void TemplateSetupWizardForm_Load(object sender, EventArgs e)
        {
            textBoxName.Text = TemplateName;
            // Copies are taken so that edits made while stepping never reach the caller's
            // template. The order is Date, Payee, Amount, the two word lines, then the two stamps.
            fields = new PrintObject[] { Copy(Template.Date), Copy(Template.Payee), Copy(Template.Amount),
                Copy(Template.AmountInWordsLine1), Copy(Template.AmountInWordsLine2), Copy(Template.Stamp), Copy(Template.Stamp2) };
            ShowStep();
        }

        private PrintObject Copy(PrintObject po)
        {
            PrintObject copy = new PrintObject(po.Left, po.Top, po.Width, po.Height);
            copy.Font = po.Font;
            return copy;
        }

        private void ShowStep()
        {
            // Both panels share one position and size, so exactly one shows: the name panel on
            // step 0 and the field panel on steps 1 to 7.
            panelName.Visible = step == 0;
            panelField.Visible = step > 0;
            if (step == 0)
            {
                labelTitle.Text = "Template Name";
                labelDescription.Text = "Enter a name for this cheque template.";
            }
            else
            {
                PrintObject po = fields[step - 1];
                labelTitle.Text = fieldNames[step - 1];
                labelDescription.Text = "Measure on your cheque, from its top left corner, where the " + fieldNames[step - 1].ToLower() +
                    " is to be printed and how much room it has.";
                textBoxLeft.Value = po.Left;
                textBoxTop.Value = po.Top;
                textBoxWidth.Value = po.Width;
                textBoxHeight.Value = po.Height;
            }
            // With seven fields the label runs from Step 1 of 8 to Step 8 of 8. Back is disabled
            // on the name page, and Next gives way to Finish on the last field, which keeps step
            // within 0 to 7.
            labelStep.Text = "Step " + (step + 1) + " of " + (fields.Length + 1);
            buttonBack.Enabled = step > 0;
            buttonNext.Enabled = step < fields.Length;
            buttonFinish.Enabled = step == fields.Length;
        }

        private void KeepStep()
        {
            if (step == 0)
            {
                TemplateName = textBoxName.Text;
            }
            else
            {
                // Editor values become whole millimetres in the current step's working copy, so
                // returning to a page later shows what was entered.
                PrintObject po = fields[step - 1];
                po.Left = Convert.ToInt32(textBoxLeft.Value);
                po.Top = Convert.ToInt32(textBoxTop.Value);
                po.Width = Convert.ToInt32(textBoxWidth.Value);
                po.Height = Convert.ToInt32(textBoxHeight.Value);
            }
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // The page is saved before step changes. Saving after the change would write these
            // editor values into the neighbouring field.
            KeepStep();
            step--;
            ShowStep();
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            KeepStep();
            step++;
            ShowStep();
        }

        /// <summary>
        /// The button's DialogResult is OK, so the wizard closes after this.
        /// </summary>
        private void buttonFinish_Click(object sender, EventArgs e)
        {
            // The last field's page is saved here, because Finish is enabled only on step 7 and no
            // other handler would store it. The working copies then move into a new template whose
            // margins come unchanged from the old one.
            KeepStep();
            TemplateComponent template = new TemplateComponent();
            template.Date = fields[0];
            template.Payee = fields[1];
            template.Amount = fields[2];
            template.AmountInWordsLine1 = fields[3];
            template.AmountInWordsLine2 = fields[4];
            template.Stamp = fields[5];
            template.Stamp2 = fields[6];
            template.TopMargin = Template.TopMargin;
            template.LeftMargin = Template.LeftMargin;
            Template = template;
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
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.panelName = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.panelField = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxLeft = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.textBoxTop = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.textBoxWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.textBoxHeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelStep = new System.Windows.Forms.Label();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonFinish = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelHeader.SuspendLayout();
            this.panelName.SuspendLayout();
            this.panelField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.White;
            this.panelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHeader.Controls.Add(this.labelDescription);
            this.panelHeader.Controls.Add(this.labelTitle);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(404, 66);
            this.panelHeader.TabIndex = 10;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(12, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(95, 13);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Template Name";
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(24, 27);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(368, 32);
            this.labelDescription.TabIndex = 1;
            // 
            // panelName
            // 
            this.panelName.Controls.Add(this.textBoxName);
            this.panelName.Controls.Add(this.label1);
            this.panelName.Location = new System.Drawing.Point(0, 72);
            this.panelName.Name = "panelName";
            this.panelName.Size = new System.Drawing.Size(404, 126);
            this.panelName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Template Name:";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(118, 17);
            this.textBoxName.MaxLength = 64;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(260, 20);
            this.textBoxName.TabIndex = 0;
            // 
            // panelField
            // 
            this.panelField.Controls.Add(this.label9);
            this.panelField.Controls.Add(this.textBoxHeight);
            this.panelField.Controls.Add(this.label8);
            this.panelField.Controls.Add(this.label7);
            this.panelField.Controls.Add(this.textBoxWidth);
            this.panelField.Controls.Add(this.label6);
            this.panelField.Controls.Add(this.label5);
            this.panelField.Controls.Add(this.textBoxTop);
            this.panelField.Controls.Add(this.label4);
            this.panelField.Controls.Add(this.label3);
            this.panelField.Controls.Add(this.textBoxLeft);
            this.panelField.Controls.Add(this.label2);
            this.panelField.Location = new System.Drawing.Point(0, 72);
            this.panelField.Name = "panelField";
            this.panelField.Size = new System.Drawing.Size(404, 126);
            this.panelField.TabIndex = 1;
            this.panelField.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Left:";
            // 
            // textBoxLeft
            // 
            this.textBoxLeft.Location = new System.Drawing.Point(118, 10);
            this.textBoxLeft.MaxValue = 1000;
            this.textBoxLeft.Name = "textBoxLeft";
            this.textBoxLeft.PromptChar = ' ';
            this.textBoxLeft.Size = new System.Drawing.Size(94, 21);
            this.textBoxLeft.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxLeft.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(215, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "mm";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Top:";
            // 
            // textBoxTop
            // 
            this.textBoxTop.Location = new System.Drawing.Point(118, 37);
            this.textBoxTop.MaxValue = 1000;
            this.textBoxTop.Name = "textBoxTop";
            this.textBoxTop.PromptChar = ' ';
            this.textBoxTop.Size = new System.Drawing.Size(94, 21);
            this.textBoxTop.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxTop.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(215, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "mm";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Width:";
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Location = new System.Drawing.Point(118, 64);
            this.textBoxWidth.MaxValue = 1000;
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.PromptChar = ' ';
            this.textBoxWidth.Size = new System.Drawing.Size(94, 21);
            this.textBoxWidth.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxWidth.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(215, 68);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "mm";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 95);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Height:";
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Location = new System.Drawing.Point(118, 91);
            this.textBoxHeight.MaxValue = 1000;
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.PromptChar = ' ';
            this.textBoxHeight.Size = new System.Drawing.Size(94, 21);
            this.textBoxHeight.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxHeight.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(215, 95);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "mm";
            // 
            // labelStep
            // 
            this.labelStep.AutoSize = true;
            this.labelStep.Location = new System.Drawing.Point(12, 217);
            this.labelStep.Name = "labelStep";
            this.labelStep.Size = new System.Drawing.Size(61, 13);
            this.labelStep.TabIndex = 11;
            this.labelStep.Text = "Step 1 of 8";
            // 
            // buttonBack
            // 
            this.buttonBack.Location = new System.Drawing.Point(82, 210);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(75, 27);
            this.buttonBack.TabIndex = 2;
            this.buttonBack.Text = "< &Back";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(160, 210);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(75, 27);
            this.buttonNext.TabIndex = 3;
            this.buttonNext.Text = "&Next >";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonFinish
            // 
            this.buttonFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonFinish.Location = new System.Drawing.Point(238, 210);
            this.buttonFinish.Name = "buttonFinish";
            this.buttonFinish.Size = new System.Drawing.Size(75, 27);
            this.buttonFinish.TabIndex = 4;
            this.buttonFinish.Text = "&Finish";
            this.buttonFinish.UseVisualStyleBackColor = true;
            this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(317, 210);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 27);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // TemplateSetupWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(404, 249);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonFinish);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.labelStep);
            this.Controls.Add(this.panelField);
            this.Controls.Add(this.panelName);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemplateSetupWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Template Design Wizard";
            this.Load += new System.EventHandler(this.TemplateSetupWizardForm_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelName.ResumeLayout(false);
            this.panelName.PerformLayout();
            this.panelField.ResumeLayout(false);
            this.panelField.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
