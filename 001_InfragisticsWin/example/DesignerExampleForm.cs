using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinListView;

namespace Infragistics.Win.Design.Example
{
	/// <summary>
	/// The host's part of a forms designer: a design surface with a form on which one
	/// UltraListView and one UltraFormattedLinkLabel are created through the designer host, and,
	/// for the selected control, its designer's verbs and smart-tag items.
	/// </summary>
	internal class DesignerExampleForm : Form
	{
		#region Member variables

		private DesignSurface surface;
		private IDesignerHost host;
		private ISelectionService selectionService;
		private ComboBox componentsComboBox;
		private FlowLayoutPanel commandsPanel;
		private PropertyGrid smartTagGrid;

		#endregion // Member variables

		#region Constructor

		public DesignerExampleForm()
		{
			this.Text = "Designer Example";
			this.ClientSize = new Size( 1000, 640 );

			ServiceContainer hostServices = new ServiceContainer();
			hostServices.AddService( typeof( IUIService ), new UIService( this ) );
			this.surface = new DesignSurface( hostServices );
			this.surface.BeginLoad( typeof( Form ) );
			this.host = (IDesignerHost)this.surface.GetService( typeof( IDesignerHost ) );
			this.selectionService = (ISelectionService)this.surface.GetService( typeof( ISelectionService ) );
			((Form)this.host.RootComponent).Size = new Size( 600, 560 );

			this.AddControl( typeof( UltraListView ), "ultraListView1", new Rectangle( 16, 16, 400, 240 ) );
			this.AddControl( typeof( UltraFormattedLinkLabel ), "ultraFormattedLinkLabel1", new Rectangle( 16, 300, 400, 60 ) );

			Control view = (Control)this.surface.View;
			view.Dock = DockStyle.Fill;

			this.smartTagGrid = new PropertyGrid();
			this.smartTagGrid.Dock = DockStyle.Fill;
			this.smartTagGrid.ToolbarVisible = false;

			// Mono's designer does not route clicks on a control's inner controls (the list view's
			// list) to the designer, so a control can also be selected by its name here.
			this.componentsComboBox = new ComboBox();
			this.componentsComboBox.Dock = DockStyle.Top;
			this.componentsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach ( Control control in ((Control)this.host.RootComponent).Controls )
				this.componentsComboBox.Items.Add( control.Site.Name );
			this.componentsComboBox.SelectedIndexChanged += new EventHandler( this.OnComponentsComboBoxSelectedIndexChanged );

			this.commandsPanel = new FlowLayoutPanel();
			this.commandsPanel.Dock = DockStyle.Top;
			this.commandsPanel.AutoSize = true;
			this.commandsPanel.FlowDirection = FlowDirection.TopDown;

			Panel smartTagPanel = new Panel();
			smartTagPanel.Dock = DockStyle.Right;
			smartTagPanel.Width = 360;
			smartTagPanel.Controls.Add( this.smartTagGrid );
			smartTagPanel.Controls.Add( this.commandsPanel );
			smartTagPanel.Controls.Add( this.componentsComboBox );

			this.Controls.Add( view );
			this.Controls.Add( smartTagPanel );

			this.selectionService.SelectionChanged += new EventHandler( this.OnSelectionChanged );
			((IComponentChangeService)this.surface.GetService( typeof( IComponentChangeService ) )).ComponentChanged += new ComponentChangedEventHandler( this.OnComponentChanged );
		}

		#endregion // Constructor

		#region AddControl

		/// <summary>
		/// Does what a toolbox does on a drop: the host creates the control (and its designer, from
		/// the control's Designer attribute), and the designer initializes it as a new component
		/// whose parent is the form, in the rectangle drawn for it.
		/// </summary>
		private void AddControl( Type type, string name, Rectangle bounds )
		{
			Control control = (Control)this.host.CreateComponent( type, name );
			control.Bounds = bounds;
			Hashtable defaultValues = new Hashtable();
			defaultValues[ "Parent" ] = this.host.RootComponent;
			((IComponentInitializer)this.host.GetDesigner( control )).InitializeNewComponent( defaultValues );
		}

		#endregion // AddControl

		#region ShowSmartTag

		/// <summary>
		/// Shows the selected control's verbs and method items as links, and its property items in
		/// the property grid (which opens their editors).
		/// </summary>
		private void ShowSmartTag()
		{
			this.commandsPanel.Controls.Clear();

			IComponent component = this.selectionService.PrimarySelection as IComponent;
			ComponentDesigner designer = component != null ? this.host.GetDesigner( component ) as ComponentDesigner : null;
			SmartTagItems items = new SmartTagItems();
			if ( designer != null )
			{
				foreach ( DesignerVerb verb in designer.Verbs )
				{
					DesignerVerb verbToInvoke = verb;
					this.AddCommand( verb.Text, delegate { verbToInvoke.Invoke(); } );
				}

				foreach ( DesignerActionList actionList in designer.ActionLists )
				{
					foreach ( DesignerActionItem item in actionList.GetSortedActionItems() )
					{
						if ( item is DesignerActionPropertyItem )
							items.Add( actionList, (DesignerActionPropertyItem)item );
						else if ( item is DesignerActionMethodItem )
						{
							// The item is called as the smart-tag panel calls it: by the method's name on
							// its action list.
							DesignerActionList owner = actionList;
							string methodName = ((DesignerActionMethodItem)item).MemberName;
							this.AddCommand( item.DisplayName, delegate { owner.GetType().GetMethod( methodName ).Invoke( owner, null ); } );
						}
					}
				}
			}

			this.smartTagGrid.SelectedObject = items;
		}

		private void AddCommand( string text, LinkLabelLinkClickedEventHandler handler )
		{
			LinkLabel link = new LinkLabel();
			link.AutoSize = true;
			link.Text = text;
			link.LinkClicked += handler;
			this.commandsPanel.Controls.Add( link );
		}

		#endregion // ShowSmartTag

		#region Event handlers

		private void OnComponentsComboBoxSelectedIndexChanged( object sender, EventArgs e )
		{
			this.selectionService.SetSelectedComponents( new object[] { this.host.Container.Components[ (string)this.componentsComboBox.SelectedItem ] } );
		}

		private void OnSelectionChanged( object sender, EventArgs e )
		{
			this.ShowSmartTag();
		}

		/// <summary>
		/// The items shown depend on the control's values (the list view's View), so the panel is
		/// built again after each change of the selected control, once the change is over. (Mono's
		/// DesignerActionUIService, through which an action list asks for this, cannot be offered:
		/// it has no public constructor and its Refresh is not implemented.)
		/// </summary>
		private void OnComponentChanged( object sender, ComponentChangedEventArgs e )
		{
			if ( e.Component == this.selectionService.PrimarySelection )
				this.BeginInvoke( new MethodInvoker( this.ShowSmartTag ) );
		}

		#endregion // Event handlers
	}
}
