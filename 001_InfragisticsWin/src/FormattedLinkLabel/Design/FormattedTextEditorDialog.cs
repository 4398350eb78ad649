/*
 * Lets a user edit formatted text in a multiline text box while a formatted link label below
 * renders each change as a preview. The Font and Hyperlink buttons pass the current selection to a
 * nested dialog and, on OK, replace the selection with the tag or link it returns. Nested dialogs
 * open through the host's editor service when one was given, and otherwise open owned by this
 * form. The caller reads the result from FormattedText once the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win.Design;
using Infragistics.Win.Misc;
using Infragistics.Shared;

namespace Infragistics.Win.FormattedLinkLabel.Design
{
	/// <summary>
	/// Dialog for editing formatted text, with a preview of it and commands that wrap the
	/// selected text in a font tag or make it a hyperlink.
	/// </summary>
	internal class FormattedTextEditorDialog : System.Windows.Forms.Form
	{
		#region Member variables

		private Infragistics.Win.Misc.UltraGroupBox ugbEdit;
		private System.Windows.Forms.Panel pnlEdit;
		private Infragistics.Win.Misc.UltraButton btnFont;
		private Infragistics.Win.Misc.UltraButton btnHyperlink;
		private System.Windows.Forms.TextBox txtValue;
		private Infragistics.Win.Misc.UltraGroupBox ugbPreview;
		private System.Windows.Forms.Panel pnlPreview;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lblPreview;
		private System.Windows.Forms.Panel pnlButtons;
		private Infragistics.Win.Misc.UltraButton btnOK;
		private Infragistics.Win.Misc.UltraButton btnCancel;

		/// <summary>
		/// Opens the font and hyperlink dialogs; null when the host offers no editor service.
		/// </summary>
		private IWindowsFormsEditorService editorService;

		#endregion //Member variables

		#region Constructor

		/// <summary>
		/// Creates the dialog on the given formatted text.
		/// </summary>
		/// <param name="formattedText">The text to edit.</param>
		/// <param name="editorService">The service that opens the nested dialogs, or null.</param>
		internal FormattedTextEditorDialog( string formattedText, IWindowsFormsEditorService editorService )
		{
			// InitializeUI must run after InitializeComponent, because it styles and captions
			// controls created there; its localized strings replace the captions the designer code
			// set.
			InitializeComponent();
			InitializeUI();

			this.editorService = editorService;
			// Assigning a value that differs from the empty designer text raises TextChanged, so
			// the preview shows the starting text; an empty value leaves the preview at its
			// default.
			this.txtValue.Text = formattedText;
		}

		#endregion //Constructor

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.ugbEdit = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlEdit = new System.Windows.Forms.Panel();
			this.btnFont = new Infragistics.Win.Misc.UltraButton();
			this.btnHyperlink = new Infragistics.Win.Misc.UltraButton();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.ugbPreview = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.lblPreview = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).BeginInit();
			this.ugbEdit.SuspendLayout();
			this.pnlEdit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).BeginInit();
			this.ugbPreview.SuspendLayout();
			this.pnlPreview.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// ugbEdit
			// 
			this.ugbEdit.Controls.Add(this.pnlEdit);
			this.ugbEdit.Dock = System.Windows.Forms.DockStyle.Top;
			this.ugbEdit.Name = "ugbEdit";
			this.ugbEdit.Size = new System.Drawing.Size(546, 200);
			this.ugbEdit.SupportThemes = false;
			this.ugbEdit.TabIndex = 0;
			this.ugbEdit.Text = "Edit the formatted text here";
			// 
			// pnlEdit
			// 
			this.pnlEdit.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.btnFont,
				this.btnHyperlink,
				this.txtValue});
			this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlEdit.Location = new System.Drawing.Point(1, 19);
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEdit.Size = new System.Drawing.Size(544, 180);
			this.pnlEdit.TabIndex = 0;
			// 
			// btnFont
			// 
			this.btnFont.Location = new System.Drawing.Point(8, 8);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new System.Drawing.Size(96, 26);
			this.btnFont.TabIndex = 0;
			this.btnFont.Text = "&Font...";
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// btnHyperlink
			// 
			this.btnHyperlink.Location = new System.Drawing.Point(112, 8);
			this.btnHyperlink.Name = "btnHyperlink";
			this.btnHyperlink.Size = new System.Drawing.Size(96, 26);
			this.btnHyperlink.TabIndex = 1;
			this.btnHyperlink.Text = "&Hyperlink...";
			this.btnHyperlink.Click += new System.EventHandler(this.btnHyperlink_Click);
			// 
			// txtValue
			// 
			this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtValue.HideSelection = false;
			this.txtValue.Location = new System.Drawing.Point(8, 40);
			this.txtValue.Multiline = true;
			this.txtValue.Name = "txtValue";
			this.txtValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtValue.Size = new System.Drawing.Size(522, 132);
			this.txtValue.TabIndex = 2;
			this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
			// 
			// ugbPreview
			// 
			this.ugbPreview.Controls.Add(this.pnlPreview);
			this.ugbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugbPreview.Location = new System.Drawing.Point(0, 200);
			this.ugbPreview.Name = "ugbPreview";
			this.ugbPreview.Size = new System.Drawing.Size(546, 128);
			this.ugbPreview.SupportThemes = false;
			this.ugbPreview.TabIndex = 1;
			this.ugbPreview.Text = "Preview";
			// 
			// pnlPreview
			// 
			this.pnlPreview.Controls.Add(this.lblPreview);
			this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPreview.Location = new System.Drawing.Point(1, 19);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(544, 108);
			this.pnlPreview.TabIndex = 0;
			// 
			// lblPreview
			// 
			this.lblPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPreview.Name = "lblPreview";
			this.lblPreview.Size = new System.Drawing.Size(544, 108);
			this.lblPreview.TabIndex = 0;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.btnOK,
				this.btnCancel});
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 328);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(546, 48);
			this.pnlButtons.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(314, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 29);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(434, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 29);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			// 
			// FormattedTextEditorDialog
			// 
			this.AcceptButton = this.btnOK;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(546, 376);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.ugbPreview,
				this.ugbEdit,
				this.pnlButtons});
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormattedTextEditorDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Formatted Text Editor";
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).EndInit();
			this.ugbEdit.ResumeLayout(false);
			this.pnlEdit.ResumeLayout(false);
			this.pnlEdit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).EndInit();
			this.ugbPreview.ResumeLayout(false);
			this.pnlPreview.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the edited formatted text.
		/// </summary>
		internal string FormattedText
		{
			// Returns the text box contents as they stand, including after Cancel, so callers must
			// check the dialog result before using it.
			get { return this.txtValue.Text; }
		}

		#endregion //Properties

		#region Private Methods

		private void InitializeUI()
		{
			DesignerUtilities.ApplyOffice2003Gradient(this.ugbEdit.HeaderAppearance);
			DesignerUtilities.ApplyOffice2003Gradient(this.ugbPreview.HeaderAppearance);

			this.Text = SR.GetString("FormattedLinkLabelEditor_FormattedTextDialog_Dialog_Title");
			this.ugbEdit.Text = SR.GetString("FormattedLinkLabelEditor_FormattedTextDialog_GroupHeader_Edit");
			this.ugbPreview.Text = SR.GetString("FormattedLinkLabelEditor_FormattedTextDialog_GroupHeader_Preview");
			this.btnFont.Text = SR.GetString("FormattedLinkLabelEditor_FormattedTextDialog_Font_Button");
			this.btnHyperlink.Text = SR.GetString("FormattedLinkLabelEditor_FormattedTextDialog_Hyperlink_Button");
		}

		/// <summary>
		/// Shows a nested dialog through the editor service where there is one, so that it opens
		/// in front of this dialog.
		/// </summary>
		private DialogResult ShowNestedDialog( Form dialog )
		{
			if ( this.editorService != null )
				return this.editorService.ShowDialog( dialog );

			// With no service, the nested dialog is owned by this form and stays in front of it.
			return dialog.ShowDialog( this );
		}

		#endregion //Private Methods

		#region Event Methods

		private void txtValue_TextChanged(object sender, System.EventArgs e)
		{
			// The preview is rebuilt from the whole text on every change, including when the Font
			// and Hyperlink commands replace the selection.
			this.lblPreview.Value = this.txtValue.Text;
		}

		/// <summary>
		/// HideSelection is off on the text box, so the selection stays visible while a nested
		/// dialog has focus; with no selection, the result is inserted at the caret.
		/// </summary>
		private void btnFont_Click(object sender, System.EventArgs e)
		{
			// The selected text is replaced by the font tag built around it.
			using ( FontDialog dialog = new FontDialog( this.txtValue.SelectedText ) )
			{
				// Cancel leaves the text and the selection unchanged.
				if ( this.ShowNestedDialog( dialog ) == DialogResult.OK )
					this.txtValue.SelectedText = dialog.FontTag;
			}
		}

		private void btnHyperlink_Click(object sender, System.EventArgs e)
		{
			// The selected text becomes the display text of the link that replaces it.
			using ( HyperLinkDialog dialog = new HyperLinkDialog() )
			{
				// The selection is passed in before the dialog is shown, so the link's display
				// text starts from it.
				dialog.Initialize( this.txtValue.SelectedText );

				if ( this.ShowNestedDialog( dialog ) == DialogResult.OK )
					this.txtValue.SelectedText = dialog.Hyperlink;
			}
		}

		#endregion //Event Methods
	}
}
