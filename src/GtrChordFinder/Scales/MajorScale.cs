/*
 * Describes the seven-note major scale for one of the fifteen keys it has spellings for. The
 * constructor saves the key and registers, for each degree, the chord types that can be built from
 * scale notes on that degree. ScaleNotes chooses the key's spelling on each read and caches it in
 * a field. Intervals lists the degree offsets in the same order as the notes. The two pentatonic
 * scales follow the same layout, so a caller can pair ScaleNotes[i] with Intervals[i] and look up
 * that degree's chords in the inherited table.
 */
using System.Collections.Generic;
using LorveTix.MusicUtils.Defs;

namespace GtrChordFinder.Scales
{
    public class MajorScale : Scale
    {
        /// <summary>
        /// Holds the array ScaleNotes last picked. It starts as C major, and a key with no matching
        /// case returns whatever it holds.
        /// </summary>
        private string[] _scaleNotes = new string[] { "C", "D", "E", "F", "G", "A", "B" };
        private string[] _scaleNotesC = new string[] { "C", "D", "E", "F", "G", "A", "B" };
        private string[] _scaleNotesG = new string[] { "G", "A", "B", "C", "D", "E", "F#" };
        private string[] _scaleNotesD = new string[] { "D", "E", "F#", "G", "A", "B", "C#" };
        private string[] _scaleNotesA = new string[] { "A", "B", "C#", "D", "E", "F#", "G#" };
        private string[] _scaleNotesE = new string[] { "E", "F#", "G#", "A", "B", "C#", "D#" };
        private string[] _scaleNotesB = new string[] { "B", "C#", "D#", "E", "F#", "G#", "A#" };
        /// <summary>
        /// Sharp keys spell each degree on a new letter, so F# and C# need E# and B# instead of F
        /// and C.
        /// </summary>
        private string[] _scaleNotesFsharp = new string[] { "F#", "G#", "A#", "B", "C#", "D#", "E#" };
        private string[] _scaleNotesCsharp = new string[] { "C#", "D#", "E#", "F#", "G#", "A#", "B#" };
        /// <summary>
        /// Cb major flattens all seven letters, which gives Fb where a plain name would be E.
        /// </summary>
        private string[] _scaleNotesCb = new string[] { "Cb", "Db", "Eb", "Fb", "Gb", "Ab", "Bb" };
        private string[] _scaleNotesGb = new string[] { "Gb", "Ab", "Bb", "Cb", "Db", "Eb", "F" };
        private string[] _scaleNotesDb = new string[] { "Db", "Eb", "F", "Gb", "Ab", "Bb", "C" };
        private string[] _scaleNotesAb = new string[] { "Ab", "Bb", "C", "Db", "Eb", "F", "G" };
        private string[] _scaleNotesEb = new string[] { "Eb", "F", "G", "Ab", "Bb", "C", "D" };
        private string[] _scaleNotesBb = new string[] { "Bb", "C", "D", "Eb", "F", "G", "A" };
        private string[] _scaleNotesF = new string[] { "F", "G", "A", "Bb", "C", "D", "E" };
        /// <summary>
        /// Seven offsets matching the note arrays by position: in G, C is P4 and F# is M7.
        /// </summary>
        private Interval[] _intervals = new Interval[] { Interval.Unison, Interval.M2, Interval.M3, Interval.P4, Interval.P5, Interval.M6, Interval.M7 };

        public MajorScale(KeyNames Key)
        {
            _Key = Key;
            // The tonic takes major-family chords. Dominant Seventh is registered only under P5,
            // the one degree whose flat seventh is a scale note (F over G in C).
            _diatonicChords.Add(Interval.Unison, new List<ChordTypes>() {
            ChordTypes.Major, ChordTypes.MajorSeventh, ChordTypes.AddedNinth, ChordTypes.SuspendedFourth, ChordTypes.SuspendedSecond, ChordTypes.MajorNinth, ChordTypes.MajorThirteenth, ChordTypes.Sixth, ChordTypes.SixthAddedNinth, ChordTypes.Fifth }
            );
            _diatonicChords.Add(Interval.M2, new List<ChordTypes>() {
            ChordTypes.Minor, ChordTypes.MinorSeventh, ChordTypes.SuspendedFourth, ChordTypes.SuspendedSecond, ChordTypes.MinorNinth, ChordTypes.MinorEleventh, ChordTypes.MinorSixth, ChordTypes.MinorAddedNinth, ChordTypes.MinorSixthAddedNinth, ChordTypes.SeventhSuspendedFourth, ChordTypes.Fifth }
            );
            _diatonicChords.Add(Interval.M3, new List<ChordTypes>() {
            ChordTypes.Minor, ChordTypes.MinorSeventh, ChordTypes.SuspendedFourth, ChordTypes.SeventhSuspendedFourth, ChordTypes.Fifth }
            );
            // P4 alone gets MajorNinthSharpEleven and MajorSeventhFlatFifth, because the scale's
            // seventh note lies an augmented fourth above it: in C, B over F.
            _diatonicChords.Add(Interval.P4, new List<ChordTypes>() {
            ChordTypes.Major, ChordTypes.MajorSeventh, ChordTypes.AddedNinth, ChordTypes.SuspendedSecond, ChordTypes.MajorNinth, ChordTypes.MajorThirteenth, ChordTypes.MajorNinthSharpEleven, ChordTypes.Sixth, ChordTypes.SixthAddedNinth, ChordTypes.MajorSeventhFlatFifth, ChordTypes.Fifth, ChordTypes.FlatFifth }
            );
            // The fifth degree lists Seventh, Ninth, Eleventh and Thirteenth, the dominant chords
            // that exist in only this list.
            _diatonicChords.Add(Interval.P5, new List<ChordTypes>() {
            ChordTypes.Major, ChordTypes.Seventh, ChordTypes.AddedNinth, ChordTypes.SuspendedFourth, ChordTypes.SuspendedSecond, ChordTypes.Sixth, ChordTypes.SixthAddedNinth, ChordTypes.Ninth, ChordTypes.Eleventh, ChordTypes.Thirteenth, ChordTypes.SeventhSuspendedFourth, ChordTypes.Fifth }
            );
            _diatonicChords.Add(Interval.M6, new List<ChordTypes>() {
            ChordTypes.Minor, ChordTypes.MinorSeventh, ChordTypes.SuspendedFourth, ChordTypes.SuspendedSecond, ChordTypes.MinorNinth, ChordTypes.MinorEleventh, ChordTypes.MinorAddedNinth, ChordTypes.SeventhSuspendedFourth, ChordTypes.Fifth }
            );
            // The seventh degree takes only Diminished and two minor-seventh altered chords: in C,
            // B D F builds the diminished triad and B D F A the half-diminished chord.
            _diatonicChords.Add(Interval.M7, new List<ChordTypes>() {
            ChordTypes.Diminished, ChordTypes.MinorSeventhFlatFifth, ChordTypes.MinorSeventhSharpFifth }
            );
        }

        public override string[] ScaleNotes
        {
            get {
                // Selects the spelling for _Key on each read. The fifteen cases cover every key
                // that has an array.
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
                // Returns the cached array by reference, so a caller that writes into it alters
                // later results for that key.
                return _scaleNotes;
            }
        }

        public override Interval[] Intervals
        {
            // The same seven-entry instance on every call.
            get { return _intervals; }
        }
    }
}
