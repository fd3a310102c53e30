/*
 * Lists every root and chord type combination that shares at least two notes with the chord picked
 * in the two combo boxes, as rows in a scrolling panel. Each rebuild puts a root label and a chord
 * button into the panel as real controls. It keeps each row's spelling and note text in a list
 * that the panel's paint handler draws, with the notes shared with the selected chord in red. A
 * click on a row's button passes the selected root, the row's root and the short chord name to the
 * callback. The init flag stops the combo handlers from rebuilding while InitForm fills the
 * combos.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LorveTix.MusicUtils;
using LorveTix.MusicUtils.Defs;

namespace GtrChordFinder
{
    public partial class ChordSubstitutionForm : Form
    {
        /// <summary>
        /// True only while InitForm fills and preselects the combos, so their SelectedIndexChanged
        /// handlers return early and the list is built once at the end.
        /// </summary>
        private bool _bInitInProgress;
        /// <summary>
        /// One entry per row that is shown, in row order; the paint handler reads it, so it must
        /// always match the buttons in the panel.
        /// </summary>
        private List<SubstituteChordInfo> _substituteChordNotes;

        /// <summary>
        /// Receives the selected root, the root of the row that was clicked, and the clicked
        /// button's text, which is the short chord type name.
        /// </summary>
        public delegate void ChordSubstitutionClickedDelegate(string strRoot, string strRootClicked, string chord);

        /// <summary>
        /// Set by the owner of the form; button_Click calls it on every click.
        /// </summary>
        public ChordSubstitutionClickedDelegate ChordSubstitutionClickedCallback;

        /// <summary>
        /// Column positions in form coordinates. Headers and combos use them as they are, and panel
        /// rows subtract the panel's Left so that they line up under the headers.
        /// </summary>
        private int _nRootNoteStartX = 20;
        private int _nChordTypeStartX = 200;
        private int _nChordSpellingStartX = 450;
        private int _nChordNotesStartX = 550;
        // One bold font serves the root labels of every rebuild.
        private Font _fontRoot = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
        
        public ChordSubstitutionForm()
        {
            InitializeComponent();
            InitForm();
        }

        private void InitForm()
        {
            _bInitInProgress = true;
            _substituteChordNotes = new List<SubstituteChordInfo>();

            lblRootNote.Left = _nRootNoteStartX;
            cbRootNote.Left = _nRootNoteStartX;
            lblChordType.Left = _nChordTypeStartX;
            cbChordType.Left = _nChordTypeStartX;
            lblNotesLabel.Left = _nChordNotesStartX;
            lblChordNotes.Left = _nChordNotesStartX;
            lblSpellingLabel.Left = _nChordSpellingStartX;
            lblChordSpelling.Left = _nChordSpellingStartX;
            pnlChordSubstitutes.Left = _nRootNoteStartX;
            lblInfo.Left = lblRootNote.Left;
           
            // Item indexes follow the array order, and BuildSubstitutionList walks the combos'
            // Items as its list of candidate roots and chord types.
            string[] keyNames = OBVARENConvert.KeyNames_ToStringArray();
            for (int i = 0; i < keyNames.Length; i++)
            {
                cbRootNote.Items.Insert(i, keyNames[i]);
            }

            cbRootNote.SelectedIndex = 0;

            string[] arrChordTypeNames = OBVARENConvert.ChordTypeIntervalNames_ToLongStringArray();
            for (int i = 0; i < arrChordTypeNames.Length; i++)
            {
                cbChordType.Items.Insert(i, arrChordTypeNames[i]);
            }
            cbChordType.SelectedIndex = 0;

            // Shows the selected type's interval spelling; cbChordType_SelectedIndexChanged
            // repeats this later because the guard skips it during init.
            lblChordSpelling.Text = OBVARENConvert.ChordTypeEnumToIntervalString(OBVARENConvert.ChordTypeNameString_ToEnum(cbChordType.Text));
            BuildSubstitutionList();
            
            _bInitInProgress = false;
        }

        private void BuildSubstitutionList()
        {
            _substituteChordNotes.Clear();
            // Disposing a row's label or button also removes it from the panel.
            for (int i = pnlChordSubstitutes.Controls.Count - 1; i >= 0; i--)
            {
                pnlChordSubstitutes.Controls[i].Dispose();
            }
            pnlChordSubstitutes.Controls.Clear();

            string[] arrRootNoteNames;
            // Notes of the selected chord; each candidate is compared against these.
            string[] arrNoteNames = GetNoteNames(cbChordType.Text, cbRootNote.Text);
            
            lblChordNotes.Text = string.Join("-", arrNoteNames);

            // place in panel
            int x = 0;
            // Row layout: the first row sits 10 pixels down and each added row moves 30 further,
            // so the fourth row is at 10 + 3*30 = 100. x stays 0, so buttons all share one column.
            int y = 10;
            int yOffset = 0;
            int nLineHeight = 30;
            int nCount = 0;
            string strPrevRoot = "";

            for (int i = 0; i < cbRootNote.Items.Count; i++)
            {
                for (int j = 0; j < cbChordType.Items.Count; j++)
                {
                    string strRoot = cbRootNote.Items[i].ToString();
                    string strChordType = cbChordType.Items[j].ToString();
                    // Skips the selected chord itself so it is not listed as its own substitute.
                    if (strRoot == cbRootNote.Text && strChordType == cbChordType.Text)
                        continue;

                    arrRootNoteNames = GetNoteNames(strChordType, strRoot);
                    bool[] bNotes1Checked;
                    bool[] bNotes2Checked;
                    // A candidate is listed only when at least two of the selected chord's notes
                    // occur in it.
                    if (CountNotesThatAreEqual(arrNoteNames, arrRootNoteNames, out bNotes1Checked, out bNotes2Checked) >= 2)
                    {
                        string strChordTypeShort = OBVARENConvert.ChordTypeLongNames_ToShortName(strChordType);
                        // The outer loop takes the roots in order, so a root label is drawn once,
                        // above its first matching chord.
                        if (strPrevRoot != strRoot)
                        {
                            // put root note label
                            Label lblRoot = new Label();
                            lblRoot.Text = strRoot;
                            lblRoot.Font = _fontRoot;
                            // With the panel's Left set to 20 in InitForm, the columns inside the
                            // panel fall at x = 0 for the root, 180 for buttons, 430 for spelling
                            // and 530 for notes.
                            lblRoot.Left = _nRootNoteStartX - pnlChordSubstitutes.Left;
                            lblRoot.Top = y + yOffset;
                            pnlChordSubstitutes.Controls.Add(lblRoot);
                            strPrevRoot = strRoot;
                        }

                        // put chord button
                        Button btn = new Button();
                        // The name is "btn!" plus a counter padded to 3 digits plus the root, so
                        // button_Click can recover the root from index 7. For example, count 5
                        // with root C# gives "btn!005C#".
                        btn.Name = "btn!" + nCount.ToString().PadLeft(3, '0') + strPrevRoot; // adding root note at the end
                        btn.Text = strChordTypeShort;
                        btn.Left = x + _nChordTypeStartX - pnlChordSubstitutes.Left;
                        btn.Top = y + yOffset;
                        btn.Click += new EventHandler(this.button_Click);
                        pnlChordSubstitutes.Controls.Add(btn);

                        // add list to draw spelling
                        SubstituteChordInfo scn = new SubstituteChordInfo();
                        // Looks the spelling up from the short name, while InitForm and the type
                        // handler use the long name from the combo.
                        scn.Spelling = OBVARENConvert.ChordTypeEnumToIntervalString(OBVARENConvert.ChordTypeNameString_ToEnum(strChordTypeShort));
                        scn.SpellingX = _nChordSpellingStartX - pnlChordSubstitutes.Left;
                        scn.SpellingY = y + yOffset;
                        scn.Notes = string.Join("-", arrRootNoteNames);
                        scn.NotesX = _nChordNotesStartX - pnlChordSubstitutes.Left;
                        scn.NotesY = y + yOffset;
                        // These flags run in step with the candidate's notes and mark which ones
                        // also occur in the selected chord; paint uses them to pick red.
                        scn.bNotesEqual = bNotes2Checked;
                        scn.NoteNamesArray = arrRootNoteNames;
                        _substituteChordNotes.Add(scn);
                        
                        // increase next line
                        yOffset += nLineHeight;
                        nCount += 1;
                    }
                }
            }
            // The paint handler draws the spellings and notes over the whole panel, so all of it is
            // cleared and painted again, not only where rows were removed or added.
            pnlChordSubstitutes.Invalidate();
        }

        /// <summary>
        /// Returns how many entries of strNotes1 have an equivalent note anywhere in strNotes2.
        /// Each entry counts once, because the inner loop stops at its first match. Example: C-E-G
        /// against A-C-E matches C and E, gives 2, and flags C and E on both sides. Repeated notes
        /// in strNotes1 each count, while in strNotes2 only the first match for each entry is
        /// flagged.
        /// </summary>
        private int CountNotesThatAreEqual(string[] strNotes1, string[] strNotes2, out bool[] bNotes1Equal, out bool[] bNotes2Equal)
        {
            int nRet = 0;
            bNotes1Equal = new bool[strNotes1.Length];
            bNotes2Equal = new bool[strNotes2.Length];

            for (int i = 0; i < strNotes1.Length; i++)
            {
                for (int j = 0; j < strNotes2.Length; j++)
                {
                    if (Utility.NoteNamesAreEquivalent(strNotes1[i], strNotes2[j]))
                    {
                        nRet++;
                        bNotes1Equal[i] = true;
                        bNotes2Equal[j] = true;
                        break;
                    }
                }
            }
            return nRet;
        }

        /// <summary>
        /// Maps each interval of the chord's spelling to a note of the root's scale. If the root is
        /// None, every entry stays null.
        /// </summary>
        private string[] GetNoteNames(string strChordType, string strRootNote)
        {
            string[] arrNoteIntervalSpelling = OBVARENConvert.ChordTypeEnumToIntervalString(OBVARENConvert.ChordTypeNameString_ToEnum(strChordType)).Split('-');
            string[] arrNoteNames = new string[arrNoteIntervalSpelling.Length];
            KeyNames keyNotes = OBVARENConvert.KeyString_ToEnum(strRootNote);

            for (int i = 0; i < arrNoteIntervalSpelling.Length; i++)
            {
                // Turns the interval token into a scale index, and ScaleDictionary uses that index
                // to take the note from the root's scale.
                int nScaleIndex = OBVARENConvert.IntervalString_ToScaleNotesIndex(arrNoteIntervalSpelling[i]);
                if (keyNotes != KeyNames.None)
                    arrNoteNames[i] = ScaleDictionary.GetNote(keyNotes, nScaleIndex);
            }
            return arrNoteNames;
        }

        private void cbChordType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bInitInProgress)
                return;
            lblChordSpelling.Text = OBVARENConvert.ChordTypeEnumToIntervalString(OBVARENConvert.ChordTypeNameString_ToEnum(cbChordType.Text));
            BuildSubstitutionList();
        }

        private void button_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Index 7 skips the 4-character "btn!" prefix and the 3-digit counter, and leaves the
            // root that BuildSubstitutionList appended.
            string strRootNote = btn.Name.Substring(7);
            ChordSubstitutionClickedCallback(cbRootNote.Text, strRootNote, btn.Text);
        }

        private void cbRootNote_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bInitInProgress)
                return;
            BuildSubstitutionList();
        }

        private void pnlChordSubstitutes_Paint(object sender, PaintEventArgs e)
        {
            // The font, brushes and format are made on every paint and released in the finally
            // block.
            Graphics g = pnlChordSubstitutes.CreateGraphics();
            Font fontSpell = new Font("Arial", 8);
            SolidBrush brush = new SolidBrush(Color.Black);
            SolidBrush brushEqual = new SolidBrush(Color.Red);
            StringFormat sf = new StringFormat();

            try
            {
                for (int i = 0; i < _substituteChordNotes.Count; i++)
                {
                    // Scrolling moves the child buttons but not the drawn text, so each Y has the
                    // vertical scroll value subtracted to keep the text level with its row.
                    g.DrawString(_substituteChordNotes[i].Spelling, fontSpell, brush, _substituteChordNotes[i].SpellingX, _substituteChordNotes[i].SpellingY - pnlChordSubstitutes.VerticalScroll.Value, sf);

                    // determine if notes are the same
                    int x = 0;
                    // Each note takes a 40-pixel slot: the note at the slot's start and a dash 20
                    // pixels in, with no dash after the last note. Three notes land at 0, 40 and
                    // 80, and dashes at 20 and 60.
                    for (int j = 0; j < _substituteChordNotes[i].bNotesEqual.Length; j++)
                    {
                        string strNote = _substituteChordNotes[i].NoteNamesArray[j];
                        if (_substituteChordNotes[i].bNotesEqual[j])
                        {
                            g.DrawString(strNote, fontSpell, brushEqual, _substituteChordNotes[i].NotesX + x, _substituteChordNotes[i].NotesY - pnlChordSubstitutes.VerticalScroll.Value, sf);
                        }
                        else
                        {
                            g.DrawString(strNote, fontSpell, brush, _substituteChordNotes[i].NotesX + x, _substituteChordNotes[i].NotesY - pnlChordSubstitutes.VerticalScroll.Value, sf);
                        }
                        x += 20;
                        if (j < _substituteChordNotes[i].bNotesEqual.Length - 1)
                        {
                            g.DrawString("-", fontSpell, brush, _substituteChordNotes[i].NotesX + x, _substituteChordNotes[i].NotesY - pnlChordSubstitutes.VerticalScroll.Value, sf);
                        }
                        x += 20;
                    }
                }
            }
            finally
            {
                fontSpell.Dispose();
                brush.Dispose();
                brushEqual.Dispose();
                sf.Dispose();
                g.Dispose();
            }
        }

        private void pnlChordSubstitutes_Scroll(object sender, ScrollEventArgs e)
        {
        }
        
        /// <summary>
        /// Holds one row's drawn text and where it goes, in panel coordinates, before scrolling;
        /// bNotesEqual and NoteNamesArray run in step, index for index.
        /// </summary>
        class SubstituteChordInfo
        {
            public string Notes { get; set; }
            public int NotesX { get; set; }
            public int NotesY { get; set; }
            public string Spelling { get; set; }
            public int SpellingX { get; set; }
            public int SpellingY { get; set; }
            public bool[] bNotesEqual { get; set; }
            public string[] NoteNamesArray { get; set; }
        }
    }
}
