/*
 * Maps a 1-based string number and a note spelling to the fret where that note sits on a
 * six-string neck. Strings 1 to 6 open on E, B, G, D, A and E, the same order as Guitar's
 * open-string names. Each string has its own table, and enharmonic spellings with sharps, flats,
 * double sharps and double flats share a case, so any of them gives the same fret. Results run
 * from 0 to 12, and -1 means the string number or spelling is not in a table. Nothing is stored
 * between calls.
 */
namespace LorveTix.MusicUtils
{
    public class GuitarNeckMap
    {
        /// <summary>
        /// bUseOpen only matters for the open-string note: true gives fret 0, false gives fret 12.
        /// Every other listed note gets the same fret, between 1 and 11, either way.
        /// </summary>
        public static int StringAndNoteToFretPosition(int nString, string strNoteName, bool bUseOpen)
        {

            // Stays -1 whenever no case assigns a fret. That covers string numbers outside 1 to 6
            // and, on strings 3 to 5, spellings with no matching case, because those switches have
            // no default.
            int nFret = -1;

            switch (nString)
            {
                // Strings 1 and 6 both open on E, so they share one table; for example, (1, "G")
                // and (6, "G") both give 3.
                case 1:
                case 6:

                    // A C# string switch compares exact text, so spellings are case-sensitive and
                    // stray spaces miss. A null spelling matches no case and goes to default.
                    switch(strNoteName)
                    {

                        // Open-string spellings for this table.
                        case "D##":
                        case "E":
                        case "Fb":
                            // The open-note cases are the only ones that read bUseOpen.
                            if( bUseOpen )
                                nFret = 0;
                            else
                                nFret = 12;
                            break;

                        // From here on, each group sits one fret above the one before it, up to
                        // fret 11.
                        case "E#":
                        case "F":
                        case "Gbb":
                            nFret =  1;
                            break;

                        case "F#":
                        case "Gb":
                            nFret =  2;
                            break;

                        case "F##":
                        case "G":
                        case "Abb":
                            nFret =  3;
                            break;

                        // The triple flat shares a case with G# and Ab, so "Bbbb" on string 1
                        // gives 4.
                        case "Bbbb":
                        case "G#":
                        case "Ab":
                            nFret =  4;
                            break;

                        case "G##":
                        case "A":
                        case "Bbb":
                            nFret =  5;
                            break;

                        case "A#":
                        case "Bb":
                        case "Cbb":
                            nFret =  6;
                            break;

                        case "A##":
                        case "B":
                        case "Cb":
                            nFret =  7;
                            break;

                        case "B#":
                        case "C":
                        case "Dbb":
                            nFret =  8;
                            break;

                        case "C#":
                        case "Db":
                            nFret =  9;
                            break;

                        case "C##":
                        case "D":
                        case "Ebb":
                            nFret =  10;
                            break;

                        case "D#":
                        case "Eb":
                        case "Fbb":
                            nFret =  11;
                            break;

                        // An unlisted spelling leaves -1.
                        default:
                            nFret = -1;
                            break;
                    }

                    break;

                // String 2 opens on B, so the same spellings move to make B fret 0. "D" gives 3
                // here, while on string 1 it gives 10.
                case 2:

                    switch(strNoteName)
                    {

                        case "A##":
                        case "B":
                        case "Cb":
                            // Open B gives fret 0, or 12 when bUseOpen is false.
                            if( bUseOpen )
                                nFret = 0;
                            else
                                nFret = 12;
                            break;

                        case "B#":
                        case "C":
                        case "Dbb":
                            nFret =  1;
                            break;

                        case "C#":
                        case "Db":
                            nFret =  2;
                            break;

                        case "C##":
                        case "D":
                        case "Ebb":
                            nFret =  3;
                            break;

                        case "D#":
                        case "Eb":
                        case "Fbb":
                            nFret =  4;
                            break;

                        case "D##":
                        case "E":
                        case "Fb":
                            nFret =  5;
                            break;

                        case "E#":
                        case "F":
                        case "Gbb":
                            nFret =  6;
                            break;

                        case "F#":
                        case "Gb":
                            nFret =  7;
                            break;

                        case "F##":
                        case "G":
                        case "Abb":
                            nFret =  8;
                            break;

                        case "Bbbb":
                        case "G#":
                        case "Ab":
                            nFret =  9;
                            break;

                        case "G##":
                        case "A":
                        case "Bbb":
                            nFret =  10;
                            break;

                        case "A#":
                        case "Bb":
                        case "Cbb":
                            nFret =  11;
                            break;

                        default:
                            nFret = -1;
                            break;
                    }

                    break;

                // String 3 opens on G: "B" gives 4 and "F#" gives 11. This switch and those for
                // strings 4 and 5 have no default, so an unknown spelling keeps the initial -1.
                case 3:


                    switch(strNoteName)
                    {

                        case "F##":
                        case "G":
                        case "Abb":
                            if( bUseOpen )
                                nFret = 0;
                            else
                                nFret = 12;
                            break;

                        case "Bbbb":
                        case "G#":
                        case "Ab":
                            nFret =  1;
                            break;

                        case "G##":
                        case "A":
                        case "Bbb":
                            nFret =  2;
                            break;

                        case "A#":
                        case "Bb":
                        case "Cbb":
                            nFret =  3;
                            break;

                        case "A##":
                        case "B":
                        case "Cb":
                            nFret =  4;
                            break;

                        case "B#":
                        case "C":
                        case "Dbb":
                            nFret =  5;
                            break;

                        case "C#":
                        case "Db":
                            nFret =  6;
                            break;

                        case "C##":
                        case "D":
                        case "Ebb":
                            nFret =  7;
                            break;

                        case "D#":
                        case "Eb":
                        case "Fbb":
                            nFret =  8;
                            break;

                        case "D##":
                        case "E":
                        case "Fb":
                            nFret =  9;
                            break;

                        case "E#":
                        case "F":
                        case "Gbb":
                            nFret =  10;
                            break;

                        case "F#":
                        case "Gb":
                            nFret =  11;
                            break;

                   }

                    break;

                // String 4 opens on D; for example, "F" gives 3 and "C#" gives 11.
                case 4:

                    switch(strNoteName)
                    {

                        // "C##" and "Ebb" count as the open D here, so they also give 0 or 12.
                        case "C##":
                        case "D":
                        case "Ebb":
                            if( bUseOpen )
                                nFret = 0;
                            else
                                nFret = 12;
                            break;

                        case "D#":
                        case "Eb":
                        case "Fbb":
                            nFret =  1;
                            break;

                        case "D##":
                        case "E":
                        case "Fb":
                            nFret =  2;
                            break;

                        case "E#":
                        case "F":
                        case "Gbb":
                            nFret =  3;
                            break;

                        case "F#":
                        case "Gb":
                            nFret =  4;
                            break;

                        case "F##":
                        case "G":
                        case "Abb":
                            nFret =  5;
                            break;

                        case "Bbbb":
                        case "G#":
                        case "Ab":
                            nFret =  6;
                            break;

                        case "G##":
                        case "A":
                        case "Bbb":
                            nFret =  7;
                            break;

                        case "A#":
                        case "Bb":
                        case "Cbb":
                            nFret =  8;
                            break;

                        case "A##":
                        case "B":
                        case "Cb":
                            nFret =  9;
                            break;

                        case "B#":
                        case "C":
                        case "Dbb":
                            nFret =  10;
                            break;

                        case "C#":
                        case "Db":
                            nFret =  11;
                            break;

                    }

                    break;

                // String 5 opens on A; for example, "E" gives 7 and "B#" gives 3.
                case 5:


                    switch(strNoteName)
                    {

                        case "G##":
                        case "A":
                        case "Bbb":
                            if( bUseOpen )
                                nFret = 0;
                            else
                                nFret = 12;
                            break;

                        case "A#":
                        case "Bb":
                        case "Cbb":
                            nFret =  1;
                            break;

                        case "A##":
                        case "B":
                        case "Cb":
                            nFret =  2;
                            break;

                        case "B#":
                        case "C":
                        case "Dbb":
                            nFret =  3;
                            break;

                        case "C#":
                        case "Db":
                            nFret =  4;
                            break;

                        case "C##":
                        case "D":
                        case "Ebb":
                            nFret =  5;
                            break;

                        case "D#":
                        case "Eb":
                        case "Fbb":
                            nFret =  6;
                            break;

                        case "D##":
                        case "E":
                        case "Fb":
                            nFret =  7;
                            break;

                        case "E#":
                        case "F":
                        case "Gbb":
                            nFret =  8;
                            break;

                        case "F#":
                        case "Gb":
                            nFret =  9;
                            break;

                        case "F##":
                        case "G":
                        case "Abb":
                            nFret =  10;
                            break;

                        // As in every table, "Bbbb" shares a case with G# and Ab, so on this
                        // string it gives 11.
                        case "Bbbb":
                        case "G#":
                        case "Ab":
                            nFret =  11;
                            break;
                    }

                    break;

            }

            // Callers have to test for -1 before passing the result to Guitar's accessors, where a
            // fret of -1 throws.
            return nFret;
        }
    }
}
