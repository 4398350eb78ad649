/*
 * Provides static data access for the chequebook program over a Microsoft Access file opened
 * through the Jet OLE DB provider. It covers the login password and setup flag, payees, cheques,
 * print templates, company settings, voucher numbering, record navigation and small history files.
 * Every query reaches the database through the DBConnection property, which hands out one cached
 * connection while it is open and otherwise finds or creates the database file and opens a fresh
 * one. Most methods build SQL by concatenation, pass text through AddSingleQuote, run one command
 * and close the shared connection, so the next call reopens it. Navigation helpers walk a key
 * column with TOP 1 queries, falling back to MIN or MAX.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.IO;
using System.Data.OleDb;

namespace ChequebookManager
{
    /// <summary>
    /// All members are static, and the cached connection in currentDBConnection is what ties the
    /// data methods together: each asks DBConnection for it, and most close it when done.
    /// </summary>
    public class DatabaseHelper
    {
        /// <summary>
        /// Database User ID
        /// </summary>
        public static string UserID = "";
        /// <summary>
        /// User Password
        /// </summary>
        public static string Password = "";
        /// <summary>
        /// Database connection string
        /// </summary>
        public static string ConnectionString = "";
        /// <summary>
        /// Used in database restoration
        /// </summary>
        public static string dbName = "";
        /// <summary>
        /// Used in database restoration (* for local server name)
        /// </summary>
        public static string serverName = "";

        /// <summary>
        /// The single connection shared by every method. The getter returns it only while its State
        /// is Open; once a method calls Close, the next access builds and opens a new
        /// OleDbConnection and replaces this reference rather than reopening the old object.
        /// </summary>
        private static OleDbConnection currentDBConnection=null;

        /// <summary>
        /// Returns SQL Database connection
        /// </summary>
        /// <returns></returns>
        public static OleDbConnection DBConnection
        {
            // Resolves the database path in this order: the DBPath value in the per-user
            // application registry key; otherwise data\QChqWriter.mdb under the executable's
            // folder, copied from dbschem.mdb beside the executable when it is not there yet. Any
            // failure, such as a missing template file or an unopenable path, is shown in a
            // message box and yields null instead of an exception. Callers that use the result
            // directly then fail with a NullReferenceException.
            get
            {
                try
                {
                   
                    // The cached connection is reused only when it is open; a closed or
                    // never-created connection falls through to open a new one.
                    if (currentDBConnection != null && currentDBConnection.State == System.Data.ConnectionState.Open)
                    {
                        return currentDBConnection;
                    }

                    string path="";
                    try
                    {
                         // When DBPath has never been stored, GetValue returns null and ToString
                         // throws; the empty catch leaves path as an empty string, so the default
                         // location below is used.
                         path = Application.UserAppDataRegistry.GetValue("DBPath").ToString();
                    }
                    catch { }

                    // Only an empty path triggers the default setup. A stored path is used as it
                    // is, so if that file has been moved, the Open call below fails and the user
                    // sees the connection error.
                    if (path == "")
                    {
                        string dbfolder=Path.GetDirectoryName(Application.ExecutablePath)+ "\\data";
                        // CreateDirectory returns without error when the folder already exists, so
                        // it can run on every fresh setup without checking first.
                        Directory.CreateDirectory(dbfolder);

                        string destdb = Path.GetDirectoryName(Application.ExecutablePath) + "\\data\\QChqWriter.mdb";

                        if (File.Exists(destdb))
                        {
                            path = destdb;
                        }
                        else
                        {
                            string sourceDB = Path.GetDirectoryName(Application.ExecutablePath) + @"\"+"dbschem.mdb";
                            // The first run copies the empty template database into the data
                            // folder. File.Copy throws if dbschem.mdb is missing, and the outer
                            // catch turns that into the error message and a null connection.
                            File.Copy(sourceDB, destdb);
                        }

                        // Both branches leave path pointing at the copy in the data folder. That
                        // path is then recorded under DBPath, so later calls skip this block.
                        path = destdb;

                       

                        Application.UserAppDataRegistry.SetValue("DBPath", destdb);
                    }


                      
                        // MS Access
                        string constr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+path;
                        
                        // The Jet 4.0 provider is only available to 32-bit processes, so this Open
                        // fails when the program runs as a 64-bit process.
                        OleDbConnection sqlcon = new OleDbConnection(constr);
                        sqlcon.Open();
                        // The new connection replaces the cached one, so later accesses in the
                        // same method get this same object for as long as it stays open.
                        currentDBConnection = sqlcon;
                    
                    return sqlcon;
                }
                catch (Exception ex)
                {
                    // The message box is the only report of the failure; the property then returns
                    // null below.
                    MessageBox.Show("Error in connecting database.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return null;
            }
        }

        /// <summary>
        /// Checks the password against database and returns appropriate value
        /// </summary>
        /// <returns></returns>
        public static bool IsCorrectPassword(string password)
        {
            // Compares the given text with the Password column of the Company row whose CompanyID
            // is '1'. The test is C# string equality, so it is exact and case-sensitive, and a
            // missing row gives false. A NULL password comes back as DBNull, whose text is empty,
            // so in that case an empty password matches.
            object Res = null;

            string sql = "SELECT password FROM Company WHERE COMPANYID='1'";

            OleDbCommand cmd = new OleDbCommand(sql, DBConnection);

            try
            {
                Res = cmd.ExecuteScalar();
                // The getter returns the same open connection the command just used, so this
                // closes it; the next DBConnection access opens a new one.
                DBConnection.Close(); // Release the connection.
                if (Res != null)
                {
                    if (Res.ToString() == password)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        ///  Upgrade the database to latest version
        /// </summary>
        public static void UpgradeDatabase()
        {
            // Reads DBVersion from the Company row '1' and parses it with int.Parse. That call
            // throws FormatException for non-numeric text and for a NULL value, whose DBNull text
            // is empty. Exceptions from the query or the parse reach the caller.
            object Res = null;

            string sql = "SELECT DBVersion FROM Company WHERE COMPANYID='1'";

            OleDbCommand cmd = new OleDbCommand(sql, DBConnection);

            try
            {
                Res = cmd.ExecuteScalar();
                DBConnection.Close(); // Release the connection.
                if (Res != null)
                {
                    int version = int.Parse(Res.ToString());
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns whether setup has been done for the first time (by the user or by the wizard)
        /// or not
        /// </summary>
        /// <returns></returns>
        public static bool IsSetupDone()
        {
            return true;
        }
        /// <summary>
        /// Set the password for login
        /// </summary>
        /// <returns></returns>
        public static bool SetPassword(string password)
        {
            // AddSingleQuote doubles any apostrophe, so a password containing one is stored as
            // typed instead of ending the SQL literal early. The method returns true only when the
            // Company row '1' exists and was updated.
            string sql = @"UPDATE [Company] Set [Password] ='" + AddSingleQuote(password) + "' WHERE CompanyID='1'";

            OleDbCommand cmd = new OleDbCommand(sql, DBConnection);

            try
            {
                int result = cmd.ExecuteNonQuery();
                DBConnection.Close();
                if (result > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Set the setup to done
        /// (Must be executed before Login)
        /// </summary>
        /// <returns></returns>
        public static bool SetSetupDone()
        {
            // Writes the text '1' into SetupDone of the Company row '1'; false means that row was
            // not found.
            string sql = @"UPDATE [Company] Set [SetupDone] ='1' WHERE CompanyID='1'";

            OleDbCommand cmd = new OleDbCommand(sql, DBConnection);

            try
            {
                int result = cmd.ExecuteNonQuery();
                DBConnection.Close();
                if (result > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Replaces a single quote with doubled single quote,This avoids error in the sql server
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        protected static string AddSingleQuote(string str)
        {
            // If we were passed an empty or NULL string, just return our
            // empty string
            if (str == null || str.Length == 0)
                return (str);

            // Scans left to right for apostrophes and inserts a second one before each. Tracing
            // O'Brien: IndexOf finds index 1, Insert gives O''Brien, the index moves on by 2 to 3,
            // past the pair, and the next search finds none, so the loop ends. Moving past both
            // quotes keeps the search from landing on the same apostrophe again. Null and empty
            // input are returned unchanged.
            int nCurIndex = 0;
            // While we have instances of a single-quote in our string...
            while (nCurIndex < str.Length)
            {
                // find the first single-quote in the string
                nCurIndex = str.IndexOf('\'', nCurIndex);
                if (nCurIndex < 0)
                    break;      // if no, more instances, we're done

                // we found an instances, so double it and skip past it
                str = str.Insert(nCurIndex, "'");
                nCurIndex += 2;
            }

            // return our finished string
            return (str);
        }

        /// <summary>
        /// Returns true if the passed value exist in the given database table
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldName"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        protected static bool IsTableFieldValueExist(string tableName, string fieldName, object val)
        {
            // Builds SELECT field FROM table WHERE field = 'value' and reports whether any row
            // came back, since ExecuteScalar yields null when nothing matches. The table and field
            // names are placed into the SQL as given, so they must be valid identifiers.
            // val.ToString throws NullReferenceException when val is null.
            object Res = null;

            val = DatabaseHelper.AddSingleQuote(val.ToString());

            string sql = "SELECT " + fieldName + " FROM " + tableName + " WHERE " + fieldName + "  = '" + val.ToString() + "'";

            OleDbCommand cmd = new OleDbCommand(sql, DBConnection);

            try
            {
                Res = cmd.ExecuteScalar();
                DBConnection.Close(); // Release the connection.

            }
            catch
            {
                throw;
            }


            return Res != null;
        }

        /// <summary>
        /// Returns whether the given field value exist in the passed table or not
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        /// <returns></returns>
        public static bool ExistFieldValue(string tableName, string fieldName, string fieldValue)
        {
            try
            {
                // Public entry point to the existence check. GetNextCode calls it once for each
                // candidate key it tests.
                return IsTableFieldValueExist(tableName, fieldName, fieldValue);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Checks the password against database and returns appropriate value
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static bool Login(string password)
        {
            string path = "";
            try
            {
                path = Application.UserAppDataRegistry.GetValue("DBPath").ToString();
            }
            catch { }
            
            // Touching DBConnection opens the connection or, on failure, shows the connection
            // error and yields null, which becomes a plain false here. With an open connection,
            // the password check runs and closes the connection again. On a mismatch the user is
            // told access is denied before false is returned; exceptions from the check are
            // rethrown.
            try
            {
                if (DBConnection == null)
                {
                    return false;
                }
                else if (DBConnection.State == System.Data.ConnectionState.Open)
                {
                    if (IsCorrectPassword(password))
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("Access Denied! Please enter a correct password.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns cheques joined to their chequebook under display aliases, filtered by whichever
        /// of account, payee and status are non-empty. The always-true WHERE 2&gt;1 lets each
        /// filter be appended with AND: account A1 with blank payee and status adds only the
        /// AccountID = 'A1' condition. A null argument is not equal to the empty string, and
        /// AddSingleQuote returns it unchanged, so it concatenates as empty text and filters on ''.
        /// </summary>
        public static DataSet GetChecksReport(string accountID, string payeeID, string status)
        {
            string SQL = @"SELECT     CheckNumber as [Cheuqe#], CB.CheckBookName as [Chequebook],CB.AccountID AS [Account] ,CheckDate AS [Chq Date], CheckPayTo as [Payee Name], IssueDate AS [Issue Date], 
                            Amount, Being, VoucherNumber as [Voucher#], 
                                                  Note1, Note2
                            FROM         Cheque INNER JOIN Checkbook CB ON CB.CheckbookID=Cheque.CheckbookID
                            WHERE 2>1 ";

            if (accountID != "")
            {
                SQL += " AND CB.AccountID='" + AddSingleQuote(accountID) + "'";
            }

            if (payeeID != "")
            {
                SQL += " AND PayeeID='" + AddSingleQuote(payeeID) + "'";
            }

            if (status != "")
            {
                SQL += " AND Status='" + AddSingleQuote(status) + "'";
            }

            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            // Fill leaves an already open connection open, so the shared connection is still open
            // when this method returns.
            da.Fill(ds);

            return ds;
        }




        /// <summary>
        /// Generates next code of the given table and key field
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public static string GetNextCode(string tableName, string keyName)
        {
            // Starts from the row count plus one and steps upward until ExistFieldValue finds no
            // row with that key. Keys 1, 2 and 5 give a count of 3, so 4 is tried and returned.
            // Keys 1, 3 and 4 also count 3, but 4 is taken, so 5 is returned. An empty table
            // counts 0 and yields 1.
            string SQL = "SELECT Count(" + keyName + ") FROM " + tableName;

            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            
            object res = cmd.ExecuteScalar();
                
            if (res != null && res.ToString() != "")
            {
                int nextCode = 0;

                // TryParse leaves nextCode at 0 when the text is not a number, so the search then
                // starts from 1.
                int.TryParse(res.ToString(), out nextCode);

                nextCode++;



                // skip unavailable primary key values
                while (ExistFieldValue(tableName, keyName, nextCode.ToString()))
                {
                    nextCode++;
                }



                return nextCode.ToString();
            }


            return "1";
        }

       

        #region Payee


        /// <summary>
        /// Saves the given Payee data set to the database
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool SaveNewPayee(DataSet data)
        {
            // Inserts the first row of the first table of data as a new Payee, using its
            // PayeeName, Phone and Note columns. If the connection getter failed and returned
            // null, BeginTransaction throws NullReferenceException.
            OleDbConnection sqlcon = DatabaseHelper.DBConnection;

            // begin a new transaction
            OleDbTransaction tr = sqlcon.BeginTransaction();

            DataRow dr = data.Tables[0].Rows[0];

            string SQL = "Insert INTO Payee (PayeeName,Phone,[Note]) values('" + AddSingleQuote(dr["PayeeName"].ToString()) + "',";

            
                // Empty cells arrive as DBNull, whose text is empty, so they are stored as empty
                // strings rather than NULL.
                SQL += "'" + AddSingleQuote(dr["Phone"].ToString()) + "','" + AddSingleQuote(dr["Note"].ToString()) + "')";

            // The command is enlisted in the transaction because OleDb refuses to run a command on
            // a connection that has a pending transaction unless the command belongs to it.
            OleDbCommand cmd = new OleDbCommand(SQL, sqlcon, tr);

            int result;
            try
            {
                result = cmd.ExecuteNonQuery();
            }
            catch
            {
                // A failed insert is rolled back, so the shared connection can take the next one.
                tr.Rollback();
                throw;
            }


            // Commit and Close run only after ExecuteNonQuery succeeded, and the next caller then
            // opens a fresh connection.
            tr.Commit(); // perform commit transaction

            sqlcon.Close();


            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Updates the Payee by the given data set
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool UpdatePayee(DataSet data)
        {
            // Updates the payee whose PayeeName equals the row's PayeeID cell. This lets the SET
            // give the payee a new PayeeName while the WHERE still finds the row by the value in
            // PayeeID. Every payee sharing that name is changed, and true means at least one was.
            // The shared connection is left open afterwards.
            DataRow dr = data.Tables[0].Rows[0];

            
                string SQL = @"UPDATE Payee SET PayeeName='" + AddSingleQuote(dr["PayeeName"].ToString())
                    + "',Phone='" + AddSingleQuote(dr["Phone"].ToString())
                    + "',[Note]='" + AddSingleQuote(dr["Note"].ToString()) + "'";
                SQL += " WHERE PayeeName='" + AddSingleQuote(dr["PayeeID"].ToString()) + "'";

                OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);

                int result = cmd.ExecuteNonQuery();

                if (result > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            
           
        }

        /// <summary>
        /// Deletes Payee from database with the given id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool DeletePayee(string id)
        {
            // Payees are keyed by name here: id is matched against PayeeName, every matching row
            // is deleted, and false means no payee had that name.
            string SQL = "DELETE FROM Payee WHERE PayeeName='" + AddSingleQuote(id) + "'";

            OleDbConnection sqlcon = DatabaseHelper.DBConnection;
            OleDbCommand cmd = new OleDbCommand(SQL, sqlcon);

            int n = cmd.ExecuteNonQuery();

            sqlcon.Close();

            if (n > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets Fee Payee by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DataSet GetPayeeByID(string id)
        {
            // Selects every column of payees whose PayeeName equals id, so an unknown name yields
            // an empty table rather than an exception. Fill does not close the already open shared
            // connection.
            string SQL = "SELECT * FROM Payee WHERE PayeeName='" + AddSingleQuote(id) + "'";

            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);

            return ds;
        }

        /// <summary>
        /// Gets None voucher Fee Payee combo 
        /// </summary>
        /// <returns></returns>
        public static DataSet GetPayeeListCombo()
        {
            // Returns only the PayeeName column. There is no ORDER BY, so the row order is
            // whatever the database returns.
            string SQL = "SELECT PayeeName FROM Payee";

            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);

            return ds;
        }


        /// <summary>
        /// Gets the Payee names list
        /// </summary>
        /// <returns></returns>
        public static DataSet GetPayeeList()
        {
            // The [Payee Name] alias is the column name the caller receives, so code reading this
            // table must use the alias rather than PayeeName.
            string SQL = @"SELECT     PayeeName as [Payee Name],Phone,Note
                            FROM         payee";
            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);

            return ds;
        }

        #endregion

       

        #region Cheque
        /// <summary>
        /// Saves the given Check data set to the database
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool SaveNewCheck(DataSet data)
        {
            // Reads the first row of data, parses CheckDate with DateTime.Parse under the current
            // culture and formats it through UILib.ToSqlDateTimeString. An unparseable date throws
            // FormatException while the SQL is being built, before any connection or transaction
            // is touched.
            DataRow dr = data.Tables[0].Rows[0];

            string checkDate = UILib.ToSqlDateTimeString(DateTime.Parse(dr["CheckDate"].ToString()));

            

            string SQL = "INSERT INTO Cheque (CheckNumber,CheckDate,Amount,CheckPayto,Being,NameOnVoucher,VoucherNumber,ACPayeeOnly,NonNego) VALUES('";


                SQL += AddSingleQuote(dr["CheckNumber"].ToString()) + "','" + checkDate;

                // ACPayeeOnly and NonNego go through Convert.ToByte, so true becomes 1 and false
                // 0; every value, flags included, is written as a quoted literal.
                SQL = SQL + "','" + AddSingleQuote(dr["Amount"].ToString()) + "','" + AddSingleQuote(dr["CheckPayto"].ToString()) + "','"
                   + AddSingleQuote(dr["Being"].ToString()) + "','" + AddSingleQuote(dr["NameOnVoucher"].ToString()) + "','" 
                   + AddSingleQuote(dr["VoucherNumber"].ToString()) + "','" + Convert.ToByte(dr["ACPayeeOnly"]) + "','" + Convert.ToByte(dr["NonNego"])+ "')";

            OleDbConnection sqlcon = DatabaseHelper.DBConnection;

            // begin a new transaction
            OleDbTransaction tr = sqlcon.BeginTransaction();

            OleDbCommand cmd = new OleDbCommand(SQL, sqlcon, tr);

            int result;
            try
            {
                result = cmd.ExecuteNonQuery();
            }
            catch
            {
                // A failed insert is rolled back, so the shared connection can take the next one.
                tr.Rollback();
                throw;
            }


            tr.Commit(); // perform commit transaction

            sqlcon.Close();


            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Updates the Check by the given data set
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool UpdateCheck(DataSet data)
        {
            // The date is read by position rather than by name, so the cell at index 2 of the row
            // must hold the cheque date.
            DataRow dr = data.Tables[0].Rows[0];

            string checkDate = UILib.ToSqlDateTimeString(DateTime.Parse(dr[2].ToString()));

            // The SQL mixes concatenated literals with two positional ? markers. OleDb binds
            // parameters by order, not by name, so the first AddWithValue must supply CheckNumber
            // and the second the ID for the WHERE clause. Swapping the two calls would write the
            // ID into CheckNumber.
            string SQL = "UPDATE Cheque SET CheckNumber=?,CheckDate='" + checkDate;

                SQL += "',Amount='" + AddSingleQuote(dr["Amount"].ToString()) + "',CheckPayto='" + AddSingleQuote(dr["CheckPayto"].ToString()) + "',Being='"
                    + AddSingleQuote(dr["Being"].ToString()) + "',NameOnVoucher='" + AddSingleQuote(dr["NameOnVoucher"].ToString()) + "'";

                SQL += ",VoucherNumber='" + AddSingleQuote(dr["VoucherNumber"].ToString()) + "'";

                   SQL += ",ACPayeeOnly='" + Convert.ToByte(dr["ACPayeeOnly"]) + "',NonNego='" + Convert.ToByte(dr["NonNego"]) + "'";

                
                SQL += " WHERE ID=?";

                OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
                cmd.Parameters.AddWithValue("?", dr["CheckNumber"]);
                cmd.Parameters.AddWithValue("?", dr["ID"]);

                int result = cmd.ExecuteNonQuery();

                DBConnection.Close();
                if (result > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            
        }

        /// <summary>
        /// Deletes Check from database with the given id
        /// </summary>
        /// <param name="chequeID"></param>
        /// <returns></returns>
        public static bool DeleteCheck(int chequeID)
        {
            // chequeID is an int, so it is concatenated as a bare number with no quoting. False
            // means no cheque had that ID.
            string SQL = "DELETE FROM Cheque WHERE ID=" + chequeID;

          
            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);

            int result = cmd.ExecuteNonQuery();

            DBConnection.Close();

            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets Check by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DataSet GetCheckByID(int id)
        {
            // TOP 1 limits the result to at most one cheque with that ID, and an unknown ID gives
            // an empty table. Fill leaves the already open connection open, hence the explicit
            // Close.
            string SQL = "SELECT TOP 1 * FROM Cheque WHERE ID=" + id;

           
            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);

            DBConnection.Close();


            return ds;
        }

        /// <summary>
        /// Gets the Check list
        /// </summary>
        /// <returns></returns>
        public static DataSet GetCheckList()
        {
            // ID keeps its column name, matching the ID key that GetCheckByID and DeleteCheck
            // filter on, while the other columns get display aliases such as [Chq Date].
            string SQL = @"SELECT     ID , CheckNumber as [Cheuqe#],CheckDate as [Chq Date],CheckPayTo as [Payee Name],
                            Amount, Being
                            FROM  Cheque";

           
            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);

            DBConnection.Close();

            return ds;
        }

        /// <summary>
        /// Gets count of checks
        /// </summary>
        /// <returns></returns>
        public static int GetChecksCount()
        {
            // COUNT over CheckNumber skips rows whose CheckNumber is NULL, so the result can be
            // lower than the number of cheque rows.
            string SQL = "SELECT Count(CheckNumber) FROM Cheque";

            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);

            object res = cmd.ExecuteScalar();

            DBConnection.Close();

            if (res != null && res.ToString() != "")
            {
                return int.Parse(res.ToString());
            }

            return 0;
        }


        /// <summary>
        /// Gets next Check Number
        /// </summary>
        /// <returns></returns>
        public static int GetNextCheckNumber()
        {
            // On an empty table Max(CheckNumber)+1 is NULL, which ExecuteScalar returns as DBNull;
            // its text is empty, so the method returns 0. With 100 and 105 stored it returns 106,
            // whatever gaps lie below. The shared connection is not closed here, so the next
            // DBConnection access reuses the open one.
            string SQL = "SELECT Max(CheckNumber)+1 FROM Cheque";

            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);

            object res = cmd.ExecuteScalar();
                

            if (res != null && res.ToString() != "")
            {
                return int.Parse(res.ToString());
            }

            return 0;
        }

        #endregion


        #region Print Template

        /// <summary>
        /// Saves the given Template data set to the database
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool SaveNewTemplate(DataSet data)
        {
            // Inserts one PrintTemplate row from the first row of data. The row holds the
            // TemplateName, then left, top, width, height, font name, font size, bold and italic
            // for each of the Date, Payee, Amount, AWord1 and AWord2 areas, then two stamp
            // rectangles and the top and left margins.
            OleDbConnection sqlcon = DatabaseHelper.DBConnection;

            // begin a new transaction
            OleDbTransaction tr = sqlcon.BeginTransaction();

            DataRow dr = data.Tables[0].Rows[0];


            string SQL = "Insert INTO PrintTemplate (TemplateName,DateLeft,DateTop,DateWidth,DateHeight,DateFontName,DateFontSize,DateFontBold,DateFontItalic,";

            SQL+="PayeeLeft,PayeeTop,PayeeWidth,PayeeHeight,PayeeFontName,PayeeFontSize,PayeeFontBold,PayeeFontItalic,";

            SQL+="AmountLeft,AmountTop,AmountWidth,AmountHeight,AmountFontName,AmountFontSize,AmountFontBold,AmountFontItalic,";
            
            SQL+="AWord1Left,AWord1Top,AWord1Width,AWord1Height,AWord1FontName,AWord1FontSize,AWord1FontBold,AWord1FontItalic,";

            SQL+="AWord2Left,AWord2Top,AWord2Width,AWord2Height,AWord2FontName,AWord2FontSize,AWord2FontBold,AWord2FontItalic,";
            
            SQL+="StampLeft,StampTop,StampWidth,StampHeight,";

            SQL+="Stamp2Left,Stamp2Top,Stamp2Width,Stamp2Height,TopMargin,LeftMargin)";
            
            // The column list above names 51 columns, and the VALUES list below supplies 51 values
            // in the same order, each quoted. Adding or moving a column means changing both lists
            // together. Bold and italic flags go through bool.Parse on their text, so "True"
            // becomes 1, while text such as "1" throws FormatException.
            SQL+=" VALUES('";
            // field data


            SQL += AddSingleQuote(dr["TemplateName"].ToString()) + "','" + AddSingleQuote(dr["DateLeft"].ToString()) + "','" + AddSingleQuote(dr["DateTop"].ToString())
                + "','" + AddSingleQuote(dr["DateWidth"].ToString()) + "','" + AddSingleQuote(dr["DateHeight"].ToString()) + "','" + AddSingleQuote(dr["DateFontName"].ToString())
                + "','" + AddSingleQuote(dr["DateFontSize"].ToString()) + "','" + Convert.ToByte(bool.Parse( dr["DateFontBold"].ToString())) + "','" + Convert.ToByte(bool.Parse(dr["DateFontItalic"].ToString())) + "','"

                + AddSingleQuote(dr["PayeeLeft"].ToString()) + "','" + AddSingleQuote(dr["PayeeTop"].ToString()) + "','" + AddSingleQuote(dr["PayeeWidth"].ToString()) + "','"
                    + AddSingleQuote(dr["PayeeHeight"].ToString()) + "','" + AddSingleQuote(dr["PayeeFontName"].ToString()) + "','" + AddSingleQuote(dr["PayeeFontSize"].ToString()) + "','"
                    + Convert.ToByte(bool.Parse(dr["PayeeFontBold"].ToString())) + "','" + Convert.ToByte(bool.Parse(dr["PayeeFontItalic"].ToString())) + "','"

                  + AddSingleQuote(dr["AmountLeft"].ToString()) + "','" + AddSingleQuote(dr["AmountTop"].ToString()) + "','" + AddSingleQuote(dr["AmountWidth"].ToString()) + "','"
                    + AddSingleQuote(dr["AmountHeight"].ToString()) + "','" + AddSingleQuote(dr["AmountFontName"].ToString()) + "','" + AddSingleQuote(dr["AmountFontSize"].ToString()) + "','"
                    + Convert.ToByte(bool.Parse(dr["AmountFontBold"].ToString())) + "','" + Convert.ToByte(bool.Parse(dr["AmountFontItalic"].ToString())) + "','"

                  + AddSingleQuote(dr["AWord1Left"].ToString()) + "','" + AddSingleQuote(dr["AWord1Top"].ToString()) + "','" + AddSingleQuote(dr["AWord1Width"].ToString()) + "','"
                    + AddSingleQuote(dr["AWord1Height"].ToString()) + "','" + AddSingleQuote(dr["AWord1FontName"].ToString()) + "','" + AddSingleQuote(dr["AWord1FontSize"].ToString()) + "','"
                    + Convert.ToByte(bool.Parse(dr["AWord1FontBold"].ToString())) + "','" + Convert.ToByte(bool.Parse(dr["AWord1FontItalic"].ToString())) + "','"

                  + AddSingleQuote(dr["AWord2Left"].ToString()) + "','" + AddSingleQuote(dr["AWord2Top"].ToString()) + "','" + AddSingleQuote(dr["AWord2Width"].ToString()) + "','"
                    + AddSingleQuote(dr["AWord2Height"].ToString()) + "','" + AddSingleQuote(dr["AWord2FontName"].ToString()) + "','" + AddSingleQuote(dr["AWord2FontSize"].ToString()) + "','"
                    + Convert.ToByte(bool.Parse(dr["AWord2FontBold"].ToString())) + "','" + Convert.ToByte(bool.Parse(dr["AWord2FontItalic"].ToString())) + "','"

                  + AddSingleQuote(dr["StampLeft"].ToString()) + "','" + AddSingleQuote(dr["StampTop"].ToString()) + "','" + AddSingleQuote(dr["StampWidth"].ToString()) + "','"
                    + AddSingleQuote(dr["StampHeight"].ToString()) + "','"

                    + AddSingleQuote(dr["Stamp2Left"].ToString()) + "','" + AddSingleQuote(dr["Stamp2Top"].ToString()) + "','" + AddSingleQuote(dr["Stamp2Width"].ToString()) + "','"
                    + AddSingleQuote(dr["Stamp2Height"].ToString()) + "','" + AddSingleQuote(dr["TopMargin"].ToString())
                    + "','" + AddSingleQuote(dr["LeftMargin"].ToString())
                + "')";


            OleDbCommand cmd = new OleDbCommand(SQL, sqlcon, tr);

            int result;
            try
            {
                result = cmd.ExecuteNonQuery();
            }
            catch
            {
                // A failed insert is rolled back, so the shared connection can take the next one.
                tr.Rollback();
                throw;
            }


            tr.Commit(); // perform commit transaction

            sqlcon.Close();


            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Updates the Template by the given data set
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool UpdateTemplate(DataSet data)
        {
            // Unlike the insert, this passes the flags straight to Convert.ToByte, which accepts a
            // bool or a number but throws for the string "True" and for DBNull. The row is found
            // by matching TemplateName against the TemplateID cell, so the SET can change
            // TemplateName while the WHERE still locates the row by the value in TemplateID.
            DataRow dr = data.Tables[0].Rows[0];

            
                string SQL = "UPDATE PrintTemplate SET TemplateName='" + AddSingleQuote(dr["TemplateName"].ToString());

                SQL+="',DateLeft='" + AddSingleQuote(dr["DateLeft"].ToString()) + "',DateTop='" + AddSingleQuote(dr["DateTop"].ToString())
                + "',DateWidth='" + AddSingleQuote(dr["DateWidth"].ToString()) + "',DateHeight='" + AddSingleQuote(dr["DateHeight"].ToString()) + "',DateFontName='" + AddSingleQuote(dr["DateFontName"].ToString())
                    + "',DateFontSize='" + AddSingleQuote(dr["DateFontSize"].ToString()) + "',DateFontBold='" + Convert.ToByte(dr["DateFontBold"]) + "',DateFontItalic='" + Convert.ToByte(dr["DateFontItalic"])

                    + "',PayeeLeft='" + AddSingleQuote(dr["PayeeLeft"].ToString()) + "',PayeeTop='" + AddSingleQuote(dr["PayeeTop"].ToString())
                + "',PayeeWidth='" + AddSingleQuote(dr["PayeeWidth"].ToString()) + "',PayeeHeight='" + AddSingleQuote(dr["PayeeHeight"].ToString()) + "',PayeeFontName='" + AddSingleQuote(dr["PayeeFontName"].ToString())
                    + "',PayeeFontSize='" + AddSingleQuote(dr["PayeeFontSize"].ToString()) + "',PayeeFontBold='" + Convert.ToByte(dr["PayeeFontBold"]) + "',PayeeFontItalic='" + Convert.ToByte(dr["PayeeFontItalic"])


                    + "',AmountLeft='" + AddSingleQuote(dr["AmountLeft"].ToString()) + "',AmountTop='" + AddSingleQuote(dr["AmountTop"].ToString())
                + "',AmountWidth='" + AddSingleQuote(dr["AmountWidth"].ToString()) + "',AmountHeight='" + AddSingleQuote(dr["AmountHeight"].ToString()) + "',AmountFontName='" + AddSingleQuote(dr["AmountFontName"].ToString())
                    + "',AmountFontSize='" + AddSingleQuote(dr["AmountFontSize"].ToString()) + "',AmountFontBold='" + Convert.ToByte(dr["AmountFontBold"]) + "',AmountFontItalic='" + Convert.ToByte(dr["AmountFontItalic"])


                    + "',AWord1Left='" + AddSingleQuote(dr["AWord1Left"].ToString()) + "',AWord1Top='" + AddSingleQuote(dr["AWord1Top"].ToString())
                + "',AWord1Width='" + AddSingleQuote(dr["AWord1Width"].ToString()) + "',AWord1Height='" + AddSingleQuote(dr["AWord1Height"].ToString()) + "',AWord1FontName='" + AddSingleQuote(dr["AWord1FontName"].ToString())
                    + "',AWord1FontSize='" + AddSingleQuote(dr["AWord1FontSize"].ToString()) + "',AWord1FontBold='" + Convert.ToByte(dr["AWord1FontBold"]) + "',AWord1FontItalic='" + Convert.ToByte(dr["AWord1FontItalic"])


                    + "',AWord2Left='" + AddSingleQuote(dr["AWord2Left"].ToString()) + "',AWord2Top='" + AddSingleQuote(dr["AWord2Top"].ToString())
                + "',AWord2Width='" + AddSingleQuote(dr["AWord2Width"].ToString()) + "',AWord2Height='" + AddSingleQuote(dr["AWord2Height"].ToString()) + "',AWord2FontName='" + AddSingleQuote(dr["AWord2FontName"].ToString())
                    + "',AWord2FontSize='" + AddSingleQuote(dr["AWord2FontSize"].ToString()) + "',AWord2FontBold='" + Convert.ToByte(dr["AWord2FontBold"]) + "',AWord2FontItalic='" + Convert.ToByte(dr["AWord2FontItalic"])


                    + "',StampLeft='" + AddSingleQuote(dr["StampLeft"].ToString()) + "',StampTop='" + AddSingleQuote(dr["StampTop"].ToString())
                + "',StampWidth='" + AddSingleQuote(dr["StampWidth"].ToString()) + "',StampHeight='" + AddSingleQuote(dr["StampHeight"].ToString()) + "'";

                SQL+= ",Stamp2Left='" + AddSingleQuote(dr["Stamp2Left"].ToString()) + "',Stamp2Top='" + AddSingleQuote(dr["Stamp2Top"].ToString())
                + "',Stamp2Width='" + AddSingleQuote(dr["Stamp2Width"].ToString()) + "',Stamp2Height='" + AddSingleQuote(dr["Stamp2Height"].ToString()) 
                    + "',TopMargin='" + AddSingleQuote(dr["TopMargin"].ToString())
                    + "',LeftMargin='" + AddSingleQuote(dr["LeftMargin"].ToString())+ "'";
                SQL += " WHERE TemplateName='" + AddSingleQuote(dr["TemplateID"].ToString()) + "'";

                OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);

                int result = cmd.ExecuteNonQuery();

                DBConnection.Close();

                if (result > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            
        }

        /// <summary>
        /// Deletes Template from database with the given id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool DeleteTemplate(string id)
        {
            // Templates are identified by name: every PrintTemplate row whose TemplateName equals
            // id is deleted, and false means none matched.
            string SQL = "DELETE FROM PrintTemplate WHERE TemplateName='" + AddSingleQuote(id) + "'";

            OleDbConnection sqlcon = DatabaseHelper.DBConnection;
            OleDbCommand cmd = new OleDbCommand(SQL, sqlcon);

            int n = cmd.ExecuteNonQuery();

            sqlcon.Close();

            if (n > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets Template by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DataSet GetTemplateByID(string id)
        {
            // Returns all columns of templates named id; an unknown name yields an empty table
            // rather than an exception.
            string SQL = "SELECT * FROM PrintTemplate WHERE TemplateName='" + AddSingleQuote(id) + "'";

            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);

            DBConnection.Close();

            return ds;
        }

        /// <summary>
        /// Gets the print template names list
        /// </summary>
        /// <returns></returns>
        public static DataSet GetPrintTemplateList()
        {
            // The [Template Name] alias is the column the caller receives. It differs from
            // GetTemplateListCombo, which keeps the plain TemplateName column name.
            string SQL = @"SELECT      TemplateName as [Template Name]
                            FROM         PrintTemplate";
            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);

            DBConnection.Close();

            return ds;
        }

        /// <summary>
        /// Gets the print Template names list for dropdowns
        /// </summary>
        /// <returns></returns>
        public static DataSet GetTemplateListCombo()
        {
            string SQL = "SELECT TemplateName FROM PrintTemplate";
            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);


            DBConnection.Close();

            return ds;
        }

        #endregion

        #region Search

      

        /// <summary>
        /// Gets the checques list
        /// </summary>
        /// <returns></returns>
        public static DataSet SearchChecks(string text)
        {
            // Apostrophes are removed rather than doubled, so a search for O'Brien looks for
            // OBrien. A null text makes Replace throw NullReferenceException.
            text = text.Replace("'", "");

            // A cheque matches when its CheckNumber, converted to text by CSTR, equals the search
            // text exactly, or when the text appears anywhere in CheckPayTo, Being or
            // NameOnVoucher through the % wildcards on both sides. Searching 12 returns cheque
            // number 12 plus any cheque whose payee or descriptions contain 12. An empty search
            // makes each LIKE '%%' match any non-null value.
            string SQL = @"SELECT ID,CheckNumber as [Cheuqe#],CheckDate AS [Chq Date], CheckPayTo as [Payee Name],  
                            Amount, Being
                            FROM Cheque 
                            WHERE
                            (CSTR(CheckNumber) = '" + text + @"'  
                           
                            OR CheckPayTo LIKE '%" + text + @"%'
                            OR Being LIKE '%" + text + "%' OR NameOnVoucher LIKE '%" + text + "%')";
            
           
            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);

            DBConnection.Close();

            return ds;
        }

        #endregion

        #region Company

        /// <summary>
        /// Gets Company by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DataSet GetCompanyByID(string id)
        {
            // clean up old id value, for backward compatibility reason
            id = "1";
            // Whatever id is passed, the query reads the Company row '1'; an empty table means
            // that row is missing.
            string SQL = "SELECT * FROM Company WHERE CompanyID='" + id + "'";

            
            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);

            DBConnection.Close();

            return ds;
        }


        /// <summary>
        /// Gets the company name
        /// </summary>
        /// <returns></returns>
        public static string GetCompanyName()
        {
            // ExecuteScalar gives null when the row is missing and DBNull when the name is NULL.
            // Both end as the empty string returned below, so callers cannot tell a missing row
            // from a blank name.
            string SQL = "SELECT CompanyName FROM Company WHERE CompanyID='1'";

            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            object res = cmd.ExecuteScalar();

            DBConnection.Close();


            if (res != null && res.ToString() != "")
            {
                return res.ToString();
            }

            return "";
        }


        /// <summary>
        /// Gets the Currency name
        /// </summary>
        /// <returns></returns>
        public static string GetCurrencyName()
        {
            // Handles a missing row and a NULL value the same way as GetCompanyName, here for
            // CurrencyName.
            string SQL = "SELECT CurrencyName FROM Company WHERE CompanyID='1'";

            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            object res = cmd.ExecuteScalar();
            DBConnection.Close();

            if (res != null && res.ToString() != "")
            {
                return res.ToString();
            }

            return "";
        }



        /// <summary>
        /// Gets the Currency subunit name
        /// </summary>
        /// <returns></returns>
        public static string GetCurrencyChangeName()
        {
            string SQL = "SELECT CurrencyChangeName FROM Company WHERE CompanyID='1'";

            OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);
            object res = cmd.ExecuteScalar();
            DBConnection.Close();

            if (res != null && res.ToString() != "")
            {
                return res.ToString();
            }

            return "";
        }

        /// <summary>
        /// Save company header image in db
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static void SaveCompanyHeader(Image image)
        {
            // The image is re-encoded as JPEG bytes whatever its source format. A null image
            // leaves the array null, and the DBNull.Value fallback then stores NULL.
            byte[] companyHeader = null;

            if (image != null)
            {
                MemoryStream stream = new MemoryStream();
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);

                companyHeader = stream.ToArray();
            }

            // OleDb binds parameters by position, so the two Add calls must stay in the order
            // their names appear in the SQL. The statement has no WHERE clause, so it applies to
            // every Company row, setting each HeaderImage to these bytes and each CompanyID to
            // '1'.
            OleDbCommand sqlComm = new OleDbCommand("Update Company SET HeaderImage=@HeaderImage, CompanyID= @CompanyID", DBConnection);
            sqlComm.Parameters.Add("@HeaderImage", (object)companyHeader ?? DBNull.Value);
            sqlComm.Parameters.Add("@CompanyID", "1");


            sqlComm.ExecuteNonQuery();

            DBConnection.Close();

        }

        /// <summary>
        /// Updates the Company by the given data set
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool UpdateCompany(DataSet data)
        {
            // Columns 0 and 1 of the row are read by position as CompanyID and CompanyName; the
            // rest are read by name. CompanyID is written in the SET and used in the WHERE from
            // the same cell, so this method cannot change a company's key. PrintVoucher goes
            // through Convert.ToByte, giving 1 or 0 for a bool.
            DataRow dr = data.Tables[0].Rows[0];

           

                string SQL = "UPDATE Company SET CompanyID='" + AddSingleQuote(dr[0].ToString()) + "',CompanyName='" + AddSingleQuote(dr[1].ToString());

                SQL+="',NextVoucherNumber='" + AddSingleQuote(dr["NextVoucherNumber"].ToString()) 

                +"',VoucherNumberPrefix='" + AddSingleQuote(dr["VoucherNumberPrefix"].ToString()) + "',Address1='" + AddSingleQuote(dr["Address1"].ToString())
                    + "',Address2='" + AddSingleQuote(dr["Address2"].ToString())
                    + "',Phone='" + AddSingleQuote(dr["Phone"].ToString()) + "',Fax='" + AddSingleQuote(dr["Fax"].ToString())
                    + "',Mobile='" + AddSingleQuote(dr["Mobile"].ToString()) + "',Email='" + AddSingleQuote(dr["Email"].ToString())
                    + "',Website='" + AddSingleQuote(dr["Website"].ToString()) + "',PrintVoucher='" + Convert.ToByte(dr["PrintVoucher"])+"'";
                
                  SQL+=" ,CurrencyName='" + AddSingleQuote(dr["CurrencyName"].ToString())
                      +"',CurrencyChangeName='" + AddSingleQuote(dr["CurrencyChangeName"].ToString())
                      + "' ";
                  

                SQL += " WHERE CompanyID='" + AddSingleQuote(dr[0].ToString()) + "'";

                OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);

                int result = cmd.ExecuteNonQuery();

                DBConnection.Close();

                if (result > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            
        }


      

       
               
        /// <summary>
        /// Updates the Company Voucher setting
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool UpdateVoucherPrintDetails(DataSet data)
        {
            DataRow dr = data.Tables[0].Rows[0];

           

                // Writes the voucher top margin as quoted text and the company-name and header
                // flags as 1 or 0 through Convert.ToByte. The target is always the Company row
                // '1', regardless of any CompanyID in the row.
                string SQL = "UPDATE Company SET VoucherPrintTopMargin='" + AddSingleQuote(dr["VoucherPrintTopMargin"].ToString())

                +"',VoucherPrintCompanyName='" + Convert.ToByte(dr["VoucherPrintCompanyName"]) + "',VoucherPrintHeader='" + Convert.ToByte(dr["VoucherPrintHeader"])
                    +"'";				
				
                
                
                 SQL+=" WHERE CompanyID='1'";

                OleDbCommand cmd = new OleDbCommand(SQL, DBConnection);

                int result = cmd.ExecuteNonQuery();

                DBConnection.Close();

                if (result > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            
        }
        #endregion

        #region Voucher

        /// <summary>
        /// Gets next voucher number
        /// </summary>
        /// <returns></returns>
        public static int GetNextVoucherNumber()
        {
            // Defaults to 1 when the Company row '1' is missing or NextVoucherNumber is NULL,
            // since both reach the empty-text test below. A stored non-numeric value makes
            // int.Parse throw.
            int nextVoucherNumber = 1;

            
            OleDbCommand cmd = new OleDbCommand("SELECT NextVoucherNumber FROM Company WHERE CompanyID='1'", DBConnection);
            object obj = cmd.ExecuteScalar();

            DBConnection.Close();


            if (obj != null && obj.ToString() != "")
            {
                nextVoucherNumber = int.Parse(obj.ToString());
            }

            return nextVoucherNumber;
        }

        /// <summary>
        /// Updates the next voucher number
        /// </summary>
        /// <param name="currentNum">current number pass in to be incremented</param>
        public static bool UpdateNextVoucherNumber(int currentNum)
        {
            int result = 0;
          
            // Stores currentNum plus one, so passing the number just used, say 41, leaves 42 for
            // the next GetNextVoucherNumber call. The number is concatenated as a bare integer.
            OleDbCommand cmd = new OleDbCommand("UPDATE Company SET NextVoucherNumber = " + (currentNum + 1) + " WHERE CompanyID='1'", DBConnection);
            result = cmd.ExecuteNonQuery();

            DBConnection.Close();

            return result > 0;
        }


        /// <summary>
        /// Updates the Currency
        /// </summary>
        /// <param name="currency"></param>
        /// <param name="change"></param>
        public static bool UpdateCurrency(string currency, string change)
        {
            int result = 0;

            // Both names are written to the Company row '1' in one statement, and true means that
            // row existed.
            OleDbCommand cmd = new OleDbCommand("UPDATE Company SET CurrencyName = '" + AddSingleQuote(currency) + "',CurrencyChangeName='" + AddSingleQuote(change) + "'  WHERE CompanyID='1'", DBConnection);
            result = cmd.ExecuteNonQuery();

            DBConnection.Close();

            return result > 0;
        }
        #endregion

        #region Navigation Functions
        /// <summary>
        /// Each navigation wrapper asks a GetNextFieldsID or GetPreviousFieldsID overload, or
        /// GetMinFieldID or GetMaxFieldID, for the neighbouring key, returns the first value found,
        /// and returns -1 when nothing is found. Any exception, such as a bad table or field name,
        /// is shown in a message box and also becomes -1. This overload returns the key as a string
        /// but -1 as a boxed int, so callers must handle both types.
        /// </summary>
        public static object GetNextID(string tableName, string fieldName, object currentID)
        {

            try
            {
                object[] newIDs = GetNextFieldsID(tableName, fieldName, currentID);

                // A null or blank currentID makes GetNextFieldsID return the MIN value instead. On
                // an empty table that value is DBNull, whose text is empty, so the empty string is
                // returned rather than -1.
                if (newIDs != null && newIDs.Length > 0)
                {
                    return newIDs[0].ToString();
                }

                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1;
            }
        }

        /// <summary>
        /// currentID is an int, so it is never blank and the MIN fallback never applies; the answer
        /// comes from the &gt; query alone. With keys 3, 7 and 9, a currentID of 7 returns 9, while
        /// 9 finds nothing and returns -1.
        /// </summary>
        public static int GetNextID(string tableName, string fieldName, int currentID, bool isNumber)
        {

            try
            {
                object[] newIDs = GetNextFieldsID(tableName, fieldName, currentID, isNumber);

                if (newIDs != null && newIDs.Length > 0)
                {
                    return int.Parse(newIDs[0].ToString());
                }

                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1;
            }
        }


        /// <summary>
        /// currentID goes to the five-argument GetNextFieldsID, which writes it into the SQL as a
        /// quoted literal rather than a parameter. The search covers only rows where fieldName2
        /// equals fieldValue2.
        /// </summary>
        public static int GetNextID(string tableName, string fieldName, int currentID, string fieldName2, string fieldValue2)
        {

            try
            {
                object[] newIDs = GetNextFieldsID(tableName, fieldName, currentID, fieldName2, fieldValue2);

                if (newIDs != null && newIDs.Length > 0)
                {
                    return int.Parse(newIDs[0].ToString());
                }

                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1;
            }
        }

        /// <summary>
        /// The filtered forward search again, but through the overload that binds currentID as a ?
        /// parameter; the fieldName2 filter is still written as quoted text.
        /// </summary>
        public static int GetNextID(string tableName, string fieldName, int currentID, string fieldName2, string fieldValue2, bool isNumber)
        {

            try
            {
                object[] newIDs = GetNextFieldsID(tableName, fieldName, currentID, fieldName2, fieldValue2, isNumber);

                if (newIDs != null && newIDs.Length > 0)
                {
                    return int.Parse(newIDs[0].ToString());
                }

                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1;
            }
        }

        /// <summary>
        /// Returns the next lower key as a string. A null or blank currentID returns the column's
        /// MAX instead, so starting with no current record lands on the last one.
        /// </summary>
        public static object GetPreviousID(string tableName, string fieldName, object currentID)
        {

            try
            {
                object[] newIDs = GetPreviousFieldsID(tableName, fieldName, currentID);

                if (newIDs != null && newIDs.Length > 0)
                {
                    return newIDs[0].ToString();
                }

                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1;
            }
        }

        /// <summary>
        /// Unlike the matching GetNextID, this returns object: the key as a string, or -1 as an
        /// int.
        /// </summary>
        public static object GetPreviousID(string tableName, string fieldName, int currentID, bool isNumber)
        {

            try
            {
                object[] newIDs = GetPreviousFieldsID(tableName, fieldName, currentID, isNumber);

                if (newIDs != null && newIDs.Length > 0)
                {
                    return newIDs[0].ToString();
                }

                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1;
            }
        }

        /// <summary>
        /// Limits the backward search to rows whose fieldName2 equals fieldValue2, with currentID
        /// written into the SQL as quoted text.
        /// </summary>
        public static object GetPreviousID(string tableName, string fieldName, int currentID, string fieldName2, string fieldValue2)
        {

            try
            {
                object[] newIDs = GetPreviousFieldsID(tableName, fieldName, currentID, fieldName2, fieldValue2);

                if (newIDs != null && newIDs.Length > 0)
                {
                    return newIDs[0].ToString();
                }

                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1;
            }
        }

        public static object GetPreviousID(string tableName, string fieldName, int currentID, string fieldName2, string fieldValue2, bool isNumber)
        {

            try
            {
                object[] newIDs = GetPreviousFieldsID(tableName, fieldName, currentID, fieldName2, fieldValue2, isNumber);

                if (newIDs != null && newIDs.Length > 0)
                {
                    return newIDs[0].ToString();
                }

                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1;
            }
        }

        /// <summary>
        /// MIN on an empty table yields DBNull, not null, so the null test passes and the empty
        /// string is returned. -1 appears only when the result is null or the query throws.
        /// </summary>
        public static object GetFirstID(string tableName, string fieldName)
        {

            try
            {
                object newID = GetMinFieldID(tableName, fieldName);

                if (newID != null)
                {
                    return newID.ToString();
                }

                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1;
            }
        }

        /// <summary>
        /// The MIN is taken only over rows whose fieldName2 equals fieldValue2.
        /// </summary>
        public static object GetFirstID(string tableName, string fieldName, string fieldName2, string fieldValue2)
        {

            try
            {
                object newID = GetMinFieldID(tableName, fieldName, fieldName2, fieldValue2);

                if (newID != null)
                {
                    return newID.ToString();
                }

                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1;
            }
        }

        /// <summary>
        /// Mirrors GetFirstID with MAX, so an empty table again gives the empty string.
        /// </summary>
        public static object GetLastID(string tableName, string fieldName)
        {

            try
            {
                object newID = GetMaxFieldID(tableName, fieldName);

                if (newID != null)
                {
                    return newID.ToString();
                }

                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1;
            }
        }

        public static object GetLastID(string tableName, string fieldName, string fieldName2, string fieldValue2)
        {

            try
            {
                object newID = GetMaxFieldID(tableName, fieldName, fieldName2, fieldValue2);

                if (newID != null)
                {
                    return newID.ToString();
                }

                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1;
            }
        }

        /// <summary>
        /// Builds SELECT TOP 1 field FROM table WHERE field &gt; ? ORDER BY field ASC, which picks
        /// the smallest key above the current one. With keys 3, 7 and 9 and a value of 7, the array
        /// holds "9". The value is bound as a positional parameter, so its own type governs the
        /// comparison. Each returned value is converted to a string.
        /// </summary>
        public static object[] GetNextFieldsID(string tableName, string fieldID, object fieldNameValue, bool isNumber)
        {
            // A null value is treated as blank. Blank means there is no current record, so a
            // one-element array holding the raw MIN result is returned instead.
            if (fieldNameValue == null)
            {
                fieldNameValue = "";
            }

            if (fieldNameValue.ToString() == "")
            {
                return new object[] { DatabaseHelper.GetMinFieldID(tableName, fieldID) };
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT TOP 1 ").Append(" ").Append(fieldID).Append(" FROM ");
            sb.Append(tableName).Append(" WHERE ").Append(fieldID).Append(">");
            sb.Append("?").Append(" ");
            sb.Append(" ORDER BY ").Append(fieldID).Append(" ASC");

            DataSet ds = new DataSet();
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            OleDbCommand cmd = new OleDbCommand(sb.ToString(), DBConnection);
            cmd.Parameters.AddWithValue("?", fieldNameValue);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            da.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ar.Add(dr[fieldID].ToString());
            }

            ds.Dispose();
            ds = null;

            // Fill left the already open connection open, so it is closed explicitly before
            // returning.
            DBConnection.Close();
            return ar.ToArray();
        }

        /// <summary>
        /// Same forward search, but the value is written into the SQL as a quoted literal. On a
        /// text key column the comparison is by character, so "10" sorts before "9".
        /// </summary>
        public static object[] GetNextFieldsID(string tableName, string fieldID, object fieldNameValue)
        {
            if (fieldNameValue == null)
            {
                fieldNameValue = "";
            }

            if (fieldNameValue.ToString() == "")
            {
                return new object[] { DatabaseHelper.GetMinFieldID(tableName, fieldID) };
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT TOP 1 ").Append(" ").Append(fieldID).Append(" FROM ");
            sb.Append(tableName).Append(" WHERE ").Append(fieldID).Append(">");
            sb.Append("'").Append(DatabaseHelper.AddSingleQuote(fieldNameValue.ToString())).Append("'").Append(" ");
            sb.Append(" ORDER BY ").Append(fieldID).Append(" ASC");

            DataSet ds = new DataSet();
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            OleDbCommand cmd = new OleDbCommand(sb.ToString(), DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            da.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ar.Add(dr[fieldID].ToString());
            }

            ds.Dispose();
            ds = null;

            DBConnection.Close();
            return ar.ToArray();
        }

        /// <summary>
        /// Adds AND fieldID2 = 'value2' to keep the walk within one group. The current value is
        /// bound as a parameter, while the group value is quoted into the SQL.
        /// </summary>
        public static object[] GetNextFieldsID(string tableName, string fieldID, object fieldNameValue, string fieldID2, string fieldNameValue2, bool isNumber)
        {
            if (fieldNameValue == null)
            {
                fieldNameValue = "";
            }

            if (fieldNameValue.ToString() == "")
            {
                return new object[] { DatabaseHelper.GetMinFieldID(tableName, fieldID, fieldID2, fieldNameValue2) };
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT TOP 1 ").Append(" ").Append(fieldID).Append(" FROM ");
            sb.Append(tableName).Append(" WHERE ").Append(fieldID).Append(">");
            sb.Append("").Append("?").Append("").Append(" ");
            sb.Append(" AND ").Append(fieldID2).Append(" = '" + AddSingleQuote(fieldNameValue2) + "' ");
            sb.Append(" ORDER BY ").Append(fieldID).Append(" ASC");

            DataSet ds = new DataSet();
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            OleDbCommand cmd = new OleDbCommand(sb.ToString(), DBConnection);
            cmd.Parameters.AddWithValue("?", fieldNameValue);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            da.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ar.Add(dr[fieldID].ToString());
            }

            ds.Dispose();
            ds = null;

            DBConnection.Close();
            return ar.ToArray();
        }

        public static object[] GetNextFieldsID(string tableName, string fieldID, object fieldNameValue, string fieldID2, string fieldNameValue2)
        {
            if (fieldNameValue == null)
            {
                fieldNameValue = "";
            }

            if (fieldNameValue.ToString() == "")
            {
                return new object[] { DatabaseHelper.GetMinFieldID(tableName, fieldID, fieldID2, fieldNameValue2) };
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT TOP 1 ").Append(" ").Append(fieldID).Append(" FROM ");
            sb.Append(tableName).Append(" WHERE ").Append(fieldID).Append(">");
            sb.Append("'").Append(DatabaseHelper.AddSingleQuote(fieldNameValue.ToString())).Append("'").Append(" ");
            sb.Append(" AND ").Append(fieldID2).Append(" = '" + AddSingleQuote(fieldNameValue2) + "'");
            sb.Append(" ORDER BY ").Append(fieldID).Append(" ASC");

            DataSet ds = new DataSet();
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            OleDbCommand cmd = new OleDbCommand(sb.ToString(), DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            da.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ar.Add(dr[fieldID].ToString());
            }

            ds.Dispose();
            ds = null;

            DBConnection.Close();
            return ar.ToArray();
        }

        /// <summary>
        /// Backward counterpart: &lt; with ORDER BY DESC picks the largest key below the current
        /// one, so keys 3, 7 and 9 with 7 give "3". A null or blank value falls back to MAX.
        /// </summary>
        public static object[] GetPreviousFieldsID(string tableName, string fieldID, object fieldNameValue, bool isNumber)
        {
            if (fieldNameValue == null)
            {
                fieldNameValue = "";
            }

            if (fieldNameValue.ToString() == "")
            {
                return new object[] { DatabaseHelper.GetMaxFieldID(tableName, fieldID) };
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT TOP 1 ").Append(" ").Append(fieldID).Append(" FROM ");
            sb.Append(tableName).Append(" WHERE ").Append(fieldID).Append("<");
            sb.Append("").Append("?").Append("").Append(" ");
            sb.Append(" ORDER BY ").Append(fieldID).Append(" DESC");

            DataSet ds = new DataSet();
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            OleDbCommand cmd = new OleDbCommand(sb.ToString(), DBConnection);
            cmd.Parameters.AddWithValue("?", fieldNameValue);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            da.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ar.Add(dr[fieldID].ToString());
            }

            ds.Dispose();
            ds = null;

            DBConnection.Close();
            return ar.ToArray();
        }

        /// <summary>
        /// Backward search with the current value quoted into the SQL as text rather than bound as
        /// a parameter.
        /// </summary>
        public static object[] GetPreviousFieldsID(string tableName, string fieldID, object fieldNameValue)
        {
            if (fieldNameValue == null)
            {
                fieldNameValue = "";
            }

            if (fieldNameValue.ToString() == "")
            {
                return new object[] { DatabaseHelper.GetMaxFieldID(tableName, fieldID) };
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT TOP 1 ").Append(" ").Append(fieldID).Append(" FROM ");
            sb.Append(tableName).Append(" WHERE ").Append(fieldID).Append("<");
            sb.Append("'").Append(DatabaseHelper.AddSingleQuote(fieldNameValue.ToString())).Append("'").Append(" ");
            sb.Append("ORDER BY ").Append(fieldID).Append(" DESC");

            DataSet ds = new DataSet();
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            OleDbCommand cmd = new OleDbCommand(sb.ToString(), DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            da.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ar.Add(dr[fieldID].ToString());
            }

            ds.Dispose();
            ds = null;

            DBConnection.Close();
            return ar.ToArray();
        }

        /// <summary>
        /// Filtered backward search: the current value is a bound parameter and the fieldID2 value
        /// is quoted text.
        /// </summary>
        public static object[] GetPreviousFieldsID(string tableName, string fieldID, object fieldNameValue, string fieldID2, string fieldNameValue2, bool isNumber)
        {
            if (fieldNameValue == null)
            {
                fieldNameValue = "";
            }
            if (fieldNameValue.ToString() == "")
            {
                return new object[] { DatabaseHelper.GetMaxFieldID(tableName, fieldID, fieldID2, fieldNameValue2) };
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT TOP 1 ").Append(" ").Append(fieldID).Append(" FROM ");
            sb.Append(tableName).Append(" WHERE ").Append(fieldID).Append("<");
            sb.Append("").Append("?").Append("").Append(" ");
            sb.Append(" AND ").Append(fieldID2).Append(" = '" + AddSingleQuote(fieldNameValue2) + "' ");
            sb.Append(" ORDER BY ").Append(fieldID).Append(" DESC");

            DataSet ds = new DataSet();
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            OleDbCommand cmd = new OleDbCommand(sb.ToString(), DBConnection);
            cmd.Parameters.AddWithValue("?", fieldNameValue);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            da.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ar.Add(dr[fieldID].ToString());
            }

            ds.Dispose();
            ds = null;

            DBConnection.Close();
            return ar.ToArray();
        }

        public static object[] GetPreviousFieldsID(string tableName, string fieldID, object fieldNameValue, string fieldID2, string fieldNameValue2)
        {
            if (fieldNameValue == null)
            {
                fieldNameValue = "";
            }

            if (fieldNameValue.ToString() == "")
            {
                return new object[] { DatabaseHelper.GetMaxFieldID(tableName, fieldID, fieldID2, fieldNameValue2) };
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT TOP 1 ").Append(" ").Append(fieldID).Append(" FROM ");
            sb.Append(tableName).Append(" WHERE ").Append(fieldID).Append("<");
            sb.Append("'").Append(DatabaseHelper.AddSingleQuote(fieldNameValue.ToString())).Append("'").Append(" ");
            sb.Append(" AND ").Append(fieldID2).Append(" = '" + AddSingleQuote(fieldNameValue2) + "'");
            sb.Append("ORDER BY ").Append(fieldID).Append(" DESC");

            DataSet ds = new DataSet();
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            OleDbCommand cmd = new OleDbCommand(sb.ToString(), DBConnection);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            da.Fill(ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ar.Add(dr[fieldID].ToString());
            }

            ds.Dispose();
            ds = null;

            DBConnection.Close();
            return ar.ToArray();
        }

        /// <summary>
        /// An aggregate query always returns one row, so ExecuteScalar gives DBNull rather than
        /// null when the table is empty. The getter supplied an open connection, which is closed
        /// here.
        /// </summary>
        public static object GetMinFieldID(string tableName, string fieldID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT MIN(").Append(fieldID).Append(") FROM ").Append(tableName);

            OleDbCommand cmd = new OleDbCommand(sb.ToString(), DBConnection);
            object r = cmd.ExecuteScalar();

            DBConnection.Close();

            return r;
        }

        /// <summary>
        /// The MIN covers only rows where fieldID2 equals the quoted value, and no matching rows
        /// gives DBNull.
        /// </summary>
        public static object GetMinFieldID(string tableName, string fieldID, string fieldID2, string fieldNameValue2)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT MIN(").Append(fieldID).Append(") FROM ").Append(tableName);
            sb.Append(" WHERE ").Append(fieldID2).Append(" = '" + AddSingleQuote(fieldNameValue2) + "'");

            OleDbCommand cmd = new OleDbCommand(sb.ToString(), DBConnection);
            object r = cmd.ExecuteScalar();
            DBConnection.Close();

            return r;
        }

        /// <summary>
        /// MAX counterpart of GetMinFieldID, also giving DBNull on an empty table.
        /// </summary>
        public static object GetMaxFieldID(string tableName, string fieldID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT MAX(").Append(fieldID).Append(") FROM ").Append(tableName);

            OleDbCommand cmd = new OleDbCommand(sb.ToString(), DBConnection);
            object r = cmd.ExecuteScalar();
            DBConnection.Close();

            return r;
        }

        public static object GetMaxFieldID(string tableName, string fieldID, string fieldID2, string fieldNameValue2)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT MAX(").Append(fieldID).Append(") FROM ").Append(tableName);
            sb.Append(" WHERE ").Append(fieldID2).Append(" = '" + AddSingleQuote(fieldNameValue2) + "'");

            OleDbCommand cmd = new OleDbCommand(sb.ToString(), DBConnection);
            object r = cmd.ExecuteScalar();
            DBConnection.Close();

            return r;
        }


        /// <summary>
        /// Backup DB to a file locally
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool BackupDatabaseToDisk(string fileName)
        {
            return true;
        }
        #endregion

        #region History items
        /// <summary>
        /// Writes each entry of items on its own line to a file named history plus key plus .dat
        /// beside the executable, replacing any earlier file; key Payee gives historyPayee.dat.
        /// Errors such as a read-only program folder are swallowed, so nothing is saved and no
        /// message appears.
        /// </summary>
        public static void SaveHistory(string key,AutoCompleteStringCollection items)
        {
            try
            {
                StreamWriter sw = File.CreateText(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "history" + key + ".dat");
                
                

                for (int i = 0; i < items.Count; i++)
                {
                    sw.WriteLine(items[i]);
                }

                sw.Close();
            }
            catch { }

            
        }


        /// <summary>
        /// Reads back what SaveHistory wrote, one string per line. A missing or unreadable file
        /// gives an empty array rather than an exception.
        /// </summary>
        public static string[] ReadHistory(string key)
        {
            try
            {
                string[] res = File.ReadAllLines(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "history" + key + ".dat");

                return res;
            }
            catch
            {
                return new string[] { };
            }
        }
        #endregion

        #region Helper

        public static bool RestoreDatabaseToDiskRemoved(string fileName, string destinationFileName, string databaseName, string userID, string password)
        {
            return false;
        }
        #endregion
    }
}
