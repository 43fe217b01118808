/*
 * Loads a tab-separated mapping file into a DataTable, shows it in an editable grid and writes the
 * table back to the same file. The file path must be set before the form loads, because Load
 * parses it. Cancel closes without writing, and Update overwrites the file. When a cell edit ends,
 * the edited row's Groups value is copied to every row with the same #SampleID. The grid's context
 * menu copies selected cells to the clipboard and pastes clipboard text into them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace krona
{
    public partial class MapForm : Form
    {
        /// <summary>
        /// Read on Load and overwritten by Update, so it must point to an existing file before the
        /// form is shown.
        /// </summary>
        public string varMapFile;
        public DataTable dtMapping;
        /// <summary>
        /// Starts false in the constructor and becomes true on the grid's first paint. Later paints
        /// leave it true.
        /// </summary>
        public Boolean GridLoaded;

        public MapForm()
        {
            InitializeComponent();
            GridLoaded = false;
        }

        private void MapForm_Load(object sender, EventArgs e)
        {
            // Because useHeader is true, the empty field list is ignored and the columns come from
            // the file's first line.
            dtMapping = ParseTabFileToDataTable(varMapFile, "Mapping", new List<String>(), true);
            grdMapData.DataSource = dtMapping;
        }

        /// <summary>
        /// Returns an empty table with no columns if the file is empty. Blank lines are skipped. A
        /// row with more fields than there are columns adds default-named columns, and a row with
        /// fewer fields leaves its remaining cells DBNull.
        /// </summary>
        private DataTable ParseTabFileToDataTable(String TabFile, String tablename, List<String> fields, Boolean useHeader)
        {
            DataTable OutTable = new DataTable(tablename);
            Boolean headerRead = false;
            using (StreamReader srReader = new StreamReader(TabFile))
            {
                while (!srReader.EndOfStream)
                {
                    String inLine;
                    // In list mode, this pass reads no line, so the first line of the file is read
                    // as data on the next pass.
                    if (!headerRead)
                    {
                        if (useHeader)
                        {
                            //read headers
                            inLine = srReader.ReadLine();
                            // Trailing tabs are trimmed so they do not become extra columns. A
                            // repeated header name makes Columns.Add throw.
                            String[] inFields = inLine.TrimEnd('\t').Split('\t');
                            foreach (String inField in inFields)
                            {
                                OutTable.Columns.Add(inField);
                            }
                        }
                        else
                        {
                            //use fields given in fields
                            foreach (String fieldname in fields)
                            {
                                OutTable.Columns.Add(fieldname);
                            }
                        }
                        headerRead = true;
                    }
                    else
                    {
                        // Trimming trailing tabs drops empty trailing fields. For example,
                        // "S1\t\t" gives one value, and its other cells stay DBNull.
                        inLine = srReader.ReadLine().TrimEnd('\t');
                        if (!String.IsNullOrEmpty(inLine))
                        {
                            List<String> inFields = inLine.Split('\t').ToList<String>();
                            int Index = 0;
                            while (OutTable.Columns.Count < inFields.Count)
                            {
                                OutTable.Columns.Add();
                            }
                            DataRow newRow = OutTable.NewRow();
                            foreach (String inField in inFields)
                            {
                                newRow[Index] = inField;
                                Index++;
                            }
                            OutTable.Rows.Add(newRow);
                        }
                    }
                }
            }

            return OutTable;
        }

        private void btnMapCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMapUpdate_Click(object sender, EventArgs e)
        {
            //write datatables to file
            StreamWriter clsOutFile = new StreamWriter(varMapFile, false);

            //write headers
            String outLine = null;
            foreach (DataColumn clsColumn in dtMapping.Columns)
            {
                outLine = outLine + clsColumn.ColumnName + "\t";
            }
            clsOutFile.WriteLine(outLine.TrimEnd('\t'));

            //write rows
            foreach (DataRow clsRow in dtMapping.Rows)
            {
                // DBNull values join as empty strings, so the header's column count is kept when
                // the file is written back.
                clsOutFile.WriteLine(String.Join("\t", clsRow.ItemArray));
            }

            clsOutFile.Close();

            this.Close();
        }

        private void grdMapData_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void grdMapData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        private void grdMapData_Paint(object sender, PaintEventArgs e)
        {
            GridLoaded = true;
        }

        private void grdMapData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            grdMapData.RefreshEdit();

            // Assumes the header defines "#SampleID" and "Groups" columns, because the grid
            // indexer throws on an unknown column name.
            var sampleId = Convert.ToString(grdMapData["#SampleID", e.RowIndex].Value);
            var groupName = Convert.ToString(grdMapData["Groups", e.RowIndex].Value);

            // Single quotes are doubled for the Select filter syntax, and the brackets are needed
            // because of the '#'. For example, S'1 becomes [#SampleID] = 'S''1'.
            String strSearch = String.Format("[#SampleID] = '{0}'", sampleId.Replace("'", "''"));
            DataRow[] dtRows = dtMapping.Select(strSearch);
            foreach (DataRow currentRow in dtRows)
            {
                currentRow["Groups"] = groupName;
            }

            grdMapData.Refresh();
        }

        private void grdMapData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void grdMapData_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cmsEdit_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem clsItem = e.ClickedItem;
            ContextMenuStrip clsMenu = (ContextMenuStrip)sender;
            // This cast works because the grid is the control that opens this menu.
            DataGridView clsGrid = (DataGridView)clsMenu.SourceControl;
            switch (clsItem.Text)
            {
                case "Copy":
                    // Null when no cells are selected, so the clipboard is left unchanged.
                    DataObject clsContent = clsGrid.GetClipboardContent();
                    if (clsContent != null)
                    {
                        Clipboard.SetDataObject(clsContent);
                    }
                    break;
                case "Paste":
                    if (Clipboard.ContainsText())
                    {
                        foreach (DataGridViewCell cell in clsGrid.SelectedCells)
                        {
                            // Each selected cell receives the whole clipboard text. Multi-cell
                            // text copied from the grid is not split across the cells.
                            cell.Value = Clipboard.GetData(DataFormats.Text);
                        }
                    }
                    break;
                default:
                    // Any other menu item is ignored.
                    return;
            }
        }

    }
}
