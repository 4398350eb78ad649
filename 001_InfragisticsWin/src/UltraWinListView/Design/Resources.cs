namespace Infragistics.Win.UltraWinListView.Design
{
	/// <summary>
	/// Summary description for Resources.
	/// </summary>
	public class Resources
	{
		/// <summary>
		/// The constructor is private because the class has only static members.
		/// </summary>
		private Resources()
		{
		}

		/// <summary>
		/// Returns the resource customizer
		/// </summary>
		public static Infragistics.Shared.ResourceCustomizer Customizer
		{
			// Every call returns the same instance held by ResourceCustomizerLocator.
			get { return ResourceCustomizerLocator.Customizer; }
		}
	
		/// <summary>
		/// Returns the string from the manager.
		/// </summary>
		/// <param name="name">The name of the string to find</param>
		/// <param name="args">Optional string formatting arguments</param>
		/// <returns>Localized resource</returns>
		public static string GetString( string name, params object [] args )
		{
			// Lookup and formatting with args are delegated entirely to SR.
			return Infragistics.Shared.SR.GetString( name, args );
		}

		/// <summary>
		/// Returns the string from the manager.
		/// </summary>
		/// <param name="name">The name of the string to find</param>
		/// <returns>Localized resource</returns>
		public static string GetString( string name )
		{
			// This overload takes no formatting arguments, so the name is passed to SR alone.
			return Infragistics.Shared.SR.GetString( name );
		}

		/// <summary>
		/// Returns the object from the manager.
		/// </summary>
		/// <param name="name">The name of the object to find</param>
		/// <returns>Localized resource</returns>
		public static object GetObject( string name )
		{
			// Non-string resources are returned as object. The caller must cast them.
			return Infragistics.Shared.SR.GetObject( name );
		}
	}
}
