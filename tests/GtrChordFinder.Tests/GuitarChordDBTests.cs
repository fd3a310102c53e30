/*
 * Runs the chord dictionary's searches and inserts against a fresh database file. The constructor
 * deletes the file before each test, and the first query rebuilds it. The tests then check the
 * keys, start frets and fret positions of the shapes found. They also check that an inserted shape
 * is found both by its fret positions and by a key, type and root-string search. In FretPos, -1
 * marks a string that is not played, written x in the spellings.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using LorveTix.MusicUtils;
using LorveTix.MusicUtils.Chords;
using LorveTix.MusicUtils.Defs;
using Xunit;

namespace GtrChordFinder.Tests
{
    /// <summary>
    /// Each test starts from the dictionary that the SQL file beside the program creates.
    /// </summary>
    public class GuitarChordDBTests
    {
        /// <summary>
        /// The file lives beside the assembly that holds GuitarChordDB, which is also the folder
        /// the program reads from.
        /// </summary>
        public static readonly string DictionaryFile = Path.Combine(Path.GetDirectoryName(typeof(GuitarChordDB).Assembly.Location), "GuitarChords01.mdb");

        private GuitarChordDB _guitarChordDB;

        public GuitarChordDBTests()
        {
            // xUnit builds a new instance for each test, so every test begins with the file gone;
            // File.Delete does not throw when it is already absent.
            File.Delete(DictionaryFile);
            _guitarChordDB = new GuitarChordDB();
        }

        private ArrayList FindMajor(string strKey, string[] strRootStrings, bool bIncludeNoRoot)
        {
            // Searches one key for the Major type between fret 0 and the last fret, with the given
            // root strings. Only the no-root flag varies between callers.
            return _guitarChordDB.Find(new[] { strKey }, new[] { "Major" }, strRootStrings, 0, Globals.NUMBER_OF_FRETS, true, true, false, true, bIncludeNoRoot, Color.Blue);
        }

        [Fact]
        public void MainSearchGivesTheShapesOfTheKey()
        {
            GuitarChord[] arrChords = FindMajor("G", new[] { "6", "5" }, false).Cast<GuitarChord>().ToArray();

            // The file exists again after the search, so opening the database recreates the
            // dictionary when it is missing.
            Assert.True(File.Exists(DictionaryFile));
            Assert.All(arrChords, oChord => Assert.Equal(KeyNames.G, oChord.Key));
            // With roots on strings 6 and 5, G gives one movable shape from each string, starting
            // at frets 3 and 10, plus a single open shape.
            Assert.Equal(new[] { 3, 10 }, arrChords.Where(oChord => oChord.IsMovable).Select(oChord => oChord.StartFret).OrderBy(n => n));
            GuitarChord oOpenChord = arrChords.Single(oChord => !oChord.IsMovable);
            Assert.Equal(new[] { 3, 2, 0, 0, 0, 3 }, oOpenChord.FretPos);
        }

        [Fact]
        public void FindByTypeAndKeyGivesOpenAndMoveableShapes()
        {
            GuitarChord[] arrChords = _guitarChordDB.Find("Minor", "A", Color.Blue).Cast<GuitarChord>().ToArray();

            Assert.Equal(2, arrChords.Count(oChord => oChord.IsMovable));
            Assert.Equal(new[] { -1, 0, 2, 2, 1, 0 }, arrChords.Single(oChord => !oChord.IsMovable).FretPos);
            Assert.All(arrChords, oChord => Assert.Equal(ChordTypes.Minor, oChord.eChordType));

            // the enum name "Major" matches the stored "major" without regard to case, as in Jet
            Assert.Equal(7, _guitarChordDB.Find(ChordTypes.Major, Color.Blue).Count);

            // the search by type and root string keeps the major shapes with the root on string 5
            Assert.Equal(3, _guitarChordDB.Find(ChordTypes.Major, KeyNames.C, 5, 0, Globals.NUMBER_OF_FRETS).Rows.Count);
        }

        [Fact]
        public void InsertedShapeIsFoundAndUserDefined()
        {
            // The arguments give the type and key, the six fret positions, six more numbers, the
            // interval spelling, one interval per string (x for a muted string), and two flags.
            int nId = _guitarChordDB.Insert("dim", "B", -1, 2, 3, 2, 1, -1, 0, 2, 3, 2, 1, 0,
                "x-1-b5-1-b3-x", "x", "b3", "1", "b5", "1", "x", true, true);

            DataRow oRow = _guitarChordDB.Find(new[] { -1, 2, 3, 2, 1, -1 }).Rows.Cast<DataRow>().Single();
            Assert.Equal(nId, Convert.ToInt32(oRow["ID"]));

            // The stored short type "dim" is found through the long name "Diminished", with its
            // root on string 5.
            GuitarChord oChord = (GuitarChord)_guitarChordDB.Find(new[] { "B" }, new[] { "Diminished" }, new[] { "5" }, 0, Globals.NUMBER_OF_FRETS, true, true, false, true, false, Color.Blue)[0];
            Assert.True(oChord._bIsUserDefined);
            Assert.Equal(2, oChord.StartFret);
        }

        [Fact]
        public void RootStringsSelectTheRows()
        {
            // No root strings selects no rows at all, even with every key.
            Assert.Empty(FindMajor("All", new string[0], false));
            // A string number beyond the six strings fails with a plain Exception instead of
            // returning an empty list.
            Assert.Equal("Invalid Root string", Assert.Throws<Exception>(() => FindMajor("All", new[] { "7" }, false)).Message);
        }
    }
}
