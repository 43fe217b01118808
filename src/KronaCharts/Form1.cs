/*
 * Builds an Excel workbook of Krona chart worksheets from a tab-separated OTU table, driven from a
 * Windows form. Browsing for the file works out the project name and analysis folder from the
 * directory layout, fills in the blank-column count from the file, makes sure a variable mapping
 * file exists and loads it, then shows the options. Run checks the inputs and opens the Krona.xlsm
 * template in a hidden Excel instance. It creates per-sample or per-group worksheets, writes each
 * OTU line into its kingdom's sheet and into the sample or group sheets, and saves the result as
 * <project>-Krona.xlsm. Most run state lives in static Utilities fields, and Run clears some of
 * them at the start.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Linq;

namespace krona
{
    public partial class Form1 : Form
    {

        #region members

        /// <summary>
        /// Worksheets of the open template workbook, set in BtnRunClick and handed to the OTUs
        /// helpers that add and fill sheets.
        /// </summary>
        private Excel.Sheets _myWorkSheets;
		/// <summary>
		/// Grandparent of the OTU file's folder, set by GetProjectName.
		/// </summary>
		public DirectoryInfo ProjectPath;
		/// <summary>
		/// Folder holding the OTU file; used to find or create the project's variable mapping file.
		/// </summary>
		public DirectoryInfo diAnalysisPath;
		/// <summary>
		/// Name of the OTU file's parent folder. It is used for the output file name and the
		/// mapping file name.
		/// </summary>
		public string ProjectName;
		/// <summary>
		/// Path of the project's variable-mapping2 file, passed to MapForm for editing.
		/// </summary>
		public string variable_mappingPath;

        #endregion members

        #region constructor

		public Form1()
		{
            InitializeComponent();
		}

        #endregion constructor

        #region private methods

		/// <summary>
		/// Lets the user pick the OTU file and prepares everything that depends on it. The calls
		/// run in order: GetProjectName sets diAnalysisPath and ProjectName, which the mapping
		/// lookup on the next line needs.
		/// </summary>
		private void BtnBrowseForOtuFileClick(object sender, EventArgs e)
		{
			var browseForOtuFileDialog = new OpenFileDialog {
				Title = "Browse for OTU.txt file",
				Filter = "OTU.tx (*OTU.txt)|*OTU.txt|* (*.*)|*.*",
				FilterIndex = 1,
				RestoreDirectory = true
			};
			if (browseForOtuFileDialog.ShowDialog() == DialogResult.OK) {
				txtBox_OTUtxtFileName.Text = browseForOtuFileDialog.FileName;
				// Remembered as the output folder; BtnRunClick saves the finished workbook here.
				Utilities._selectedDirectory = Path.GetDirectoryName(browseForOtuFileDialog.FileName);
				// Overwrites the default blank count set in Form1Load with a count taken from the
				// chosen file.
				GetBlanksFromDataFile();
                GetProjectName();
                GetVariable2MappingTxtFile(diAnalysisPath.FullName, ProjectName);
                // The options group, including the mapping editor button, becomes usable only now,
                // so btnMapEdit_Click can rely on diAnalysisPath being set.
                grpOptions.Visible = true;
			}
		}

		/// <summary>
		/// Runs the whole conversion. Every exit after Excel is started closes the workbook unsaved
		/// and quits Excel, so no hidden Excel instance is left behind.
		/// </summary>
		private void BtnRunClick(object sender, EventArgs e)
		{
            string msg = null;
            // These static dictionaries collect per-kingdom and per-sample counts; clearing them
            // keeps a second run from adding to the first run's totals.
            Utilities.kingdomsFoundInOtuTxtFile.Clear();
            Utilities.sampleIdOrGroupNameToWorksheet.Clear();
            Utilities.groupNameToTotalFrequenciesForAnOtu.Clear();

            if (string.IsNullOrEmpty(txtBox_numberOfBlanks.Text)) {
                msg = "Must type the # of blanks between taxonomy column and first frequency column  " + Environment.NewLine;
                textBox_Kingdoms.Text = msg;
                MessageBox.Show(msg);
                return;
            }
            Utilities.NUMBER_OF_BLANK_COLUMNS_BETWEEN__2ND_AND_8th_Columns = 0;
            if (!Int32.TryParse (txtBox_numberOfBlanks.Text, out Utilities.NUMBER_OF_BLANK_COLUMNS_BETWEEN__2ND_AND_8th_Columns)) {
                msg = "The # of blanks between taxonomy column and first frequency column must be an integer" + Environment.NewLine;
                textBox_Kingdoms.Text = msg;
                MessageBox.Show(msg);
                return;
            }

            // Only 0 to 5 blank columns are accepted.
            if (Utilities.NUMBER_OF_BLANK_COLUMNS_BETWEEN__2ND_AND_8th_Columns > 5 || Utilities.NUMBER_OF_BLANK_COLUMNS_BETWEEN__2ND_AND_8th_Columns < 0) {
                msg = "The # of blanks between taxonomy column and first frequency column must be an integer: 0, 1, 2, 3, 4 or 5" + Environment.NewLine;
                textBox_Kingdoms.Text = msg;
                MessageBox.Show(msg);
                return;
            }
            // Lines are later split with RemoveEmptyEntries, so blank columns vanish from the
            // split array and the frequencies start that many places earlier. With the default 2
            // blanks, the first frequency sits 2 positions before the header constant says.
            Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID_AFTER_REMOVING_BLANK_COLUMNS = Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID - Utilities.NUMBER_OF_BLANK_COLUMNS_BETWEEN__2ND_AND_8th_Columns;

            // The template is always read from the executable's folder, not from the OTU file's
            // folder.
            string KronaDirectory = Path.GetDirectoryName(Application.ExecutablePath);
			string kronaGeneratedExcelFilename = Path.Combine(KronaDirectory, "Krona.xlsm");
            textBox_Kingdoms.AppendText("Krona.xlsm will be read from " + KronaDirectory);


            // Must run before the Open call below; it writes Krona.xlsm from the embedded resource
            // only when the file is not already there.
            CopyEmbeddedExcelFile();

			// Excel stays hidden and alerts are off, so deleting the template sheet and saving
			// later do not stop for confirmation prompts.
			var excelApplication = new Excel.Application {
				Visible = false,
				DisplayAlerts = false
			};
			Excel._Workbook kronaWorkBook;
			try {
				kronaWorkBook = excelApplication.Workbooks.Open(
					kronaGeneratedExcelFilename, 0,
					false, 5, "", "", false,
					Excel.XlPlatform.xlWindows,
					"", true, false, 0,
					true, false, false);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				excelApplication.Quit();
				return;
			}

			// Shared with the OTUs helpers, which add sample, group and kingdom sheets to this
			// collection.
			_myWorkSheets = kronaWorkBook.Worksheets;

            Excel.Worksheet myWorkSheet = _myWorkSheets[1];
			myWorkSheet.Name = "Krona";

            var actualKronaWorkSheet = myWorkSheet.Name;
			if (actualKronaWorkSheet != "Krona") {
				msg = string.Format("The workbook {0} must have exactly one worksheet{1}named {2}", kronaGeneratedExcelFilename, Environment.NewLine, "Krona");
				MessageBox.Show(msg);
				kronaWorkBook.Close(false, Missing.Value, Missing.Value);
				excelApplication.Quit();
				return;
			}

			if (txtBox_OTUtxtFileName.Text == string.Empty) {
				msg = "Must browse for an OTU.txt file " + Environment.NewLine;
				textBox_Kingdoms.Text = msg;
				MessageBox.Show(msg);
				kronaWorkBook.Close(false, Missing.Value, Missing.Value);
				excelApplication.Quit();
				return;
			}

			string otuFileName = txtBox_OTUtxtFileName.Text;
			if (!File.Exists(otuFileName)) {
				msg = string.Format("File {0}{1}does NOT exist.", otuFileName, Environment.NewLine);
				textBox_Kingdoms.Text = msg;
				MessageBox.Show(msg);
				kronaWorkBook.Close(false, Missing.Value, Missing.Value);
				excelApplication.Quit();
				return;
			}

            // The project name goes into cell B1 of the template sheet before any other sheet is
            // created.
            myWorkSheet.Cells[1, 2] = ProjectName;
            // By default the limit is the number of basic ranks. A combo choice at index i sets it
            // to i+1, so "remove after p__phylum" (index 1) gives 2.
            Utilities._selectedIndexToLimitOfTaxonNamesDesiredIfAny = Utilities.NumberOfBasicRanks;
            if (cb_ByGroups.Checked) {
                int selectedIndex = comboBox_OtuTxttoLefseRemoveAfter.SelectedIndex;
                if (selectedIndex < 0) {
                    msg = "===> All taxa (on each of  the OTU.txt lines) will be included in corresponding krona worksheets " + Environment.NewLine;
                    textBox_Kingdoms.Text = msg;
                    // Any answer other than Yes, including Cancel, abandons the run.
                    DialogResult dialogResult = MessageBox.Show(msg + " Is this OK?", "Confirmation", MessageBoxButtons.YesNoCancel);
                    if (dialogResult != DialogResult.Yes) {
                        kronaWorkBook.Close(false, Missing.Value, Missing.Value);
                        excelApplication.Quit();
                        return;
                    }
                } else {
                    Utilities._selectedIndexToLimitOfTaxonNamesDesiredIfAny = selectedIndex + 1;
                }
            }

			StreamReader sr;
			try {
				sr = new StreamReader(otuFileName);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				kronaWorkBook.Close(false, Missing.Value, Missing.Value);
				excelApplication.Quit();
				return;
			}

			// The header line is read here, so the loop below sees data lines only; the sample IDs
			// are parsed from this header.
			var line = sr.ReadLine();  //skip first line which contains column title

			Utilities._listOfSampleIDsFromOtuFile = OTUs.GetListOfSampleIDsFromOtuFile(line);

			// Expected width of every data line, counted with its blank columns. For example, with
			// 3 sample IDs it is the fixed leading column count plus 3.
			int nColumnsInFirstLineOfOtuFile = Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID + Utilities._listOfSampleIDsFromOtuFile.Count;

			bool isOk;
			// The mode chosen here must match the branch at the end of the loop, which writes into
			// the sheets created here.
			if (cb_ByGroups.Checked) {
				isOk = OTUs.CreateWorkSheetsAndCountersOfOtusForGroupsOfSampleIds(_myWorkSheets, Utilities._listOfSampleIDsFromOtuFile);
			} else {
                isOk = OTUs.CreateWorkSheetsAndCountersOfOtusForSampleIds(_myWorkSheets, Utilities._listOfSampleIDsFromOtuFile);
			}

			if (!isOk) {
				msg = "Error creating worksheets for sampleIds or for groups... quitting " + Environment.NewLine;
				textBox_Kingdoms.Text = msg;
				MessageBox.Show(msg);
				sr.Close();
				kronaWorkBook.Close(false, Missing.Value, Missing.Value);
				excelApplication.Quit();
				return;
			}

			textBox_Kingdoms.AppendText(string.Format("{0}Processing:{1}{0}{0}", Environment.NewLine, otuFileName));
            // Turned back on after the loop; Multiline is switched off while the progress line is
            // rewritten for each OTU.
            Utilities.resetTextBoxMultiLineProperty(textBox_Kingdoms, false);

			int numberOfSkippedOtus = 0;
            string percentOfAnalyzedTextFileSoFar;
			
			while ((line = sr.ReadLine())!=null) {
                // Position counts bytes pulled into the reader's buffer, so the percentage moves
                // in buffer-sized steps rather than line by line.
                percentOfAnalyzedTextFileSoFar = string.Format("{0:f2}%", 100d*sr.BaseStream.Position / sr.BaseStream.Length);
                Utilities.ConsoleWrite(textBox_Kingdoms, string.Format("{0}-->Processing: {1}<--{0}", percentOfAnalyzedTextFileSoFar, otuFileName));

                // Empty fields are dropped, so blank columns and empty cells do not appear in
                // splitColumns.
                var splitColumns = line.Split(Utilities._separatorTab, StringSplitOptions.RemoveEmptyEntries);
                // A line without a second field, or whose taxonomy has no "_" and ";", is skipped
                // and counted in the summary at the end.
                if (splitColumns.Length < 2 || string.IsNullOrEmpty(splitColumns[1])) {
					numberOfSkippedOtus++;
					continue;
				}
                if (!(splitColumns[1].Contains("_") && splitColumns[1].Contains(";"))) {
                    numberOfSkippedOtus++;
                    continue;
                }
                // The OTU id and the taxonomy are joined with a space before splitting into ranks;
                // element 1 of the result is read as the kingdom.
                string[] allRanks = Utilities.GetAllRanks(splitColumns[0] + " " + Utilities.AppendSemiColonToTaxonomyIfNeeded(splitColumns[1]));
                string kingdomName = Utilities.GetPartAfterDoubleUnderscoresFromWellDefinedRank(allRanks[1]);
                if (!Utilities.KingdomNameIsValid(kingdomName)) {
                    MessageBox.Show(kingdomName + " is NOT a valid kingdom Name");
                    numberOfSkippedOtus++;
                    continue;
                }
                
				// The blank count is added back to undo the removal done by the split, so the
				// width can be compared with the header width. Three samples with 2 blanks give
				// (fixed columns - 2) + 3 fields, plus 2.
				int lineLength = splitColumns.Length + Utilities.NUMBER_OF_BLANK_COLUMNS_BETWEEN__2ND_AND_8th_Columns;
				if (lineLength != nColumnsInFirstLineOfOtuFile) {
					msg = string.Format("Warning: Line {0}{1}in the file {2}{1}has length {3}{1}MUST HAVE (FIRST LINE HAS) LENGTH {4}", line, Environment.NewLine, otuFileName, lineLength, nColumnsInFirstLineOfOtuFile);
					MessageBox.Show(msg);
					numberOfSkippedOtus++;
					continue;
				}

				// The kingdom count lookup below throws if the kingdom is not a key, so it must
				// follow this call.
				myWorkSheet = OTUs.GetWorkSheetOfKingdom(_myWorkSheets, kingdomName);
				int numberOfOtusInKingdom = Utilities.kingdomsFoundInOtuTxtFile[kingdomName];
				// Each kingdom sheet gets its own row counter: the row is the fixed number of
				// heading lines plus the number of OTUs already counted for that kingdom.
				int nLineOfKingDom = Utilities.NUMBER_OF_LINES_BEFORE_FIRST_LINE_WITH_INFO_FROM_OTU_TXT_FILE + numberOfOtusInKingdom;
                string otuId = splitColumns[0];
				myWorkSheet.Cells[nLineOfKingDom, 1] = otuId;
                // Column 1 gets the OTU id and column 2 the sum of the sample frequencies that
                // follow the shifted column offset.
                double aggregateFrequency = OTUs.AddFrequenciesOfSampleIds(splitColumns, Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID_AFTER_REMOVING_BLANK_COLUMNS);
				myWorkSheet.Cells[nLineOfKingDom, 2] = aggregateFrequency;

				OTUs.WriteLineageOnCellsOfKronaChartOnLine(allRanks, myWorkSheet, nLineOfKingDom);

				if (!cb_ByGroups.Checked) {
					OTUs.WriteLineageInWorksheetsOfSampleIdsIfFrequencyIsNonZero(splitColumns, _myWorkSheets, Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID_AFTER_REMOVING_BLANK_COLUMNS);
				} else {
					OTUs.WriteLineageInWorksheetsOfGroupsOfSampleIdsIfFrequencyIsNonZero(splitColumns, _myWorkSheets, Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID_AFTER_REMOVING_BLANK_COLUMNS);
				}
			}
            // One final progress update after the loop, so the last figure reflects the end of the
            // file.
            percentOfAnalyzedTextFileSoFar = string.Format("{0:f2}%", 100d * sr.BaseStream.Position / sr.BaseStream.Length);
            Utilities.ConsoleWrite(textBox_Kingdoms, string.Format("{0}-->Processing: {1}<--{0}", percentOfAnalyzedTextFileSoFar, otuFileName));
			sr.Close ();
            Utilities.resetTextBoxMultiLineProperty(textBox_Kingdoms, true);

			((Excel.Worksheet)_myWorkSheets["Krona"]).Delete();
			
			// For a project folder named P1 the output is P1-Krona.xlsm in the OTU file's folder.
			string outPathFileName = Path.Combine(Utilities._selectedDirectory, ProjectName + "-Krona.xlsm");

			try {
				kronaWorkBook.SaveAs(outPathFileName,
									 Missing.Value, Missing.Value, Missing.Value, Missing.Value,
									 Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange,
									 Missing.Value, Missing.Value, Missing.Value,
									 Missing.Value, Missing.Value);
			} catch (Exception) {
				// A failed save is only reported; the workbook is still closed without saving and
				// Excel is quit below.
				MessageBox.Show("Krona Charts could not be saved to " + outPathFileName);
                textBox_Kingdoms.AppendText("No Output: Krona Charts could not be saved to " + outPathFileName + Environment.NewLine);
			}
			kronaWorkBook.Close(false, Missing.Value, Missing.Value);
			excelApplication.Quit ();

            textBox_Kingdoms.AppendText(Environment.NewLine + "FINISHED Processing: " + otuFileName + Environment.NewLine);
            textBox_Kingdoms.AppendText(Environment.NewLine + "===>" + Environment.NewLine + "Output: " + outPathFileName + Environment.NewLine + "===>" + Environment.NewLine);

            textBox_Kingdoms.AppendText("KINGDOMs:" + Environment.NewLine);
            // The summary reads the counts the OTUs helpers left in the shared dictionaries during
            // the loop.
            foreach (var kingDom in Utilities.kingdomsFoundInOtuTxtFile.Keys) {
                int numberOfOtusInKingdom = Utilities.kingdomsFoundInOtuTxtFile[kingDom];
                textBox_Kingdoms.AppendText("\tIn worksheet " + kingDom + " " + numberOfOtusInKingdom + " OTUs were inserted" + Environment.NewLine);
            }
            if (numberOfSkippedOtus > 0) {
                textBox_Kingdoms.AppendText("\t" + numberOfSkippedOtus + " OTUs were skipped");
            }


            textBox_Kingdoms.AppendText(string.Format("{0}{0}SAMPLE IDs: {1}{0}{0}",Environment.NewLine, Utilities._listOfSampleIDsFromOtuFile.Count));
            foreach (var sample in Utilities.sampleIdOrGroupNameToWorksheet.Keys) {
                int inserted = Utilities.sampleIdOrGroupNameToWorksheet[sample];
                textBox_Kingdoms.AppendText("\tIn worksheet " + sample + " " + inserted + " OTUs were inserted" + Environment.NewLine);
            }
            textBox_Kingdoms.AppendText(string.Format("{0}==> DONE!{0}", Environment.NewLine));


		}

		private void Form1Load(object sender, EventArgs e)
		{
			// Default shown before any file is chosen; browsing replaces it with the count found
			// in the file.
			txtBox_numberOfBlanks.Text = "2";
		}

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e) {
            Application.Exit();
        }
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e) {
            HelpForm helpForm = new HelpForm();
            helpForm.Show();
        }
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            AboutBox1 aboutBox = new AboutBox1();
            aboutBox.ShowDialog();
        }

        #endregion private methods

        private void cb_ByGroups_CheckedChanged(object sender, EventArgs e)
        {
            // The label and combo start hidden in the designer, and they are visible only while By
            // Groups is checked.
            label2.Visible = cb_ByGroups.Checked;
            comboBox_OtuTxttoLefseRemoveAfter.Visible = cb_ByGroups.Checked;
        }
        /// <summary>
        /// Ensures Krona.xlsm exists beside the executable. It returns the FileInfo of a freshly
        /// written copy, or null when a file of that name was already there and was left untouched.
        /// </summary>
        private FileInfo CopyEmbeddedExcelFile()
        {
            FileInfo exeFile = new FileInfo(Application.ExecutablePath);
            FileInfo excelFile = null;
            bool containsExcelFile = false;

            //Check exe directory to see if .xlsm file already exists
            foreach (FileInfo file in exeFile.Directory.GetFiles("Krona.xlsm"))
            {
                containsExcelFile = true;
            }

            //if .xlsm file does not exist, copy it to exe directory
            if (!containsExcelFile)
            {
                Assembly myAssembly;
                myAssembly = Assembly.GetExecutingAssembly();
                // The resource name is the default namespace followed by the file name.
                // FileMode.Create below overwrites any partial file, and the copy goes one byte at
                // a time until ReadByte returns -1.
                using (Stream myStream = myAssembly.GetManifestResourceStream("krona.Krona.xlsm"))
                {
                    using (System.IO.FileStream fs = new
                    System.IO.FileStream(Path.Combine(exeFile.Directory.FullName, "Krona.xlsm"), System.IO.FileMode.Create))
                    {
                        int b = myStream.ReadByte();

                        while (b != -1)
                        {
                            fs.WriteByte((byte)b);
                            b = myStream.ReadByte();
                        }
                    }
                }
                excelFile = new FileInfo(Path.Combine(exeFile.Directory.FullName, "Krona.xlsm"));
            }
            return excelFile;
        }

        /// <summary>
        /// Copies the embedded Krona.xls resource to a new temp file and opens it in a new Excel
        /// instance. The caller gets the open workbook and must close it and quit that instance.
        /// </summary>
        private Excel.Workbook GetEmbeddedExcelFile()
        {
            string tmpPath = Path.GetTempFileName();
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            //krona is folder with embedded resource, and Krona.xls is that resource
            Stream myStream = myAssembly.GetManifestResourceStream("krona.Krona.xls");
            BinaryReader myFileReader = new BinaryReader(myStream);

            byte[] bytes = myFileReader.ReadBytes((int)myStream.Length);
            File.WriteAllBytes(tmpPath, bytes);

            var excelApplication = new Excel.Application();
            Excel.Workbook kronaWorkBook = excelApplication.Workbooks.Open(tmpPath, 0,
                                                                        false, Type.Missing, Type.Missing, Type.Missing,
                                                                        false, Excel.XlPlatform.xlWindows, Type.Missing, true,
                                                                        false, Type.Missing, false, false, false);

            return kronaWorkBook;
        }

        /// <summary>
        /// Reads the project layout from the OTU file path. For .../P1/analysis/P1-OTU.txt,
        /// ProjectName is "P1", diAnalysisPath is the analysis folder and ProjectPath is the folder
        /// above P1.
        /// </summary>
        private void GetProjectName ()
        {
            FileInfo file = new FileInfo(txtBox_OTUtxtFileName.Text);
            ProjectName = file.Directory.Parent.Name;
            ProjectPath = file.Directory.Parent.Parent;
            diAnalysisPath = file.Directory;
        }

        /// <summary>
        /// Finds or creates &lt;project&gt;-variable-mapping2.txt in the analysis folder, then
        /// loads it through OTUs.BuildVariableMappingTextDictionary. For project P1 the file is
        /// P1-variable-mapping2.txt.
        /// </summary>
        private void GetVariable2MappingTxtFile(string dirName, string projectName)
        {
            string variable2MappingTextFile = projectName + "-variable-mapping2.txt";
            string pathName = Path.Combine(dirName, variable2MappingTextFile);
            // Set before the existence check, so MapForm gets this path even when the file still
            // has to be created.
            variable_mappingPath = pathName;
            bool isOk = true;
            if (!File.Exists(pathName)) {
                variable2MappingTextFile = projectName + "-variable-mapping2.txt";
                pathName = Path.Combine(dirName, variable2MappingTextFile);
                if (!File.Exists(pathName)) {
                    isOk = CreateVariableMapping2txtFile(dirName, projectName);
                }
            }
            
            // When no file could be created, the method stops before loading, and the previous
            // dictionary contents are left as they were.
            if (!isOk) {
                string msg = "No variable-mapping2.txt file exists for project " + projectName + Environment.NewLine;
                textBox_Kingdoms.Text = msg;
                MessageBox.Show(msg);
                return;
            }
            if (!OTUs.BuildVariableMappingTextDictionary(pathName)) {
                MessageBox.Show("Error while loading " + pathName + " into memory");
            }
        }

        /// <summary>
        /// Builds the project's mapping file from the first *mapping2.txt in the sibling folder
        /// fasta-qual-mapping-files. A new fifth column is inserted: "Groups" on lines starting
        /// with "#", a single space on other lines.
        /// </summary>
        private bool CreateVariableMapping2txtFile(string dirName, string ProjectName)
        {
            bool isOk = false;
            StreamReader sr = null;
            StreamWriter sw = null;
            string newVariable2MapFileName = null;
            try {
                var analysisDir = new DirectoryInfo(dirName);
				// Indexing [0] throws when the folder or file is missing; the catch turns that
				// into a false result.
				var fastaQualDir = analysisDir.Parent.GetDirectories("fasta-qual-mapping-files")[0];
				var fiMapping2 = fastaQualDir.GetFiles("*mapping2.txt")[0];

                newVariable2MapFileName = Path.Combine(analysisDir.FullName, ProjectName + "-variable-mapping2.txt");

                sr = new StreamReader(fiMapping2.FullName);
                sw = new StreamWriter(newVariable2MapFileName);
                string line = null;
                string[] lineColumns;

                while (!sr.EndOfStream) {
                    line = sr.ReadLine();
                    if (line.StartsWith("#")) {
                        lineColumns = line.Split('\t');
                        // For example "#SampleID\tA\tB\tC\tD\tE" becomes
                        // "#SampleID\tA\tB\tC\tGroups\tD\tE". A line needs at least six tab fields
                        // or indexing throws, and fields after the sixth are dropped.
                        sw.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}\tGroups\t{4}\t{5}", lineColumns[0], lineColumns[1], lineColumns[2], lineColumns[3], lineColumns[4], lineColumns[5]));
                        continue;
                    }
                    lineColumns = line.Split('\t');
                    sw.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}\t \t{4}\t{5}", lineColumns[0], lineColumns[1], lineColumns[2], lineColumns[3], lineColumns[4], lineColumns[5]));
                }
                sw.Close();
                sr.Close();
                // Only a file written to the end becomes the mapping path.
                variable_mappingPath = newVariable2MapFileName;
                isOk = true;
            } catch (Exception) {
                if (sr != null) sr.Close();
                if (sw != null) {
                    //a partly written file must not be read later as the project's mapping file
                    sw.Close();
                    File.Delete(newVariable2MapFileName);
                }
            }
            return isOk;
        }


        private void exitToolStripMenuItem1_Click_1(object sender, EventArgs e) {
            Application.Exit();
        }

        private void helpToolStripMenuItem1_Click_1(object sender, EventArgs e) {
            HelpForm helpForm = new HelpForm();
            helpForm.Show();
        }

        private void aboutToolStripMenuItem_Click_1(object sender, EventArgs e) {
            AboutBox1 aboutBox = new AboutBox1();
            aboutBox.ShowDialog();
        }
        /// <summary>
        /// Takes the first data row of the OTU file (the header line becomes column names) and
        /// counts its cells that compare equal to "". That count becomes the blank-column setting
        /// Run uses.
        /// </summary>
        private void GetBlanksFromDataFile()
        {
            DataTable otuTable = ParseTabFileToDataTable(txtBox_OTUtxtFileName.Text, "OTU", new List<string>(), true);
            int numberOfBlankColumns = 0;

            DataRow firstRow = otuTable.Rows[0];
            foreach (DataColumn col in otuTable.Columns)
            {
                if (firstRow[col] == "") numberOfBlankColumns++;
            }

            txtBox_numberOfBlanks.Text = numberOfBlankColumns.ToString();

        }
        /// <summary>
        /// Loads a tab-separated file into a DataTable. Column names come from the first line when
        /// useHeader is true, otherwise from fields.
        /// </summary>
        private DataTable ParseTabFileToDataTable(string TabFile, string tablename, List<string> fields, bool useHeader)
        {
            DataTable dt = new DataTable(tablename);
            bool headerRead = false;

            using (StreamReader Reader = new StreamReader(TabFile))
            {
                while (!Reader.EndOfStream)
                {
                    string line = string.Empty;

                    if (headerRead == false)
                    {
                        if (useHeader)
                        {
                            line = Reader.ReadLine();
                            // Trailing tabs are trimmed so empty columns at the end of the header
                            // do not create columns; empty fields in the middle stay.
                            string[] headers = line.TrimEnd('\t').Split('\t');
                            foreach (string header in headers)
                            {
                                dt.Columns.Add(header);
                            }
                        }
                        else
                        {
                            foreach (string field in fields)
                            {
                                dt.Columns.Add(field);
                            }
                        }
                        headerRead = true;
                        continue;
                    }

                    // Data lines are trimmed the same way, and lines that end up empty are
                    // skipped.
                    line = Reader.ReadLine().TrimEnd('\t');
                    if (string.IsNullOrEmpty(line))
                        continue;

                    var items = line.Split('\t').ToList();

                    var index = 0;
                    // A row wider than the header gets unnamed columns added. A header of 3 names
                    // and a row of 5 items adds 2 columns; shorter rows leave their remaining
                    // cells null.
                    while (dt.Columns.Count < items.Count)
                    {
                        dt.Columns.Add();
                    }
                    DataRow dr = dt.NewRow();
                    foreach (string item in items)
                    {
                        dr[index] = item;
                        index += 1;
                    }

                    dt.Rows.Add(dr);
                }
            }

            return dt;
        }

        /// <summary>
        /// Builds an output path inside dataPath from the combo text. "remove after p__phylum"
        /// splits on "__" to "phylum" and gives &lt;dataPath&gt;\&lt;project&gt;-phylum-Krona.xlsm;
        /// without a visible, filled combo the name is &lt;project&gt;-Krona.xlsm.
        /// </summary>
        private string GetOutputPath(string dataPath, string projectName)
        {
            string head = null;
            if (comboBox_OtuTxttoLefseRemoveAfter.Visible)
            {
                if (!string.IsNullOrEmpty(comboBox_OtuTxttoLefseRemoveAfter.Text))
                {
                    string[] parts = comboBox_OtuTxttoLefseRemoveAfter.Text.Split(new[] { "__" }, StringSplitOptions.None);
                    string kingdom = parts[1];
                    head = string.Format("{0}\\{1}-{2}-{3}", dataPath, projectName, kingdom, "Krona.xlsm");
                }
                else
                {
                    head = string.Format("{0}\\{1}-{2}", dataPath, projectName, "Krona.xlsm");
                }
            }
            else
            {
                head = string.Format("{0}\\{1}-{2}", dataPath, projectName, "Krona.xlsm");
            }
            return head;
        }
        /// <summary>
        /// Opens the mapping editor modally on the current mapping file, then reloads the mapping
        /// so that edits take effect for the next run.
        /// </summary>
        private void btnMapEdit_Click(object sender, EventArgs e)
        {
            MapForm mapForm = new MapForm();
            mapForm.varMapFile = variable_mappingPath;

            mapForm.ShowDialog();
            GetVariable2MappingTxtFile(diAnalysisPath.FullName, ProjectName);
        }
    }
}
