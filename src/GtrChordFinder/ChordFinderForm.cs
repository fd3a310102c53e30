/*
 * Runs the main window, where each button starts its own flow over one shared chord dictionary and
 * one neck. Find turns the selected keys, chord types and root-string boxes into a dictionary
 * search and replaces the chord panel with the chords it returns. Name Chord reads the notes that
 * are on on the neck and looks their shape up. It lists the candidate chords in a dialog, then
 * writes back whatever the user chose to the dictionary and the chord panel. Show Scale lights a
 * scale's notes on the neck. The zoom buttons change the shared sizes in Globals and apply them to
 * every chord on the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GtrChordFinder.Scales;
using LorveTix.MusicUtils;
using LorveTix.MusicUtils.Chords;
using LorveTix.MusicUtils.Defs;

namespace GtrChordFinder
{
    /// <summary>
    /// The main window: the neck, the chord search over the dictionary and the chord panel that
    /// shows what a search returns, with the buttons that open the other windows.
    /// </summary>
    public class ChordFinderForm : Form
    {
        /// <summary>
        /// One instance serves every search, insert and substitution lookup, so a chord that Name
        /// Chord inserts is found by later searches through this same object.
        /// </summary>
        private GuitarChordDB _guitarChordDB = new GuitarChordDB();

        public ChordFinderForm()
        {
            InitializeComponent();
            // Init must run after InitializeComponent, because it fills list boxes and combo boxes
            // that InitializeComponent creates.
            Init();
        }

        private void Init()
        {
            // "All" sits at index 0, ahead of the key names, and can be selected along with them;
            // GetSelectedItems also sends "All" when nothing is selected.
            lbKeys.Items.Add("All");
            lbKeys.Items.AddRange(OBVARENConvert.KeyNames_ToStringArray());

            lbChordTypes.Items.Add("All");
            lbChordTypes.Items.AddRange(OBVARENConvert.ChordTypeIntervalNames_ToLongStringArray());

            cbScaleKey.Items.AddRange(OBVARENConvert.KeyNames_ToStringArray());
            // A selected first entry means the drop-down list always has text, so KeyString_ToEnum
            // always gets a listed key name even if Show Scale is clicked before any choice.
            cbScaleKey.SelectedIndex = 0;
            // These texts must match the case labels in CreateScale exactly; "Major" and any text
            // without a match fall to the default MajorScale.
            cbScale.Items.AddRange(new string[] { "Major", "Natural Minor", "Harmonic Minor", "Melodic Minor",
                "Major Pentatonic", "Minor Pentatonic", "Blues" });
            cbScale.SelectedIndex = 0;
        }

        private Scale CreateScale(string strScale, KeyNames eKey)
        {
            switch (strScale)
            {
                case "Natural Minor": return new NaturalMinorScale(eKey);
                case "Harmonic Minor": return new HarmonicMinorScale(eKey);
                case "Melodic Minor": return new MelodicMinorScale(eKey);
                case "Major Pentatonic": return new MajorPentatonicScale(eKey);
                case "Minor Pentatonic": return new MinorPentatonicScale(eKey);
                case "Blues": return new BluesScale(eKey);
                default: return new MajorScale(eKey);
            }
        }

        /// <summary>
        /// Turns on the scale's notes on the neck, labelled with the scale's own spelling, and
        /// lists the chords of each degree.
        /// </summary>
        private void btnShowScale_Click(object sender, EventArgs e)
        {
            // The scale is built from the combo texts on each click, so its spelling follows the
            // chosen key.
            Scale oScale = CreateScale(cbScale.Text, OBVARENConvert.KeyString_ToEnum(cbScaleKey.Text));
            Guitar oGuitar = pbGuitar.getGuitar();

            // Every fret is first given a chromatic name, so each position has a name to compare
            // against the scale's spelling, whatever a previous display left on it.
            oGuitar.setNoteNames(ScaleType.Chromatic, KeyNames.C);
            pbGuitar.ShowEnharmonic = false;
            for (int s = 1; s <= Globals.NUMBER_OF_STRINGS; s++)
            {
                for (int f = 0; f < oGuitar.NumberOfFrets; f++)
                {
                    string strNoteName = oGuitar.GetNoteName(s, f);
                    bool bNoteOn = false;
                    // Each scale note is tested for an equivalent name and no match stops the
                    // loop, so if two scale notes match, the later one supplies the label; for C
                    // Blues, a fret equivalent to Bb is labelled "Bb".
                    foreach (string strScaleNote in oScale.ScaleNotes)
                    {
                        if (Utility.NoteNamesAreEquivalent(strNoteName, strScaleNote))
                        {
                            strNoteName = strScaleNote;
                            bNoteOn = true;
                        }
                    }
                    // Every position is set, not just the matching ones, so notes outside the
                    // scale are turned off and anything left from an earlier display is
                    // overwritten.
                    pbGuitar.setNote(s, f, strNoteName, Color.White, Color.Black, bNoteOn, Globals.NoteBackType.Circle);
                }
            }

            lbScaleChords.Items.Clear();
            // Degree i pairs ScaleNotes[i] with Intervals[i], and the interval selects its chord
            // types; for A Natural Minor this gives an entry like "C: Major, ...".
            for (int i = 0; i < oScale.Intervals.Length; i++)
            {
                List<string> lstChordTypes = new List<string>();
                foreach (ChordTypes eChordType in oScale.DiatonicChords[oScale.Intervals[i]])
                {
                    lstChordTypes.Add(OBVARENConvert.ChordTypeEnumToLongString(eChordType));
                }
                lbScaleChords.Items.Add(oScale.ScaleNotes[i] + ": " + string.Join(", ", lstChordTypes.ToArray()));
            }
        }

        private void btnAllNotesOn_Click(object sender, EventArgs e)
        {
            pbGuitar.allNotesOn();
        }

        private void btnAllNotesOff_Click(object sender, EventArgs e)
        {
            pbGuitar.allNotesOff();
        }

        /// <summary>
        /// Names the chord played on the neck: the lowest note that is on on each string, in an
        /// array where index 0 is string 1, the high E, as ReverseChord expects.
        /// </summary>
        private void btnNameChord_Click(object sender, EventArgs e)
        {
            Guitar oGuitar = pbGuitar.getGuitar();
            int[] nFrets = new int[Globals.NUMBER_OF_STRINGS];
            string[] strNoteNames = new string[Globals.NUMBER_OF_STRINGS];
            // -1 means no note found yet; it ends as the lowest fret that is on across all
            // strings, open strings counting as fret 0.
            int nLowestFret = -1;

            for (int s = 0; s < nFrets.Length; s++)
            {
                nFrets[s] = -1;
                // The loop stops at the first fret that is on, so only the lowest note on each
                // string counts and a string with nothing on stays at -1.
                for (int f = 0; f < oGuitar.NumberOfFrets && nFrets[s] == -1; f++)
                {
                    if (oGuitar.GetNoteIsOn(s + 1, f))
                    {
                        nFrets[s] = f;
                        strNoteNames[s] = oGuitar.GetNoteName(s + 1, f);
                        if (nLowestFret == -1 || f < nLowestFret)
                        {
                            nLowestFret = f;
                        }
                    }
                }
            }

            if (nLowestFret == -1)
            {
                MessageBox.Show("Click the notes of a chord on the neck first.");
                return;
            }

            // Without an open string the shape is moved so that its lowest fretted note is at
            // fret 1, as the dictionary stores moveable shapes.
            int[] nFretsNormalized = new int[nFrets.Length];
            List<ReverseChord> lstReverseChords = new List<ReverseChord>();
            for (int s = 0; s < nFrets.Length; s++)
            {
                // Frets {-1,3,4,3,2,-1} have lowest fret 2 and become {-1,2,3,2,1,-1}; a shape
                // with an open string, such as {0,1,0,2,3,-1}, is kept as played.
                nFretsNormalized[s] = (nFrets[s] == -1 || nLowestFret == 0) ? nFrets[s] : nFrets[s] - nLowestFret + 1;
            }
            // One ReverseChord is made for each sounding string, with s+1 as its string number;
            // muted strings get none.
            for (int s = 0; s < nFrets.Length; s++)
            {
                if (nFrets[s] != -1)
                {
                    lstReverseChords.Add(new ReverseChord(s + 1, nFrets[s], nFretsNormalized[s], nFrets, nFretsNormalized, strNoteNames[s], Color.Blue));
                }
            }

            // A row with no key takes the key of the note played on the string that it marks "1".
            ArrayList alChordsInDatabase = new ArrayList();
            // The search uses the normalized frets, the same form in which moveable shapes are
            // stored.
            foreach (DataRow oRow in _guitarChordDB.Find(nFretsNormalized).Rows)
            {
                string strKey = oRow["Key"].ToString();
                // The loop ends as soon as strKey is not empty, so a row that already has a key is
                // never changed.
                for (int s = 0; s < nFrets.Length && strKey == ""; s++)
                {
                    if (oRow["Interval" + (s + 1)].ToString() == "1")
                    {
                        strKey = strNoteNames[s];
                    }
                }

                alChordsInDatabase.Add(new GuitarChord(OBVARENConvert.ChordTypeNameString_ToEnum(oRow["ChordType"].ToString()),
                    OBVARENConvert.KeyString_ToEnum(strKey),
                    Convert.ToInt32(oRow["Fret1"]), Convert.ToInt32(oRow["Fret2"]), Convert.ToInt32(oRow["Fret3"]),
                    Convert.ToInt32(oRow["Fret4"]), Convert.ToInt32(oRow["Fret5"]), Convert.ToInt32(oRow["Fret6"]),
                    Convert.ToInt32(oRow["Fingering1"]), Convert.ToInt32(oRow["Fingering2"]), Convert.ToInt32(oRow["Fingering3"]),
                    Convert.ToInt32(oRow["Fingering4"]), Convert.ToInt32(oRow["Fingering5"]), Convert.ToInt32(oRow["Fingering6"]),
                    oRow["Interval1"].ToString(), oRow["Interval2"].ToString(), oRow["Interval3"].ToString(),
                    oRow["Interval4"].ToString(), oRow["Interval5"].ToString(), oRow["Interval6"].ToString(),
                    Convert.ToBoolean(oRow["Moveable"]), true, Convert.ToBoolean(oRow["IsUserDefined"]), Color.Blue));
            }

            ReverseChordsDialog dlgReverseChords = new ReverseChordsDialog();
            dlgReverseChords.ReverseChordsList = lstReverseChords;
            dlgReverseChords.ChordsInDatabase = alChordsInDatabase;
            // Only DialogResult.Yes goes on; any other way of closing the dialog adds nothing.
            if (dlgReverseChords.ShowDialog(this) != DialogResult.Yes)
            {
                return;
            }

            // A GuitarChord holds string 6 at index 0, the dictionary string 1 in Fret1.
            foreach (GuitarChord oChord in dlgReverseChords.ChordsListToAddToDatabase)
            {
                // The chord type is stored by its short name, such as "dim"; the dictionary is
                // written before any chord is added to the panel.
                _guitarChordDB.Insert(OBVARENConvert.ChordTypeInterval_ToShortString(oChord.eChordType), OBVARENConvert.KeyName_ToString(oChord.Key),
                    oChord.FretPos[5], oChord.FretPos[4], oChord.FretPos[3], oChord.FretPos[2], oChord.FretPos[1], oChord.FretPos[0],
                    oChord.FingerPos[5], oChord.FingerPos[4], oChord.FingerPos[3], oChord.FingerPos[2], oChord.FingerPos[1], oChord.FingerPos[0],
                    oChord.IntervalString,
                    oChord.Intervals[5], oChord.Intervals[4], oChord.Intervals[3], oChord.Intervals[2], oChord.Intervals[1], oChord.Intervals[0],
                    oChord.IsMovable, oChord._bIsUserDefined);
            }
            foreach (GuitarChord oChord in dlgReverseChords.ChordsListToAddToPrintWindow)
            {
                // AddChord appends without clearing, so named chords follow whatever a search
                // already put on the panel.
                AddChord(oChord);
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // Check box i stands for string i+1 and is sent as the text "1" to "6".
            CheckBox[] arrRootStrings = { chkString1, chkString2, chkString3, chkString4, chkString5, chkString6 };
            ArrayList alRootStrings = new ArrayList();

            for (int i = 0; i < arrRootStrings.Length; i++)
            {
                if (arrRootStrings[i].Checked)
                {
                    alRootStrings.Add((i + 1).ToString());
                }
            }

            // The result replaces everything on the chord panel, including chords added by Name
            // Chord.
            ShowChords(_guitarChordDB.Find(GetSelectedItems(lbKeys), GetSelectedItems(lbChordTypes),
                (string[])alRootStrings.ToArray(typeof(string)), 0, Globals.NUMBER_OF_FRETS,
                chkMoveable.Checked, chkOpen.Checked, false, chkShortNames.Checked, chkIncludeNoRoot.Checked, Color.Blue));
        }

        /// <summary>
        /// A list with nothing selected searches "All", since Find reads the first entry.
        /// </summary>
        private static string[] GetSelectedItems(ListBox lb)
        {
            // An empty selection becomes the single item "All"; otherwise the selected items are
            // copied in list order, "All" included if it is selected.
            if (lb.SelectedItems.Count == 0)
            {
                return new string[] { "All" };
            }

            string[] arrItems = new string[lb.SelectedItems.Count];
            lb.SelectedItems.CopyTo(arrItems, 0);
            return arrItems;
        }

        /// <summary>
        /// Replaces the chords on the chord panel with those of a search.
        /// </summary>
        private void ShowChords(ArrayList alChords)
        {
            // The panel is emptied first, so an empty result leaves it blank.
            pnlChords.Controls.Clear();

            foreach (GuitarChord oChord in alChords)
            {
                AddChord(oChord);
            }
        }

        private void AddChord(GuitarChord oChord)
        {
            GuitarGridPicBox pbChord = new GuitarGridPicBox(oChord);
            pnlChords.Controls.Add(pbChord);
            // Sizing runs after the add, so a chord added after zooming gets the current sizes and
            // not its defaults.
            SizeChord(pbChord);
        }

        /// <summary>
        /// Gives a shown chord the current zoom sizes from Globals.
        /// </summary>
        private static void SizeChord(GuitarGridPicBox pbChord)
        {
            // The chord's drawing sizes and the control's own size come from the same Globals
            // values, so the picture fits its box: Width = nChordWidth + nChordWidthPad.
            pbChord.GuitarChord.nChordWidth = Globals.nChordWidth;
            pbChord.GuitarChord.nChordHeight = Globals.nChordHeight;
            pbChord.GuitarChord.nSpaceBtwnStrngs = Globals.nSpaceBtwnStrngs;
            pbChord.GuitarChord.nChordWidthPad = Globals.nChordWidthPad;
            pbChord.GuitarChord.nChordHeightPad = Globals.nChordHeightPad;

            pbChord.Width = Globals.nChordWidth + Globals.nChordWidthPad;
            pbChord.Height = Globals.nChordHeight + Globals.nChordHeightPad;
            // Invalidate makes the chord redraw with its new sizes.
            pbChord.Invalidate();
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            // Globals is changed first, and ZoomChords then copies the new sizes to every chord
            // already shown.
            Globals.Zoom("Up");
            ZoomChords();
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            Globals.Zoom("Down");
            ZoomChords();
        }

        private void ZoomChords()
        {
            // Every control on the panel is cast to GuitarGridPicBox; in this form only AddChord
            // puts controls there.
            foreach (GuitarGridPicBox pbChord in pnlChords.Controls)
            {
                SizeChord(pbChord);
            }
        }

        private void btnTableOfChords_Click(object sender, EventArgs e)
        {
            // Each click opens a new, non-modal window.
            new TableOfChordsForm().Show();
        }

        private void btnChordSubstitution_Click(object sender, EventArgs e)
        {
            ChordSubstitutionForm frmChordSubstitution = new ChordSubstitutionForm();
            // The callback is set before Show, so each substitution window reports its clicks back
            // to this form's panel.
            frmChordSubstitution.ChordSubstitutionClickedCallback = ChordSubstitutionClicked;
            frmChordSubstitution.Show();
        }

        /// <summary>
        /// chord is the short name on the clicked button; the dictionary is searched by long name.
        /// </summary>
        private void ChordSubstitutionClicked(string strRoot, string strRootClicked, string chord)
        {
            // The short name is turned into the enum and then into the long name the search
            // expects, for example "minor" to ChordTypes.Minor.
            string strChordType = OBVARENConvert.ChordTypeEnumToLongString(OBVARENConvert.ChordTypeNameString_ToEnum(chord));
            // The search uses the clicked root; the result replaces what the panel showed.
            ShowChords(_guitarChordDB.Find(strChordType, strRootClicked, Color.Blue));
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and only when it has been
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbGuitar = new LorveTix.MusicUtils.GuitarPicBox();
            this.btnAllNotesOn = new System.Windows.Forms.Button();
            this.btnAllNotesOff = new System.Windows.Forms.Button();
            this.btnNameChord = new System.Windows.Forms.Button();
            this.cbScaleKey = new System.Windows.Forms.ComboBox();
            this.cbScale = new System.Windows.Forms.ComboBox();
            this.btnShowScale = new System.Windows.Forms.Button();
            this.lbScaleChords = new System.Windows.Forms.ListBox();
            this.lblKeys = new System.Windows.Forms.Label();
            this.lbKeys = new System.Windows.Forms.ListBox();
            this.lblChordTypes = new System.Windows.Forms.Label();
            this.lbChordTypes = new System.Windows.Forms.ListBox();
            this.lblRootStrings = new System.Windows.Forms.Label();
            this.chkString1 = new System.Windows.Forms.CheckBox();
            this.chkString2 = new System.Windows.Forms.CheckBox();
            this.chkString3 = new System.Windows.Forms.CheckBox();
            this.chkString4 = new System.Windows.Forms.CheckBox();
            this.chkString5 = new System.Windows.Forms.CheckBox();
            this.chkString6 = new System.Windows.Forms.CheckBox();
            this.chkMoveable = new System.Windows.Forms.CheckBox();
            this.chkOpen = new System.Windows.Forms.CheckBox();
            this.chkIncludeNoRoot = new System.Windows.Forms.CheckBox();
            this.chkShortNames = new System.Windows.Forms.CheckBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.btnTableOfChords = new System.Windows.Forms.Button();
            this.btnChordSubstitution = new System.Windows.Forms.Button();
            this.pnlChords = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();

            // 
            // pbGuitar
            // 
            this.pbGuitar.Location = new System.Drawing.Point(10, 10);
            this.pbGuitar.Name = "pbGuitar";
            this.pbGuitar.Size = new System.Drawing.Size(920, 170);
            this.pbGuitar.TabIndex = 0;

            // 
            // btnAllNotesOn
            // 
            this.btnAllNotesOn.Location = new System.Drawing.Point(10, 190);
            this.btnAllNotesOn.Name = "btnAllNotesOn";
            this.btnAllNotesOn.Size = new System.Drawing.Size(100, 23);
            this.btnAllNotesOn.TabIndex = 1;
            this.btnAllNotesOn.Text = "All Notes On";
            this.btnAllNotesOn.Click += new System.EventHandler(this.btnAllNotesOn_Click);

            // 
            // btnAllNotesOff
            // 
            this.btnAllNotesOff.Location = new System.Drawing.Point(120, 190);
            this.btnAllNotesOff.Name = "btnAllNotesOff";
            this.btnAllNotesOff.Size = new System.Drawing.Size(100, 23);
            this.btnAllNotesOff.TabIndex = 2;
            this.btnAllNotesOff.Text = "All Notes Off";
            this.btnAllNotesOff.Click += new System.EventHandler(this.btnAllNotesOff_Click);

            // 
            // btnNameChord
            // 
            this.btnNameChord.Location = new System.Drawing.Point(230, 190);
            this.btnNameChord.Name = "btnNameChord";
            this.btnNameChord.Size = new System.Drawing.Size(100, 23);
            this.btnNameChord.TabIndex = 11;
            this.btnNameChord.Text = "Name Chord";
            this.btnNameChord.Click += new System.EventHandler(this.btnNameChord_Click);

            // 
            // cbScaleKey
            // 
            this.cbScaleKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScaleKey.Location = new System.Drawing.Point(360, 191);
            this.cbScaleKey.Name = "cbScaleKey";
            this.cbScaleKey.Size = new System.Drawing.Size(60, 21);
            this.cbScaleKey.TabIndex = 12;

            // 
            // cbScale
            // 
            this.cbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScale.Location = new System.Drawing.Point(430, 191);
            this.cbScale.Name = "cbScale";
            this.cbScale.Size = new System.Drawing.Size(130, 21);
            this.cbScale.TabIndex = 13;

            // 
            // btnShowScale
            // 
            this.btnShowScale.Location = new System.Drawing.Point(570, 190);
            this.btnShowScale.Name = "btnShowScale";
            this.btnShowScale.Size = new System.Drawing.Size(100, 23);
            this.btnShowScale.TabIndex = 14;
            this.btnShowScale.Text = "Show Scale";
            this.btnShowScale.Click += new System.EventHandler(this.btnShowScale_Click);

            // 
            // lbScaleChords
            // 
            this.lbScaleChords.HorizontalScrollbar = true;
            this.lbScaleChords.Location = new System.Drawing.Point(620, 225);
            this.lbScaleChords.Name = "lbScaleChords";
            this.lbScaleChords.Size = new System.Drawing.Size(370, 230);
            this.lbScaleChords.TabIndex = 15;

            // 
            // lblKeys
            // 
            this.lblKeys.AutoSize = true;
            this.lblKeys.Location = new System.Drawing.Point(10, 290);
            this.lblKeys.Name = "lblKeys";
            this.lblKeys.Text = "Keys";

            // 
            // lbKeys
            // 
            this.lbKeys.Location = new System.Drawing.Point(10, 306);
            this.lbKeys.Name = "lbKeys";
            this.lbKeys.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbKeys.Size = new System.Drawing.Size(60, 150);
            this.lbKeys.TabIndex = 3;

            // 
            // lblChordTypes
            // 
            this.lblChordTypes.AutoSize = true;
            this.lblChordTypes.Location = new System.Drawing.Point(80, 290);
            this.lblChordTypes.Name = "lblChordTypes";
            this.lblChordTypes.Text = "Chord Types";

            // 
            // lbChordTypes
            // 
            this.lbChordTypes.Location = new System.Drawing.Point(80, 306);
            this.lbChordTypes.Name = "lbChordTypes";
            this.lbChordTypes.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbChordTypes.Size = new System.Drawing.Size(200, 150);
            this.lbChordTypes.TabIndex = 4;

            // 
            // lblRootStrings
            // 
            this.lblRootStrings.AutoSize = true;
            this.lblRootStrings.Location = new System.Drawing.Point(290, 290);
            this.lblRootStrings.Name = "lblRootStrings";
            this.lblRootStrings.Text = "Root Strings";

            // 
            // chkString1 .. chkString6
            // 
            this.chkString1.Checked = true;
            this.chkString1.Location = new System.Drawing.Point(290, 306);
            this.chkString1.Name = "chkString1";
            this.chkString1.Size = new System.Drawing.Size(60, 20);
            this.chkString1.Text = "1";
            this.chkString2.Checked = true;
            this.chkString2.Location = new System.Drawing.Point(290, 326);
            this.chkString2.Name = "chkString2";
            this.chkString2.Size = new System.Drawing.Size(60, 20);
            this.chkString2.Text = "2";
            this.chkString3.Checked = true;
            this.chkString3.Location = new System.Drawing.Point(290, 346);
            this.chkString3.Name = "chkString3";
            this.chkString3.Size = new System.Drawing.Size(60, 20);
            this.chkString3.Text = "3";
            this.chkString4.Checked = true;
            this.chkString4.Location = new System.Drawing.Point(290, 366);
            this.chkString4.Name = "chkString4";
            this.chkString4.Size = new System.Drawing.Size(60, 20);
            this.chkString4.Text = "4";
            this.chkString5.Checked = true;
            this.chkString5.Location = new System.Drawing.Point(290, 386);
            this.chkString5.Name = "chkString5";
            this.chkString5.Size = new System.Drawing.Size(60, 20);
            this.chkString5.Text = "5";
            this.chkString6.Checked = true;
            this.chkString6.Location = new System.Drawing.Point(290, 406);
            this.chkString6.Name = "chkString6";
            this.chkString6.Size = new System.Drawing.Size(60, 20);
            this.chkString6.Text = "6";

            // 
            // chkMoveable
            // 
            this.chkMoveable.Checked = true;
            this.chkMoveable.Location = new System.Drawing.Point(360, 306);
            this.chkMoveable.Name = "chkMoveable";
            this.chkMoveable.Size = new System.Drawing.Size(110, 20);
            this.chkMoveable.Text = "Moveable";

            // 
            // chkOpen
            // 
            this.chkOpen.Checked = true;
            this.chkOpen.Location = new System.Drawing.Point(360, 326);
            this.chkOpen.Name = "chkOpen";
            this.chkOpen.Size = new System.Drawing.Size(110, 20);
            this.chkOpen.Text = "Open";

            // 
            // chkIncludeNoRoot
            // 
            this.chkIncludeNoRoot.Location = new System.Drawing.Point(360, 346);
            this.chkIncludeNoRoot.Name = "chkIncludeNoRoot";
            this.chkIncludeNoRoot.Size = new System.Drawing.Size(110, 20);
            this.chkIncludeNoRoot.Text = "Include No Root";

            // 
            // chkShortNames
            // 
            this.chkShortNames.Checked = true;
            this.chkShortNames.Location = new System.Drawing.Point(360, 366);
            this.chkShortNames.Name = "chkShortNames";
            this.chkShortNames.Size = new System.Drawing.Size(110, 20);
            this.chkShortNames.Text = "Short Names";

            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(480, 306);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(120, 23);
            this.btnFind.TabIndex = 5;
            this.btnFind.Text = "Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);

            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Location = new System.Drawing.Point(480, 336);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(120, 23);
            this.btnZoomIn.TabIndex = 6;
            this.btnZoomIn.Text = "Zoom In";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);

            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Location = new System.Drawing.Point(480, 366);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(120, 23);
            this.btnZoomOut.TabIndex = 7;
            this.btnZoomOut.Text = "Zoom Out";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);

            // 
            // btnTableOfChords
            // 
            this.btnTableOfChords.Location = new System.Drawing.Point(480, 396);
            this.btnTableOfChords.Name = "btnTableOfChords";
            this.btnTableOfChords.Size = new System.Drawing.Size(120, 23);
            this.btnTableOfChords.TabIndex = 8;
            this.btnTableOfChords.Text = "Table Of Chords";
            this.btnTableOfChords.Click += new System.EventHandler(this.btnTableOfChords_Click);

            // 
            // btnChordSubstitution
            // 
            this.btnChordSubstitution.Location = new System.Drawing.Point(480, 426);
            this.btnChordSubstitution.Name = "btnChordSubstitution";
            this.btnChordSubstitution.Size = new System.Drawing.Size(120, 23);
            this.btnChordSubstitution.TabIndex = 9;
            this.btnChordSubstitution.Text = "Chord Substitution";
            this.btnChordSubstitution.Click += new System.EventHandler(this.btnChordSubstitution_Click);

            // 
            // pnlChords
            // 
            this.pnlChords.AutoScroll = true;
            this.pnlChords.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlChords.Location = new System.Drawing.Point(10, 465);
            this.pnlChords.Name = "pnlChords";
            this.pnlChords.Size = new System.Drawing.Size(980, 285);
            this.pnlChords.TabIndex = 10;

            // 
            // ChordFinderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 760);
            this.Controls.Add(this.pnlChords);
            this.Controls.Add(this.btnChordSubstitution);
            this.Controls.Add(this.btnTableOfChords);
            this.Controls.Add(this.btnZoomOut);
            this.Controls.Add(this.btnZoomIn);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.chkShortNames);
            this.Controls.Add(this.chkIncludeNoRoot);
            this.Controls.Add(this.chkOpen);
            this.Controls.Add(this.chkMoveable);
            this.Controls.Add(this.chkString6);
            this.Controls.Add(this.chkString5);
            this.Controls.Add(this.chkString4);
            this.Controls.Add(this.chkString3);
            this.Controls.Add(this.chkString2);
            this.Controls.Add(this.chkString1);
            this.Controls.Add(this.lblRootStrings);
            this.Controls.Add(this.lbChordTypes);
            this.Controls.Add(this.lblChordTypes);
            this.Controls.Add(this.lbKeys);
            this.Controls.Add(this.lblKeys);
            this.Controls.Add(this.lbScaleChords);
            this.Controls.Add(this.btnShowScale);
            this.Controls.Add(this.cbScale);
            this.Controls.Add(this.cbScaleKey);
            this.Controls.Add(this.btnNameChord);
            this.Controls.Add(this.btnAllNotesOff);
            this.Controls.Add(this.btnAllNotesOn);
            this.Controls.Add(this.pbGuitar);
            this.Name = "ChordFinderForm";
            this.Text = "Guitar Chord Finder";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer              components;
        /// <summary>
        /// The neck shared by Show Scale, Name Chord and the all-notes buttons: notes lit by Show
        /// Scale or All Notes On are read by Name Chord as played notes.
        /// </summary>
        private GuitarPicBox            pbGuitar;
        private Button                  btnAllNotesOn;
        private Button                  btnAllNotesOff;
        private Button                  btnNameChord;
        private ComboBox                cbScaleKey;
        private ComboBox                cbScale;
        private Button                  btnShowScale;
        private ListBox                 lbScaleChords;
        private Label                   lblKeys;
        private ListBox                 lbKeys;
        private Label                   lblChordTypes;
        private ListBox                 lbChordTypes;
        private Label                   lblRootStrings;
        /// <summary>
        /// chkString1 to chkString6 are listed in this order in btnFind_Click, where the position
        /// in that list gives the string number.
        /// </summary>
        private CheckBox                chkString1;
        private CheckBox                chkString2;
        private CheckBox                chkString3;
        private CheckBox                chkString4;
        private CheckBox                chkString5;
        private CheckBox                chkString6;
        private CheckBox                chkMoveable;
        private CheckBox                chkOpen;
        private CheckBox                chkIncludeNoRoot;
        private CheckBox                chkShortNames;
        private Button                  btnFind;
        private Button                  btnZoomIn;
        private Button                  btnZoomOut;
        private Button                  btnTableOfChords;
        private Button                  btnChordSubstitution;
        /// <summary>
        /// Holds only GuitarGridPicBox controls, which ZoomChords relies on when it casts each one.
        /// </summary>
        private FlowLayoutPanel         pnlChords;
    }
}
