/*
 * Wraps a sample label, a Font button and a font dialog so that a form can let the user choose a
 * font and see it applied. The label's Font is the only place the choice is stored. SelectedFont
 * reads and writes it. The button handler seeds the dialog from it and writes the chosen font back
 * before raising SelectedFontChanged, which FormManager hooks to mark its form dirty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ChequebookManager.Controls
{
    /// <summary>
    /// Shows SampleText in the selected font; the Font button opens the font dialog, where the
    /// user picks the family, size, bold and italic.
    /// </summary>
    public class FontSelectionControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelSample;
        private Button buttonFont;
        private FontDialog fontDialog1;

        /// <summary>
        /// Raised when the user picks a font in the dialog, not when code sets SelectedFont.
        /// </summary>
        public event EventHandler SelectedFontChanged;

        public FontSelectionControl()
        {
            InitializeComponent();
        }

        public string SampleText
        {
            get { return labelSample.Text; }
            set { labelSample.Text = value; }
        }

        /// <summary>
        /// The sample label holds the font, so it always shows the sample in it.
        /// </summary>
        public Font SelectedFont
        {
            get { return labelSample.Font; }
            set { labelSample.Font = value; }
        }

        private void buttonFont_Click(object sender, EventArgs e)
        {
            // Seeding the dialog with the current font makes it open on the present choice instead
            // of the dialog's own default.
            fontDialog1.Font = SelectedFont;
            // Passing this as owner keeps the dialog modal to the window hosting the control;
            // Cancel changes neither the label nor raises the event.
            if (fontDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // The font is stored before the event fires, so handlers that read SelectedFont
                // already see the new choice.
                SelectedFont = fontDialog1.Font;
                // With no subscribers the event is null, and invoking it would throw
                // NullReferenceException.
                if (SelectedFontChanged != null)
                {
                    SelectedFontChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelSample = new System.Windows.Forms.Label();
            this.buttonFont = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.SuspendLayout();
            // 
            // labelSample
            // 
            this.labelSample.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSample.AutoEllipsis = true;
            this.labelSample.BackColor = System.Drawing.Color.White;
            this.labelSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSample.Location = new System.Drawing.Point(12, 0);
            this.labelSample.Name = "labelSample";
            this.labelSample.Size = new System.Drawing.Size(120, 26);
            this.labelSample.TabIndex = 0;
            this.labelSample.Text = "Sample Text";
            this.labelSample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonFont
            // 
            this.buttonFont.Location = new System.Drawing.Point(12, 29);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new System.Drawing.Size(75, 23);
            this.buttonFont.TabIndex = 1;
            this.buttonFont.Text = "&Font...";
            this.buttonFont.UseVisualStyleBackColor = true;
            this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // fontDialog1
            // 
            this.fontDialog1.ShowEffects = false;
            // 
            // FontSelectionControl
            // 
            this.Controls.Add(this.buttonFont);
            this.Controls.Add(this.labelSample);
            this.Name = "FontSelectionControl";
            this.Size = new System.Drawing.Size(135, 53);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
