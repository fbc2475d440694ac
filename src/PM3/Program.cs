/*
 * Starts the application: enables visual styles, reads the command line, and runs MainFormView as
 * the main window; any exception that escapes is reported in a fatal-error message box.
 */
using System;
using System.Windows.Forms;
using VersionControl;
using PM3.Properties;

namespace PM3
{
    /// <summary>
    /// Class with program entry point.
    /// </summary>
    internal static class Program
    {

        /// <summary>
        /// Program entry point.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {

            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                bool DoCheck = true;

                foreach (string s in args)
                {
                    if (s.StartsWith("/v"))
                    {
                        // An argument starting with "/v" whose third character is 'N', such as
                        // "/vN", clears DoCheck; "/vY" or any other letter leaves it true, and a
                        // later argument never sets it back once it is false.
                        if (s[2] == 'N')
                            DoCheck = false;
                    }
                }
                Application.Run(new MainFormView(DoCheck));
            }
            catch (Exception e)
            {
                string ApplicationName = PM3.Properties.Resources.ApplicationNameHGPS;

                // When PostError returns true the message omits details; otherwise the exception
                // message and stack trace are shown to the user.
                if (VersionChecker.PostError(e))
                {
                    MessageBox.Show(ApplicationName + " has encountered a serious error and needs to close.\n" +
                                    "We are sorry for the inconvenience.", ApplicationName + " - Fatal Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show(ApplicationName + " has encountered a serious error and needs to close. " +
                                    "Please tell us about the error:\n" + e.Message + "\n" + e.StackTrace, ApplicationName +
                                    " - Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }
    }
}
