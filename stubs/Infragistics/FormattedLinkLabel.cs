// Stand-in for the commercial WinForms control library: Infragistics.Win.FormattedLinkLabel (label showing formatted text with links).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// Only FormattedText exists in this stub, and Parse always reads the Value as markup whatever
	/// this property holds; the library's enum also offers other ways to read the value, such as
	/// plain text or a URL.
	/// </summary>
	public enum TreatValueAs { FormattedText }

	/// <summary>
	/// What a designer reads from a formatted link label.
	/// </summary>
	public interface IFormattedLinkLabelDesignInfo
	{
		DefaultableInteger GetTextBaseLine();
	}

	/// <summary>
	/// The arguments carry nothing in this stub, so a LinkClicked handler cannot tell which link
	/// was clicked; the library's arguments describe the clicked link.
	/// </summary>
	public class LinkClickedEventArgs : EventArgs
	{
	}

	public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);

	/// <summary>
	/// Shows its Value as formatted text: &lt;font face size color backcolor&gt; changes the font and
	/// colours, &lt;a&gt; makes a link (its title attribute as its tooltip) that raises LinkClicked; a
	/// Value with no &lt;a&gt; tag is a link as a whole.
	/// </summary>
	[Designer("Infragistics.Win.FormattedLinkLabel.Design.UltraFormattedLinkLabelDesigner, Infragistics2.Win.v6.2.Design")]
	[DefaultEvent("LinkClicked")]
	public class UltraFormattedLinkLabel : Control, IFormattedLinkLabelDesignInfo
	{
		static readonly Regex tagPattern = new Regex("<(/?)(a|font)\\b([^>]*)>", RegexOptions.IgnoreCase);
		static readonly Regex attributePattern = new Regex("(\\w+)\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)')");
		static readonly Regex tokenPattern = new Regex("\\n|[^\\S\\n]+|\\S+");

		object value;
		TreatValueAs treatValueAs;
		bool wrapText = true;
		UIElementBorderStyle borderStyle;
		readonly Appearance appearance = new Appearance();
		Size padding;
		readonly EditorButtonsCollection buttonsLeft;
		readonly EditorButtonsCollection buttonsRight;
		readonly ToolTip toolTip = new ToolTip();
		List<Piece> pieces = new List<Piece>();
		Piece hotLink;

		public event LinkClickedEventHandler LinkClicked;

		public UltraFormattedLinkLabel()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			this.buttonsLeft = new EditorButtonsCollection(this);
			this.buttonsRight = new EditorButtonsCollection(this);
			this.appearance.Changed += this.Appearance_Changed;
		}

		#region Properties

		[Category("Appearance")]
		[Description("The formatted text shown.")]
		[TypeConverter(typeof(Infragistics.Shared.PrimitiveTypeConverter))]
		[DefaultValue(null)]
		public object Value
		{
			get { return this.value; }
			set { this.value = value; this.ContentChanged(); }
		}

		[Category("Behavior")]
		[Description("How the Value is read.")]
		[DefaultValue(TreatValueAs.FormattedText)]
		public TreatValueAs TreatValueAs
		{
			get { return this.treatValueAs; }
			set { this.treatValueAs = value; this.ContentChanged(); }
		}

		[Category("Layout")]
		[Description("Whether the label sizes itself to its text.")]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(false)]
		public override bool AutoSize
		{
			get { return base.AutoSize; }
			set { base.AutoSize = value; this.ContentChanged(); }
		}

		[Category("Behavior")]
		[Description("Whether the text wraps onto more lines when it is wider than the label.")]
		[DefaultValue(true)]
		public bool WrapText
		{
			get { return this.wrapText; }
			set { this.wrapText = value; this.ContentChanged(); }
		}

		[Category("Appearance")]
		[Description("The border drawn around the label.")]
		[DefaultValue(UIElementBorderStyle.Default)]
		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; this.ContentChanged(); }
		}

		[Category("Appearance")]
		[Description("The colours and the alignment of the text.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Appearance Appearance
		{
			get { return this.appearance; }
		}

		/// <summary>
		/// Space between the border and the text: Width on the left and right, Height above and below.
		/// </summary>
		[Category("Layout")]
		[Description("The space between the border and the text.")]
		public new Size Padding
		{
			get { return this.padding; }
			set { this.padding = value; this.ContentChanged(); }
		}

		[Category("Appearance")]
		[Description("Buttons shown at the left edge.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public EditorButtonsCollection ButtonsLeft
		{
			get { return this.buttonsLeft; }
		}

		[Category("Appearance")]
		[Description("Buttons shown at the right edge.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public EditorButtonsCollection ButtonsRight
		{
			get { return this.buttonsRight; }
		}

		#endregion

		void Appearance_Changed(object sender, EventArgs e)
		{
			this.ContentChanged();
		}

		void ContentChanged()
		{
			if (this.AutoSize)
				this.Size = this.GetPreferredSize(Size.Empty);
			this.Invalidate();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			this.ContentChanged();
		}

		int BorderWidth
		{
			get { return this.borderStyle == UIElementBorderStyle.Solid || this.borderStyle == UIElementBorderStyle.Dotted ? 1 : 0; }
		}

		DefaultableInteger IFormattedLinkLabelDesignInfo.GetTextBaseLine()
		{
			using (Graphics graphics = this.CreateGraphics())
				return new DefaultableInteger(this.BorderWidth + this.padding.Height + (int)Math.Round(Ascent(graphics, this.Font)));
		}

		#region Parsing and layout

		/// <summary>
		/// A stretch of text with one font, colours and link.
		/// </summary>
		class Run
		{
			internal int Index;
			internal string Text;
			internal Font Font;
			internal Color ForeColor;
			internal Color BackColor;
			internal bool Link;
			internal string Title;
		}

		/// <summary>
		/// A word or space of a run, placed in the label.
		/// </summary>
		class Piece
		{
			internal Run Run;
			internal string Text;
			internal RectangleF Bounds;
			internal float Ascent;
		}

		/// <summary>
		/// Splits the markup into runs; tags other than a and font are shown as text. A value
		/// without any &lt;a&gt; tag is one link as a whole.
		/// </summary>
		List<Run> Parse()
		{
			List<Run> runs = new List<Run>();
			string markup = Convert.ToString(this.value, CultureInfo.CurrentCulture) ?? string.Empty;
			Stack<Run> states = new Stack<Run>();
			states.Push(new Run { Font = this.Font, ForeColor = this.appearance.ForeColor.IsEmpty ? this.ForeColor : this.appearance.ForeColor, BackColor = Color.Empty });
			int position = 0;
			foreach (Match tag in tagPattern.Matches(markup))
			{
				this.AddText(runs, states.Peek(), markup.Substring(position, tag.Index - position));
				position = tag.Index + tag.Length;
				if (tag.Groups[1].Value == "/")
				{
					if (states.Count > 1)
						states.Pop();
					continue;
				}
				Run current = states.Peek();
				Run next = new Run { Font = current.Font, ForeColor = current.ForeColor, BackColor = current.BackColor, Link = current.Link, Title = current.Title };
				foreach (Match attribute in attributePattern.Matches(tag.Groups[3].Value))
				{
					string name = attribute.Groups[1].Value.ToLowerInvariant();
					string text = WebUtility.HtmlDecode(attribute.Groups[2].Success ? attribute.Groups[2].Value : attribute.Groups[3].Value);
					if (name == "title")
						next.Title = text;
					else if (name == "face")
						next.Font = new Font(text, next.Font.Size, next.Font.Style);
					else if (name == "size")
					{
						float size;
						if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out size) && size > 0)
							next.Font = new Font(next.Font.FontFamily, size, next.Font.Style);
					}
					else if (name == "color" || name == "backcolor")
					{
						Color color = ParseColor(text);
						if (name == "color")
							next.ForeColor = color.IsEmpty ? next.ForeColor : color;
						else
							next.BackColor = color;
					}
				}
				if (tag.Groups[2].Value.ToLowerInvariant() == "a")
					next.Link = true;
				states.Push(next);
			}
			this.AddText(runs, states.Peek(), markup.Substring(position));
			if (!runs.Exists(run => run.Link))
				runs.ForEach(run => run.Link = true);
			return runs;
		}

		void AddText(List<Run> runs, Run state, string text)
		{
			if (text.Length == 0)
				return;
			runs.Add(new Run { Index = runs.Count, Text = WebUtility.HtmlDecode(text), Font = state.Font, ForeColor = state.ForeColor, BackColor = state.BackColor, Link = state.Link, Title = state.Title });
		}

		static Color ParseColor(string text)
		{
			try
			{
				return ColorTranslator.FromHtml(text.Trim());
			}
			catch (Exception)
			{
				return Color.Empty;
			}
		}

		static float Ascent(Graphics graphics, Font font)
		{
			FontFamily family = font.FontFamily;
			return font.GetHeight(graphics) * family.GetCellAscent(font.Style) / family.GetLineSpacing(font.Style);
		}

		/// <summary>
		/// Places the pieces on lines no wider than maxWidth (when wrapping), lines starting at 0,0;
		/// returns the size taken.
		/// </summary>
		SizeF LayoutText(Graphics graphics, float maxWidth, List<Piece> placed, List<RectangleF> lines)
		{
			StringFormat format = new StringFormat(StringFormat.GenericTypographic);
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			List<Piece> line = new List<Piece>();
			float x = 0, y = 0, width = 0;
			Action endLine = delegate
			{
				float ascent = 0, descent = 0;
				foreach (Piece piece in line)
				{
					ascent = Math.Max(ascent, piece.Ascent);
					descent = Math.Max(descent, piece.Bounds.Height - piece.Ascent);
				}
				if (line.Count == 0)
					descent = this.Font.GetHeight(graphics);
				foreach (Piece piece in line)
					piece.Bounds.Y = y + ascent - piece.Ascent;
				lines.Add(new RectangleF(0, y, x, ascent + descent));
				width = Math.Max(width, x);
				y += ascent + descent;
				x = 0;
				line.Clear();
			};
			foreach (Run run in this.Parse())
			{
				foreach (Match token in tokenPattern.Matches(run.Text))
				{
					if (token.Value == "\n")
					{
						endLine();
						continue;
					}
					bool space = token.Value.Trim().Length == 0;
					SizeF size = graphics.MeasureString(token.Value, run.Font, PointF.Empty, format);
					if (this.wrapText && maxWidth > 0 && !space && x > 0 && x + size.Width > maxWidth)
						endLine();
					if (space && x == 0 && lines.Count > 0)
						continue;
					Piece piece = new Piece { Run = run, Text = token.Value, Bounds = new RectangleF(x, 0, size.Width, run.Font.GetHeight(graphics)), Ascent = Ascent(graphics, run.Font) };
					line.Add(piece);
					placed.Add(piece);
					x += size.Width;
				}
			}
			endLine();
			return new SizeF(width, y);
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			using (Graphics graphics = this.CreateGraphics())
			{
				SizeF size = this.LayoutText(graphics, 0, new List<Piece>(), new List<RectangleF>());
				int chrome = this.BorderWidth * 2;
				return new Size((int)Math.Ceiling(size.Width) + chrome + this.padding.Width * 2 + this.ButtonsWidth(graphics, this.buttonsLeft) + this.ButtonsWidth(graphics, this.buttonsRight),
					(int)Math.Ceiling(size.Height) + chrome + this.padding.Height * 2);
			}
		}

		int ButtonsWidth(Graphics graphics, EditorButtonsCollection buttons)
		{
			int width = 0;
			foreach (EditorButton button in buttons)
				width += TextRenderer.MeasureText(graphics, button.Text, this.Font).Width + 8;
			return width;
		}

		#endregion

		#region Drawing and mouse

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			Rectangle rect = this.ClientRectangle;
			this.appearance.DrawBackground(graphics, rect, this.BackColor);
			if (this.BorderWidth > 0)
			{
				using (Pen pen = new Pen(SystemColors.ControlDark))
				{
					if (this.borderStyle == UIElementBorderStyle.Dotted)
						pen.DashStyle = DashStyle.Dot;
					graphics.DrawRectangle(pen, 0, 0, rect.Width - 1, rect.Height - 1);
				}
			}
			rect.Inflate(-this.BorderWidth, -this.BorderWidth);
			rect = this.DrawButtons(graphics, rect, this.buttonsLeft, true);
			rect = this.DrawButtons(graphics, rect, this.buttonsRight, false);
			rect = new Rectangle(rect.X + this.padding.Width, rect.Y + this.padding.Height, rect.Width - this.padding.Width * 2, rect.Height - this.padding.Height * 2);

			List<Piece> placed = new List<Piece>();
			List<RectangleF> lines = new List<RectangleF>();
			SizeF size = this.LayoutText(graphics, rect.Width, placed, lines);
			float top = rect.Y + (this.appearance.TextVAlign == VAlign.Middle ? (rect.Height - size.Height) / 2
				: this.appearance.TextVAlign == VAlign.Bottom ? rect.Height - size.Height : 0);
			StringFormat format = new StringFormat(StringFormat.GenericTypographic);
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			foreach (Piece piece in placed)
			{
				RectangleF line = lines.Find(l => piece.Bounds.Y >= l.Y && piece.Bounds.Y < l.Bottom);
				float left = rect.X + (this.appearance.TextHAlign == HAlign.Center ? (rect.Width - line.Width) / 2
					: this.appearance.TextHAlign == HAlign.Right ? rect.Width - line.Width : 0);
				piece.Bounds.Offset(left, top);
				Run run = piece.Run;
				if (!run.BackColor.IsEmpty)
				{
					using (SolidBrush back = new SolidBrush(run.BackColor))
						graphics.FillRectangle(back, piece.Bounds);
				}
				bool link = run.Link;
				Color color = !this.Enabled ? SystemColors.GrayText : link ? (this.hotLink != null && this.hotLink.Run.Index == run.Index ? Color.Red : Color.Blue) : run.ForeColor;
				using (Font font = link ? new Font(run.Font, run.Font.Style | FontStyle.Underline) : null)
				using (SolidBrush brush = new SolidBrush(color))
					graphics.DrawString(piece.Text, font ?? run.Font, brush, piece.Bounds.Location, format);
			}
			this.pieces = placed;
		}

		Rectangle DrawButtons(Graphics graphics, Rectangle rect, EditorButtonsCollection buttons, bool left)
		{
			foreach (EditorButton button in buttons)
			{
				int width = TextRenderer.MeasureText(graphics, button.Text, this.Font).Width + 8;
				Rectangle bounds = new Rectangle(left ? rect.X : rect.Right - width, rect.Y, width, rect.Height);
				ControlPaint.DrawButton(graphics, bounds, ButtonState.Normal);
				TextRenderer.DrawText(graphics, button.Text, this.Font, bounds, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
				rect = new Rectangle(left ? rect.X + width : rect.X, rect.Y, rect.Width - width, rect.Height);
			}
			return rect;
		}

		Piece LinkAt(Point point)
		{
			foreach (Piece piece in this.pieces)
			{
				if (piece.Run.Link && piece.Bounds.Contains(point))
					return piece;
			}
			return null;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Piece link = this.LinkAt(e.Location);
			if ((link == null ? -1 : link.Run.Index) == (this.hotLink == null ? -1 : this.hotLink.Run.Index))
				return;
			this.hotLink = link;
			this.Cursor = link == null ? Cursors.Default : Cursors.Hand;
			if (link == null || string.IsNullOrEmpty(link.Run.Title))
				this.toolTip.Hide(this);
			else
				this.toolTip.Show(link.Run.Title, this, e.X, e.Y + this.Cursor.Size.Height, this.toolTip.AutoPopDelay);
			this.Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (this.hotLink != null)
			{
				this.hotLink = null;
				this.Cursor = Cursors.Default;
				this.toolTip.Hide(this);
				this.Invalidate();
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			Piece link = this.LinkAt(e.Location);
			if (link != null && e.Button == MouseButtons.Left && this.LinkClicked != null)
				this.LinkClicked(this, new LinkClickedEventArgs());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.toolTip.Dispose();
			base.Dispose(disposing);
		}

		#endregion
	}
}
