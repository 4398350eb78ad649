using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Win.Design
{
	/// <summary>
	/// Base class of the smart-tag action lists of the designers. Its items are the ones that
	/// <see cref="CreateActionItems"/> adds; its properties read and write the designed control's
	/// properties by name, where an underscore walks into a nested property
	/// ("Appearance_TextHAlign" is Appearance.TextHAlign).
	/// </summary>
	/// <typeparam name="T">The type of the designed control.</typeparam>
	public abstract class UltraActionListBase<T> : DesignerActionList where T : class
	{
		#region Member variables

		private T product;

		#endregion // Member variables

		#region Constructor

		/// <summary>
		/// Creates the action list over the designed control.
		/// </summary>
		/// <param name="product">The designed control.</param>
		protected UltraActionListBase( T product ) : base( product as IComponent )
		{
			this.product = product;
		}

		#endregion // Constructor

		#region GetSortedActionItems

		/// <summary>
		/// Returns the items that <see cref="CreateActionItems"/> adds, created anew on each call so
		/// that items depending on the control's current values follow them.
		/// </summary>
		/// <returns>The action items of the smart-tag panel.</returns>
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection actionItems = new DesignerActionItemCollection();
			this.CreateActionItems( actionItems );
			return actionItems;
		}

		#endregion // GetSortedActionItems

		#region CreateActionItems

		/// <summary>
		/// Adds the items of the smart-tag panel.
		/// </summary>
		/// <param name="actionItems">The collection to add the items to.</param>
		protected abstract void CreateActionItems( DesignerActionItemCollection actionItems );

		#endregion // CreateActionItems

		#region GetValueTypeValue / GetReferenceTypeValue

		/// <summary>
		/// Returns the value of the named (nested) property of the control.
		/// </summary>
		/// <typeparam name="TValue">The value type of the property.</typeparam>
		/// <param name="name">The property name, with underscores between nested property names.</param>
		protected TValue GetValueTypeValue<TValue>( string name ) where TValue : struct
		{
			object owner;
			return (TValue)this.GetPropertyDescriptor( name, out owner ).GetValue( owner );
		}

		/// <summary>
		/// Returns the value of the named (nested) property of the control.
		/// </summary>
		/// <typeparam name="TValue">The reference type of the property.</typeparam>
		/// <param name="name">The property name, with underscores between nested property names.</param>
		protected TValue GetReferenceTypeValue<TValue>( string name ) where TValue : class
		{
			object owner;
			return this.GetPropertyDescriptor( name, out owner ).GetValue( owner ) as TValue;
		}

		#endregion // GetValueTypeValue / GetReferenceTypeValue

		#region SetValue

		/// <summary>
		/// Sets the named (nested) property of the control through its property descriptor.
		/// </summary>
		/// <param name="name">The property name, with underscores between nested property names.</param>
		/// <param name="value">The new value.</param>
		protected void SetValue( string name, object value )
		{
			this.SetValue( name, value, false );
		}

		/// <summary>
		/// Sets the named (nested) property of the control through its property descriptor and,
		/// when <paramref name="refresh"/> is true, refreshes the smart-tag panel.
		/// </summary>
		/// <param name="name">The property name, with underscores between nested property names.</param>
		/// <param name="value">The new value.</param>
		/// <param name="refresh">True if the panel's items depend on the value.</param>
		protected void SetValue( string name, object value, bool refresh )
		{
			object owner;
			PropertyDescriptor descriptor = this.GetPropertyDescriptor( name, out owner );

			// The descriptor of a top-level property tells the designer of the change itself; the
			// owner of a nested one (an appearance, a settings object) has no site, so the change
			// is reported as a change of the control's top-level property.
			bool nested = owner != (object)this.product;
			if ( nested )
				this.OnComponentChanging( name );

			descriptor.SetValue( owner, value );

			if ( nested )
				this.OnComponentChanged( name );

			if ( refresh )
			{
				DesignerActionUIService uiService = this.GetSiteService( typeof( DesignerActionUIService ) ) as DesignerActionUIService;
				if ( uiService != null )
					uiService.Refresh( this.Component );
			}
		}

		#endregion // SetValue

		#region GetCategory / GetDescription

		/// <summary>
		/// Returns the category of the named (nested) property of the control.
		/// </summary>
		/// <param name="name">The property name, with underscores between nested property names.</param>
		protected string GetCategory( string name )
		{
			object owner;
			return this.GetPropertyDescriptor( name, out owner ).Category;
		}

		/// <summary>
		/// Returns the description of the named (nested) property of the control.
		/// </summary>
		/// <param name="name">The property name, with underscores between nested property names.</param>
		protected string GetDescription( string name )
		{
			object owner;
			return this.GetPropertyDescriptor( name, out owner ).Description;
		}

		#endregion // GetCategory / GetDescription

		#region ShowUITypeEditor

		/// <summary>
		/// Opens the UITypeEditor of the named (nested) property of the control and sets the
		/// edited value back.
		/// </summary>
		/// <param name="name">The property name, with underscores between nested property names.</param>
		protected void ShowUITypeEditor( string name )
		{
			object owner;
			PropertyDescriptor descriptor = this.GetPropertyDescriptor( name, out owner );
			UITypeEditor editor = (UITypeEditor)descriptor.GetEditor( typeof( UITypeEditor ) );
			EditorServiceContext context = new EditorServiceContext( this, name, owner, descriptor );

			this.SetValue( name, editor.EditValue( context, context, descriptor.GetValue( owner ) ) );
		}

		#endregion // ShowUITypeEditor

		#region Private methods

		/// <summary>
		/// Walks the underscore-separated property names from the control and returns the
		/// descriptor of the last one, with the object that owns it.
		/// </summary>
		private PropertyDescriptor GetPropertyDescriptor( string name, out object owner )
		{
			owner = this.product;
			PropertyDescriptor descriptor = null;
			foreach ( string propertyName in name.Split( '_' ) )
			{
				if ( descriptor != null )
					owner = descriptor.GetValue( owner );

				descriptor = TypeDescriptor.GetProperties( owner )[ propertyName ];
			}

			return descriptor;
		}

		/// <summary>
		/// Returns a service of the control's site. (The base class's GetService is not
		/// virtual and some hosts' versions of it return nothing.)
		/// </summary>
		private object GetSiteService( Type serviceType )
		{
			ISite site = this.Component != null ? this.Component.Site : null;
			return site != null ? site.GetService( serviceType ) : null;
		}

		/// <summary>
		/// Tells the designer that the control's top-level property of the named path is about
		/// to change.
		/// </summary>
		private void OnComponentChanging( string name )
		{
			IComponentChangeService changeService = this.GetSiteService( typeof( IComponentChangeService ) ) as IComponentChangeService;
			if ( changeService != null )
				changeService.OnComponentChanging( this.product, TypeDescriptor.GetProperties( this.product )[ name.Split( '_' )[ 0 ] ] );
		}

		/// <summary>
		/// Tells the designer that the control's top-level property of the named path has changed.
		/// </summary>
		private void OnComponentChanged( string name )
		{
			IComponentChangeService changeService = this.GetSiteService( typeof( IComponentChangeService ) ) as IComponentChangeService;
			if ( changeService != null )
				changeService.OnComponentChanged( this.product, TypeDescriptor.GetProperties( this.product )[ name.Split( '_' )[ 0 ] ], null, null );
		}

		#endregion // Private methods

		#region Nested type: EditorServiceContext

		/// <summary>
		/// The context and editor service given to a UITypeEditor opened from the smart tag: its
		/// dialogs are shown through the host's IUIService where there is one, and the changes it
		/// reports reach the designer as changes of the control.
		/// </summary>
		private class EditorServiceContext : ITypeDescriptorContext, IWindowsFormsEditorService
		{
			private UltraActionListBase<T> actionList;
			private string name;
			private object instance;
			private PropertyDescriptor propertyDescriptor;

			internal EditorServiceContext( UltraActionListBase<T> actionList, string name, object instance, PropertyDescriptor propertyDescriptor )
			{
				this.actionList = actionList;
				this.name = name;
				this.instance = instance;
				this.propertyDescriptor = propertyDescriptor;
			}

			#region ITypeDescriptorContext

			public IContainer Container
			{
				get { return this.actionList.Component.Site != null ? this.actionList.Component.Site.Container : null; }
			}

			public object Instance
			{
				get { return this.instance; }
			}

			public PropertyDescriptor PropertyDescriptor
			{
				get { return this.propertyDescriptor; }
			}

			public bool OnComponentChanging()
			{
				this.actionList.OnComponentChanging( this.name );
				return true;
			}

			public void OnComponentChanged()
			{
				this.actionList.OnComponentChanged( this.name );
			}

			public object GetService( Type serviceType )
			{
				if ( serviceType == typeof( IWindowsFormsEditorService ) || serviceType == typeof( ITypeDescriptorContext ) )
					return this;

				return this.actionList.GetSiteService( serviceType );
			}

			#endregion // ITypeDescriptorContext

			#region IWindowsFormsEditorService

			public DialogResult ShowDialog( Form dialog )
			{
				IUIService uiService = this.GetService( typeof( IUIService ) ) as IUIService;
				if ( uiService != null )
					return uiService.ShowDialog( dialog );

				return dialog.ShowDialog();
			}

			/// <summary>
			/// The editors opened from the smart tag (the buttons' collection editors) are modal.
			/// </summary>
			public void DropDownControl( Control control )
			{
				throw new NotSupportedException();
			}

			public void CloseDropDown()
			{
			}

			#endregion // IWindowsFormsEditorService
		}

		#endregion // Nested type: EditorServiceContext
	}
}
