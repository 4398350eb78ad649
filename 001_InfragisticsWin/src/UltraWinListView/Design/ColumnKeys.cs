using System;

namespace Infragistics.Win.UltraWinListView.Design
{
	/// <summary>
	/// Holds the key of the additional column
	/// </summary>
	internal class ColumnKeys
	{
		/// <summary>
		/// A new GUID is made once per load of this type, so the key is unlikely to equal any
		/// column key a user enters.
		/// </summary>
		static string keyColumn = Guid.NewGuid().ToString();

		public static string KeyColumn 
		{ 
			get 
			{
				return ColumnKeys.keyColumn;
			}
		}

	}
}
