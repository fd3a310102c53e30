/*
 * Opens the chord table and chord substitution forms without showing them and reads their
 * generated labels and buttons. Tests in this assembly run one at a time.
 */
using System.Linq;
using System.Windows.Forms;
using GtrChordFinder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GtrChordFinder.Tests
{
    public class FormsTests
    {
        /// <summary>
        /// A table row is every label sharing the Top of the one label with the given text; Single
        /// throws when that text is missing or appears twice.
        /// </summary>
        private static Label[] RowOf(Control pnl, string strText)
        {
            Label[] arrLabels = pnl.Controls.OfType<Label>().ToArray();
            int nTop = arrLabels.Single(lbl => lbl.Text == strText).Top;
            return arrLabels.Where(lbl => lbl.Top == nTop).ToArray();
        }

        [Fact]
        public void TableOfChordsListsEveryChordTypeWithItsNotesInC()
        {
            using (TableOfChordsForm frm = new TableOfChordsForm())
            {
                // Passing false searches only the form's direct children, so the panel must sit on
                // the form itself.
                Control pnl = frm.Controls.Find("pnlChords", false)[0];
                foreach (string strType in LorveTix.MusicUtils.Defs.OBVARENConvert.ChordTypeIntervalNames_ToLongStringArray())
                {
                    // Every chord type's row must hold exactly four labels.
                    Assert.Equal(4, RowOf(pnl, strType).Length);
                }
                string[] arrMajorRow = RowOf(pnl, "Major").Select(lbl => lbl.Text).ToArray();
                Assert.Contains("1-3-5", arrMajorRow);
                Assert.Contains("C-E-G", arrMajorRow);
            }
        }

        [Fact]
        public void ChordSubstitutionListsChordsSharingTwoNotes()
        {
            using (ChordSubstitutionForm frm = new ChordSubstitutionForm())
            {
                ComboBox cbChordType = (ComboBox)frm.Controls.Find("cbChordType", false)[0];
                // Choosing the item is what fills the substitutes panel; the test reads that panel
                // only afterwards.
                cbChordType.SelectedItem = "Diminished Seventh";

                // C-Eb-Gb-Bbb shares C and A (Bbb) with C-E-G-A
                Control pnl = frm.Controls.Find("pnlChordSubstitutes", false)[0];
                // The button text is the chord type's short name, and its Name from index 7 on is
                // the root.
                Assert.Contains(pnl.Controls.OfType<Button>(), btn => btn.Text == "6" && btn.Name.Substring(7) == "C");
            }
        }
    }
}
