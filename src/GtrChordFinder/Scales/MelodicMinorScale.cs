/*
 * Models a seven-note minor scale with raised sixth and seventh degrees in fifteen keys. It holds
 * a spelling table for each key, one list of intervals above the root, and, for each scale degree,
 * the chord types allowed on it. The constructor stores the key and fills the inherited
 * _diatonicChords map. After that, ScaleNotes picks the spelling table for the stored key on every
 * read, and Intervals returns the same interval list whatever the key. Entry i of ScaleNotes and
 * entry i of Intervals describe the same degree, so callers can pair the two arrays by index.
 */
using System.Collections.Generic;
using LorveTix.MusicUtils.Defs;


namespace GtrChordFinder.Scales
{
    /// <summary>
    /// Only the note spellings depend on the key; the intervals and the chord lists per degree are
    /// the same for every key.
    /// </summary>
    public class MelodicMinorScale : Scale
    {
        /// <summary>
        /// Holds the array that ScaleNotes last chose. It starts with the C spelling, so a key with
        /// no case in the switch reads as C unless an earlier read matched a case.
        /// </summary>
        string[] _scaleNotes ={ "C", "D", "Eb", "F", "G", "A", "B"};
        /// <summary>
        /// Each table lists the seven notes from the root upward in degree order. Flat keys use
        /// flats and double flats and sharp keys use sharps, including E# and B#, so each letter A
        /// to G appears exactly once per table.
        /// </summary>
        string[] _scaleNotesC = { "C", "D", "Eb", "F", "G", "A", "B" };
        string[] _scaleNotesG = { "G", "A", "Bb", "C", "D", "E", "F#" };
        string[] _scaleNotesD = { "D", "E", "F", "G", "A", "B", "C#" };
        string[] _scaleNotesA = { "A", "B", "C", "D", "E", "F#", "G#" };
        string[] _scaleNotesE = { "E", "F#", "G", "A", "B", "C#", "D#" };
        string[] _scaleNotesB = { "B", "C#", "D", "E", "F#", "G#", "A#" };
        string[] _scaleNotesFsharp = { "F#", "G#", "A", "B", "C#", "D#", "E#" };
        string[] _scaleNotesCsharp = { "C#", "D#", "E", "F#", "G#", "A#", "B#" };
        string[] _scaleNotesCb = { "Cb", "Db", "Ebb", "Fb", "Gb", "Ab", "Bb" };
        string[] _scaleNotesGb = { "Gb", "Ab", "Bbb", "Cb", "Db", "Eb", "F" };
        string[] _scaleNotesDb = { "Db", "Eb", "Fb", "Gb", "Ab", "Bb", "C" };
        string[] _scaleNotesAb = { "Ab", "Bb", "Cb", "Db", "Eb", "F", "G" };
        string[] _scaleNotesEb = { "Eb", "F", "Gb", "Ab", "Bb", "C", "D" };
        string[] _scaleNotesBb = { "Bb", "C", "Db", "Eb", "F", "G", "A" };
        string[] _scaleNotesF = { "F", "G", "Ab", "Bb", "C", "D", "E" };

        /// <summary>
        /// Gives the distance of each degree from the root and lines up with the spelling tables.
        /// Example for key D: index 2 is m3 and _scaleNotesD[2] is "F"; index 5 is M6 and
        /// _scaleNotesD[5] is "B".
        /// </summary>
        Interval[] _intervals = { Interval.Unison, Interval.M2, Interval.m3, Interval.P4, Interval.P5, Interval.M6, Interval.M7 };

        /// <summary>
        /// Stores the key and then adds one chord list for each of the seven intervals in
        /// _intervals. The keys here must match _intervals exactly, or a lookup by a scale's
        /// interval finds no list.
        /// </summary>
        public MelodicMinorScale(LorveTix.MusicUtils.Defs.KeyNames Key)
        {
            _Key = Key;
            // The tonic is minor with a major seventh above it, so minor-major chords appear here
            // next to the plain minor forms.
            _diatonicChords.Add(LorveTix.MusicUtils.Defs.Interval.Unison, new List<LorveTix.MusicUtils.Defs.ChordTypes>()
            {
                ChordTypes.Minor, 
                ChordTypes.SuspendedFourth, 
                ChordTypes.SuspendedSecond, 
                ChordTypes.MinorSixth, 
                ChordTypes.MinorAddedNinth, 
                ChordTypes.MinorSixthAddedNinth, 
                ChordTypes.MinorMajorSeventh,
                ChordTypes.MinorMajorNinth,
                ChordTypes.Fifth
            });
            _diatonicChords.Add(LorveTix.MusicUtils.Defs.Interval.M2, new List<LorveTix.MusicUtils.Defs.ChordTypes>()
            {
                ChordTypes.Minor, 
                ChordTypes.MinorSeventh, 
                ChordTypes.SuspendedFourth, 
                ChordTypes.MinorSixth, 
                ChordTypes.SeventhSuspendedFourth, 
                ChordTypes.Fifth

            });
            // Seen from the third degree, this scale stacks two major thirds (C scale: Eb, G, B),
            // so only augmented and altered-fifth types are listed.
            _diatonicChords.Add(LorveTix.MusicUtils.Defs.Interval.m3, new List<LorveTix.MusicUtils.Defs.ChordTypes>()
            {
                ChordTypes.Augmented, 
                ChordTypes.MajorSeventhFlatFifth, 
                ChordTypes.MajorSeventhAugmentedFifth, 
                ChordTypes.FlatFifth
            });
            _diatonicChords.Add(LorveTix.MusicUtils.Defs.Interval.P4, new List<LorveTix.MusicUtils.Defs.ChordTypes>()
            {
                ChordTypes.Major, 
                ChordTypes.Seventh, 
                ChordTypes.AddedNinth, 
                ChordTypes.SuspendedSecond, 
                ChordTypes.Sixth, 
                ChordTypes.SixthAddedNinth, 
                ChordTypes.Ninth, 
                ChordTypes.SeventhFlatFifth, 
                ChordTypes.NinthFlatFifth, 
                ChordTypes.Fifth, 
                ChordTypes.FlatFifth

            });
            _diatonicChords.Add(LorveTix.MusicUtils.Defs.Interval.P5, new List<LorveTix.MusicUtils.Defs.ChordTypes>()
            {
                ChordTypes.Major, 
                ChordTypes.Seventh, 
                ChordTypes.AddedNinth, 
                ChordTypes.Augmented, 
                ChordTypes.SuspendedFourth, 
                ChordTypes.SuspendedSecond,
                ChordTypes.Ninth, 
                ChordTypes.Eleventh, 
                ChordTypes.SeventhSuspendedFourth, 
                ChordTypes.Fifth
            });
            // The sixth and seventh degrees carry diminished and half-diminished types. For key C
            // these degrees are A and B.
            _diatonicChords.Add(LorveTix.MusicUtils.Defs.Interval.M6, new List<LorveTix.MusicUtils.Defs.ChordTypes>()
            {
                ChordTypes.Diminished, 
                ChordTypes.MinorSeventhFlatFifth
            });
            _diatonicChords.Add(LorveTix.MusicUtils.Defs.Interval.M7, new List<LorveTix.MusicUtils.Defs.ChordTypes>()
            {
                ChordTypes.Diminished,
                ChordTypes.Augmented,
                ChordTypes.MinorSeventhFlatFifth,
                ChordTypes.SeventhFlatFifth,
                ChordTypes.FlatFifth
            });

        }
        /// <summary>
        /// Matches _Key on every read and stores the chosen table in _scaleNotes before returning
        /// it. The caller gets that table array itself, so writing into it changes what later reads
        /// of this object return.
        /// </summary>
        public override string[] ScaleNotes
        {
            get
            {
                switch (_Key)
                {
                    case LorveTix.MusicUtils.Defs.KeyNames.C:
                        _scaleNotes = _scaleNotesC;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.G:
                        _scaleNotes = _scaleNotesG;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.D:
                        _scaleNotes = _scaleNotesD;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.A:
                        _scaleNotes = _scaleNotesA;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.E:
                        _scaleNotes = _scaleNotesE;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.B:
                        _scaleNotes = _scaleNotesB;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.Fsharp:
                        _scaleNotes = _scaleNotesFsharp;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.Csharp:
                        _scaleNotes = _scaleNotesCsharp;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.Cb:
                        _scaleNotes = _scaleNotesCb;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.Gb:
                        _scaleNotes = _scaleNotesGb;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.Db:
                        _scaleNotes = _scaleNotesDb;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.Ab:
                        _scaleNotes = _scaleNotesAb;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.Eb:
                        _scaleNotes = _scaleNotesEb;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.Bb:
                        _scaleNotes = _scaleNotesBb;
                        break;
                    case LorveTix.MusicUtils.Defs.KeyNames.F:
                        _scaleNotes = _scaleNotesF;
                        break;
                }
                return _scaleNotes;
            }
        }
        /// <summary>
        /// Returns the same seven-entry array for every key, because the degrees are relative to
        /// the root.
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
