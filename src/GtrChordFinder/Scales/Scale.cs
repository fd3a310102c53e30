/*
 * Defines an abstract scale, with subclasses supplying the note names and intervals. The base
 * keeps a key that defaults to C and a map from interval to diatonic chord types. DiatonicChords
 * returns the live dictionary, not a copy.
 */
using System.Collections.Generic;
using LorveTix.MusicUtils.Defs;

namespace GtrChordFinder.Scales
{
    public abstract class Scale
    {
        // common scale interface

        public abstract string[] ScaleNotes { get; }
        public KeyNames _Key = KeyNames.C;

        public abstract Interval[] Intervals { get; }

        // common properties

        protected Dictionary<Interval, List<ChordTypes>> _diatonicChords = new Dictionary<Interval, List<ChordTypes>>();

        public Dictionary<Interval, List<ChordTypes>> DiatonicChords
        {
            get { return _diatonicChords; }
        }

        //..................................................

        protected Scale()
        {
          
        }
    }
}
