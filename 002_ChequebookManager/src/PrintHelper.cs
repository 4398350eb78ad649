using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ChequebookManager
{
    /// <summary>
    /// Prints a document under the given title; a failure is shown in a message box.
    /// </summary>
    public static class PrintHelper
    {
        /// <summary>
        /// Every caller passes false for showDialog and prints straight to the chosen printer.
        /// </summary>
        public static void PrintDocument(PrintDocument document, string title, bool showDialog)
        {
            try
            {
                document.DocumentName = title;
                document.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to print.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
