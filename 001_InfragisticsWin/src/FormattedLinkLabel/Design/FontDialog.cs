/*
 * A modal dialog that wraps a display text in a font tag built from the face, size and fore colour
 * the user picks. The constructor stores the text, then InitializeUI sets the colour defaults,
 * clears the editors, fills the size list and localizes the captions. Each editor's ValueChanged
 * event goes to control_ValueChanged, which rebuilds FontTag from Prefix, the display text and
 * PostFix and shows it in the preview label. Prefix and PostFix share the IsAnythingSet test, so
 * they are either both empty or both present, and the result is then the bare text or the text
 * wrapped in one tag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Design;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using System.Text;

namespace Infragistics.Win.FormattedLinkLabel.Design
{
	/// <summary>
	/// Dialog for building a font tag around the display text.
	/// </summary>
	public class FontDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Panel used for holding the OK and Cancel buttons.
		/// </summary>
		private System.Windows.Forms.Panel pnlButtons;
		/// <summary>
		/// OK button.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton	btnOK;
		/// <summary>
		/// Cancel button.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton	btnCancel;
        /// <summary>
        /// Group box to hold 'Font' properties.
        /// </summary>
		private Infragistics.Win.Misc.UltraGroupBox ugbEdit;
		/// <summary>
		/// General panel to attach to the Font GroupBox
		/// </summary>
		private System.Windows.Forms.Panel pnlEdit;
		private UltraWinToolbars.UltraToolbarsDockArea			_pnlEdit_Toolbars_Dock_Area_Left;
		private UltraWinToolbars.UltraToolbarsDockArea			_pnlEdit_Toolbars_Dock_Area_Right;
		private UltraWinToolbars.UltraToolbarsDockArea			_pnlEdit_Toolbars_Dock_Area_Top;
		private UltraWinToolbars.UltraToolbarsDockArea			_pnlEdit_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.Misc.UltraGroupBox	ugbPreview;
		/// <summary>
		/// General panel to attach to the Preview GroupBox
		/// </summary>
		private System.Windows.Forms.Panel pnlPreview;
        private UltraLabel lblPreview;
        private UltraFontNameEditor ufneName;
        private UltraLabel lblSize;
        private UltraComboEditor cbSize;
        private UltraColorPicker cpForeColor;
        private UltraLabel lblForeColor;
        private UltraLabel lblBackColor;
        private UltraColorPicker cpBackColor;
        private UltraButton btnResetFontName;
        private UltraButton btnResetFontSize;
        private UltraButton btnResetFontForeColor;
        private UltraButton btnResetFontBackColor;
        private UltraLabel lblFontName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Assigned once by Initialize and never changed afterwards; if it is null, string.Format
		/// in FontTag puts nothing between the tags.
		/// </summary>
		private string displayText = null;        

		/// <summary>
		/// InitializeComponent must run first so the controls exist, and Initialize must run before
		/// InitializeUI because InitializeUI writes FontTag, which reads the stored display text,
		/// into the preview.
		/// </summary>
		public FontDialog(string displayText)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Runs after InitializeComponent, so it acts on the header appearances the designer
            // code has just assigned to both group boxes.
            Infragistics.Win.Design.DesignerUtilities.ApplyOffice2003Gradient(this.ugbEdit.HeaderAppearance);
            Infragistics.Win.Design.DesignerUtilities.ApplyOffice2003Gradient(this.ugbPreview.HeaderAppearance);


			this.Initialize(displayText);

			//initialize the UI.  
			this.InitializeUI();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null and this check
				// keeps Dispose from throwing.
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
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.ugbEdit = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlEdit = new System.Windows.Forms.Panel();
			this.btnResetFontBackColor = new Infragistics.Win.Misc.UltraButton();
			this.btnResetFontForeColor = new Infragistics.Win.Misc.UltraButton();
			this.btnResetFontSize = new Infragistics.Win.Misc.UltraButton();
			this.btnResetFontName = new Infragistics.Win.Misc.UltraButton();
			this.lblBackColor = new Infragistics.Win.Misc.UltraLabel();
			this.cpBackColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.lblForeColor = new Infragistics.Win.Misc.UltraLabel();
			this.cpForeColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.cbSize = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblSize = new Infragistics.Win.Misc.UltraLabel();
			this.ufneName = new Infragistics.Win.UltraWinEditors.UltraFontNameEditor();
			this.lblFontName = new Infragistics.Win.Misc.UltraLabel();
			this._pnlEdit_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ugbPreview = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.lblPreview = new Infragistics.Win.Misc.UltraLabel();
			this.pnlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).BeginInit();
			this.ugbEdit.SuspendLayout();
			this.pnlEdit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cpBackColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cpForeColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ufneName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).BeginInit();
			this.ugbPreview.SuspendLayout();
			this.pnlPreview.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnOK,
            this.btnCancel});
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 292);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(458, 48);
			this.pnlButtons.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(226, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 29);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(346, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 29);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			// 
			// ugbEdit
			// 
			this.ugbEdit.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
			this.ugbEdit.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnlEdit});
			this.ugbEdit.Dock = System.Windows.Forms.DockStyle.Top;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			appearance3.BackColor2 = System.Drawing.Color.Blue;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.ForeColor = System.Drawing.Color.White;
			this.ugbEdit.HeaderAppearance = appearance3;
			this.ugbEdit.Name = "ugbEdit";
			this.ugbEdit.Size = new System.Drawing.Size(458, 168);
			this.ugbEdit.SupportThemes = false;
			this.ugbEdit.TabIndex = 0;
			this.ugbEdit.Text = "Edit Font information here";
			// 
			// pnlEdit
			// 
			this.pnlEdit.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnResetFontBackColor,
            this.btnResetFontForeColor,
            this.btnResetFontSize,
            this.btnResetFontName,
            this.lblBackColor,
            this.cpBackColor,
            this.lblForeColor,
            this.cpForeColor,
            this.cbSize,
            this.lblSize,
            this.ufneName,
            this.lblFontName,
            this._pnlEdit_Toolbars_Dock_Area_Left,
            this._pnlEdit_Toolbars_Dock_Area_Right,
            this._pnlEdit_Toolbars_Dock_Area_Top,
            this._pnlEdit_Toolbars_Dock_Area_Bottom});
			this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlEdit.Location = new System.Drawing.Point(1, 19);
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEdit.Size = new System.Drawing.Size(456, 148);
			this.pnlEdit.TabIndex = 0;
			// 
			// btnResetFontBackColor
			// 
			this.btnResetFontBackColor.Location = new System.Drawing.Point(384, 104);
			this.btnResetFontBackColor.Name = "btnResetFontBackColor";
			this.btnResetFontBackColor.Size = new System.Drawing.Size(64, 24);
			this.btnResetFontBackColor.TabIndex = 19;
			this.btnResetFontBackColor.Text = "Reset";
			this.btnResetFontBackColor.Click += new System.EventHandler(this.btnResetFontBackColor_Click);
			// 
			// btnResetFontForeColor
			// 
			this.btnResetFontForeColor.Location = new System.Drawing.Point(152, 104);
			this.btnResetFontForeColor.Name = "btnResetFontForeColor";
			this.btnResetFontForeColor.Size = new System.Drawing.Size(64, 24);
			this.btnResetFontForeColor.TabIndex = 18;
			this.btnResetFontForeColor.Text = "Reset";
			this.btnResetFontForeColor.Click += new System.EventHandler(this.btnResetFontForeColor_Click);
			// 
			// btnResetFontSize
			// 
			this.btnResetFontSize.Location = new System.Drawing.Point(384, 32);
			this.btnResetFontSize.Name = "btnResetFontSize";
			this.btnResetFontSize.Size = new System.Drawing.Size(64, 24);
			this.btnResetFontSize.TabIndex = 17;
			this.btnResetFontSize.Text = "Reset";
			this.btnResetFontSize.Click += new System.EventHandler(this.btnResetFontSize_Click);
			// 
			// btnResetFontName
			// 
			this.btnResetFontName.Location = new System.Drawing.Point(152, 32);
			this.btnResetFontName.Name = "btnResetFontName";
			this.btnResetFontName.Size = new System.Drawing.Size(64, 24);
			this.btnResetFontName.TabIndex = 16;
			this.btnResetFontName.Text = "Reset";
			this.btnResetFontName.Click += new System.EventHandler(this.btnResetFontName_Click);
			// 
			// lblBackColor
			// 
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblBackColor.Appearance = appearance1;
			this.lblBackColor.Location = new System.Drawing.Point(240, 80);
			this.lblBackColor.Name = "lblBackColor";
			this.lblBackColor.Size = new System.Drawing.Size(208, 23);
			this.lblBackColor.TabIndex = 15;
			this.lblBackColor.Text = "&BackColor";
			// 
			// cpBackColor
			// 
			this.cpBackColor.Location = new System.Drawing.Point(240, 104);
			this.cpBackColor.Name = "cpBackColor";
			this.cpBackColor.Size = new System.Drawing.Size(144, 24);
			this.cpBackColor.TabIndex = 14;
			this.cpBackColor.Text = "Control";
			this.cpBackColor.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// lblForeColor
			// 
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblForeColor.Appearance = appearance2;
			this.lblForeColor.Location = new System.Drawing.Point(8, 80);
			this.lblForeColor.Name = "lblForeColor";
			this.lblForeColor.Size = new System.Drawing.Size(208, 23);
			this.lblForeColor.TabIndex = 13;
			this.lblForeColor.Text = "&ForeColor";
			// 
			// cpForeColor
			// 
			this.cpForeColor.Location = new System.Drawing.Point(8, 104);
			this.cpForeColor.Name = "cpForeColor";
			this.cpForeColor.Size = new System.Drawing.Size(144, 24);
			this.cpForeColor.TabIndex = 12;
			this.cpForeColor.Text = "Control";
			this.cpForeColor.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// cbSize
			// 
			this.cbSize.Location = new System.Drawing.Point(240, 32);
			this.cbSize.Name = "cbSize";
			this.cbSize.Size = new System.Drawing.Size(144, 24);
			this.cbSize.TabIndex = 11;
			this.cbSize.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// lblSize
			// 
			appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblSize.Appearance = appearance4;
			this.lblSize.Location = new System.Drawing.Point(240, 8);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(208, 23);
			this.lblSize.TabIndex = 10;
			this.lblSize.Text = "&Size";
			// 
			// ufneName
			// 
			this.ufneName.Location = new System.Drawing.Point(8, 32);
			this.ufneName.Name = "ufneName";
			this.ufneName.Size = new System.Drawing.Size(144, 24);
			this.ufneName.TabIndex = 9;
			this.ufneName.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// lblFontName
			// 
			appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblFontName.Appearance = appearance5;
			this.lblFontName.Location = new System.Drawing.Point(8, 8);
			this.lblFontName.Name = "lblFontName";
			this.lblFontName.Size = new System.Drawing.Size(208, 23);
			this.lblFontName.TabIndex = 4;
			this.lblFontName.Text = "Font &Name";
			// 
			// _pnlEdit_Toolbars_Dock_Area_Left
			// 
			this._pnlEdit_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._pnlEdit_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Left.Name = "_pnlEdit_Toolbars_Dock_Area_Left";
			this._pnlEdit_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 148);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Right
			// 
			this._pnlEdit_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._pnlEdit_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(456, 0);
			this._pnlEdit_Toolbars_Dock_Area_Right.Name = "_pnlEdit_Toolbars_Dock_Area_Right";
			this._pnlEdit_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 148);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Top
			// 
			this._pnlEdit_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._pnlEdit_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Top.Name = "_pnlEdit_Toolbars_Dock_Area_Top";
			this._pnlEdit_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(456, 0);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Bottom
			// 
			this._pnlEdit_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 148);
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Name = "_pnlEdit_Toolbars_Dock_Area_Bottom";
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(456, 0);
			// 
			// ugbPreview
			// 
			this.ugbPreview.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
			this.ugbPreview.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnlPreview});
			this.ugbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			appearance6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			appearance6.BackColor2 = System.Drawing.Color.Blue;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance6.ForeColor = System.Drawing.Color.White;
			this.ugbPreview.HeaderAppearance = appearance6;
			this.ugbPreview.Location = new System.Drawing.Point(0, 168);
			this.ugbPreview.Name = "ugbPreview";
			this.ugbPreview.Size = new System.Drawing.Size(458, 124);
			this.ugbPreview.SupportThemes = false;
			this.ugbPreview.TabIndex = 1;
			this.ugbPreview.Text = "Preview";
			// 
			// pnlPreview
			// 
			this.pnlPreview.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblPreview});
			this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPreview.Location = new System.Drawing.Point(1, 19);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(456, 104);
			this.pnlPreview.TabIndex = 0;
			// 
			// lblPreview
			// 
			this.lblPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPreview.Name = "lblPreview";
			this.lblPreview.Size = new System.Drawing.Size(456, 104);
			this.lblPreview.TabIndex = 0;
			// 
			// FontDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(458, 340);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ugbPreview,
            this.ugbEdit,
            this.pnlButtons});
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FontDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Font Face Tag Editor";
			this.pnlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).EndInit();
			this.ugbEdit.ResumeLayout(false);
			this.pnlEdit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cpBackColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cpForeColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ufneName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).EndInit();
			this.ugbPreview.ResumeLayout(false);
			this.pnlPreview.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Initialize / Reset methods

		private void Initialize(string displayText)
		{
			//save the display text
			this.displayText = displayText;
		}

		/// <summary>
		/// Reset runs before the size list is filled, so the size combo starts with empty text
		/// rather than a selected item, and Prefix emits no size attribute until the user chooses
		/// one.
		/// </summary>
		private void InitializeUI()
		{
			//FormattedLinkLabel allows you to specify a color as Transparent.  Member properties (title, items, etc.) 
			//  aren't able to do this, but we want to respect this feature and allow the user to specify Transparent
			//  if need be.  By setting the cpxxxColor.DefaultColor to Empty, we allow the user to clear the color chosen
			//  in the dropdown by clicking on the 'X' next to the color combo
			this.cpForeColor.DefaultColor = Color.Empty;
			this.cpBackColor.DefaultColor = Color.Empty;

            // BackColor is not supported on URLs so hide the backcolor property.
            // 
            this.lblBackColor.Visible = false;
            // The back colour picker is hidden, so after Reset its Color stays Empty,
            // IsBackColorSet stays false and Prefix never writes a backcolor attribute.
            this.cpBackColor.Visible = false;
            this.btnResetFontBackColor.Visible = false;

			//Reset
			this.Reset();

            

			//
			//populate the size combo box
			this.cbSize.Items.Clear();
			// Prefix copies cbSize.Text as it stands, so choosing "12" here yields size="12" in
			// the tag.
			this.cbSize.Items.Add("8");
			this.cbSize.Items.Add("9");
			this.cbSize.Items.Add("10");
			this.cbSize.Items.Add("11");
			this.cbSize.Items.Add("12");
			this.cbSize.Items.Add("14");
			this.cbSize.Items.Add("16");
			this.cbSize.Items.Add("18");
			this.cbSize.Items.Add("20");
			this.cbSize.Items.Add("22");
			this.cbSize.Items.Add("24");
			this.cbSize.Items.Add("26");
			this.cbSize.Items.Add("28");
			this.cbSize.Items.Add("36");
			this.cbSize.Items.Add("48");
			this.cbSize.Items.Add("72");

			//Preview the text.  default should be standard text (no font tag)
			this.lblPreview.Text = this.FontTag;

			//Localize several components here
			this.Text = SR.GetString("FormattedLinkLabelEditor_FontDialog_Dialog_Title");
			this.ugbEdit.Text = SR.GetString("FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit");
			this.ugbPreview.Text = SR.GetString("FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview");
			this.lblFontName.Text = SR.GetString("FormattedLinkLabelEditor_FontDialog_FontName");
			this.lblSize.Text = SR.GetString("FormattedLinkLabelEditor_FontDialog_Size");
			this.lblForeColor.Text = SR.GetString("FormattedLinkLabelEditor_FontDialog_ForeColor");

			//reset the reset buttons on the GroupBoxes
			this.btnResetFontName.Text = SR.GetString("FormattedLinkLabelEditor_FontDialog_Reset_Button");
			// All three visible reset buttons share one localized caption.
			this.btnResetFontSize.Text = SR.GetString("FormattedLinkLabelEditor_FontDialog_Reset_Button");	
			this.btnResetFontForeColor.Text = SR.GetString("FormattedLinkLabelEditor_FontDialog_Reset_Button");		
		}

		/// <summary>
		/// Puts every editor back in the state the Is...Set checks treat as unset: empty text for
		/// name and size, Color.Empty for both colours.
		/// </summary>
		private void Reset()
		{
			this.ResetFontName();
			this.ResetFontSize();
			this.ResetFontForeColor();
			this.ResetFontBackColor();
		}

		private void ResetFontName()
		{
			this.ufneName.Text = string.Empty;
		}

		private void ResetFontSize()
		{
			this.cbSize.Text = string.Empty;
		}

		private void ResetFontForeColor()
		{
			this.cpForeColor.Color = Color.Empty;
		}

		private void ResetFontBackColor()
		{
			this.cpBackColor.Color = Color.Empty;
		}
		#endregion

		#region Convenience methods
		private static bool IsStringEmpty(string s)
		{
			// Whitespace counts as empty, e.g. "   " trims to length 0 and returns true, so a name
			// made only of spaces adds no face attribute.
			return s == null || s.Trim().Length == 0;
		}
		#endregion

		#region Private Properties
		/// <summary>
		/// Gets the display text.  This is the text displayed for the anchor
		/// </summary>
		private string DisplayText
		{
			get
			{
				return this.displayText;
			}
		}

		/// <summary>
		/// Determines if the Name Editor has a font name specified
		/// </summary>
		private bool IsNameSet
		{
			get
			{
				return !FontDialog.IsStringEmpty(this.ufneName.Text);
			}
		}

		/// <summary>
		/// Determines if the Size ComboEditor has a size specified
		/// </summary>
		private bool IsSizeSet
		{
			get
			{
				return !FontDialog.IsStringEmpty(this.cbSize.Text);
			}
		}

		/// <summary>
		/// Determines if the ForeColor has been set
		/// </summary>
		private bool IsForeColorSet
		{
			get
			{
				// Only Empty counts as unset, so Transparent is written like any other colour.
				return !this.cpForeColor.Color.IsEmpty;
			}
		}

		/// <summary>
		/// Determines if the BackColor has been set
		/// </summary>
		private bool IsBackColorSet
		{
			get
			{
				return !this.cpBackColor.Color.IsEmpty;
			}
		}

		/// <summary>
		/// Shared gate for Prefix and PostFix, which keeps the opening and closing tags in step.
		/// </summary>
		private bool IsAnythingSet
		{
			get
			{
				return this.IsNameSet || this.IsSizeSet || this.IsForeColorSet || this.IsBackColorSet;
			}
		}

		/// <summary>
		/// Gets the prefix tag created using the properties settable by the FontDialog
		/// </summary>
		public string Prefix
		{
			get
			{
				//if nothing has been changed, return string.empty
				if (!this.IsAnythingSet)
					return string.Empty;

				//some property has been changed, build the tag and return it.
				StringBuilder sb = new StringBuilder();
				// Attributes are appended in a fixed order: face, size, color, backcolor. With
				// name "Arial" and size "12" set and no colour, the result is <font face="Arial"
				// size="12">.
				sb.Append("<font");
				
				//font name
				if (this.IsNameSet)
				{
					// Trim is used only in the emptiness test; the untrimmed editor text is what
					// goes into the attribute.
					sb.AppendFormat(" face=\"{0}\"", this.ufneName.Text);
				}

				//size
				if (this.IsSizeSet)
				{
					sb.AppendFormat(" size=\"{0}\"", this.cbSize.Text);
				}

				//forecolor
				if (this.IsForeColorSet)
				{
					// The set test reads the picker's Color, but the attribute value is the
					// picker's Text, the textual form of the chosen colour.
					sb.AppendFormat(" color=\"{0}\"", this.cpForeColor.Text);
				}

				//backcolor
				if (this.IsBackColorSet)
				{
					sb.AppendFormat(" backcolor=\"{0}\"", this.cpBackColor.Text);
				}

				sb.Append(">");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Gets the closing tag that matches the Prefix.
		/// </summary>
		public string PostFix
		{
			get
			{
				//don't return the postFix if nothing has been changed
				return this.IsAnythingSet ? "</font>" : string.Empty;
			}
		}

		public string FontTag
		{
			get
			{
				// With nothing set and display text "Click" this returns "Click"; with only the
				// name "Arial" set it returns <font face="Arial">Click</font>.
				return string.Format("{0}{1}{2}", this.Prefix, this.DisplayText, this.PostFix);
			}
		}
		#endregion

		#region Control Value Changed Event
		/// <summary>
		/// Wired to the ValueChanged events of the name, size and both colour editors in
		/// InitializeComponent; it rebuilds the whole preview string on each change instead of
		/// patching it.
		/// </summary>
		private void control_ValueChanged(object sender, System.EventArgs e)
		{
			this.lblPreview.Text = this.FontTag;
		}

		#region Reset Button Click Events
		/// <summary>
		/// Each reset button clears only its own editor, leaving the other settings and their
		/// attributes in place.
		/// </summary>
		private void btnResetFontName_Click(object sender, System.EventArgs e)
		{
			this.ResetFontName();
		}

		private void btnResetFontSize_Click(object sender, System.EventArgs e)
		{
			this.ResetFontSize();
		}

		private void btnResetFontForeColor_Click(object sender, System.EventArgs e)
		{
			this.ResetFontForeColor();
		}

		private void btnResetFontBackColor_Click(object sender, System.EventArgs e)
		{
			// The button that raises this is hidden by InitializeUI, so this handler runs only if
			// that button is made visible again.
			this.ResetFontBackColor();
		}
		#endregion
		#endregion
	}
}
