using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Win.FormattedLinkLabel.Design
{
	/// <summary>
	/// Modal editor that edits a value as formatted text in the <see cref="FormattedTextEditorDialog"/>.
	/// </summary>
	public class FormattedTextUITypeEditor : UITypeEditor
	{
		#region GetEditStyle

		/// <summary>
		/// The value is edited in a modal dialog.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.Modal;
		}

		#endregion //GetEditStyle

		#region EditValue

		/// <summary>
		/// Opens the editor dialog on the value as text. OK returns the edited text, Cancel the
		/// value passed in.
		/// </summary>
		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			IWindowsFormsEditorService editorService = provider != null ? provider.GetService( typeof(IWindowsFormsEditorService) ) as IWindowsFormsEditorService : null;

			using ( FormattedTextEditorDialog dialog = new FormattedTextEditorDialog( value != null ? value.ToString() : string.Empty, editorService ) )
			{
				// Modal dialogs are opened through the editor service where the host offers one.
				DialogResult result = editorService != null ? editorService.ShowDialog( dialog ) : dialog.ShowDialog();

				if ( result == DialogResult.OK )
					return dialog.FormattedText;
			}

			return value;
		}

		#endregion //EditValue
	}
}
