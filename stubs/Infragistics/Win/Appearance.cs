// Stand-in for the commercial WinForms control library: Infragistics.Win.Appearance and how controls draw it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Font settings of an appearance.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FontData
	{
		/// <summary>
		/// This stub holds only the bold setting, whereas the Infragistics FontData also has the
		/// font name, size, italic, underline and strikeout.
		/// </summary>
		DefaultableBoolean bold;

		internal event EventHandler Changed;

		[Category("Appearance")]
		[Description("Whether the text is bold.")]
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean Bold
		{
			get { return this.bold; }
			set { this.bold = value; if (this.Changed != null) this.Changed(this, EventArgs.Empty); }
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Colours, gradient, border colour, text alignment and font settings that a control applies
	/// when it draws.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Appearance
	{
		/// <summary>
		/// The stub keeps only these settings, whereas the Infragistics Appearance also has image
		/// and image-alignment properties, among others.
		/// </summary>
		Color backColor = Color.Empty;
		Color backColor2 = Color.Empty;
		Color foreColor = Color.Empty;
		Color borderColor = Color.Empty;
		GradientStyle backGradientStyle;
		GradientAlignment backGradientAlignment;
		HAlign textHAlign;
		VAlign textVAlign;
		TextTrimming textTrimming;
		readonly FontData fontData = new FontData();

		/// <summary>
		/// Raised when any setting changes, so the controls showing it repaint.
		/// </summary>
		internal event EventHandler Changed;

		public Appearance()
		{
			this.fontData.Changed += delegate { this.OnChanged(); };
		}

		void OnChanged()
		{
			if (this.Changed != null)
				this.Changed(this, EventArgs.Empty);
		}

		[Category("Appearance")]
		[Description("The background colour.")]
		public Color BackColor
		{
			get { return this.backColor; }
			set { this.backColor = value; this.OnChanged(); }
		}

		[Category("Appearance")]
		[Description("The second colour of the background gradient.")]
		public Color BackColor2
		{
			get { return this.backColor2; }
			set { this.backColor2 = value; this.OnChanged(); }
		}

		[Category("Appearance")]
		[Description("The direction of the background gradient.")]
		[DefaultValue(GradientStyle.Default)]
		public GradientStyle BackGradientStyle
		{
			get { return this.backGradientStyle; }
			set { this.backGradientStyle = value; this.OnChanged(); }
		}

		[Category("Appearance")]
		[Description("The area the background gradient spans.")]
		[DefaultValue(GradientAlignment.Default)]
		public GradientAlignment BackGradientAlignment
		{
			get { return this.backGradientAlignment; }
			set { this.backGradientAlignment = value; this.OnChanged(); }
		}

		[Category("Appearance")]
		[Description("The text colour.")]
		public Color ForeColor
		{
			get { return this.foreColor; }
			set { this.foreColor = value; this.OnChanged(); }
		}

		[Category("Appearance")]
		[Description("The border colour.")]
		public Color BorderColor
		{
			get { return this.borderColor; }
			set { this.borderColor = value; this.OnChanged(); }
		}

		[Category("Appearance")]
		[Description("The horizontal alignment of the text.")]
		[DefaultValue(HAlign.Default)]
		public HAlign TextHAlign
		{
			get { return this.textHAlign; }
			set { this.textHAlign = value; this.OnChanged(); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string TextHAlignAsString
		{
			get { return this.textHAlign.ToString(); }
			set { this.TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); }
		}

		[Category("Appearance")]
		[Description("The vertical alignment of the text.")]
		[DefaultValue(VAlign.Default)]
		public VAlign TextVAlign
		{
			get { return this.textVAlign; }
			set { this.textVAlign = value; this.OnChanged(); }
		}

		[Category("Appearance")]
		[Description("How text that does not fit is trimmed.")]
		[DefaultValue(TextTrimming.Default)]
		public TextTrimming TextTrimming
		{
			get { return this.textTrimming; }
			set { this.textTrimming = value; this.OnChanged(); }
		}

		[Category("Appearance")]
		[Description("The font settings.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FontData FontData
		{
			get { return this.fontData; }
		}

		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Moves the handler of Changed from the old appearance to the new one, and returns the new one.
		/// </summary>
		internal static Appearance Rehook(Appearance old, Appearance value, EventHandler changed)
		{
			if (old != null)
				old.Changed -= changed;
			value.Changed += changed;
			return value;
		}

		/// <summary>
		/// An appearance with each setting of the first where it is set, else of the second.
		/// </summary>
		internal static Appearance Merge(Appearance first, Appearance second)
		{
			Appearance merged = new Appearance();
			merged.backColor = first.backColor.IsEmpty ? second.backColor : first.backColor;
			merged.backColor2 = first.backColor2.IsEmpty ? second.backColor2 : first.backColor2;
			merged.foreColor = first.foreColor.IsEmpty ? second.foreColor : first.foreColor;
			merged.borderColor = first.borderColor.IsEmpty ? second.borderColor : first.borderColor;
			merged.backGradientStyle = first.backGradientStyle == GradientStyle.Default ? second.backGradientStyle : first.backGradientStyle;
			merged.textHAlign = first.textHAlign == HAlign.Default ? second.textHAlign : first.textHAlign;
			merged.textVAlign = first.textVAlign == VAlign.Default ? second.textVAlign : first.textVAlign;
			merged.fontData.Bold = first.fontData.Bold == DefaultableBoolean.Default ? second.fontData.Bold : first.fontData.Bold;
			return merged;
		}

		#region Drawing used by the controls

		/// <summary>
		/// Fills the rectangle with the back colour, or with the gradient to BackColor2.
		/// </summary>
		internal void DrawBackground(Graphics graphics, Rectangle rect, Color fallback)
		{
			Color first = this.backColor.IsEmpty ? fallback : this.backColor;
			if (rect.Width <= 0 || rect.Height <= 0 || first.IsEmpty)
				return;
			if (this.backGradientStyle == GradientStyle.Default || this.backColor2.IsEmpty)
			{
				using (SolidBrush brush = new SolidBrush(first))
					graphics.FillRectangle(brush, rect);
				return;
			}
			LinearGradientMode mode = this.backGradientStyle == GradientStyle.Vertical ? LinearGradientMode.Vertical
				: this.backGradientStyle == GradientStyle.Horizontal ? LinearGradientMode.Horizontal
				: LinearGradientMode.ForwardDiagonal;
			using (LinearGradientBrush brush = new LinearGradientBrush(rect, first, this.backColor2, mode))
				graphics.FillRectangle(brush, rect);
		}

		internal Font ResolveFont(Font font)
		{
			return this.fontData.Bold == DefaultableBoolean.True ? new Font(font, font.Style | FontStyle.Bold) : font;
		}

		internal static TextFormatFlags TextFlags(HAlign horizontal, VAlign vertical, bool wrap)
		{
			TextFormatFlags flags = TextFormatFlags.NoPrefix;
			flags |= horizontal == HAlign.Center ? TextFormatFlags.HorizontalCenter : horizontal == HAlign.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
			flags |= vertical == VAlign.Middle ? TextFormatFlags.VerticalCenter : vertical == VAlign.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.Top;
			flags |= wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
			return flags;
		}

		/// <summary>
		/// Draws the text in the rectangle with this appearance's colour, font and alignment.
		/// </summary>
		internal void DrawText(Graphics graphics, string text, Font font, Rectangle rect, Color fallbackColor, bool wrap, bool showPrefix)
		{
			Font drawFont = this.ResolveFont(font);
			TextFormatFlags flags = TextFlags(this.textHAlign, this.textVAlign, wrap);
			if (showPrefix)
				flags &= ~TextFormatFlags.NoPrefix;
			TextRenderer.DrawText(graphics, text, drawFont, rect, this.foreColor.IsEmpty ? fallbackColor : this.foreColor, flags);
			if (drawFont != font)
				drawFont.Dispose();
		}

		#endregion
	}
}
