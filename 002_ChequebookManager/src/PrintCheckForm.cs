/*
 * Prints a cheque onto a preprinted form and, if chosen, a payment voucher on plain paper. The
 * caller supplies the cheque row through CheckData. On load the form fills both printer lists,
 * selects a template and restores the last choices from the per-user application registry. On
 * Print, SaveReg writes those choices back. The chosen template's row is then read from the
 * database and turned into currentTemplate by FillTemplate, and the PrintPage handlers call
 * PrintCheck or PrintVoucher to draw. PrintCheck places each field in millimetres at the
 * template's rectangles shifted by the combined margins, while PrintVoucher lays out a fixed form
 * from the company record.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace ChequebookManager
{
	public class PrintCheckForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled with the installed printers on load; its Text is saved as PrinterName and applied
		/// to printDocument1 when Print is pressed.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxPrinter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Cheque document; its PrintPage handler is attached in the constructor rather than in
        /// InitializeComponent.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxPrintCheck;
        /// <summary>
        /// Only its Checked state is stored, as Landscape; the Print click reads that stored value
        /// back and applies it to printDocument1.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonLandscape;
        private System.Windows.Forms.RadioButton radioButtonPortrait;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxPrintVoucher;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its Text becomes printDocumentVoucher's printer at print time and is saved as
        /// PrinterNameVoucher.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxVoucherPrinter;
        private System.Windows.Forms.CheckBox checkBoxPrintCheck;
        private System.Windows.Forms.CheckBox checkBoxPrintVoucher;
        /// <summary>
        /// Hidden; its Image is the stamp PrintCheck draws when the cheque is account-payee only.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxACPayee;
        /// <summary>
        /// Hidden; holds the stamp image PrintCheck draws for a non-negotiable cheque, in Stamp or
        /// Stamp2.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxNonNego;
        /// <summary>
        /// Voucher document, wired to printDocumentVoucher_PrintPage inside InitializeComponent.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocumentVoucher;
        private System.Windows.Forms.PictureBox pictureBoxHeaderImage;
        private System.Windows.Forms.Label label3;
        private TemplateCombo comboTemplate;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        /// <summary>
        /// Each of these three boxes decides whether PrintCheck draws its field; none of them is
        /// saved to the registry.
        /// </summary>
        private CheckBox checkBoxPrintPayee;
        private CheckBox checkBoxPrintAmount;
        private CheckBox checkBoxPrintDate;
        /// <summary>
        /// Set by the caller through CheckData; row 0 of table 0 is the only row read, by the Print
        /// click, PrintCheck and PrintVoucher.
        /// </summary>
        private DataSet checkData;
        /// <summary>
        /// Fetched by the Print click for the selected template ID; FillTemplate sets it to null
        /// when a row fails to parse, and the click checks for that before printing.
        /// </summary>
        private DataSet templateData;
        /// <summary>
        /// Field rectangles, fonts and margins built by FillTemplate and read by PrintCheck; it
        /// must be filled before printDocument1 prints.
        /// </summary>
        private TemplateComponent currentTemplate;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public PrintCheckForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Attached once here, so every page printDocument1 produces is drawn by PrintCheck.
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
		}

        void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // HasMorePages is left false, so each cheque job is a single page.
            PrintCheck(e.Graphics);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The owned components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.comboBoxPrinter = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.ultraGroupBoxPrintCheck = new Infragistics.Win.Misc.UltraGroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboTemplate = new ChequebookManager.TemplateCombo();
            this.radioButtonLandscape = new System.Windows.Forms.RadioButton();
            this.radioButtonPortrait = new System.Windows.Forms.RadioButton();
            this.ultraGroupBoxPrintVoucher = new Infragistics.Win.Misc.UltraGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxVoucherPrinter = new System.Windows.Forms.ComboBox();
            this.checkBoxPrintCheck = new System.Windows.Forms.CheckBox();
            this.checkBoxPrintVoucher = new System.Windows.Forms.CheckBox();
            this.pictureBoxACPayee = new System.Windows.Forms.PictureBox();
            this.pictureBoxNonNego = new System.Windows.Forms.PictureBox();
            this.printDocumentVoucher = new System.Drawing.Printing.PrintDocument();
            this.pictureBoxHeaderImage = new System.Windows.Forms.PictureBox();
            this.checkBoxPrintPayee = new System.Windows.Forms.CheckBox();
            this.checkBoxPrintAmount = new System.Windows.Forms.CheckBox();
            this.checkBoxPrintDate = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxPrintCheck)).BeginInit();
            this.ultraGroupBoxPrintCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxPrintVoucher)).BeginInit();
            this.ultraGroupBoxPrintVoucher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxACPayee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNonNego)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeaderImage)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxPrinter
            // 
            this.comboBoxPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrinter.FormattingEnabled = true;
            this.comboBoxPrinter.Location = new System.Drawing.Point(64, 23);
            this.comboBoxPrinter.Name = "comboBoxPrinter";
            this.comboBoxPrinter.Size = new System.Drawing.Size(272, 21);
            this.comboBoxPrinter.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Printer:";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(335, 288);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(94, 25);
            this.button1.TabIndex = 2;
            this.button1.Text = "Print";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(435, 288);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(94, 25);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // ultraGroupBoxPrintCheck
            // 
            this.ultraGroupBoxPrintCheck.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
            this.ultraGroupBoxPrintCheck.Controls.Add(this.checkBoxPrintPayee);
            this.ultraGroupBoxPrintCheck.Controls.Add(this.checkBoxPrintAmount);
            this.ultraGroupBoxPrintCheck.Controls.Add(this.checkBoxPrintDate);
            this.ultraGroupBoxPrintCheck.Controls.Add(this.pictureBox2);
            this.ultraGroupBoxPrintCheck.Controls.Add(this.pictureBox1);
            this.ultraGroupBoxPrintCheck.Controls.Add(this.label3);
            this.ultraGroupBoxPrintCheck.Controls.Add(this.comboTemplate);
            this.ultraGroupBoxPrintCheck.Controls.Add(this.radioButtonLandscape);
            this.ultraGroupBoxPrintCheck.Controls.Add(this.radioButtonPortrait);
            this.ultraGroupBoxPrintCheck.Controls.Add(this.label2);
            this.ultraGroupBoxPrintCheck.Controls.Add(this.comboBoxPrinter);
            this.ultraGroupBoxPrintCheck.Location = new System.Drawing.Point(22, 12);
            this.ultraGroupBoxPrintCheck.Name = "ultraGroupBoxPrintCheck";
            this.ultraGroupBoxPrintCheck.Size = new System.Drawing.Size(507, 177);
            this.ultraGroupBoxPrintCheck.TabIndex = 0;
            this.ultraGroupBoxPrintCheck.Text = "Print Cheque";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Image = global::ChequebookManager.Properties.Resources.chqH;
            this.pictureBox2.Location = new System.Drawing.Point(64, 75);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(67, 30);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::ChequebookManager.Properties.Resources.chqV;
            this.pictureBox1.Location = new System.Drawing.Point(257, 75);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 56);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Template:";
            // 
            // comboTemplate
            // 
            this.comboTemplate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.comboTemplate.DisplayLayout.Appearance = appearance1;
            this.comboTemplate.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.comboTemplate.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.comboTemplate.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboTemplate.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.comboTemplate.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboTemplate.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.comboTemplate.DisplayLayout.MaxColScrollRegions = 1;
            this.comboTemplate.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboTemplate.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.comboTemplate.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.comboTemplate.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.comboTemplate.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.comboTemplate.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.comboTemplate.DisplayLayout.Override.CellAppearance = appearance8;
            this.comboTemplate.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.comboTemplate.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.comboTemplate.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.comboTemplate.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.comboTemplate.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.comboTemplate.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.comboTemplate.DisplayLayout.Override.RowAppearance = appearance11;
            this.comboTemplate.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.comboTemplate.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.comboTemplate.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.comboTemplate.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.comboTemplate.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.comboTemplate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.System;
            this.comboTemplate.Location = new System.Drawing.Point(64, 48);
            this.comboTemplate.Name = "comboTemplate";
            this.comboTemplate.SelectedID = "";
            this.comboTemplate.Size = new System.Drawing.Size(272, 22);
            this.comboTemplate.TabIndex = 1;
            // 
            // radioButtonLandscape
            // 
            this.radioButtonLandscape.AutoSize = true;
            this.radioButtonLandscape.Location = new System.Drawing.Point(173, 79);
            this.radioButtonLandscape.Name = "radioButtonLandscape";
            this.radioButtonLandscape.Size = new System.Drawing.Size(78, 17);
            this.radioButtonLandscape.TabIndex = 3;
            this.radioButtonLandscape.Text = "Landscape";
            this.radioButtonLandscape.UseVisualStyleBackColor = true;
            // 
            // radioButtonPortrait
            // 
            this.radioButtonPortrait.AutoSize = true;
            this.radioButtonPortrait.Checked = true;
            this.radioButtonPortrait.Location = new System.Drawing.Point(7, 79);
            this.radioButtonPortrait.Name = "radioButtonPortrait";
            this.radioButtonPortrait.Size = new System.Drawing.Size(58, 17);
            this.radioButtonPortrait.TabIndex = 2;
            this.radioButtonPortrait.TabStop = true;
            this.radioButtonPortrait.Text = "Portrait";
            this.radioButtonPortrait.UseVisualStyleBackColor = true;
            // 
            // ultraGroupBoxPrintVoucher
            // 
            this.ultraGroupBoxPrintVoucher.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
            this.ultraGroupBoxPrintVoucher.Controls.Add(this.label1);
            this.ultraGroupBoxPrintVoucher.Controls.Add(this.comboBoxVoucherPrinter);
            this.ultraGroupBoxPrintVoucher.Enabled = false;
            this.ultraGroupBoxPrintVoucher.Location = new System.Drawing.Point(22, 195);
            this.ultraGroupBoxPrintVoucher.Name = "ultraGroupBoxPrintVoucher";
            this.ultraGroupBoxPrintVoucher.Size = new System.Drawing.Size(507, 56);
            this.ultraGroupBoxPrintVoucher.TabIndex = 1;
            this.ultraGroupBoxPrintVoucher.Text = "Print Payment Voucher";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Printer:";
            // 
            // comboBoxVoucherPrinter
            // 
            this.comboBoxVoucherPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVoucherPrinter.FormattingEnabled = true;
            this.comboBoxVoucherPrinter.Location = new System.Drawing.Point(64, 23);
            this.comboBoxVoucherPrinter.Name = "comboBoxVoucherPrinter";
            this.comboBoxVoucherPrinter.Size = new System.Drawing.Size(272, 21);
            this.comboBoxVoucherPrinter.TabIndex = 1;
            // 
            // checkBoxPrintCheck
            // 
            this.checkBoxPrintCheck.AutoSize = true;
            this.checkBoxPrintCheck.Checked = true;
            this.checkBoxPrintCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPrintCheck.Location = new System.Drawing.Point(11, 13);
            this.checkBoxPrintCheck.Name = "checkBoxPrintCheck";
            this.checkBoxPrintCheck.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPrintCheck.TabIndex = 8;
            this.checkBoxPrintCheck.UseVisualStyleBackColor = true;
            this.checkBoxPrintCheck.CheckedChanged += new System.EventHandler(this.checkBoxPrintCheck_CheckedChanged);
            // 
            // checkBoxPrintVoucher
            // 
            this.checkBoxPrintVoucher.AutoSize = true;
            this.checkBoxPrintVoucher.Location = new System.Drawing.Point(11, 196);
            this.checkBoxPrintVoucher.Name = "checkBoxPrintVoucher";
            this.checkBoxPrintVoucher.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPrintVoucher.TabIndex = 9;
            this.checkBoxPrintVoucher.UseVisualStyleBackColor = true;
            this.checkBoxPrintVoucher.CheckedChanged += new System.EventHandler(this.checkBoxPrintVoucher_CheckedChanged);
            // 
            // pictureBoxACPayee
            // 
            this.pictureBoxACPayee.Image = global::ChequebookManager.Properties.Resources.acpayeeonly;
            this.pictureBoxACPayee.Location = new System.Drawing.Point(23, 233);
            this.pictureBoxACPayee.Name = "pictureBoxACPayee";
            this.pictureBoxACPayee.Size = new System.Drawing.Size(145, 31);
            this.pictureBoxACPayee.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxACPayee.TabIndex = 34;
            this.pictureBoxACPayee.TabStop = false;
            this.pictureBoxACPayee.Visible = false;
            // 
            // pictureBoxNonNego
            // 
            this.pictureBoxNonNego.Image = global::ChequebookManager.Properties.Resources.NONNEGOT;
            this.pictureBoxNonNego.Location = new System.Drawing.Point(174, 195);
            this.pictureBoxNonNego.Name = "pictureBoxNonNego";
            this.pictureBoxNonNego.Size = new System.Drawing.Size(150, 31);
            this.pictureBoxNonNego.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxNonNego.TabIndex = 35;
            this.pictureBoxNonNego.TabStop = false;
            this.pictureBoxNonNego.Visible = false;
            // 
            // printDocumentVoucher
            // 
            this.printDocumentVoucher.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentVoucher_PrintPage);
            // 
            // pictureBoxHeaderImage
            // 
            this.pictureBoxHeaderImage.Image = global::ChequebookManager.Properties.Resources.NONNEGOT;
            this.pictureBoxHeaderImage.Location = new System.Drawing.Point(11, 270);
            this.pictureBoxHeaderImage.Name = "pictureBoxHeaderImage";
            this.pictureBoxHeaderImage.Size = new System.Drawing.Size(150, 31);
            this.pictureBoxHeaderImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxHeaderImage.TabIndex = 36;
            this.pictureBoxHeaderImage.TabStop = false;
            this.pictureBoxHeaderImage.Visible = false;
            // 
            // checkBoxPrintPayee
            // 
            this.checkBoxPrintPayee.AutoSize = true;
            this.checkBoxPrintPayee.Checked = true;
            this.checkBoxPrintPayee.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPrintPayee.Location = new System.Drawing.Point(257, 142);
            this.checkBoxPrintPayee.Name = "checkBoxPrintPayee";
            this.checkBoxPrintPayee.Size = new System.Drawing.Size(120, 17);
            this.checkBoxPrintPayee.TabIndex = 11;
            this.checkBoxPrintPayee.Text = "Print Cheque Payee";
            this.checkBoxPrintPayee.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrintAmount
            // 
            this.checkBoxPrintAmount.AutoSize = true;
            this.checkBoxPrintAmount.Checked = true;
            this.checkBoxPrintAmount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPrintAmount.Location = new System.Drawing.Point(125, 142);
            this.checkBoxPrintAmount.Name = "checkBoxPrintAmount";
            this.checkBoxPrintAmount.Size = new System.Drawing.Size(126, 17);
            this.checkBoxPrintAmount.TabIndex = 10;
            this.checkBoxPrintAmount.Text = "Print Cheque Amount";
            this.checkBoxPrintAmount.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrintDate
            // 
            this.checkBoxPrintDate.AutoSize = true;
            this.checkBoxPrintDate.Checked = true;
            this.checkBoxPrintDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPrintDate.Location = new System.Drawing.Point(6, 142);
            this.checkBoxPrintDate.Name = "checkBoxPrintDate";
            this.checkBoxPrintDate.Size = new System.Drawing.Size(113, 17);
            this.checkBoxPrintDate.TabIndex = 9;
            this.checkBoxPrintDate.Text = "Print Cheque Date";
            this.checkBoxPrintDate.UseVisualStyleBackColor = true;
            // 
            // PrintCheckForm
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(541, 325);
            this.Controls.Add(this.pictureBoxHeaderImage);
            this.Controls.Add(this.pictureBoxACPayee);
            this.Controls.Add(this.pictureBoxNonNego);
            this.Controls.Add(this.checkBoxPrintVoucher);
            this.Controls.Add(this.checkBoxPrintCheck);
            this.Controls.Add(this.ultraGroupBoxPrintVoucher);
            this.Controls.Add(this.ultraGroupBoxPrintCheck);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintCheckForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print";
            this.Load += new System.EventHandler(this.PrintCheckForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxPrintCheck)).EndInit();
            this.ultraGroupBoxPrintCheck.ResumeLayout(false);
            this.ultraGroupBoxPrintCheck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxPrintVoucher)).EndInit();
            this.ultraGroupBoxPrintVoucher.ResumeLayout(false);
            this.ultraGroupBoxPrintVoucher.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxACPayee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNonNego)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeaderImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Text placed before and after the printed amount, the decimal sign, and the pattern for
		/// the cheque date; PrintCheckForm_Load replaces each from the registry. With these
		/// defaults 1234.5 prints as =1,234.50/- under a culture with comma grouping and point
		/// decimals.
		/// </summary>
		String suffix ="/-",prefix = "=",decimalSign=".", dateFormat ="dd/MM/yyyy";

        /// <summary>
        /// Runs once when the form loads. GetReg runs last, so the saved printer, orientation and
        /// checkbox states override whatever the earlier steps selected.
        /// </summary>
        private void PrintCheckForm_Load(object sender, System.EventArgs e)
		{
            // A missing key keeps its field default.
            try
            {
                // Any exception stops the remaining reads, so the fields after the failing one
                // keep their defaults.
                prefix = Application.UserAppDataRegistry.GetValue("AmtPrefix", prefix).ToString();
                suffix = Application.UserAppDataRegistry.GetValue("AmtSuffix", suffix).ToString();
                decimalSign = Application.UserAppDataRegistry.GetValue("DecimalSign", decimalSign).ToString();
                dateFormat = Application.UserAppDataRegistry.GetValue("DateFormat", dateFormat).ToString();
            }
            catch
            {
            }
            // Both lists get the same installed printer names, in the order the system reports
            // them.
            foreach (String printer in PrinterSettings.InstalledPrinters)
            {
                comboBoxPrinter.Items.Add(printer);
                comboBoxVoucherPrinter.Items.Add(printer);
            }

            // The template list must be loaded before a row can be selected below.
            comboTemplate.LoadData();
            try
            {
                String templateID = "";
                try
                {
                    // GetValue returns null for a missing value, so ToString throws and templateID
                    // stays empty.
                    templateID = Application.UserAppDataRegistry.GetValue("DefaultTemplate").ToString();
                }
                catch
                {
                }
                // A saved ID selects that template; otherwise the first row is chosen. With no
                // templates, Rows[0] throws and the outer catch leaves nothing selected.
                if (templateID != "")
                {
                    comboTemplate.SelectedID = templateID;
                }
                else
                {
                    comboTemplate.SelectedRow = comboTemplate.Rows[0];
                }
            }
            catch (Exception)
            {
            }
            GetReg();
		}

        /// <summary>
        /// Draws one cheque page from row 0 of checkData onto g, using currentTemplate. Both
        /// checkData and templateData must hold at least one row, or the indexing throws. Date,
        /// payee and amount are each drawn only when their checkbox is ticked, while the stamps
        /// depend only on the cheque row.
        /// </summary>
        void PrintCheck(Graphics g)
        {
            g.Clear(Color.White);
            RectangleF rec;
            Rectangle rect;
            Font font;
            Pen pen = new Pen(Color.LightGray, 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Brush brush = new SolidBrush(Color.Black);
            String text = "";
            // One StringFormat is shared by every field, so an alignment set by an earlier block
            // carries into later ones. The date block leaves LineAlignment at Center, and when
            // payee is unticked the amount keeps the date's centred Alignment.
            StringFormat format = new StringFormat();
            DataRow dataRow = checkData.Tables[0].Rows[0];
            DataRow dataTemplate = templateData.Tables[0].Rows[0];
            
            // From here on all template positions, sizes and margin offsets count as millimetres;
            // font sizes keep their own units.
            g.PageUnit = GraphicsUnit.Millimeter;
            
            // Each offset starts at 0, and a registry value that is missing or not an integer
            // leaves it at 0.
            int left = 0, top = 0;
            try
            {
                left = int.Parse(Application.UserAppDataRegistry.GetValue("MarginsLeft").ToString());
            }
            catch
            {
            }
            try
            {
                top = int.Parse(Application.UserAppDataRegistry.GetValue("MarginsTop").ToString());
            }
            catch
            {
            }
            // The template margin adds to the user margin: MarginsLeft 5 plus LeftMargin 3 moves
            // every field 8 mm right.
            left += currentTemplate.LeftMargin;
            top += currentTemplate.TopMargin;
            if (checkBoxPrintDate.Checked)
            {
                // The stored date is turned to text, parsed back with the current culture and
                // reformatted with dateFormat.
                text = DateTime.Parse(dataRow["CheckDate"].ToString()).ToString(dateFormat);
                // RectangleF is a value type, so shifting rec leaves the template's own rectangle
                // unchanged.
                rec = currentTemplate.Date.RectangleF;
                rec.X += left;
                rec.Y += top;
                rect = currentTemplate.Date.Rectangle;
                rect.X += left;
                rect.Y += top;
                font = currentTemplate.Date.Font;
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                g.DrawString(text, font, brush, rec, format);
            }
            if (checkBoxPrintPayee.Checked)
            {
                text = dataRow["CheckPayto"].ToString();
                format.Alignment = StringAlignment.Near;
                rec = currentTemplate.Payee.RectangleF;
                rec.X += left;
                rec.Y += top;
                rect = currentTemplate.Payee.Rectangle;
                rect.X += left;
                rect.Y += top;
                font = currentTemplate.Payee.Font;
                g.DrawString(text, font, brush, rec, format);
            }
            if (checkBoxPrintAmount.Checked)
            {
                String dFormat = "#,###.00";
                // The pattern always gives two decimals and no leading zero below one: 0.5 becomes
                // .50 and 1234.5 becomes 1,234.50 before prefix and suffix are added.
                text = prefix + decimal.Parse(dataRow["Amount"].ToString()).ToString(dFormat) + suffix;
                rec = currentTemplate.Amount.RectangleF;
                rec.X += left;
                rec.Y += top;
                rect = currentTemplate.Amount.Rectangle;
                rect.X += left;
                rect.Y += top;
                font = currentTemplate.Amount.Font;
                g.DrawString(text, font, brush, rec, format);
            
                String amount = UILib.GetAmountInWords(decimal.Parse(dataRow["Amount"].ToString()));

                String[] amountInWords = SplitAmountInWords(amount, currentTemplate.AmountInWordsLine1.RectangleF,
                    currentTemplate.AmountInWordsLine2.RectangleF, g, currentTemplate.AmountInWordsLine1.Font);

                text = amountInWords[0];
                rec = currentTemplate.AmountInWordsLine1.RectangleF;
                rec.X += left;
                rec.Y += top;
                rect = currentTemplate.AmountInWordsLine1.Rectangle;
                rect.X += left;
                rect.Y += top;
                font = currentTemplate.AmountInWordsLine1.Font;
                g.DrawString(text, font, brush, rec, format);

                text = amountInWords[1];
                rec = currentTemplate.AmountInWordsLine2.RectangleF;
                rec.X += left;
                rec.Y += top;
                rect = currentTemplate.AmountInWordsLine2.Rectangle;
                rect.X += left;
                rect.Y += top;
                font = currentTemplate.AmountInWordsLine2.Font;
                g.DrawString(text, font, brush, rec, format);
            }
            // Stamps are drawn whatever the three checkboxes say; the column must hold text that
            // bool.Parse accepts.
            bool acPayee = bool.Parse(dataRow["ACPayeeOnly"].ToString());

            if (acPayee)
            {
                rect = currentTemplate.Stamp.Rectangle;
                rect.X += left;
                rect.Y += top;
                g.DrawImage(pictureBoxACPayee.Image, rect);
            }

            bool nonNego = bool.Parse(dataRow["NonNego"].ToString());
            // When both flags are set, account-payee takes Stamp and non-negotiable moves to
            // Stamp2; on its own, non-negotiable uses Stamp.
            if (nonNego)
            {
                if (acPayee)
                {
                    rect = currentTemplate.Stamp2.Rectangle;
                    rect.X += left;
                    rect.Y += top;
                    g.DrawImage(pictureBoxNonNego.Image, rect);
                }
                else
                {
                    rect = currentTemplate.Stamp.Rectangle;
                    rect.X += left;
                    rect.Y += top;
                    g.DrawImage(pictureBoxNonNego.Image, rect);
                }
            }

           

        }

        String[] SplitAmountInWords(String text, RectangleF rect1, RectangleF rect2, Graphics g, Font font)
        {
            float width = 0;
            String[] lines = new String[2];
            String word = "";
            while (width < rect1.Width)
            {
                // spaceIndex ends the word being added; nextSpaceIndex ends the word after it,
                // which is measured but not yet added.
                int spaceIndex = text.IndexOf(' ', 0);
                int nextSpaceIndex = text.IndexOf(' ', spaceIndex + 1);
                // No space left means this is the last word: it is added whatever its width, and
                // the text is used up.
                if (spaceIndex == -1)
                {
                    lines[0] = lines[0] + text;
                    text = "";
                    break;
                }
                lines[0] = lines[0] + text.Substring(0, spaceIndex + 1);
                if (nextSpaceIndex > 0)
                {
                    // The look-ahead word keeps its trailing space, just as it would be appended.
                    word = text.Substring(spaceIndex + 1, nextSpaceIndex - spaceIndex);
                }
                else
                {
                    word = text.Substring(spaceIndex + 1);
                }
                text = text.Substring(spaceIndex + 1, text.Length - spaceIndex - 1);
                // Width is tested with the next word appended, so the loop stops before a word
                // that would reach rect1's width.
                width = g.MeasureString(lines[0]+word, font).Width;
                if (text == "")
                    break;
            }
            if (text == "")
            {
                while (width < rect1.Width)
                {
                    lines[0] = lines[0] + "*";
                    // Each check measures the line plus one more asterisk, so padding stops as
                    // soon as another would reach the width.
                    width = g.MeasureString(lines[0]+"*", font).Width;
                }
            }
            lines[1] = text;
            width = g.MeasureString(lines[1] + "*", font).Width;
            while (width < rect2.Width)
            {
                lines[1] = lines[1] + "*";
                width = g.MeasureString(lines[1] + "*", font).Width;
            }
            

            return lines;
        }

        /// <summary>
        /// Builds currentTemplate from row 0 of templateData. Every field column must parse: a
        /// DBNull there gives an empty string and int.Parse throws. Only TopMargin and LeftMargin
        /// fall back to 0. On a parse error the message is shown and templateData is cleared, so
        /// nothing is printed. On empty data currentTemplate is not replaced at all.
        /// </summary>
        void FillTemplate()
        {
            try
            {
                String fontName = "Tahoma";
                float fontSize = 10;
                bool fontBold = false;
                bool fontItalic = false;


                if (templateData == null || templateData.Tables.Count == 0 || templateData.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                DataRow dTemplate = templateData.Tables[0].Rows[0];
                currentTemplate = new TemplateComponent();
                // Date, Amount, Payee and both amount-in-words lines each read Left, Top, Width
                // and Height columns followed by four font columns.
                currentTemplate.Date.Left = int.Parse(dTemplate["DateLeft"].ToString());
                currentTemplate.Date.Top = int.Parse(dTemplate["DateTop"].ToString());
                currentTemplate.Date.Width = int.Parse(dTemplate["DateWidth"].ToString());
                currentTemplate.Date.Height = int.Parse(dTemplate["DateHeight"].ToString());
                fontName = dTemplate["DateFontName"].ToString();
                fontSize = float.Parse(dTemplate["DateFontSize"].ToString());
                fontBold = bool.Parse(dTemplate["DateFontBold"].ToString());
                fontItalic = bool.Parse(dTemplate["DateFontItalic"].ToString());
                // Bold and italic combine: both true gives Bold | Italic, and neither gives
                // Regular.
                FontStyle fs = FontStyle.Regular;
                if (fontBold)
                {
                    fs = FontStyle.Bold;
                }
                if (fontItalic)
                {
                    fs = fs | FontStyle.Italic;
                }
                currentTemplate.Date.Font = new Font(fontName, fontSize, fs);

                currentTemplate.Amount.Left = int.Parse(dTemplate["AmountLeft"].ToString());
                currentTemplate.Amount.Top = int.Parse(dTemplate["AmountTop"].ToString());
                currentTemplate.Amount.Width = int.Parse(dTemplate["AmountWidth"].ToString());
                currentTemplate.Amount.Height = int.Parse(dTemplate["AmountHeight"].ToString());
                fontName = dTemplate["AmountFontName"].ToString();
                fontSize = float.Parse(dTemplate["AmountFontSize"].ToString());
                fontBold = bool.Parse(dTemplate["AmountFontBold"].ToString());
                fontItalic = bool.Parse(dTemplate["AmountFontItalic"].ToString());
                fs = FontStyle.Regular;
                if (fontBold)
                {
                    fs = FontStyle.Bold;
                }
                if (fontItalic)
                {
                    fs = fs | FontStyle.Italic;
                }
                currentTemplate.Amount.Font = new Font(fontName, fontSize, fs);

                currentTemplate.Payee.Left = int.Parse(dTemplate["PayeeLeft"].ToString());
                currentTemplate.Payee.Top = int.Parse(dTemplate["PayeeTop"].ToString());
                currentTemplate.Payee.Width = int.Parse(dTemplate["PayeeWidth"].ToString());
                currentTemplate.Payee.Height = int.Parse(dTemplate["PayeeHeight"].ToString());
                fontName = dTemplate["PayeeFontName"].ToString();
                fontSize = float.Parse(dTemplate["PayeeFontSize"].ToString());
                fontBold = bool.Parse(dTemplate["PayeeFontBold"].ToString());
                fontItalic = bool.Parse(dTemplate["PayeeFontItalic"].ToString());
                fs = FontStyle.Regular;
                if (fontBold)
                {
                    fs = FontStyle.Bold;
                }
                if (fontItalic)
                {
                    fs = fs | FontStyle.Italic;
                }
                currentTemplate.Payee.Font = new Font(fontName, fontSize, fs);

                currentTemplate.AmountInWordsLine1.Left = int.Parse(dTemplate["AWord1Left"].ToString());
                currentTemplate.AmountInWordsLine1.Top = int.Parse(dTemplate["AWord1Top"].ToString());
                currentTemplate.AmountInWordsLine1.Width = int.Parse(dTemplate["AWord1Width"].ToString());
                currentTemplate.AmountInWordsLine1.Height = int.Parse(dTemplate["AWord1Height"].ToString());
                fontName = dTemplate["AWord1FontName"].ToString();
                fontSize = float.Parse(dTemplate["AWord1FontSize"].ToString());
                fontBold = bool.Parse(dTemplate["AWord1FontBold"].ToString());
                fontItalic = bool.Parse(dTemplate["AWord1FontItalic"].ToString());
                fs = FontStyle.Regular;
                if (fontBold)
                {
                    fs = FontStyle.Bold;
                }
                if (fontItalic)
                {
                    fs = fs | FontStyle.Italic;
                }
                currentTemplate.AmountInWordsLine1.Font = new Font(fontName, fontSize, fs);

                currentTemplate.AmountInWordsLine2.Left = int.Parse(dTemplate["AWord2Left"].ToString());
                currentTemplate.AmountInWordsLine2.Top = int.Parse(dTemplate["AWord2Top"].ToString());
                currentTemplate.AmountInWordsLine2.Width = int.Parse(dTemplate["AWord2Width"].ToString());
                currentTemplate.AmountInWordsLine2.Height = int.Parse(dTemplate["AWord2Height"].ToString());
                fontName = dTemplate["AWord2FontName"].ToString();
                fontSize = float.Parse(dTemplate["AWord2FontSize"].ToString());
                fontBold = bool.Parse(dTemplate["AWord2FontBold"].ToString());
                fontItalic = bool.Parse(dTemplate["AWord2FontItalic"].ToString());
                fs = FontStyle.Regular;
                if (fontBold)
                {
                    fs = FontStyle.Bold;
                }
                if (fontItalic)
                {
                    fs = fs | FontStyle.Italic;
                }
                currentTemplate.AmountInWordsLine2.Font = new Font(fontName, fontSize, fs);

                // The stamps carry only a rectangle; PrintCheck draws images into them, so no font
                // is read.
                currentTemplate.Stamp.Left = int.Parse(dTemplate["StampLeft"].ToString());
                currentTemplate.Stamp.Top = int.Parse(dTemplate["StampTop"].ToString());
                currentTemplate.Stamp.Width = int.Parse(dTemplate["StampWidth"].ToString());
                currentTemplate.Stamp.Height = int.Parse(dTemplate["StampHeight"].ToString());

                currentTemplate.Stamp2.Left = int.Parse(dTemplate["Stamp2Left"].ToString());
                currentTemplate.Stamp2.Top = int.Parse(dTemplate["Stamp2Top"].ToString());
                currentTemplate.Stamp2.Width = int.Parse(dTemplate["Stamp2Width"].ToString());
                currentTemplate.Stamp2.Height = int.Parse(dTemplate["Stamp2Height"].ToString());

                if (dTemplate["TopMargin"] != DBNull.Value)
                {
                    currentTemplate.TopMargin = int.Parse(dTemplate["TopMargin"].ToString());
                }
                else
                {
                    currentTemplate.TopMargin = 0;
                }
                if (dTemplate["LeftMargin"] != DBNull.Value)
                {
                    currentTemplate.LeftMargin = int.Parse(dTemplate["LeftMargin"].ToString());
                }
                else
                {
                    currentTemplate.LeftMargin = 0;
                }
                
            }
            catch (Exception ex)
            {
                // button1_Click_1 checks for the null set below right before printing and then
                // shows its own message after this one.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                templateData = null;
            }

        }

		/// <summary>
		/// Write-only; the caller must set it before printing, since every print path reads row 0
		/// of its first table.
		/// </summary>
		public DataSet CheckData
		{
			set{checkData = value;}
		}

        /// <summary>
        /// Returns null when the value is missing; callers that call ToString on the result rely on
        /// their catch for that case.
        /// </summary>
        Object GetRegValue(String key)
        {
            return Application.UserAppDataRegistry.GetValue(key);
        }

		private void button1_Click(object sender, System.EventArgs e)
		{
			Close();
		}

        private void button2_Click(object sender, System.EventArgs e)
        {
            Close();
        }

		/// <summary>
		/// Ticking the box enables the cheque group; GetReg's restore of PrintCheck also raises
		/// this.
		/// </summary>
		private void checkBoxPrintCheck_CheckedChanged(object sender, System.EventArgs e)
		{
            ultraGroupBoxPrintCheck.Enabled = checkBoxPrintCheck.Checked;
		}

		/// <summary>
		/// The voucher group starts disabled and is enabled only while this box is ticked.
		/// </summary>
		private void checkBoxPrintVoucher_CheckedChanged(object sender, System.EventArgs e)
		{
            ultraGroupBoxPrintVoucher.Enabled = checkBoxPrintVoucher.Checked;
		}

        /// <summary>
        /// Print button. SaveReg runs first, so the printer name and orientation read back from the
        /// registry below are the ones chosen on screen. The cheque prints before the voucher, and
        /// a missing template returns early without printing the voucher or closing the form.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            SaveReg();
            if (checkBoxPrintCheck.Checked)
            {
                String chequeNumber = checkData.Tables[0].Rows[0]["CheckNumber"].ToString();
                // Fetched by the selected ID on every click, so the template row is read fresh for
                // each print.
                templateData = DatabaseHelper.GetTemplateByID(comboTemplate.SelectedID);
                if (templateData == null || templateData.Tables.Count == 0 || templateData.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("There is not print template assigned to this chequebook. Please edit the chequebook and assign a print template to it or select a template from the list.",
                        "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Opens the template list so the user can pick one and press Print again.
                    comboTemplate.PerformAction(Infragistics.Win.UltraWinGrid.UltraComboAction.ToggleDropdown);
                    return;
                }
                FillTemplate();
                try
                {
                    // An empty saved name leaves printDocument1 on its current printer.
                    String printer = Application.UserAppDataRegistry.GetValue("PrinterName").ToString();
                    if (printer != "")
                    {
                        printDocument1.PrinterSettings.PrinterName = printer;
                    }
                }
                catch
                {
                }
                try
                {
                    bool landscape = bool.Parse(Application.UserAppDataRegistry.GetValue("Landscape").ToString());
                    printDocument1.DefaultPageSettings.Landscape = landscape;
                }
                catch
                {
                }
                try
                {
                    // These registry integers go to Margins, which PrintDocument measures in
                    // hundredths of an inch, while PrintCheck adds the same numbers as millimetre
                    // offsets.
                    int mleft = int.Parse(Application.UserAppDataRegistry.GetValue("MarginsLeft").ToString());
                    printDocument1.DefaultPageSettings.Margins.Left = mleft;
                }
                catch
                {
                }
                try
                {
                    int mtop = int.Parse(Application.UserAppDataRegistry.GetValue("MarginsTop").ToString());
                    printDocument1.DefaultPageSettings.Margins.Top = mtop;
                }
                catch
                {
                }
                // FillTemplate sets templateData to null when a column fails to parse; this stops
                // the print in that case.
                if (templateData == null)
                {
                    MessageBox.Show("There is no print template available for this cheque.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                PrintHelper.PrintDocument(printDocument1,"Cheque No:"+chequeNumber,false);
            }

            if (checkBoxPrintVoucher.Checked)
            {
                // The voucher needs its own confirmation even when its box is ticked. It always
                // prints portrait, on the chosen voucher printer, or on the document's current
                // printer when the list text is empty.
                if (MessageBox.Show("Print payment voucher?", "Print", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    printDocumentVoucher.DefaultPageSettings.Landscape = false;
                    if (comboBoxVoucherPrinter.Text != "")
                    {
                        printDocumentVoucher.PrinterSettings.PrinterName = comboBoxVoucherPrinter.Text;
                    }
                    PrintHelper.PrintDocument(printDocumentVoucher, "Voucher", false);
                }
            }
            Close();
        }

        /// <summary>
        /// Restores the dialog from the registry. Each setting sits in its own try, so a missing or
        /// unparsable value skips only that setting and keeps the designer default.
        /// </summary>
        void GetReg()
        {
            try
            {
                // Convert.ToString turns a missing value into an empty string, which falls back to
                // printDocument1's printer, the system default for a new PrintDocument.
                comboBoxPrinter.Text = Convert.ToString(Application.UserAppDataRegistry.GetValue("PrinterName"));
                if (comboBoxPrinter.Text == "")
                {
                    comboBoxPrinter.Text = printDocument1.PrinterSettings.PrinterName;
                }
            }
            catch
            {
            }
            try
            {
                comboBoxVoucherPrinter.Text = Convert.ToString(Application.UserAppDataRegistry.GetValue("PrinterNameVoucher"));
                if (comboBoxVoucherPrinter.Text == "")
                {
                    // The voucher list also falls back to printDocument1's printer name.
                    comboBoxVoucherPrinter.Text = printDocument1.PrinterSettings.PrinterName;
                }
            }
            catch
            {
            }
            try
            {
                // SaveReg stores booleans as text such as True, which bool.Parse reads back.
                bool landscape = bool.Parse(GetRegValue("Landscape").ToString());
                printDocument1.DefaultPageSettings.Landscape = landscape;
                if (landscape)
                {
                    radioButtonLandscape.Checked = true;
                }
                else
                {
                    radioButtonPortrait.Checked = true;
                }
            }
            catch
            {
            }
            try
            {
                // Setting Checked raises CheckedChanged, which enables or disables the matching
                // group box.
                bool printCheck = bool.Parse(GetRegValue("PrintCheck").ToString());
                checkBoxPrintCheck.Checked = printCheck;
            }
            catch
            {
            }
            try
            {
                bool printVoucher = bool.Parse(GetRegValue("PrintVoucher").ToString());
                checkBoxPrintVoucher.Checked = printVoucher;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the dialog's choices under the names GetReg, PrintCheckForm_Load and
        /// button1_Click_1 read. Margins, amount prefix and suffix, decimal sign and date format
        /// are read by this form but never written here.
        /// </summary>
        void SaveReg()
        {
            Application.UserAppDataRegistry.SetValue("PrinterName", comboBoxPrinter.Text);
            Application.UserAppDataRegistry.SetValue("Landscape", radioButtonLandscape.Checked);
            
            Application.UserAppDataRegistry.SetValue("PrinterNameVoucher", comboBoxVoucherPrinter.Text);
            
            Application.UserAppDataRegistry.SetValue("PrintCheck", checkBoxPrintCheck.Checked);
            Application.UserAppDataRegistry.SetValue("PrintVoucher", checkBoxPrintVoucher.Checked);
            Application.UserAppDataRegistry.SetValue("DefaultTemplate", comboTemplate.Text);
        }




        private void button2_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each voucher job is one page, drawn by PrintVoucher, which reads the company record at
        /// that moment.
        /// </summary>
        private void printDocumentVoucher_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintVoucher(e.Graphics);
        }

        /// <summary>
        /// Draws the payment voucher in the printer's default page units, without the millimetre
        /// scaling PrintCheck uses. Settings come from the company record with ID 1; if absent, top
        /// stays 0, the company name is printed and the header image is not. The layout moves top
        /// down box by box across a fixed 825-unit width with 40-unit side borders.
        /// </summary>
        private void PrintVoucher(Graphics g)
        {
            DataSet dataSet = DatabaseHelper.GetCompanyByID("1");
            int top = 0;
            bool bPrintCompanyName = true;
            bool bPrintHeader = false;
            int WIDTH = 825;

            DataRow dataRow = dataSet.Tables[0].Rows[0];
            if (dataRow["VoucherPrintTopMargin"] != DBNull.Value)
            {
                top = int.Parse(dataRow["VoucherPrintTopMargin"].ToString());
            }
            if (dataRow["VoucherPrintCompanyName"] != DBNull.Value)
            {
                bPrintCompanyName = bool.Parse(dataRow["VoucherPrintCompanyName"].ToString());
            }
            if (dataRow["VoucherPrintHeader"] != DBNull.Value)
            {
                bPrintHeader = bool.Parse(dataRow["VoucherPrintHeader"].ToString());
            }
            if (dataRow["VoucherPrintCompanyAddress"] != DBNull.Value)
            {
                bool.Parse(dataRow["VoucherPrintCompanyAddress"].ToString());
            }

            g.Clear(Color.White);
            Rectangle rect;
            Font font = new Font("Tahoma", 18);
            int left = 40;
            Brush brush = new SolidBrush(Color.Black);
            String text = "";
            StringFormat format = new StringFormat();
            Image image = null;

            // The header image is decoded from the stored bytes but used only when the company
            // name is off and the header flag is on.
            if (dataRow["HeaderImage"] != DBNull.Value)
            {
                MemoryStream mStream = new MemoryStream();
                Byte[] idata = (Byte[])dataRow["HeaderImage"];
                mStream.Write(idata, 0, idata.Length);
                image = Image.FromStream(mStream, true, true);
            }
            
            DataRow checkRow = checkData.Tables[0].Rows[0];

            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            // Company name and header image are exclusive, and the name wins when both are
            // enabled. top advances 70 after the name, or by the image height plus 20 after a
            // header.
            if (bPrintCompanyName)
            {
                text = dataRow["CompanyName"].ToString();
                rect = new Rectangle(left, top, WIDTH - left * 2, 100);
                g.DrawString(text, font, brush, rect, format);
                top = top + 70;
            }
            else if (bPrintHeader && image != null)
            {
                ImageAttributes ia = new ImageAttributes();
                rect = new Rectangle(left, top, WIDTH - left * 2, 100);
                g.DrawImageUnscaled(image,rect);
                top = top + image.Height + 20;
            }

            text = "Payment Voucher";
            rect = new Rectangle(left, top, WIDTH - left * 2, 40);
            Font font2 = new Font(font.FontFamily, 14, FontStyle.Regular);
            g.DrawString(text, font2, brush, rect, format);

            top += rect.Height;

            

            font2 = new Font(font.FontFamily, 12, FontStyle.Regular);
            // The voucher number is the company's prefix followed by the cheque row's
            // VoucherNumber, in a 160-wide box at the right (x 625 to 785).
            text = "No: "+dataRow["VoucherNumberPrefix"].ToString()+checkRow["VoucherNumber"].ToString();
            format.Alignment = StringAlignment.Near;
            rect = new Rectangle(WIDTH -200 , top, 200 - left, 35);
            g.DrawString(text, font2, brush, rect, format);
            g.DrawRectangle(new Pen(brush), rect);

            top += rect.Height;
            // The voucher carries today's date; the cheque's own date appears later, in the
            // payment method line.
            text = "Date: " + DateTime.Today.ToShortDateString();
            rect = new Rectangle(WIDTH - 200, top, 200 - left, 35);
            g.DrawString(text, font2, brush, rect, format);
            g.DrawRectangle(new Pen(brush), rect);

            // Pulling top back by half a box (35 / 2 = 17) centres the Amount box against the No
            // and Date boxes. With the company name printed, the title ends at 110, No spans
            // 110–145 and Date 145–180, so Amount spans 128–163.
            top -= rect.Height / 2;
            format.Alignment = StringAlignment.Center;
            font2 = new Font(font2, FontStyle.Bold);
            text = "Amount: " + decimal.Parse(checkRow["Amount"].ToString()).ToString("#,###.00");
            rect = new Rectangle(left, top, 200, 35);
            g.DrawString(text, font2, brush, rect, format);
            g.DrawRectangle(new Pen(brush), rect);

            // NameOnVoucher overrides the cheque payee; an empty or null value falls back to
            // CheckPayTo.
            String paidTo = checkRow["NameOnVoucher"].ToString();
            if (paidTo == "")
            {
                paidTo = checkRow["CheckPayTo"].ToString();
            }
            format.Alignment = StringAlignment.Near;
            font2 = new Font(font2, FontStyle.Regular);
            // Adding 35 + 17 undoes the half-box shift, so in the example above Paid to starts at
            // 180, where the Date box ends.
            top += rect.Height + rect.Height / 2;
            text = "Paid to: " + paidTo;
            rect = new Rectangle(left, top, WIDTH - left * 2, 30);
            g.DrawString(text, font2, brush, rect, format);
            g.DrawRectangle(new Pen(brush), rect);

            top += rect.Height;
            text = "Payment Method: Cheque , Chq.No:" + checkRow["CheckNumber"].ToString() + ", Chq. Date:" + DateTime.Parse(checkRow["CheckDate"].ToString()).ToShortDateString();
            rect = new Rectangle(left, top, WIDTH - left * 2, 30);
            g.DrawString(text, font2, brush, rect, format);
            g.DrawRectangle(new Pen(brush), rect);

            top += rect.Height;
            // The two taller boxes align text to the top, so the amount in words and the purpose
            // can wrap onto a second line.
            format.LineAlignment = StringAlignment.Near;
            text = "Amount of: " + UILib.GetAmountInWords(decimal.Parse(checkRow["Amount"].ToString()));
            rect = new Rectangle(left, top, WIDTH - left * 2, 45);
            g.DrawString(text, font2, brush, rect, format);
            g.DrawRectangle(new Pen(brush), rect);

            top += rect.Height;
            format.LineAlignment = StringAlignment.Near;
            text = "Being for: " + checkRow["Being"].ToString();
            rect = new Rectangle(left, top, WIDTH - left * 2, 45);
            g.DrawString(text, font2, brush, rect, format);
            g.DrawRectangle(new Pen(brush), rect);

            // A gap of one box height is left before the signature lines.
            top += rect.Height*2;
            format.LineAlignment = StringAlignment.Near;
            format.Alignment = StringAlignment.Center;
            text = "Received By";
            rect = new Rectangle(left, top, 200, 30);
            g.DrawString(text, font2, brush, rect, format);
            // The line runs along the box's top edge, so the caption sits just below it.
            g.DrawLine(new Pen(brush), rect.X, rect.Y, rect.X + rect.Width, rect.Y);

            format.LineAlignment = StringAlignment.Near;
            format.Alignment = StringAlignment.Center;
            text = "Authorized Signature";
            // The right-hand signature spans x 555 to 755, ending 70 units short of WIDTH.
            rect = new Rectangle(WIDTH - 270, top, 200, 30);
            g.DrawString(text, font2, brush, rect, format);
            g.DrawLine(new Pen(brush), rect.X, rect.Y, rect.X + rect.Width, rect.Y);
        }
    }
}
