/*
 * Works out the possible names of a guitar chord from the frets a user clicked. Semitone offsets
 * from the clicked root string become interval names. These are sorted, deduplicated and expanded
 * into every enharmonic spelling of their b5, b6 and bb7 tones. Each spelling is joined into a
 * dash-separated string and looked up as a chord type. The constructor runs this whole pipeline
 * once per NineElevenThirteen mode, up to three times, and stops at the first mode that yields a
 * recognised chord. Each pass overwrites the shared public fields and rebuilds _guitarChords,
 * whose entries line up index for index with the spelling arrays.
 */
using System;
using System.Windows.Forms;
using LorveTix.MusicUtils.Defs;
using LorveTix.MusicUtils.Chords;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace GtrChordFinder
{
    public class ReverseChord
    {
        public string _strKeyNoteNameClicked = null;
        /// <summary>
        /// 1-based string number of the clicked root; per-string arrays are indexed with
        /// _rootStringNum - 1.
        /// </summary>
        public int _rootStringNum = -1;
        public int _rootFretNumClicked = -1;
        public int _rootFretNumNormalized = -1;
        public int[] _originalFretsClicked = null;
        /// <summary>
        /// Per-string frets where -1 marks an unplayed string and 0 an open string;
        /// BuildGuitarChords reads the first six entries.
        /// </summary>
        public int[] _fretsNormalized = null;
        /// <summary>
        /// Each entry carries a 1-based string number and the interval name written on that string
        /// in the as-clicked arrays.
        /// </summary>
        List<SemiToneFromRoot> _semiTonesFromRoot = null;
        public String[] _intervalsIncludingRoot = null;
        public String[] _intervalsIncludingRootSorted = null;
        public List<string> _intervalsIncludingRootSortedNoDups = null;
        /// <summary>
        /// One interval array per enharmonic spelling; index 0 keeps the spellings as computed, and
        /// later indices swap b5, b6 or bb7 for #4, #5 or 6.
        /// </summary>
        public String[][] _enharmonicIntervals = null;
        public String[] _enharmonicChordSpellingStrings = null;
        /// <summary>
        /// Parallel to _enharmonicChordSpellingStrings: true where the chord library recognised
        /// that spelling. Only those indices get a chord type, a key and a fully built GuitarChord.
        /// </summary>
        public bool[] _bEnharmonicChordSpellingStringsDefined = null;

        public List<GuitarChord> _guitarChords = new List<GuitarChord>();

        public ChordTypes[] _enharmonicChordSpelling_eChordTypes = null;
        public KeyNames[] _enharmonicChordSpelling_eChordKey = null;
        public string[][] _enharmonicIntervalsAsClicked = null; //viewing enharmonic interval arrays as clicked
        public string[] _enharmonicIntervalStringsAsClicked = null;
        public bool _ChordIsMoveable;
        public Color _clrAddedChordColor;

        private int _notesInChord = 0;

        public ReverseChord(int stringNum, int rootFretNumClicked, int rootFretNumNormalized, int[] originalFretsClicked, int[] fretsNormalized, string strNoteNameClicked, Color clrAddedChordColor)
        {
            _strKeyNoteNameClicked = strNoteNameClicked;
            _rootStringNum = stringNum;
            _rootFretNumClicked = rootFretNumClicked;
            _rootFretNumNormalized = rootFretNumNormalized;
            _originalFretsClicked = originalFretsClicked;
            _fretsNormalized = fretsNormalized;
            _clrAddedChordColor = clrAddedChordColor;

             // Counts every string whose fret is not -1.
             _notesInChord = CountNotesInChord(_fretsNormalized);

            // Computed once here; every ConstructChord pass reuses these offsets and only changes
            // how they are named.
            _semiTonesFromRoot = ChordConstructionHelper.CalculateSemiTonesFromRoot(_originalFretsClicked, _fretsNormalized, _rootStringNum);

            // Each ConstructChord call overwrites all derived fields and clears _guitarChords, so
            // the object ends holding the results of the last mode tried.
            ConstructChord(OBVARENConvert.NineElevenThirteen.NormalProcessing);

            // A single recognised spelling is enough to keep the NormalProcessing result and skip
            // both retries.
            bool bFoundDefinedChordSpellingStrings = false;
            for (int i = 0; i < _bEnharmonicChordSpellingStringsDefined.Length; i++)
            {
                if (_bEnharmonicChordSpellingStringsDefined[i])
                {
                    bFoundDefinedChordSpellingStrings = true;
                }
            }

            if (!bFoundDefinedChordSpellingStrings)
            {
                ConstructChord(OBVARENConvert.NineElevenThirteen.ReplaceWithTwoFourSix);
            }

            // The flag can still be false here only if the first pass found nothing, so this loop
            // judges the second pass alone. If that pass also finds nothing, the third mode runs,
            // and its result stands even when no spelling is recognised.
            for (int i = 0; i < _bEnharmonicChordSpellingStringsDefined.Length; i++)
            {
                if (_bEnharmonicChordSpellingStringsDefined[i])
                {
                    bFoundDefinedChordSpellingStrings = true;
                }
            }

            if (!bFoundDefinedChordSpellingStrings)
            {
                ConstructChord(OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix);
            }

        }

        /// <summary>
        /// Runs the naming pipeline for one mode. The steps must stay in this order because each
        /// reads fields set by an earlier one: the key lookup needs the defined flags, the
        /// as-clicked arrays need _enharmonicIntervals, and BuildGuitarChords reads everything.
        /// </summary>
        private void ConstructChord(OBVARENConvert.NineElevenThirteen eNineElevenThirteen)
        {
            _intervalsIncludingRoot = ChordConstructionHelper.ConvertSemiTonesToIntervals(_semiTonesFromRoot, eNineElevenThirteen);
            _intervalsIncludingRootSorted = ChordConstructionHelper.SortIntervals(_intervalsIncludingRoot);
            _intervalsIncludingRootSortedNoDups = ChordConstructionHelper.RemoveDups(_intervalsIncludingRootSorted);

            // The last argument starts the recursion depth guard at level 1.
            GetEnharmonicIntervalStrings(_intervalsIncludingRootSortedNoDups.ToArray(), out _enharmonicIntervals, 1);
            _enharmonicChordSpellingStrings = ConvertEnharmonicIntervalsToChordSpellingString(_enharmonicIntervals);
            _bEnharmonicChordSpellingStringsDefined = DetermineIfEnharmonicChordSpellingsExist(_enharmonicChordSpellingStrings, out _enharmonicChordSpelling_eChordTypes);
            Set_enharmonicChordSpelling_eChordKeys();

            Set_enharmonicIntervalsAsClicked();
            _enharmonicIntervalStringsAsClicked = ConvertEnharmonicIntervalsAsClickedToenharmonicIntervalStringsAsClicked(_enharmonicIntervalsAsClicked);

            _ChordIsMoveable = DetermineIfChordIsMovable(_fretsNormalized);

            BuildGuitarChords();
        }

        private void BuildGuitarChords()
        {
            // Cleared first so that a retry pass in the constructor does not leave chords from the
            // previous mode in the list.
            _guitarChords.Clear();

            for (int i = 0; i < _enharmonicChordSpellingStrings.Length; i++)
            {
                GuitarChord gc = null;

                // Unrecognised spellings still get an empty GuitarChord, so list index i always
                // matches spelling index i.
                if (!_bEnharmonicChordSpellingStringsDefined[i])
                {
                    gc = new GuitarChord();
                }
                else
                {
                // Needs at least six entries in _fretsNormalized and in each as-clicked array, one
                // per string; with fewer, this indexing throws IndexOutOfRangeException.
                gc = new GuitarChord(
                    _enharmonicChordSpelling_eChordTypes[i],
                    _enharmonicChordSpelling_eChordKey[i],
                    _fretsNormalized[0], _fretsNormalized[1], _fretsNormalized[2], _fretsNormalized[3], _fretsNormalized[4], _fretsNormalized[5], //frets
                    _fretsNormalized[0], _fretsNormalized[1], _fretsNormalized[2], _fretsNormalized[3], _fretsNormalized[4], _fretsNormalized[5], //viewable frets
                    _enharmonicIntervalsAsClicked[i][0], _enharmonicIntervalsAsClicked[i][1], _enharmonicIntervalsAsClicked[i][2], _enharmonicIntervalsAsClicked[i][3], _enharmonicIntervalsAsClicked[i][4], _enharmonicIntervalsAsClicked[i][5], //degrees
                    _ChordIsMoveable,
                    true,
                    true,
                    _clrAddedChordColor);
                }

                _guitarChords.Add(gc);
            }
        }

        /// <summary>
        /// Any 0 fret makes the result false, while -1 does not. Example: {-1,3,2,0,1,0} returns
        /// false, and {-1,3,5,5,4,3} returns true.
        /// </summary>
        private bool DetermineIfChordIsMovable(int[] frets)
        {
            bool bChordIsMoveable = true;
            for (int i = 0; i < frets.Length; i++)
            {
                if (frets[i] == 0)
                {
                    bChordIsMoveable = false;
                    break;
                }
            }

            return bChordIsMoveable;
        }

        /// <summary>
        /// For each spelling, builds one interval label per string. Every string starts as "x", the
        /// root string gets "1", and then each semitone entry writes its interval onto its string.
        /// A later entry for the same string replaces an earlier one, including the root's "1".
        /// </summary>
        private void Set_enharmonicIntervalsAsClicked()
        {
            _enharmonicIntervalsAsClicked = new string[_enharmonicIntervals.Length][];

            for (int i = 0; i < _enharmonicIntervals.Length; i++)
            {
                string[] oneStringPerEnharmonicInterval = new string[_originalFretsClicked.Length];

                for (int x = 0; x < oneStringPerEnharmonicInterval.Length; x++)
                {
                    oneStringPerEnharmonicInterval[x] = "x";
                }

                oneStringPerEnharmonicInterval[_rootStringNum - 1] = "1";  //root always sets

                for (int x = 0; x < _semiTonesFromRoot.Count; x++)
                {
                    oneStringPerEnharmonicInterval[_semiTonesFromRoot[x].stringNum - 1] = _semiTonesFromRoot[x].strInterval;
                }

                //if not the default (0) enharmonic chord spelling refer to the returned enharmonic chord spelling to determine spelling of altered 5 and 6 chord tones
                if (i > 0)
                {
                    // A b5 string becomes #4 only if this spelling contains #4 somewhere; likewise
                    // b6 becomes #5 and bb7 becomes 6. Example: for spelling 1-b3-#4-bb7, a string
                    // labelled b5 shows #4, while a bb7 string keeps bb7.
                    for (int x = 0; x < oneStringPerEnharmonicInterval.Length; x++)
                    {
                        if ("b5" == oneStringPerEnharmonicInterval[x])
                        {
                            for (int j = 0; j < _enharmonicIntervals[i].Length; j++)
                            {
                                if (_enharmonicIntervals[i][j] == "#4")
                                {
                                    oneStringPerEnharmonicInterval[x] = "#4";
                                    break;
                                }
                            }
                        }
                        else if ("b6" == oneStringPerEnharmonicInterval[x])
                        {
                            for (int j = 0; j < _enharmonicIntervals[i].Length; j++)
                            {
                                if (_enharmonicIntervals[i][j] == "#5")
                                {
                                    oneStringPerEnharmonicInterval[x] = "#5";
                                    break;
                                }
                            }
                        }
                        else if ("bb7" == oneStringPerEnharmonicInterval[x])
                        {
                            for (int j = 0; j < _enharmonicIntervals[i].Length; j++)
                            {
                                if (_enharmonicIntervals[i][j] == "6")
                                {
                                    oneStringPerEnharmonicInterval[x] = "6";
                                    break;
                                }
                            }

                        }
                    }
                }

                _enharmonicIntervalsAsClicked[i] = oneStringPerEnharmonicInterval;
            }
        }

        /// <summary>
        /// Joins each per-string label array into one string, walking from the last index down to
        /// 0, so the highest-indexed string comes first. Example: {"x","3","5","1","x","x"} becomes
        /// "x-x-1-5-3-x". An empty label prints as "x". Entries start null, and += treats null as
        /// empty.
        /// </summary>
        private string[] ConvertEnharmonicIntervalsAsClickedToenharmonicIntervalStringsAsClicked(string[][] enharmonicIntervalsAsClicked)
        {
            string[] enharmonicIntervalStringsAsClicked = new string[_enharmonicIntervals.Length];
            for (int i = 0; i < enharmonicIntervalsAsClicked.Length; i++)
            {
                for (int x = enharmonicIntervalsAsClicked[i].Length - 1; x >= 0; x--)
                {
                    if (enharmonicIntervalsAsClicked[i][x] == "")
                    {
                        enharmonicIntervalStringsAsClicked[i] += "x";
                    }
                    else
                    {
                        enharmonicIntervalStringsAsClicked[i] += enharmonicIntervalsAsClicked[i][x];
                    }

                    if (x > 0)
                    {
                        enharmonicIntervalStringsAsClicked[i] += "-";
                    }
                }
            }

            return enharmonicIntervalStringsAsClicked;
        }

        /// <summary>
        /// Only recognised spellings get a key, all taken from the same clicked note name; the
        /// other entries keep the enum's default value.
        /// </summary>
        private void Set_enharmonicChordSpelling_eChordKeys()
        {
            _enharmonicChordSpelling_eChordKey = new LorveTix.MusicUtils.Defs.KeyNames[_enharmonicChordSpellingStrings.Length];

            for (int i = 0; i < _enharmonicChordSpellingStrings.Length; i++)
            {
                if (_bEnharmonicChordSpellingStringsDefined[i])
                {
                    _enharmonicChordSpelling_eChordKey[i] =
                        LorveTix.MusicUtils.Defs.OBVARENConvert.KeyString_ToEnum(_strKeyNoteNameClicked);
                }
            }
        }

        /// <summary>
        /// ChordStringExists fills eChordTypes[i] through ref, so the returned flags and the out
        /// array stay parallel to the input strings.
        /// </summary>
        private bool[] DetermineIfEnharmonicChordSpellingsExist(String[] enharmonicChordSpellingStrings, out LorveTix.MusicUtils.Defs.ChordTypes[] eChordTypes)
        {
            bool[] bChordSpellingStringsDefined = new bool[enharmonicChordSpellingStrings.Length];
            eChordTypes = new LorveTix.MusicUtils.Defs.ChordTypes[enharmonicChordSpellingStrings.Length];

            for (int i = 0; i < enharmonicChordSpellingStrings.Length; i++)
            {
                bChordSpellingStringsDefined[i] = LorveTix.MusicUtils.Defs.OBVARENConvert.ChordStringExists(enharmonicChordSpellingStrings[i], ref eChordTypes[i]);
            }

            return bChordSpellingStringsDefined;
        }

        /// <summary>
        /// Example: {"1","b3","b5"} gives "1-b3-b5". These strings are the keys later passed to
        /// ChordStringExists.
        /// </summary>
        private string[] ConvertEnharmonicIntervalsToChordSpellingString(String[][] enharmonicIntervals)
        {
            string[] enharmonicChordSpellingStrings = new string[enharmonicIntervals.Length];

            for (int i = 0; i < enharmonicIntervals.Length; i++)
            {
                for (int x = 0; x < enharmonicIntervals[i].Length; x++)
                {
                    enharmonicChordSpellingStrings[i] += enharmonicIntervals[i][x];
                    if (x < enharmonicIntervals[i].Length - 1)
                    {
                        enharmonicChordSpellingStrings[i] += "-";
                    }
                }
            }

            return enharmonicChordSpellingStrings;
        }

        /// <summary>
        /// Strips every non-digit character and parses what remains, so "fret 12" gives 12 and "-3"
        /// gives 3. If nothing is left, or the digits overflow int, TryParse fails and 0 is
        /// returned.
        /// </summary>
        public static int ParseInteger(object oItem)
        {
            string strInt = Regex.Replace(oItem.ToString(), @"([^\d])*", "");
            int i = 0;
            int.TryParse(strInt, out i);
            return i;
        }

        /// <summary>
        /// Open strings (fret 0) count as notes; only -1 is skipped.
        /// </summary>
        private int CountNotesInChord(int[] frets)
        {
            int j = 0;
            for (int i = 0; i < frets.Length; i++)
            {
                if (frets[i] != -1)
                {
                    j++;
                }
            }

            return j;
        }

        /// <summary>
        /// Splits the input after the first b5, b6 or bb7 and recurses on the rest. It then emits
        /// every result twice: once with the prefix as is, and once with the prefix's last tone
        /// respelled as #4, #5 or 6. The result count is 2 raised to the number of such tones, and
        /// index 0 always keeps the original spelling. The input must be non-empty, because the
        /// last prefix element is read.
        /// </summary>
        private void GetEnharmonicIntervalStrings(String[] strIntervalsIn, out String[][] strIntervalsOut, int nLevel)
        {
            // A recursive call is made only after one ambiguous tone has been consumed, so the
            // depth follows how many b5, b6 and bb7 tones the input holds.
            if (nLevel > 100)
            {
                throw new Exception("recursive level > 100. aborting routine;");
            }

            strIntervalsOut = null;
            int nIndex = 0;

            // nIndex ends as the prefix length: the position of the first ambiguous tone plus one,
            // or the whole length if there is none.
            for (int i = 0; i < strIntervalsIn.Length; i++)
            {
                ++nIndex;
                if (strIntervalsIn[i] == "b5" || strIntervalsIn[i] == "b6" || strIntervalsIn[i] == "bb7")
                {
                    break;
                }
            }

            string[] strInitialIntervals = new string[nIndex];
            string[] strRemainingIntervals = new string[strIntervalsIn.Length - nIndex];

            for (int i = 0; i < strIntervalsIn.Length; i++)
            {
                strInitialIntervals[i] = strIntervalsIn[i];
                if (strIntervalsIn[i] == "b5" || strIntervalsIn[i] == "b6" || strIntervalsIn[i] == "bb7")
                {
                    break;
                }
            }

            for (int i = strInitialIntervals.Length; i < strIntervalsIn.Length; i++)
            {
                strRemainingIntervals[i - strInitialIntervals.Length] = strIntervalsIn[i];
            }

            string[][] strRemainingIntervalsOut = null;

            // Base case: with nothing left over, the prefix is the whole input, so strIntervalsIn
            // and strInitialIntervals give the same element at the last index.
            if (strRemainingIntervals.Length == 0)
            {
                int nNumArraysToReturn = 1;

                if (strInitialIntervals[strInitialIntervals.Length-1] == "b5" || strIntervalsIn[strInitialIntervals.Length-1] == "b6" || strIntervalsIn[strInitialIntervals.Length-1] == "bb7")
                {
                    nNumArraysToReturn = 2;
                }
                
                strIntervalsOut = new string[nNumArraysToReturn][];
                strIntervalsOut[0] = new string[strInitialIntervals.Length];
                for (int i = 0; i < strInitialIntervals.Length; i++)
                {
                    strIntervalsOut[0][i] = strInitialIntervals[i];
                }

                if (nNumArraysToReturn == 2)
                {
                    strIntervalsOut[1] = new string[strInitialIntervals.Length];
                    for (int i = 0; i < strInitialIntervals.Length - 1; i++)
                    {
                        strIntervalsOut[1][i] = strInitialIntervals[i];
                    }

                    if (strInitialIntervals[strInitialIntervals.Length - 1] == "b5")
                    {
                        strIntervalsOut[1][strInitialIntervals.Length - 1] = "#4";   //enharmonic spelling #4
                    }
                    else if (strIntervalsIn[strInitialIntervals.Length - 1] == "b6")
                    {
                        strIntervalsOut[1][strInitialIntervals.Length - 1] = "#5";   //enharmonic spelling #5
                    }
                    else if (strIntervalsIn[strInitialIntervals.Length - 1] == "bb7")
                    {
                        strIntervalsOut[1][strInitialIntervals.Length - 1] = "6";   //enharmonic spelling 6
                    }
                }

                return;
            }
            else
            {
                GetEnharmonicIntervalStrings(strRemainingIntervals, out strRemainingIntervalsOut, nLevel + 1);
            }

            // Worked example: {"1","b3","b5","bb7"} splits into 1,b3,b5 and bb7, and the recursion
            // returns {bb7},{6}. This loop then yields 1-b3-b5-bb7, 1-b3-#4-bb7, 1-b3-b5-6 and
            // 1-b3-#4-6; respelled tones are not re-sorted.
            strIntervalsOut = new string[strRemainingIntervalsOut.Length * 2][];
            int indexOut = 0;

            for (int i = 0; i < strRemainingIntervalsOut.Length; i++)
            {

                string[] strEnharmonicOneInitialIntervals = new string[strInitialIntervals.Length + strRemainingIntervalsOut[i].Length];
                string[] strEnharmonicTwoInitialIntervals = new string[strInitialIntervals.Length + strRemainingIntervalsOut[i].Length];

                for (int x = 0; x < strInitialIntervals.Length; x++)
                {
                    strEnharmonicOneInitialIntervals[x] = strInitialIntervals[x];
                    strEnharmonicTwoInitialIntervals[x] = strInitialIntervals[x];
                }

                // In this branch the prefix always ends with an ambiguous tone, since the split
                // loop broke on it. The second copy differs from the first only at that position.
                if (strEnharmonicOneInitialIntervals[strInitialIntervals.Length - 1] == "b5")
                {
                    strEnharmonicTwoInitialIntervals[strInitialIntervals.Length - 1] = "#4";   //enharmonic spelling #4
                }
                else if (strEnharmonicOneInitialIntervals[strInitialIntervals.Length - 1] == "b6")
                {
                    strEnharmonicTwoInitialIntervals[strInitialIntervals.Length - 1] = "#5";   //enharmonic spelling #5
                }
                else if (strEnharmonicOneInitialIntervals[strInitialIntervals.Length - 1] == "bb7")
                {
                    strEnharmonicTwoInitialIntervals[strInitialIntervals.Length - 1] = "6";   //enharmonic spelling 6
                }

                for (int x = 0; x < strRemainingIntervalsOut[i].Length; x++)
                {

                    strEnharmonicOneInitialIntervals[x + strInitialIntervals.Length] = strRemainingIntervalsOut[i][x];
                    strEnharmonicTwoInitialIntervals[x + strInitialIntervals.Length] = strRemainingIntervalsOut[i][x];

                }

                strIntervalsOut[indexOut++] = strEnharmonicOneInitialIntervals;
                strIntervalsOut[indexOut++] = strEnharmonicTwoInitialIntervals;

            }
        }
    }
}
