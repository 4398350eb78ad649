// Stand-in for the commercial WinForms control library: Infragistics.Win.UltraWinToolTip (tooltip manager).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
	/// <summary>
	/// The tooltip set for one control: its text, title and image.
	/// </summary>
	public class UltraToolTipInfo
	{
		string toolTipText;
		ToolTipImage toolTipImage;
		internal string toolTipTitle;
		internal DefaultableBoolean enabled;

		public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
		{
			this.toolTipText = toolTipText;
			this.toolTipImage = toolTipImage;
			this.toolTipTitle = toolTipTitle;
			this.enabled = enabled;
		}

		public string ToolTipText
		{
			get { return this.toolTipText; }
			set { this.toolTipText = value; }
		}

		public ToolTipImage ToolTipImage
		{
			get { return this.toolTipImage; }
			set { this.toolTipImage = value; }
		}
	}

	/// <summary>
	/// Shows the tooltip set for a control while the mouse rests on it.
	/// </summary>
	public class UltraToolTipManager : Component
	{
		readonly ToolTip toolTip = new ToolTip();
		readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();
		Control containingControl;

		public UltraToolTipManager(IContainer container)
		{
			container.Add(this);
			this.toolTip.ShowAlways = true;
			this.toolTip.Popup += this.ToolTip_Popup;
		}

		/// <summary>
		/// The form or control whose controls get tooltips.
		/// </summary>
		public Control ContainingControl
		{
			get { return this.containingControl; }
			set { this.containingControl = value; }
		}

		public void SetUltraToolTip(Control control, UltraToolTipInfo info)
		{
			this.infos[control] = info;
			this.toolTip.SetToolTip(control, info == null || info.enabled == DefaultableBoolean.False ? null : info.ToolTipText);
		}

		void ToolTip_Popup(object sender, PopupEventArgs e)
		{
			UltraToolTipInfo info;
			if (e.AssociatedControl != null && this.infos.TryGetValue(e.AssociatedControl, out info))
			{
				this.toolTip.ToolTipIcon = info.ToolTipImage == ToolTipImage.Info ? ToolTipIcon.Info : ToolTipIcon.None;
				this.toolTip.ToolTipTitle = info.toolTipTitle ?? string.Empty;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
