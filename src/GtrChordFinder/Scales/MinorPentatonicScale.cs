/*
 * Describes the five-note minor pentatonic scale for one of the fifteen keys it has spellings for.
 * Construction stores the key and fills the inherited table from each degree's interval to its
 * allowed chord types. Reading ScaleNotes selects and caches that key's hard-coded spelling.
 * Intervals gives the matching degree offsets, which use minor intervals (m3, m7) instead of the
 * major ones. Index i of the note array and of Intervals describe the same degree.
 */
using System.Collections.Generic;
using LorveTix.MusicUtils.Defs;

namespace GtrChordFinder.Scales
{
    public class MinorPentatonicScale : Scale
    {
        /// <summary>
        /// ScaleNotes returns this cache. It holds C minor pentatonic until a read with a matched
        /// key replaces it.
        /// </summary>
        private string[] _scaleNotes = new string[] { "C", "Eb", "F", "G", "Bb" };
        private string[] _scaleNotesC = new string[] { "C", "Eb", "F", "G", "Bb" };
        private string[] _scaleNotesG = new string[] { "G", "Bb", "C", "D", "F" };
        private string[] _scaleNotesD = new string[] { "D", "F", "G", "A", "C" };
        private string[] _scaleNotesA = new string[] { "A", "C", "D", "E", "G" };
        private string[] _scaleNotesE = new string[] { "E", "G", "A", "B", "D" };
        private string[] _scaleNotesB = new string[] { "B", "D", "E", "F#", "A" };
        private string[] _scaleNotesFsharp = new string[] { "F#", "A", "B", "C#", "E" };
        private string[] _scaleNotesCsharp = new string[] { "C#", "E", "F#", "G#", "B" };
        /// <summary>
        /// Flat keys keep one letter per degree, so Cb and Gb need double flats such as Ebb and Bbb
        /// instead of D and A.
        /// </summary>
        private string[] _scaleNotesCb = new string[] { "Cb", "Ebb", "Fb", "Gb", "Bbb" };
        private string[] _scaleNotesGb = new string[] { "Gb", "Bbb", "Cb", "Db", "Fb" };
        private string[] _scaleNotesDb = new string[] { "Db", "Fb", "Gb", "Ab", "Cb" };
        private string[] _scaleNotesAb = new string[] { "Ab", "Cb", "Db", "Eb", "Gb" };
        private string[] _scaleNotesEb = new string[] { "Eb", "Gb", "Ab", "Bb", "Db" };
        private string[] _scaleNotesBb = new string[] { "Bb", "Db", "Eb", "F", "Ab" };
        private string[] _scaleNotesF = new string[] { "F", "Ab", "Bb", "C", "Eb" };
        /// <summary>
        /// In A, A is Unison, C is m3, D is P4, E is P5 and G is m7.
        /// </summary>
        private Interval[] _intervals = new Interval[] { Interval.Unison, Interval.m3, Interval.P4, Interval.P5, Interval.m7 };

        public MinorPentatonicScale(KeyNames Key)
        {
            _Key = Key;
            // These lists mirror the major pentatonic tables shifted by a minor third: this
            // scale's m3 degree gets the list that the major pentatonic gives its root.
            _diatonicChords.Add(Interval.Unison, new List<ChordTypes>() {
            ChordTypes.Minor, ChordTypes.MinorSeventh, ChordTypes.SuspendedFourth, ChordTypes.SeventhSuspendedFourth, ChordTypes.Fifth }
            );
            _diatonicChords.Add(Interval.m3, new List<ChordTypes>() {
            ChordTypes.Major, ChordTypes.AddedNinth, ChordTypes.SuspendedSecond, ChordTypes.Sixth, ChordTypes.SixthAddedNinth, ChordTypes.Fifth }
            );
            _diatonicChords.Add(Interval.P4, new List<ChordTypes>() {
            ChordTypes.SuspendedFourth, ChordTypes.SuspendedSecond, ChordTypes.SeventhSuspendedFourth, ChordTypes.Fifth }
            );
            // The fifth degree gets only MinorSeventhSharpFifth: in A, E G C D are all scale
            // notes, while E minor's B is not.
            _diatonicChords.Add(Interval.P5, new List<ChordTypes>() {
            ChordTypes.MinorSeventhSharpFifth }
            );
            _diatonicChords.Add(Interval.m7, new List<ChordTypes>() {
            ChordTypes.SuspendedFourth, ChordTypes.SuspendedSecond, ChordTypes.Fifth }
            );
        }

        public override string[] ScaleNotes
        {
            get
            {
                // A KeyNames value with no case here leaves _scaleNotes at its previous value.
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
                // Callers receive the stored array, not a copy.
                return _scaleNotes;
            }
        }

        public override Interval[] Intervals
        {
            // Fixed five-entry instance shared by every call.
            get { return _intervals; }
        }
    }
}
