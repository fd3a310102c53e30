/*
 * Drives the main window the way a user would. Controls are found by name, buttons are clicked
 * with PerformClick, and results are read from the chord panel, the neck or the Name Chord dialog.
 * Each test starts by deleting the dictionary file and opening a new form, so inserts made by one
 * test do not reach another. The modal dialog is handled by a timer that ticks inside the dialog's
 * own message loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GtrChordFinder.Scales;
using LorveTix.MusicUtils;
using LorveTix.MusicUtils.Defs;
using Xunit;

namespace GtrChordFinder.Tests
{
    /// <summary>
    /// The main window as Program starts it, over a new dictionary for each test.
    /// </summary>
    public class ChordFinderFormTests : IDisposable
    {
        private ChordFinderForm _frm;

        public ChordFinderFormTests()
        {
            // File.Delete does not throw when the file is missing, and it runs before the form
            // builds its GuitarChordDB.
            File.Delete(GuitarChordDBTests.DictionaryFile);
            _frm = new ChordFinderForm();
            _frm.Show();
        }

        public void Dispose()
        {
            _frm.Close();
        }

        private T Get<T>(string strName) where T : Control
        {
            // The search goes through nested containers; a name that is not found throws on [0].
            return (T)_frm.Controls.Find(strName, true)[0];
        }

        private GuitarGridPicBox[] ShownChords()
        {
            // The cast throws if the panel holds anything other than GuitarGridPicBox controls.
            return Get<FlowLayoutPanel>("pnlChords").Controls.Cast<GuitarGridPicBox>().ToArray();
        }

        [Fact]
        public void FindShowsTheShapesOfKeyAndType()
        {
            Get<ListBox>("lbKeys").SelectedItem = "C";
            Get<ListBox>("lbChordTypes").SelectedItem = "Major";
            Get<Button>("btnFind").PerformClick();

            GuitarGridPicBox[] arrShown = ShownChords();
            Assert.Equal(3, arrShown.Length);
            Assert.All(arrShown, pb => Assert.Equal(KeyNames.C, pb.GuitarChord.Key));
            // FretPos starts at string 6, so the open C shape reads muted low E, 3, 2, 0, 1, 0.
            Assert.Equal(new[] { -1, 3, 2, 0, 1, 0 }, arrShown.Single(pb => !pb.GuitarChord.IsMovable).GuitarChord.FretPos);
        }

        [Fact]
        public void ZoomResizesTheShownChords()
        {
            // With nothing selected, both lists search "All".
            Get<Button>("btnFind").PerformClick();
            int nWidth = ShownChords()[0].Width;

            Get<Button>("btnZoomIn").PerformClick();
            try
            {
                // One zoom step is expected to double each chord's width.
                Assert.All(ShownChords(), pb => Assert.Equal(2 * nWidth, pb.Width));
                Assert.All(ShownChords(), pb => Assert.Equal(Globals.nSpaceBtwnStrngs, pb.GuitarChord.nSpaceBtwnStrngs));
            }
            finally
            {
                // Zoom is stored in the static Globals, so it is undone in finally; otherwise
                // later tests would see zoomed sizes.
                Get<Button>("btnZoomOut").PerformClick();
            }
            Assert.Equal(nWidth, ShownChords()[0].Width);
        }

        [Fact]
        public void SubstitutionClickShowsTheClickedChord()
        {
            Get<Button>("btnChordSubstitution").PerformClick();
            ChordSubstitutionForm frmSubstitution = Application.OpenForms.OfType<ChordSubstitutionForm>().Single();
            try
            {
                // The callback is called directly with short name "minor" and clicked root "A", so
                // A minor shapes are expected, the open one being {-1,0,2,2,1,0}.
                frmSubstitution.ChordSubstitutionClickedCallback("C", "A", "minor");
            }
            finally
            {
                frmSubstitution.Close();
            }

            GuitarGridPicBox[] arrShown = ShownChords();
            Assert.Equal(3, arrShown.Length);
            Assert.All(arrShown, pb => Assert.Equal(ChordTypes.Minor, pb.GuitarChord.eChordType));
            Assert.Equal(new[] { -1, 0, 2, 2, 1, 0 }, arrShown.Single(pb => !pb.GuitarChord.IsMovable).GuitarChord.FretPos);
        }
    
        /// <summary>
        /// Plays the frets (index 0 is string 1, -1 for none) and clicks Name Chord; onShown reads
        /// the dialog once its rows are built and clicks one of its buttons.
        /// </summary>
        private void NameChord(int[] nFrets, Action<ReverseChordsDialog, TableLayoutPanel> onShown)
        {
            GuitarPicBox pbGuitar = Get<GuitarPicBox>("pbGuitar");
            for (int s = 0; s < nFrets.Length; s++)
            {
                if (nFrets[s] != -1)
                {
                    pbGuitar.noteOn(s + 1, nFrets[s]);
                }
            }

            // PerformClick blocks inside ShowDialog until the dialog closes. Timer ticks still run
            // in the modal message loop, so the tick waits until "tlp" exists and stops itself
            // before onShown runs, so onShown runs once. onShown must close the dialog or
            // PerformClick never returns.
            Timer tmr = new Timer();
            tmr.Interval = 100;
            tmr.Tick += (sender, e) =>
            {
                ReverseChordsDialog dlg = Application.OpenForms.OfType<ReverseChordsDialog>().SingleOrDefault();
                if (dlg != null && dlg.Controls.Find("tlp", false).Length > 0)
                {
                    tmr.Stop();
                    onShown(dlg, (TableLayoutPanel)dlg.Controls.Find("tlp", false)[0]);
                }
            };
            tmr.Start();
            Get<Button>("btnNameChord").PerformClick();
            tmr.Dispose();
        }

        private static string[] RowTexts(TableLayoutPanel tlp, int nRow)
        {
            // Collects one row of the dialog's table, ordered by column.
            return tlp.Controls.Cast<Control>().Where(ctl => tlp.GetRow(ctl) == nRow).OrderBy(ctl => tlp.GetColumn(ctl)).Select(ctl => ctl.Text).ToArray();
        }

        [Fact]
        public void NameChordFindsTheChordAndTheDictionaryShape()
        {
            List<ReverseChord> lstReverseChords = null;
            string[] arrRow = null;
            // Open E, C, open G, E, C, with string 6 muted: the lowest fret is 0, so nothing is
            // normalized and the root is on string 5.
            NameChord(new[] { 0, 1, 0, 2, 3, -1 }, (dlg, tlp) =>
            {
                lstReverseChords = dlg.ReverseChordsList;
                arrRow = RowTexts(tlp, 0);
                ((Button)dlg.Controls.Find("btnClose", false)[0]).PerformClick();
            });

            ReverseChord oRootOn5 = lstReverseChords.Single(rc => rc._rootStringNum == 5);
            Assert.Equal(ChordTypes.Major, oRootOn5._enharmonicChordSpelling_eChordTypes[0]);
            Assert.Equal(KeyNames.C, oRootOn5._guitarChords[0].Key);
            // Intervals run from string 6 to string 1, so they read x, C=1, E=3, G=5, C=1, E=3.
            Assert.Equal(new[] { "x", "1", "3", "5", "1", "3" }, oRootOn5._guitarChords[0].Intervals);
            Assert.Equal("1-3-5", arrRow[2]);
            Assert.Equal("yes", arrRow[4]);
        }

        [Fact]
        public void DictionarySpellingOfASixStringShape()
        {
            string[] arrRow = null;
            // Open E major on all six strings.
            NameChord(new[] { 0, 0, 1, 2, 2, 0 }, (dlg, tlp) =>
            {
                arrRow = RowTexts(tlp, 0);
                ((Button)dlg.Controls.Find("btnClose", false)[0]).PerformClick();
            });

            Assert.Equal("1-3-5", arrRow[2]);
        }

        [Fact]
        public void NamedChordIsAddedToDictionaryAndChordPanel()
        {
            // The lowest fret is 2, so the shape is normalized to {-1,2,3,2,1,-1}, the frets that
            // the new GuitarChordDB searches below.
            NameChord(new[] { -1, 3, 4, 3, 2, -1 }, (dlg, tlp) =>
            {
                ((CheckBox)tlp.Controls.Find("chkAddToDictionary_Row_0", false)[0]).Checked = true;
                ((CheckBox)tlp.Controls.Find("chkAddToPrintWindow_Row_0", false)[0]).Checked = true;
                ((Button)dlg.Controls.Find("btnAddChords", false)[0]).PerformClick();
            });

            // A second GuitarChordDB instance must see the insert, so Insert has to reach storage
            // that a new instance reads.
            DataRow oRow = new GuitarChordDB().Find(new[] { -1, 2, 3, 2, 1, -1 }).Rows.Cast<DataRow>().Single();
            Assert.Equal("dim", oRow["ChordType"]);
            Assert.True(Convert.ToBoolean(oRow["IsUserDefined"]));
            Assert.Equal(ChordTypes.Diminished, ShownChords().Single().GuitarChord.eChordType);
        }
    
        [Fact]
        public void ShowScaleLightsTheScaleNotesAndListsTheirChords()
        {
            // A natural minor is the seven letter names alone, so a position should be on exactly
            // when its chromatic name is a single letter from A to G.
            Get<ComboBox>("cbScaleKey").SelectedItem = "A";
            Get<ComboBox>("cbScale").SelectedItem = "Natural Minor";
            Get<Button>("btnShowScale").PerformClick();

            Guitar oNeck = Get<GuitarPicBox>("pbGuitar").getGuitar();
            Guitar oChromatic = new Guitar();
            for (int s = 1; s <= 6; s++)
            {
                for (int f = 0; f < oNeck.NumberOfFrets; f++)
                {
                    Assert.Equal("ABCDEFG".Contains(oChromatic.GetNoteName(s, f)), oNeck.GetNoteIsOn(s, f));
                }
            }
            // On string 1, fret 1 (F) is in the scale and fret 2 is not.
            Assert.True(oNeck.GetNoteIsOn(1, 1));
            Assert.False(oNeck.GetNoteIsOn(1, 2));
            Assert.Contains(Get<ListBox>("lbScaleChords").Items.Cast<string>(), strItem => strItem.StartsWith("C: Major, "));

            // a neck made longer names and turns on its new frets too
            oChromatic.NumberOfFrets = 24;
            oChromatic.setNoteNames(ScaleType.Chromatic, KeyNames.C);
            oChromatic.AllNotesOn();
            Assert.Equal("D", oChromatic.GetNoteName(1, 22));
            Assert.True(oChromatic.GetNoteIsOn(6, 23));
        }

        [Fact]
        public void BluesPairsTheFlatSeventhWithTheMinorSeventhDegree()
        {
            BluesScale oBlues = new BluesScale(KeyNames.C);
            // The degree is found by its interval, so its note and its chord entry are read at the
            // same index.
            int nDegree = Array.IndexOf(oBlues.Intervals, Interval.m7);
            Assert.Equal("Bb", oBlues.ScaleNotes[nDegree]);
            Assert.True(oBlues.DiatonicChords.ContainsKey(Interval.m7));
        }
    }
}
