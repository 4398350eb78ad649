// Stand-in for the commercial WinForms control library: base designer of the library's controls.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Infragistics.Win
{
	/// <summary>
	/// ControlDesigner whose snap lines are the control's edges and its text baseline.
	/// </summary>
	public class UltraControlDesigner : ControlDesigner
	{
		bool designerChangeNotificationsDisabled;

		/// <summary>
		/// Set while a designer changes many values at once and should not react to each change.
		/// </summary>
		protected bool DesignerChangeNotificationsDisabled
		{
			get { return this.designerChangeNotificationsDisabled; }
			set { this.designerChangeNotificationsDisabled = value; }
		}

		/// <summary>
		/// The baseline of the control's text, or Default when it has none.
		/// </summary>
		protected virtual DefaultableInteger GetTextBaseLine()
		{
			return DefaultableInteger.Default;
		}

		/// <summary>
		/// Mono's ControlDesigner.Initialize sets the control's Text to its site name, and Mono's
		/// Control.Name does not fall back to the site name: the control keeps its own text (naming
		/// it is left to InitializeNewComponent) and is given its site name as Name.
		/// </summary>
		public override void Initialize(IComponent component)
		{
			string text = ((Control)component).Text;
			base.Initialize(component);
			this.Control.Text = text;
			this.Control.Name = component.Site.Name;
		}

		/// <summary>
		/// Puts the new control on the parent the toolbox names in defaultValues["Parent"].
		/// (Mono's ControlDesigner does not implement this step.)
		/// </summary>
		public override void InitializeNewComponent(IDictionary defaultValues)
		{
			Control parent = defaultValues == null ? null : defaultValues["Parent"] as Control;
			if (parent != null)
				parent.Controls.Add(this.Control);
		}

		public override IList SnapLines
		{
			get
			{
				ArrayList lines = new ArrayList();
				lines.Add(new SnapLine(SnapLineType.Top, 0, SnapLinePriority.Medium));
				lines.Add(new SnapLine(SnapLineType.Bottom, this.Control.Height - 1, SnapLinePriority.Medium));
				lines.Add(new SnapLine(SnapLineType.Left, 0, SnapLinePriority.Medium));
				lines.Add(new SnapLine(SnapLineType.Right, this.Control.Width - 1, SnapLinePriority.Medium));
				DefaultableInteger baseLine = this.GetTextBaseLine();
				if (!baseLine.IsDefault)
					lines.Add(new SnapLine(SnapLineType.Baseline, baseLine.Value, SnapLinePriority.Medium));
				return lines;
			}
		}
	}
}
