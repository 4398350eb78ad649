// Stand-in for the commercial WinForms control library: the base designer's steps for a new control.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public partial class UltraControlDesigner
	{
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
	}
}
