using System;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView.Design
{
	/// <summary>
	/// Provides a screen based visual designer for configuring the ultralistview control at
	/// design time
	/// </summary>
	public class UltraListViewDesigner : Infragistics.Win.UltraControlDesigner
	{
		#region Nested type: UltraListViewActionList

		/// <summary>
		/// Action items that acts as a adapter between the actual ListView control and the verbs (action items) for
		/// the control. 
		/// </summary>
		public class UltraListViewActionList : Infragistics.Win.Design.UltraActionListBase<Infragistics.Win.UltraWinListView.UltraListView>
		{
			public UltraListViewActionList( Infragistics.Win.UltraWinListView.UltraListView product )
				: base( product )
			{}
            
			protected override void CreateActionItems( DesignerActionItemCollection actionItems )
			{	
				// View comes first, and the item after it depends on the view read at creation
				// time. Only Details and List get a check-box style item, each bound to its own
				// view's setting. Other views show none.
				actionItems.Add(new DesignerActionPropertyItem("View", Infragistics.Shared.SR.GetString("UltraListViewActionList_P_Value_View"), this.GetCategory("View"), this.GetDescription("View")));

				switch ( this.View )
				{
					case UltraListViewStyle.Details:
						actionItems.Add ( new DesignerActionPropertyItem("ViewSettingsDetails_CheckBoxStyle", Infragistics.Shared.SR.GetString("UltraListViewActionList_P_CheckBoxStyle"), this.GetCategory("ViewSettingsDetails"), this.GetDescription("ViewSettingsDetails_CheckBoxStyle") ) );
						break;
					case UltraListViewStyle.List:		
						actionItems.Add ( new DesignerActionPropertyItem("ViewSettingsList_CheckBoxStyle", Infragistics.Shared.SR.GetString("UltraListViewActionList_P_CheckBoxStyle"), this.GetCategory("ViewSettingsList"), this.GetDescription("ViewSettingsList_CheckBoxStyle") ) );
						break;
				}

				actionItems.Add ( new DesignerActionPropertyItem("ItemSettings_AllowEdit", Infragistics.Shared.SR.GetString("UltraListViewActionList_P_ItemSettings_AllowEdit"), this.GetCategory("ItemSettings"), this.GetDescription("ItemSettings_AllowEdit") ) );
				actionItems.Add(new DesignerActionPropertyItem("ItemSettings_HotTracking", Infragistics.Shared.SR.GetString("UltraListViewActionList_P_ItemSettings_HotTracking"), this.GetCategory("ItemSettings"), this.GetDescription("ItemSettings_HotTracking")));
			}
	
			#region ActionItem Properties

			public UltraListViewStyle View
			{
				get { return this.GetValueTypeValue<UltraListViewStyle>( "View" ); }
				set { this.SetValue( "View", value , true );}
			}
            
			public DefaultableBoolean ItemSettings_AllowEdit
			{
				get { return this.GetValueTypeValue<DefaultableBoolean>( "ItemSettings_AllowEdit" ); }
				set { this.SetValue( "ItemSettings_AllowEdit", value ); }
			}
			
			public bool ItemSettings_HotTracking
			{
				get { return this.GetValueTypeValue<bool>( "ItemSettings_HotTracking" ); }
				set { this.SetValue( "ItemSettings_HotTracking", value ); }
			}

			/// <summary>
			/// These property names must match the strings used in CreateActionItems.
			/// </summary>
			public CheckBoxStyle ViewSettingsDetails_CheckBoxStyle
			{
				get { return this.GetValueTypeValue<CheckBoxStyle>( "ViewSettingsDetails_CheckBoxStyle" ); }
				set { this.SetValue( "ViewSettingsDetails_CheckBoxStyle", value ); }
			}

			public CheckBoxStyle ViewSettingsList_CheckBoxStyle
			{
				get { return this.GetValueTypeValue<CheckBoxStyle>( "ViewSettingsList_CheckBoxStyle" ); }
				set { this.SetValue( "ViewSettingsList_CheckBoxStyle", value ); }
			}

			#endregion

		}

		#endregion // UltraListViewActionList


		// Flag used to determine if verbs were added to the collection.
		private bool verbsAdded = false;

		/// <summary>
		/// This adds the new designer verbs to the collection.
		/// </summary>
		public override System.ComponentModel.Design.DesignerVerbCollection Verbs 
		{ 
			get 
			{
				DesignerVerbCollection verbs = base.Verbs;
				// The flag stops the verb from being added again on every get. It stays false
				// while base.Verbs is null, so adding is retried later. It is also set for
				// components that are not UltraListView, so that check runs only once.
				if ( !verbsAdded  && verbs != null )
				{
					if ( this.Component is UltraListView )
					{
						verbs.Add( new DesignerVerb( Infragistics.Shared.SR.GetString( "ListViewDesigner_UltraListViewDesignerVerb" ), new EventHandler(ShowDesigner) ) );
					}
					verbsAdded = true;
				}
			
				return verbs;
			}
		}

		/// <summary>
		/// Event handler for 'UltraListView...' verb menu item.
		/// </summary>
		/// <param name="sender">The object that initiated the event.</param>
		/// <param name="e">Event arguments.</param>
		private void ShowDesigner( object sender, EventArgs e )
		{
			// Get a reference to the list view being designed
			//

			UltraListView listView = this.Component as UltraListView;
			
			// The form is disposed in finally whether showing succeeds or not. Any exception while
			// constructing or showing it is shown to the user.
			UltraListViewDesignerForm listViewDesignerForm = null;
			try 
			{
				listViewDesignerForm = new UltraListViewDesignerForm( this, listView );

				// Modal dialogs must be opened using IUIService if possible (otherwise dialog
				// may appear behind other windows).
				//
				IUIService uiService = GetService(typeof(IUIService)) as IUIService;
				// Without IUIService, the dialog is shown with no owner window.
				if ( uiService != null )
				{
					uiService.ShowDialog( listViewDesignerForm );
				}
				else
				{
					listViewDesignerForm.ShowDialog();
				}
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				if ( listViewDesignerForm != null )
				{
					listViewDesignerForm.Dispose();
				}

				listViewDesignerForm = null;
			}


		}

		/// <summary>
		/// These wrappers give other types in this assembly, such as the designer form, access to
		/// protected designer members.
		/// </summary>
		internal bool InternalDesignerChangeNotificationsDisabled 
		{
			get 
			{
				return this.DesignerChangeNotificationsDisabled;
			}
			set	
			{
				this.DesignerChangeNotificationsDisabled = value;
			}
		}
		
		internal object InternalGetService(Type serviceType)
		{
			return this.GetService(serviceType);
		}

		#region ActionLists
		private DesignerActionListCollection actionLists;

		/// <summary>
		/// Returns the collection of DesignerActionLists.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// The list is built once and cached. A control that is not an UltraListView yields
				// an action list created with null.
				if ( this.actionLists == null )
				{
					this.actionLists = new DesignerActionListCollection();
					
					// add an instance of the UltraListViewActionList
					//
					actionLists.Add( new UltraListViewActionList( this.Control as UltraListView ) );
				}

				return this.actionLists;
			}
		}
		#endregion ActionLists

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public UltraListViewDesigner()
		{
		}
		#endregion // Constructor
	}
}
