using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace krona
{
    /// <summary>
    /// Helpers that read the OTU table and the variable mapping file and fill sheets of the Krona
    /// workbook. All state lives in static fields of Utilities, so results depend on the order of
    /// calls.
    /// </summary>
    public static class OTUs
    {
        /// <summary>
        /// Holds the last message text built by BuildVariableMappingTextDictionary and is
        /// overwritten on each use.
        /// </summary>
        public static String msg;

        //////////////////////////////////////////////////////////////////////Method --> List<String> GetListOfSampleIDsFromOtuFile(String lineWithSampleIdsFromOtuFile)
        //This method returns a list of sample IDs from a line containing sample IDs. The element at index zero 
        //of all lines in the OTU.txt file  hold literal '#OTU ID' in the first line, '#Nonshared OTU table of otu_table_unique_ssu_closed_ref_top_smpl_4.biom'
        //in the second line and 'Consensus lineage' in the the line with the sample IDs.  
        //The relevant data in the array of string starts at index 7.
        public static List<String> GetListOfSampleIDsFromOtuFile(String lineWithSampleIdsFromOtuFile)
        {
            // RemoveEmptyEntries drops blank columns, so the offset of 7 counts only non-empty
            // fields. Example: 10 non-empty fields give 3 sample IDs, from indices 7, 8 and 9.
            String[] elementsOfLine1 = lineWithSampleIdsFromOtuFile.Split(Utilities._separatorTab, StringSplitOptions.RemoveEmptyEntries);
            // With fewer than 7 fields the capacity is negative and the List constructor throws
            // ArgumentOutOfRangeException.
            List<String> sampleIDs = new List<String>(elementsOfLine1.Length - Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID);
            for (int i = Utilities.NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID; i < elementsOfLine1.Length; ++i)
            {
                sampleIDs.Add(elementsOfLine1[i]);
            }
            return sampleIDs;

        } //////////////////////////////////////////////////////////////////////Method --> GetListOfSampleIDsFromOtuFile() ENDS HERE.

        //////////////////////////////////////////////////////////////////////Method --> double AddFrequenciesOfSampleIds(string[] pOfLine, int start)
        //This method adds the frequencies of all sample ids in one line of OTUs text.
        public static double AddFrequenciesOfSampleIds(string[] pOfLine, int start)
        {
            int length = pOfLine.Length;
            double totalThisOtuFreq = 0;

            for (int i = start; i < length; ++i)
            {
                double d;
                // Fields that do not parse as a double in the current culture are skipped, and a
                // start at or past the end gives 0.
                if (double.TryParse(pOfLine[i], out d))
                {
                    totalThisOtuFreq += d;
                }
            }
            return totalThisOtuFreq;
        }//////////////////////////////////////////////////////////////////////Method --> AddFrequenciesOfSampleIds() ENDS HERE.

        //////////////////////////////////////////////////////////////////////Method --> void WriteLineageOnCellsOfKronaChartOnLine(string[] taxonomy, Worksheet mWsheet, int lineNumber)
        //This method writes lineage data for each taxonomic rank, if available, to the corresponting colum for that rank in the Krona.xls file.

        public static void WriteLineageOnCellsOfKronaChartOnLine(string[] taxonomy, Worksheet mWsheet, int lineNumber)
        {
            // Only slots 1 up to the chosen rank limit are written, never slot 0. taxonomy needs
            // at least limit + 1 elements; GetAllRanks always returns at least 8, so limits up to
            // 7 fit.
            for (int column = 1; column <= Utilities._selectedIndexToLimitOfTaxonNamesDesiredIfAny; ++column)
            {
                // A rank missing from the lineage is null and leaves whatever the cell already
                // holds.
                if (taxonomy[column] != null)
                {
                    // Columns A and B hold the OTU ID and frequency, so slot 1 (kingdom) lands in
                    // column D. The prefix such as "p__" is stripped first.
                    mWsheet.Cells[lineNumber, column + 3] = Utilities.GetPartAfterDoubleUnderscoresFromWellDefinedRank(taxonomy[column]);
                }

            }
        }//////////////////////////////////////////////////////////////////////Method --> WriteLineageOnCellsOfKronaChartOnLine() ENDS HERE.


        //////////////////////////////////////////////////////////////////////Method --> Worksheet GetWorkSheetOfKingdom(Sheets myWorkSheets, String kingdomName)
        //This method gets a worksheet which will hold all data for a kingdom name. The method uses a global 
        //Dictionary<String, Int32> called "kingdomsFoundInOtuTxtFile" which keeps count of kingdom names found in OTU.txt.
        public static Worksheet GetWorkSheetOfKingdom(Sheets myWorkSheets, String kingdomName)
        {
            int numberOfTimesKingdomNameOccurred;

            // A kingdom seen before only bumps its counter and reuses the sheet named after it.
            if (Utilities.kingdomsFoundInOtuTxtFile.ContainsKey(kingdomName))
            {//found kingdom name again in OTU.txt
                numberOfTimesKingdomNameOccurred
                    = Utilities.kingdomsFoundInOtuTxtFile[kingdomName];
                ++numberOfTimesKingdomNameOccurred;
                Utilities.kingdomsFoundInOtuTxtFile[kingdomName] = numberOfTimesKingdomNameOccurred;
                return myWorkSheets[kingdomName];
            }
            else
            {//found kingdom name first time in OTU.txt
                // This is added before the copy, so Count below equals the new sheet's position.
                Utilities.kingdomsFoundInOtuTxtFile.Add(kingdomName, 1); //add this new kingdom name with value 1.
                Worksheet kronaWorkSheet = myWorkSheets["Krona"];
                // As long as "Krona" starts as sheet 1 and only this method inserts before it, the
                // nth new kingdom sheet sits at 1-based index n. Example: for the third kingdom
                // the order is Kingdom1, Kingdom2, copy, Krona, so the copy is index 3.
                kronaWorkSheet.Copy(kronaWorkSheet); //copies before the Krona worksheet.
                int currentNumberOfWorksheetsForKingdomsOtus //use default property of collections.
                = Utilities.kingdomsFoundInOtuTxtFile.Count;
                // Setting a name Excel rejects, such as one another sheet already has, throws
                // here.
                myWorkSheets[currentNumberOfWorksheetsForKingdomsOtus].Name = kingdomName;
                return myWorkSheets[currentNumberOfWorksheetsForKingdomsOtus];
            }


        }//////////////////////////////////////////////////////////////////////Method --> GetWorkSheetOfKingdom() ENDS HERE.

        //////////////////////////////////////////////////////////////////////Method --> Boolean CreateWorkSheetsAndCountersOfOtusForSampleIds(Sheets myWorkSheets ,List<String> listOfSampleIDs)
        //This method creates a worksheet and a worksheet-counter for each sample id when the assumption is no sample id has been given as 
        //experiment group. The first worksheet, called Krona template worksheet is a template worksheet on which some other worksheets 
        //are created according to sample IDs or experiment groups.
        public static Boolean CreateWorkSheetsAndCountersOfOtusForSampleIds(Sheets myWorkSheets ,
                                                List<String> listOfSampleIDs)
        {
            // Makes one sheet per sample ID, each a copy of "Krona" appended after the last sheet,
            // with its row counter at 0. Any failure shows the message and returns false; sheets
            // and counters made before it stay.
            try
            {
                Worksheet kronaWorkSheet = myWorkSheets["Krona"];
                int numberOfWorksheetsForSampleIDs = myWorkSheets.Count;
                Worksheet newWorksheet = myWorkSheets[numberOfWorksheetsForSampleIDs];
                foreach (String sId in listOfSampleIDs)
                {
                    // Copy(After: last sheet) puts the copy at the end, so index Count always
                    // points to it.
                    kronaWorkSheet.Copy(Missing.Value, newWorksheet);
                    numberOfWorksheetsForSampleIDs = myWorkSheets.Count;
                    myWorkSheets[numberOfWorksheetsForSampleIDs].Name = sId;
                    newWorksheet = myWorkSheets[numberOfWorksheetsForSampleIDs];
                    // The template's B1 holds the title, which becomes "<title>-<sample ID>". An
                    // empty B1 makes Value null, and ToString then throws into the catch.
                    String prefixOfName = newWorksheet.Cells[1, 2].Value.ToString() + "-";
                    newWorksheet.Cells[1, 2] = prefixOfName + sId;
                    // A repeated sample ID throws here and ends the loop through the catch.
                    Utilities.sampleIdOrGroupNameToWorksheet.Add(sId, 0);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            return true;
        }//////////////////////////////////////////////////////////////////////Method --> CreateWorkSheetsAndCountersOfOtusForSampleIds() ENDS HERE.

        //////////////////////////////////////////////////////////////////////Method --> void WriteLineageInWorksheetsOfSampleIdsIfFrequencyIsNonZero(string[] partsOfLine, Sheets myWorkSheets, int start)
        //This method writes lineage data for each taxonomic rank, if available, to the corresponting cell in a row in the sheet of a SampleID, if relative sample ID frequency in an OTU is non-zero.
        public static void WriteLineageInWorksheetsOfSampleIdsIfFrequencyIsNonZero(string[] partsOfLine, Sheets myWorkSheets, int start)
        {
            // For each sample with a non-zero frequency, appends one row to that sample's sheet:
            // OTU ID, frequency, then the lineage.
            int length = partsOfLine.Length;
            String mOtuId = partsOfLine[0];
            // partsOfLine[0] is the OTU ID and [1] the taxonomy. The added semicolon keeps the ID
            // as its own segment, so it ends in slot 0 and the kingdom in slot 1. Example: "123"
            // and "k__Bacteria;p__X" give "123 ;k__Bacteria;p__X".
            String[] levels = Utilities.GetAllRanks(partsOfLine[0] + " " + Utilities.AppendSemiColonToTaxonomyIfNeeded(partsOfLine[1]));
            for (int i = start; i < length; ++i)
            {
                Double d;
                // Double.Epsilon is the smallest positive double, so every non-zero value passes,
                // negatives included.
                if (Double.TryParse(partsOfLine[i], out d) 
                    && Math.Abs(d - 0) > Double.Epsilon)
                {
                    // Field i maps to sample i - start. start must match the offset used to build
                    // _listOfSampleIDsFromOtuFile, or frequencies reach the wrong sheets or the
                    // index runs past the list.
                    int indexOfSampleId = i - start;
                    String sampleIdNameOfWorkSheet = Utilities._listOfSampleIDsFromOtuFile[indexOfSampleId];
                    Worksheet mWsheet = myWorkSheets[sampleIdNameOfWorkSheet];
                    int numberOfEntries = Utilities.sampleIdOrGroupNameToWorksheet[sampleIdNameOfWorkSheet];
                    ++numberOfEntries;                
                    // Rows 1-6 belong to the template, so the nth entry goes to row 6 + n and the
                    // first to row 7.
                    int lineIndexToStartOverWriting = Utilities.NUMBER_OF_LINES_BEFORE_FIRST_LINE_WITH_INFO_FROM_OTU_TXT_FILE + numberOfEntries;
                    mWsheet.Cells[lineIndexToStartOverWriting, 1] = mOtuId;
                    mWsheet.Cells[lineIndexToStartOverWriting, 2] = d;
                    WriteLineageOnCellsOfKronaChartOnLine(levels, mWsheet, lineIndexToStartOverWriting);
                    // The counter is stored only after the row is written, so an exception above
                    // leaves it unchanged.
                    Utilities.sampleIdOrGroupNameToWorksheet[sampleIdNameOfWorkSheet] = numberOfEntries;
                }

            }
        }//////////////////////////////////////////////////////////////////////Method --> WriteLineageInWorksheetsOfSampleIdsIfFrequencyIsNonZero() ENDS HERE.

        //////////////////////////////////////////////////////////////////////Method --> void BuildVariableMappingTextDictionary(String variableMappingTextFileName)
        //This method builds a variable containing lines(stored as an element in string array split by '\t') read from a variable mapping txt file.
        public static Boolean BuildVariableMappingTextDictionary(String variableMappingTextFileName)
        {
            // Stores the header line under key "Groups" and every other line under its first
            // field. Returns false after a message box if ProjectName is missing or precedes
            // BarcodeName, if no column lies between them, on a column-count mismatch, or on a
            // repeated first field. Clearing first drops sample IDs from an earlier file.
            Utilities._mappingTextDictionary.Clear();
            StreamReader sReader = new StreamReader(variableMappingTextFileName);
            String line;
            Int32 lineNumber = 0;
            while ((line = sReader.ReadLine()) != null)
            {
                ++lineNumber;
                // Empty entries are kept so empty group values hold their column positions. A
                // blank line yields one field and fails the column check unless the header has one
                // column too.
                String[] pOfLine = line.Split(new Char[] { '\t' });
                if (line.StartsWith("#"))
                {//we are reading the first line in the mapping file--Assumption is the first line 
                    //always starts with # and sample IDs are hold in the 1st column, groups in consecutive columns.
                    Utilities._barcodenameIndex = 0;
                    // With ProjectName at -1, a header lacking it fails the order check below.
                    Utilities._projectnameIndex = -1;
                    Utilities._numberOfColumns = pOfLine.Length;
                    for (int i = 0; i < Utilities._numberOfColumns; ++i)
                    {
                        //we assume that BarcodeName is always the 1st column in the variable mapping txt file.
                        if (pOfLine[i].ToLower() == "barcodename") //column header  =='BarcodeName'
                        {
                            Utilities._barcodenameIndex = i;
                        }

                        //we assume that ProjectName is always the last column in the variable mapping txt file, 
                        //so we search for  ProjectName and get index of the last group between ProjectName and BarcodeName.
                        //only last group of a mapping file is chosen to be a group for OTU.txt file.
                        else if (pOfLine[i].ToLower() == "projectname") //column header  =='ProjectName'
                        {
                            Utilities._projectnameIndex = i;
                            // Stops at the first ProjectName; columns after it are never groups.
                            break;
                        }

                    }
                    if (Utilities._projectnameIndex < Utilities._barcodenameIndex)
                    {
                        MessageBox.Show("Error: Cannot continue: BarcodeName appears after ProjectName in "
                            + variableMappingTextFileName);
                        sReader.Close();
                        return false;
                    }
                    // Groups are the columns strictly between the two. Example: "#SampleID,
                    // BarcodeName, Treatment, Site, ProjectName" gives 4 - 1 - 1 = 2.
                    Utilities._numberOfGroupsInVariableMapping2TxtFile = Utilities._projectnameIndex - Utilities._barcodenameIndex - 1;
                    if (Utilities._numberOfGroupsInVariableMapping2TxtFile <= 0)
                    {
                        MessageBox.Show("Error: Cannot continue: Non-positive number of groups: "
                            + Utilities._numberOfGroupsInVariableMapping2TxtFile + " in "
                            + variableMappingTextFileName);
                        sReader.Close();
                        return false;
                    }
                    // Under "Groups", GetIthGroupForSampleId(i, "Groups") returns the header of
                    // group i. A data line whose first field is "Groups" is rejected as a
                    // duplicate.
                    Utilities._mappingTextDictionary.Add("Groups", line);

                }
                else
                {//we are reading the reminder lines in the mapping file.
                    //check to make sure thet the number of columns(fields) is not different from 1st line.
                    if (pOfLine.Length != Utilities._numberOfColumns)
                    {
                        msg = String.Format("Error: Cannot continue: Line {0}\nin {1} has a number of columns ( {2} ) "
                         + "different from the number of columns ( {3} ) of the 1st line {4}",
                            line, variableMappingTextFileName, pOfLine.Length,
                            Utilities._numberOfColumns,
                            Utilities._mappingTextDictionary["Groups"]);
                        MessageBox.Show(msg);



                        sReader.Close();
                        return false;
                    }
                    if (Utilities._mappingTextDictionary.ContainsKey(pOfLine[0]))
                    {
                        MessageBox.Show("Error: Cannot continue: Sample ID " + pOfLine[0] + " appears on more than one line in "
                            + variableMappingTextFileName);
                        sReader.Close();
                        return false;
                    }
                    Utilities._mappingTextDictionary.Add(pOfLine[0], line);

                }

            }
            sReader.Close();
            //display message about lines that were read from variable mapping text file.
            System.Windows.Forms.Form openForm = System.Windows.Forms.Application.OpenForms[0];
            TextBox text_box_kingdoms = (TextBox)GetControl(openForm, "textBox_Kingdoms");
            // Removes an earlier load report so only the latest shows.
            if (text_box_kingdoms.Text.Contains("Lines read from"))
            {
                text_box_kingdoms.Clear();

            }

            // lineNumber includes the header line.
            msg = String.Format("{0} \t Lines read from \n\t\t{1}\n", lineNumber, variableMappingTextFileName);
            text_box_kingdoms.AppendText(msg);
            msg = String.Format("\tsampleId--> line of metafile loaded into memory from \n\t\t{0}\n",
                variableMappingTextFileName);
            text_box_kingdoms.AppendText(msg);

            return true;
        }//////////////////////////////////////////////////////////////////////Method --> void BuildVariableMappingTextDictionary() ENDS HERE.

        //////////////////////////////////////////////////////////////////////Method --> Control GetControl(Form frmToSearch, string controlname)
        //This method gets a control given a present form and name of the control in it.
        public static Control GetControl(System.Windows.Forms.Form frmToSearch, string controlname)
        {
            // Nested containers are searched too. With several matches the first is returned; with
            // none, controls[0] throws IndexOutOfRangeException.
            Control[] controls = frmToSearch.Controls.Find(controlname, true);
            return controls[0];
        }//////////////////////////////////////////////////////////////////////Method --> GetControl() ENDS HERE.

        //////////////////////////////////////////////////////////////////////Method --> Boolean CreateWorkSheetsAndCountersOfOtusForGroupsOfSampleIds(Sheets myWorkSheets, List<String> listOfSampleIDs)
        //This method creates a worksheet and a worksheet-counter for each group relevant for OTU.txt file.
        //methods looks for mapping text in a variable mapping text file. Groups are the columns between "BarcodeName" and "ProjectName"
        //in the 1st line of the variable mapping file.
        public static Boolean CreateWorkSheetsAndCountersOfOtusForGroupsOfSampleIds(Sheets myWorkSheets, List<String> listOfSampleIDs)
        {

            // Makes one sheet per distinct group value across all group columns of the listed
            // samples; a value shared by two columns shares one sheet. Each new group gets a row
            // counter and a frequency total, both 0.
            try
            {
                Worksheet kronaWorkSheet = myWorkSheets["Krona"];
                int numberOfWorksheetsForSampleIDs = myWorkSheets.Count;
                Worksheet newWorksheet = myWorkSheets[numberOfWorksheetsForSampleIDs];
                foreach (String sId in listOfSampleIDs)
                {
                    //WE HAVE TO FIND 1ST  COLUMN IN THE VARIABLE MAPPING TEXT FILE AND FIND MAPPING TEXT MAPPED TO SAMPLE ID.
                    //IGNORE PROJECT NAME AND ANY COLUMN(S) THAT FOLLOW AFTER IT.

                    for (int i = 1; i <= Utilities._numberOfGroupsInVariableMapping2TxtFile; ++i)
                    {
                        //we search group names ignoring the last one i.e don't include column "ProjectName".

                        String groupNameNumberI = GetIthGroupForSampleId(i, sId);
                        // A sample ID absent from the mapping gives a null group, and
                        // ContainsKey(null) throws ArgumentNullException, which returns false
                        // below.
                        if (!Utilities.sampleIdOrGroupNameToWorksheet.ContainsKey(groupNameNumberI)) //not adding for the second time for the same group
                        {

                            Utilities.sampleIdOrGroupNameToWorksheet.Add(groupNameNumberI, 0);
                            Utilities.groupNameToTotalFrequenciesForAnOtu.Add(groupNameNumberI, 0);
                            String prefixOfName = GetIthGroupForSampleId(i, "Groups") + "-";
                            kronaWorkSheet.Copy(Missing.Value, newWorksheet);
                            numberOfWorksheetsForSampleIDs = myWorkSheets.Count;
                            myWorkSheets[numberOfWorksheetsForSampleIDs].Name = groupNameNumberI;
                            newWorksheet = myWorkSheets[numberOfWorksheetsForSampleIDs];
                            // B1 becomes "<title>-<group header>-<group value>".
                            newWorksheet.Cells[1, 2] = newWorksheet.Cells[1, 2].Value.ToString() + "-" + prefixOfName + groupNameNumberI;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            return true;
        }//////////////////////////////////////////////////////////////////////Method --> CreateWorkSheetsAndCountersOfOtusForGroupsOfSampleIds() ENDS HERE.

        //////////////////////////////////////////////////////////////////////Method --> GetIthGroupForSampleId(int i,string sId)
        //This method returns the ith group for the corresponding sample ID in a global datastructure containing lines from variable mapping txt file.
        public static String GetIthGroupForSampleId(int i,String sIdOrGroups)
        {
            // i is 1-based from the BarcodeName column: with BarcodeName at index 1, i = 1 reads
            // field 2. Returns null when the key is not in the mapping.
            if (!Utilities._mappingTextDictionary.ContainsKey(sIdOrGroups))
            {
                return null;
            }
            String lineForsId = Utilities._mappingTextDictionary[sIdOrGroups];
            String[] partsOfLineForSampleId = lineForsId.Split(new char[] { '\t' });
            // In range for 1 <= i <= group count, since every stored line has the header's column
            // count.
            return partsOfLineForSampleId[i + Utilities._barcodenameIndex];
        }//////////////////////////////////////////////////////////////////////Method --> GetIthGroupForSampleId()  ENDS HERE.

        //////////////////////////////////////////////////////////////////////Method --> void WriteLineageInWorksheetsOfGroupsOfSampleIdsIfFrequencyIsNonZero(string[] partsOfLine, Sheets myWorkSheets, int start)
        //This method  writes lineage data for each taxonomic rank, if available, to the corresponting cell in a row in the sheet of a group Name, if relative 
        //summed-up sample IDs frequency in an OTU is non-zero.
        public static void WriteLineageInWorksheetsOfGroupsOfSampleIdsIfFrequencyIsNonZero(string[] partsOfLine, Sheets myWorkSheets, int start)
        {
            // Sums each group's sample frequencies for this OTU and writes one row per group with
            // a non-zero sum. Example: S1 = 3 and S2 = 5, both in Control, give one Control row
            // with 8.
            int length = partsOfLine.Length;
            String mOtuId = partsOfLine[0];
            String[] levels = Utilities.GetAllRanks(partsOfLine[0] + " " + Utilities.AppendSemiColonToTaxonomyIfNeeded(partsOfLine[1]));
            // Totals restart for every OTU line. Both dictionaries hold the same keys because they
            // were filled together when the sheets were made.
            foreach (String groupName in Utilities.sampleIdOrGroupNameToWorksheet.Keys)
            {
                Utilities.groupNameToTotalFrequenciesForAnOtu[groupName] = 0;
            }
            for (int i = start; i < length; ++i)
            {
                Double d;
                if (Double.TryParse(partsOfLine[i], out d) 
                    && Math.Abs(d - 0) > Double.Epsilon)
                {
                    int indexOfSampleId = i - start;
                    String sampleId = Utilities._listOfSampleIDsFromOtuFile[indexOfSampleId];
                    for (int j = 1; j <= Utilities._numberOfGroupsInVariableMapping2TxtFile; ++j)
                    {
                        // Each sample adds to one group per group column. A sample missing from
                        // the mapping makes the indexer throw ArgumentNullException, which is not
                        // caught here.
                        String groupNameNumberJ = GetIthGroupForSampleId(j,sampleId);
                        //we assume that only only one sample ID can be mapped to single group.
                        Utilities.groupNameToTotalFrequenciesForAnOtu[groupNameNumberJ]
                            += d;
                    }

                }

            }
            foreach (String groupNameJ in Utilities.groupNameToTotalFrequenciesForAnOtu.Keys)
            {
                double totalFrequencyForGroupNameJ = Utilities.groupNameToTotalFrequenciesForAnOtu[groupNameJ];
                if (Math.Abs(totalFrequencyForGroupNameJ - 0) > Double.Epsilon)
                {
                    Worksheet mWsheet = myWorkSheets[groupNameJ];
                    int numberOfEntriesJ = Utilities.sampleIdOrGroupNameToWorksheet[groupNameJ];
                    ++numberOfEntriesJ;
                    // The counter is stored before writing here, but the nth entry still lands on
                    // row 6 + n.
                    Utilities.sampleIdOrGroupNameToWorksheet[groupNameJ] = numberOfEntriesJ;
                    int lineIndexToStartOverWriting = Utilities.NUMBER_OF_LINES_BEFORE_FIRST_LINE_WITH_INFO_FROM_OTU_TXT_FILE + numberOfEntriesJ;
                    mWsheet.Cells[lineIndexToStartOverWriting, 1] = mOtuId;
                    mWsheet.Cells[lineIndexToStartOverWriting, 2] = totalFrequencyForGroupNameJ;
                    WriteLineageOnCellsOfKronaChartOnLine(levels, mWsheet, lineIndexToStartOverWriting);
                }


            }
        }//////////////////////////////////////////////////////////////////////Method --> WriteLineageInWorksheetsOfGroupsOfSampleIdsIfFrequencyIsNonZero() ENDS HERE.

    }//////////////////////////////////////////////////////////////////////class OTUs ENDS HERE.

}
