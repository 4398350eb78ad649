using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ChequebookManager.Tests
{
    /// <summary>
    /// Each test runs on a fresh copy of the shipped dbschem.mdb, which the per-user DBPath
    /// setting points at, as after the program's first run; the forms a test opened are disposed
    /// after it.
    /// </summary>
    public abstract class FreshDatabaseTest : IDisposable
    {
        protected static string folder = Path.GetDirectoryName(typeof(FreshDatabaseTest).Assembly.Location);
        protected string path = Path.GetTempFileName();

        protected FreshDatabaseTest()
        {
            File.Copy(Path.Combine(folder, "dbschem.mdb"), path, true);
            Application.UserAppDataRegistry.SetValue("DBPath", path);
            // Closing the cached connection makes the next call open the file DBPath names.
            DatabaseHelper.DBConnection.Close();
        }

        public virtual void Dispose()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                open.Dispose();
            }
            DatabaseHelper.DBConnection.Close();
            Application.UserAppDataRegistry.DeleteValue("DBPath", false);
            File.Delete(path);
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        protected static void StartPrinter()
        {
            Process.Start("sh", Path.Combine(folder, "../../../../../stubs/printer/start-printer.sh")).WaitForExit();
        }

        /// <summary>
        /// The first pixel darker than mid-grey, row by row from the top or from the bottom.
        /// </summary>
        protected static Point FirstDark(Bitmap page, bool fromBottom = false)
        {
            IEnumerable<int> pixels = Enumerable.Range(0, page.Height * page.Width);
            return (fromBottom ? pixels.Reverse() : pixels).Select(i => new Point(i % page.Width, i / page.Width))
                .First(p => page.GetPixel(p.X, p.Y).R < 128);
        }
    }
}
