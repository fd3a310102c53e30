/*
 * Turns a set of fretted strings into the interval names of a chord. CalculateSemiTonesFromRoot
 * measures each played string's semitone distance from the root string.
 * ConvertSemiTonesToIntervals turns those distances into names, with the root as unison in slot 0,
 * and writes each name back into its list item. SortIntervals puts the names into a fixed
 * ascending order, and RemoveDups drops repeats. Fret arrays are indexed by zero-based string,
 * with -1 marking a string that is not played; string numbers in parameters and results are
 * one-based.
 */
using System;
using System.Collections.Generic;
using LorveTix.MusicUtils.Defs;

namespace GtrChordFinder
{
    class ChordConstructionHelper
    {
        /// <summary>
        /// Builds one entry per played string other than the root. It first takes the strings with
        /// a higher index than the root (isAbove false), then those with a lower index (isAbove
        /// true), so the list is not ordered by string number.
        /// </summary>
        public static List<SemiToneFromRoot> CalculateSemiTonesFromRoot(int[] originalFretsClicked, int[] fretsNormalized, int rootStringNum)
        {
            List<SemiToneFromRoot> semiTonesFromRoot = new List<SemiToneFromRoot>();

            // rootStringNum is one-based, so it must be from 1 to fretsNormalized.Length or this
            // index throws.
            int rootClickedFretNormalized = fretsNormalized[rootStringNum - 1];
            int rootZeroBasedIdx = rootStringNum - 1;

            // go thru strings below root
            for (int stringNumZeroBased = rootZeroBasedIdx + 1; stringNumZeroBased < fretsNormalized.Length; stringNumZeroBased++)
            {
                // A normalized fret of -1 marks a string that is not played, and that string gets
                // no entry.
                if (fretsNormalized[stringNumZeroBased] != -1)
                {
                    SemiToneFromRoot semiToneFromRoot = new SemiToneFromRoot();

                    semiToneFromRoot.semiTones = calculateInterval(rootZeroBasedIdx, rootClickedFretNormalized, stringNumZeroBased, fretsNormalized[stringNumZeroBased]);
                    semiToneFromRoot.stringNum = stringNumZeroBased + 1;
                    // Both fret forms are kept: distances use the normalized fret, and the clicked
                    // fret is carried along unchanged.
                    semiToneFromRoot.fretClicked = originalFretsClicked[stringNumZeroBased];
                    semiToneFromRoot.fretNormalized = fretsNormalized[stringNumZeroBased];
                    semiToneFromRoot.isAbove = false;
                    semiTonesFromRoot.Add(semiToneFromRoot);
                }

            }

            // go thru strings above root
            for (int stringNum0Based = rootZeroBasedIdx - 1; stringNum0Based >= 0; stringNum0Based--)
            {
                if (fretsNormalized[stringNum0Based] != -1)
                {
                    SemiToneFromRoot semiToneFromRoot = new SemiToneFromRoot();

                    semiToneFromRoot.semiTones = calculateInterval(rootZeroBasedIdx, rootClickedFretNormalized, stringNum0Based, fretsNormalized[stringNum0Based]);
                    semiToneFromRoot.stringNum = stringNum0Based + 1;
                    semiToneFromRoot.fretClicked = originalFretsClicked[stringNum0Based];
                    semiToneFromRoot.fretNormalized = fretsNormalized[stringNum0Based];
                    // Strings on this side of the root are flagged as above, and
                    // ConvertSemiTonesToIntervals passes the inverse of this flag on to the
                    // converter.
                    semiToneFromRoot.isAbove = true;
                    semiTonesFromRoot.Add(semiToneFromRoot);
                }
            }
            return semiTonesFromRoot;
        }

        /// <summary>
        /// Assumes standard tuning: adjacent strings are 5 semitones apart, except across indexes 1
        /// and 2, which are 4 apart. For example, from index 4 fret 3 to index 1 fret 1: 3 strings
        /// gives 15, crossing the gap gives 14, and 1-3 gives 12, an octave.
        /// </summary>
        private static int calculateInterval(int stringFrom, int fretFrom, int stringTo, int fretTo)
        {
            int interval = (Math.Abs(stringFrom-stringTo)*5);
            // The gap is crossed at most once between any two strings, so one decrement is enough.
            if (((stringFrom < 2) && (stringTo >= 2)) ||
                     ((stringFrom >= 2) && (stringTo < 2)))
            {
                interval--;
            }
            // a fret is the same number of semi tones above the lower string (just move up a fret in standard tuning);
            // a fret is four semi tones below for upper string (just move down 5 frets to go to next band);
            if (stringFrom < stringTo)
            {
                // The target has the higher index, so a higher fret there narrows the distance.
                // From index 4 fret 3 to index 5 fret 3 this gives 5+0=5.
                interval = interval + (fretFrom - fretTo);
            }
            else
            {
                // The target has the lower index, so a higher fret there widens the distance. From
                // index 4 fret 3 to index 2 fret 0 this gives 10+(0-3)=7.
                interval = interval + (fretTo - fretFrom);
            }

            return interval;
        }


        /// <summary>
        /// Returns one name per entry plus the root. Because each item's interval and strInterval
        /// fields are assigned through the list, the caller's objects are changed too.
        /// </summary>
        public static string[] ConvertSemiTonesToIntervals(List<SemiToneFromRoot> semiTonesFromRoot, OBVARENConvert.NineElevenThirteen eNineElevenThirteen)
        {
            // how many semi tones above/below the root note?
            string[] intervals = new string[semiTonesFromRoot.Count + 1];
            // Slot 0 stands for the root string itself, so entry i goes to slot i+1.
            intervals[0] = OBVARENConvert.SEMI_TONE_UNISON;
            for (int i = 0; i < semiTonesFromRoot.Count; i++)
            {
                semiTonesFromRoot[i].interval = OBVARENConvert.SemiToneIntegerToIntervalString(
                    semiTonesFromRoot[i].semiTones, true, !semiTonesFromRoot[i].isAbove, out semiTonesFromRoot[i].strInterval, eNineElevenThirteen);

                intervals[i + 1] = semiTonesFromRoot[i].strInterval;
            }

            return intervals;
        }

        /// <summary>
        /// Makes a single pass for each named interval, from unison up to the major 13th, and
        /// copies every match in turn, so repeated names end up next to each other. Any name not in
        /// this list is not copied, and its slot at the end of the result stays null.
        /// </summary>
        public static string[] SortIntervals(string[] intervalsUnsorted)
        {
            // we need a definitive ascending order sort, so check for each interval in
            // ascending order
            string[] intervalsSorted = new string[intervalsUnsorted.Length];

            int nIndx = 0;
            bool[] bIntervalSorted = new bool[intervalsUnsorted.Length];

            // Each call returns the next free slot, which the following call then fills from.
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_UNISON, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_MINOR_2, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_MAJOR_2, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_MINOR_3, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_MAJOR_3, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_PERFECT_4, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_SHARP_4, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_FLAT_5, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_PERFECT_5, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_SHARP_5, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_FLAT_6, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_MAJOR_6, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_DOUBLE_FLAT_DIM_7, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_FLAT_7, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_MAJOR_7, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_FLAT_9, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_MAJOR_9, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_11, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_SHARP_11, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_FLAT_13, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);
            nIndx = SortInterval(OBVARENConvert.SEMI_TONE_MAJOR_13, nIndx, intervalsUnsorted, ref intervalsSorted, ref bIntervalSorted);

            return intervalsSorted;
        }

        /// <summary>
        /// Copies every unmarked entry equal to strInterval into intervalsSorted from nIdx on, and
        /// marks it. The marks keep an entry from being copied twice if two of the names share a
        /// value.
        /// </summary>
        public static int SortInterval(string strInterval, int nIdx, string[] intervalsUnsorted, ref string[] intervalsSorted, ref bool[] bIntervalSorted)
        {
            for (int i = 0; i < intervalsUnsorted.Length; i++)
            {
                if ((!bIntervalSorted[i]) && intervalsUnsorted[i] == strInterval)
                {
                    bIntervalSorted[i] = true;
                    intervalsSorted[nIdx++] = intervalsUnsorted[i];
                }
            }
            return nIdx;
        }

        /// <summary>
        /// Keeps the first copy of each value in its original order. A null slot left by
        /// SortIntervals is kept once, like any other value.
        /// </summary>
        public static List<string> RemoveDups(string[] arrayWithDups)
        {
            List<string> trimmed = new List<string>();
            for (int i = 0; i < arrayWithDups.Length; i++)
            {
                if (!trimmed.Contains(arrayWithDups[i]))
                    trimmed.Add(arrayWithDups[i]);
            }

            return trimmed;
        }
    }
}
