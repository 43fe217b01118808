/*
 * Unit tests of the static lineage and OTU-table helpers; refusals show a message box, which
 * Answering catches.
 */
using System.Collections.Generic;
using krona;
using Xunit;

namespace KronaCharts.Tests
{
    public class RulesTests
    {
        [Fact]
        public void GetAllRanksPutsRanksInTheirPlacesLowerCasedAndOtherRanksAfterSpecies()
        {
            string[] ranks = Utilities.GetAllRanks("otu1 ;k__Bacteria; P__Firmicutes;x__Extra;g__Strep");

            // Slots 1 to 7 hold kingdom to species by prefix, lowercased and trimmed; the unknown
            // x__ goes after them, and the first field stays as it is.
            Assert.Equal(new[] { "otu1 ", "k__bacteria", "p__firmicutes", null, null, null, "g__strep", null, "x__extra" }, ranks);
            Assert.Equal(3, Utilities._numberOfBasicRanksOnLineBeingProcessed);
            Assert.Equal(1, Utilities._numberOfNonBasicRanksOnLineBeingProcessed);
        }

        [Theory]
        [InlineData("", "input line is empty or null")]
        [InlineData("k__Bacteria", "does not have a semicolon")]
        [InlineData("Bacteria;Firmicutes", "does not have any __")]
        public void GetAllRanksRefusesALineWithoutRanks(string line, string refusal)
        {
            // Starting non-null lets Assert.Null show that the call returned null.
            string[] ranks = new string[0];

            var messages = KronaWindow.Answering(() => ranks = Utilities.GetAllRanks(line));

            Assert.Null(ranks);
            Assert.Contains(refusal, Assert.Single(messages));
        }

        [Theory]
        [InlineData("k__Bacteria;p__Firmicutes", ";k__Bacteria;p__Firmicutes")]
        [InlineData("Root;k__Bacteria", "Root;k__Bacteria")]
        public void AppendSemiColonToTaxonomyIfNeededOnlyBeforeALeadingKingdom(string taxonomy, string expected)
        {
            // Only a lineage starting with k__ gains a leading semicolon.
            Assert.Equal(expected, Utilities.AppendSemiColonToTaxonomyIfNeeded(taxonomy));
        }

        [Fact]
        public void SampleIdsFollowTheSevenNonEmptyHeaders()
        {
            // Empty headers are skipped: the seven named ones are passed over, leaving S1 and S2.
            List<string> sampleIds = OTUs.GetListOfSampleIDsFromOtuFile("#OTU ID\tConsensus lineage\t\tc3\tc4\tc5\tc6\tc7\tS1\t\tS2");

            Assert.Equal(new[] { "S1", "S2" }, sampleIds);
        }

        [Fact]
        public void AddFrequenciesOfSampleIdsSumsTheNumbersFromStart()
        {
            // From index 2, x adds nothing and 2.5 + 5 = 7.5; the 9 before the start is left out.
            Assert.Equal(7.5, OTUs.AddFrequenciesOfSampleIds(new[] { "otu1", "9", "x", "2.5", "5" }, 2));
        }
    }
}
