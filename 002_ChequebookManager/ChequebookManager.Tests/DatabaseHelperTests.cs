/*
 * Calls DatabaseHelper's storage methods directly on a fresh database for each test, with inputs
 * shaped like the forms' one-row DataSets for payees, cheques, templates and company settings,
 * then checks what later reads return. The tests cover passwords and login, saving, renaming and
 * deleting, search and reports, stepping between rows by name or by number, and history files kept
 * beside the executable. Values containing apostrophes and repeated keys check that quoting holds
 * and that a failed insert does not stop later calls.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ChequebookManager.Tests
{
    /// <summary>
    /// DatabaseHelper's jobs, called as the program calls them.
    /// </summary>
    [Collection("Database")]
    public class DatabaseHelperTests : FreshDatabaseTest
    {

        /// <summary>
        /// A one-row DataSet from column names and values, as the forms build them.
        /// </summary>
        private static DataSet Data(params object[] namesAndValues)
        {
            // Names and values alternate, so 2n arguments give n columns in one row; each column's
            // type is taken from its value, so no value may be null. Data("TopMargin", 5) gives
            // one int column holding 5.
            DataSet data = new DataSet();
            DataTable table = data.Tables.Add();
            object[] values = new object[namesAndValues.Length / 2];
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                table.Columns.Add((string)namesAndValues[i], namesAndValues[i + 1].GetType());
                values[i / 2] = namesAndValues[i + 1];
            }
            table.Rows.Add(values);
            return data;
        }

        private static void SaveCheque(int number, DateTime date, string payTo, string being, string nameOnVoucher)
        {
            // Only number, date and the text fields vary; the voucher number is "V" followed by
            // the cheque number, such as V100.
            Assert.True(DatabaseHelper.SaveNewCheck(Data("CheckNumber", number, "CheckDate", date, "Amount", 1234.5m, "CheckPayto", payTo,
                "Being", being, "NameOnVoucher", nameOnVoucher, "VoucherNumber", "V" + number, "ACPayeeOnly", true, "NonNego", false)));
        }

        [Fact]
        public void LoginAcceptsOnlyThePasswordSet()
        {
            // A fresh database accepts the empty password; after SetPassword, only the new
            // password is accepted.
            Assert.True(DatabaseHelper.Login(""));
            Assert.True(DatabaseHelper.SetPassword("it's me"));
            Assert.False(DatabaseHelper.IsCorrectPassword(""));
            Assert.True(DatabaseHelper.Login("it's me"));
            // SetSetupDone must report success, and UpgradeDatabase must simply not throw.
            Assert.True(DatabaseHelper.SetSetupDone());
            DatabaseHelper.UpgradeDatabase();
        }

        [Fact]
        public void PayeesAreSavedRenamedListedAndDeleted()
        {
            // The apostrophe in the name checks that values are quoted correctly in the SQL.
            Assert.True(DatabaseHelper.SaveNewPayee(Data("PayeeName", "O'Brien", "Phone", "555", "Note", "")));
            // A failed insert leaves the connection free for the next one.
            Assert.ThrowsAny<Exception>(() => DatabaseHelper.SaveNewPayee(Data("PayeeName", "O'Brien", "Phone", "", "Note", "")));
            Assert.True(DatabaseHelper.SaveNewPayee(Data("PayeeName", "Zed", "Phone", "", "Note", "")));
            Assert.True(DatabaseHelper.DeletePayee("Zed"));
            DataSet payee = DatabaseHelper.GetPayeeByID("O'Brien");
            // UpdatePayee finds the row by a PayeeID column that the read does not return, so the
            // column is added with the old name while PayeeName carries the new one.
            payee.Tables[0].Columns.Add("PayeeID");
            payee.Tables[0].Rows[0]["PayeeID"] = "O'Brien";
            payee.Tables[0].Rows[0]["PayeeName"] = "Acme";
            payee.Tables[0].Rows[0]["Phone"] = "556";
            Assert.True(DatabaseHelper.UpdatePayee(payee));

            Assert.Equal("556", DatabaseHelper.GetPayeeByID("Acme").Tables[0].Rows[0]["Phone"]);
            // Lists use display column names such as "Payee Name", not the stored field names.
            Assert.Equal("Acme", DatabaseHelper.GetPayeeList().Tables[0].Rows[0]["Payee Name"]);
            Assert.True(DatabaseHelper.DeletePayee("Acme"));
            // Once both payees are deleted, the combo list has no rows.
            Assert.Empty(DatabaseHelper.GetPayeeListCombo().Tables[0].Rows);
        }

        [Fact]
        public void ChequesKeepTheirDateNumberAndStamps()
        {
            DateTime date = new DateTime(2024, 3, 5, 14, 7, 9);
            // With no cheques the next number is 0; after cheque 100 it is 101.
            Assert.Equal(0, DatabaseHelper.GetNextCheckNumber());
            SaveCheque(100, date, "Acme", "Rent", "");
            Assert.Equal(1, DatabaseHelper.GetChecksCount());
            Assert.Equal(101, DatabaseHelper.GetNextCheckNumber());

            int id = Convert.ToInt32(DatabaseHelper.GetCheckList().Tables[0].Rows[0]["ID"]);
            DataSet cheque = DatabaseHelper.GetCheckByID(id);
            DataRow row = cheque.Tables[0].Rows[0];
            // Values are read back through ToString and parsed, so the checks do not depend on the
            // column types the database returns; the date keeps its time to the second.
            Assert.Equal(date, DateTime.Parse(row["CheckDate"].ToString()));
            Assert.Equal(1234.5m, decimal.Parse(row["Amount"].ToString()));
            Assert.True(bool.Parse(row["ACPayeeOnly"].ToString()));

            // The DataSet that was read is edited in place and handed back, and UpdateCheck saves
            // the new number, date and flag.
            row["CheckNumber"] = 200;
            row["CheckDate"] = date.AddDays(1);
            row["NonNego"] = true;
            Assert.True(DatabaseHelper.UpdateCheck(cheque));
            row = DatabaseHelper.GetCheckByID(id).Tables[0].Rows[0];
            Assert.Equal("200", row["CheckNumber"].ToString());
            Assert.Equal(date.AddDays(1), DateTime.Parse(row["CheckDate"].ToString()));
            Assert.True(bool.Parse(row["NonNego"].ToString()));

            Assert.True(DatabaseHelper.DeleteCheck(id));
            Assert.Equal(0, DatabaseHelper.GetChecksCount());
            // A deleted ID gives an empty table, not null.
            Assert.Empty(DatabaseHelper.GetCheckByID(id).Tables[0].Rows);
        }

        [Fact]
        public void SearchAndReportFindSavedCheques()
        {
            SaveCheque(100, DateTime.Today, "Acme Ltd", "Rent", "");
            SaveCheque(101, DateTime.Today, "Bolt", "Nails", "J. Smith");

            // Search matches the cheque number, the payee, the text in Being and the name on the
            // voucher, ignoring case and matching parts of words: "acme" finds Acme Ltd and "nail"
            // finds Nails.
            Assert.Equal("100", DatabaseHelper.SearchChecks("100").Tables[0].Rows[0]["Cheuqe#"].ToString());
            Assert.Single(DatabaseHelper.SearchChecks("acme").Tables[0].Rows);
            Assert.Single(DatabaseHelper.SearchChecks("nail").Tables[0].Rows);
            Assert.Equal("Bolt", DatabaseHelper.SearchChecks("Smith").Tables[0].Rows[0]["Payee Name"]);
            Assert.Empty(DatabaseHelper.SearchChecks("Zebra").Tables[0].Rows);

            // Empty filters report every cheque, while filters that match nothing give an empty
            // table.
            Assert.Equal(2, DatabaseHelper.GetChecksReport("", "", "").Tables[0].Rows.Count);
            Assert.Empty(DatabaseHelper.GetChecksReport("ACC-1", "Acme Ltd", "Paid").Tables[0].Rows);
        }

        [Fact]
        public void TemplatesAreSavedRenamedListedAndDeleted()
        {
            DataSet template = Data("TemplateName", "Bank A", "TopMargin", 5, "LeftMargin", 6);
            DataRow row = template.Tables[0].Rows[0];
            // Each of the seven fields gets Left, Top, Width and Height set to 10; the five text
            // fields also get font name, size, bold and italic columns, and the two stamps do not.
            foreach (string field in new string[] { "Date", "Payee", "Amount", "AWord1", "AWord2", "Stamp", "Stamp2" })
            {
                foreach (string part in new string[] { "Left", "Top", "Width", "Height" })
                {
                    template.Tables[0].Columns.Add(field + part, typeof(int));
                    row[field + part] = 10;
                }
                if (field.StartsWith("Stamp"))
                    continue;
                template.Tables[0].Columns.Add(field + "FontName");
                template.Tables[0].Columns.Add(field + "FontSize", typeof(float));
                template.Tables[0].Columns.Add(field + "FontBold", typeof(bool));
                template.Tables[0].Columns.Add(field + "FontItalic", typeof(bool));
                row[field + "FontName"] = "Tahoma";
                row[field + "FontSize"] = 8.25f;
                row[field + "FontBold"] = true;
                row[field + "FontItalic"] = false;
            }
            Assert.True(DatabaseHelper.SaveNewTemplate(template));
            // Saving the same name a second time fails, so template names are unique; renaming the
            // row lets it save again.
            Assert.ThrowsAny<Exception>(() => DatabaseHelper.SaveNewTemplate(template));
            row["TemplateName"] = "Bank Z";
            Assert.True(DatabaseHelper.SaveNewTemplate(template));
            Assert.True(DatabaseHelper.DeleteTemplate("Bank Z"));

            template = DatabaseHelper.GetTemplateByID("Bank A");
            row = template.Tables[0].Rows[0];
            // The amount's font size and bold flag read back as 8.25 and true.
            Assert.Equal(8.25f, float.Parse(row["AmountFontSize"].ToString()));
            Assert.True(bool.Parse(row["AmountFontBold"].ToString()));
            // As with payees, TemplateID names the row to update and TemplateName carries its new
            // name.
            template.Tables[0].Columns.Add("TemplateID");
            row["TemplateID"] = "Bank A";
            row["TemplateName"] = "Bank B";
            row["AmountFontBold"] = false;
            Assert.True(DatabaseHelper.UpdateTemplate(template));

            Assert.False(bool.Parse(DatabaseHelper.GetTemplateByID("Bank B").Tables[0].Rows[0]["AmountFontBold"].ToString()));
            Assert.Equal("Bank B", DatabaseHelper.GetPrintTemplateList().Tables[0].Rows[0]["Template Name"]);
            Assert.True(DatabaseHelper.DeleteTemplate("Bank B"));
            Assert.Empty(DatabaseHelper.GetTemplateListCombo().Tables[0].Rows);
        }

        [Fact]
        public void CompanySettingsAreUpdatedAndReadBack()
        {
            // Company settings are held in the row with ID 1.
            DataSet company = DatabaseHelper.GetCompanyByID("1");
            company.Tables[0].Rows[0]["CompanyName"] = "Smith's Garage";
            company.Tables[0].Rows[0]["NextVoucherNumber"] = 7;
            Assert.True(DatabaseHelper.UpdateCompany(company));
            Assert.Equal("Smith's Garage", DatabaseHelper.GetCompanyName());
            Assert.Equal(7, DatabaseHelper.GetNextVoucherNumber());
            // After UpdateNextVoucherNumber(7) the next number reads 8, one past the voucher just
            // used.
            Assert.True(DatabaseHelper.UpdateNextVoucherNumber(7));
            Assert.Equal(8, DatabaseHelper.GetNextVoucherNumber());

            Assert.True(DatabaseHelper.UpdateCurrency("Euro", "Cent"));
            Assert.Equal("Euro", DatabaseHelper.GetCurrencyName());
            Assert.Equal("Cent", DatabaseHelper.GetCurrencyChangeName());

            // Only the voucher columns given are written, and the header image is stored as bytes
            // that decode back into an image 4 pixels wide.
            Assert.True(DatabaseHelper.UpdateVoucherPrintDetails(Data("VoucherPrintTopMargin", 20, "VoucherPrintCompanyName", false, "VoucherPrintHeader", true)));
            using (Bitmap image = new Bitmap(4, 3))
                DatabaseHelper.SaveCompanyHeader(image);
            DataRow row = DatabaseHelper.GetCompanyByID("1").Tables[0].Rows[0];
            Assert.False(bool.Parse(row["VoucherPrintCompanyName"].ToString()));
            Assert.True(bool.Parse(row["VoucherPrintHeader"].ToString()));
            using (Image header = Image.FromStream(new MemoryStream((byte[])row["HeaderImage"])))
                Assert.Equal(4, header.Width);
        }

        [Fact]
        public void NavigationByNameStopsAtEitherEnd()
        {
            // The names are saved out of order, so the results show that ordering is by name and
            // not by insertion.
            foreach (string name in new string[] { "Gamma", "Alpha", "Beta" })
                DatabaseHelper.SaveNewPayee(Data("PayeeName", name, "Phone", "", "Note", ""));

            Assert.Equal("Alpha", DatabaseHelper.GetFirstID("Payee", "PayeeName"));
            Assert.Equal("Gamma", DatabaseHelper.GetLastID("Payee", "PayeeName"));
            // An empty current value gives the first name; past either end, GetNextID and
            // GetPreviousID return -1 instead of a name.
            Assert.Equal("Alpha", DatabaseHelper.GetNextID("Payee", "PayeeName", ""));
            Assert.Equal("Beta", DatabaseHelper.GetNextID("Payee", "PayeeName", "Alpha"));
            Assert.Equal(-1, DatabaseHelper.GetNextID("Payee", "PayeeName", "Gamma"));
            Assert.Equal("Beta", DatabaseHelper.GetPreviousID("Payee", "PayeeName", "Gamma"));
            Assert.Equal(-1, DatabaseHelper.GetPreviousID("Payee", "PayeeName", "Alpha"));
            Assert.True(DatabaseHelper.ExistFieldValue("Payee", "PayeeName", "Beta"));
            Assert.False(DatabaseHelper.ExistFieldValue("Payee", "PayeeName", "Delta"));
        }

        [Fact]
        public void NavigationByNumberKeepsToTheSecondField()
        {
            // In a fresh database the three cheques get IDs 1 to 3, with the payees alternating so
            // that a payee filter skips ID 2.
            SaveCheque(100, DateTime.Today, "Acme", "", "");
            SaveCheque(101, DateTime.Today, "Bolt", "", "");
            SaveCheque(102, DateTime.Today, "Acme", "", "");

            // With true the ID is compared as a number, and the next after 3 is -1; as the asserts
            // show, GetNextID returns an int and GetPreviousID a string.
            Assert.Equal(2, DatabaseHelper.GetNextID("Cheque", "ID", 1, true));
            Assert.Equal(-1, DatabaseHelper.GetNextID("Cheque", "ID", 3, true));
            Assert.Equal("1", DatabaseHelper.GetPreviousID("Cheque", "ID", 2, true));
            // Filtered to one payee, the next after 1 is 3 and the previous before 3 is 1,
            // skipping the other payee's cheque.
            Assert.Equal(3, DatabaseHelper.GetNextID("Cheque", "ID", 1, "CheckPayTo", "Acme"));
            Assert.Equal(3, DatabaseHelper.GetNextID("Cheque", "ID", 1, "CheckPayTo", "Acme", true));
            Assert.Equal("1", DatabaseHelper.GetPreviousID("Cheque", "ID", 3, "CheckPayTo", "Acme"));
            Assert.Equal("1", DatabaseHelper.GetPreviousID("Cheque", "ID", 3, "CheckPayTo", "Acme", true));
            Assert.Equal("2", DatabaseHelper.GetFirstID("Cheque", "ID", "CheckPayTo", "Bolt"));
            Assert.Equal("3", DatabaseHelper.GetLastID("Cheque", "ID", "CheckPayTo", "Acme"));
            // The Fields variants return the matching row's values with the ID first; an empty
            // current value starts from the end being stepped toward.
            Assert.Equal("2", DatabaseHelper.GetNextFieldsID("Cheque", "ID", "", "CheckPayTo", "Bolt")[0].ToString());
            Assert.Equal("2", DatabaseHelper.GetPreviousFieldsID("Cheque", "ID", "", "CheckPayTo", "Bolt", true)[0].ToString());

            // GetNextCode gives one past the highest ID, not the row count: after deleting ID 1, 3
            // + 1 = 4.
            DatabaseHelper.DeleteCheck(1);
            Assert.Equal("4", DatabaseHelper.GetNextCode("Cheque", "ID"));
        }

        [Fact]
        public void HistoryIsReadBackAsSaved()
        {
            AutoCompleteStringCollection items = new AutoCompleteStringCollection();
            items.AddRange(new string[] { "Acme", "Bolt" });
            // History is written to history<name>.dat beside the executable, and once that file is
            // deleted ReadHistory returns an empty list instead of failing.
            DatabaseHelper.SaveHistory("DatabaseHelperTests", items);
            Assert.Equal(new string[] { "Acme", "Bolt" }, DatabaseHelper.ReadHistory("DatabaseHelperTests"));
            File.Delete(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + "historyDatabaseHelperTests.dat");
            Assert.Empty(DatabaseHelper.ReadHistory("DatabaseHelperTests"));
        }
    }
}
