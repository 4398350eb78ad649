/*
 * Wraps an UltraListView so that type-descriptor queries see a reduced property set. Both
 * GetProperties overloads take the base adapter's result and pass it through FilterProperties,
 * which keeps only properties whose ComponentType is exactly UltraListView, minus the item,
 * column, selection and view-settings members.
 */
using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinListView;
using System.Collections;

namespace Infragistics.Win.UltraWinListView.Design
{
	/// <summary>
	/// Summary description for ListViewCustomTypeDescriptor.
	/// </summary>
	internal class ListViewCustomTypeDescriptor : Infragistics.Shared.CustomTypeDescriptorAdapter
	{
		internal ListViewCustomTypeDescriptor( UltraListView listView ) : base( listView )
		{
		}

		public override PropertyDescriptorCollection GetProperties( Attribute[] attributes )
		{
			PropertyDescriptorCollection pds = base.GetProperties( attributes );
			
			return this.FilterProperties( pds );
		}

		public override PropertyDescriptorCollection GetProperties( )
		{
			PropertyDescriptorCollection pds = base.GetProperties( );

			return this.FilterProperties( pds );
		}

		private PropertyDescriptorCollection FilterProperties( PropertyDescriptorCollection pds )
		{
			ArrayList list = new ArrayList();
			foreach ( PropertyDescriptor pd in pds )
			{
				// An exact type comparison drops descriptors bound to any other type. StartsWith
				// removes every name beginning with ViewSettings, such as ViewSettingsDetails, not
				// just one property.
				if ( ( pd.ComponentType == typeof(UltraListView) ) &&
					 ( pd.Name != "Items" ) &&
					 ( pd.Name != "ItemSettings" ) &&
					( pd.Name != "MainColumn" )&&
					( pd.Name != "SelectedItem" ) &&
					( pd.Name != "SubItemColumns" ) &&
					! ( pd.Name.StartsWith("ViewSettings"))
					)
				{
					list.Add( pd );
				}
			} 
			return new PropertyDescriptorCollection((PropertyDescriptor[])list.ToArray(typeof(PropertyDescriptor)));
		}

	}
}
