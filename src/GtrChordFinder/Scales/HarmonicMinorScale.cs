/*
 * Supplies the seven-note harmonic minor scale in fifteen keys, built the same way as the other
 * scale classes: the constructor records the key and registers chord types for each of the seven
 * intervals, ScaleNotes returns the spelling for that key, and Intervals returns the fixed
 * pattern. Its last degree is M7, so each note array ends on the note a half step below the tonic,
 * e.g. B in C and F in Gb.
 */
using System.Collections.Generic;
using LorveTix.MusicUtils.Defs;

namespace GtrChordFinder.Scales
{
    public class HarmonicMinorScale : Scale
    {
        /// <summary>
        /// Returned when _Key matches none of the switch cases; it starts equal to the C spelling
        /// and later holds whatever the previous get assigned.
        /// </summary>
        string[] _scaleNotes = { "C", "D", "Eb", "F", "G", "Ab", "B" };

        string[] _scaleNotesC = { "C", "D", "Eb", "F", "G", "Ab", "B" };
        string[] _scaleNotesG = { "G", "A", "Bb", "C", "D", "Eb", "F#" };
        string[] _scaleNotesD = { "D", "E", "F", "G", "A", "Bb", "C#" };
        string[] _scaleNotesA = { "A", "B", "C", "D", "E", "F", "G#" };
        string[] _scaleNotesE = { "E", "F#", "G", "A", "B", "C", "D#" };
        string[] _scaleNotesB = { "B", "C#", "D", "E", "F#", "G", "A#" };
        /// <summary>
        /// Sharp keys raise the seventh with E# and B# instead of F and C, so each array still uses
        /// all seven letters once.
        /// </summary>
        string[] _scaleNotesFsharp = { "F#", "G#", "A", "B", "C#", "D", "E#" };
        string[] _scaleNotesCsharp = { "C#", "D#", "E", "F#", "G#", "A", "B#" };
        /// <summary>
        /// Flat-side spellings keep the same letter rule, so Cb uses Ebb and Abb, and its raised
        /// seventh is Bb rather than A#.
        /// </summary>
        string[] _scaleNotesCb = { "Cb", "Db", "Ebb", "Fb", "Gb", "Abb", "Bb" };
        string[] _scaleNotesGb = { "Gb", "Ab", "Bbb", "Cb", "Db", "Ebb", "F" };
        string[] _scaleNotesDb = { "Db", "Eb", "Fb", "Gb", "Ab", "Bbb", "C" };
        string[] _scaleNotesAb = { "Ab", "Bb", "Cb", "Db", "Eb", "Fb", "G" };
        string[] _scaleNotesEb = { "Eb", "F", "Gb", "Ab", "Bb", "Cb", "D" };
        string[] _scaleNotesBb = { "Bb", "C", "Db", "Eb", "F", "Gb", "A" };
        string[] _scaleNotesF = { "F", "G", "Ab", "Bb", "C", "Db", "E" };

        /// <summary>
        /// Index order matches each note array: in A this pairs Unison-A, M2-B, m3-C, P4-D, P5-E,
        /// m6-F and M7-G#.
        /// </summary>
        Interval[] _intervals = { Interval.Unison, Interval.M2, Interval.m3, 
                                      Interval.P4, Interval.P5, Interval.m6, Interval.M7 };

        public HarmonicMinorScale(KeyNames Key)
        {
            _Key = Key;

            // The seven Add calls use the seven values in _intervals as keys, one each, so a chord
            // list exists for every scale degree.
            _diatonicChords.Add(Interval.Unison, new List<ChordTypes>() {
                ChordTypes.Minor, ChordTypes.SuspendedFourth, ChordTypes.SuspendedSecond, 
                ChordTypes.MinorAddedNinth, ChordTypes.MinorMajorSeventh, 
                ChordTypes.MinorMajorNinth, ChordTypes.Fifth
            });

            _diatonicChords.Add(Interval.M2, new List<ChordTypes>() {  
                ChordTypes.Diminished, ChordTypes.DiminishedSeventh, 
                                                        ChordTypes.MinorSeventhFlatFifth
            });
            _diatonicChords.Add(Interval.m3, new List<ChordTypes>() {  
                ChordTypes.Augmented, ChordTypes.MajorSeventhAugmentedFifth
            });
            _diatonicChords.Add(Interval.P4, new List<ChordTypes>() {  
                ChordTypes.Minor, ChordTypes.MinorSeventh, ChordTypes.Diminished,
                                                        ChordTypes.DiminishedSeventh,
                ChordTypes.SuspendedSecond, ChordTypes.MinorNinth, ChordTypes.MinorSixth, 
                ChordTypes.MinorAddedNinth, ChordTypes.MinorSixthAddedNinth,
                ChordTypes.MinorSeventhFlatFifth,
                ChordTypes.Fifth
            });
            // The P5 list is the only one here holding Seventh and SeventhFlatNinth, the dominant
            // types that the raised seventh makes available.
            _diatonicChords.Add(Interval.P5, new List<ChordTypes>() {  
                ChordTypes.Major, ChordTypes.Seventh, ChordTypes.Augmented,
                ChordTypes.SuspendedFourth, ChordTypes.SeventhSuspendedFourth,
                ChordTypes.SeventhFlatNinth, ChordTypes.Fifth
            });
            _diatonicChords.Add(Interval.m6, new List<ChordTypes>() {  
                ChordTypes.Major, ChordTypes.MajorSeventh, ChordTypes.Minor,
                                                        ChordTypes.Diminished,
                                                        ChordTypes.DiminishedSeventh,
                ChordTypes.Sixth, ChordTypes.MajorSeventhFlatFifth,
                                                        ChordTypes.MinorSixth,
                                                        ChordTypes.MinorMajorSeventh,
                                                        ChordTypes.Fifth,
                                                        ChordTypes.FlatFifth
            });
            _diatonicChords.Add(Interval.M7, new List<ChordTypes>() {
                ChordTypes.Diminished, ChordTypes.DiminishedSeventh,
                                                        ChordTypes.Augmented,
                                                        ChordTypes.FlatFifth
            });
        }

        public override string[] ScaleNotes
        {
            get
            {
                // Picks the spelling for the stored key on each read; the returned reference is
                // the table array itself, so a caller writing into it changes later results for
                // this instance.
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
        /// Always the same seven-element array, independent of the key; pair it with ScaleNotes by
        /// index.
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
