using System;
using System.Windows.Forms;

namespace ChequebookManager
{
    static class Program
    {
        /// <summary>
        /// Shows the login dialog; only a successful login, reported through UILib.loginSuccess,
        /// goes on to the main window. A cancelled login ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            LoginForm loginForm = new LoginForm();
            loginForm.ShowDialog();
            if (!UILib.loginSuccess)
            {
                return;
            }

            UILib.MainForm = new formMain();
            Application.Run(UILib.MainForm);
        }
    }
}
