/*
 * Tests the mapping-file editor behind Edit Mapping File: each test works on its grid while the
 * modal editor is open, clicks Update or Cancel, then checks the file and the reloaded mapping.
 * Where no public call exists, private WinForms methods are reached by reflection: WndProc to
 * deliver raw mouse and context-menu messages, and OnCellEndEdit to end an edit in the new row.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using krona;
using Xunit;

namespace KronaCharts.Tests
{
    public class MapEditTests : KronaWindow
    {
        private readonly string mappingFile;

        public MapEditTests()
        {
            // Two samples, S1 in G1 and S2 in G2; row 1 of the grid is S2.
            mappingFile = MappingFile("S1\tAAA\tGT\tB1\tG1\tProj\tone", "S2\tCCC\tGT\tB2\tG2\tProj\ttwo");
            Browse(Write("analysisfiles/ProjOTU.txt", OtuHeader, "otu1\tk__Bacteria;p__Firmicutes\tx\t\t\ty\tz\t10\t0"));
        }

        // clicks Edit Mapping File and hands the editor's grid to edit, then clicks the editor's button
        private void EditMapping(Action<DataGridView> edit, string button)
        {
            var texts = Click("btnMapEdit", editor =>
            {
                edit((DataGridView)editor.Controls.Find("grdMapData", true)[0]);
                ((Button)editor.Controls.Find(button, true)[0]).PerformClick();
            });
            // The editor is expected to be the only modal window, identified by its title.
            Assert.Equal(new[] { "Mapping File Editor" }, texts);
        }

        private static void Type(DataGridView grid, int row, string text)
        {
            grid.CurrentCell = grid["Groups", row];
            // true selects the cell's whole text, and EndEdit commits the typed value.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        // a message to control as the window system sends it, at a point of the control
        private static void Send(Control control, int message, int wParam, Point at)
        {
            // lParam packs y in the high 16 bits and x in the low ones: (10, 20) gives 20 × 65536
            // + 10 = 1310730, and (-1, -1) gives -1.
            var m = Message.Create(control.Handle, message, (IntPtr)wParam, (IntPtr)((at.Y << 16) | (at.X & 0xFFFF)));
            // Calling WndProc directly handles the message at once, without a real input queue.
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { m });
        }

        // opens the grid's context menu from the keyboard and clicks one of its items
        private static void ContextMenuClick(DataGridView grid, string item)
        {
            const int WM_CONTEXTMENU = 0x7B, WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202;
            // A point of (-1, -1) is how a keyboard-opened context menu is reported.
            Send(grid, WM_CONTEXTMENU, 0, new Point(-1, -1));
            // Read after opening, because item bounds are in the menu strip's own coordinates.
            Rectangle bounds = grid.ContextMenuStrip.Items[item].Bounds;
            var center = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
            // The move selects the item; the press, with left-button flag 1, and the release then
            // click it.
            Send(grid.ContextMenuStrip, WM_MOUSEMOVE, 0, center);
            Send(grid.ContextMenuStrip, WM_LBUTTONDOWN, 1, center);
            Send(grid.ContextMenuStrip, WM_LBUTTONUP, 0, center);
        }

        [Fact]
        public void UpdateWritesTheEditedGroupAndTheMappingIsLoadedAgain()
        {
            EditMapping(grid => Type(grid, 1, "G3"), "btnMapUpdate");

            Assert.Equal(new[] { MappingHeader, "S1\tAAA\tGT\tB1\tG1\tProj\tone", "S2\tCCC\tGT\tB2\tG3\tProj\ttwo" }, File.ReadAllLines(mappingFile));
            // The mapping is loaded again, so the dictionary shows the new group.
            Assert.Equal("S2\tCCC\tGT\tB2\tG3\tProj\ttwo", Utilities._mappingTextDictionary["S2"]);
        }

        [Fact]
        public void AnEditEndedInTheNewRowLeavesTheOtherRowsAsTheyWere()
        {
            // the grid's own end of an edit in the new row's Groups cell (Mono's grid fails when it adds that row itself)
            EditMapping(grid => typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["Groups"].Index, grid.NewRowIndex) }), "btnMapUpdate");

            Assert.Equal(new[] { MappingHeader, "S1\tAAA\tGT\tB1\tG1\tProj\tone", "S2\tCCC\tGT\tB2\tG2\tProj\ttwo" }, File.ReadAllLines(mappingFile));
        }

        [Fact]
        public void ALineWithMoreFieldsThanTheHeaderKeepsThemInANewColumn()
        {
            // Rewrites the mapping after the constructor's browse; the editor reads this file.
            MappingFile("S1\tAAA\tGT\tB1\tG1\tProj\tone\textra", "S2\tCCC\tGT\tB2\tG2\tProj\ttwo");

            EditMapping(grid => Type(grid, 1, "G3"), "btnMapUpdate");

            // The extra field gets a column named Column1, and S2, which lacks it, gains an empty
            // last field.
            Assert.Equal(new[] { MappingHeader + "\tColumn1", "S1\tAAA\tGT\tB1\tG1\tProj\tone\textra", "S2\tCCC\tGT\tB2\tG3\tProj\ttwo\t" }, File.ReadAllLines(mappingFile));
        }

        [Fact]
        public void CancelLeavesTheFileAsItWas()
        {
            // The whole text is compared, line endings included.
            string before = File.ReadAllText(mappingFile);

            EditMapping(grid => Type(grid, 1, "G3"), "btnCancel");

            Assert.Equal(before, File.ReadAllText(mappingFile));
        }

        [Fact]
        public void CopyThenPastePutsOneCellsTextIntoAnother()
        {
            EditMapping(grid =>
            {
                grid.CurrentCell = grid["Groups", 0];
                ContextMenuClick(grid, "tsmCopy");
                grid.CurrentCell = grid["Description", 1];
                ContextMenuClick(grid, "tsmPaste");
            }, "btnMapUpdate");

            // G1, copied from S1's Groups, replaces S2's Description.
            Assert.Equal("S2\tCCC\tGT\tB2\tG2\tProj\tG1", File.ReadAllLines(mappingFile)[2]);
        }
    }
}
