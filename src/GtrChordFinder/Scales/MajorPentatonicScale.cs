/*
 * Describes the five-note major pentatonic scale for one of the fifteen keys it has spellings for.
 * The constructor stores the key and fills the inherited chord table, which maps each scale
 * degree's interval to the chord types allowed on that degree. The ScaleNotes getter picks the
 * hard-coded spelling for the stored key. Intervals returns a fixed five-entry array whose
 * positions line up with every note array, so the note at index i lies Intervals[i] above the
 * root. ScaleNotes re-selects its array on every read, so nothing beyond construction has to
 * happen first.
 */
using System.Collections.Generic;
using LorveTix.MusicUtils.Defs;

namespace GtrChordFinder.Scales
{
    public class MajorPentatonicScale : Scale
    {
        /// <summary>
        /// ScaleNotes returns this field, which starts as the C spelling. Each read whose key
        /// matches a case overwrites it, so a key with no case gets whatever the field last held.
        /// </summary>
        private string[] _scaleNotes = new string[] { "C", "D", "E", "G", "A" };
        private string[] _scaleNotesC = new string[] { "C", "D", "E", "G", "A" };
        private string[] _scaleNotesG = new string[] { "G", "A", "B", "D", "E" };
        private string[] _scaleNotesD = new string[] { "D", "E", "F#", "A", "B" };
        private string[] _scaleNotesA = new string[] { "A", "B", "C#", "E", "F#" };
        private string[] _scaleNotesE = new string[] { "E", "F#", "G#", "B", "C#" };
        private string[] _scaleNotesB = new string[] { "B", "C#", "D#", "F#", "G#" };
        private string[] _scaleNotesFsharp = new string[] { "F#", "G#", "A#", "C#", "D#" };
        /// <summary>
        /// Each degree keeps its own letter, so C# uses E# rather than F for its third.
        /// </summary>
        private string[] _scaleNotesCsharp = new string[] { "C#", "D#", "E#", "G#", "A#" };
        private string[] _scaleNotesCb = new string[] { "Cb", "Db", "Eb", "Gb", "Ab" };
        private string[] _scaleNotesGb = new string[] { "Gb", "Ab", "Bb", "Db", "Eb" };
        private string[] _scaleNotesDb = new string[] { "Db", "Eb", "F", "Ab", "Bb" };
        private string[] _scaleNotesAb = new string[] { "Ab", "Bb", "C", "Eb", "F" };
        private string[] _scaleNotesEb = new string[] { "Eb", "F", "G", "Bb", "C" };
        private string[] _scaleNotesBb = new string[] { "Bb", "C", "D", "F", "G" };
        private string[] _scaleNotesF = new string[] { "F", "G", "A", "C", "D" };
        /// <summary>
        /// Degree offsets from the root, in the same order as every note array: in D, D is Unison,
        /// E is M2, F# is M3, A is P5 and B is M6.
        /// </summary>
        private Interval[] _intervals = new Interval[] { Interval.Unison, Interval.M2, Interval.M3, Interval.P5, Interval.M6 };

        public MajorPentatonicScale(KeyNames Key)
        {
            _Key = Key;
            // Adds one entry for each of the five values in _intervals, with no degree repeated,
            // so the table's keys match Intervals exactly.
            _diatonicChords.Add(Interval.Unison, new List<ChordTypes>() {
            ChordTypes.Major, ChordTypes.AddedNinth, ChordTypes.SuspendedSecond, ChordTypes.Sixth, ChordTypes.SixthAddedNinth, ChordTypes.Fifth }
            );
            _diatonicChords.Add(Interval.M2, new List<ChordTypes>() {
            ChordTypes.SuspendedFourth, ChordTypes.SuspendedSecond, ChordTypes.SeventhSuspendedFourth, ChordTypes.Fifth }
            );
            // The third degree gets only MinorSeventhSharpFifth, because in C its notes E, G, C
            // and D all lie in the scale, while a plain E minor would need B, which does not.
            _diatonicChords.Add(Interval.M3, new List<ChordTypes>() {
            ChordTypes.MinorSeventhSharpFifth }
            );
            _diatonicChords.Add(Interval.P5, new List<ChordTypes>() {
            ChordTypes.SuspendedFourth, ChordTypes.SuspendedSecond, ChordTypes.Fifth }
            );
            _diatonicChords.Add(Interval.M6, new List<ChordTypes>() {
            ChordTypes.Minor, ChordTypes.MinorSeventh, ChordTypes.SuspendedFourth, ChordTypes.SeventhSuspendedFourth, ChordTypes.Fifth }
            );
        }

        public override string[] ScaleNotes
        {
            get
            {
                // Maps the stored key to its spelling. KeyNames values not named here leave
                // _scaleNotes unchanged.
                switch (_Key)
                {
                    case KeyNames.C:
                        _scaleNotes = _scaleNotesC;
                        break;
                    case KeyNames.G:
                        _scaleNotes = _scaleNotesG;
                        break;
                    case KeyNames.D:
                        _scaleNotes = _scaleNotesD;
                        break;
                    case KeyNames.A:
                        _scaleNotes = _scaleNotesA;
                        break;
                    case KeyNames.E:
                        _scaleNotes = _scaleNotesE;
                        break;
                    case KeyNames.B:
                        _scaleNotes = _scaleNotesB;
                        break;
                    case KeyNames.Fsharp:
                        _scaleNotes = _scaleNotesFsharp;
                        break;
                    case KeyNames.Csharp:
                        _scaleNotes = _scaleNotesCsharp;
                        break;
                    case KeyNames.Cb:
                        _scaleNotes = _scaleNotesCb;
                        break;
                    case KeyNames.Gb:
                        _scaleNotes = _scaleNotesGb;
                        break;
                    case KeyNames.Db:
                        _scaleNotes = _scaleNotesDb;
                        break;
                    case KeyNames.Ab:
                        _scaleNotes = _scaleNotesAb;
                        break;
                    case KeyNames.Eb:
                        _scaleNotes = _scaleNotesEb;
                        break;
                    case KeyNames.Bb:
                        _scaleNotes = _scaleNotesBb;
                        break;
                    case KeyNames.F:
                        _scaleNotes = _scaleNotesF;
                        break;
                }
                // Returns the stored array itself rather than a copy, so writing into it changes
                // what later reads in that key return.
                return _scaleNotes;
            }
        }

        public override Interval[] Intervals
        {
            // Returns the same five-entry instance on every call, ordered like the arrays
            // ScaleNotes returns.
            get { return _intervals; }
        }
    }
}
