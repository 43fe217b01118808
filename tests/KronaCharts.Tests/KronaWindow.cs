/*
 * Base of the window tests: each test gets a fresh, shown Form1 over a random temporary project
 * folder Root/Proj/analysisfiles. Browse and Click drive the window through Answering, which
 * catches the modal windows an action opens so that the action can return. Sheets and Cells read
 * the written workbook back with EPPlus. Parallel runs are off because tests share Utilities'
 * static fields and the application's open-forms list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using krona;
using OfficeOpenXml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KronaCharts.Tests
{
    // The main window as Program opens it, on a project folder made for the test.
    public abstract class KronaWindow : IDisposable
    {
        /// <summary>
        /// Seven headers come before the sample IDs S1, S2 and S3.
        /// </summary>
        protected const string OtuHeader = "#OTU ID\tConsensus lineage\tc3\tc4\tc5\tc6\tc7\tS1\tS2\tS3";
        /// <summary>
        /// Groups is the one column between BarcodeName and ProjectName.
        /// </summary>
        protected const string MappingHeader = "#SampleID\tBarcodeSequence\tLinkerPrimerSequence\tBarcodeName\tGroups\tProjectName\tDescription";

        protected readonly Form1 Window = new Form1();
        protected readonly string Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        protected readonly string AnalysisFiles;

        protected KronaWindow()
        {
            // The dictionary is static, so entries from an earlier test would otherwise remain.
            Utilities._mappingTextDictionary.Clear();
            AnalysisFiles = Directory.CreateDirectory(Path.Combine(Root, "Proj", "analysisfiles")).FullName;
            // PerformClick acts only on a visible control, so the window must be shown.
            Window.Show();
        }

        public void Dispose()
        {
            // ToList copies the list, since closing a form removes it from OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            Directory.Delete(Root, true);
        }

        protected T Find<T>(string name) where T : Control
        {
            // Searches all nested controls and takes the first match; an unknown name throws.
            return (T)Window.Controls.Find(name, true)[0];
        }

        protected string Write(string path, params string[] lines)
        {
            string file = Path.Combine(Root, "Proj", path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, lines);
            return file;
        }

        protected string MappingFile(params string[] lines)
        {
            return Write("analysisfiles/Proj-variable-mapping2.txt", new[] { MappingHeader }.Concat(lines).ToArray());
        }

        // what the browse button does once its dialog has answered with otuFile
        protected List<string> Browse(string otuFile)
        {
            Find<TextBox>("txtBox_OTUtxtFileName").Text = otuFile;
            Utilities._selectedDirectory = Path.GetDirectoryName(otuFile);
            return Answering(() =>
            {
                Step("GetBlanksFromDataFile");
                Step("GetProjectName");
                // Its arguments are read only after the two steps above have run.
                Step("GetVariable2MappingTxtFile", Window.diAnalysisPath.FullName, Window.ProjectName);
                // Shows the options group as the button does, so its controls can be clicked.
                Find<GroupBox>("grpOptions").Visible = true;
            });
        }

        private void Step(string name, params object[] arguments)
        {
            typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window, arguments);
        }

        protected List<string> Click(string button, Action<Form> answer = null)
        {
            return Answering(() => Find<Button>(button).PerformClick(), answer);
        }

        // Runs action; each modal window that opens meanwhile is handed to answer (else closed).
        // Returns their texts: a message box's message, another window's title.
        public static List<string> Answering(Action action, Action<Form> answer = null)
        {
            var texts = new List<string>();
            var answered = new HashSet<Form>();
            Exception failure = null;
            // A Forms timer ticks on this thread, so it fires only while a modal window's message
            // loop runs inside action.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // answered.Add is false for a form seen before, so each modal window is answered
                // once even if it is still open at the next tick.
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && answered.Add(f)).ToList())
                {
                    // A form with a private msgbox_text field is taken as a message box.
                    FieldInfo message = modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(message == null ? modal.Text : (string)message.GetValue(modal));
                    try
                    {
                        (answer ?? (form => form.Close()))(modal);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        // Closing it lets action return; the error is rethrown afterwards.
                        modal.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stops the ticks even when action throws.
                timer.Dispose();
            }
            if (failure != null)
            {
                throw new Exception("answering " + texts.Last(), failure);
            }
            return texts;
        }

        protected static List<string> Sheets(string workbook)
        {
            using (var package = new ExcelPackage(new FileInfo(workbook)))
            {
                return package.Workbook.Worksheets.Select(sheet => sheet.Name).ToList();
            }
        }

        // the values of cells of one worksheet, such as "B1", "A7"
        protected static object[] Cells(string workbook, string sheet, params string[] addresses)
        {
            using (var package = new ExcelPackage(new FileInfo(workbook)))
            {
                // Empty cells read as null and numbers as double, hence 15d in the tests.
                return addresses.Select(address => package.Workbook.Worksheets[sheet].Cells[address].Value).ToArray();
            }
        }
    }
}
