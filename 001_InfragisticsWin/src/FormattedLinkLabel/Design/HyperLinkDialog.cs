#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;
using Infragistics.Win.Design;
using Infragistics.Shared;

#endregion Using directives

namespace Infragistics.Win.FormattedLinkLabel.Design
{
    /// <summary>
    /// Builds an anchor tag from a URL, display text and optional tooltip. The display text copies
    /// the URL until the user supplies their own.
    /// </summary>
    public class HyperLinkDialog : System.Windows.Forms.Form
    {
        private Infragistics.Win.Misc.UltraLabel lblDisplayText;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDisplayText;
        private System.Windows.Forms.Panel pnlButtons;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtURL;
        private Infragistics.Win.Misc.UltraLabel lblURL;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtToolTipText;
        private Infragistics.Win.Misc.UltraLabel lblToolTipText;
		private Infragistics.Win.Misc.UltraGroupBox ugbEdit;
		private System.Windows.Forms.Panel pnlEdit;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.Misc.UltraGroupBox ugbPreview;
		private System.Windows.Forms.Panel pnlPreview;
		private Infragistics.Win.Misc.UltraLabel lblPreview;

        private System.ComponentModel.Container components;

        /// <summary>
        /// Becomes true on a focused edit of the display box, or when Initialize gets non-blank
        /// text. It is never reset, and once true the URL is no longer copied to the display text.
        /// </summary>
        bool hasDisplayTextBeenChangedByUser;

        #region Constructor / Destructor

        public HyperLinkDialog()
        {
            InitializeComponent();
            InitializeUI();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (null != components)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion Constructor / Destructor

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.lblDisplayText = new Infragistics.Win.Misc.UltraLabel();
			this.txtDisplayText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.txtURL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblURL = new Infragistics.Win.Misc.UltraLabel();
			this.txtToolTipText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblToolTipText = new Infragistics.Win.Misc.UltraLabel();
			this.ugbEdit = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlEdit = new System.Windows.Forms.Panel();
			this._pnlEdit_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ugbPreview = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.lblPreview = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.txtDisplayText)).BeginInit();
			this.pnlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtURL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtToolTipText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).BeginInit();
			this.ugbEdit.SuspendLayout();
			this.pnlEdit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).BeginInit();
			this.ugbPreview.SuspendLayout();
			this.pnlPreview.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDisplayText
			// 
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblDisplayText.Appearance = appearance1;
			this.lblDisplayText.Location = new System.Drawing.Point(8, 40);
			this.lblDisplayText.Name = "lblDisplayText";
			this.lblDisplayText.TabIndex = 2;
			this.lblDisplayText.Text = "&Display Text";
			// 
			// txtDisplayText
			// 
			this.txtDisplayText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDisplayText.Location = new System.Drawing.Point(112, 40);
			this.txtDisplayText.Name = "txtDisplayText";
			this.txtDisplayText.Size = new System.Drawing.Size(418, 24);
			this.txtDisplayText.TabIndex = 3;
			this.txtDisplayText.ValueChanged += new System.EventHandler(this.UltraTextEditor_ValueChanged);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.btnOK,
                                                                                     this.btnCancel});
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 228);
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
			// txtURL
			// 
			this.txtURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtURL.Location = new System.Drawing.Point(112, 8);
			this.txtURL.Name = "txtURL";
			this.txtURL.Size = new System.Drawing.Size(418, 24);
			this.txtURL.TabIndex = 1;
			this.txtURL.ValueChanged += new System.EventHandler(this.UltraTextEditor_ValueChanged);
			// 
			// lblURL
			// 
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblURL.Appearance = appearance2;
			this.lblURL.Location = new System.Drawing.Point(8, 8);
			this.lblURL.Name = "lblURL";
			this.lblURL.TabIndex = 0;
			this.lblURL.Text = "&URL";
			// 
			// txtToolTipText
			// 
			this.txtToolTipText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtToolTipText.Location = new System.Drawing.Point(112, 72);
			this.txtToolTipText.Name = "txtToolTipText";
			this.txtToolTipText.Size = new System.Drawing.Size(418, 24);
			this.txtToolTipText.TabIndex = 5;
			this.txtToolTipText.ValueChanged += new System.EventHandler(this.UltraTextEditor_ValueChanged);
			// 
			// lblToolTipText
			// 
			appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblToolTipText.Appearance = appearance3;
			this.lblToolTipText.Location = new System.Drawing.Point(8, 72);
			this.lblToolTipText.Name = "lblToolTipText";
			this.lblToolTipText.TabIndex = 4;
			this.lblToolTipText.Text = "&Tooltip Text";
			// 
			// ugbEdit
			// 
			this.ugbEdit.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
			this.ugbEdit.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.pnlEdit});
			this.ugbEdit.Dock = System.Windows.Forms.DockStyle.Top;
			appearance4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			appearance4.BackColor2 = System.Drawing.Color.Blue;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance4.ForeColor = System.Drawing.Color.White;
			this.ugbEdit.HeaderAppearance = appearance4;
			this.ugbEdit.Name = "ugbEdit";
			this.ugbEdit.Size = new System.Drawing.Size(546, 132);
			this.ugbEdit.SupportThemes = false;
			this.ugbEdit.TabIndex = 0;
			this.ugbEdit.Text = "Edit the HyperLink here";
			// 
			// pnlEdit
			// 
			this.pnlEdit.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this._pnlEdit_Toolbars_Dock_Area_Left,
                                                                                  this._pnlEdit_Toolbars_Dock_Area_Right,
                                                                                  this._pnlEdit_Toolbars_Dock_Area_Top,
                                                                                  this._pnlEdit_Toolbars_Dock_Area_Bottom,
                                                                                  this.lblURL,
                                                                                  this.txtURL,
                                                                                  this.lblToolTipText,
                                                                                  this.lblDisplayText,
                                                                                  this.txtToolTipText,
                                                                                  this.txtDisplayText});
			this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlEdit.Location = new System.Drawing.Point(1, 19);
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEdit.Size = new System.Drawing.Size(544, 112);
			this.pnlEdit.TabIndex = 0;
			// 
			// _pnlEdit_Toolbars_Dock_Area_Left
			// 
			this._pnlEdit_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._pnlEdit_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Left.Name = "_pnlEdit_Toolbars_Dock_Area_Left";
			this._pnlEdit_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 112);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Right
			// 
			this._pnlEdit_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._pnlEdit_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(544, 0);
			this._pnlEdit_Toolbars_Dock_Area_Right.Name = "_pnlEdit_Toolbars_Dock_Area_Right";
			this._pnlEdit_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 112);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Top
			// 
			this._pnlEdit_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._pnlEdit_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Top.Name = "_pnlEdit_Toolbars_Dock_Area_Top";
			this._pnlEdit_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(544, 0);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Bottom
			// 
			this._pnlEdit_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 112);
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Name = "_pnlEdit_Toolbars_Dock_Area_Bottom";
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(544, 0);
			// 
			// ugbPreview
			// 
			this.ugbPreview.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
			this.ugbPreview.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.pnlPreview});
			this.ugbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			appearance5.BackColor2 = System.Drawing.Color.Blue;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			appearance5.ForeColor = System.Drawing.Color.White;
			this.ugbPreview.HeaderAppearance = appearance5;
			this.ugbPreview.Location = new System.Drawing.Point(0, 132);
			this.ugbPreview.Name = "ugbPreview";
			this.ugbPreview.Size = new System.Drawing.Size(546, 96);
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
			this.pnlPreview.Size = new System.Drawing.Size(544, 76);
			this.pnlPreview.TabIndex = 0;
			// 
			// lblPreview
			// 
			this.lblPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPreview.Name = "lblPreview";
			this.lblPreview.Size = new System.Drawing.Size(544, 76);
			this.lblPreview.TabIndex = 0;
			// 
			// HyperLinkDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(546, 276);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.ugbPreview,
                                                                          this.ugbEdit,
                                                                          this.pnlButtons});
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "HyperLinkDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Insert Hyperlink";
			((System.ComponentModel.ISupportInitialize)(this.txtDisplayText)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtURL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtToolTipText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).EndInit();
			this.ugbEdit.ResumeLayout(false);
			this.pnlEdit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).EndInit();
			this.ugbPreview.ResumeLayout(false);
			this.pnlPreview.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion

        #region Properties

        public string Prefix
        {
            get
            {
                System.Text.StringBuilder sb = new StringBuilder();
                // Attribute values are encoded, so a quote or bracket in them keeps the tag whole.
                sb.AppendFormat("<a href=\"{0}\"", System.Net.WebUtility.HtmlEncode(this.txtURL.Text));
                string toolTiptext = this.txtToolTipText.Text;
                // A whitespace-only tooltip adds no title attribute.
                if (toolTiptext.Trim().Length > 0)
                    sb.AppendFormat(" title=\"{0}\"", System.Net.WebUtility.HtmlEncode(toolTiptext));
                sb.AppendFormat(">");
                return sb.ToString();
            }
        }

        public string PostFix
        {
            get { return "</a>"; }
        }

        public string Hyperlink
        {
            // The display text is not encoded, so tags inside the selection, such as a font tag,
            // stay markup inside the link.
            get { return string.Format("{0}{1}{2}", this.Prefix, this.txtDisplayText.Text, this.PostFix); }
        }
        #endregion Properties

        #region Methods

        #region Internal Methods

        internal void Initialize(string displayText)
        {
            // Null or blank text keeps the display box following the URL.
            if (null != displayText && displayText.Trim().Length > 0)
                this.hasDisplayTextBeenChangedByUser = true;

            this.txtDisplayText.Text = displayText;
        }
        #endregion Internal Methods

        #region Private Methods

		private void InitializeUI()
		{
			DesignerUtilities.ApplyOffice2003Gradient(this.ugbEdit.HeaderAppearance);
			DesignerUtilities.ApplyOffice2003Gradient(this.ugbPreview.HeaderAppearance);

			this.Text = SR.GetString("FormattedLinkLabelEditor_HyperLinkDialog_Dialog_Title");
			this.ugbEdit.Text = SR.GetString("FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit");
			this.ugbPreview.Text = SR.GetString("FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview");
			this.lblURL.Text = SR.GetString("FormattedLinkLabelEditor_HyperLinkDialog_URL");
			this.lblDisplayText.Text = SR.GetString("FormattedLinkLabelEditor_HyperLinkDialog_DisplayText");
			this.lblToolTipText.Text = SR.GetString("FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText");
		}
        #endregion Private Methods

        #endregion Methods

        #region Event Methods

        private void UltraTextEditor_ValueChanged(object sender, System.EventArgs e)
        {
            UltraTextEditor txtEditor = sender as UltraTextEditor;

            // Requiring focus tells typing apart from the copy made below. Without it, the first
            // URL change would switch syncing off.
            if ((txtEditor == this.txtDisplayText) && this.txtDisplayText.ContainsFocus)
                this.hasDisplayTextBeenChangedByUser = true;

            // Sync the URL and displaytext TextEditors
            if ((txtEditor == this.txtURL) && !this.hasDisplayTextBeenChangedByUser)
                this.txtDisplayText.Text = this.txtURL.Text;

            // The preview shows the tag text itself.
            lblPreview.Text = this.Hyperlink;
        }
        #endregion Event Methods
    }
}
