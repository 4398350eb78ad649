/*
 * Defines an empty form with only its size, background colour and title set. It has no controls or
 * behaviour of its own beyond the standard Dispose of its component container.
 */
using Infragistics.Win.Misc;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win;

namespace ChequebookManager
{
	public class SupportForm: System.Windows.Forms.Form
	{
        public SupportForm()
        {
            InitializeComponent();
        }
	
		#region Collapse Master's Region

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // SupportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(719, 501);
            this.Name = "SupportForm";
            this.Text = "SupportForm";
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
