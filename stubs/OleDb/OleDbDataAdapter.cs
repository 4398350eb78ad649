// Stand-in for the Access (Jet) OLE DB engine: fills a DataSet from SQLite.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        private OleDbCommand selectCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataSet dataSet)
        {
            using (SqliteCommand command = selectCommand.ToSqlite())
                return new SqliteDataAdapter(command).Fill(dataSet);
        }
    }
}
