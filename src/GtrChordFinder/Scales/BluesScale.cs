/*
 * Supplies the six-note blues scale for one of fifteen keys: the constructor stores the key and
 * fills the inherited _diatonicChords with chord types for each scale interval, ScaleNotes picks
 * the spelled note array for the stored key, and Intervals returns the fixed interval pattern.
 * Position i of ScaleNotes and position i of Intervals describe the same degree, and the same
 * intervals key the chord lists, so callers can join all three by interval.
 */
using System.Collections.Generic;
using LorveTix.MusicUtils.Defs;

namespace GtrChordFinder.Scales
{
    public class BluesScale : Scale
    {
        /// <summary>
        /// ScaleNotes returns this when the key matches no case below; it starts as the C spelling
        /// and afterwards holds whatever array the last get chose.
        /// </summary>
        string[] _scaleNotes = { "C", "Eb", "F", "Gb", "G", "Bb" };

        string[] _scaleNotesC = { "C", "Eb", "F", "Gb", "G", "Bb" };
        string[] _scaleNotesG = { "G", "Bb", "C", "Db", "D", "F" };
        string[] _scaleNotesD = { "D", "F", "G", "Ab", "A", "C" };
        string[] _scaleNotesA = { "A", "C", "D", "Eb", "E", "G" };
        string[] _scaleNotesE = { "E", "G", "A", "Bb", "B", "D" };
        string[] _scaleNotesB = { "B", "D", "E", "F", "F#", "A" };
        string[] _scaleNotesFsharp = { "F#", "A", "B", "C", "C#", "E" };
        string[] _scaleNotesCsharp = { "C#", "E", "F#", "G", "G#", "B" };
        /// <summary>
        /// Flat-side keys keep a letter name per degree where possible, so spellings use double
        /// flats such as Ebb instead of D; the dim5 and P5 degrees share a letter, e.g. Gbb and Gb
        /// in Cb.
        /// </summary>
        string[] _scaleNotesCb = { "Cb", "Ebb", "Fb", "Gbb", "Gb", "Bbb" };
        string[] _scaleNotesGb = { "Gb", "Bbb", "Cb", "Dbb", "Db", "Fb" };
        string[] _scaleNotesDb = { "Db", "Fb", "Gb", "Abb", "Ab", "Cb" };
        string[] _scaleNotesAb = { "Ab", "Cb", "Db", "Ebb", "Eb", "Gb" };
        string[] _scaleNotesEb = { "Eb", "Gb", "Ab", "Bbb", "Bb", "Db" };
        string[] _scaleNotesBb = { "Bb", "Db", "Eb", "Fb", "F", "Ab" };
        string[] _scaleNotesF = { "F", "Ab", "Bb", "Cb", "C", "Eb" };

        /// <summary>
        /// Order matches every note array: in C, Unison is C, m3 is Eb, P4 is F, dim5 is Gb, P5 is
        /// G and m7 is Bb.
        /// </summary>
        Interval[] _intervals = { Interval.Unison, Interval.m3, Interval.P4, Interval.dim5, Interval.P5, Interval.m7 };

        public BluesScale(KeyNames Key)
        {
            _Key = Key;

            // Entries are added once per interval in this constructor, keyed by the same six
            // values as _intervals, so every scale interval has an entry.
            _diatonicChords.Add(Interval.Unison, new List<ChordTypes>() {
                ChordTypes.Minor, ChordTypes.MinorSeventh, ChordTypes.Diminished ,
                ChordTypes.SuspendedFourth, ChordTypes.MinorSeventhFlatFifth,
                ChordTypes.SeventhSuspendedFourth, ChordTypes.Fifth
            });

            _diatonicChords.Add(Interval.m3, new List<ChordTypes>() {
                ChordTypes.Major,ChordTypes.AddedNinth, ChordTypes.Minor,
                ChordTypes.SuspendedSecond, ChordTypes.Sixth, ChordTypes.SixthAddedNinth,
                ChordTypes.MinorSixth,  ChordTypes.MinorAddedNinth,
                ChordTypes.MinorSixthAddedNinth,   ChordTypes.Fifth
            });

            _diatonicChords.Add(Interval.P4, new List<ChordTypes>() {
                ChordTypes.SuspendedFourth,  ChordTypes.SuspendedSecond,ChordTypes.SeventhSuspendedFourth,
                ChordTypes.Fifth
            });

            _diatonicChords.Add(Interval.dim5, new List<ChordTypes>() {
                ChordTypes.MajorSeventhFlatFifth,ChordTypes.FlatFifth
            });

            _diatonicChords.Add(Interval.P5, new List<ChordTypes>() { ChordTypes.MinorSeventhSharpFifth });

            _diatonicChords.Add(Interval.m7, new List<ChordTypes>() {
                ChordTypes.SuspendedFourth,  ChordTypes.SuspendedSecond, ChordTypes.Fifth
            });
        }

        public override string[] ScaleNotes
        {
            get
            {
                // Each call re-selects the array from _Key, so the result follows the key stored
                // at construction; it returns the stored array itself rather than a copy.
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

        public override Interval[] Intervals
        {
            get
            {
                return _intervals;
            }
        }
    }
}
