// Stand-in for the Access (Jet) OLE DB engine: runs Jet SQL on SQLite, translating what SQLite
// writes otherwise.
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        private string commandText;
        private OleDbConnection connection;
        private OleDbTransaction transaction;

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
            : this(cmdText, connection, null)
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
        {
            this.commandText = cmdText;
            this.connection = connection;
            this.transaction = transaction;
        }

        /// <summary>
        /// The first column of the first row, or null when there is no row.
        /// </summary>
        public object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteScalar();
        }

        /// <summary>
        /// The number of rows changed.
        /// </summary>
        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Outside quoted text: "SELECT TOP n" becomes a LIMIT, CSTR(x) a cast to text, and each
        /// ? or @name takes the next parameter value in order. A quoted date written as
        /// d-M-yyyy H:m:s becomes yyyy-MM-dd HH:mm:ss, which SQLite reads back as that DateTime.
        /// The caller disposes the command; an undisposed one keeps the file open after Close.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            SqliteCommand command = new SqliteCommand(connection.Connection);
            if (transaction != null)
                command.Transaction = transaction.Transaction;

            string limit = "";
            string[] parts = Regex.Split(commandText, "('(?:[^']|'')*')");
            parts[0] = Regex.Replace(parts[0], @"^(\s*SELECT\s+)TOP\s+(\d+)", match =>
            {
                limit = " LIMIT " + match.Groups[2].Value;
                return match.Groups[1].Value;
            }, RegexOptions.IgnoreCase);

            for (int i = 0; i < parts.Length; i++)
            {
                DateTime date;
                if (i % 2 == 1)
                {
                    if (DateTime.TryParseExact(parts[i].Trim('\''), "d-M-yyyy H:m:s", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        parts[i] = "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                    continue;
                }
                parts[i] = Regex.Replace(parts[i], @"\bCSTR\(([^()]*)\)", "CAST($1 AS TEXT)", RegexOptions.IgnoreCase);
                parts[i] = Regex.Replace(parts[i], @"\?|@\w+", match =>
                {
                    string name = "@p" + command.Parameters.Count;
                    command.Parameters.Add(new SqliteParameter(name, Parameters.Values[command.Parameters.Count] ?? DBNull.Value));
                    return name;
                });
            }

            command.CommandText = string.Concat(parts) + limit;
            return command;
        }
    }
}
