/*
 * Checks the name conversions against fixed answers: enharmonic note names, long key names, a
 * short-name round trip for every chord type, chord interval spellings, and semitone counts turned
 * into interval names.
 */
using LorveTix.MusicUtils.Defs;
using MusicUtils;
using Xunit;

namespace GtrChordFinder.Tests
{
    public class ConversionTests
    {
        [Fact]
        public void ConversionsGiveTheRightNames()
        {
            Assert.Equal("A", OBVARENConvert.CommonEquivalent("Bbb"));
            Assert.Equal("D", OBVARENConvert.CommonEquivalent("C##"));
            // CommonEquivalent turns C# into Db, not the other way round, while double accidentals
            // collapse to a natural name.
            Assert.Equal("Db", OBVARENConvert.CommonEquivalent("C#"));
            Assert.Equal("D", OBVARENConvert.EnharmonicSharpToFlat("C##"));
            Assert.True(Utility.NoteNamesAreEquivalent("Bbb", "A"));
            Assert.True(Utility.NoteNamesAreEquivalent("Cb", "B"));

            Assert.Equal("Key of C", OBVARENConvert.KeyName_ToLongName(KeyNames.C));
            Assert.Equal("Key of F", OBVARENConvert.KeyName_ToLongName(KeyNames.F));

            // the stored short name of every chord type reads back as that type
            foreach (ChordTypes eType in System.Enum.GetValues(typeof(ChordTypes)))
            {
                // Undefined is skipped, so it is the one value with no stored short name to
                // round-trip.
                if (eType != ChordTypes.Undefined)
                {
                    Assert.Equal(eType, OBVARENConvert.ChordTypeNameString_ToEnum(OBVARENConvert.ChordTypeInterval_ToShortString(eType)));
                    Assert.True(OBVARENConvert.bChordIsValidShortName(OBVARENConvert.ChordTypeInterval_ToShortString(eType)));
                }
            }

            Assert.Equal("Unison-M3-aug5-m7-M9", ChordSpellings.GetIntervalsAsString(ChordTypes.AugmentedSeventhAddNine));
            Assert.Equal("Unison-M3-P5-M7-M9-aug11", ChordSpellings.GetIntervalsAsString(ChordTypes.MajorNinthSharpEleven));

            string strInterval;
            // Eighteen semitones is an octave plus an augmented fourth, and ReplaceWithTwoFourSix
            // makes it read "#4" rather than an eleventh.
            Assert.Equal(IntervalScaleIdx.aug4, OBVARENConvert.SemiToneIntegerToIntervalString(18, false, false, out strInterval, OBVARENConvert.NineElevenThirteen.ReplaceWithTwoFourSix));
            Assert.Equal("#4", strInterval);
            // The cast shows that the returned IntervalScaleIdx value equals the semitone count
            // itself, here 20, spelled "b13" under NormalProcessing.
            Assert.Equal(20, (int)OBVARENConvert.SemiToneIntegerToIntervalString(20, true, false, out strInterval, OBVARENConvert.NineElevenThirteen.NormalProcessing));
            Assert.Equal("b13", strInterval);
            Assert.Equal(21, (int)OBVARENConvert.SemiToneIntegerToIntervalString(21, false, false, out strInterval, OBVARENConvert.NineElevenThirteen.NormalProcessing));
            Assert.Equal("13", strInterval);
        }
    }
}
