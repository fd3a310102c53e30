/*
 * Shows a table that lists the chords in ChordsInDatabase and the chords carried by
 * ReverseChordsList, and lets the user tick which listed chords to add to the dictionary and which
 * to send to the print window. When the form is first shown, it saves the shared chord-drawing
 * values in Globals and swaps in fixed small sizes. It then builds a header table and a body
 * table, naming each row's picture box and check boxes by row index. The Add button reads those
 * named controls back into the two public result lists. FormClosing cancels the close while a
 * print-window pick lacks a dictionary tick, and otherwise restores the saved Globals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorveTix.MusicUtils;
using LorveTix.MusicUtils.Defs;
using LorveTix.MusicUtils.Chords;

namespace GtrChordFinder
{
    public class ReverseChordsDialog:
        Form
    {
        /// <summary>
        /// Holds the Globals drawing value saved in DisplayReverseChords, so it can be put back
        /// once the table's thumbnail sizes are no longer needed; the next five fields and
        /// _nZoomPercent do the same for the other values.
        /// </summary>
        int                                 _nChordWidth = 0;
        int                                 _nChordHeight = 0;
        int                                 _nChordWidthPad = 0;
        int                                 _nChordHeightPad = 0;

        int                                 _nChordStartX = 0;
        int                                 _nChordStartY = 0;

        int                                 _nZoomPercent = 0;

        /// <summary>
        /// While the table is built this gets every displayed chord; btnAddChords_Click clears it
        /// and refills it with only the rows whose dictionary box is ticked.
        /// </summary>
        List<GuitarChord>                   _chordsListToAddToDatabase = null;
        /// <summary>
        /// Filled only by btnAddChords_Click, from rows whose print-window box is ticked; it stays
        /// empty if the check aborts early.
        /// </summary>
        List<GuitarChord>                   _chordsListToAddToPrintWindow = null;
        /// <summary>
        /// Set when a print-window pick has no dictionary tick; while true, FormClosing cancels
        /// every close, so btnClose_Click must reset it.
        /// </summary>
        bool                                _printChordsRequestedNotInDatabase = false;

        IContainer components;
        private Button btnClose;
        TextBox tbMessage;
        private Button btnAddChords;

        public ReverseChordsDialog()
        {
            InitializeComponent();
        }

        //..............................................

        public string Message { get { return tbMessage.Text; } set { tbMessage.Text = value; } }
        /// <summary>
        /// Both inputs must be set before the form is shown, because DisplayReverseChords iterates
        /// them without null checks.
        /// </summary>
        public List<ReverseChord> ReverseChordsList { get; set; }
        public ArrayList ChordsInDatabase { get; set; }

        /// <summary>
        /// Both result lists are only meaningful after the form has been shown and the Add button
        /// clicked; before Shown they are null.
        /// </summary>
        public List<GuitarChord> ChordsListToAddToDatabase { get { return _chordsListToAddToDatabase; } }

        public List<GuitarChord> ChordsListToAddToPrintWindow { get { return _chordsListToAddToPrintWindow; } }

        //..............................................

        private void ReverseChordsDialog_Shown(object sender, EventArgs e)
        {
            DisplayReverseChords();
        }

        /// <summary>
        /// Builds the rows in two passes that share one row counter: first every chord in
        /// ChordsInDatabase, then reverse-chord entries not matched in the database. Because row
        /// numbers continue across both passes, the row-indexed control names stay unique.
        /// </summary>
        private void DisplayReverseChords()
        {
            try
            {
                _chordsListToAddToDatabase = new List<GuitarChord>();
                _chordsListToAddToPrintWindow = new List<GuitarChord>();

                // The header must exist before the lookup of "header" below, which takes element
                // [0] and would fail on an empty result.
                BuildHeader();

                // initalize chord globals
                _nChordWidth = Globals.nChordWidth;
                _nChordHeight = Globals.nChordHeight;
                _nChordWidthPad = Globals.nChordWidthPad;
                _nChordHeightPad = Globals.nChordHeightPad;
                _nChordStartX = Globals.nChordStartX;
                _nChordStartY = Globals.nChordStartY;

                _nZoomPercent = Globals.nZoomPercent;

                // Fixed thumbnail sizes for the grid pictures; each picture box comes out 50+60 =
                // 110 pixels wide and tall. The originals saved above are restored by
                // btnAddChords_Click or FormClosing.
                Globals.nChordWidth = 50;
                Globals.nChordHeight = 50;
                Globals.nChordWidthPad = 60;
                Globals.nChordHeightPad = 60;
                Globals.nChordStartX = 30;
                Globals.nChordStartY = 30;
                Globals.nZoomPercent = 50;

                TableLayoutPanel tlpHeader = (TableLayoutPanel)Controls.Find("header", false)[0];

                // The body table sits directly under the header and copies its column styles and
                // count, so cells line up with the header labels; AutoScroll lets rows beyond the
                // 300-pixel height scroll.
                TableLayoutPanel tlp = new TableLayoutPanel();

                tlp.Left = tlpHeader.Left;
                tlp.Name = "tlp";
                tlp.Top = tlpHeader.Top + tlpHeader.Height;
                tlp.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
                tlp.BackColor = Color.Gainsboro;
                tlp.Height = 300;
                tlp.Width = 850;
                tlp.ColumnCount = tlpHeader.ColumnCount;
                tlp.AutoScroll = true;
                SetTableColumnWidths(tlp);

                // Passed by ref to every row call, which bumps it after adding a row, so it always
                // equals the next free row index.
                int nRowCount = 0;

                GuitarChord currentChord;
                for (int i = 0; i < ChordsInDatabase.Count; i++)
                {
                    currentChord = (GuitarChord)ChordsInDatabase[i];
                    // The interval list comes back from the helper calls in the order that gets
                    // displayed in the Spelling column.
                    List<string> sortedList = ChordConstructionHelper.RemoveDups(ChordConstructionHelper.SortIntervals(currentChord.Intervals));

                    string intervalString = "";
                    for (int j=0;j < sortedList.Count; j++)
                    {
                        intervalString += sortedList[j];
                        // Adds a dash only between entries and only when the following entry is
                        // not null. For example, ["1","3","5"] gives "1-3-5".
                        if(j < sortedList.Count - 1 && sortedList[j + 1] != null)
                        {
                            intervalString += "-";
                        }
                    }
                  
                    // Database chords use a fixed 100-pixel label height and are flagged as
                    // already in the dictionary, so they get no Add To Dictionary box.
                    DisplayChordInfoInTableRow(
                        100,
                        tlp,
                        ref nRowCount,
                        currentChord,
                        currentChord.eChordType,
                        OBVARENConvert.KeyName_ToString(currentChord.Key),
                        intervalString,
                        currentChord.IntervalString,
                        true);
                }

                foreach (ReverseChord reverseChord in ReverseChordsList)
                {

                    // Parallel index into the reverse chord's per-chord arrays, which are read at
                    // the same position as the current guitar chord.
                    int j = 0;

                    foreach (GuitarChord guitarChord in reverseChord._guitarChords)
                    {
                        bool bChordInDatabase = false;
                        for (int i = 0; i < ChordsInDatabase.Count; i++)
                        {
                            currentChord = (GuitarChord)ChordsInDatabase[i];

                            // A candidate counts as present when its IntervalString exactly equals
                            // that of any database chord.
                            if (currentChord.IntervalString == guitarChord.IntervalString)
                            {
                                bChordInDatabase = true;
                                break;
                            }
                        }

                        // On the first match, the break leaves the loop over this reverse chord's
                        // guitar chords, so none of its later chords are shown.
                        if (bChordInDatabase)
                            break;
                        else
                        {
                            // Only positions whose spelling flag is true get a row; j still
                            // advances for skipped positions to keep the arrays aligned.
                            if (reverseChord._bEnharmonicChordSpellingStringsDefined[j] == true)
                            {
                                DisplayChordInfoInTableRow(100,
                                    tlp,
                                    ref nRowCount,
                                    guitarChord,
                                    reverseChord._enharmonicChordSpelling_eChordTypes[j],
                                    reverseChord._strKeyNoteNameClicked,
                                    reverseChord._enharmonicChordSpellingStrings[j],
                                    reverseChord._enharmonicIntervalStringsAsClicked[j],
                                    false);
                            }
                        }

                        j++;
                    }
                }

                Controls.Add(tlp);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds one table row of eight cells: picture, type, spelling, spelling as clicked plus
        /// note names, in-dictionary, user-added, and two check boxes. The chord's size fields are
        /// overwritten with the current Globals first, so the picture draws at thumbnail size.
        /// </summary>
        private void DisplayChordInfoInTableRow(int nLabelHeight,
            TableLayoutPanel tlp,
            ref int nRowCount,
            GuitarChord guitarChord,
            ChordTypes eChordType,
            string strKeyNoteNameClicked,
            string chordSpellingString,
            string intervalStringAsClicked,
            bool bChordInDatabase)
        {
            guitarChord.nChordWidth = Globals.nChordWidth;
            guitarChord.nChordHeight = Globals.nChordHeight;
            guitarChord.nChordWidthPad = Globals.nChordWidthPad;
            guitarChord.nChordHeightPad = Globals.nChordHeightPad;
            guitarChord.nSpaceBtwnStrngs = 10;

            GuitarGridPicBox guitarPic = new GuitarGridPicBox(guitarChord);
            // Row-indexed names are how btnAddChords_Click later finds this row's chord and check
            // boxes.
            guitarPic.Name = "guitarPic_Row_" + nRowCount.ToString();

            guitarPic.Width = Globals.nChordWidth + Globals.nChordWidthPad;
            guitarPic.Height = Globals.nChordHeight + Globals.nChordHeightPad;

            tlp.Controls.Add(guitarPic, 0, nRowCount);

            // Every displayed chord lands here regardless of checkboxes; the list is rebuilt from
            // the ticks when the Add button is clicked.
            _chordsListToAddToDatabase.Add(guitarChord);

            Label lbl = new Label();
            lbl.Text = OBVARENConvert.ChordTypeEnumToLongString(eChordType);
            // Second line of the Type cell, e.g. key "C" with short string "m7" reads "(C m7)".
            lbl.Text += "\n(" + strKeyNoteNameClicked + " " + OBVARENConvert.ChordTypeInterval_ToShortString(eChordType) + ")";
            lbl.Height = nLabelHeight;
            tlp.Controls.Add(lbl, 1, nRowCount);

            Label lblCSpelling = new Label();
            lblCSpelling.Text = chordSpellingString;
            lblCSpelling.Left = lbl.Left + lbl.Width + 20;
            lblCSpelling.Top = guitarPic.Top;
            tlp.Controls.Add(lblCSpelling, 2, nRowCount);

            Label lblASDetails = new Label();
            lblASDetails.Text = intervalStringAsClicked;

            string chordNoteNames = "";

            for (int i = 0; i < guitarChord.NoteNames.Length; i++)
            {
                // Empty note names become "x", so ["E","","B"] reads "E-x-B".
                chordNoteNames += (guitarChord.NoteNames[i] == "" ? "x" : guitarChord.NoteNames[i]);

                if (i < guitarChord.NoteNames.Length - 1)
                {
                    chordNoteNames += "-";
                }
            }

            lblASDetails.Text += "\n\n" + chordNoteNames;
            lblASDetails.Height = nLabelHeight;
            tlp.Controls.Add(lblASDetails, 3, nRowCount);


            Label lblChordInDatabase = new Label();
            lblChordInDatabase.Text = bChordInDatabase ? "yes" : "no";
            tlp.Controls.Add(lblChordInDatabase, 4, nRowCount);

            Label lblChordIsUserDefined = new Label();
            // User Added stays blank for chords not in the dictionary and shows yes/no from the
            // chord flag otherwise.
            lblChordIsUserDefined.Text = lblChordInDatabase.Text == "no" ? "" : (guitarChord._bIsUserDefined ? "yes" : "no");

            tlp.Controls.Add(lblChordIsUserDefined, 5, nRowCount);

            CheckBox chkAddToDictionary = new CheckBox();
            chkAddToDictionary.Name = "chkAddToDictionary_Row_" + nRowCount.ToString();

            // Database rows get no dictionary box. btnAddChords_Click relies on that missing
            // control when it skips those rows and when it lets them into the print window without
            // the dictionary check.
            if (bChordInDatabase == false)
            {
                tlp.Controls.Add(chkAddToDictionary, 6, nRowCount);
            }

            CheckBox chkAddToPrintWindow = new CheckBox();
            chkAddToPrintWindow.Name = "chkAddToPrintWindow_Row_" + nRowCount.ToString();

            tlp.Controls.Add(chkAddToPrintWindow, 7, nRowCount);

            nRowCount++;
        }

        /// <summary>
        /// Builds the "header" table with bold column titles at fixed positions 10,10;
        /// DisplayReverseChords finds it by that name.
        /// </summary>
        private void BuildHeader()
        {
            TableLayoutPanel tlp = new TableLayoutPanel();
            tlp.Name = "header";
            tlp.Left = 10;
            tlp.Top = 10;
            tlp.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            tlp.BackColor = Color.DarkGray;
            tlp.Height = 50;
            tlp.Width = 850;

            SetTableColumnWidths(tlp);

            //..................

            Label lblGuitarPic = new Label();
            lblGuitarPic.Text = "Grid";
            lblGuitarPic.Width = 150;
            lblGuitarPic.Font = new Font(lblGuitarPic.Font.FontFamily, 10, FontStyle.Bold);
            tlp.Controls.Add(lblGuitarPic, 0, 0);

            Label lblType = new Label();
            lblType.Text = "Type";
            lblType.Width = 75;
            lblType.Font = new Font(lblType.Font.FontFamily, 10, FontStyle.Bold);
            tlp.Controls.Add(lblType, 1, 0);

            Label lblSpelling = new Label();
            lblSpelling.Text = "Spelling";
            lblSpelling.Height = 45;
            lblSpelling.Width = 125;
            lblSpelling.Font = new Font(lblSpelling.Font.FontFamily, 10, FontStyle.Bold);
            tlp.Controls.Add(lblSpelling, 2, 0);

            Label lblSpellingAsClicked = new Label();
            lblSpellingAsClicked.Text = "Spelling \nAs Clicked";
            lblSpellingAsClicked.Height = 45;
            lblSpellingAsClicked.Width = 125;
            lblSpellingAsClicked.Font = new Font(lblSpelling.Font.FontFamily, 10, FontStyle.Bold);
            tlp.Controls.Add(lblSpellingAsClicked, 3, 0);


            Label lblChordInDatabase = new Label();
            lblChordInDatabase.Text = "In Dictionary";
            lblChordInDatabase.Width = 75;
            lblChordInDatabase.Height = 45;
            lblChordInDatabase.Font = new Font(lblType.Font.FontFamily, 10, FontStyle.Bold);
            tlp.Controls.Add(lblChordInDatabase, 4, 0);

            Label lblChordIsUserDefined = new Label();
            lblChordIsUserDefined.Text = "User Added";
            lblChordIsUserDefined.Height = 45;
            lblChordIsUserDefined.Width = 75;
            lblChordIsUserDefined.Font = new Font(lblType.Font.FontFamily, 10, FontStyle.Bold);
            tlp.Controls.Add(lblChordIsUserDefined, 5, 0);

            Label lblAddToDictionary = new Label();
            lblAddToDictionary.Text = "Add To Dictionary";
            lblAddToDictionary.Height = 45;
            lblAddToDictionary.Width = 75;
            lblAddToDictionary.Font = new Font(lblType.Font.FontFamily, 10, FontStyle.Bold);
            tlp.Controls.Add(lblAddToDictionary, 6, 0);

            Label lblAddToPrintWindow = new Label();
            lblAddToPrintWindow.Text = "Add To \nPrint Window";
            lblAddToPrintWindow.Height = 45;
            lblAddToPrintWindow.Width = 70;
            lblAddToPrintWindow.Font = new Font(lblAddToDictionary.Font.FontFamily, 10, FontStyle.Bold);
            tlp.Controls.Add(lblAddToPrintWindow, 7, 0);

            Controls.Add(tlp);
        }

        /// <summary>
        /// Column widths for both header and body, 770 pixels in all inside an 850-pixel-wide
        /// table; both tables must use this same list for the columns to align.
        /// </summary>
        private static void SetTableColumnWidths(TableLayoutPanel tlp)
        {
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));  // 0
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75));  // 1
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125));  // 2
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125));  // 3
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75));  // 4
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75));  // 5
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75));  // 6
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));  // 7
        }


        //..............................................

        private void ReverseChordsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A failed print-window check in btnAddChords_Click leaves this set, and the Yes
            // result of that button would otherwise close the form.
            if (_printChordsRequestedNotInDatabase)
            {
                e.Cancel = true;
                return;
            }

            // Puts back the drawing values that DisplayReverseChords replaced, so other windows
            // draw chords at their usual size.
            Globals.nChordWidth = _nChordWidth;
            Globals.nChordHeight = _nChordHeight;
            Globals.nChordWidthPad = _nChordWidthPad;
            Globals.nChordHeightPad = _nChordHeightPad;
            Globals.nChordStartX = _nChordStartX;
            Globals.nChordStartY = _nChordStartY;
            Globals.nZoomPercent = _nZoomPercent;
        }

        /// <summary>
        /// Runs before the form closes with DialogResult.Yes. It restores Globals, then rebuilds
        /// both result lists from the ticked boxes. If a ticked print-window row has an unticked
        /// dictionary box, it shows a message, sets the blocking flag and returns, leaving the
        /// print list partly filled.
        /// </summary>
        private void btnAddChords_Click(object sender, EventArgs e)
        {
            _printChordsRequestedNotInDatabase = false;

            Globals.nChordWidth = _nChordWidth;
            Globals.nChordHeight = _nChordHeight;
            Globals.nChordWidthPad = _nChordWidthPad;
            Globals.nChordHeightPad = _nChordHeightPad;
            Globals.nChordStartX = _nChordStartX;
            Globals.nChordStartY = _nChordStartY;
            Globals.nZoomPercent = _nZoomPercent;

            // Drops the every-row list built during display so only ticked rows remain.
            _chordsListToAddToDatabase.Clear();

            // Needs the body table built on Shown; taking [0] fails if it was never added.
            TableLayoutPanel tlp = (TableLayoutPanel)Controls.Find("tlp", false)[0];

            // The control count is well above the row count, since each row adds six or more
            // controls. So the loop reaches every row index, and missing names return empty arrays
            // that are skipped.
            for (int i = 0; i < tlp.Controls.Count; i++)
            {
                Control[] arr = tlp.Controls.Find("chkAddToDictionary_Row_" + i.ToString(), false);

                if (arr != null && arr.Length > 0)
                {
                    CheckBox add = (CheckBox)tlp.Controls.Find("chkAddToDictionary_Row_" + i.ToString(), false)[0];

                    if (add != null && add.Checked)
                    {
                        GuitarChord guitarChordToAdd = ((GuitarGridPicBox)tlp.Controls.Find("guitarPic_Row_" + i.ToString(), false)[0]).GuitarChord;
                        _chordsListToAddToDatabase.Add(guitarChordToAdd);
                    }
                }
            }

            _chordsListToAddToPrintWindow.Clear();

            for (int i = 0; i < tlp.Controls.Count; i++)
            {
                Control[] arr = tlp.Controls.Find("chkAddToPrintWindow_Row_" + i.ToString(), false);

                if (arr != null && arr.Length > 0)
                {
                    CheckBox add = (CheckBox)tlp.Controls.Find("chkAddToPrintWindow_Row_" + i.ToString(), false)[0];

                    if (add != null && add.Checked)
                    {
                        // Rows without a dictionary box are database chords and pass straight
                        // through to the print list.
                        Control[] arr2 = tlp.Controls.Find("chkAddToDictionary_Row_" + i.ToString(), false);

                        if (arr2 != null && arr2.Length > 0)
                        {
                            CheckBox checkedInDictionary = (CheckBox)tlp.Controls.Find("chkAddToDictionary_Row_" + i.ToString(), false)[0];

                            if (checkedInDictionary != null)
                            {
                                if (checkedInDictionary.Checked == false)
                                {
                                    MessageBox.Show("Chords added to print window must be in the dictionary. Please check add to dictionary for any chords not currently in the system that you want added to the print window.");
                                    _printChordsRequestedNotInDatabase = true;
                                    return;
                                }
                            }
                        }

                        GuitarChord guitarChordToAdd = ((GuitarGridPicBox)tlp.Controls.Find("guitarPic_Row_" + i.ToString(), false)[0]).GuitarChord;

                        _chordsListToAddToPrintWindow.Add(guitarChordToAdd);
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the flag lets a Close click end the dialog even after a failed Add attempt.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            _printChordsRequestedNotInDatabase = false;
        }

        /// <summary>
        /// Disposes designer components when disposing; the dynamically added tables are children
        /// of Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //.................................................................

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.tbMessage = new System.Windows.Forms.TextBox();
            this.btnAddChords = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(835, 515);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

            // tbMessage
            // 
            this.tbMessage.Location = new System.Drawing.Point(12, 518);
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.Size = new System.Drawing.Size(141, 20);
            this.tbMessage.TabIndex = 1;
            this.tbMessage.Visible = false;

            // 
            // btnAddChords
            // 
            this.btnAddChords.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnAddChords.Location = new System.Drawing.Point(492, 515);
            this.btnAddChords.Name = "btnAddChords";
            this.btnAddChords.Size = new System.Drawing.Size(309, 23);
            this.btnAddChords.TabIndex = 2;
            this.btnAddChords.Text = "Add Checked Chords To Dictionary and Close Window";
            this.btnAddChords.UseVisualStyleBackColor = true;
            this.btnAddChords.Click += new System.EventHandler(this.btnAddChords_Click);

            // 
            // ReverseChordsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 550);
            this.Controls.Add(this.btnAddChords);
            this.Controls.Add(this.tbMessage);
            this.Controls.Add(this.btnClose);
            this.Name = "ReverseChordsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ReverseChords";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReverseChordsDialog_FormClosing);
            this.Shown += new System.EventHandler(this.ReverseChordsDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
