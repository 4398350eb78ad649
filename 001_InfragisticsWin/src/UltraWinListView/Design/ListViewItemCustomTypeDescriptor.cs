/*
 * Wraps an UltraListViewItem in a type descriptor that hides its SubItems property and otherwise
 * applies the base adapter's inclusion rules.
 */
using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinListView;

namespace Infragistics.Win.UltraWinListView.Design
{
	/// <summary>
	/// Summary description for ListViewItemCustomTypeDescriptor.
	/// </summary>
	internal class ListViewItemCustomTypeDescriptor : Infragistics.Shared.CustomTypeDescriptorAdapter
	{
		internal ListViewItemCustomTypeDescriptor( UltraListViewItem listViewItem ) : base( listViewItem )
		{
		}

		protected override bool ShouldIncludeProperty( PropertyDescriptor propertyDescriptor, Attribute[] attributes )
		{
			// Only an exact, case-sensitive name match on SubItems is excluded here; every other
			// property is decided by the base ShouldIncludeProperty.
			if ( propertyDescriptor.Name == "SubItems" )
			{
				return false;
			}
			return base.ShouldIncludeProperty (propertyDescriptor, attributes);
		}

	}
}
