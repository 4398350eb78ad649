// Stand-in for the commercial WinForms control library: UI elements and the creation filter hook.
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Lets a caller replace or change the child elements of an element before it is drawn.
	/// </summary>
	public interface IUIElementCreationFilter
	{
		void AfterCreateChildElements(UIElement parent);

		bool BeforeCreateChildElements(UIElement parent);
	}

	/// <summary>
	/// A rectangle of a control that draws itself and its child elements.
	/// </summary>
	public abstract class UIElement
	{
		readonly UIElement parent;
		readonly ArrayList childElements = new ArrayList();
		Rectangle rect;

		protected UIElement(UIElement parent)
		{
			this.parent = parent;
		}

		public virtual Control Control
		{
			get { return this.parent == null ? null : this.parent.Control; }
		}

		public IList ChildElements
		{
			get { return this.childElements; }
		}

		public Rectangle Rect
		{
			get { return this.rect; }
			set { this.rect = value; }
		}

		/// <summary>
		/// The rectangle less a one pixel border.
		/// </summary>
		public virtual Rectangle RectInsideBorders
		{
			get { return Rectangle.Inflate(this.rect, -1, -1); }
		}

		internal virtual void Draw(Graphics graphics)
		{
			foreach (UIElement child in this.childElements)
				child.Draw(graphics);
		}
	}

	/// <summary>
	/// An element that draws a text in its rectangle.
	/// </summary>
	public class TextUIElement : UIElement
	{
		readonly string text;
		HAlign textHAlign;
		VAlign textVAlign;
		bool wrapText;

		public TextUIElement(UIElement parent, string text) : base(parent)
		{
			this.text = text;
		}

		public HAlign TextHAlign
		{
			get { return this.textHAlign; }
			set { this.textHAlign = value; }
		}

		public VAlign TextVAlign
		{
			get { return this.textVAlign; }
			set { this.textVAlign = value; }
		}

		public bool WrapText
		{
			get { return this.wrapText; }
			set { this.wrapText = value; }
		}

		internal override void Draw(Graphics graphics)
		{
			Control control = this.Control;
			TextRenderer.DrawText(graphics, this.text, control.Font, this.Rect, control.ForeColor,
				Appearance.TextFlags(this.textHAlign, this.textVAlign, this.wrapText));
			base.Draw(graphics);
		}
	}
}
