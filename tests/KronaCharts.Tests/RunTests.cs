/*
 * Runs the whole program path without a mapping file: six OTUs go through Browse and Run, and the
 * workbook's sheets and cells, the messages and the summary are checked. A second test checks that
 * a bad blank count is refused before any file is needed.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace KronaCharts.Tests
{
    public class RunTests : KronaWindow
    {
        [Fact]
        public void RunWritesAWorksheetPerKingdomAndPerSampleId()
        {
            // otu3 has no taxonomy, otu4 an invalid kingdom, and otu5 only two frequencies for
            // three samples; these are the 3 skipped lines.
            string otuFile = Write("analysisfiles/ProjOTU.txt", OtuHeader,
                "otu1\tk__Bacteria;p__Firmicutes;c__Bacilli;o__Lactobacillales;f__Streptococcaceae;g__Streptococcus;s__mitis\tx\t\t\ty\tz\t10\t0\t5",
                "otu2\tk__Archaea;p__Euryarchaeota\tx\t\t\ty\tz\t1\t2\t0",
                "otu3\tUnassigned\tx\t\t\ty\tz\t1\t1\t1",
                "otu4\tk__Plantae;p__Chlorophyta\tx\t\t\ty\tz\t1\t1\t1",
                "otu5\tk__Bacteria;p__Bacteroidetes\tx\t\t\ty\tz\t4\t4",
                "otu6\tk__Bacteria;p__Proteobacteria\tx\t\t\ty\tz\t0\t3\t0");
            string template = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Krona.xlsm");
            // Deleting the template beside the executable checks that Run writes it again.
            File.Delete(template);

            // With no mapping file anywhere only this notice appears, and the sample worksheets
            // follow the header's IDs.
            Assert.Equal(new[] { "No variable-mapping2.txt file exists for project Proj\n" }, Browse(otuFile));
            Assert.Equal("2", Find<TextBox>("txtBox_numberOfBlanks").Text);
            var messages = Click("btn_runTest");

            Assert.True(File.Exists(template));
            Assert.Equal(2, messages.Count);
            Assert.Equal("plantae is NOT a valid kingdom Name", messages[0]);
            Assert.StartsWith("Warning: Line otu5", messages[1]);
            string workbook = Path.Combine(AnalysisFiles, "Proj-Krona.xlsm");
            Assert.Equal(new[] { "bacteria", "archaea", "S1", "S2", "S3" }, Sheets(workbook));
            // In bacteria, otu1 is 10+0+5 = 15 and otu6 is 0+3+0 = 3; kingdom to species fill D to
            // J without their prefixes.
            Assert.Equal(new object[] { "Proj", "otu1", 15d, "bacteria", "firmicutes", "bacilli", "lactobacillales", "streptococcaceae", "streptococcus", "mitis", "otu6", 3d, "proteobacteria", null },
                Cells(workbook, "bacteria", "B1", "A7", "B7", "D7", "E7", "F7", "G7", "H7", "I7", "J7", "A8", "B8", "E8", "A9"));
            Assert.Equal(new object[] { "Proj", "otu2", 3d, "archaea", "euryarchaeota", null }, Cells(workbook, "archaea", "B1", "A7", "B7", "D7", "E7", "F7"));
            // A sample sheet leaves out OTUs that are 0 there: otu6 is missing from S1, and otu1
            // from S2.
            Assert.Equal(new object[] { "Proj-S1", "otu1", 10d, "mitis", "otu2", 1d, null }, Cells(workbook, "S1", "B1", "A7", "B7", "J7", "A8", "B8", "A9"));
            Assert.Equal(new object[] { "Proj-S2", "otu2", 2d, "archaea", "otu6", 3d, null }, Cells(workbook, "S2", "B1", "A7", "B7", "D7", "A8", "B8", "A9"));
            Assert.Equal(new object[] { "Proj-S3", "otu1", 5d, null }, Cells(workbook, "S3", "B1", "A7", "B7", "A8"));
            string summary = Find<TextBox>("textBox_Kingdoms").Text;
            Assert.Contains("In worksheet bacteria 2 OTUs were inserted", summary);
            Assert.Contains("In worksheet archaea 1 OTUs were inserted", summary);
            Assert.Contains("3 OTUs were skipped", summary);
            Assert.Contains("In worksheet S2 2 OTUs were inserted", summary);
        }

        [Theory]
        [InlineData("", "Must type the # of blanks")]
        [InlineData("two", "must be an integer")]
        [InlineData("6", "must be an integer: 0, 1, 2, 3, 4 or 5")]
        public void RunRefusesABadNumberOfBlankColumns(string blanks, string refusal)
        {
            // Set without browsing, so the refusal has to come before any file is read.
            Find<TextBox>("txtBox_numberOfBlanks").Text = blanks;

            var messages = Click("btn_runTest");

            Assert.Contains(refusal, Assert.Single(messages));
            // The refusal also goes into the summary box.
            Assert.Contains(refusal, Find<TextBox>("textBox_Kingdoms").Text);
        }
    }
}
