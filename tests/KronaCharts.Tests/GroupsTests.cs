/*
 * Tests By Groups runs: S1 and S3 map to G1 and S2 to G2, so each group worksheet sums an OTU's
 * frequencies over its samples, with lineages cut after the chosen rank.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KronaCharts.Tests
{
    public class GroupsTests : KronaWindow
    {
        private readonly string workbook;

        public GroupsTests()
        {
            workbook = Path.Combine(AnalysisFiles, "Proj-Krona.xlsm");
            MappingFile("S1\tAAA\tGT\tB1\tG1\tProj\tone", "S2\tCCC\tGT\tB2\tG2\tProj\ttwo", "S3\tGGG\tGT\tB3\tG1\tProj\tthree");
            Browse(Write("analysisfiles/ProjOTU.txt", OtuHeader,
                "otu1\tk__Bacteria;p__Firmicutes;c__Bacilli\tx\t\t\ty\tz\t10\t0\t5",
                "otu2\tk__Archaea;p__Euryarchaeota;c__Methanobacteria\tx\t\t\ty\tz\t1\t2\t0"));
            // Checking By Groups shows the rank list used below.
            Find<CheckBox>("cb_ByGroups").Checked = true;
        }

        [Fact]
        public void ByGroupsWritesAWorksheetPerGroupCutAtTheChosenRankAndRunsAgain()
        {
            var ranks = Find<ComboBox>("comboBox_OtuTxttoLefseRemoveAfter");
            Assert.True(ranks.Visible);
            // Index 1 cuts after the phylum, leaving the class columns empty.
            ranks.SelectedIndex = 1;

            Assert.Empty(Click("btn_runTest"));
            // Deleting the workbook between runs checks that a second run in the same window
            // writes it anew without messages.
            File.Delete(workbook);
            Assert.Empty(Click("btn_runTest"));

            Assert.Equal(new[] { "bacteria", "archaea", "G1", "G2" }, Sheets(workbook));
            // G1 sums S1 and S3: otu1 is 10+5 = 15 and otu2 is 1+0 = 1.
            Assert.Equal(new object[] { "Proj-Groups-G1", "otu1", 15d, "bacteria", "firmicutes", null, "otu2", 1d, "euryarchaeota", null },
                Cells(workbook, "G1", "B1", "A7", "B7", "D7", "E7", "F7", "A8", "B8", "E8", "F8"));
            // otu1 is 0 in S2, so G2 holds only otu2.
            Assert.Equal(new object[] { "Proj-Groups-G2", "otu2", 2d, null }, Cells(workbook, "G2", "B1", "A7", "B7", "A8"));
            Assert.Equal(new object[] { 15d, "firmicutes", null }, Cells(workbook, "bacteria", "B7", "E7", "F7"));
        }

        [Fact]
        public void WithNoRankChosenNoToTheConfirmationWritesNoWorkbook()
        {
            // No rank is picked here; answering No is expected to stop the run.
            var messages = Click("btn_runTest", confirmation => confirmation.Controls.OfType<Button>().Single(button => button.Text == "No").PerformClick());

            Assert.Contains("Is this OK?", Assert.Single(messages));
            Assert.False(File.Exists(workbook));
        }
    }
}
