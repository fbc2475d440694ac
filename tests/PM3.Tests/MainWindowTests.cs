/*
 * Opens the main window in its own message loop and, from a timer polling every 300 ms, copies the
 * connection dialog's combo box items once the dialog is visible, then closes the dialog so the
 * loop ends and the captured lists can be asserted.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PM3.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The start job: the main window opens the connection dialog with its serial, socket and
        /// demo choices filled; closing the dialog ends the program.
        /// </summary>
        [Fact]
        public void StartShowsTheConnectionDialogWithItsChoices()
        {
            string[] connectionTypes = null, demoOptions = null, modes = null;
            bool mainHidden = false;
            var main = new MainFormView(false);
            // A Windows Forms timer ticks on the thread running Application.Run, so the dialog and
            // its controls are read on their own UI thread.
            var timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                var dialog = Application.OpenForms.OfType<ConnectionControlView>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Stopped before reading so the lists are captured only once, from the first
                // visible dialog.
                timer.Stop();
                connectionTypes = Items(dialog, "comboBoxConnectionType");
                demoOptions = Items(dialog, "comboBoxDemoFileOptions");
                modes = Items(dialog, "comboBoxMode");
                mainHidden = !main.Visible;
                dialog.Close();
            };
            timer.Start();
            // Returns only once the main form has closed; closing the dialog is what the test
            // expects to bring that about.
            Application.Run(main);

            Assert.Equal(new[] { "Serial", "TCP/IP" }, connectionTypes);
            Assert.Equal(new[] { "Built-In Demo File", "<Browse...>" }, demoOptions);
            Assert.Contains("Normal", modes);
            Assert.True(mainHidden);
            Assert.True(main.IsDisposed);
        }

        private static string[] Items(Form form, string comboName)
        {
            // Searches the whole control tree of the form; Single throws if no combo or more than
            // one combo has this name.
            var combo = (ComboBox)form.Controls.Find(comboName, true).Single();
            return combo.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }
    }
}
