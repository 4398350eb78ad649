// Stand-in for the Access (Jet) OLE DB engine: a transaction on the SQLite connection.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbTransaction
    {
        internal SqliteTransaction Transaction;

        internal OleDbTransaction(SqliteTransaction transaction)
        {
            Transaction = transaction;
        }

        public void Commit()
        {
            Transaction.Commit();
        }

        public void Rollback()
        {
            Transaction.Rollback();
        }
    }
}
