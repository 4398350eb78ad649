// Stand-in for the Access (Jet) OLE DB engine: the program's database file is an SQLite file,
// opened through Mono.Data.Sqlite.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection Connection;

        /// <summary>
        /// Takes "Provider=...;Data Source=file". Backslashes in the path are folder separators,
        /// and a missing file fails to open, as under Jet.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            string path = connectionString.Substring(connectionString.IndexOf("Data Source=") + "Data Source=".Length);
            Connection = new SqliteConnection("Data Source=" + path.Replace('\\', Path.DirectorySeparatorChar) + ";FailIfMissing=True");
        }

        public ConnectionState State
        {
            get { return Connection.State; }
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Close()
        {
            Connection.Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Connection.BeginTransaction());
        }
    }
}
