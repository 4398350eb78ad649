namespace ChequebookManager
{
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinGrid;
	using System.Collections.Generic;
	partial class PrintTemplateDetailsForm
	{
		private System.ComponentModel.IContainer components;
		private PictureBox pictureBoxDesign;
		private System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label label1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonPrint;
        private ToolStripButton toolStripButtonFirst;
        private ToolStripButton toolStripButtonPrevious;
        private ToolStripButton toolStripButtonNext;
        private ToolStripButton toolStripButtonLast;
        private ToolStripSeparator toolStripSeparator1;
        private Panel panelButtons;
        private Button buttonClose;
        private Button buttonDelete;
        private Button buttonNew;
        private Button buttonSave;
        private Label label2;
        private FormManager formManager;
        private PictureBox pictureBoxACPayee;
        private PictureBox pictureBoxNonNego;
        private Button buttonPrint;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private ToolStripButton toolStripButton1;
        private SaveFileDialog saveFileDialog1;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel1;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel2;
        private PictureBox pictureBoxRulerH;
        private PictureBox pictureBoxRulerV;
        private PictureBox pictureBox4;
        private Button button1;
        private Label label3;
        private TextBox textBoxDraw;
        private CheckBox checkBoxGrid;
        private PictureBox pictureBoxRulerH2X;
        private PictureBox pictureBoxRulerV2X;
        private Button button2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton2;
        private Panel panelFieldSetup;
        private Label label4;
        private Label label14;
        private Label label16;
        private Label label17;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxTop;
        private Label label32;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxLeft;
        private ChequebookManager.Controls.FontSelectionControl fontSelectionControl;
        private Label label13;
        private Label label10;
        private Label label9;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxHeight;
        private Label label8;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxWidth;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator3;
        private Label label6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxTopMargin;
        private Label label7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor textBoxLeftMargin;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator4;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintTemplateDetailsForm));
            this.pictureBoxDesign = new System.Windows.Forms.PictureBox();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFirst = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBoxACPayee = new System.Windows.Forms.PictureBox();
            this.pictureBoxNonNego = new System.Windows.Forms.PictureBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ultraFormattedLinkLabel1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraFormattedLinkLabel2 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.pictureBoxRulerH = new System.Windows.Forms.PictureBox();
            this.pictureBoxRulerV = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxDraw = new System.Windows.Forms.TextBox();
            this.checkBoxGrid = new System.Windows.Forms.CheckBox();
            this.pictureBoxRulerH2X = new System.Windows.Forms.PictureBox();
            this.pictureBoxRulerV2X = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.panelFieldSetup = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxTop = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label32 = new System.Windows.Forms.Label();
            this.textBoxLeft = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.fontSelectionControl = new ChequebookManager.Controls.FontSelectionControl();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxHeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.formManager = new ChequebookManager.FormManager();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxTopMargin = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxLeftMargin = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDesign)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxACPayee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNonNego)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRulerH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRulerV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRulerH2X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRulerV2X)).BeginInit();
            this.panelFieldSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTopMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLeftMargin)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxDesign
            // 
            this.pictureBoxDesign.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxDesign.BackColor = System.Drawing.Color.White;
            this.pictureBoxDesign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxDesign.Location = new System.Drawing.Point(36, 155);
            this.pictureBoxDesign.MaximumSize = new System.Drawing.Size(1202, 627);
            this.pictureBoxDesign.MinimumSize = new System.Drawing.Size(386, 113);
            this.pictureBoxDesign.Name = "pictureBoxDesign";
            this.pictureBoxDesign.Size = new System.Drawing.Size(600, 285);
            this.pictureBoxDesign.TabIndex = 0;
            this.pictureBoxDesign.TabStop = false;
            this.pictureBoxDesign.DoubleClick += new System.EventHandler(this.pictureBoxDesign_DoubleClick);
            this.pictureBoxDesign.MouseLeave += new System.EventHandler(this.pictureBoxDesign_MouseLeave);
            this.pictureBoxDesign.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDesign_MouseMove);
            this.pictureBoxDesign.Click += new System.EventHandler(this.pictureBoxDesign_Click);
            this.pictureBoxDesign.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDesign_MouseDown);
            this.pictureBoxDesign.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxDesign_Paint);
            this.pictureBoxDesign.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDesign_MouseUp);
            // 
            // textBoxCode
            // 
            this.textBoxCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxCode.Location = new System.Drawing.Point(526, 535);
            this.textBoxCode.MaxLength = 15;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new System.Drawing.Size(42, 20);
            this.textBoxCode.TabIndex = 5;
            this.textBoxCode.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.label5.Location = new System.Drawing.Point(421, 537);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Template Code:";
            this.label5.Visible = false;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(121, 37);
            this.textBoxName.MaxLength = 64;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(319, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.label1.Location = new System.Drawing.Point(9, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Template Name:";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPrint,
            this.toolStripButtonFirst,
            this.toolStripButtonPrevious,
            this.toolStripButtonNext,
            this.toolStripButtonLast,
            this.toolStripSeparator1,
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.toolStripButton4,
            this.toolStripSeparator4,
            this.toolStripButton3,
            this.toolStripSeparator3,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(863, 25);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(33, 22);
            this.toolStripButtonPrint.Text = "&Print";
            this.toolStripButtonPrint.ToolTipText = "Print (Ctrl+P)";
            this.toolStripButtonPrint.Visible = false;
            // 
            // toolStripButtonFirst
            // 
            this.toolStripButtonFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFirst.Image = global::ChequebookManager.Properties.Resources.first;
            this.toolStripButtonFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFirst.Name = "toolStripButtonFirst";
            this.toolStripButtonFirst.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFirst.Text = "First";
            this.toolStripButtonFirst.Click += new System.EventHandler(this.toolStripButtonFirst_Click);
            // 
            // toolStripButtonPrevious
            // 
            this.toolStripButtonPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrevious.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrevious.Image")));
            this.toolStripButtonPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrevious.Name = "toolStripButtonPrevious";
            this.toolStripButtonPrevious.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPrevious.Text = "Previous";
            this.toolStripButtonPrevious.Click += new System.EventHandler(this.toolStripButtonPrevious_Click);
            // 
            // toolStripButtonNext
            // 
            this.toolStripButtonNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNext.Image = global::ChequebookManager.Properties.Resources.next;
            this.toolStripButtonNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNext.Name = "toolStripButtonNext";
            this.toolStripButtonNext.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNext.Text = "Next";
            this.toolStripButtonNext.Click += new System.EventHandler(this.toolStripButtonNext_Click);
            // 
            // toolStripButtonLast
            // 
            this.toolStripButtonLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLast.Image = global::ChequebookManager.Properties.Resources.last;
            this.toolStripButtonLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLast.Name = "toolStripButtonLast";
            this.toolStripButtonLast.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLast.Text = "Last";
            this.toolStripButtonLast.Click += new System.EventHandler(this.toolStripButtonLast_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(43, 22);
            this.toolStripButton1.Text = "Export";
            this.toolStripButton1.ToolTipText = "Export to file";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(56, 22);
            this.toolStripButton3.Text = "Go to List";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Checked = true;
            this.toolStripButton2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(93, 22);
            this.toolStripButton2.Text = "Show Design Box";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtons.Controls.Add(this.buttonPrint);
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Controls.Add(this.buttonDelete);
            this.panelButtons.Controls.Add(this.buttonNew);
            this.panelButtons.Controls.Add(this.buttonSave);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 522);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(863, 40);
            this.panelButtons.TabIndex = 10;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(378, 7);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(159, 26);
            this.buttonPrint.TabIndex = 3;
            this.buttonPrint.Text = "Print Alignment Sheet";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(753, 5);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(96, 26);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(216, 7);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(96, 26);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "De&lete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(114, 7);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(96, 26);
            this.buttonNew.TabIndex = 1;
            this.buttonNew.Text = "&New";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(12, 7);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(96, 26);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = "&Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(273, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Print Preview (borders wont be printed in the actual print)";
            // 
            // pictureBoxACPayee
            // 
            this.pictureBoxACPayee.Image = global::ChequebookManager.Properties.Resources.acpayeeonly;
            this.pictureBoxACPayee.Location = new System.Drawing.Point(486, 54);
            this.pictureBoxACPayee.Name = "pictureBoxACPayee";
            this.pictureBoxACPayee.Size = new System.Drawing.Size(96, 47);
            this.pictureBoxACPayee.TabIndex = 24;
            this.pictureBoxACPayee.TabStop = false;
            this.pictureBoxACPayee.Visible = false;
            // 
            // pictureBoxNonNego
            // 
            this.pictureBoxNonNego.Image = global::ChequebookManager.Properties.Resources.NONNEGOT;
            this.pictureBoxNonNego.Location = new System.Drawing.Point(486, 83);
            this.pictureBoxNonNego.Name = "pictureBoxNonNego";
            this.pictureBoxNonNego.Size = new System.Drawing.Size(64, 30);
            this.pictureBoxNonNego.TabIndex = 25;
            this.pictureBoxNonNego.TabStop = false;
            this.pictureBoxNonNego.Visible = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "cct";
            this.saveFileDialog1.Filter = "Cheque Templates (*.cct)|*.cct";
            // 
            // ultraFormattedLinkLabel1
            // 
            this.ultraFormattedLinkLabel1.Location = new System.Drawing.Point(446, 39);
            this.ultraFormattedLinkLabel1.Name = "ultraFormattedLinkLabel1";
            this.ultraFormattedLinkLabel1.Padding = new System.Drawing.Size(0, 0);
            this.ultraFormattedLinkLabel1.Size = new System.Drawing.Size(155, 18);
            this.ultraFormattedLinkLabel1.TabIndex = 26;
            this.ultraFormattedLinkLabel1.TabStop = true;
            this.ultraFormattedLinkLabel1.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.FormattedText;
            this.ultraFormattedLinkLabel1.Value = "Setup printer margins";
            this.ultraFormattedLinkLabel1.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkLabel1_LinkClicked);
            // 
            // ultraFormattedLinkLabel2
            // 
            this.ultraFormattedLinkLabel2.Location = new System.Drawing.Point(446, 59);
            this.ultraFormattedLinkLabel2.Name = "ultraFormattedLinkLabel2";
            this.ultraFormattedLinkLabel2.Padding = new System.Drawing.Size(0, 0);
            this.ultraFormattedLinkLabel2.Size = new System.Drawing.Size(155, 18);
            this.ultraFormattedLinkLabel2.TabIndex = 27;
            this.ultraFormattedLinkLabel2.TabStop = true;
            this.ultraFormattedLinkLabel2.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.FormattedText;
            this.ultraFormattedLinkLabel2.Value = "Download cheque templates";
            this.ultraFormattedLinkLabel2.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkLabel2_LinkClicked);
            // 
            // pictureBoxRulerH
            // 
            this.pictureBoxRulerH.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxRulerH.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRulerH.Image")));
            this.pictureBoxRulerH.Location = new System.Drawing.Point(36, 140);
            this.pictureBoxRulerH.MaximumSize = new System.Drawing.Size(1202, 627);
            this.pictureBoxRulerH.Name = "pictureBoxRulerH";
            this.pictureBoxRulerH.Size = new System.Drawing.Size(600, 15);
            this.pictureBoxRulerH.TabIndex = 29;
            this.pictureBoxRulerH.TabStop = false;
            // 
            // pictureBoxRulerV
            // 
            this.pictureBoxRulerV.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxRulerV.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRulerV.Image")));
            this.pictureBoxRulerV.Location = new System.Drawing.Point(21, 155);
            this.pictureBoxRulerV.Name = "pictureBoxRulerV";
            this.pictureBoxRulerV.Size = new System.Drawing.Size(16, 285);
            this.pictureBoxRulerV.TabIndex = 30;
            this.pictureBoxRulerV.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(21, 140);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 15);
            this.pictureBox4.TabIndex = 31;
            this.pictureBox4.TabStop = false;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(22, 446);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(189, 41);
            this.button1.TabIndex = 7;
            this.button1.Text = "Template Design Wizard...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(312, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "All sizes are in Millimeter";
            // 
            // textBoxDraw
            // 
            this.textBoxDraw.Location = new System.Drawing.Point(36, 155);
            this.textBoxDraw.Name = "textBoxDraw";
            this.textBoxDraw.Size = new System.Drawing.Size(109, 20);
            this.textBoxDraw.TabIndex = 34;
            this.textBoxDraw.TabStop = false;
            this.textBoxDraw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxDraw_KeyDown);
            // 
            // checkBoxGrid
            // 
            this.checkBoxGrid.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxGrid.AutoSize = true;
            this.checkBoxGrid.Location = new System.Drawing.Point(341, 446);
            this.checkBoxGrid.Name = "checkBoxGrid";
            this.checkBoxGrid.Size = new System.Drawing.Size(75, 17);
            this.checkBoxGrid.TabIndex = 9;
            this.checkBoxGrid.Text = "Show Grid";
            this.checkBoxGrid.UseVisualStyleBackColor = true;
            this.checkBoxGrid.CheckedChanged += new System.EventHandler(this.checkBoxGrid_CheckedChanged);
            // 
            // pictureBoxRulerH2X
            // 
            this.pictureBoxRulerH2X.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxRulerH2X.Image = global::ChequebookManager.Properties.Resources.ruler2xH;
            this.pictureBoxRulerH2X.Location = new System.Drawing.Point(36, 138);
            this.pictureBoxRulerH2X.MaximumSize = new System.Drawing.Size(1202, 627);
            this.pictureBoxRulerH2X.Name = "pictureBoxRulerH2X";
            this.pictureBoxRulerH2X.Size = new System.Drawing.Size(600, 18);
            this.pictureBoxRulerH2X.TabIndex = 36;
            this.pictureBoxRulerH2X.TabStop = false;
            // 
            // pictureBoxRulerV2X
            // 
            this.pictureBoxRulerV2X.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxRulerV2X.Image = global::ChequebookManager.Properties.Resources.ruler2xV;
            this.pictureBoxRulerV2X.Location = new System.Drawing.Point(21, 155);
            this.pictureBoxRulerV2X.Name = "pictureBoxRulerV2X";
            this.pictureBoxRulerV2X.Size = new System.Drawing.Size(16, 285);
            this.pictureBoxRulerV2X.TabIndex = 37;
            this.pictureBoxRulerV2X.TabStop = false;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(217, 446);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(118, 41);
            this.button2.TabIndex = 8;
            this.button2.Text = "Zoom In 200%";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panelFieldSetup
            // 
            this.panelFieldSetup.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFieldSetup.BackColor = System.Drawing.Color.White;
            this.panelFieldSetup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFieldSetup.Controls.Add(this.label4);
            this.panelFieldSetup.Controls.Add(this.label14);
            this.panelFieldSetup.Controls.Add(this.label16);
            this.panelFieldSetup.Controls.Add(this.label17);
            this.panelFieldSetup.Controls.Add(this.textBoxTop);
            this.panelFieldSetup.Controls.Add(this.label32);
            this.panelFieldSetup.Controls.Add(this.textBoxLeft);
            this.panelFieldSetup.Controls.Add(this.fontSelectionControl);
            this.panelFieldSetup.Controls.Add(this.label13);
            this.panelFieldSetup.Controls.Add(this.label10);
            this.panelFieldSetup.Controls.Add(this.label9);
            this.panelFieldSetup.Controls.Add(this.textBoxHeight);
            this.panelFieldSetup.Controls.Add(this.label8);
            this.panelFieldSetup.Controls.Add(this.textBoxWidth);
            this.panelFieldSetup.Location = new System.Drawing.Point(652, 26);
            this.panelFieldSetup.Name = "panelFieldSetup";
            this.panelFieldSetup.Size = new System.Drawing.Size(211, 497);
            this.panelFieldSetup.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.label4.Location = new System.Drawing.Point(13, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 97;
            this.label4.Text = "Field Setup";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.label14.Location = new System.Drawing.Point(156, 68);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(23, 13);
            this.label14.TabIndex = 96;
            this.label14.Text = "mm";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.label16.Location = new System.Drawing.Point(155, 41);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(23, 13);
            this.label16.TabIndex = 95;
            this.label16.Text = "mm";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.label17.Location = new System.Drawing.Point(12, 66);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 13);
            this.label17.TabIndex = 94;
            this.label17.Text = "Top:";
            // 
            // textBoxTop
            // 
            this.textBoxTop.Location = new System.Drawing.Point(59, 62);
            this.textBoxTop.MaxValue = 1000;
            this.textBoxTop.Name = "textBoxTop";
            this.textBoxTop.PromptChar = ' ';
            this.textBoxTop.Size = new System.Drawing.Size(94, 21);
            this.textBoxTop.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxTop.TabIndex = 1;
            this.textBoxTop.ValueChanged += new System.EventHandler(this.textBoxTop_ValueChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.label32.Location = new System.Drawing.Point(12, 39);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(28, 13);
            this.label32.TabIndex = 93;
            this.label32.Text = "Left:";
            // 
            // textBoxLeft
            // 
            this.textBoxLeft.Location = new System.Drawing.Point(59, 35);
            this.textBoxLeft.MaxValue = 1000;
            this.textBoxLeft.MinValue = 0;
            this.textBoxLeft.Name = "textBoxLeft";
            this.textBoxLeft.PromptChar = ' ';
            this.textBoxLeft.Size = new System.Drawing.Size(94, 21);
            this.textBoxLeft.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxLeft.TabIndex = 0;
            this.textBoxLeft.ValueChanged += new System.EventHandler(this.textBoxLeft_ValueChanged);
            // 
            // fontSelectionControl
            // 
            this.fontSelectionControl.BackColor = System.Drawing.Color.Transparent;
            this.fontSelectionControl.Location = new System.Drawing.Point(1, 141);
            this.fontSelectionControl.Name = "fontSelectionControl";
            this.fontSelectionControl.SampleText = "Sample Text";
            this.fontSelectionControl.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.fontSelectionControl.Size = new System.Drawing.Size(135, 53);
            this.fontSelectionControl.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.label13.Location = new System.Drawing.Point(156, 121);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(23, 13);
            this.label13.TabIndex = 92;
            this.label13.Text = "mm";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.label10.Location = new System.Drawing.Point(155, 94);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 13);
            this.label10.TabIndex = 91;
            this.label10.Text = "mm";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.label9.Location = new System.Drawing.Point(12, 119);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 13);
            this.label9.TabIndex = 90;
            this.label9.Text = "Height:";
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Location = new System.Drawing.Point(59, 115);
            this.textBoxHeight.MaxValue = 1000;
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.PromptChar = ' ';
            this.textBoxHeight.Size = new System.Drawing.Size(94, 21);
            this.textBoxHeight.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxHeight.TabIndex = 3;
            this.textBoxHeight.ValueChanged += new System.EventHandler(this.textBoxHeight_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.label8.Location = new System.Drawing.Point(12, 92);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 89;
            this.label8.Text = "Width:";
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Location = new System.Drawing.Point(59, 88);
            this.textBoxWidth.MaxValue = 1000;
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.PromptChar = ' ';
            this.textBoxWidth.Size = new System.Drawing.Size(94, 21);
            this.textBoxWidth.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxWidth.TabIndex = 2;
            this.textBoxWidth.ValueChanged += new System.EventHandler(this.textBoxWidth_ValueChanged);
            // 
            // formManager
            // 
            this.formManager.BackColor = System.Drawing.Color.RosyBrown;
            this.formManager.Location = new System.Drawing.Point(517, 28);
            this.formManager.MaximumSize = new System.Drawing.Size(20, 20);
            this.formManager.MinimumSize = new System.Drawing.Size(20, 20);
            this.formManager.Name = "formManager";
            this.formManager.Size = new System.Drawing.Size(20, 20);
            this.formManager.TabIndex = 23;
            this.formManager.Text = "formManager1";
            this.formManager.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.label6.Location = new System.Drawing.Point(209, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Cheque Top Margin:";
            // 
            // textBoxTopMargin
            // 
            this.textBoxTopMargin.Location = new System.Drawing.Point(317, 62);
            this.textBoxTopMargin.MaxValue = 1000;
            this.textBoxTopMargin.Name = "textBoxTopMargin";
            this.textBoxTopMargin.PromptChar = ' ';
            this.textBoxTopMargin.Size = new System.Drawing.Size(82, 21);
            this.textBoxTopMargin.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxTopMargin.TabIndex = 5;
            this.textBoxTopMargin.ValueChanged += new System.EventHandler(this.textBoxTopMargin_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) 0));
            this.label7.Location = new System.Drawing.Point(9, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Cheque Left Margin:";
            // 
            // textBoxLeftMargin
            // 
            this.textBoxLeftMargin.Location = new System.Drawing.Point(121, 62);
            this.textBoxLeftMargin.MaxValue = 1000;
            this.textBoxLeftMargin.MinValue = 0;
            this.textBoxLeftMargin.Name = "textBoxLeftMargin";
            this.textBoxLeftMargin.PromptChar = ' ';
            this.textBoxLeftMargin.Size = new System.Drawing.Size(82, 21);
            this.textBoxLeftMargin.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.textBoxLeftMargin.TabIndex = 3;
            this.textBoxLeftMargin.ValueChanged += new System.EventHandler(this.textBoxLeftMargin_ValueChanged);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(83, 22);
            this.toolStripButton4.Text = "Copy Template";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // PrintTemplateDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(863, 562);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxTopMargin);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxLeftMargin);
            this.Controls.Add(this.panelFieldSetup);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.checkBoxGrid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.ultraFormattedLinkLabel2);
            this.Controls.Add(this.ultraFormattedLinkLabel1);
            this.Controls.Add(this.pictureBoxNonNego);
            this.Controls.Add(this.pictureBoxACPayee);
            this.Controls.Add(this.formManager);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBoxDesign);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.textBoxDraw);
            this.Controls.Add(this.pictureBoxRulerH);
            this.Controls.Add(this.pictureBoxRulerH2X);
            this.Controls.Add(this.pictureBoxRulerV);
            this.Controls.Add(this.pictureBoxRulerV2X);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "PrintTemplateDetailsForm";
            this.Text = "Print Template Designer";
            this.Load += new System.EventHandler(this.PrintTemplateDetailsForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintTemplateDetailsForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDesign)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxACPayee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNonNego)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRulerH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRulerV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRulerH2X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRulerV2X)).EndInit();
            this.panelFieldSetup.ResumeLayout(false);
            this.panelFieldSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTopMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLeftMargin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
