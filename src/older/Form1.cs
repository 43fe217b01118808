/*
 * Turns a tab-separated OTU.txt table into an Excel macro workbook of Krona chart worksheets,
 * driven from one form. Browsing must come first: it fills the file path, counts the blank columns
 * in the first data row, derives ProjectName and diAnalysisPath from the file's folders, and loads
 * or builds the project's variable-mapping2 file. Run checks the blank count, opens Krona.xlsm
 * next to the executable (extracting it from the assembly's resources if absent), and has OTUs
 * create per-sample or per-group worksheets. It then streams each OTU line into its kingdom's
 * worksheet and into the sample or group worksheets. State is shared with OTUs through static
 * Utilities fields that Run clears and sets first.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;

namespace krona
{
	/// <summary>
	/// Description of Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
	/// <summary>
	/// Sheets collection of the open workbook for the current run; OTUs helpers add to it and look
	/// up worksheets in it.
	/// </summary>
	Excel.Sheets _myWorkSheets = null;
	 public DirectoryInfo ProjectPath;
    public DirectoryInfo diAnalysisPath;
    public string ProjectName;
	 /// <summary>
	 /// Path of the project's variable-mapping2 file; set when the mapping is located or created
	 /// and handed to MapForm for editing.
	 /// </summary>
	 public string variable_mappingPath;

		public Form1()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		
    	void BtnBrowseForOtuFileClick(object sender, EventArgs e)
		{
				  // Create an "Open" dialog for selecting the OTU.txt file.
        OpenFileDialog ofdTxtFile = new OpenFileDialog
        {
            Title = "Browse for OTU.txt file",
            Filter = "OTU.tx (*OTU.txt)|*OTU.txt|* (*.*)|*.*",
            FilterIndex = 1,
            RestoreDirectory = true
        };
      
            // Show the dialog.
        if (ofdTxtFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // The path goes into the text box first because GetBlanksFromDataFile and
            // GetProjectName both read it from there.
            txtBox_OTUtxtFileName.Text = ofdTxtFile.FileName;
            // The output workbook is later saved into this folder.
            Utilities._selectedDirectory = Path.GetDirectoryName(ofdTxtFile.FileName);
            GetBlanksFromDataFile();
				GetProjectName();
				// Needs diAnalysisPath and ProjectName, which GetProjectName has just set.
				GetVariable2MappingTxtFile(diAnalysisPath.FullName, ProjectName);
				grpOptions.Visible = true;
        }
        
		}
        
		/// <summary>
		/// Each early return after Excel starts closes the workbook unsaved and quits Excel, so no
		/// hidden Excel instance stays open.
		/// </summary>
		void BtnRunClick(object sender, EventArgs e)
		{
			string msg=null;
			
			// Both counters are filled while worksheets are created and written, and are printed
			// in the final report; clearing them keeps a second run from adding to the first run's
			// counts.
			Utilities.kingdomsFoundInOtuTxtFile.Clear();
			Utilities.sampleIdOrGroupNameToWorksheet.Clear();

		    if (string.IsNullOrEmpty(txtBox_numberOfBlanks.Text))
        {
            msg = "Must type the # of blanks between taxonomy column and first frequency column  " + Environment.NewLine;
            textBox_Kingdoms.Text = msg;
            MessageBox.Show(msg);
            return;
        }
			
			
		// TryParse writes straight into the shared static field and leaves 0 there when parsing
		// fails.
		Utilities.NUMBER_OF_BLANK_COLUMNS_BETWEEN__2ND_AND_8th_Columns = 0;
            if (! Int32.TryParse(txtBox_numberOfBlanks.Text, out  Utilities.NUMBER_OF_BLANK_COLUMNS_BETWEEN__2ND_AND_8th_Columns))
            {

                msg = "The # of blanks between taxonomy column and first frequency column must be an integer" + Environment.NewLine;
                textBox_Kingdoms.Text = msg;
                MessageBox.Show(msg);

                return;
            }

            // Only 0 through 5 blank columns are accepted.
            if (Utilities.NUMBER_OF_BLANK_COLUMNS_BETWEEN__2ND_AND_8th_Columns > 5 || Utilities.NUMBER_OF_BLANK_COLUMNS_BETWEEN__2ND_AND_8th_Columns < 0)
            {

                msg = "The # of blanks between taxonomy column and first frequency column must be an integer: 0, 1, 2, 3, 4 or 5" + Environment.NewLine;
                textBox_Kingdoms.Text = msg;
                MessageBox.Show(msg);

                return;

            }
				
        // Lines are later split with RemoveEmptyEntries, so blank tab fields vanish and every
        // frequency moves left by the blank count; with 2 blanks the first frequency index in
        // words is 2 less than in the raw file.
        Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID_AFTER_REMOVING_BLANK_COLUMNS = Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID - Utilities.NUMBER_OF_BLANK_COLUMNS_BETWEEN__2ND_AND_8th_Columns;
		var localPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            var localExcelKronaMacrofilePath = System.IO.Path.Combine(localPath, "Krona.xlsm");
            textBox_Kingdoms.AppendText("Krona.xlsm will be read from " + localPath);


            // Makes sure Krona.xlsm exists in the executable's folder before it is opened; the
            // returned FileInfo is not needed here.
            CopyEmbeddedExcelFile();

            // Excel runs hidden with alerts off so the sheet deletion and SaveAs below do not stop
            // for prompts.
            Excel.Application oAppKronaMacrofile = new Excel.Application();
            oAppKronaMacrofile.Visible = false;
            oAppKronaMacrofile.DisplayAlerts = false;
            Excel.Workbook workBookKronaWithMacro;

            try
            {
                workBookKronaWithMacro = oAppKronaMacrofile.Workbooks.Open(localExcelKronaMacrofilePath,
                0, false, 5,
                "", "", false, Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                oAppKronaMacrofile.Quit();
                return;
            }

            _myWorkSheets = workBookKronaWithMacro.Worksheets;

            // Excel interop collections are 1-based, so index 1 is the first worksheet.
            Excel.Worksheet workSheetX = _myWorkSheets[1];

            workSheetX.Name = "Krona"; 
				
				
			var worksheetName = workSheetX.Name;
			
            // Compares the name just assigned above with Utilities.KRONA; on a mismatch the run
            // stops with Excel closed.
            if (worksheetName != Utilities.KRONA)
            {
                msg = string.Format("The workbook {0} must have exactly one worksheet{1}named {2}"
                                    , localExcelKronaMacrofilePath, Environment.NewLine, Utilities.KRONA);
                MessageBox.Show(msg);
                workBookKronaWithMacro.Close(false, Type.Missing, Type.Missing);
                oAppKronaMacrofile.Quit();
                return;
            }

            if (txtBox_OTUtxtFileName.Text == string.Empty)
            {
                msg = "Must browse for an OTU.txt file " + Environment.NewLine;
                textBox_Kingdoms.Text = msg;
                MessageBox.Show(msg);
                workBookKronaWithMacro.Close(false, Type.Missing, Type.Missing);
                oAppKronaMacrofile.Quit();
                return;
            }

            string inFile = txtBox_OTUtxtFileName.Text;

            if (!File.Exists(inFile))
            {
                msg = string.Format("File {0}{1}does NOT exist.", inFile, Environment.NewLine);
                textBox_Kingdoms.Text = msg;
                MessageBox.Show(msg);
                workBookKronaWithMacro.Close(false, Type.Missing, Type.Missing);
                oAppKronaMacrofile.Quit();
                return;
            }
				
				// Writes the project name into cell B1 of the first worksheet before OTUs creates
				// the other worksheets.
				workSheetX.Cells[1,2]=ProjectName;
				// Default is every basic rank; only a By Groups run with a chosen combo entry
				// narrows it.
				Utilities._selectedIndexToLimitOfTaxonNamesDesiredIfAny = Utilities.NumberOfBasicRanks;
            if (cb_ByGroups.Checked)
            {
                //assume all sample ids will be assigned to a group

                int selectedIndexToLimitOfTaxonNamesDesiredIfAny = comboBox_OtuTxttoLefseRemoveAfter.SelectedIndex;

                // Without a selection every taxon is kept; answering No or Cancel abandons the
                // run.
                if (selectedIndexToLimitOfTaxonNamesDesiredIfAny < 0)
                {
                    msg = "===> " + "All taxa (on each of  the OTU.txt lines) will be included in corresponding krona worksheets " + Environment.NewLine;
                    textBox_Kingdoms.Text = msg;

                    DialogResult confirmDialogResult = MessageBox.Show(msg + " Is this OK?", "Confirmation", MessageBoxButtons.YesNoCancel);

                    if (confirmDialogResult != System.Windows.Forms.DialogResult.Yes)
                    {
                        workBookKronaWithMacro.Close(false, Type.Missing, Type.Missing);
                        oAppKronaMacrofile.Quit();
                        return;
                    }

                }
                else
                {
						// Combo index is 0-based and the limit counts ranks, so choosing the third
						// entry (index 2) keeps 3 ranks.
						Utilities._selectedIndexToLimitOfTaxonNamesDesiredIfAny = selectedIndexToLimitOfTaxonNamesDesiredIfAny + 1;
							
                }



            }

            StreamReader sr = null;

            try
            {

                sr = new StreamReader(inFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                workBookKronaWithMacro.Close(false, Type.Missing, Type.Missing);
                oAppKronaMacrofile.Quit();
                return;
            }

            // The header line is the source of the sample IDs; data lines are read by the loop
            // below.
            string line = sr.ReadLine();
				
				Utilities._listOfSampleIDsFromOtuFile	 = OTUs.GetListOfSampleIDsFromOtuFile(line);
            // Each data line must match this width once its removed blanks are added back; for
            // example, if the leading count were 8 with 10 sample IDs, 18 is required, and a line
            // splitting into 16 fields with 2 blanks passes.
            int requiredNumberOfColumns = Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID + Utilities._listOfSampleIDsFromOtuFile.Count;
					
				bool hasValidWorkSheets;
					
                // By Groups builds one worksheet per group; otherwise one per sample ID.
                if (cb_ByGroups.Checked)
                { hasValidWorkSheets = OTUs.CreateWorkSheetsAndCountersOfOtusForGroupsOfSampleIds(_myWorkSheets, Utilities._listOfSampleIDsFromOtuFile); }
                else
                { hasValidWorkSheets = OTUs.CreateWorkSheetsAndCountersOfOtusForSampleIds(_myWorkSheets, Utilities._listOfSampleIDsFromOtuFile); }

                if (!hasValidWorkSheets)
                {
                    msg = "Error creating worksheets for sampleIds or for groups... quitting " + Environment.NewLine;
                    textBox_Kingdoms.Text = msg;
                    MessageBox.Show(msg);
                    sr.Close();
                    workBookKronaWithMacro.Close(false, Type.Missing, Type.Missing);
                    oAppKronaMacrofile.Quit();
                    return;
                }
					
					

				textBox_Kingdoms.AppendText(String.Format("{0}Processing:{1}{0}{0}",Environment.NewLine, inFile));
				
                // Multiline is switched off during the loop and switched back on after it.
                Utilities.resetTextBoxMultiLineProperty(textBox_Kingdoms, false);
				
string percentProgress;
int countersForLinesWithoutTaxon=0;
				while ((line = sr.ReadLine()) != null)
				{
					// Progress is bytes consumed over file length; with 5000 of 20000 bytes read
					// it shows 25.00%. StreamReader reads ahead in blocks, so this can run ahead
					// of the lines processed.
					percentProgress=String.Format("{0:f2}%",100 * (sr.BaseStream.Position / (double)sr.BaseStream.Length));
                    Utilities.ConsoleWrite(textBox_Kingdoms,String.Format("{0}-->Processing: {1}<--{0}",percentProgress,inFile));

					// Empty fields are dropped here, which is why the blank-column count is added
					// back before the width check.
					string[] words = line.Split(Utilities._separatorTab, StringSplitOptions.RemoveEmptyEntries);
					
					// A usable line has an id and a second field holding both "_" and ";", the
					// shape of a ranked lineage; anything else only raises the skipped count.
					if( words.Length < 2 ||
						String.IsNullOrEmpty( words[1]) || 
						!words[1].Contains("_") || 
						!words[1].Contains(";"))
					{
						++countersForLinesWithoutTaxon;
						continue;
					}
					
					// Id and taxonomy are joined with a space, and a trailing semicolon is added
					// where needed before splitting into ranks.
					string[] wellDefinedRanksOfLineage = Utilities.GetAllRanks( words[0] + " " + Utilities.AppendSemiColonToTaxonomyIfNeeded( words[1]) );
					
					// Element 1 of the ranks is taken as the kingdom rank, and the name after its
					// "__" picks the worksheet.
					string kingdomName = Utilities.GetPartAfterDoubleUnderscoresFromWellDefinedRank( wellDefinedRanksOfLineage[1]);
					
					if(!Utilities.KingdomNameIsValid( kingdomName))
					{
						MessageBox.Show(kingdomName + " is NOT a valid kingdom Name");
							++countersForLinesWithoutTaxon;
							continue;
					}
					
					// An invalid kingdom, a width mismatch and a missing taxonomy all count as
					// skipped lines, and the loop moves on.
					int obtainedNumberOfColumns = words.Length + Utilities.NUMBER_OF_BLANK_COLUMNS_BETWEEN__2ND_AND_8th_Columns;
					
					if (obtainedNumberOfColumns != requiredNumberOfColumns)
					{
						 msg = String.Format("Warning: Line {0}{1}in the file {2}{1}has length {3}{1}MUST HAVE (FIRST LINE HAS) LENGTH {4}"
						                     ,line, Environment.NewLine, inFile
						, obtainedNumberOfColumns, requiredNumberOfColumns);

        						MessageBox.Show(msg);
						
							++countersForLinesWithoutTaxon;
							continue;
        						
					}

					// Points workSheetX at the worksheet for this kingdom; later rows land there
					// instead of the template.
					workSheetX = OTUs.GetWorkSheetOfKingdom(_myWorkSheets, kingdomName);
						
					// The dictionary indexer needs kingdomName to be a key at this point, so the
					// worksheet lookup above must have registered it.
					int numberOfOtusIncludedInWorkSheetX = Utilities.kingdomsFoundInOtuTxtFile[kingdomName];
					// The row is the kingdom's OTU count so far, offset by the header lines; if
					// that offset were 3 and 4 OTUs were already written, this OTU goes on row 7.
					int indexOftaxonomicRowOfKronaChartForOtuInLogicalTable = Utilities.NUMBER_OF_LINES_BEFORE_FIRST_LINE_WITH_INFO_FROM_OTU_TXT_FILE + numberOfOtusIncludedInWorkSheetX;
					
					string rowId = words[0];
					workSheetX.Cells[indexOftaxonomicRowOfKronaChartForOtuInLogicalTable, 1] = rowId;

				// Sums the sample frequencies starting at the blank-adjusted index; the total goes
				// into column B beside the id in column A.
				double frequencyOfOtu= OTUs.AddFrequenciesOfSampleIds(words, Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID_AFTER_REMOVING_BLANK_COLUMNS);

				workSheetX.Cells[indexOftaxonomicRowOfKronaChartForOtuInLogicalTable, 2] = frequencyOfOtu;
				
				//=== KRONACHART: increase chart data with connection to previous taxons =================
OTUs.WriteLineageOnCellsOfKronaChartOnLine(wellDefinedRanksOfLineage,workSheetX, indexOftaxonomicRowOfKronaChartForOtuInLogicalTable);
			
			// !!!!!!!!!!!!!!!!!! PUT THE ROW into WORKSHEET CORRESPONDING TO THE SAMPLE ID WHERE FREQUENCY IS > 0

				if(!cb_ByGroups.Checked)
					{
						// Copies the lineage only into sample worksheets whose frequency on this
						// line is non-zero; the group branch does the same per group.
						OTUs.WriteLineageInWorksheetsOfSampleIdsIfFrequencyIsNonZero(words,_myWorkSheets,Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID_AFTER_REMOVING_BLANK_COLUMNS);
					}
					else
					{
						OTUs.WriteLineageInWorksheetsOfGroupsOfSampleIdsIfFrequencyIsNonZero(words,_myWorkSheets,Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID_AFTER_REMOVING_BLANK_COLUMNS);
					}
					

				}
				
					percentProgress=String.Format("{0:f2}%",100 * (sr.BaseStream.Position / (double)sr.BaseStream.Length));
                    Utilities.ConsoleWrite(textBox_Kingdoms,String.Format("{0}-->Processing: {1}<--{0}",percentProgress,inFile));
					
					// The final progress line above reports the position once the reader has
					// reached the end.
					sr.Close();
				
                Utilities.resetTextBoxMultiLineProperty(textBox_Kingdoms, true);

                ((Excel.Worksheet)_myWorkSheets["Krona"]).Delete();
				
                // Saved beside the OTU.txt file as <ProjectName>-Krona.xlsm; the template
                // worksheet has just been removed from the workbook.
                string outPutExcelFile = Path.Combine(Utilities._selectedDirectory, ProjectName + "-Krona.xlsm");
                  try
                {
                    // A failed SaveAs is reported, but the run still closes Excel and prints the
                    // summary.
                    workBookKronaWithMacro.SaveAs(outPutExcelFile, Type.Missing,
Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange,
Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                  }
                  catch (Exception ex)
                  {

                      MessageBox.Show("Krona Charts could not be saved to " + outPutExcelFile);
                      textBox_Kingdoms.AppendText("No Output: Krona Charts could not be saved to " + outPutExcelFile + Environment.NewLine);
                  }
                 
                // Closing without saving again is enough because SaveAs has already written the
                // file.
                workBookKronaWithMacro.Close(false, Type.Missing, Type.Missing);

                oAppKronaMacrofile.Quit();

				textBox_Kingdoms.AppendText(Environment.NewLine + "FINISHED Processing: " + inFile + Environment.NewLine);
				textBox_Kingdoms.AppendText(Environment.NewLine + "===>" + Environment.NewLine  + "Output: " + outPutExcelFile + Environment.NewLine + "===>" + Environment.NewLine);
				textBox_Kingdoms.AppendText("KINGDOMs:" + Environment.NewLine);
				foreach (var item in Utilities.kingdomsFoundInOtuTxtFile.Keys)
				{
					int numberOfTaxa = Utilities.kingdomsFoundInOtuTxtFile[item];
					textBox_Kingdoms.AppendText("\tIn worksheet " + item + " " + numberOfTaxa + " OTUs were inserted" + Environment.NewLine);
				}
				
				// Sum of lines skipped for missing taxonomy, invalid kingdom or wrong width.
				if(countersForLinesWithoutTaxon>0)
				{
					textBox_Kingdoms.AppendText("\t" + countersForLinesWithoutTaxon + " OTUs were skipped" );
				}
				
				textBox_Kingdoms.AppendText(String.Format("{0}{0}SAMPLE IDs: {1}{0}{0}",Environment.NewLine, Utilities._listOfSampleIDsFromOtuFile.Count));


				foreach (var item in Utilities.sampleIdOrGroupNameToWorksheet.Keys)
				{
					int numberOfTaxa = Utilities.sampleIdOrGroupNameToWorksheet[item];
					textBox_Kingdoms.AppendText("\tIn worksheet " + item + " " + numberOfTaxa + " OTUs were inserted" + Environment.NewLine);
				}


				textBox_Kingdoms.AppendText(String.Format("{0}==> DONE!{0}",Environment.NewLine));
		}

/// <summary>
/// Default blank count; browsing replaces it with the count detected in the file.
/// </summary>
private void Form1Load(object sender, EventArgs e)
        {
			txtBox_numberOfBlanks.Text="2";
        }


private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			 Application.Exit();
		}

private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
	{
	HelpForm helpForm = new HelpForm();
        helpForm.Show();
	}
private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
	{
	AboutBox1 aboutBox = new AboutBox1();
       aboutBox.ShowDialog();
	}
/// <summary>
/// The rank-limit label and combo appear only with By Groups, the only case where BtnRunClick reads
/// the combo.
/// </summary>
private void cb_ByGroups_CheckedChanged(object sender, EventArgs e)
        {
            label2.Visible = cb_ByGroups.Checked;
            comboBox_OtuTxttoLefseRemoveAfter.Visible = cb_ByGroups.Checked;
        }

/// <summary>
/// Returns null when Krona.xlsm already sits beside the executable, and the new file's FileInfo
/// only when it had to be extracted.
/// </summary>
private FileInfo CopyEmbeddedExcelFile()
        {
            FileInfo myAppFilePath = new FileInfo(Application.ExecutablePath);
            FileInfo locationOfKronaFile = null;
            bool foundKronaFile = false;
            // The loop only sets a flag; an exact file name finds at most one match.
            foreach (FileInfo file in myAppFilePath.Directory.GetFiles("Krona.xlsm"))
            {
                foundKronaFile = true;
            }
            if (!foundKronaFile)
            {
            //EXTRACTING EMBEDDED RESOURCE OUTPUTTING FILE TO EXE DIRECTORY
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // Manifest resource names are the default namespace plus the file name, hence
                // krona.Krona.xlsm.
                using (Stream myStream = myAssembly.GetManifestResourceStream(@"krona.Krona.xlsm"))
                {
                    using (var outputStream = new FileStream((myAppFilePath.Directory.FullName + "\\" + "Krona.xlsm"), FileMode.Create))
                    {
                        int data = myStream.ReadByte();
                        while (data != -1)
                        {
                            outputStream.WriteByte((byte)data);  //Write for each byte
                        data = myStream.ReadByte();
                        }//while
                    }
                }
                locationOfKronaFile = new FileInfo(myAppFilePath.Directory.FullName + "\\" + "Krona.xlsm");
            }//if
            return (locationOfKronaFile);
        }
/// <summary>
/// Writes the embedded krona.Krona.xls resource to a new temp file and opens it in a fresh Excel
/// instance; the caller owns that workbook and its Excel application.
/// </summary>
private Excel.Workbook GetEmbeddedExcelFile()
        {
            //EXTRACTING EMBEDDED RESOURCE FOR READING
            string temporaryName = System.IO.Path.GetTempFileName();
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Stream myStream2 = myAssembly.GetManifestResourceStream(@"krona.Krona.xls");
            BinaryReader streamReader = new BinaryReader(myStream2);
            byte[] bytes = streamReader.ReadBytes((int)myStream2.Length);
            System.IO.File.WriteAllBytes(temporaryName, bytes);
            Excel.Application myExcelApplicationFile = new Excel.Application();
            Excel.Workbook myEmbeddedKronaWorkbook = myExcelApplicationFile.Workbooks.Open(
              temporaryName, 0, false, Type.Missing, Type.Missing, Type.Missing,
              false, Excel.XlPlatform.xlWindows, Type.Missing, true, false, Type.Missing, false, false, false);
            return (myEmbeddedKronaWorkbook);
        }//GetEmbeddedExcelFile()


/// <summary>
/// Expects &lt;container&gt;\&lt;project&gt;\&lt;analysis folder&gt;\file; for
/// ...\P1\analysisfiles\P1-OTU.txt, ProjectName is P1, diAnalysisPath is analysisfiles and
/// ProjectPath is the folder holding P1.
/// </summary>
private void GetProjectName()
        {
            FileInfo fi = new FileInfo(txtBox_OTUtxtFileName.Text);
            ProjectName = fi.Directory.Parent.Name;
				ProjectPath = fi.Directory.Parent.Parent;
            diAnalysisPath = fi.Directory;
            
        }

/// <summary>
/// Looks for &lt;project&gt;-variable-mapping2.txt in the analysis folder, builds it from the
/// mapping folder when missing, then loads it through OTUs.
/// </summary>
private void GetVariable2MappingTxtFile(string dirName, string projectName)
        {
            #region Create the Variable Mapping File

            string varMapTxt = projectName + "-variable-mapping2.txt";
            var variable_mappingTxt = Path.Combine(dirName, varMapTxt);
				// Set before the existence check, so MapForm gets this path even when creation
				// fails.
				variable_mappingPath = variable_mappingTxt;
				
            bool foundVarMapFile = true;
            if (!File.Exists(variable_mappingTxt))
            {
                //test if it is mapping2 file
                varMapTxt = projectName + "-variable-mapping2.txt";
                variable_mappingTxt = Path.Combine(dirName, varMapTxt);

                if (!File.Exists(variable_mappingTxt))
                    
                    foundVarMapFile = CreateVariableMapping2txtFile(dirName, projectName);

            }
            if (!foundVarMapFile)
            {
                    string msg1 = "No variable-mapping2.txt file exists for project " + projectName + System.Environment.NewLine;
                    textBox_Kingdoms.Text = msg1;
                    MessageBox.Show(msg1);
                    return;
            }

            // A load failure is only reported; browsing still reveals the options group.
            if (!OTUs.BuildVariableMappingTextDictionary(variable_mappingTxt))
            {
                MessageBox.Show("Error while loading " + variable_mappingTxt + " into memory");
            }

            #endregion

        }

/// <summary>
/// Copies the first *mapping2.txt in the analysis folder's sibling fasta-qual-mapping-files folder
/// into the analysis folder, with a Groups column inserted as the fifth field. Returns false,
/// deleting any partial output, when the folder, file or a line's fields are missing.
/// </summary>
private bool CreateVariableMapping2txtFile(string dirName, string ProjectName)
            {
                bool fileSavedSuccessfully = false;
                StreamReader streamReader = null;
                StreamWriter streamWriter = null;
                string varMap = null;
                try
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(dirName);

                    // Indexing [0] throws when no such folder exists, which the catch turns into a
                    // false result.
                    DirectoryInfo dirInfoMapping = dirInfo.Parent.GetDirectories("fasta-qual-mapping-files")[0];

                    FileInfo fileInfo = dirInfoMapping.GetFiles("*mapping2.txt")[0];//Find mapping2.txt

                varMap = string.Format(@"{0}\{1}-variable-mapping2.txt", dirInfo.FullName, ProjectName);


                streamReader = new StreamReader(fileInfo.FullName);
                streamWriter = new StreamWriter(varMap);

                string line = null;

                string[] words;

                while (!streamReader.EndOfStream)
                {

                    line = streamReader.ReadLine();

                    // Header lines starting with "#" get the column title Groups; data lines get a
                    // single space as an empty group.
                    if (line.StartsWith("#"))
                    {
                        words = line.Split(new char[] { '\t' });

                        // Keeps exactly the first six fields: "#S\ta\tb\tc\td\te" becomes
                        // "#S\ta\tb\tc\tGroups\td\te". A line with fewer than six fields throws,
                        // and the catch returns false.
                        streamWriter.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}\tGroups\t{4}\t{5}", words[0], words[1], words[2], words[3], words[4], words[5]));

                    }
                    else
                    {
                        words = line.Split(new char[] { '\t' });

                        streamWriter.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}\t \t{4}\t{5}", words[0], words[1], words[2], words[3], words[4], words[5]));


                    }

                }//while

                streamWriter.Close();

                streamReader.Close();

                variable_mappingPath = varMap;

                fileSavedSuccessfully = true;
                }
                catch (Exception ex)
                {
                    // varMap is always set once streamWriter exists, so the delete below has a
                    // path.
                    if (streamReader != null) streamReader.Close();
                    if (streamWriter != null)
                    {
                        //a partly written file must not be read later as the project's mapping file
                        streamWriter.Close();
                        File.Delete(varMap);
                    }
                }

                return (fileSavedSuccessfully);
            }

/// <summary>
/// Same action as exitToolStripMenuItem1_Click.
/// </summary>
private void exitToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            Application.Exit();
        }

private void helpToolStripMenuItem1_Click_1(object sender, EventArgs e)
 {
            HelpForm helpForm = new HelpForm();
            helpForm.Show();  

 }

private void aboutToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            AboutBox1 aboutBox = new AboutBox1();
            aboutBox.ShowDialog();

        }

/// <summary>
/// Proposes the blank-column count by reading the whole file into a DataTable and counting the
/// empty cells in its first data row. For example, "id\ttaxa\t\t\t5\t0" gives 2.
/// </summary>
private void GetBlanksFromDataFile()
        {

            #region OTU.txt

            string TabFile = txtBox_OTUtxtFileName.Text;

            var otu = ParseTabFileToDataTable(TabFile, "OTU", new List<string>(), true);

            int counterOfBlankColumns=0;
				
				// Rows[0] is the first line after the header, because the header becomes the
				// column names.
				DataRow firstRow=otu.Rows[0];
				
            foreach (DataColumn item in otu.Columns)
            {
					var value_ = firstRow[item];
				
                // Trailing tabs are trimmed during parsing and short rows leave missing cells as
                // DBNull, so only empty fields inside the row count.
                if (value_ == string.Empty)//text value only = "" means empty
                    counterOfBlankColumns++;
            }//foreach colum

            #endregion

            txtBox_numberOfBlanks.Text = counterOfBlankColumns.ToString();
        }//void GetBlanksFromDataFile()

/// <summary>
/// Column names come from the first line when useHeader is true, otherwise from fields. Every later
/// non-empty line becomes a row, and columns are added whenever a row is wider.
/// </summary>
private DataTable ParseTabFileToDataTable(string TabFile, string tablename, List<string> fields, bool useHeader)
        {
            DataTable dt = new DataTable(tablename);
            bool init = false;

            using (StreamReader sr = new StreamReader(TabFile))
            {
                while (!sr.EndOfStream)
                {
                    string str;
                    if (!init)
                    {
                        if (useHeader)
                        {
                            str = sr.ReadLine();
                            // Trailing tabs are trimmed so that they do not create unnamed
                            // trailing columns.
                            string[] headerWords = str.TrimEnd(new char[] { '\t' }).Split(new char[] { '\t' });
                            foreach (string headerWord in headerWords)
                            {
                                dt.Columns.Add(headerWord);
                            }
                        }
                        else
                        {
                            foreach (string f in fields)
                            {
                                dt.Columns.Add(f);
                            } 
                        }
                        init = true;
                    }
                    else
                    {
                    // Only trailing tabs are removed; blanks inside the row survive as empty
                    // cells.
                    str = sr.ReadLine().TrimEnd(new char[] { '\t' }); 

                    if (!string.IsNullOrEmpty(str))
                    {
                        List<string> fieldsinrow = str.Split(new char[] { '\t' }).ToList();

                        int i = 0;
                        // Extra unnamed columns let rows wider than the header fit.
                        while (dt.Columns.Count < fieldsinrow.Count)
                        {
                            dt.Columns.Add();
                        }
                        DataRow dr = dt.NewRow();
                        foreach (string field in fieldsinrow)
                        {
                            dr[i] = field;
                            i++;
                        }//foreach
                        dt.Rows.Add(dr);
                    }//if  (!string.IsNullOrEmpty(str))
                    }
                }//while (!sr.EndOfStream)
            }
            return (dt);
        }//private void ParseTabFileToDataTable( string TabFile)




        /// <summary>
        /// Builds &lt;dataPath&gt;\&lt;project&gt;-Krona.xlsm, with the rank inserted when the
        /// combo is visible and has text.
        /// </summary>
        private string GetOutputPath(string dataPath,string projectName)
        {
            string outPutExcelFile=null;

            if (comboBox_OtuTxttoLefseRemoveAfter.Visible)
            {
                if (!string.IsNullOrEmpty(comboBox_OtuTxttoLefseRemoveAfter.Text))
                {
                    // The part after "__" of the combo text, so "remove after c__class" gives
                    // class and the name <project>-class-Krona.xlsm.
                    string s = comboBox_OtuTxttoLefseRemoveAfter.Text.Split(new string[] { "__" }, StringSplitOptions.None)[1];
                    outPutExcelFile = string.Format(@"{0}\{1}-{2}-{3}", dataPath, projectName, s, "Krona.xlsm");
                }
                else
                    outPutExcelFile = string.Format(@"{0}\{1}-{2}", dataPath, projectName, "Krona.xlsm");
            }
            else
                outPutExcelFile = string.Format(@"{0}\{1}-{2}", dataPath, projectName, "Krona.xlsm");

             return(outPutExcelFile);
        }//private string GetOutputPath



		/// <summary>
		/// Opens the mapping editor modally on variable_mappingPath. This relies on a prior browse
		/// for diAnalysisPath and ProjectName.
		/// </summary>
		void btnMapEdit_Click(object sender, EventArgs e)
				{
					MapForm mf = new MapForm();
					mf.varMapFile=variable_mappingPath;
					mf.ShowDialog();
					// Reloads the mapping after the editor closes so that edits take effect in
					// later runs.
					GetVariable2MappingTxtFile(diAnalysisPath.FullName, ProjectName);
				}
	}
}
