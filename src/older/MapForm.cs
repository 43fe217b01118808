/*
 * Loads a tab-separated mapping file into a DataTable bound to the grid, lets the user edit it,
 * and on update writes the table back over the same file. The caller must set varMapFile before
 * the form loads, because the Load handler reads it. After any cell edit, the edited row's Groups
 * value is copied to every row with the same #SampleID. A context menu on the grid copies the
 * selection to the clipboard or pastes clipboard text into the selected cells.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace krona
{
    public partial class MapForm : Form
    {
        public string varMapFile;
        public DataTable dtMapping;
        /// <summary>
        /// Set to true whenever the grid paints; CellLeave returns early until then.
        /// </summary>
        public bool GridLoaded;

        public MapForm()
        {
            InitializeComponent();
            GridLoaded = false;
        }

        private void MapForm_Load(object sender, EventArgs e)
        {
            dtMapping = ParseTabFileToDataTable(varMapFile, "Mapping", new List<string>(), true);
            grdMapData.DataSource = dtMapping;
        }

        /// <summary>
        /// When useHeader is true, columns come from the first line, otherwise from fields.
        /// Trailing tabs are trimmed before splitting. For example, the header
        /// "#SampleID\tGroups\t" gives two columns, and a later line "S1\tA\tx" adds a third. An
        /// empty file yields a table with no columns and no rows.
        /// </summary>
        private DataTable ParseTabFileToDataTable(string TabFile, string tablename, List<string> fields, bool useHeader)
        {
            var dt = new DataTable(tablename);

            bool HeaderHandled = false;
            using (var f = new StreamReader(TabFile))
            {
                while (!f.EndOfStream)
                {
                    if (HeaderHandled == false)
                    {
                        if (useHeader == false)
                        {
                            foreach (var field in fields)
                                dt.Columns.Add(field);
                        }
                        else
                        {
                            var header = f.ReadLine();
                            header = header.TrimEnd(new char[] { '\t' });
                            foreach (var field in header.Split(new char[] { '\t' }))
                                dt.Columns.Add(field);
                        }
                        HeaderHandled = true;
                    }
                    else
                    {
                        var line = f.ReadLine();
                        line = line.TrimEnd(new char[] { '\t' });
                        // Blank lines, and lines holding only tabs, produce no row.
                        if (line == "")
                            continue;
                        var lineItems = line.Split(new char[] { '\t' }).ToList();
                        int j = 0;
                        // A row wider than the current columns adds unnamed columns, which
                        // DataTable names Column1, Column2 and so on, so no value is lost.
                        while (dt.Columns.Count < lineItems.Count)
                            dt.Columns.Add();
                        var newRow = dt.NewRow();
                        foreach (var l in lineItems)
                        {
                            newRow[j] = l;
                            j++;
                        }
                        dt.Rows.Add(newRow);
                    }
                }
            }

            return dt;
        }

        private void btnMapCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMapUpdate_Click(object sender, EventArgs e)
        {
            // Overwrites the file in the same tab layout that ParseTabFileToDataTable reads: a
            // header line of column names, then one line per row.
            StreamWriter sw = new StreamWriter(varMapFile, false);

            //Write header to file
            string header = null;
            foreach (DataColumn column in dtMapping.Columns)
            {
                header += column.ColumnName + "\t";
            }
            sw.WriteLine(header.TrimEnd(new char[] { '\t' }));

            //Write rows to file
            foreach (DataRow row in dtMapping.Rows)
            {
                // DBNull values become empty strings in the joined line.
                sw.WriteLine(String.Join("\t", row.ItemArray));
            }
            sw.Close();
            this.Close();
        }

        private void grdMapData_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (GridLoaded == false)
                return;
        }

        private void grdMapData_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

        }

        private void grdMapData_Paint(object sender, PaintEventArgs e)
        {
            this.GridLoaded = true;
        }

        private void grdMapData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            grdMapData.RefreshEdit();
            // The cells are looked up by column name, so the table must have columns named
            // #SampleID and Groups.
            string varSampleID = Convert.ToString(grdMapData["#SampleID", e.RowIndex].Value);
            string varGroup = Convert.ToString(grdMapData["Groups", e.RowIndex].Value);
            // Single quotes are doubled so the value forms a valid Select literal, for example
            // O'Brien becomes [#SampleID] = 'O''Brien'. The brackets are needed because the column
            // name starts with #.
            string sSelect = String.Format("[#SampleID] = '{0}'", varSampleID.Replace("'", "''"));
            foreach (DataRow dr in dtMapping.Select(sSelect))
                dr["Groups"] = varGroup;
            grdMapData.Refresh();
        }

        private void cmsEdit_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem tsi = e.ClickedItem;
            var cms = (ContextMenuStrip)sender;
            // SourceControl is the control the menu was opened on, which is grdMapData, the only
            // control using cmsEdit.
            var grid = (DataGridView)cms.SourceControl;

            switch (tsi.Text)
            {
                case "Copy":
                    var content = grid.GetClipboardContent();
                    if (content != null)
                        Clipboard.SetDataObject(content);
                    return;
                case "Paste":
                    if (Clipboard.ContainsText())
                    {
                        // Every selected cell receives the whole clipboard text; it is not split
                        // on tabs or lines.
                        foreach (var cell in grid.SelectedCells)
                        {
                            ((DataGridViewCell)cell).Value = Clipboard.GetData(DataFormats.Text);
                        }
                    }
                    break;
            }
        }
    }
}
