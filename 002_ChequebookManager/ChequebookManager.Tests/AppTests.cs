/*
 * Drives the cheque program's forms end to end as a user would, on a fresh database for each test:
 * entering a cheque, reopening it from the main window, creating a new database that the next
 * login opens, and printing a cheque to page images. EnterCheque and PrintCheque hold the steps
 * that several tests share, and controls are reached by their names through Find. The margin test
 * writes margins to the per-user registry, and Dispose removes them so the next test starts
 * without any.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace ChequebookManager.Tests
{
    /// <summary>
    /// The main window, the cheque form, the new-database dialog and cheque printing as a user
    /// drives them, on a fresh copy of the shipped dbschem.mdb. Forms are shown modeless.
    /// </summary>
    [Collection("Database")]
    public class AppTests : FreshDatabaseTest
    {
        public override void Dispose()
        {
            base.Dispose();
            // Passing false makes DeleteValue skip a missing value instead of throwing, so tests
            // that never set margins also dispose cleanly.
            Application.UserAppDataRegistry.DeleteValue("MarginsLeft", false);
            Application.UserAppDataRegistry.DeleteValue("MarginsTop", false);
        }

        /// <summary>
        /// Enters a new cheque in the cheque form and saves it; returns the form.
        /// </summary>
        private static CheckDetailsForm EnterCheque(string payee, string amount, bool acPayee)
        {
            CheckDetailsForm form = new CheckDetailsForm();
            // NewCheck is called before the form is shown, so Save adds a cheque; the main-window
            // test confirms this by the voucher number rising by one.
            form.NewCheck();
            form.Show();
            Find<PayeeCombo>(form, "comboPayee").Text = payee;
            Find<TextBox>(form, "textBoxAmount").Text = amount;
            Find<CheckBox>(form, "checkBoxACPayee").Checked = acPayee;
            Find<Button>(form, "buttonSave").PerformClick();
            return form;
        }

        [Theory]
        [InlineData("1234.5", "***One Thousand And Two Hundred Thirty Four Dollar And Fifty Cent Only***")]
        [InlineData("1234.5000", "***One Thousand And Two Hundred Thirty Four Dollar And Fifty Cent Only***")]
        [InlineData("1000005", "***One Million And Five Dollar And Zero Cent Only***")]
        [InlineData("0.07", "***Zero Dollar And Seven Cent Only***")]
        public void AmountInWords(string amount, string words)
        {
            // Runs of spaces are collapsed and the space after the leading stars is removed, so
            // only the words are compared; 1234.5 and 1234.5000 give the same words, and 0.07
            // gives a zero dollar part.
            string text = Regex.Replace(UILib.GetAmountInWords(decimal.Parse(amount)), " +", " ");
            Assert.Equal(words, text.Replace("*** ", "***"));
        }

        [Fact]
        public void ChequeIsListedReopenedFromTheMainWindowAndChanged()
        {
            formMain main = new formMain();
            main.Show();
            // The voucher number is read before the save: the first save raises it by one, and
            // saving the reopened cheque leaves it there.
            int voucher = DatabaseHelper.GetNextVoucherNumber();
            EnterCheque("Acme Ltd", "1234.50", false);

            ReportGrid grid = Find<ReportGrid>(main, "reportGridCheques");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("Acme Ltd", grid.Rows[0].Cells[3].Value.ToString());
            Assert.Equal(voucher + 1, DatabaseHelper.GetNextVoucherNumber());

            // The active row is the cheque that the Open menu command loads into UILib.ChequeForm.
            grid.ActiveRow = grid.Rows[0];
            ((ToolStripMenuItem)main.MainMenuStrip.Items["toolStripMenuItemCheque"]).DropDownItems["toolStripMenuItemOpen"].PerformClick();
            Assert.Equal("Acme Ltd", Find<PayeeCombo>(UILib.ChequeForm, "comboPayee").Text);
            Find<TextBox>(UILib.ChequeForm, "textBoxAmount").Text = "99";
            Find<Button>(UILib.ChequeForm, "buttonSave").PerformClick();

            Assert.Equal(1, grid.Rows.Count);
            // Column 4 holds the amount; the edited cheque replaces its row, so there is still one
            // row and it now shows 99.
            Assert.Equal(99m, decimal.Parse(grid.Rows[0].Cells[4].Value.ToString()));
            Assert.Equal(voucher + 1, DatabaseHelper.GetNextVoucherNumber());
        }

        [Fact]
        public void NewDatabaseIsTheOneTheNextLoginOpens()
        {
            EnterCheque("Acme Ltd", "10", false);
            // The new file is placed beside the test's database copy, and the finally block
            // deletes it.
            string created = path + ".new.mdb";
            NewDatabaseForm form = new NewDatabaseForm();
            form.Show();
            Find<TextBox>(form, "textBoxFileName").Text = created;
            Find<Button>(form, "buttonCreate").PerformClick();

            try
            {
                // Creating the database stores its path under DBPath, so a login with the empty
                // password opens it, and it holds none of the cheques entered before.
                Assert.Equal(created, Application.UserAppDataRegistry.GetValue("DBPath"));
                Assert.True(DatabaseHelper.Login(""));
                Assert.Equal(0, DatabaseHelper.GetChecksCount());
            }
            finally
            {
                // The old path is put back and the connection closed before the new file is
                // deleted.
                Application.UserAppDataRegistry.SetValue("DBPath", path);
                DatabaseHelper.DBConnection.Close();
                File.Delete(created);
            }
        }

        /// <summary>
        /// Prints the last saved cheque with the given template through the Print button, portrait
        /// and without the voucher, to a preview controller that draws at 96 dpi. The A/C payee
        /// stamp is made black. Message boxes are closed as they open.
        /// </summary>
        private static PreviewPageInfo[] PrintCheque(string template)
        {
            StartPrinter();
            PrintCheckForm print = new PrintCheckForm();
            // The last ID in the Cheque table comes back as an object and is parsed, so the cheque
            // just entered is the one printed.
            print.CheckData = DatabaseHelper.GetCheckByID(int.Parse(DatabaseHelper.GetLastID("Cheque", "ID").ToString()));
            print.Show();
            Find<TemplateCombo>(print, "comboTemplate").SelectedID = template;
            Find<RadioButton>(print, "radioButtonPortrait").Checked = true;
            Find<CheckBox>(print, "checkBoxPrintVoucher").Checked = false;
            // A solid black stamp gives a dark area whose corner can be located on the page image.
            Bitmap black = new Bitmap(400, 100);
            Graphics.FromImage(black).Clear(Color.Black);
            Find<PictureBox>(print, "pictureBoxACPayee").Image = black;
            // printDocument1 is private, so reflection fetches it to swap in the preview
            // controller.
            PrintDocument document = (PrintDocument)typeof(PrintCheckForm).GetField("printDocument1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(print);
            PreviewPrintController preview = new PreviewPrintController();
            // PreviewPrintController draws the pages into images instead of sending them to a
            // printer; GetPreviewPageInfo returns those images after printing.
            document.PrintController = preview;
            using (Timer closer = new Timer { Interval = 100, Enabled = true })
            {
                // Every 100 ms the timer closes any open modal form; ticks run inside a dialog's
                // message loop, so a dialog opened by the Print button cannot block the test.
                closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(open => open.Modal).ToList().ForEach(open => open.Close());
                Find<Button>(print, "button1").PerformClick();
            }
            // An empty array means nothing was printed, which is what the template test below
            // expects.
            return preview.GetPreviewPageInfo();
        }

        /// <summary>
        /// The stamp lands in the template's slot moved by the margins set in PrintMarginSetupForm.
        /// </summary>
        [Fact]
        public void ChequePrintsTheStampInItsSlotMovedByTheMargins()
        {
            PrintTemplateDetailsForm template = new PrintTemplateDetailsForm();
            template.Show();
            Find<TextBox>(template, "textBoxName").Text = "Bank";
            Find<Button>(template, "buttonSave").PerformClick();
            EnterCheque("Acme Ltd", "10", true);

            PrintMarginSetupForm margins = new PrintMarginSetupForm();
            margins.Show();
            // The leading zeros check that "010" and "05" are read as 10 and 5 millimetres.
            Find<UltraNumericEditor>(margins, "textBoxLeftMargin").Text = "010";
            Find<UltraNumericEditor>(margins, "textBoxTopMargin").Text = "05";
            Find<Button>(margins, "buttonOK").PerformClick();

            Point first = FirstDark((Bitmap)PrintCheque("Bank")[0].Image);
            // A new TemplateComponent gives the stamp slot that a template saved with only a name
            // receives.
            PrintObject stamp = new TemplateComponent().Stamp;
            // Millimetres are converted to pixels at 96 dpi, with one pixel of tolerance: a stamp
            // left of 20 plus the 10 mm margin gives 30 * 96 / 25.4, about 113.4 pixels.
            Assert.InRange(first.X, (stamp.Left + 10) * 96 / 25.4 - 1, (stamp.Left + 10) * 96 / 25.4 + 1);
            Assert.InRange(first.Y, (stamp.Top + 5) * 96 / 25.4 - 1, (stamp.Top + 5) * 96 / 25.4 + 1);
        }

        [Fact]
        public void ChequeIsNotPrintedWithATemplateThatDoesNotParse()
        {
            PrintTemplateDetailsForm template = new PrintTemplateDetailsForm();
            template.Show();
            Find<TextBox>(template, "textBoxName").Text = "Bank";
            Find<Button>(template, "buttonSave").PerformClick();
            // The template is read back, given the TemplateID column that names the row for
            // UpdateTemplate, and saved without a date font size, so it can no longer be printed.
            DataSet broken = DatabaseHelper.GetTemplateByID("Bank");
            broken.Tables[0].Columns.Add("TemplateID");
            broken.Tables[0].Rows[0]["TemplateID"] = "Bank";
            broken.Tables[0].Rows[0]["DateFontSize"] = DBNull.Value;
            DatabaseHelper.UpdateTemplate(broken);
            EnterCheque("Acme Ltd", "10", true);

            // A template that cannot be read yields no pages at all.
            Assert.Empty(PrintCheque("Bank"));
        }
    }
}
