/*
 * Parses semicolon-separated taxonomy strings whose entries carry two-letter prefixes such as k__
 * or g__, and holds the program's shared static settings and lookup tables. GetAllRanks does the
 * main work: it splits a line and uses CountNumberOfBasicRanks to size its result. It files each
 * of the seven basic ranks into a fixed slot and the other ranks after them, and leaves per-line
 * counts in static fields. Bad input is reported through a MessageBox and a null return rather
 * than an exception, and two small helpers write to WinForms TextBoxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace krona
{
    public static class Utilities
    {

        public const string KRONAXLSM = "Krona.xlsm";

        public const string KRONA = "Krona";

        public  const int NUMBER_OF_LINES_BEFORE_FIRST_LINE_WITH_INFO_FROM_OTU_TXT_FILE = 6;

        /// <summary>
        /// Values equal the slots GetAllRanks gives k__ through s__; slot 0 of its result holds the
        /// line's first segment, which is why numbering starts at 1.
        /// </summary>
        public enum IndicesOfRankNames
        {

            Kingdom = 1,
            Phylum = 2,
            Class = 3,
            Order = 4,
            Family = 5,
            Genus = 6,
            Species = 7
        }

        public static readonly char[] SemiColon = new char[] { ';' };//k__Archaea;p__Euryarchaeota;c__Thermococci;o__Thermococcales;f__Thermococcaceae;g__Thermococcus
        /// <summary>
        /// Same order as IndicesOfRankNames, so the prefix at position i lands in result slot i +
        /// 1.
        /// </summary>
        public static readonly string[] BasicRanks = new string[] { "k__", "p__", "c__", "o__", "f__", "g__", "s__" };
        /// <summary>
        /// Static initializers run in text order, so this must stay below BasicRanks; moved above
        /// it, it would read a null array and the type initializer would throw.
        /// </summary>
        public static readonly int NumberOfBasicRanks = Utilities.BasicRanks.Length;


        public static readonly char[] _separatorTab = new[] { '\t' };
        public static readonly char[] _separatorNewLine = new[] { '\n' };
        public static readonly char[] _separatorSemicolon = new[] { ';' };


       
        public static char[] _dashAndDot = new char[] { '-', '.' };


        
       
        /// <summary>
        /// Lowercase because KingdomNameIsValid compares with case-sensitive Contains; UNSPECIFIED
        /// is not among the names it accepts.
        /// </summary>
        public const string ARCHAEA = "archaea";
        public const string BACTERIA = "bacteria";
        public const string EUKARYOTA = "eukaryota";
        public const string FUNGI = "fungi";
        public const string METAZOA = "metazoa";
        public const string VIRIDIPLANTAE = "viridiplantae";
        public const string UNSPECIFIED = "kingdomunspecified";
       
       
       
        public static readonly Dictionary<string, string> _mappingTextDictionary = new Dictionary<string, string>();

        public static SortedDictionary<string, int> kingdomsFoundInOtuTxtFile = new SortedDictionary<string, int>();
        public static SortedDictionary<string, int> sampleIdOrGroupNameToWorksheet = new SortedDictionary<string, int>();

        public static SortedDictionary<string, double> groupNameToTotalFrequenciesForAnOtu = new SortedDictionary<string, double>();



        public const int NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID = 7;

        

        //variables

        public static int NUMBER_OF_BLANK_COLUMNS_BETWEEN__2ND_AND_8th_Columns;
        public static int NUMBER_OF_COLUMNS_BEFORE_FREQUENCY_OF_1ST_SAMPLE_ID_AFTER_REMOVING_BLANK_COLUMNS;

        public static string _selectedDirectory;

        /// <summary>
        /// Set by every GetAllRanks call and reset to 0 at its start, so they describe only the
        /// most recent line, including one that was rejected.
        /// </summary>
        public static int _numberOfBasicRanksOnLineBeingProcessed;
        public static int _numberOfNonBasicRanksOnLineBeingProcessed;

        public static List<string> _listOfSampleIDsFromOtuFile;



        public static int _selectedIndexToLimitOfTaxonNamesDesiredIfAny;//limit of taxon names to k__; or p__; or c__; or o__; or f__; or g__; or s__;


        public static int _numberOfColumns;
        public static int _barcodenameIndex;
        public static int _projectnameIndex;

        public static int _numberOfGroupsInVariableMapping2TxtFile;









        /// <summary>
        /// Counts distinct prefixes present, not entries: "k__A;p__B;p__C" gives 2, because each of
        /// the seven prefixes counts at most once. Entries are lowercased and stripped of spaces
        /// before matching, null entries are skipped, and a null sequence gives 0.
        /// </summary>
        public static int CountNumberOfBasicRanks(IEnumerable<String> pOfLine)
        {
            if (pOfLine == null)
            {
                return 0;
            }

            return BasicRanks.Count(r => pOfLine.Any(t => t != null && t.ToLower().Trim(' ').StartsWith(r)));
        }

        //------------------------------------------
        public static int GetIndexAfterDoubleUnderscore(string fullRankName)
        {
            // With no "__", IndexOf returns -1, so the result is 1 rather than an error; for
            // "p__Foo" it is 1 + 2 = 3.
            int indexOfDoubleUnderScore = fullRankName.IndexOf("__");
            int indexAfterDoubleUnderScore = indexOfDoubleUnderScore + 2;
            return indexAfterDoubleUnderScore;
        }


        //-----------------------------

        public static string GetPartAfterDoubleUnderscoresFromWellDefinedRank(string rank)
        {
            int indexOfLastChar = rank.Length;
            int indexAfterDoubleUnderScore = Utilities.GetIndexAfterDoubleUnderscore(rank);
            // Takes the rest of the string from that index: "g__Thermococcus" gives
            // "Thermococcus". Expects a rank that contains "__".
            string res = rank.Substring(indexAfterDoubleUnderScore, indexOfLastChar - indexAfterDoubleUnderScore);
            return res;
        }


        public static bool KingdomNameIsValid(string kingdomName)
        {
            // Substring and case-sensitive: "k__bacteria" passes but "Bacteria" does not, so
            // callers need lowercased input.
            if (kingdomName.Contains(BACTERIA))
            {
                return true;
            }

            if (kingdomName.Contains(EUKARYOTA))
            {
                return true;
            }

            if (kingdomName.Contains(FUNGI))
            {
                return true;
            }

            if (kingdomName.Contains(ARCHAEA))
            {
                return true;
            }

            if (kingdomName.Contains(METAZOA))
            {
                return true;
            }

            if (kingdomName.Contains(VIRIDIPLANTAE))
            {
                return true;
            }

            return false;
        }



        //------------------------------------------

        public static string[] GetAllRanks(string line)
        {
            // Reset before the guards so that an early null return leaves both counts at 0 instead
            // of the previous line's values.
            _numberOfBasicRanksOnLineBeingProcessed = 0;
            _numberOfNonBasicRanksOnLineBeingProcessed = 0;

            // Each guard shows a message box and returns null, so callers must check for null
            // before using the result.
            if ( string.IsNullOrEmpty(line) )
            {
                MessageBox.Show("Error? in Utilities.cs-GetAllRanks(line)-on about line 93?: input line is empty or null" + line + Environment.NewLine);
                return null;
            }

            if ( !line.Contains(";") )
            {
                MessageBox.Show("Error? in Utilities.cs-GetAllRanks(line)-on about line 102?: input line does not have a semicolon" + line + Environment.NewLine);
                return null;
            }

            if (!line.Contains("__"))
            {
                MessageBox.Show("Error? in Utilities.cs-GetAllRanks(line)-on about line 112?: input line does not have any __" + line + Environment.NewLine);
                return null;
            }
            
            // RemoveEmptyEntries means a leading ";" (as added by
            // AppendSemiColonToTaxonomyIfNeeded) or a ";;" produces no empty parts.
            string[] partsOfLine = line.Split( SemiColon, StringSplitOptions.RemoveEmptyEntries );

           // Counts every entry with "__", duplicates included; subtracting the distinct basic
           // count below turns each repeated basic prefix into a non-basic one, which reserves an
           // overflow slot for it.
           int totalNumberOfRanks = partsOfLine.Count(t => { return t.Contains("__"); });

            _numberOfBasicRanksOnLineBeingProcessed = Utilities.CountNumberOfBasicRanks( partsOfLine );
            _numberOfNonBasicRanksOnLineBeingProcessed = totalNumberOfRanks - _numberOfBasicRanksOnLineBeingProcessed;

            // Slot 0, plus one slot per non-basic entry, plus seven fixed basic slots:
            // "OTU1;k__Archaea;p__Euryarchaeota" gives 0 + 1 + 7 = 8.
            int res_length = _numberOfNonBasicRanksOnLineBeingProcessed + 1;

            if ( _numberOfBasicRanksOnLineBeingProcessed <= Utilities.NumberOfBasicRanks )
            {
                res_length += Utilities.NumberOfBasicRanks;
            }
            else
            {
                res_length += _numberOfBasicRanksOnLineBeingProcessed;
            }

            string[] res = new string[res_length];

            // Overflow slots start at 8, just past the fixed basic slots, and fill in input order.
            int count = Utilities.NumberOfBasicRanks + 1;

            int countBasicRanksSoFar = 0;

            foreach ( string t in partsOfLine )
            {
                if ( t.Contains("__") )
                {
                    string rank = t.ToLower().Trim( ' ' );

                    int index = 0;

                    if ( rank.StartsWith( "k__" ) )
                    {
                        index = 1; countBasicRanksSoFar++;
                    }

                    else if ( rank.StartsWith( "p__" ) )
                    {
                        index = 2; countBasicRanksSoFar++;
                    }

                        else  if ( rank.StartsWith( "c__" ) )
                        {
                        index = 3; countBasicRanksSoFar++;
                        }

                        else if ( rank.StartsWith( "o__" ) )
                        {
                        index = 4; countBasicRanksSoFar++;
                        }

                        else if ( rank.StartsWith( "f__" ) )
                        {
                        index = 5; countBasicRanksSoFar++;
                        }

                        else if ( rank.StartsWith( "g__" ) )
                        {
                        index = 6; countBasicRanksSoFar++;
                        }

                        else if ( rank.StartsWith( "s__" ) )
                        {
                        index = 7; countBasicRanksSoFar++;
                        }
 
                        else 
                        {
                            if ( _numberOfNonBasicRanksOnLineBeingProcessed == 0 )
                            {
                                MessageBox.Show("ERROR in Utilities.cs-GetAllRanks(line)-on about line 214: input line is not supossed  to have any non-basic rank !!!" + line + Environment.NewLine);
                                return null;
                            }

                        index = count++;
                        }



                        // A second entry with the same basic prefix finds its slot taken and moves
                        // to the next overflow slot, so the first occurrence keeps the fixed slot;
                        // for "k__A;p__B;p__C" the size is 9 and p__c goes to slot 8.
                        if ( !string.IsNullOrEmpty( res[index] ) )
                        {
                        index = count++;
                        }

                        // Stored lowercased and space-trimmed; unused basic slots stay null.
                        res[index] = rank;
                }
            }

            // Slot 0 gets the first non-empty segment as written, not lowercased; if that segment
            // is itself a rank, it appears here and again in its own slot.
            res[0] = partsOfLine[0];

            return res;
        }



        //--------------------
        public static void resetTextBoxMultiLineProperty( TextBox t, bool value )
        {
            // Any exception, such as one from a null TextBox, is shown in a message box and not
            // rethrown.
            try
            {
                t.Multiline = value;
            }

            catch ( Exception e )
            {
                MessageBox.Show( e.Message );
            }
        }

        public static void ConsoleWrite(TextBox textBox_Kingdoms, string  s)
        {
            // Clearing first makes each call replace the box's text instead of adding to it.
            textBox_Kingdoms.Clear();

            textBox_Kingdoms.AppendText( s );
        }


        //-----------------------
        public static string AppendSemiColonToTaxonomyIfNeeded(string taxonomy)
        {
            // Prepends ";" (despite the name) when the first "k__", matched case-insensitively,
            // comes before the first ";": "k__A;p__B" becomes ";k__A;p__B", while "OTU;k__A" is
            // unchanged.
            int IndexForSemiColon = taxonomy.IndexOf(";");
            int IndexForKingdom   = taxonomy.ToLower().IndexOf("k__");

            // When "k__" is absent its index is -1, so any taxonomy with a ";" still gets the
            // prefix; a taxonomy with no ";" is never changed.
            if (IndexForKingdom < IndexForSemiColon)
            {
                return ";" + taxonomy;
            }

            return taxonomy;
        }

        //-------------------------


    }//end class Utilities


}
