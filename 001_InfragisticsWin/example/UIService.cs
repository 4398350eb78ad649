/*
 * Gives the example host an IUIService that opens the designers' dialogs and messages owned by the
 * example's main form. ShowDialog runs a form modally over that owner. Each error and message
 * overload ends in one MessageBox.Show over the owner, errors with an "Error" caption, an OK
 * button and an error icon. Component editors and tool windows are never offered.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Win.Design.Example
{
	/// <summary>
	/// The host's IUIService: the designers' dialogs and messages are shown over the example's
	/// window.
	/// </summary>
	internal class UIService : IUIService
	{
		#region Member variables

		private Form owner;
		private Hashtable styles = new Hashtable();

		#endregion // Member variables

		#region Constructor

		internal UIService( Form owner )
		{
			this.owner = owner;
			// The dialog font is the owner's font as it is when the service is built; a later font
			// change is not picked up.
			this.styles[ "DialogFont" ] = owner.Font;
			this.styles[ "HighlightColor" ] = SystemColors.Highlight;
		}

		#endregion // Constructor

		#region IUIService

		public IDictionary Styles
		{
			get { return this.styles; }
		}

		public bool CanShowComponentEditor( object component )
		{
			return false;
		}

		public IWin32Window GetDialogOwnerWindow()
		{
			return this.owner;
		}

		public void SetUIDirty()
		{
		}

		public bool ShowComponentEditor( object component, IWin32Window parent )
		{
			return false;
		}

		public DialogResult ShowDialog( Form form )
		{
			return form.ShowDialog( this.owner );
		}

		public void ShowError( Exception ex )
		{
			// Only the exception's message is shown.
			this.ShowError( ex, ex.Message );
		}

		public void ShowError( string message )
		{
			this.ShowError( null, message );
		}

		public void ShowError( Exception ex, string message )
		{
			MessageBox.Show( this.owner, message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
		}

		public void ShowMessage( string message )
		{
			// A plain message gets no caption and just an OK button.
			this.ShowMessage( message, null, MessageBoxButtons.OK );
		}

		public void ShowMessage( string message, string caption )
		{
			this.ShowMessage( message, caption, MessageBoxButtons.OK );
		}

		public DialogResult ShowMessage( string message, string caption, MessageBoxButtons buttons )
		{
			return MessageBox.Show( this.owner, message, caption, buttons );
		}

		public bool ShowToolWindow( Guid toolWindow )
		{
			return false;
		}

		#endregion // IUIService
	}
}
