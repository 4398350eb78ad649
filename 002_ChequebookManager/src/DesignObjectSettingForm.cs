/*
 * Loads one PrintObject's left, top, width, height and font into four numeric editors and a
 * FontSelectionControl, then builds a replacement PrintObject from them on OK. The caller must set
 * DesignObject, and ShowFont if needed, before showing the form, because the Load handler reads
 * both. The caller reads DesignObject back after ShowDialog returns OK. The OK and Cancel buttons
 * close the form through their DialogResult settings, and buttonOK_Click runs before that close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ChequebookManager
{
    /// <summary>
    /// Edits the position and size of one template field in millimetres, and its font.
    /// </summary>
    public class DesignObjectSettingForm : Form
    {
        /// <summary>
        /// The field to edit. It is not changed: OK puts a new object with the edited values here,
        /// so Cancel leaves the field as it was.
        /// </summary>
        public PrintObject DesignObject;
        /// <summary>
        /// False hides the font, for the stamps, which are images.
        /// </summary>
        public bool ShowFont = true;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        /// <summary>
        /// InitializeComponent caps each of the four editors at 1000 mm and always shows their spin
        /// buttons.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxLeft;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxTop;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxWidth;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxHeight;
        private ChequebookManager.Controls.FontSelectionControl fontSelectionControl;
        private Button buttonOK;
        private Button buttonCancel;

        public DesignObjectSettingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every line here dereferences DesignObject, so a null field throws NullReferenceException
        /// when the form loads.
        /// </summary>
        private void DesignObjectSettingForm_Load(object sender, EventArgs e)
        {
            textBoxLeft.Value = DesignObject.Left;
            textBoxTop.Value = DesignObject.Top;
            textBoxWidth.Value = DesignObject.Width;
            textBoxHeight.Value = DesignObject.Height;
            fontSelectionControl.SelectedFont = DesignObject.Font;
            // Hiding the picker still leaves the loaded font in it, so OK copies the original font
            // into the new object unchanged.
            fontSelectionControl.Visible = ShowFont;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // If an editor holds a fractional value, Convert.ToInt32 rounds it to the nearest
            // whole number, with halves going to even: 12.5 becomes 12 and 13.5 becomes 14.
            PrintObject po = new PrintObject(Convert.ToInt32(textBoxLeft.Value), Convert.ToInt32(textBoxTop.Value),
                Convert.ToInt32(textBoxWidth.Value), Convert.ToInt32(textBoxHeight.Value));
            po.Font = fontSelectionControl.SelectedFont;
            DesignObject = po;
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxLeft = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.textBoxTop = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.textBoxWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.textBoxHeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.fontSelectionControl = new ChequebookManager.Controls.FontSelectionControl();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Left:";
            // 
            // textBoxLeft
            // 
            this.textBoxLeft.Location = new System.Drawing.Point(70, 11);
            this.textBoxLeft.MaxValue = 1000;
            this.textBoxLeft.Name = "textBoxLeft";
            this.textBoxLeft.PromptChar = ' ';
            this.textBoxLeft.Size = new System.Drawing.Size(94, 21);
            this.textBoxLeft.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxLeft.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(167, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "mm";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Top:";
            // 
            // textBoxTop
            // 
            this.textBoxTop.Location = new System.Drawing.Point(70, 38);
            this.textBoxTop.MaxValue = 1000;
            this.textBoxTop.Name = "textBoxTop";
            this.textBoxTop.PromptChar = ' ';
            this.textBoxTop.Size = new System.Drawing.Size(94, 21);
            this.textBoxTop.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxTop.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(167, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "mm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Width:";
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Location = new System.Drawing.Point(70, 65);
            this.textBoxWidth.MaxValue = 1000;
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.PromptChar = ' ';
            this.textBoxWidth.Size = new System.Drawing.Size(94, 21);
            this.textBoxWidth.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxWidth.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(167, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "mm";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Height:";
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Location = new System.Drawing.Point(70, 92);
            this.textBoxHeight.MaxValue = 1000;
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.PromptChar = ' ';
            this.textBoxHeight.Size = new System.Drawing.Size(94, 21);
            this.textBoxHeight.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxHeight.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(167, 96);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "mm";
            // 
            // fontSelectionControl
            // 
            this.fontSelectionControl.Location = new System.Drawing.Point(0, 124);
            this.fontSelectionControl.Name = "fontSelectionControl";
            this.fontSelectionControl.SampleText = "Sample Text";
            this.fontSelectionControl.Size = new System.Drawing.Size(190, 53);
            this.fontSelectionControl.TabIndex = 4;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(62, 190);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(84, 27);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(151, 190);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(84, 27);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // DesignObjectSettingForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(247, 229);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.fontSelectionControl);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxHeight);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxWidth);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxTop);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxLeft);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DesignObjectSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Field Settings";
            this.Load += new System.EventHandler(this.DesignObjectSettingForm_Load);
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
