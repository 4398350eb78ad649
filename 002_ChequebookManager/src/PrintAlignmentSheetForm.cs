/*
 * Lets the user pick a printer and how the cheque sits in it (portrait or landscape), and keeps
 * both choices in the per-user application registry key. On load, the installed printers fill the
 * drop-down list, and then GetReg restores the saved choices. Print saves the current choices
 * through SaveReg and closes with DialogResult.OK; the caller then reads PrinterName and
 * Landscape. Two drawing helpers are also here: FillTemplate builds currentTemplate from the first
 * row of templateData, and SplitAmountInWords splits an amount in words over two rectangles,
 * padding each with asterisks.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using ChequebookManager.Properties;

#endregion

namespace ChequebookManager
{
	public class PrintAlignmentSheetForm : Form
	{
		private System.ComponentModel.IContainer components;
		private ComboBox comboBoxPrinter;
		private Label label2;
		private Button button1;
		private Button button2;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private RadioButton radioButtonLandscape;
		private RadioButton radioButtonPortrait;
		private System.Drawing.Printing.PrintDocument printDocumentVoucher;
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private Label label1;
		private System.Data.DataSet checkData;
		/// <summary>
		/// Read by FillTemplate; only its first table's first row is used.
		/// </summary>
		private System.Data.DataSet templateData;
		/// <summary>
		/// Set by FillTemplate, which assigns a new instance before parsing, so a failed parse
		/// leaves it partly filled.
		/// </summary>
		private TemplateComponent currentTemplate;


		/// <summary>
		/// Disposes the designer container only when called from Dispose(), not from the finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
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
			this.comboBoxPrinter = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.radioButtonLandscape = new System.Windows.Forms.RadioButton();
			this.radioButtonPortrait = new System.Windows.Forms.RadioButton();
			this.printDocumentVoucher = new System.Drawing.Printing.PrintDocument();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBoxPrinter
			// 
			this.comboBoxPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPrinter.FormattingEnabled = true;
			this.comboBoxPrinter.Location = new System.Drawing.Point(72, 12);
			this.comboBoxPrinter.Name = "comboBoxPrinter";
			this.comboBoxPrinter.Size = new System.Drawing.Size(272, 21);
			this.comboBoxPrinter.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Printer:";
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Location = new System.Drawing.Point(152, 142);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(94, 25);
			this.button1.TabIndex = 4;
			this.button1.Text = "Print";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click_1);
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button2.Location = new System.Drawing.Point(252, 142);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(94, 25);
			this.button2.TabIndex = 5;
			this.button2.Text = "Cancel";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click_1);
			// 
			// radioButtonLandscape
			// 
			this.radioButtonLandscape.AutoSize = true;
			this.radioButtonLandscape.Location = new System.Drawing.Point(180, 69);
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
			this.radioButtonPortrait.Location = new System.Drawing.Point(13, 69);
			this.radioButtonPortrait.Name = "radioButtonPortrait";
			this.radioButtonPortrait.Size = new System.Drawing.Size(58, 17);
			this.radioButtonPortrait.TabIndex = 2;
			this.radioButtonPortrait.TabStop = true;
			this.radioButtonPortrait.Text = "Portrait";
			this.radioButtonPortrait.UseVisualStyleBackColor = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Image = global::ChequebookManager.Properties.Resources.chqV;
			this.pictureBox1.Location = new System.Drawing.Point(264, 66);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 56);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox2.Image = global::ChequebookManager.Properties.Resources.chqH;
			this.pictureBox2.Location = new System.Drawing.Point(77, 69);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(67, 30);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 6;
			this.pictureBox2.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 44);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(220, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "How do you keep your cheque in the printer?";
			// 
			// PrintAlignmentSheetForm
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(358, 179);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.radioButtonLandscape);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.radioButtonPortrait);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBoxPrinter);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrintAlignmentSheetForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print Alignment Sheet";
			this.Load += new System.EventHandler(this.PrintAlignmentSheetForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public PrintAlignmentSheetForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Printers are listed before GetReg runs, so a saved printer name can match an item in the
		/// drop-down list.
		/// </summary>
		private void PrintAlignmentSheetForm_Load(object sender, System.EventArgs e)
		{
			foreach (string s in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
			{
				this.comboBoxPrinter.Items.Add(s);
			}
			GetReg();
		}
		/// <summary>
		/// Reflects the radio buttons; portrait is checked by default in the designer.
		/// </summary>
		public bool Landscape
		{
			get
			{
				return radioButtonLandscape.Checked;
			}
		}

		/// <summary>
		/// The combo box text, which GetReg sets from the registry or the default printer.
		/// </summary>
		public string PrinterName
		{
			get
			{
				return this.comboBoxPrinter.Text;
			}
		}

		/// <summary>
		/// Fills line[0] word by word while the measured width of line[0] plus the next word stays
		/// under rect1.Width. The first word is always taken because width1 starts at 0. Whatever
		/// text is left goes to line[1]. Each line is then padded with "*" until one more star
		/// would reach its rectangle's width.
		/// </summary>
		private string[]  SplitAmountInWords(string text, RectangleF rect1, RectangleF rect2, System.Drawing.Graphics g, Font font)
		{
			float width1 = 0; //witdh pixels of the current first line
			string[] line = new string[2];
			string word = "";
			int spaceIndex, nextSpaceIndex;
			
			//get the first line from the word
			while (width1 < rect1.Width)
			{
				spaceIndex = text.IndexOf(' ', 0);
				nextSpaceIndex = text.IndexOf(' ', spaceIndex + 1);

				if (spaceIndex == -1) //last word
				{
					line[0] += text;
					text = "";
					break;
				}
				else //add next word to the first line
					line[0] += text.Substring(0, spaceIndex + 1);

				if (nextSpaceIndex > 0) //get the next word
				{
					// The length nextSpaceIndex - spaceIndex keeps the trailing space. For "One
					// Hundred Only" with spaceIndex 3 and nextSpaceIndex 11, word is "Hundred ".
					word = text.Substring(spaceIndex + 1, nextSpaceIndex - spaceIndex);
				}
				else //last word
				{
					word = text;
				}

				text = text.Substring(spaceIndex + 1, text.Length - spaceIndex - 1); //remaining text

				// This width includes the next word, so the loop test decides whether that word
				// joins line[0] on the next pass.
				width1 = g.MeasureString(line[0] + word, font).Width;

				if (text == "") //nothing left on text so break out of the loop
					break;
			}

			// When every word fitted on the first line, the first line is filled with stars, and
			// line[1] starts empty and is then filled entirely with stars.
			if (text == "") //pad the first line with asterisks if nothing left on text
			{
				while (width1 < rect1.Width)
				{
					line[0] += "*";

					width1 = g.MeasureString(line[0] + "*", font).Width;
				}
			}

			line[1] = text; //second line becomes the rest of the text

			//pad the rest of the space with asterisks

			width1 = g.MeasureString(line[1] + "*", font).Width;

			while (width1 < rect2.Width)
			{
				line[1] += "*";
				width1 = g.MeasureString(line[1] + "*", font).Width;
			}

			return line;
		}

		/// <summary>
		/// Does nothing if there is no template row. Any missing column, DBNull or unparsable value
		/// throws, and the error goes to a message box instead of propagating. int.Parse and
		/// float.Parse use the current culture.
		/// </summary>
		private void FillTemplate()
		{
			try 
			{
				string fontName = "Tahoma";
				float fontSize = 10;
				bool fontBold = false;
				bool fontItalic = false;
				
				if (templateData == null || templateData.Tables.Count == 0 || templateData.Tables[0].Rows.Count == 0)
				{ 
					return;
				}

				System.Data.DataRow dataRow = templateData.Tables[0].Rows[0];
				currentTemplate = new TemplateComponent();;

				// Each text field reads Left, Top, Width and Height, then a font name, size and
				// bold and italic flags, from columns named after the field.
				currentTemplate.Date.Left = int.Parse(dataRow["DateLeft"].ToString());
				currentTemplate.Date.Top = int.Parse(dataRow["DateTop"].ToString());
				currentTemplate.Date.Width = int.Parse(dataRow["DateWidth"].ToString());
				currentTemplate.Date.Height = int.Parse(dataRow["DateHeight"].ToString());
				fontName = dataRow["DateFontName"].ToString();
				fontSize = float.Parse(dataRow["DateFontSize"].ToString());
				fontBold = bool.Parse(dataRow["DateFontBold"].ToString());
				fontItalic = bool.Parse(dataRow["DateFontItalic"].ToString());

				// Bold and italic combine as flags: bold true and italic true gives Bold | Italic,
				// and both false stays Regular.
				System.Drawing.FontStyle	fontStyle = FontStyle.Regular;
				if (fontBold == true)
					fontStyle = FontStyle.Bold;
				if (fontItalic == true)
					fontStyle =  fontStyle | FontStyle.Italic;

				currentTemplate.Date.Font = new Font(fontName,	fontSize, 	fontStyle);

				currentTemplate.Amount.Left = int.Parse(dataRow["AmountLeft"].ToString());
				currentTemplate.Amount.Top = int.Parse(dataRow["AmountTop"].ToString());
				currentTemplate.Amount.Width = int.Parse(dataRow["AmountWidth"].ToString());
				currentTemplate.Amount.Height = int.Parse(dataRow["AmountHeight"].ToString());
				fontName = dataRow["AmountFontName"].ToString();
				fontSize = float.Parse(dataRow["AmountFontSize"].ToString());
				fontBold = bool.Parse(dataRow["AmountFontBold"].ToString());
				fontItalic = bool.Parse(dataRow["AmountFontItalic"].ToString());

				fontStyle = FontStyle.Regular;
				if (fontBold == true)
					fontStyle = FontStyle.Bold;
				if (fontItalic == true)
					fontStyle =  fontStyle | FontStyle.Italic;

				currentTemplate.Amount.Font = new Font(fontName,	fontSize, 	fontStyle);

				currentTemplate.Payee.Left = int.Parse(dataRow["PayeeLeft"].ToString());
				currentTemplate.Payee.Top = int.Parse(dataRow["PayeeTop"].ToString());
				currentTemplate.Payee.Width = int.Parse(dataRow["PayeeWidth"].ToString());
				currentTemplate.Payee.Height = int.Parse(dataRow["PayeeHeight"].ToString());
				fontName = dataRow["PayeeFontName"].ToString();
				fontSize = float.Parse(dataRow["PayeeFontSize"].ToString());
				fontBold = bool.Parse(dataRow["PayeeFontBold"].ToString());
				fontItalic = bool.Parse(dataRow["PayeeFontItalic"].ToString());

				fontStyle = FontStyle.Regular;
				if (fontBold == true)
					fontStyle = FontStyle.Bold;
				if (fontItalic == true)
					fontStyle =  fontStyle | FontStyle.Italic;

				currentTemplate.Payee.Font = new Font(fontName,	fontSize, 	fontStyle);

				currentTemplate.AmountInWordsLine1.Left = int.Parse(dataRow["AWord1Left"].ToString());
				currentTemplate.AmountInWordsLine1.Top = int.Parse(dataRow["AWord1Top"].ToString());
				currentTemplate.AmountInWordsLine1.Width = int.Parse(dataRow["AWord1Width"].ToString());
				currentTemplate.AmountInWordsLine1.Height = int.Parse(dataRow["AWord1Height"].ToString());
				fontName = dataRow["AWord1FontName"].ToString();
				fontSize = float.Parse(dataRow["AWord1FontSize"].ToString());
				fontBold = bool.Parse(dataRow["AWord1FontBold"].ToString());
				fontItalic = bool.Parse(dataRow["AWord1FontItalic"].ToString());

				fontStyle = FontStyle.Regular;
				if (fontBold == true)
					fontStyle = FontStyle.Bold;
				if (fontItalic == true)
					fontStyle =  fontStyle | FontStyle.Italic;

				currentTemplate.AmountInWordsLine1.Font = new Font(fontName,	fontSize, 	fontStyle);

				currentTemplate.AmountInWordsLine2.Left = int.Parse(dataRow["AWord2Left"].ToString());
				currentTemplate.AmountInWordsLine2.Top = int.Parse(dataRow["AWord2Top"].ToString());
				currentTemplate.AmountInWordsLine2.Width = int.Parse(dataRow["AWord2Width"].ToString());
				currentTemplate.AmountInWordsLine2.Height = int.Parse(dataRow["AWord2Height"].ToString());
				fontName = dataRow["AWord2FontName"].ToString();
				fontSize = float.Parse(dataRow["AWord2FontSize"].ToString());
				fontBold = bool.Parse(dataRow["AWord2FontBold"].ToString());
				fontItalic = bool.Parse(dataRow["AWord2FontItalic"].ToString());

				fontStyle = FontStyle.Regular;
				if (fontBold == true)
					fontStyle = FontStyle.Bold;
				if (fontItalic == true)
					fontStyle =  fontStyle | FontStyle.Italic;

				currentTemplate.AmountInWordsLine2.Font = new Font(fontName,	fontSize, 	fontStyle);

				// The two stamp areas store only position and size, with no font.
				currentTemplate.Stamp.Left = int.Parse(dataRow["StampLeft"].ToString());
				currentTemplate.Stamp.Top = int.Parse(dataRow["StampTop"].ToString());
				currentTemplate.Stamp.Width = int.Parse(dataRow["StampWidth"].ToString());
				currentTemplate.Stamp.Height = int.Parse(dataRow["StampHeight"].ToString());

				currentTemplate.Stamp2.Left = int.Parse(dataRow["Stamp2Left"].ToString());
				currentTemplate.Stamp2.Top = int.Parse(dataRow["Stamp2Top"].ToString());
				currentTemplate.Stamp2.Width = int.Parse(dataRow["Stamp2Width"].ToString());
				currentTemplate.Stamp2.Height = int.Parse(dataRow["Stamp2Height"].ToString());

				// The margins are the only columns where DBNull is allowed; a null margin becomes
				// 0 instead of failing in int.Parse.
				if (dataRow["TopMargin"] != System.DBNull.Value)
				{
					currentTemplate.TopMargin = int.Parse(dataRow["TopMargin"].ToString());
				}
				else
				{
					currentTemplate.TopMargin = 0;
				}
				if (dataRow["LeftMargin"] != System.DBNull.Value)
				{
					currentTemplate.LeftMargin = int.Parse(dataRow["LeftMargin"].ToString());
				}
				else
				{
					currentTemplate.LeftMargin = 0;
				}


			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}



		
		/// <summary>
		/// Write-only property; it stores the dataset in checkData.
		/// </summary>
		public System.Data.DataSet CheckData
		{
			set
			{
				checkData = value;
			}
		}
		/// <summary>
		/// Returns null when the key is absent from the per-user application registry key.
		/// </summary>
		private object GetRegValue(string key)
		{
			return Application.UserAppDataRegistry.GetValue(key);
		}
		private void button1_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Wired to the Print button, which is also the AcceptButton, so Enter saves the choices
		/// before closing with OK.
		/// </summary>
		private void button1_Click_1(object sender, System.EventArgs e)
		{
			SaveReg();
			this.DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Each part has its own try block, so a failure reading the printer does not stop the
		/// orientation being restored.
		/// </summary>
		private void GetReg()
		{
			try
			{
				// A missing or empty name gives the default printer.
				comboBoxPrinter.Text = Convert.ToString(Application.UserAppDataRegistry.GetValue("PrinterName"));
				if (comboBoxPrinter.Text == "")
				{
					comboBoxPrinter.Text = printDocument1.PrinterSettings.PrinterName;
				}
			}
			catch{}

			try
			{
				// A missing key makes ToString throw on null. The catch then leaves the designer
				// default, portrait, in place.
				bool landscape = bool.Parse(GetRegValue("Landscape").ToString());

				// Only printDocument1 receives the restored orientation here.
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
				catch{}
		}

		private void SaveReg()
		{
			// The boolean is written as a value that bool.Parse in GetReg reads back.
			Application.UserAppDataRegistry.SetValue("PrinterName", this.comboBoxPrinter.Text);
			Application.UserAppDataRegistry.SetValue("Landscape", this.radioButtonLandscape.Checked);
		}


		/// <summary>
		/// Wired to the Cancel button; nothing is saved, so the next load restores the previous
		/// choices.
		/// </summary>
		private void button2_Click_1(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
