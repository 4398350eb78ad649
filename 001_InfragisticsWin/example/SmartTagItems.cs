using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Infragistics.Win.Design.Example
{
	/// <summary>
	/// What the property grid shows of a smart tag: the property items, each with its item's
	/// display name, category and description, read and set on its action list (so the Editor
	/// attribute of the action list's property opens its editor).
	/// </summary>
	internal class SmartTagItems : CustomTypeDescriptor
	{
		#region Member variables

		private PropertyDescriptorCollection properties = new PropertyDescriptorCollection( null );

		#endregion // Member variables

		#region Add

		internal void Add( DesignerActionList actionList, DesignerActionPropertyItem item )
		{
			this.properties.Add( new ItemPropertyDescriptor( actionList, item ) );
		}

		#endregion // Add

		#region CustomTypeDescriptor overrides

		public override PropertyDescriptorCollection GetProperties()
		{
			return this.properties;
		}

		public override PropertyDescriptorCollection GetProperties( Attribute[] attributes )
		{
			return this.properties;
		}

		/// <summary>
		/// The items are their own owner: Mono's property grid puts a property's owner in place of
		/// the object shown when it refreshes.
		/// </summary>
		public override object GetPropertyOwner( PropertyDescriptor pd )
		{
			return this;
		}

		#endregion // CustomTypeDescriptor overrides

		#region Nested type: ItemPropertyDescriptor

		/// <summary>
		/// A property item: the action list's property under the item's names.
		/// </summary>
		private class ItemPropertyDescriptor : PropertyDescriptor
		{
			private DesignerActionList actionList;
			private PropertyDescriptor property;

			internal ItemPropertyDescriptor( DesignerActionList actionList, DesignerActionPropertyItem item )
				: base( TypeDescriptor.GetProperties( actionList )[ item.MemberName ],
					new Attribute[] { new DisplayNameAttribute( item.DisplayName ), new CategoryAttribute( item.Category ), new DescriptionAttribute( item.Description ) } )
			{
				this.actionList = actionList;
				this.property = TypeDescriptor.GetProperties( actionList )[ item.MemberName ];
			}

			public override Type ComponentType
			{
				get { return typeof( SmartTagItems ); }
			}

			public override bool IsReadOnly
			{
				get { return this.property.IsReadOnly; }
			}

			public override Type PropertyType
			{
				get { return this.property.PropertyType; }
			}

			public override bool CanResetValue( object component )
			{
				return false;
			}

			public override object GetValue( object component )
			{
				return this.property.GetValue( this.actionList );
			}

			public override void ResetValue( object component )
			{
			}

			public override void SetValue( object component, object value )
			{
				this.property.SetValue( this.actionList, value );
			}

			public override bool ShouldSerializeValue( object component )
			{
				return false;
			}
		}

		#endregion // Nested type: ItemPropertyDescriptor
	}
}
