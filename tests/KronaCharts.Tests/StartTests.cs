/*
 * Tests the main window as it opens and its Help, About and Exit menu items.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using krona;
using Xunit;

namespace KronaCharts.Tests
{
    public class StartTests : KronaWindow
    {
        private static void Menu(Form1 window, string menu, string item)
        {
            ((ToolStripMenuItem)window.MainMenuStrip.Items[menu]).DropDownItems[item].PerformClick();
        }

        [Fact]
        public void MainWindowOpens()
        {
            Assert.Same(Window, Application.OpenForms[0]);
            Assert.Equal("KronaCharts-v19.03.11 32bit", Window.Text);
            // Two blank columns is the starting value.
            Assert.Equal("2", Find<TextBox>("txtBox_numberOfBlanks").Text);
        }

        [Fact]
        public void HelpOpensTheHelpWindow()
        {
            // Help is found open after the call returns, so it opens without blocking.
            Menu(Window, "helpToolStripMenuItem", "helpToolStripMenuItem1");

            HelpForm help = Application.OpenForms.OfType<HelpForm>().Single();
            Assert.Contains("OTU.txt", help.Controls.Find("txtHelp", true)[0].Text);
        }

        [Fact]
        public void AboutOpensTheAboutBoxAndOkClosesIt()
        {
            // About is modal, so Answering clicks its OK button.
            var texts = Answering(() => Menu(Window, "helpToolStripMenuItem", "aboutToolStripMenuItem"), about => ((Button)about.Controls.Find("okButton", true)[0]).PerformClick());

            Assert.Equal(new[] { "About KronaCharts" }, texts);
            Assert.Empty(Application.OpenForms.OfType<AboutBox1>());
        }

        [Fact]
        public void ExitClosesTheMainWindow()
        {
            // run as Program runs it, on a thread of its own: Application.Exit also posts a quit
            // to the message loop of the main window's thread, which would end this one's next dialog
            Form1 exited = null;
            // The window gets its own message loop through Application.Run, and Shown fires once
            // the window is first displayed.
            var thread = new Thread(() =>
            {
                exited = new Form1();
                exited.Shown += (sender, e) => Menu(exited, "exitToolStripMenuItem", "exitToolStripMenuItem1");
                Application.Run(exited);
            });
            // A background thread cannot keep the test process alive if the loop never ends.
            thread.IsBackground = true;
            // Windows Forms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            // Waits up to ten seconds for the loop to end.
            Assert.True(thread.Join(10000));
            Assert.True(exited.IsDisposed);
            // The exited window has also left the shared open-forms list.
            Assert.DoesNotContain(exited, Application.OpenForms.Cast<Form>());
        }
    }
}
