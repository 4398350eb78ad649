// Stand-in for the commercial WinForms control library: Infragistics.Win enums and small value types.
using System;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }

	public enum HAlign { Default, Left, Center, Right }

	public enum VAlign { Default, Top, Middle, Bottom }

	public enum UIElementBorderStyle { Default, None, Solid, Dotted }

	public enum GradientStyle { Default, Vertical, Horizontal, ForwardDiagonal }

	public enum GradientAlignment { Default, Element }

	public enum TextTrimming { Default, EllipsisCharacter }

	public enum HeaderStyle { Default, Standard, WindowsXPCommand }

	public enum ToolTipImage { None, Info }

	public enum ButtonDisplayStyle { Always }

	public enum EmbeddableElementDisplayStyle { Default, System }

	/// <summary>
	/// An integer that may be left at its default (unset).
	/// </summary>
	[Serializable]
	public struct DefaultableInteger
	{
		readonly int value;
		readonly bool isSet;

		public DefaultableInteger(int value)
		{
			this.value = value;
			this.isSet = true;
		}

		public static DefaultableInteger Default
		{
			get { return new DefaultableInteger(); }
		}

		public bool IsDefault
		{
			get { return !this.isSet; }
		}

		public int Value
		{
			get { return this.value; }
		}
	}
}
