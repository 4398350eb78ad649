// Stand-in for the commercial WinForms control library: Infragistics.Win.UltraWinToolbars (toolbar docking area).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Top, Left, Right, Bottom }

	/// <summary>
	/// An area docked to one edge of its container, where toolbars would sit.
	/// </summary>
	public class UltraToolbarsDockArea : Control
	{
		DockedPosition dockedPosition;

		public UltraToolbarsDockArea()
		{
			this.SetStyle(ControlStyles.Selectable, false);
			this.Dock = DockStyle.Top;
		}

		public DockedPosition DockedPosition
		{
			get { return this.dockedPosition; }
			set
			{
				this.dockedPosition = value;
				this.Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right
					: value == DockedPosition.Bottom ? DockStyle.Bottom : DockStyle.Top;
			}
		}
	}
}
