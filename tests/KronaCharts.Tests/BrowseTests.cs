/*
 * Tests what picking an OTU table does: Browse replays the browse button's steps, then the blank
 * count, project name, mapping dictionary and shown messages are checked. Mapping files are
 * written in analysisfiles or in fasta-qual-mapping-files to cover loading, making one from the
 * other, and refusals.
 */
using System.IO;
using System.Windows.Forms;
using krona;
using Xunit;

namespace KronaCharts.Tests
{
    public class BrowseTests : KronaWindow
    {
        private string OtuFile()
        {
            // Between the lineage and the sample frequencies this line has two empty fields, which
            // is the blank count the first test expects.
            return Write("analysisfiles/ProjOTU.txt", OtuHeader, "otu1\tk__Bacteria;p__Firmicutes\tx\t\ty\t\tz\t10\t0\t5");
        }

        [Fact]
        public void BrowseCountsBlankColumnsNamesTheProjectAndLoadsTheMapping()
        {
            MappingFile("S1\tAAA\tGT\tB1\tG1\tProj\tone", "S2\tCCC\tGT\tB2\tG2\tProj\ttwo");

            Assert.Empty(Browse(OtuFile()));

            Assert.Equal("2", Find<TextBox>("txtBox_numberOfBlanks").Text);
            Assert.Equal("Proj", Window.ProjectName);
            Assert.Equal(new[] { "Groups", "S1", "S2" }, Utilities._mappingTextDictionary.Keys);
            // Only the Groups column lies between BarcodeName and ProjectName in MappingHeader.
            Assert.Equal(1, Utilities._numberOfGroupsInVariableMapping2TxtFile);
            // Three lines are read: the header and the two samples.
            Assert.Contains("3 \t Lines read from \n\t\t" + Path.Combine(AnalysisFiles, "Proj-variable-mapping2.txt"), Find<TextBox>("textBox_Kingdoms").Text);
        }

        [Fact]
        public void TheMappingFileIsMadeFromTheFastaQualMappingFile()
        {
            Write("fasta-qual-mapping-files/Projmapping2.txt",
                "#SampleID\tBarcodeSequence\tLinkerPrimerSequence\tBarcodeName\tProjectName\tDescription",
                "S1\tAAA\tGT\tB1\tProj\tone");

            Assert.Empty(Browse(OtuFile()));

            // The made file takes MappingHeader and puts a single space as the Groups field
            // between BarcodeName and ProjectName.
            Assert.Equal(new[] { MappingHeader, "S1\tAAA\tGT\tB1\t \tProj\tone" }, File.ReadAllLines(Path.Combine(AnalysisFiles, "Proj-variable-mapping2.txt")));
            Assert.Equal(new[] { "Groups", "S1" }, Utilities._mappingTextDictionary.Keys);
        }

        [Fact]
        public void AFastaQualMappingFileWithAShortLineLeavesNoPartOfAMappingFile()
        {
            // S2 has two fields against a six-column header.
            Write("fasta-qual-mapping-files/Projmapping2.txt",
                "#SampleID\tBarcodeSequence\tLinkerPrimerSequence\tBarcodeName\tProjectName\tDescription",
                "S1\tAAA\tGT\tB1\tProj\tone", "S2\tCCC");

            Assert.Equal(new[] { "No variable-mapping2.txt file exists for project Proj\n" }, Browse(OtuFile()));

            // No half-written mapping file is left behind.
            Assert.False(File.Exists(Path.Combine(AnalysisFiles, "Proj-variable-mapping2.txt")));
        }

        [Fact]
        public void BlankColumnsAreCountedWhenADataLineHasMoreFieldsThanTheHeader()
        {
            MappingFile("S1\tAAA\tGT\tB1\tG1\tProj\tone");

            // This line has three empty fields, plus a fourth frequency past the three sample
            // headers; the count still comes out 3.
            Assert.Empty(Browse(Write("analysisfiles/ProjOTU.txt", OtuHeader, "otu1\tk__Bacteria;p__Firmicutes\tx\t\t\t\tz\t10\t0\t5\t7")));

            Assert.Equal("3", Find<TextBox>("txtBox_numberOfBlanks").Text);
        }

        [Theory]
        [InlineData("#SampleID\tBarcodeName\tGroups", "S1\tB1\tG1", "BarcodeName appears after ProjectName")]
        [InlineData("#SampleID\tBarcodeName\tProjectName", "S1\tB1\tProj", "Non-positive number of groups: 0")]
        [InlineData("#SampleID\tBarcodeName\tGroups\tProjectName", "S1\tB1\tG1", "has a number of columns ( 3 ) different from the number of columns ( 4 )")]
        [InlineData("#SampleID\tBarcodeName\tGroups\tProjectName", "S1\tB1\tG1\tProj\nS1\tB1\tG2\tProj", "Sample ID S1 appears on more than one line")]
        public void AMappingFileWithoutItsColumnsIsRefused(string header, string line, string refusal)
        {
            // In the last case the embedded newline makes two lines with sample ID S1.
            Write("analysisfiles/Proj-variable-mapping2.txt", header, line);

            var messages = Browse(OtuFile());

            // Each refusal is followed by a general loading error, so exactly two messages are
            // expected.
            Assert.Equal(2, messages.Count);
            Assert.Contains(refusal, messages[0]);
            Assert.StartsWith("Error while loading ", messages[1]);
        }
    }
}
