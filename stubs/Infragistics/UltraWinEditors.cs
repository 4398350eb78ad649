// Stand-in for the commercial WinForms control library: Infragistics.Win.UltraWinEditors (text, numeric, colour, combo and font name editors).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A text box that raises ValueChanged when its text changes.
	/// </summary>
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		public event EventHandler ValueChanged;

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (this.ValueChanged != null)
				this.ValueChanged(this, e);
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	/// <summary>
	/// An integer editor with spin buttons; Value is the integer shown.
	/// </summary>
	public class UltraNumericEditor : NumericUpDown
	{
		char promptChar = '_';
		ButtonDisplayStyle spinButtonDisplayStyle;

		public UltraNumericEditor()
		{
			this.Minimum = int.MinValue;
			this.Maximum = int.MaxValue;
		}

		/// <summary>
		/// Mono skips the first text change after Value was set to the text already shown, so a number typed
		/// then was never taken; here every text change counts as the user's, committed on leaving or reading Value.
		/// </summary>
		protected override void OnTextBoxTextChanged(object source, EventArgs e)
		{
			base.OnTextBoxTextChanged(source, e);
			this.UserEdit = true;
		}

		[Category("Data")]
		[Description("The integer shown.")]
		public new object Value
		{
			get { return (int)base.Value; }
			set { base.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, Convert.ToDecimal(value))); }
		}

		[Category("Data")]
		[Description("The largest value allowed.")]
		public object MaxValue
		{
			get { return (int)this.Maximum; }
			set { this.Maximum = Convert.ToDecimal(value); }
		}

		[Category("Data")]
		[Description("The smallest value allowed.")]
		public object MinValue
		{
			get { return (int)this.Minimum; }
			set { this.Minimum = Convert.ToDecimal(value); }
		}

		/// <summary>
		/// The character shown in place of digits not yet typed.
		/// </summary>
		public char PromptChar
		{
			get { return this.promptChar; }
			set { this.promptChar = value; }
		}

		/// <summary>
		/// When the spin buttons are shown; this editor always shows them.
		/// </summary>
		public ButtonDisplayStyle SpinButtonDisplayStyle
		{
			get { return this.spinButtonDisplayStyle; }
			set { this.spinButtonDisplayStyle = value; }
		}
	}

	/// <summary>
	/// A drop-down of named colours; Text names the colour (a colour name or #RRGGBB) and text that
	/// names no colour gives DefaultColor.
	/// </summary>
	public class UltraColorPicker : ComboBox, ISupportInitialize
	{
		Color color = Color.Empty;
		Color defaultColor = Color.Empty;
		bool updatingText;

		public event EventHandler ValueChanged;

		public UltraColorPicker()
		{
			this.DrawMode = DrawMode.OwnerDrawFixed;
			foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
			{
				Color named = Color.FromKnownColor(known);
				if (!named.IsSystemColor)
					this.Items.Add(named.Name);
			}
		}

		[Category("Appearance")]
		[Description("The colour chosen.")]
		public Color Color
		{
			get { return this.color; }
			set
			{
				this.updatingText = true;
				try
				{
					this.Text = value.IsEmpty ? string.Empty : value.IsNamedColor ? value.Name : ColorTranslator.ToHtml(value);
				}
				finally
				{
					this.updatingText = false;
				}
				this.SetColor(value);
			}
		}

		[Category("Behavior")]
		[Description("The colour given when the text names no colour.")]
		public Color DefaultColor
		{
			get { return this.defaultColor; }
			set { this.defaultColor = value; }
		}

		void SetColor(Color value)
		{
			if (value == this.color)
				return;
			this.color = value;
			this.Invalidate();
			if (this.ValueChanged != null)
				this.ValueChanged(this, EventArgs.Empty);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (!this.updatingText)
				this.SetColor(Parse(this.Text, this.defaultColor));
			// A cleared text leaves the old item selected, so that picking it again would change nothing.
			if (this.Text.Length == 0 && this.SelectedIndex != -1)
				this.SelectedIndex = -1;
		}

		/// <summary>
		/// Picking the item that a cleared text left selected raises no TextChanged on every host.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!this.updatingText)
				this.SetColor(Parse(this.Text, this.defaultColor));
		}

		static Color Parse(string text, Color fallback)
		{
			if (text == null || text.Trim().Length == 0)
				return fallback;
			try
			{
				Color parsed = ColorTranslator.FromHtml(text.Trim());
				return parsed.IsEmpty || (!parsed.IsKnownColor && parsed.ToArgb() == 0 && !text.Trim().StartsWith("#")) ? fallback : parsed;
			}
			catch (Exception)
			{
				return fallback;
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				string name = (string)this.Items[e.Index];
				Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
				using (SolidBrush brush = new SolidBrush(Color.FromName(name)))
					e.Graphics.FillRectangle(brush, swatch);
				e.Graphics.DrawRectangle(SystemPens.WindowText, swatch);
				TextRenderer.DrawText(e.Graphics, name, e.Font, new Point(swatch.Right + 4, e.Bounds.Y + 1), e.ForeColor);
			}
			e.DrawFocusRectangle();
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	/// <summary>
	/// An editable drop-down list that raises ValueChanged when its text changes.
	/// </summary>
	public class UltraComboEditor : ComboBox, ISupportInitialize
	{
		public event EventHandler ValueChanged;

		string raisedText;

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.OnValueChanged(e);
			// A cleared text leaves the old item selected, so that picking it again would change nothing.
			if (this.Text.Length == 0 && this.SelectedIndex != -1)
				this.SelectedIndex = -1;
		}

		/// <summary>
		/// Picking the item that a cleared text left selected raises no TextChanged on every host.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (this.Text != this.raisedText)
				this.OnValueChanged(e);
		}

		void OnValueChanged(EventArgs e)
		{
			this.raisedText = this.Text;
			if (this.ValueChanged != null)
				this.ValueChanged(this, e);
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	/// <summary>
	/// An editable drop-down of the installed font names.
	/// </summary>
	public class UltraFontNameEditor : UltraComboEditor
	{
		public UltraFontNameEditor()
		{
			foreach (FontFamily family in FontFamily.Families)
				this.Items.Add(family.Name);
		}
	}

	/// <summary>
	/// A button shown at an edge of an editor.
	/// </summary>
	public class EditorButton
	{
		[Category("Appearance")]
		[Description("The text shown on the button.")]
		[DefaultValue("")]
		public string Text { get; set; } = string.Empty;

		public override string ToString()
		{
			return this.Text.Length > 0 ? this.Text : "EditorButton";
		}
	}

	/// <summary>
	/// Buttons at one edge of an editor; editing it repaints the editor.
	/// </summary>
	[System.ComponentModel.Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class EditorButtonsCollection : System.Collections.ObjectModel.Collection<EditorButton>
	{
		readonly Control owner;

		internal EditorButtonsCollection(Control owner)
		{
			this.owner = owner;
		}

		protected override void InsertItem(int index, EditorButton item)
		{
			base.InsertItem(index, item);
			this.owner.Invalidate();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			this.owner.Invalidate();
		}

		protected override void SetItem(int index, EditorButton item)
		{
			base.SetItem(index, item);
			this.owner.Invalidate();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			this.owner.Invalidate();
		}
	}
}
