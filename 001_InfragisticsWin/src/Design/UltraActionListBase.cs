using System.ComponentModel;
using System.ComponentModel.Design;

namespace Infragistics.Win.Design
{
	// SHELL: to be written (owner fills in)
	public abstract class UltraActionListBase<T> : DesignerActionList where T : class
	{
		protected UltraActionListBase( T product ) : base( product as IComponent ) { }
		protected abstract void CreateActionItems( DesignerActionItemCollection actionItems );
		protected TValue GetValueTypeValue<TValue>( string name ) where TValue : struct { return default(TValue); }
		protected TValue GetReferenceTypeValue<TValue>( string name ) where TValue : class { return null; }
		protected void SetValue( string name, object value ) { }
		protected void SetValue( string name, object value, bool refresh ) { }
		protected string GetCategory( string name ) { return null; }
		protected string GetDescription( string name ) { return null; }
		protected void ShowUITypeEditor( string name ) { }
	}
}
