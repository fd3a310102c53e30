using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorveTix.MusicUtils;
using LorveTix.MusicUtils.Defs;
using Xunit;

namespace GtrChordFinder.Tests
{
    /// <summary>
    /// The main window as Program starts it, over a new dictionary for each test.
    /// </summary>
    public class ChordFinderFormTests : System.IDisposable
    {
        private ChordFinderForm _frm;

        public ChordFinderFormTests()
        {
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
            return (T)_frm.Controls.Find(strName, true)[0];
        }

        private GuitarGridPicBox[] ShownChords()
        {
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
            Assert.Equal(new[] { -1, 3, 2, 0, 1, 0 }, arrShown.Single(pb => !pb.GuitarChord.IsMovable).GuitarChord.FretPos);
        }

        [Fact]
        public void ZoomResizesTheShownChords()
        {
            Get<Button>("btnFind").PerformClick();
            int nWidth = ShownChords()[0].Width;

            Get<Button>("btnZoomIn").PerformClick();
            try
            {
                Assert.All(ShownChords(), pb => Assert.Equal(2 * nWidth, pb.Width));
                Assert.All(ShownChords(), pb => Assert.Equal(Globals.nSpaceBtwnStrngs, pb.GuitarChord.nSpaceBtwnStrngs));
            }
            finally
            {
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
    }
}
