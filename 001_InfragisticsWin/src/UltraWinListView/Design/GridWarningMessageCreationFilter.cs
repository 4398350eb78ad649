using System.Collections;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView.Design
{
	/// <summary>
	/// This class replaces the child elements of a flagged grid with a warning message
	/// </summary>
	internal class GridWarningMessageCreationFilter : Infragistics.Win.IUIElementCreationFilter
	{
		string message = null;

		internal GridWarningMessageCreationFilter( string message)
		{
			this.message = message;
		}




		///<summary>
		/// Called after a UIElement is initialized with its child UIElements.
		///</summary> 
		///<param name="parent">Reference to the parent Element
		///</param>             
		public void AfterCreateChildElements( UIElement parent )
		{

		}

		///<summary>
		/// Called before a UIElement is initialized with its child UIElements.
		/// Returned boolean value indicates whether the element should populate with child elements.
		///</summary> 
		///<param name="parent">Reference to the parent Element
		///</param>             
		public bool BeforeCreateChildElements( UIElement parent )
		{
			// This should be the only thing to return true in this case so just check the general
			// UIElement type
			//
			if ( parent is UltraGridUIElement )
			{
				// This assumes the element's control is an UltraGrid. A non-null Tag must be a
				// boxed bool; any other Tag type throws on the cast.
				UltraGrid grid = parent.Control as UltraGrid;
				if ( grid.Tag != null && (bool)grid.Tag )
				{
					// Only a grid whose Tag is true gets the warning. Every other element returns
					// false.
					ReplaceWithWarningText ( parent, this.message );

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// ChildElements must really be an ArrayList for the cast to succeed. It is cleared first,
		/// so the centered, wrapped text is the only child and fills the area inside the borders.
		/// </summary>
		public void ReplaceWithWarningText( UIElement parent, string text )
		{
			((ArrayList)parent.ChildElements).Clear();

			TextUIElement tui = new TextUIElement ( parent, text );

			tui.TextHAlign = HAlign.Center;
			tui.TextVAlign = VAlign.Middle;
			tui.Rect = parent.RectInsideBorders;
			tui.WrapText = true;

			parent.ChildElements.Add( tui );
		}
	}
}
