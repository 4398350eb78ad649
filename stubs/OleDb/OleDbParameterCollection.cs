// Stand-in for the Access (Jet) OLE DB engine: parameter values, which Jet binds by position
// whatever their names.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public class OleDbParameterCollection
    {
        internal List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }

        public void Add(string parameterName, object value)
        {
            Values.Add(value);
        }
    }
}
