using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Infragistics.Win.Design.Example
{
	/// <summary>
	/// What the property grid shows of a smart tag: the property items, in their order, each with
	/// its item's display name, category and description, read and set on its action list (so the
	/// Editor attribute of the action list's property opens its editor).
	/// </summary>
	internal class SmartTagItems : CustomTypeDescriptor
	{
		#region Member variables

		private PropertyDescriptorCollection properties = new PropertyDescriptorCollection( null );
		private Hashtable owners = new Hashtable();

		#endregion // Member variables

		#region Add

		internal void Add( DesignerActionList actionList, DesignerActionPropertyItem item )
		{
			PropertyDescriptor property = TypeDescriptor.CreateProperty( actionList.GetType(), TypeDescriptor.GetProperties( actionList )[ item.MemberName ],
				new DisplayNameAttribute( item.DisplayName ), new CategoryAttribute( item.Category ), new DescriptionAttribute( item.Description ) );
			this.properties.Add( property );
			this.owners[ property ] = actionList;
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

		public override object GetPropertyOwner( PropertyDescriptor pd )
		{
			return this.owners[ pd ];
		}

		#endregion // CustomTypeDescriptor overrides
	}
}
