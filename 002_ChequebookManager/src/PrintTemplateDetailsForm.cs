/*
 * Edits cheque print templates. A template has seven fields: date, amount, payee, two
 * amount-in-words lines and two stamp images, each with a millimetre rectangle, and all but the
 * stamps with a font. A record moves between DatabaseHelper and a one-row DataSet: FillData copies
 * that row into a TemplateComponent, and GetData copies the component back just before SaveData
 * stores it. PreviewSample paints both the design box and the printed alignment sheet. The mouse
 * and key handlers share drawStatus, designObject, tempDrawRect and deltaRect to move and resize
 * the selected field in pixels, and SelectObject and SelectSetupField keep the selection outline
 * and the field-setup panel pointing at it. Every load, New, Delete and close goes through
 * CanClose or SaveData, which read the combined dirty state in IsDirty.
 */
namespace ChequebookManager
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinGrid;
	using ChequebookManager.Properties;
	public partial class PrintTemplateDetailsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Table name passed to the duplicate-name check and to the first, last, next and previous
		/// lookups.
		/// </summary>
		const string TABLENAME_CONST = "PrintTemplate";
		/// <summary>
		/// Both this constant and NAMEFIELD_CONST name the TemplateName column, so templates are
		/// keyed, navigated and checked for duplicates by their name.
		/// </summary>
		const string IDFIELD_CONST = "TemplateName";
		const string NAMEFIELD_CONST = "TemplateName";
        /// <summary>
        /// The suffix, prefix and decimal sign start with these values and may be replaced from the
        /// registry in the constructor. With the defaults, the preview amount reads
        /// "=654,321.00/-".
        /// </summary>
        string suffix = "/-";
        string prefix = "=";
        string decimalSign = ".";

        /// <summary>
        /// Format for the preview date, which is always today's date.
        /// </summary>
        string dateFormat = "dd/MM/yyyy";

        /// <summary>
        /// The template being edited. FillData, ClearForm and the wizard replace the whole
        /// instance, so after a replacement SelectObject and SelectSetupField must run again to
        /// repoint SelectedObject and currentSetupField at its fields.
        /// </summary>
        private TemplateComponent currentTemplate = new TemplateComponent();
        /// <summary>
        /// Mouse state. A left-button drag becomes Moving. MouseDown picks one of the Resizing
        /// states from the edge zone it hits. MouseUp, and any move with no button held, set it
        /// back to Idle.
        /// </summary>
        enum DrawStatus
        {
            Idle = 0,
            Moving,
            ResizingWE,
            ResizingNS,
            ResizingWENS
        };

        /// <summary>
        /// Which field is selected. None hides the selection outline, disables the field-setup
        /// panel and makes the setup editors do nothing.
        /// </summary>
        enum DesignObjects
        {
            None = 0,
            Amount,
            AW1,
            AW2,
            Payee,
            Date,
            Stamp1,
            Stamp2
        };

        /// <summary>
        /// Read directly in several places but written only through IsNewRecord, so that the New,
        /// Delete and code controls stay in step with it.
        /// </summary>
        private bool isNewRecord = true;
        /// <summary>
        /// Preview rectangle for the drag in progress, in unzoomed pixels. While moving it is the
        /// new position. While resizing, its X and Y follow the mouse and give the amount of
        /// growth.
        /// </summary>
        private Rectangle tempDrawRect = new Rectangle();
        /// <summary>
        /// Offset from the press point to the field's top-left corner, with the field's size.
        /// MouseMove adds the current mouse position to it so the field keeps the point where it
        /// was grabbed.
        /// </summary>
        private Rectangle deltaRect;
        /// <summary>
        /// Both points are set to the unzoomed press location in MouseDown.
        /// </summary>
        private Point mouseDownPoint;
        private Point prevMouseDownPoint;
        /// <summary>
        /// The field that the Left, Top, Width, Height and font editors write to. It is null when
        /// nothing is selected, and then their handlers return at once.
        /// </summary>
        private PrintObject currentSetupField = null;
        /// <summary>
        /// Zoom factor, toggled between 1 and 2 by button2. Mouse coordinates are divided by it and
        /// painting is multiplied by it.
        /// </summary>
        private float drawScale = 1f;
        /// <summary>
        /// The selected field's pixel rectangle grown by 2 pixels on every side, drawn in blue
        /// around the selection.
        /// </summary>
        private Rectangle selectRect = new Rectangle(0, 0, 0, 0);
        private DrawStatus drawStatus = DrawStatus.Idle;
        private DesignObjects designObject = DesignObjects.None;
        /// <summary>
        /// Set by design-box edits, the wizard and the margin editors. IsDirty also asks
        /// formManager, so both must be cleared to count as clean.
        /// </summary>
        private bool isTemplateDirty = false;
        /// <summary>
        /// The DataSet that was last loaded or built. GetData edits its first row for updates, and
        /// Export writes it out as XML.
        /// </summary>
        private DataSet currentData = null;
        /// <summary>
        /// True only while printDocument1_PrintPage runs PreviewSample. In that mode margins are
        /// applied, and zoom and the grid are skipped.
        /// </summary>
        private bool isPrintingAlignment = false;
        private Graphics dG;
        /// <summary>
        /// Last mouse position in unzoomed pixels. Idle painting marks it with ticks at the top and
        /// left edges, and DoubleClick hit-tests it. MouseLeave resets it to the origin.
        /// </summary>
        private Point oldMousePoint;
        public PrintTemplateDetailsForm()
		{
			// The page-print and font-change handlers are hooked here, after InitializeComponent
			// has created the controls they belong to.
			InitializeComponent();

            printDocument1.PrintPage+=new System.Drawing.Printing.PrintPageEventHandler(printDocument1_PrintPage);
            fontSelectionControl.SelectedFontChanged += new EventHandler(fontSelectionControl_SelectedFontChanged);

            // A missing value keeps its default.
            try
            {
                // GetValue returns the supplied current value when the name is missing. All four
                // reads share one try, so an exception on one read skips the reads after it, and
                // those fields keep their initial values.
                prefix = Application.UserAppDataRegistry.GetValue("AmtPrefix", prefix).ToString();
                suffix = Application.UserAppDataRegistry.GetValue("AmtSuffix", suffix).ToString();
                decimalSign = Application.UserAppDataRegistry.GetValue("DecimalSign", decimalSign).ToString();
                dateFormat = Application.UserAppDataRegistry.GetValue("DateFormat", dateFormat).ToString();
            }
            catch { }
		}

        #region Methods

        /// <summary>
        /// Writes the template into currentData's first table, ready for DatabaseHelper. For a new
        /// record, or when nothing has been loaded, it builds a fresh DataSet with the full column
        /// set and appends a new row. Otherwise it edits the loaded row in place. It returns false
        /// after showing the exception message if any step throws.
        /// </summary>
        bool GetData()
        {
            try
            {
                DataTable dT;
                //Get the header
                if (currentData == null || isNewRecord)
                {
                    // Geometry columns are int, font sizes float and style flags bool. Columns
                    // added without a type, such as the names, hold strings.
                    currentData = new DataSet();
                    dT = currentData.Tables.Add(TABLENAME_CONST);
                    dT.Columns.Add("TemplateID");
                    dT.Columns.Add("TemplateName");
                    dT.Columns.Add("DateLeft", typeof(int));
                    dT.Columns.Add("DateTop", typeof(int));
                    dT.Columns.Add("DateWidth", typeof(int));
                    dT.Columns.Add("DateHeight", typeof(int));
                    dT.Columns.Add("DateFontName");
                    dT.Columns.Add("DateFontSize", typeof(float));
                    dT.Columns.Add("DateFontBold", typeof(bool));
                    dT.Columns.Add("DateFontItalic", typeof(bool));
                    dT.Columns.Add("PayeeLeft", typeof(int));
                    dT.Columns.Add("PayeeTop", typeof(int));
                    dT.Columns.Add("PayeeWidth", typeof(int));
                    dT.Columns.Add("PayeeHeight", typeof(int));
                    dT.Columns.Add("PayeeFontName");
                    dT.Columns.Add("PayeeFontSize", typeof(float));
                    dT.Columns.Add("PayeeFontBold", typeof(bool));
                    dT.Columns.Add("PayeeFontItalic", typeof(bool));
                    dT.Columns.Add("AmountLeft", typeof(int));
                    dT.Columns.Add("AmountTop", typeof(int));
                    dT.Columns.Add("AmountWidth", typeof(int));
                    dT.Columns.Add("AmountHeight", typeof(int));
                    dT.Columns.Add("AmountFontName");
                    dT.Columns.Add("AmountFontSize", typeof(float));
                    dT.Columns.Add("AmountFontBold", typeof(bool));
                    dT.Columns.Add("AmountFontItalic", typeof(bool));
                    dT.Columns.Add("AWord1Left", typeof(int));
                    dT.Columns.Add("AWord1Top", typeof(int));
                    dT.Columns.Add("AWord1Width", typeof(int));
                    dT.Columns.Add("AWord1Height", typeof(int));
                    dT.Columns.Add("AWord1FontName");
                    dT.Columns.Add("AWord1FontSize", typeof(float));
                    dT.Columns.Add("AWord1FontBold", typeof(bool));
                    dT.Columns.Add("AWord1FontItalic", typeof(bool));
                    dT.Columns.Add("AWord2Left", typeof(int));
                    dT.Columns.Add("AWord2Top", typeof(int));
                    dT.Columns.Add("AWord2Width", typeof(int));
                    dT.Columns.Add("AWord2Height", typeof(int));
                    dT.Columns.Add("AWord2FontName");
                    dT.Columns.Add("AWord2FontSize", typeof(float));
                    dT.Columns.Add("AWord2FontBold", typeof(bool));
                    dT.Columns.Add("AWord2FontItalic", typeof(bool));
                    dT.Columns.Add("StampLeft", typeof(int));
                    dT.Columns.Add("StampTop", typeof(int));
                    dT.Columns.Add("StampWidth", typeof(int));
                    dT.Columns.Add("StampHeight", typeof(int));
                    dT.Columns.Add("Stamp2Left", typeof(int));
                    dT.Columns.Add("Stamp2Top", typeof(int));
                    dT.Columns.Add("Stamp2Width", typeof(int));
                    dT.Columns.Add("Stamp2Height", typeof(int));
                    dT.Columns.Add("TopMargin", typeof(int));
                    dT.Columns.Add("LeftMargin", typeof(int));
                }
                else
                {
                    // A DataSet loaded from the database may have no TemplateID column. It is
                    // added here because the assignments below write to it unconditionally.
                    if (!currentData.Tables[0].Columns.Contains("TemplateID"))
                    {
                        currentData.Tables[0].Columns.Add("TemplateID");
                    }
                }
                DataRow dR;
                if (isNewRecord)
                {
                    // A new row is filled first and appended only after EndEdit, further down.
                    dR = currentData.Tables[0].NewRow();
                }
                else
                {
                    // LoadData stores currentData only when this row exists.
                    dR = currentData.Tables[0].Rows[0];
                }
                dR.BeginEdit();
                dR["TemplateName"] = textBoxName.Text.Trim();
                // TemplateID comes from the hidden code box. FillData fills that box with the
                // template name, so for a loaded record both columns carry the name.
                dR["TemplateID"] = textBoxCode.Text.Trim();
                dR["DateLeft"] = currentTemplate.Date.Left;
                dR["DateTop"] = currentTemplate.Date.Top;
                dR["DateWidth"] = currentTemplate.Date.Width;
                dR["DateHeight"] = currentTemplate.Date.Height;
                dR["DateFontName"] = currentTemplate.Date.Font.Name;
                dR["DateFontSize"] = currentTemplate.Date.Font.Size;
                // Convert.ToByte turns the bold and italic flags into 1 or 0 before they are
                // stored.
                dR["DateFontBold"] = Convert.ToByte(currentTemplate.Date.Font.Bold);
                dR["DateFontItalic"] = Convert.ToByte(currentTemplate.Date.Font.Italic);
                dR["PayeeLeft"] = currentTemplate.Payee.Left;
                dR["PayeeTop"] = currentTemplate.Payee.Top;
                dR["PayeeWidth"] = currentTemplate.Payee.Width;
                dR["PayeeHeight"] = currentTemplate.Payee.Height;
                dR["PayeeFontName"] = currentTemplate.Payee.Font.Name;
                dR["PayeeFontSize"] = currentTemplate.Payee.Font.Size;
                dR["PayeeFontBold"] = Convert.ToByte(currentTemplate.Payee.Font.Bold);
                dR["PayeeFontItalic"] = Convert.ToByte(currentTemplate.Payee.Font.Italic);
                dR["AmountLeft"] = currentTemplate.Amount.Left;
                dR["AmountTop"] = currentTemplate.Amount.Top;
                dR["AmountWidth"] = currentTemplate.Amount.Width;
                dR["AmountHeight"] = currentTemplate.Amount.Height;
                dR["AmountFontName"] = currentTemplate.Amount.Font.Name;
                dR["AmountFontSize"] = currentTemplate.Amount.Font.Size;
                dR["AmountFontBold"] = Convert.ToByte(currentTemplate.Amount.Font.Bold);
                dR["AmountFontItalic"] = Convert.ToByte(currentTemplate.Amount.Font.Italic);
                dR["AWord1Left"] = currentTemplate.AmountInWordsLine1.Left;
                dR["AWord1Top"] = currentTemplate.AmountInWordsLine1.Top;
                dR["AWord1Width"] = currentTemplate.AmountInWordsLine1.Width;
                dR["AWord1Height"] = currentTemplate.AmountInWordsLine1.Height;
                dR["AWord1FontName"] = currentTemplate.AmountInWordsLine1.Font.Name;
                dR["AWord1FontSize"] = currentTemplate.AmountInWordsLine1.Font.Size;
                dR["AWord1FontBold"] = Convert.ToByte(currentTemplate.AmountInWordsLine1.Font.Bold);
                dR["AWord1FontItalic"] = Convert.ToByte(currentTemplate.AmountInWordsLine1.Font.Italic);
                dR["AWord2Left"] = currentTemplate.AmountInWordsLine2.Left;
                dR["AWord2Top"] = currentTemplate.AmountInWordsLine2.Top;
                dR["AWord2Width"] = currentTemplate.AmountInWordsLine2.Width;
                dR["AWord2Height"] = currentTemplate.AmountInWordsLine2.Height;
                dR["AWord2FontName"] = currentTemplate.AmountInWordsLine2.Font.Name;
                dR["AWord2FontSize"] = currentTemplate.AmountInWordsLine2.Font.Size;
                dR["AWord2FontBold"] = Convert.ToByte(currentTemplate.AmountInWordsLine2.Font.Bold);
                dR["AWord2FontItalic"] = Convert.ToByte(currentTemplate.AmountInWordsLine2.Font.Italic);
                // The stamps are images, so only their geometry is stored, with no font columns.
                dR["StampLeft"] = currentTemplate.Stamp.Left;
                dR["StampTop"] = currentTemplate.Stamp.Top;
                dR["StampWidth"] = currentTemplate.Stamp.Width;
                dR["StampHeight"] = currentTemplate.Stamp.Height;
                dR["Stamp2Left"] = currentTemplate.Stamp2.Left;
                dR["Stamp2Top"] = currentTemplate.Stamp2.Top;
                dR["Stamp2Width"] = currentTemplate.Stamp2.Width;
                dR["Stamp2Height"] = currentTemplate.Stamp2.Height;
                dR["TopMargin"] = currentTemplate.TopMargin;
                dR["LeftMargin"] = currentTemplate.LeftMargin;
                dR.EndEdit();
                // Only new rows need adding. An existing row is already in the table and was
                // edited in place.
                if (isNewRecord)
                {
                    currentData.Tables[0].Rows.Add(dR);
                }
                return true;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// True when a design edit set isTemplateDirty, or when formManager.GetDirtyStatus reports
        /// a change. ClearForm and LoadData clear both sources.
        /// </summary>
        private bool IsDirty
        {
            get
            {
                if (isTemplateDirty)
                {
                    return true;
                }
                return (formManager.GetDirtyStatus());
            }
        }
        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            // SaveData reports its own failures in message boxes, so its result is not checked
            // here.
            SaveData();
            textBoxCode.Focus();
        }

        /// <summary>
        /// Empty or whitespace ids are ignored. CanClose runs first, so unsaved edits are saved,
        /// discarded or the load is cancelled. A lookup that finds no row (navigation past either
        /// end gives "-1") leaves the form untouched.
        /// </summary>
        public void LoadData(string id)
        {
            try
            {
                // A null id makes Trim throw, and the catch below shows that message instead of
                // loading.
                if (id.Trim() == "")
                {
                    return;
                }
                if (!CanClose())
                {
                    return;
                }


                // The lookup is by template name, which is what the navigation buttons and the
                // copy command pass in.
                DataSet data = DatabaseHelper.GetTemplateByID(id);

                if (data == null || data.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                // currentData is replaced only after a non-empty result, so a failed lookup keeps
                // the old record.
                currentData = data;
                FillData();
                // The dirty flags must be reset after FillData, not before. FillData sets the
                // margin editors, and their ValueChanged handlers mark the template dirty again;
                // SelectSetupField likewise fills the field panel's editors.
                IsNewRecord = false;
                isTemplateDirty = false;
                // designObject is kept across loads, so the same kind of field stays selected.
                // These calls repoint the outline and the setup panel at that field of the newly
                // built template.
                SelectObject();
                SelectSetupField();
                formManager.ResetDirty();
                pictureBoxDesign.Refresh();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds currentTemplate from row 0 of currentData. Each text field takes four ints and
        /// then a font name, size, bold flag and italic flag, and the flags are combined into one
        /// FontStyle. Any parse failure throws to the caller, and LoadData reports it. It returns
        /// quietly when there is no row.
        /// </summary>
        private void FillData()
        {
            // These initial values are overwritten from the row before any font is built.
            string fontName = "Tahoma";
            float fontSize = 10;
            bool fontBold = false;
            bool fontItalic = false;
            if (currentData == null || currentData.Tables.Count == 0 || currentData.Tables[0].Rows.Count == 0)
            {
                return;
            }

            DataRow dR = currentData.Tables[0].Rows[0];
            // The name fills both the visible name box and the hidden code box. Delete and GetData
            // later use the code box.
            textBoxCode.Text = textBoxName.Text = dR["TemplateName"].ToString();

            // A fresh instance means nothing from the previous template, such as its
            // SelectedObject, carries over.
            currentTemplate = new TemplateComponent();

            currentTemplate.Date.Left = int.Parse(dR["DateLeft"].ToString());
            currentTemplate.Date.Top = int.Parse(dR["DateTop"].ToString());
            currentTemplate.Date.Width = int.Parse(dR["DateWidth"].ToString());
            currentTemplate.Date.Height = int.Parse(dR["DateHeight"].ToString());
            fontName = dR["DateFontName"].ToString();
            fontSize = float.Parse(dR["DateFontSize"].ToString());
            // bool.Parse accepts only the words true or false, in any case and with surrounding
            // spaces. Any other stored text throws and ends the load.
            fontBold = bool.Parse(dR["DateFontBold"].ToString());
            fontItalic = bool.Parse(dR["DateFontItalic"].ToString());
            // Bold replaces Regular, and italic is then OR-ed in. Both flags give Bold|Italic,
            // italic alone gives Italic, and neither gives Regular.
            System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
            if (fontBold)
            {
                fontStyle = System.Drawing.FontStyle.Bold;
            }
            if (fontItalic)
            {
                fontStyle |= System.Drawing.FontStyle.Italic;
            }
            currentTemplate.Date.Font = new Font(fontName, fontSize, fontStyle);
           
            currentTemplate.Amount.Left = int.Parse(dR["AmountLeft"].ToString());
            currentTemplate.Amount.Top = int.Parse(dR["AmountTop"].ToString());
            currentTemplate.Amount.Width = int.Parse(dR["AmountWidth"].ToString());
            currentTemplate.Amount.Height = int.Parse(dR["AmountHeight"].ToString());
            fontName = dR["AmountFontName"].ToString();
            fontSize = float.Parse(dR["AmountFontSize"].ToString());
            fontBold = bool.Parse(dR["AmountFontBold"].ToString());
            fontItalic = bool.Parse(dR["AmountFontItalic"].ToString());
            fontStyle = System.Drawing.FontStyle.Regular;
            if (fontBold)
            {
                fontStyle = System.Drawing.FontStyle.Bold;
            }
            if (fontItalic)
            {
                fontStyle |= System.Drawing.FontStyle.Italic;
            }
            currentTemplate.Amount.Font = new Font(fontName, fontSize, fontStyle);

            currentTemplate.Payee.Left = int.Parse(dR["PayeeLeft"].ToString());
            currentTemplate.Payee.Top = int.Parse(dR["PayeeTop"].ToString());
            currentTemplate.Payee.Width = int.Parse(dR["PayeeWidth"].ToString());
            currentTemplate.Payee.Height = int.Parse(dR["PayeeHeight"].ToString());
            fontName = dR["PayeeFontName"].ToString();
            fontSize = float.Parse(dR["PayeeFontSize"].ToString());
            fontBold = bool.Parse(dR["PayeeFontBold"].ToString());
            fontItalic = bool.Parse(dR["PayeeFontItalic"].ToString());
            fontStyle = System.Drawing.FontStyle.Regular;
            if (fontBold)
            {
                fontStyle = System.Drawing.FontStyle.Bold;
            }
            if (fontItalic)
            {
                fontStyle |= System.Drawing.FontStyle.Italic;
            }
            currentTemplate.Payee.Font = new Font(fontName, fontSize, fontStyle);

            currentTemplate.AmountInWordsLine1.Left = int.Parse(dR["AWord1Left"].ToString());
            currentTemplate.AmountInWordsLine1.Top = int.Parse(dR["AWord1Top"].ToString());
            currentTemplate.AmountInWordsLine1.Width = int.Parse(dR["AWord1Width"].ToString());
            currentTemplate.AmountInWordsLine1.Height = int.Parse(dR["AWord1Height"].ToString());
            fontName = dR["AWord1FontName"].ToString();
            fontSize = float.Parse(dR["AWord1FontSize"].ToString());
            fontBold = bool.Parse(dR["AWord1FontBold"].ToString());
            fontItalic = bool.Parse(dR["AWord1FontItalic"].ToString());
            fontStyle = System.Drawing.FontStyle.Regular;
            if (fontBold)
            {
                fontStyle = System.Drawing.FontStyle.Bold;
            }
            if (fontItalic)
            {
                fontStyle |= System.Drawing.FontStyle.Italic;
            }
            currentTemplate.AmountInWordsLine1.Font = new Font(fontName, fontSize, fontStyle);

            currentTemplate.AmountInWordsLine2.Left = int.Parse(dR["AWord2Left"].ToString());
            currentTemplate.AmountInWordsLine2.Top = int.Parse(dR["AWord2Top"].ToString());
            currentTemplate.AmountInWordsLine2.Width = int.Parse(dR["AWord2Width"].ToString());
            currentTemplate.AmountInWordsLine2.Height = int.Parse(dR["AWord2Height"].ToString());
            fontName = dR["AWord2FontName"].ToString();
            fontSize = float.Parse(dR["AWord2FontSize"].ToString());
            fontBold = bool.Parse(dR["AWord2FontBold"].ToString());
            fontItalic = bool.Parse(dR["AWord2FontItalic"].ToString());
            fontStyle = System.Drawing.FontStyle.Regular;
            if (fontBold)
            {
                fontStyle = System.Drawing.FontStyle.Bold;
            }
            if (fontItalic)
            {
                fontStyle |= System.Drawing.FontStyle.Italic;
            }
            currentTemplate.AmountInWordsLine2.Font = new Font(fontName, fontSize, fontStyle);

            currentTemplate.Stamp.Left = int.Parse(dR["StampLeft"].ToString());
            currentTemplate.Stamp.Top = int.Parse(dR["StampTop"].ToString());
            currentTemplate.Stamp.Width = int.Parse(dR["StampWidth"].ToString());
            currentTemplate.Stamp.Height = int.Parse(dR["StampHeight"].ToString());

            currentTemplate.Stamp2.Left = int.Parse(dR["Stamp2Left"].ToString());
            currentTemplate.Stamp2.Top = int.Parse(dR["Stamp2Top"].ToString());
            currentTemplate.Stamp2.Width = int.Parse(dR["Stamp2Width"].ToString());
            currentTemplate.Stamp2.Height = int.Parse(dR["Stamp2Height"].ToString());

            // Margin columns may hold DBNull, for example when the columns were added after rows
            // already existed. A DBNull margin becomes 0.
            if ((dR["TopMargin"] != DBNull.Value))
            {
                currentTemplate.TopMargin = int.Parse(dR["TopMargin"].ToString());
            }
            else
            {
                currentTemplate.TopMargin = 0;
            }
            if ((dR["LeftMargin"] != DBNull.Value))
            {
                currentTemplate.LeftMargin = int.Parse(dR["LeftMargin"].ToString());
            }
            else
            {
                currentTemplate.LeftMargin = 0;
            }
            // The margins reach the editors here, and the editors' ValueChanged handlers write the
            // same values back into currentTemplate.
            textBoxLeftMargin.Value = currentTemplate.LeftMargin;
            textBoxTopMargin.Value = currentTemplate.TopMargin;
            pictureBoxDesign.Refresh();
        }

        /// <summary>
        /// Returns whether the caller may go on. With nothing dirty it returns true, and for an
        /// existing record it also switches to a blank new template. A dirty existing record asks
        /// Yes, No or Cancel first: No returns true without saving and Cancel returns false. A new
        /// record is saved without asking. After validation and GetData it inserts or updates, and
        /// on success clears the form and raises a template-changed event.
        /// </summary>
        bool SaveData()
        {
            if (!IsDirty)
            {
                if (!IsNewRecord)
                {
                    //To start a new editing
                    IsNewRecord = true;
                    ClearForm();
                }
                return true;
            }
            
            if (!IsNewRecord)
            {
                DialogResult dR = MessageBox.Show("Data has been changed.\n Do you want to save the changes?", "Save", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // No lets the caller proceed with the edits unsaved. The caller then usually
                // replaces or clears the form, which drops them.
                if (dR == DialogResult.No)
                {
                    return true;
                }
                if (dR == DialogResult.Cancel)
                {
                    return false;
                }
            }
            // ValidateData shows its own message, so a false result here needs no further message.
            if (!ValidateData())
            {
                return false;
            }

            if (!GetData())
            {
                return false;
            }
            
            try
            {
                bool bRet;
                // isNewRecord decides between inserting a row and updating the stored template.
                if (isNewRecord)
                {
                    bRet = DatabaseHelper.SaveNewTemplate(currentData);
                }
                else
                {
                    bRet = DatabaseHelper.UpdateTemplate(currentData);
                }

                if (!bRet)
                {
                    MessageBox.Show("Cannot save the data", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // After any successful save, insert or update, the form resets to a blank new
                    // template. A later Export therefore needs the template loaded again.
                    IsNewRecord = true;
                    ClearForm();
                    // Other open views can listen for this event to refresh their template lists.
                    EventHelper.OnEntityChanged(EventHelper.EntityTypes.Template, null);
                }

                return bRet;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// The setter keeps the controls in step with the mode. New mode relabels New as Clear,
        /// disables Delete because nothing stored is shown, and enables the code box. Existing mode
        /// reverses all three.
        /// </summary>
        private bool IsNewRecord
        {
            get
            {
                return isNewRecord;
            }
            set
            {
                isNewRecord = value;
                if(value)
                {
                    buttonNew.Text="&Clear";
                    buttonDelete.Enabled = false;
                    textBoxCode.Enabled = true;
                }
                else
                {
                    buttonNew.Text="&New";
                    buttonDelete.Enabled = true;
                    textBoxCode.Enabled = false;
                }
            }
        }

        private bool ValidateData()
        {

            // The name is required. Only spaces counts as empty, because the text is trimmed
            // first.
            if (textBoxName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the Template name.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // Only inserts check for a duplicate name in PrintTemplate.TemplateName. Updates skip
            // the check.
            if (isNewRecord && DatabaseHelper.ExistFieldValue(TABLENAME_CONST, NAMEFIELD_CONST, textBoxName.Text.Trim()))
            {
                MessageBox.Show("This template name is already exist. Please enter another name.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// In new mode the button reads Clear and wipes the form without asking. In existing mode
        /// SaveData runs first. A save already clears the form, and these lines also cover a No
        /// answer, where SaveData returns true without clearing.
        /// </summary>
        private void buttonNew_Click(object sender, System.EventArgs e)
        {
            if (IsNewRecord)
            {
                ClearForm();
            }
            else
            {
                if (SaveData())
                {
                    ClearForm();
                    IsNewRecord = true;
                }
            }
        }

        /// <summary>
        /// Resets to an empty template. The dirty flags are cleared after the margin editors are
        /// set, because setting those editors marks the template dirty. The hidden code box is left
        /// unchanged.
        /// </summary>
        private void ClearForm()
        {
            textBoxName.Clear();
            currentTemplate = new TemplateComponent();
            // Setting these editors runs their ValueChanged handlers, which set isTemplateDirty.
            // That is why the flag is cleared two lines later.
            textBoxLeftMargin.Value = currentTemplate.LeftMargin;
            textBoxTopMargin.Value = currentTemplate.TopMargin;
            // Set through the property so SelectSetupField runs, which disables the panel and
            // clears currentSetupField.
            DesignObject = DesignObjects.None;
            pictureBoxDesign.Refresh();
            isTemplateDirty = false;
            formManager.ResetDirty();
            textBoxName.Focus();
        }
        #endregion

        private void AnalysisGroupDetailsForm_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{

		}

		private void AnalysisGroupDetailsForm_Validated(object sender, System.EventArgs e)
		{

		}

		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			// The form is reset only after a confirmed, successful delete. On No or a failure the
			// record stays shown.
			if (Delete())
			{
				ClearForm();
				IsNewRecord = true;
			}
		}

		private bool Delete()
		{
			try
			{
				// The delete asks for confirmation, and No returns false without touching the
				// database.
				DialogResult dr = MessageBox.Show("Do you want to delete this record?", "Delete",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (dr == DialogResult.No)
				{
					return false;
				}

				// Deletes by the hidden code box, which FillData set to the loaded template's
				// name.
				bool b = DatabaseHelper.DeleteTemplate(textBoxCode.Text);
                if (b)
                {
                    // The change is announced only when the delete succeeded.
                    EventHelper.OnEntityChanged(EventHelper.EntityTypes.Template, null);
                }
				return b;
			}
			catch (Exception er)
			{
				MessageBox.Show(er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();			
		}

		private void toolStripButtonNext_Click(object sender, System.EventArgs e)
		{
			// The next name is found relative to whatever is in the name box now, so an edited
			// name moves the starting point. LoadData then handles unsaved edits, an empty id and
			// an id it cannot find.
			string id = DatabaseHelper.GetNextID(TABLENAME_CONST,NAMEFIELD_CONST,textBoxName.Text).ToString();
			LoadData(id);
		}

		private void toolStripButtonPrevious_Click(object sender, System.EventArgs e)
		{
			// Same as Next, but it steps backwards from the name in the box.
			string id = DatabaseHelper.GetPreviousID(TABLENAME_CONST,NAMEFIELD_CONST,textBoxName.Text).ToString();
			LoadData(id);
		}

		private void toolStripButtonLast_Click(object sender, System.EventArgs e)
		{
			// The last and first lookups ignore the current name.
			string id = DatabaseHelper.GetLastID(TABLENAME_CONST,NAMEFIELD_CONST).ToString();
			LoadData(id);
		}

		private void toolStripButtonFirst_Click(object sender, System.EventArgs e)
		{
			string id = DatabaseHelper.GetFirstID(TABLENAME_CONST,NAMEFIELD_CONST).ToString();
			LoadData(id);
		}

        public void OnActivated()
        {
         }
		private void PrintTemplateDetailsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closing is cancelled when the user picks Cancel or when a requested save fails.
			if (!CanClose())
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Returns true when nothing is dirty. For dirty data, the form comes to the front so the
		/// prompt appears over it. A new record asks Yes, No or Cancel here: Yes saves, and a
		/// failed save returns false; No discards and returns true; Cancel returns false. An
		/// existing record goes straight to SaveData, which asks its own question.
		/// </summary>
		private bool CanClose()
		{
			if (IsDirty)
			{
                this.BringToFront();
                if (IsNewRecord)
                {
                    DialogResult dR = MessageBox.Show("Do you want to save the data?", "Save", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (dR != DialogResult.No)
                    {
                        if (dR == DialogResult.Yes)
                        {
                            if (!SaveData())
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // Any answer other than Yes or No, here Cancel, stops the close or
                            // load.
                            return false;
                        }
                    }
                }
                else
                {
                    if (!SaveData())
                    {
                        return false;
                    }
                }

			}
			
			return true;
		}

		private void AnalysisDetailsForm_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// The form opens on a blank new template with no selection.
		/// </summary>
		private void PrintTemplateDetailsForm_Load(object sender, System.EventArgs e)
		{
			IsNewRecord = true;
            ClearForm();
            isTemplateDirty = false;
            pictureBoxDesign.Refresh();
		}

        
        /// <summary>
        /// Screen and print both draw through this method. The unit changes in three steps: the
        /// grid is drawn in pixels, the fields in millimetres, and the selection and drag overlays
        /// in pixels again. On screen the scale transform is set first, so every unit is scaled by
        /// the zoom.
        /// </summary>
        private void PreviewSample(Graphics g)
        {
            // The zoom is the screen's alone: the alignment sheet is always printed at full size.
            if (!isPrintingAlignment)
                g.ScaleTransform(drawScale, drawScale);

            // Clears the whole surface to white. When printing, that surface is the printed page.
            g.Clear(Color.White);

            RectangleF cRect;
            
            System.Drawing.Rectangle dRect;
            Pen p = new Pen(Color.LightGray,0.2f);
            p.DashStyle = DashStyle.Dash;
            Brush brush = new SolidBrush(Color.Black); 

            string str = "";

            Font f;
            StringFormat strFormat = new StringFormat();


            int topMargin = 0;
            int leftMargin = 0;

            try
            {
                // The printer margins come from the registry at every paint. A missing or
                // unparsable value throws, and that margin stays 0.
                leftMargin = int.Parse(Application.UserAppDataRegistry.GetValue("MarginsLeft").ToString());
            }
            catch { }
            try
            {
                topMargin = int.Parse(Application.UserAppDataRegistry.GetValue("MarginsTop").ToString());
            }
            catch { }

            // On screen the printer margins are ignored, so fields appear at their template
            // coordinates.
            if (!isPrintingAlignment)
            {
                leftMargin = 0;
                topMargin = 0;
            }

            
            
            g.PageUnit = GraphicsUnit.Pixel;
                        
            //Draw Grid
            if (checkBoxGrid.Checked && !isPrintingAlignment)
            {
                // w and h are the design box size in millimetres, and lines are drawn every 2 mm
                // from 2 up to just below that size. A box 159 mm wide gets vertical lines at 2, 4
                // and so on up to 158 mm, 79 lines in all.
                p.Color = Color.FromArgb(245, 214, 105);
                p.DashStyle = DashStyle.Dot;
                int w = UILib.ToMillimeter(pictureBoxDesign.Width);
                int h = UILib.ToMillimeter(pictureBoxDesign.Height);
                for (int i = 2; i < w; i += 2)
                {
                    g.DrawLine(p, UILib.ToPixel(i), 0, UILib.ToPixel(i), pictureBoxDesign.Height);
                }
                for (int i = 2; i < h; i += 2)
                {
                    g.DrawLine(p, 0, UILib.ToPixel(i), pictureBoxDesign.Width, UILib.ToPixel(i));
                }
            }

            // From here on, the field Rectangle values are read as millimetres.
            g.PageUnit = GraphicsUnit.Millimeter;
            
            //Draw Box
            p = new Pen(Color.Gray, 0.2f);
            
            if (isPrintingAlignment)
            {
                // When printing, each field is shifted by the printer margin plus the template's
                // own margin. For example, a MarginsLeft of 5 with a template LeftMargin of 3
                // moves every field 8 mm to the right.
                leftMargin += currentTemplate.LeftMargin;
                topMargin += currentTemplate.TopMargin;
            }

            str = DateTime.Today.ToString(dateFormat);
            cRect = currentTemplate.Date.RectangleF;
            cRect.X += leftMargin;
            cRect.Y += topMargin;

            dRect = currentTemplate.Date.Rectangle;
            dRect.X += leftMargin;
            dRect.Y += topMargin;

            
            f = currentTemplate.Date.Font;
            // The date is centred both ways. This alignment stays in force for the amount, and
            // Near replaces it from the payee onwards.
            strFormat.Alignment=StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            g.DrawString(str, f, brush, cRect, strFormat);

            g.DrawRectangle(p, dRect);

            // With an English-style culture, 654321 formats as "654,321.00". Group and decimal
            // separators follow the current culture.
            string fmt = "#,###.00";

            str = prefix + (654321).ToString(fmt) + suffix;

            cRect = currentTemplate.Amount.RectangleF;
            cRect.X += leftMargin;
            cRect.Y += topMargin;

            dRect = currentTemplate.Amount.Rectangle;
            dRect.X += leftMargin;
            dRect.Y += topMargin;
            f = currentTemplate.Amount.Font;
            g.DrawString(str, f, brush, cRect, strFormat);
            g.DrawRectangle(p, dRect);

            str = "Sample Payee Name";
            strFormat.Alignment = StringAlignment.Near;
            cRect = currentTemplate.Payee.RectangleF;
            cRect.X += leftMargin;
            cRect.Y += topMargin;

            dRect = currentTemplate.Payee.Rectangle;
            dRect.X += leftMargin;
            dRect.Y += topMargin;
            f = currentTemplate.Payee.Font;
            g.DrawString(str, f, brush, cRect, strFormat);
            g.DrawRectangle(p, dRect);

            str = "Amount In Words Line 1";
            cRect = currentTemplate.AmountInWordsLine1.RectangleF;
            cRect.X += leftMargin;
            cRect.Y += topMargin;

            dRect = currentTemplate.AmountInWordsLine1.Rectangle;
            dRect.X += leftMargin;
            dRect.Y += topMargin;
            f = currentTemplate.AmountInWordsLine1.Font;
            g.DrawString(str, f, brush, cRect, strFormat);
            g.DrawRectangle(p, dRect);

            str = "Amount In Words Line 2";
            cRect = currentTemplate.AmountInWordsLine2.RectangleF;
            cRect.X += leftMargin;
            cRect.Y += topMargin;

            dRect = currentTemplate.AmountInWordsLine2.Rectangle;
            dRect.X += leftMargin;
            dRect.Y += topMargin;
            f = currentTemplate.AmountInWordsLine2.Font;
            g.DrawString(str, f, brush, cRect, strFormat);
            g.DrawRectangle(p, dRect);

            dRect = currentTemplate.Stamp.Rectangle;
            dRect.X += leftMargin;
            dRect.Y += topMargin;

            // The stamps are the images from the two hidden picture boxes, stretched to each stamp
            // rectangle and drawn without a border.
            g.DrawImage(pictureBoxACPayee.Image, dRect);
            
            dRect = currentTemplate.Stamp2.Rectangle;
            dRect.X += leftMargin;
            dRect.Y += topMargin;
            g.DrawImage(pictureBoxNonNego.Image, dRect);

            
            // The overlays are drawn in pixels, the same space as the PixelRectangle values the
            // mouse handlers use. The zoom transform still applies.
            g.PageUnit = GraphicsUnit.Pixel;

            // When idle, 5-pixel ticks on the top and left edges mark the mouse position.
            if (drawStatus == DrawStatus.Idle)
            {
                p = new Pen(Color.Black, 1);
                p.DashStyle = DashStyle.Dash;
                g.DrawLine(p, oldMousePoint.X, 0, oldMousePoint.X, 5);
                g.DrawLine(p, 0, oldMousePoint.Y, 5, oldMousePoint.Y);
            }

            if (designObject != DesignObjects.None)
            {
                if (drawStatus == DrawStatus.Moving)
                {
                    p = new Pen(Color.Gray, 1);
                    p.DashStyle = DashStyle.Dot;
                    // Guides run from the canvas edges to a point 2 pixels inside the preview
                    // rectangle, and the red labels report that point in millimetres.
                    Point p1 = new Point(tempDrawRect.X + 2, tempDrawRect.Y + 2);
                    g.DrawLine(p, p1.X, 0, p1.X, p1.Y);
                    g.DrawLine(p, 0, p1.Y, p1.X, p1.Y);

                    // The label font and line gap are divided by the zoom so they look the same on
                    // screen. At zoom 2, a 4 pt font and a 7.5 pixel gap are scaled back to 8 pt
                    // and 15 pixels.
                    float f1 = 8 / drawScale;
                    g.DrawString("Top: " + UILib.ToMillimeter(tempDrawRect.Y + 2).ToString() + " mm",
                        new Font("Arial", f1),
                        new SolidBrush(Color.Red),
                        tempDrawRect.X + tempDrawRect.Width + 10, tempDrawRect.Y);
                    g.DrawString("Left: " + UILib.ToMillimeter(tempDrawRect.X + 2).ToString() + " mm",
                        new Font("Arial", f1),
                        new SolidBrush(Color.Red),
                        tempDrawRect.X + tempDrawRect.Width + 10, tempDrawRect.Y + 15 / drawScale);

                }
                else if (drawStatus == DrawStatus.ResizingWE ||
                   drawStatus == DrawStatus.ResizingNS ||
                   drawStatus == DrawStatus.ResizingWENS)
                {
                    p = new Pen(Color.Gray, 1);
                    p.DashStyle = DashStyle.Dot;
                    Point p1;
                    // p1.X plus Width minus 4 equals tempDrawRect.X + Width - 2, so the width
                    // guide falls 2 pixels inside the right edge. The height guide is placed the
                    // same way.
                    if (drawStatus == DrawStatus.ResizingWENS)
                    {
                        p1 = new Point(tempDrawRect.X + 2, selectRect.Y + 2);
                        g.DrawLine(p, p1.X + tempDrawRect.Width - 4, 0, p1.X + tempDrawRect.Width - 4, p1.Y);
                        p1 = new Point(selectRect.X + 2, tempDrawRect.Y + 2);
                        g.DrawLine(p, 0, p1.Y + tempDrawRect.Height - 4, p1.X, p1.Y + tempDrawRect.Height - 4);
                    }
                    else if (drawStatus == DrawStatus.ResizingWE)
                    {
                        p1 = new Point(tempDrawRect.X + 2, selectRect.Y + 2);
                        g.DrawLine(p, p1.X + tempDrawRect.Width - 4, 0, p1.X + tempDrawRect.Width - 4, p1.Y);
                    }
                    else
                    {
                        p1 = new Point(selectRect.X + 2, tempDrawRect.Y + 2);
                        g.DrawLine(p, 0, p1.Y + tempDrawRect.Height - 4, p1.X, p1.Y + tempDrawRect.Height - 4);
                    }

                    float f1 = 8 / drawScale;
                    g.DrawString("Width: " + UILib.ToMillimeter(tempDrawRect.Width - 4).ToString() + " mm",
                        new Font("Arial", f1),
                        new SolidBrush(Color.Red),
                        tempDrawRect.X + tempDrawRect.Width + 10, tempDrawRect.Y);
                    g.DrawString("Height: " + UILib.ToMillimeter(tempDrawRect.Height - 4).ToString() + " mm",
                        new Font("Arial", f1),
                        new SolidBrush(Color.Red),
                        tempDrawRect.X + tempDrawRect.Width + 10, tempDrawRect.Y + 15 / drawScale);
                }

            }

            // The blue 2-pixel outline uses selectRect, which SelectObject inflated.
            if (designObject != DesignObjects.None)
            {
                p.Color = Color.Blue;
                p.Width = 2;
                g.DrawRectangle(p, selectRect);
            }
            p.Width = 1;
            // During a resize, tempDrawRect's origin follows the mouse, so the preview keeps the
            // field's origin and grows it by how far that origin moved. For example, a field at X
            // 100 with width 80, dragged until tempDrawRect.X is 130, previews 110 wide. r1 saves
            // and restores tempDrawRect so the next MouseMove still sees the tracking origin.
            if (drawStatus == DrawStatus.ResizingWENS)
            {
                p.Color = Color.Black;
                Rectangle r1 = new Rectangle(tempDrawRect.X, tempDrawRect.Y,
                    tempDrawRect.Width, tempDrawRect.Height);
                tempDrawRect = new Rectangle(currentTemplate.SelectedObject.PixelRectangle.X, currentTemplate.SelectedObject.PixelRectangle.Y,
                    (currentTemplate.SelectedObject.PixelRectangle.Width) + (tempDrawRect.X) - (currentTemplate.SelectedObject.PixelRectangle.X), (currentTemplate.SelectedObject.PixelRectangle.Height) + (tempDrawRect.Y) - (currentTemplate.SelectedObject.PixelRectangle.Y));
                g.DrawRectangle(p, tempDrawRect);
                tempDrawRect = new Rectangle(r1.X, r1.Y, r1.Width, r1.Height);
            }
            else if (drawStatus == DrawStatus.ResizingWE)
            {
                p.Color = Color.Black;
                Rectangle r1 = new Rectangle(tempDrawRect.X, tempDrawRect.Y,
                    tempDrawRect.Width, tempDrawRect.Height);
                tempDrawRect = new Rectangle(currentTemplate.SelectedObject.PixelRectangle.X, currentTemplate.SelectedObject.PixelRectangle.Y,
                    (currentTemplate.SelectedObject.PixelRectangle.Width) + (tempDrawRect.X) - (currentTemplate.SelectedObject.PixelRectangle.X),
                        (currentTemplate.SelectedObject.PixelRectangle.Height));
                g.DrawRectangle(p, tempDrawRect);
                tempDrawRect = new Rectangle(r1.X, r1.Y, r1.Width, r1.Height);
            }
            else if (drawStatus == DrawStatus.ResizingNS)
            {
                p.Color = Color.Black;
                Rectangle r1 = new Rectangle(tempDrawRect.X, tempDrawRect.Y,
                    tempDrawRect.Width, tempDrawRect.Height);
                tempDrawRect = new Rectangle(currentTemplate.SelectedObject.PixelRectangle.X, currentTemplate.SelectedObject.PixelRectangle.Y,
                    currentTemplate.SelectedObject.PixelRectangle.Width,
                        (currentTemplate.SelectedObject.PixelRectangle.Height) + (tempDrawRect.Y) - (currentTemplate.SelectedObject.PixelRectangle.Y));
                g.DrawRectangle(p, tempDrawRect);
                tempDrawRect = new Rectangle(r1.X, r1.Y, r1.Width, r1.Height);
            }
            else if (drawStatus==DrawStatus.Moving)
            {
                // A move previews the outline at the dragged position.
                p.Color = Color.Black;
                g.DrawRectangle(p, tempDrawRect);
            }
        }
        
        
		private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			// Any change made through the property grid marks the template dirty and repaints it.
			isTemplateDirty = true;
            pictureBoxDesign.Refresh();
		}

        private void pictureBoxDesign_Paint(object sender, PaintEventArgs e)
        {
            PreviewSample(e.Graphics);
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            PrintAlignmentSheetForm frm=new PrintAlignmentSheetForm();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // designObject is written directly, not through the property, so the selection
                // outline stays off the printed sheet while the setup panel is left as it was.
                designObject = DesignObjects.None;
                printDocument1.DefaultPageSettings.Landscape = frm.Landscape;
                // An empty printer name leaves printDocument1 on its current printer.
                if (frm.PrinterName != "")
                {
                    printDocument1.PrinterSettings.PrinterName = frm.PrinterName;
                }
                PrintHelper.PrintDocument(printDocument1, "Cheuqe Alignment Sheet", false);
            }
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The flag stays set only for the length of this one page call.
            isPrintingAlignment = true;
            PreviewSample(e.Graphics);
            isPrintingAlignment = false;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Export needs a stored record. After a save the form returns to new mode, so a
            // template must be loaded again before it can be exported.
            if (isNewRecord)
            {
                MessageBox.Show("You must save the template first.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
                try
                {
                    saveFileDialog1.AddExtension = true;
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // currentData holds the row as it was last loaded. Edits made in the
                        // designer since then reach it only through GetData during a save, so they
                        // are not written.
                        DataSet ds = currentData;

                        ds.WriteXml(saveFileDialog1.FileName);
                    }
                }
                catch (Exception er)
                {
                    MessageBox.Show("Export template failed.\n" + er.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        } 

        private void ultraFormattedLinkLabel1_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // The dialog's result is not used. PreviewSample reads the printer margins from the
            // registry at every paint, so nothing here needs refreshing.
            PrintMarginSetupForm frm = new PrintMarginSetupForm();
            frm.ShowDialog();
        }

        private void ultraFormattedLinkLabel2_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            string s = "http://www.vendor-site.example/download_chqmgr_chqtemplate.aspx";
            // Process.Start hands the link to the shell's default handler.
            System.Diagnostics.Process.Start(s);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            TemplateSetupWizardForm frm = new TemplateSetupWizardForm();
            // The wizard receives the current template and name. On OK both come back and the
            // template instance may be replaced, which is why the selection is rebuilt below.
            frm.Template = currentTemplate;
            frm.TemplateName = textBoxName.Text;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                isTemplateDirty = true;
                textBoxName.Text = frm.TemplateName;
                currentTemplate = frm.Template;

                SelectObject();
                SelectSetupField();
                pictureBoxDesign.Refresh();
            }
        }

        private void pictureBoxDesign_MouseMove(object sender, MouseEventArgs em)
        {
            // Mouse coordinates are divided by the zoom, so all hit tests work in unzoomed pixels.
            // At zoom 2, a screen point of (200, 100) becomes (100, 50).
            MouseEventArgs e = new MouseEventArgs(em.Button, em.Clicks, Convert.ToInt32(em.X / drawScale), Convert.ToInt32(em.Y / drawScale), em.Delta);
            //Mouse left button is not pressed,mouse just moving
            if (e.Button == MouseButtons.None)
            {
                // Hover zones are tested in order: corner, then right edge, then bottom edge, then
                // inside. Shifting the point 3 pixels and requiring it past width minus 4 makes a
                // 6-pixel band across the border. For a field with X 100 and width 80, e.X from
                // 177 to 182 counts as the right edge.
                if (currentTemplate.Amount.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                    e.Y > currentTemplate.Amount.PixelRectangle.Y + currentTemplate.Amount.PixelRectangle.Height - 4 && e.X > currentTemplate.Amount.PixelRectangle.X + currentTemplate.Amount.PixelRectangle.Width - 4 ||
                        currentTemplate.Date.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                        e.Y > currentTemplate.Date.PixelRectangle.Y + currentTemplate.Date.PixelRectangle.Height - 4 && e.X > currentTemplate.Date.PixelRectangle.X + currentTemplate.Date.PixelRectangle.Width - 4 ||
                        currentTemplate.Payee.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                        e.Y > currentTemplate.Payee.PixelRectangle.Y + currentTemplate.Payee.PixelRectangle.Height - 4 && e.X > currentTemplate.Payee.PixelRectangle.X + currentTemplate.Payee.PixelRectangle.Width - 4 ||
                         currentTemplate.AmountInWordsLine1.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                        e.Y > currentTemplate.AmountInWordsLine1.PixelRectangle.Y + currentTemplate.AmountInWordsLine1.PixelRectangle.Height - 4 && e.X > currentTemplate.AmountInWordsLine1.PixelRectangle.X + currentTemplate.AmountInWordsLine1.PixelRectangle.Width - 4 ||
                         currentTemplate.AmountInWordsLine2.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                        e.Y > currentTemplate.AmountInWordsLine2.PixelRectangle.Y + currentTemplate.AmountInWordsLine2.PixelRectangle.Height - 4 && e.X > currentTemplate.AmountInWordsLine2.PixelRectangle.X + currentTemplate.AmountInWordsLine2.PixelRectangle.Width - 4 ||
                        currentTemplate.Stamp.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                        e.Y > currentTemplate.Stamp.PixelRectangle.Y + currentTemplate.Stamp.PixelRectangle.Height - 4 && e.X > currentTemplate.Stamp.PixelRectangle.X + currentTemplate.Stamp.PixelRectangle.Width - 4 ||
                        currentTemplate.Stamp2.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                        e.Y > currentTemplate.Stamp2.PixelRectangle.Y + currentTemplate.Stamp2.PixelRectangle.Height - 4 && e.X > currentTemplate.Stamp2.PixelRectangle.X + currentTemplate.Stamp2.PixelRectangle.Width - 4)
                {
                    pictureBoxDesign.Cursor = Cursors.SizeNWSE;
                }
                else if (currentTemplate.Amount.PixelRectangle.Contains(e.X - 3, e.Y) &&
                    e.X > currentTemplate.Amount.PixelRectangle.X + currentTemplate.Amount.PixelRectangle.Width - 4 ||
                        currentTemplate.Date.PixelRectangle.Contains(e.X - 3, e.Y) &&
                        e.X > currentTemplate.Date.PixelRectangle.X + currentTemplate.Date.PixelRectangle.Width - 4 ||
                        currentTemplate.Payee.PixelRectangle.Contains(e.X - 3, e.Y) &&
                           e.X > currentTemplate.Payee.PixelRectangle.X + currentTemplate.Payee.PixelRectangle.Width - 4 ||
                          currentTemplate.AmountInWordsLine1.PixelRectangle.Contains(e.X - 3, e.Y) &&
                            e.X > currentTemplate.AmountInWordsLine1.PixelRectangle.X + currentTemplate.AmountInWordsLine1.PixelRectangle.Width - 4 ||
                          currentTemplate.AmountInWordsLine2.PixelRectangle.Contains(e.X - 3, e.Y) &&
                            e.X > currentTemplate.AmountInWordsLine2.PixelRectangle.X + currentTemplate.AmountInWordsLine2.PixelRectangle.Width - 4 ||
                      currentTemplate.Stamp.PixelRectangle.Contains(e.X - 3, e.Y) &&
                        e.X > currentTemplate.Stamp.PixelRectangle.X + currentTemplate.Stamp.PixelRectangle.Width - 4 ||
                        currentTemplate.Stamp2.PixelRectangle.Contains(e.X - 3, e.Y) &&
                        e.X > currentTemplate.Stamp2.PixelRectangle.X + currentTemplate.Stamp2.PixelRectangle.Width - 4)
                {
                    pictureBoxDesign.Cursor = Cursors.SizeWE;
                }
                else if (currentTemplate.Amount.PixelRectangle.Contains(e.X, e.Y - 3) &&
                    e.Y > currentTemplate.Amount.PixelRectangle.Y + currentTemplate.Amount.PixelRectangle.Height - 4 ||
                        currentTemplate.Date.PixelRectangle.Contains(e.X, e.Y - 3) &&
                        e.Y > currentTemplate.Date.PixelRectangle.Y + currentTemplate.Date.PixelRectangle.Height - 4 ||
                        currentTemplate.Payee.PixelRectangle.Contains(e.X, e.Y - 3) &&
                        e.Y > currentTemplate.Payee.PixelRectangle.Y + currentTemplate.Payee.PixelRectangle.Height - 4 ||
                        currentTemplate.AmountInWordsLine1.PixelRectangle.Contains(e.X, e.Y - 3) &&
                        e.Y > currentTemplate.AmountInWordsLine1.PixelRectangle.Y + currentTemplate.AmountInWordsLine1.PixelRectangle.Height - 4 ||
                        currentTemplate.AmountInWordsLine2.PixelRectangle.Contains(e.X, e.Y - 3) &&
                        e.Y > currentTemplate.AmountInWordsLine2.PixelRectangle.Y + currentTemplate.AmountInWordsLine2.PixelRectangle.Height - 4 ||
                         currentTemplate.Stamp.PixelRectangle.Contains(e.X, e.Y - 3) &&
                        e.Y > currentTemplate.Stamp.PixelRectangle.Y + currentTemplate.Stamp.PixelRectangle.Height - 4 ||
                        currentTemplate.Stamp2.PixelRectangle.Contains(e.X, e.Y - 3) &&
                        e.Y > currentTemplate.Stamp2.PixelRectangle.Y + currentTemplate.Stamp2.PixelRectangle.Height - 4)
                {
                    pictureBoxDesign.Cursor = Cursors.SizeNS;
                }
                else if (currentTemplate.Amount.Rectangle.Contains(ToMillimeter(e.X), ToMillimeter(e.Y)) ||
                    currentTemplate.AmountInWordsLine1.Rectangle.Contains(ToMillimeter(e.X), ToMillimeter(e.Y)) ||
                    currentTemplate.AmountInWordsLine2.Rectangle.Contains(ToMillimeter(e.X), ToMillimeter(e.Y)) ||
                    currentTemplate.Payee.Rectangle.Contains(ToMillimeter(e.X), ToMillimeter(e.Y)) ||
                    currentTemplate.Date.Rectangle.Contains(ToMillimeter(e.X), ToMillimeter(e.Y)) ||
                    currentTemplate.Stamp.Rectangle.Contains(ToMillimeter(e.X), ToMillimeter(e.Y)) ||
                    currentTemplate.Stamp2.Rectangle.Contains(ToMillimeter(e.X), ToMillimeter(e.Y)))
                {
                    pictureBoxDesign.Cursor = Cursors.SizeAll;
                }
                else
                {
                    pictureBoxDesign.Cursor = Cursors.Arrow;
                }
                // Any move with no button held ends a drag state that was left over.
                drawStatus = DrawStatus.Idle;

            }
            else if (e.Button == MouseButtons.Left)
            {
                // The preview keeps its size and follows the mouse by the grab offset. A field at
                // X 100 pressed at 120 has a deltaRect.X of -20, so with the mouse at 150 the
                // preview sits at 130.
                tempDrawRect = new Rectangle(deltaRect.X + e.X, deltaRect.Y + e.Y, tempDrawRect.Width, tempDrawRect.Height);
                // A resize chosen at MouseDown stays a resize. Any other left drag becomes a move.
                if (drawStatus != DrawStatus.ResizingWE && drawStatus != DrawStatus.ResizingNS && drawStatus != DrawStatus.ResizingWENS)
                {
                    drawStatus = DrawStatus.Moving;
                }
                SelectObject();
                SelectSetupField();
                pictureBoxDesign.Refresh();
            }
            // Stored unzoomed. The idle ticks and DoubleClick depend on this value.
            oldMousePoint = e.Location;
            pictureBoxDesign.Refresh();
        }


        /// <summary>
        /// Divides by 3.779527559 and rounds, using Math.Round's round-half-to-even rule. For
        /// example, 38 pixels gives 10.05, which rounds to 10 mm.
        /// </summary>
        private int  ToMillimeter(int pixel)
        {
            return Convert.ToInt32(Math.Round(((double)pixel) / 3.779527559));
        }

        private void pictureBoxDesign_MouseLeave(object sender, EventArgs e)
        {
            // Moves the idle ticks back to the corner once the pointer leaves.
            oldMousePoint = new Point(0, 0);
            pictureBoxDesign.Refresh();
        }

        private void pictureBoxDesign_Click(object sender, EventArgs e)
        {
            // Focus moves to textBoxDraw so its KeyDown handler receives the arrow keys that nudge
            // the selected field.
            textBoxDraw.Focus();
        }

        private void pictureBoxDesign_MouseDown(object sender, MouseEventArgs em)
        {
            // Any press marks the template dirty, even one on empty space.
            isTemplateDirty = true;
            MouseEventArgs e = new MouseEventArgs(em.Button, em.Clicks, Convert.ToInt32(em.X / drawScale), Convert.ToInt32(em.Y / drawScale), em.Delta);
            // The resize mode is chosen with the same zone tests as the hover cursor. It is
            // checked across every field, before any field is selected.
            if (currentTemplate.Amount.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                    e.Y > currentTemplate.Amount.PixelRectangle.Y + currentTemplate.Amount.PixelRectangle.Height - 4 && e.X > currentTemplate.Amount.PixelRectangle.X + currentTemplate.Amount.PixelRectangle.Width - 4 ||
                currentTemplate.Date.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                                       e.Y > currentTemplate.Date.PixelRectangle.Y + currentTemplate.Date.PixelRectangle.Height - 4 && e.X > currentTemplate.Date.PixelRectangle.X + currentTemplate.Date.PixelRectangle.Width - 4 ||
                                       currentTemplate.Payee.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                                       e.Y > currentTemplate.Payee.PixelRectangle.Y + currentTemplate.Payee.PixelRectangle.Height - 4 && e.X > currentTemplate.Payee.PixelRectangle.X + currentTemplate.Payee.PixelRectangle.Width - 4 ||
                                       currentTemplate.AmountInWordsLine1.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                                       e.Y > currentTemplate.AmountInWordsLine1.PixelRectangle.Y + currentTemplate.AmountInWordsLine1.PixelRectangle.Height - 4 && e.X > currentTemplate.AmountInWordsLine1.PixelRectangle.X + currentTemplate.AmountInWordsLine1.PixelRectangle.Width - 4 ||
                                       currentTemplate.AmountInWordsLine2.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                                       e.Y > currentTemplate.AmountInWordsLine2.PixelRectangle.Y + currentTemplate.AmountInWordsLine2.PixelRectangle.Height - 4 && e.X > currentTemplate.AmountInWordsLine2.PixelRectangle.X + currentTemplate.AmountInWordsLine2.PixelRectangle.Width - 4 ||
                                       currentTemplate.Stamp.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                        e.Y > currentTemplate.Stamp.PixelRectangle.Y + currentTemplate.Stamp.PixelRectangle.Height - 4 && e.X > currentTemplate.Stamp.PixelRectangle.X + currentTemplate.Stamp.PixelRectangle.Width - 4 ||
                        currentTemplate.Stamp2.PixelRectangle.Contains(e.X - 3, e.Y - 3) &&
                        e.Y > currentTemplate.Stamp2.PixelRectangle.Y + currentTemplate.Stamp2.PixelRectangle.Height - 4 && e.X > currentTemplate.Stamp2.PixelRectangle.X + currentTemplate.Stamp2.PixelRectangle.Width - 4)
            {
                drawStatus = DrawStatus.ResizingWENS;
            }
            else if (currentTemplate.Amount.PixelRectangle.Contains(e.X - 3, e.Y) &&
                    e.X > currentTemplate.Amount.PixelRectangle.X + currentTemplate.Amount.PixelRectangle.Width - 4 ||
                currentTemplate.Date.PixelRectangle.Contains(e.X - 3, e.Y) &&
                                       e.X > currentTemplate.Date.PixelRectangle.X + currentTemplate.Date.PixelRectangle.Width - 4 ||
                                       currentTemplate.Payee.PixelRectangle.Contains(e.X - 3, e.Y) &&
                           e.X > currentTemplate.Payee.PixelRectangle.X + currentTemplate.Payee.PixelRectangle.Width - 4 ||
                         currentTemplate.AmountInWordsLine1.PixelRectangle.Contains(e.X - 3, e.Y) &&
                            e.X > currentTemplate.AmountInWordsLine1.PixelRectangle.X + currentTemplate.AmountInWordsLine1.PixelRectangle.Width - 4 ||
                                       currentTemplate.AmountInWordsLine2.PixelRectangle.Contains(e.X - 3, e.Y) &&
                            e.X > currentTemplate.AmountInWordsLine2.PixelRectangle.X + currentTemplate.AmountInWordsLine2.PixelRectangle.Width - 4 ||
                      currentTemplate.Stamp.PixelRectangle.Contains(e.X - 3, e.Y) &&
                        e.X > currentTemplate.Stamp.PixelRectangle.X + currentTemplate.Stamp.PixelRectangle.Width - 4 ||
                        currentTemplate.Stamp2.PixelRectangle.Contains(e.X - 3, e.Y) &&
                        e.X > currentTemplate.Stamp2.PixelRectangle.X + currentTemplate.Stamp2.PixelRectangle.Width - 4)
            {
                drawStatus = DrawStatus.ResizingWE;
            }
            else if (currentTemplate.Amount.PixelRectangle.Contains(e.X, e.Y - 3) &&
                    e.Y > currentTemplate.Amount.PixelRectangle.Y + currentTemplate.Amount.PixelRectangle.Height - 4 ||
                currentTemplate.Date.PixelRectangle.Contains(e.X, e.Y - 3) &&
                                       e.Y > currentTemplate.Date.PixelRectangle.Y + currentTemplate.Date.PixelRectangle.Height - 4 ||
                                       currentTemplate.Payee.PixelRectangle.Contains(e.X, e.Y - 3) &&
                                       e.Y > currentTemplate.Payee.PixelRectangle.Y + currentTemplate.Payee.PixelRectangle.Height - 4 ||
                                       currentTemplate.AmountInWordsLine1.PixelRectangle.Contains(e.X, e.Y - 3) &&
                                       e.Y > currentTemplate.AmountInWordsLine1.PixelRectangle.Y + currentTemplate.AmountInWordsLine1.PixelRectangle.Height - 4 ||
                                       currentTemplate.AmountInWordsLine2.PixelRectangle.Contains(e.X, e.Y - 3) &&
                                       e.Y > currentTemplate.AmountInWordsLine2.PixelRectangle.Y + currentTemplate.AmountInWordsLine2.PixelRectangle.Height - 4 ||
                      currentTemplate.Stamp.PixelRectangle.Contains(e.X, e.Y - 3) &&
                        e.Y > currentTemplate.Stamp.PixelRectangle.Y + currentTemplate.Stamp.PixelRectangle.Height - 4 ||
                        currentTemplate.Stamp2.PixelRectangle.Contains(e.X, e.Y - 3) &&
                        e.Y > currentTemplate.Stamp2.PixelRectangle.Y + currentTemplate.Stamp2.PixelRectangle.Height - 4)
            {
                // When no edge zone is hit, drawStatus keeps the value left by the last MouseMove,
                // which is Idle after hovering.
                drawStatus = DrawStatus.ResizingNS;
            }

            // Fields are hit-tested in a fixed priority order, so where fields overlap the earlier
            // one wins: Amount, Date, Stamp, Stamp2, Payee, then the two words lines. The 3-pixel
            // shift takes in a strip just past the right and bottom edges and drops the first 3
            // pixels at the left and top.
            if (currentTemplate.Amount.PixelRectangle.Contains(e.X - 3, e.Y - 3))
            {
                DesignObject = DesignObjects.Amount;
            }
            else if (currentTemplate.Date.PixelRectangle.Contains(e.X - 3, e.Y - 3))
            {
                DesignObject = DesignObjects.Date;
            }
            else if (currentTemplate.Stamp.PixelRectangle.Contains(e.X - 3, e.Y - 3))
            {
                DesignObject = DesignObjects.Stamp1;
            }
            else if (currentTemplate.Stamp2.PixelRectangle.Contains(e.X - 3, e.Y - 3))
            {
                DesignObject = DesignObjects.Stamp2;
            }
            else if (currentTemplate.Payee.PixelRectangle.Contains(e.X - 3, e.Y - 3))
            {
                DesignObject = DesignObjects.Payee;
            }
            else if (currentTemplate.AmountInWordsLine1.PixelRectangle.Contains(e.X - 3, e.Y - 3))
            {
                DesignObject = DesignObjects.AW1;
            }
            else if (currentTemplate.AmountInWordsLine2.PixelRectangle.Contains(e.X - 3, e.Y - 3))
            {
                DesignObject = DesignObjects.AW2;
            }
            else
            {
                DesignObject = DesignObjects.None;
            }
            SelectObject();
            if (currentTemplate.SelectedObject != null)
            {
                // The drag starts from the selected field's current pixel rectangle. With nothing
                // selected it starts from an empty rectangle at the origin.
                tempDrawRect = currentTemplate.SelectedObject.PixelRectangle;
            }
            else
            {
                tempDrawRect = new Rectangle();
            }
            // Records the offset from the press to the rectangle's corner, which MouseMove adds
            // back to keep the grab point.
            deltaRect = new Rectangle(tempDrawRect.X - e.X, tempDrawRect.Y - e.Y, tempDrawRect.Width, tempDrawRect.Height);

            prevMouseDownPoint = mouseDownPoint = e.Location;

            pictureBoxDesign.Refresh();
        }

        /// <summary>
        /// The setter also refreshes the setup panel. Code that assigns designObject directly skips
        /// that.
        /// </summary>
        private DesignObjects DesignObject
        {
            get
            {
                return designObject;
            }
            set
            {
                designObject = value;
                SelectSetupField();
            }
        }
        /// <summary>
        /// True while SelectSetupField fills the editors. Without it their ValueChanged handlers
        /// would write the displayed values back into the field; for example, a negative Left shown
        /// as 0 would overwrite the field with 0.
        /// </summary>
        private bool isSelecting=false;
        /// <summary>
        /// Maps the selection to its PrintObject, enables the panel only when a field is selected,
        /// hides the font picker for the two stamps, and loads the editors. Exceptions while
        /// loading the editors are swallowed, and currentSetupField is still updated at the end.
        /// </summary>
        private void SelectSetupField()
        {
            isSelecting = true;
            PrintObject p;
            if (designObject == DesignObjects.Amount)
            {
                p = currentTemplate.Amount;
            }
            else if (designObject == DesignObjects.AW1)
            {
                p = currentTemplate.AmountInWordsLine1;
            }
            else if (designObject == DesignObjects.AW2)
            {
                p = currentTemplate.AmountInWordsLine2;
            }
            else if (designObject == DesignObjects.Date)
            {
                p = currentTemplate.Date;
            }
            else if (designObject == DesignObjects.Payee)
            {
                p = currentTemplate.Payee;
            }
            else if (designObject == DesignObjects.Stamp1)
            {
                p = currentTemplate.Stamp;
            }
            else if (designObject == DesignObjects.Stamp2)
            {
                p = currentTemplate.Stamp2;
            }
            else
            {
                p = null;
            }

            if (p == null)
            {
                panelFieldSetup.Enabled = false;
            }
            else
            {
                panelFieldSetup.Enabled = true;
            }
            if (designObject == DesignObjects.Stamp1 || designObject == DesignObjects.Stamp2)
            {
                fontSelectionControl.Visible = false;
            }
            else
            {
                fontSelectionControl.Visible = true;
            }
            if (p != null)
            {
                try
                {
                    // A negative Left or Top is shown as 0. The field itself keeps its value
                    // because the guard stops write-back.
                    if (p.Left < 0)
                    {
                        textBoxLeft.Value = 0;
                    }
                    else
                    {
                        textBoxLeft.Value = p.Left;
                    }
                    if (p.Top < 0)
                    {
                        textBoxTop.Value = 0;
                    }
                    else
                    {
                        textBoxTop.Value = p.Top;
                    }
                    textBoxWidth.Value = p.Width;
                    textBoxHeight.Value = p.Height;
                    fontSelectionControl.SelectedFont = p.Font;
                }
                catch { }
            }
            currentSetupField = p;
            isSelecting = false;
        }

        /// <summary>
        /// Points currentTemplate.SelectedObject at the selected field and sets selectRect to its
        /// pixel rectangle, grown for the outline. With no selection only SelectedObject is
        /// cleared. The outline is drawn only when a field is selected.
        /// </summary>
        private void SelectObject()
        {
            if (designObject == DesignObjects.Amount)
            {
               selectRect = currentTemplate.Amount.PixelRectangle;
               currentTemplate.SelectedObject = currentTemplate.Amount;
            }
            else if (designObject == DesignObjects.AW1)
            {
               selectRect = currentTemplate.AmountInWordsLine1.PixelRectangle;
               currentTemplate.SelectedObject = currentTemplate.AmountInWordsLine1;
            }
            else if (designObject == DesignObjects.AW2)
            {
                selectRect = currentTemplate.AmountInWordsLine2.PixelRectangle;
                currentTemplate.SelectedObject = currentTemplate.AmountInWordsLine2;
            }
            else if (designObject == DesignObjects.Date)
            {
                selectRect = currentTemplate.Date.PixelRectangle;
                currentTemplate.SelectedObject = currentTemplate.Date;
            }
            else if (designObject == DesignObjects.Payee)
            {
                selectRect = currentTemplate.Payee.PixelRectangle;
                currentTemplate.SelectedObject = currentTemplate.Payee;
            }
            else if (designObject == DesignObjects.Stamp1)
            {
                selectRect = currentTemplate.Stamp.PixelRectangle;
                currentTemplate.SelectedObject = currentTemplate.Stamp;
            }
            else if (designObject == DesignObjects.Stamp2)
            {
                selectRect = currentTemplate.Stamp2.PixelRectangle;
                currentTemplate.SelectedObject = currentTemplate.Stamp2;
            }
            else
            {
                currentTemplate.SelectedObject = null;
            }

            // Grows the rectangle by 2 pixels on each side. For example, (100, 50, 80, 20) becomes
            // (98, 48, 84, 24).
            selectRect.X -= 2;
            selectRect.Width += 4;
            selectRect.Y -= 2;
            selectRect.Height += 4;
            
        }

        private void pictureBoxDesign_MouseUp(object sender, MouseEventArgs e)
        {
            if (currentTemplate.SelectedObject != null)
            {
                if (drawStatus == DrawStatus.Moving)
                {
                    // A move takes the dragged preview position as the field's new pixel
                    // rectangle.
                    currentTemplate.SelectedObject.PixelRectangle = tempDrawRect;
                }
                else if (drawStatus == DrawStatus.ResizingWENS)
                {
                    // These resize formulas match PreviewSample's preview, so the committed size
                    // equals what was shown. Width grows by how far tempDrawRect.X moved, height
                    // by how far Y moved, and the origin stays put.
                    tempDrawRect = new Rectangle(currentTemplate.SelectedObject.PixelRectangle.X, currentTemplate.SelectedObject.PixelRectangle.Y,
                    (currentTemplate.SelectedObject.PixelRectangle.Width) + (tempDrawRect.X) - (currentTemplate.SelectedObject.PixelRectangle.X),
                        (currentTemplate.SelectedObject.PixelRectangle.Height) + (tempDrawRect.Y) - (currentTemplate.SelectedObject.PixelRectangle.Y));
                    currentTemplate.SelectedObject.PixelRectangle = tempDrawRect;
                }
                else if (drawStatus == DrawStatus.ResizingWE)
                {
                    tempDrawRect = new Rectangle(currentTemplate.SelectedObject.PixelRectangle.X, currentTemplate.SelectedObject.PixelRectangle.Y,
                    (currentTemplate.SelectedObject.PixelRectangle.Width) + (tempDrawRect.X) - (currentTemplate.SelectedObject.PixelRectangle.X),
                        (currentTemplate.SelectedObject.PixelRectangle.Height));
                    currentTemplate.SelectedObject.PixelRectangle = tempDrawRect;
                }
                else if (drawStatus == DrawStatus.ResizingNS)
                {
                    tempDrawRect = new Rectangle(currentTemplate.SelectedObject.PixelRectangle.X, currentTemplate.SelectedObject.PixelRectangle.Y,
                    currentTemplate.SelectedObject.PixelRectangle.Width,
                        (currentTemplate.SelectedObject.PixelRectangle.Height) + (tempDrawRect.Y) - (currentTemplate.SelectedObject.PixelRectangle.Y));
                    currentTemplate.SelectedObject.PixelRectangle = tempDrawRect;
                }
            }
            
            // The outline is rebuilt from the committed rectangle before the repaint. After that
            // the drag ends and the panel is reloaded with the new values.
            SelectObject();
            pictureBoxDesign.Refresh();
            drawStatus = DrawStatus.Idle;

            SelectSetupField();
        }

        /// <summary>
        /// Arrow keys nudge the selected field by UILib.ToPixel(1) pixels in that direction. Other
        /// keys leave x and y at 0, so the rectangle is rewritten unchanged and the box is simply
        /// repainted.
        /// </summary>
        private void textBoxDraw_KeyDown(object sender, KeyEventArgs e)
        {
            int x = 0;
            int y = 0;
            if (e.KeyCode == Keys.Down)
            {
                //1 milimeter
                y = UILib.ToPixel(1);
            }
            else if (e.KeyCode == Keys.Up)
            {
                y = -UILib.ToPixel(1);
            }
            else if (e.KeyCode == Keys.Right)
            {
                x = UILib.ToPixel(1);
            }
            else if (e.KeyCode == Keys.Left)
            {
                x = -UILib.ToPixel(1);
            }
            // The move is applied to the selected field's rectangle. With no selection nothing
            // moves.
            if (designObject == DesignObjects.Amount)
            {
                Rectangle r = currentTemplate.Amount.PixelRectangle;
                currentTemplate.Amount.PixelRectangle = new Rectangle(r.X + x,
                    r.Y + y, r.Width, r.Height);
            }
            else if (designObject == DesignObjects.AW1)
            {
                Rectangle r = currentTemplate.AmountInWordsLine1.PixelRectangle;
                currentTemplate.AmountInWordsLine1.PixelRectangle = new Rectangle(r.X + x,
                    r.Y + y, r.Width, r.Height);
            }
            else if (designObject == DesignObjects.AW2)
            {
                Rectangle r = currentTemplate.AmountInWordsLine2.PixelRectangle;
                currentTemplate.AmountInWordsLine2.PixelRectangle = new Rectangle(r.X + x,
                    r.Y + y, r.Width, r.Height);
            }
            else if (designObject == DesignObjects.Date)
            {
                Rectangle r = currentTemplate.Date.PixelRectangle;
                currentTemplate.Date.PixelRectangle = new Rectangle(r.X + x,
                    r.Y + y, r.Width, r.Height);
            }
            else if (designObject == DesignObjects.Payee)
            {
                Rectangle r = currentTemplate.Payee.PixelRectangle;
                currentTemplate.Payee.PixelRectangle = new Rectangle(r.X + x,
                    r.Y + y, r.Width, r.Height);
            }
            else if (designObject == DesignObjects.Stamp1)
            {
                Rectangle r = currentTemplate.Stamp.PixelRectangle;
                currentTemplate.Stamp.PixelRectangle = new Rectangle(r.X + x,
                    r.Y + y, r.Width, r.Height);
            }
            else if (designObject == DesignObjects.Stamp2)
            {
                Rectangle r = currentTemplate.Stamp2.PixelRectangle;
                currentTemplate.Stamp2.PixelRectangle = new Rectangle(r.X + x,
                    r.Y + y, r.Width, r.Height);
            }

            // The outline and the panel editors are updated so they follow the nudge.
            SelectObject();
            SelectSetupField();
            pictureBoxDesign.Refresh();
        }

        private void checkBoxGrid_CheckedChanged(object sender, EventArgs e)
        {
            // PreviewSample reads the check box at every paint, so repainting is enough to show or
            // hide the grid.
            pictureBoxDesign.Refresh();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Toggles between zoom 1 and 2. Hiding the 1x rulers shows the 2x rulers underneath,
            // which the designer keeps visible at almost the same place behind them.
            if (drawScale == 1)
            {
                drawScale = 2;
                button2.Text = "Zoom Out 100%";
                pictureBoxRulerH.Visible = pictureBoxRulerV.Visible = false;
            }
            else
            {
                drawScale = 1;
                button2.Text = "Zoom In 200%";
                pictureBoxRulerH.Visible = pictureBoxRulerV.Visible = true;
            }
            pictureBoxDesign.Refresh();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // The check state is flipped here by hand, and the panel's visibility follows it.
            toolStripButton2.Checked = !toolStripButton2.Checked;
            panelFieldSetup.Visible = toolStripButton2.Checked;
            if (panelFieldSetup.Visible)
            {
                // The design box gives up or takes back the panel width less 20 pixels: 211 - 20 =
                // 191, so 600 becomes 409 and back again. The horizontal rulers then match the new
                // width.
                pictureBoxDesign.Width -= (this.panelFieldSetup.Width-20);
            }
            else
            {
                pictureBoxDesign.Width += (this.panelFieldSetup.Width-20);
            }
            pictureBoxRulerH.Width = pictureBoxRulerH2X.Width = pictureBoxDesign.Width;
        }

        private void pictureBoxDesign_DoubleClick(object sender, EventArgs ex)
        {
            PrintObject po;
            // The hit test uses the last unzoomed point from MouseMove, with the same 3-pixel
            // shift and priority order as MouseDown. A double-click on empty space does nothing.
            Point pts = oldMousePoint;
            if (currentTemplate.Amount.PixelRectangle.Contains(pts.X - 3, pts.Y - 3))
            {
                po = currentTemplate.Amount;
            }
            else if (currentTemplate.Date.PixelRectangle.Contains(pts.X - 3, pts.Y - 3))
            {
                po = currentTemplate.Date;
            }
            else if (currentTemplate.Stamp.PixelRectangle.Contains(pts.X - 3, pts.Y - 3))
            {
                po = currentTemplate.Stamp;
            }
            else if (currentTemplate.Stamp2.PixelRectangle.Contains(pts.X - 3, pts.Y - 3))
            {
                po = currentTemplate.Stamp2;
            }
            else if (currentTemplate.Payee.PixelRectangle.Contains(pts.X - 3, pts.Y - 3))
            {
                po = currentTemplate.Payee;
            }
            else if (currentTemplate.AmountInWordsLine1.PixelRectangle.Contains(pts.X - 3, pts.Y - 3))
            {
                po = currentTemplate.AmountInWordsLine1;
            }
            else if (currentTemplate.AmountInWordsLine2.PixelRectangle.Contains(pts.X - 3, pts.Y - 3))
            {
                po = currentTemplate.AmountInWordsLine2;
            }
            else
            {
                return;
            }
            DesignObjectSettingForm frm = new DesignObjectSettingForm();
            frm.DesignObject = po;
            // Stamps have no font, so the dialog hides its font section for them.
            if (po == currentTemplate.Stamp||po==currentTemplate.Stamp2)
            {
                frm.ShowFont = false;
            }
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // po is compared by reference with each slot to find which field to replace with
                // the dialog's result.
                if (po == currentTemplate.Amount)
                {
                    currentTemplate.Amount = frm.DesignObject;
                }
                else if (po == currentTemplate.AmountInWordsLine1)
                {
                    currentTemplate.AmountInWordsLine1 = frm.DesignObject;
                }
                else if (po == currentTemplate.AmountInWordsLine2)
                {
                    currentTemplate.AmountInWordsLine2 = frm.DesignObject;
                }
                else if (po == currentTemplate.Payee)
                {
                    currentTemplate.Payee = frm.DesignObject;
                }
                else if (po == currentTemplate.Stamp)
                {
                    currentTemplate.Stamp = frm.DesignObject;
                }
                else if (po == currentTemplate.Stamp2)
                {
                    currentTemplate.Stamp2 = frm.DesignObject;
                }
                else if (po == currentTemplate.Date)
                {
                    currentTemplate.Date = frm.DesignObject;
                }
                // The outline and the panel are repointed in case the slot now holds a different
                // object.
                SelectObject();
                SelectSetupField();
            }
        }

        private void textBoxLeft_ValueChanged(object sender, EventArgs e)
        {
            if (isSelecting)
            {
                return;
            }
            if (currentSetupField == null)
            {
                return;
            }
            // Changes are ignored while the panel is being filled or when nothing is selected. The
            // value is taken as its absolute, so -5 becomes 5, and the outline follows it.
            currentSetupField.Left = Math.Abs(int.Parse(textBoxLeft.Value.ToString()));
            SelectObject();
            pictureBoxDesign.Refresh();
        }

        private void textBoxTop_ValueChanged(object sender, EventArgs e)
        {
            if (isSelecting)
            {
                return;
            }
            if (currentSetupField == null)
            {
                return;
            }
            // Top follows the same guard and absolute-value rule as Left.
            currentSetupField.Top = Math.Abs(int.Parse(textBoxTop.Value.ToString()));
            SelectObject();
            pictureBoxDesign.Refresh();
        }

        private void textBoxWidth_ValueChanged(object sender, EventArgs e)
        {
            if (isSelecting)
            {
                return;
            }
            if (currentSetupField == null)
            {
                return;
            }
            // Width follows the same guard and absolute-value rule as Left.
            currentSetupField.Width = Math.Abs(int.Parse(textBoxWidth.Value.ToString()));
            SelectObject();
            pictureBoxDesign.Refresh();
        }

        private void textBoxHeight_ValueChanged(object sender, EventArgs e)
        {
            if (isSelecting)
            {
                return;
            }
            if (currentSetupField == null)
            {
                return;
            }
            // Height follows the same guard and absolute-value rule as Left.
            currentSetupField.Height = Math.Abs(int.Parse(textBoxHeight.Value.ToString()));
            SelectObject();
            pictureBoxDesign.Refresh();
        }

        private void fontSelectionControl_SelectedFontChanged(object sender, EventArgs e)
        {
            if (isSelecting)
            {
                return;
            }
            if (currentSetupField == null)
            {
                return;
            }
            // The chosen font goes straight to the selected field. The stamps never reach here,
            // because the picker is hidden for them.
            currentSetupField.Font = fontSelectionControl.SelectedFont;
            SelectObject();
            pictureBoxDesign.Refresh();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Each click opens a new, non-modal list window.
            PrintTemplateListForm frm = new PrintTemplateListForm();
            frm.Show();
        }

        private void textBoxLeftMargin_ValueChanged(object sender, EventArgs e)
        {
            // There is no isSelecting guard, so this also runs when FillData or ClearForm set the
            // editor, and those callers clear the dirty flag afterwards. No repaint is needed
            // because PreviewSample applies template margins only when printing.
            currentTemplate.LeftMargin = int.Parse(textBoxLeftMargin.Value.ToString());
            isTemplateDirty = true;
        }

        private void textBoxTopMargin_ValueChanged(object sender, EventArgs e)
        {
            // Works the same way as the left margin handler.
            currentTemplate.TopMargin = int.Parse(textBoxTopMargin.Value.ToString());
            isTemplateDirty = true;
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to duplicate this template?",
                "Duplicate", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Reloads the stored template named in the code box. LoadData runs CanClose first,
                // so unsaved edits are saved, discarded or cancelled. An empty code box makes
                // LoadData return at once, and the current name is copied as it stands.
                LoadData(this.textBoxCode.Text);
                // Edits still pending mean the user cancelled the load, and with it the copy.
                if (this.textBoxCode.Text.Trim() != "" && IsDirty)
                    return;
                // The copy is renamed and switched to new mode, so the next save inserts it and
                // ValidateData checks the new name for duplicates. For example, "Standard" becomes
                // "Copy of Standard".
                textBoxName.Text = "Copy of " + textBoxName.Text;
                IsNewRecord = true;
                textBoxName.Focus();
                textBoxName.SelectAll();
            }
        }

    }
}
