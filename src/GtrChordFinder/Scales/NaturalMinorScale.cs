/*
 * Supplies the seven-note natural minor scale in fifteen keys. The constructor stores the key and
 * fills the inherited _diatonicChords with the chord types allowed on each of the seven scale
 * intervals; ScaleNotes maps the stored key to its spelled note array, and Intervals returns the
 * key-independent pattern whose positions match those arrays. Callers that need the note, interval
 * and chord types for one degree read the same index from both arrays and look the interval up in
 * the chord table.
 */
using System.Collections.Generic;
using LorveTix.MusicUtils.Defs;

namespace GtrChordFinder.Scales
{
    public class NaturalMinorScale : Scale
    {
        /// <summary>
        /// Default result of ScaleNotes for a key with no case; it starts as the C spelling and is
        /// overwritten by each successful selection.
        /// </summary>
        string[] _scaleNotes = { "C", "D", "Eb", "F", "G", "Ab", "Bb" };

        string[] _scaleNotesC = { "C", "D", "Eb", "F", "G", "Ab", "Bb" };
        string[] _scaleNotesG = { "G", "A", "Bb", "C", "D", "Eb", "F" };
        string[] _scaleNotesD = { "D", "E", "F", "G", "A", "Bb", "C" };
        string[] _scaleNotesA = { "A", "B", "C", "D", "E", "F", "G" };
        /// <summary>
        /// Sharp-side keys gain one sharp at a time through the list, e.g. E minor has only F#,
        /// while C# minor has F#, C#, G# and D#.
        /// </summary>
        string[] _scaleNotesE = { "E", "F#", "G", "A", "B", "C", "D" };
        string[] _scaleNotesB = { "B", "C#", "D", "E", "F#", "G", "A" };
        string[] _scaleNotesFsharp = { "F#", "G#", "A", "B", "C#", "D", "E" };
        string[] _scaleNotesCsharp = { "C#", "D#", "E", "F#", "G#", "A", "B" };
        /// <summary>
        /// Cb and Gb keys need double flats such as Ebb, Abb and Bbb to keep one letter per degree;
        /// Gb minor, for example, runs Gb Ab Bbb Cb Db Ebb Fb.
        /// </summary>
        string[] _scaleNotesCb = { "Cb", "Db", "Ebb", "Fb", "Gb", "Abb", "Bbb" };
        string[] _scaleNotesGb = { "Gb", "Ab", "Bbb", "Cb", "Db", "Ebb", "Fb" };
        string[] _scaleNotesDb = { "Db", "Eb", "Fb", "Gb", "Ab", "Bbb", "Cb" };
        string[] _scaleNotesAb = { "Ab", "Bb", "Cb", "Db", "Eb", "Fb", "Gb" };
        string[] _scaleNotesEb = { "Eb", "F", "Gb", "Ab", "Bb", "Cb", "Db" };
        string[] _scaleNotesBb = { "Bb", "C", "Db", "Eb", "F", "Gb", "Ab" };
        string[] _scaleNotesF = { "F", "G", "Ab", "Bb", "C", "Db", "Eb" };

        /// <summary>
        /// Differs from the harmonic minor pattern only in the last entry, m7 instead of M7; in D
        /// the pairs run Unison-D, M2-E, m3-F, P4-G, P5-A, m6-Bb and m7-C.
        /// </summary>
        Interval[] _intervals = { Interval.Unison, Interval.M2,Interval.m3, 
                                      Interval.P4, Interval.P5, Interval.m6, Interval.m7 };

        public NaturalMinorScale(KeyNames Key)
        {
            _Key = Key;

            // Each interval in _intervals gets one Add call here, so chord lookups by any degree
            // of this scale have a list to read.
            _diatonicChords.Add(Interval.Unison, new List<ChordTypes>() {ChordTypes.Minor,
                    ChordTypes.MinorSeventh, ChordTypes.SuspendedFourth, ChordTypes.SuspendedSecond, 
                    ChordTypes.MinorNinth, ChordTypes.MinorEleventh, ChordTypes.MinorAddedNinth, 
                    ChordTypes.SeventhSuspendedFourth, ChordTypes.Fifth
            });

            _diatonicChords.Add(Interval.M2, new List<ChordTypes>() {  
                ChordTypes.Diminished, ChordTypes.MinorSeventhFlatFifth
            });
            _diatonicChords.Add(Interval.m3, new List<ChordTypes>() {  
               ChordTypes.Major, ChordTypes.MajorSeventh, ChordTypes.AddedNinth, ChordTypes.SuspendedFourth, 
                ChordTypes.SuspendedSecond, ChordTypes.MajorNinth, ChordTypes.MajorThirteenth, 
                ChordTypes.Sixth, ChordTypes.SixthAddedNinth, ChordTypes.Fifth
            });
            _diatonicChords.Add(Interval.P4, new List<ChordTypes>() {  
                 ChordTypes.Minor, ChordTypes.MinorSeventh, ChordTypes.SuspendedFourth, 
                ChordTypes.SuspendedSecond, ChordTypes.MinorNinth, ChordTypes.MinorEleventh, 
                ChordTypes.MinorSixth, ChordTypes.MinorAddedNinth, 
                ChordTypes.MinorSixthAddedNinth, ChordTypes.SeventhSuspendedFourth, 
                ChordTypes.Fifth
            });
            // With a minor seventh in the scale, the fifth degree lists Minor and MinorSeventh,
            // not Major or Seventh as in HarmonicMinorScale.
            _diatonicChords.Add(Interval.P5, new List<ChordTypes>() {  
                ChordTypes.Minor, ChordTypes.MinorSeventh, ChordTypes.SuspendedFourth, 
                                                        ChordTypes.SeventhSuspendedFourth,
                                                        ChordTypes.Fifth
            });
            _diatonicChords.Add(Interval.m6, new List<ChordTypes>() {  
                ChordTypes.Major, ChordTypes.MajorSeventh, ChordTypes.AddedNinth, 
                                                        ChordTypes.SuspendedSecond, 
                                                        ChordTypes.MajorNinth, 
                                                        ChordTypes.MajorNinthSharpEleven, 
                                                        ChordTypes.Sixth, 
                                                        ChordTypes.SixthAddedNinth, 
                                                        ChordTypes.MajorSeventhFlatFifth, 
                                                        ChordTypes.Fifth, 
                                                        ChordTypes.FlatFifth
            });
            // The m7 degree holds the dominant-family types Seventh, Ninth, Eleventh and
            // Thirteenth; no other entry in this scale lists them.
            _diatonicChords.Add(Interval.m7, new List<ChordTypes>() {
                ChordTypes.Major, ChordTypes.Seventh, ChordTypes.AddedNinth, 
                                                        ChordTypes.SuspendedFourth, 
                                                        ChordTypes.SuspendedSecond, ChordTypes.Sixth, 
                                                        ChordTypes.SixthAddedNinth, 
                                                        ChordTypes.Ninth, ChordTypes.Eleventh, 
                                                        ChordTypes.Thirteenth, 
                                                        ChordTypes.SeventhSuspendedFourth, 
                                                        ChordTypes.Fifth
            });
        }

        public override string[] ScaleNotes
        {
            get
            {
                // Each read reselects by _Key; a value outside the fifteen cases returns whatever
                // _scaleNotes already held, and the array returned is the stored one, not a copy.
                switch (_Key)
                {
                    case KeyNames.C: _scaleNotes = _scaleNotesC; break;
                    case KeyNames.G: _scaleNotes = _scaleNotesG; break;
                    case KeyNames.D: _scaleNotes = _scaleNotesD; break;
                    case KeyNames.A: _scaleNotes = _scaleNotesA; break;
                    case KeyNames.E: _scaleNotes = _scaleNotesE; break;
                    case KeyNames.B: _scaleNotes = _scaleNotesB; break;
                    case KeyNames.Fsharp: _scaleNotes = _scaleNotesFsharp; break;
                    case KeyNames.Csharp: _scaleNotes = _scaleNotesCsharp; break;

                    case KeyNames.Cb: _scaleNotes = _scaleNotesCb; break;
                    case KeyNames.Gb: _scaleNotes = _scaleNotesGb; break;
                    case KeyNames.Db: _scaleNotes = _scaleNotesDb; break;
                    case KeyNames.Ab: _scaleNotes = _scaleNotesAb; break;
                    case KeyNames.Eb: _scaleNotes = _scaleNotesEb; break;
                    case KeyNames.Bb: _scaleNotes = _scaleNotesBb; break;
                    case KeyNames.F: _scaleNotes = _scaleNotesF; break;
                }
                return _scaleNotes;
            }
        }

        /// <summary>
        /// Returns the same array for every key, so the interval at index i always describes
        /// ScaleNotes[i].
        /// </summary>
        public override Interval[] Intervals
        {
            get
            {
                return _intervals;
            }
        }
    }
}
