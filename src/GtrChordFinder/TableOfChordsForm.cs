/*
 * Shows a table of every chord type for a key picked in a combo box, and rebuilds it on each
 * selection change. Each row has four labels: the long type name, the key plus short name, the
 * interval spelling, and the note names. Init aligns the column headers with fixed left offsets,
 * fills the key list and builds the first table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorveTix.MusicUtils.Defs;
using LorveTix.MusicUtils;

namespace GtrChordFinder
{
    public class TableOfChordsForm : Form
    {
        public TableOfChordsForm()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // Header labels take the same left offsets as the table columns so headings sit above
            // their data.
            lblChordType.Left = _chordTypeLeft;
            lblSpelling.Left = _chordSpellingLeft;
            lblRootNote.Left = _chordNotesLeft;
            lblChordName.Left = _chordNameLeft;

            lblNotesNames.Left = lblChordType.Left;
            // The panel starts 5 pixels left of the first column, at x = 5.
            pnlChords.Left = _chordTypeLeft - 5;

            string[] keyNames = OBVARENConvert.KeyNames_ToStringArray();

            for (int i = 0; i < keyNames.Length; i++)
            {
                // Inserting at index i keeps the combo order identical to the key-name array
                // order.
                cbKey.Items.Insert(i, keyNames[i]);
            }

            // Changing the selection from none to 0 raises SelectedIndexChanged, so BuildTable
            // already runs here and again below; the clearing at the top of BuildTable keeps that
            // harmless.
            cbKey.SelectedIndex = 0;

            BuildTable();
        }

        private void BuildTable()
        {
            // Every call starts from an empty panel, since the table is rebuilt on each key
            // change. Disposing a label also removes it from the panel.
            for (int i = pnlChords.Controls.Count - 1; i >= 0; i--)
            {
                pnlChords.Controls[i].Dispose();
            }
            pnlChords.Controls.Clear();

            // Row i in each loop uses index i of the arrays these calls return, so the long names
            // and short names must come back in matching order for the rows to line up.
            string[] longChordTypes = OBVARENConvert.ChordTypeIntervalNames_ToLongStringArray();

            for(int i=0; i < longChordTypes.Length; i++)
            {
                Label lbl = new Label();
                lbl.Text = longChordTypes[i];
                lbl.Left = _chordTypeLeft;
                // _tableStartY is never assigned and stays zero, so row i sits at i*30 inside the
                // panel; for example, row 3 is at y = 90.
                lbl.Top = _tableStartY + (i * _rowSpacing);
                lbl.Width = 200;
                pnlChords.Controls.Add(lbl);
            }

            string[] chordNames = OBVARENConvert.ChordTypeIntervalNames_ToShortStringArray();

            for (int i = 0; i < chordNames.Length; i++)
            {
                Label lbl = new Label();
                // The chord name is the selected key text followed by the short type, e.g. "C" and
                // "m7" give "Cm7".
                lbl.Text = cbKey.Text + chordNames[i];
                lbl.Left = _chordNameLeft;
                lbl.Top = _tableStartY + (i * _rowSpacing);
                pnlChords.Controls.Add(lbl);
            }

            for(int i=0;i < longChordTypes.Length;i++)
            {
                // Converts the long name back to its enum and then to a dash-separated interval
                // spelling, which is also split below to derive notes.
                string strChordSpelling = OBVARENConvert.ChordTypeEnumToIntervalString(OBVARENConvert.ChordTypeLongNameString_ToEnum(longChordTypes[i]));
                Label lblSpelling = new Label();
                lblSpelling.Text = strChordSpelling;
                lblSpelling.Left = _chordSpellingLeft;
                lblSpelling.Top = _tableStartY + (i * _rowSpacing);
                pnlChords.Controls.Add(lblSpelling);

                string[] arr = strChordSpelling.Split(new char[] { '-' });

                string[] noteNames = new string[arr.Length];

                KeyNames eKeyName = OBVARENConvert.KeyString_ToEnum(cbKey.Text);

                for (int j = 0; j < arr.Length; j++)
                {
                    // Each interval token maps to a scale index, and GetNote returns the note at
                    // that index in the selected key. So "1-3-5" yields one note per token, joined
                    // with dashes.
                    int nIndex = OBVARENConvert.IntervalString_ToScaleNotesIndex(arr[j]);

                    noteNames[j] = ScaleDictionary.GetNote(eKeyName, nIndex); 
                }

                Label lblNoteNames = new Label();
                lblNoteNames.Text = string.Join("-", noteNames);
                lblNoteNames.Left = _chordNotesLeft;
                lblNoteNames.Top = _tableStartY + (i * _rowSpacing);
                lblNoteNames.Width = 200;
                pnlChords.Controls.Add(lblNoteNames);
            }
        }

        private void cbKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            BuildTable();
        }

        protected override void Dispose(bool disposing)
        {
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
            this.pnlChords = new System.Windows.Forms.Panel();
            this.lblChordType = new System.Windows.Forms.Label();
            this.lblSpelling = new System.Windows.Forms.Label();
            this.lblRootNote = new System.Windows.Forms.Label();
            this.cbKey = new System.Windows.Forms.ComboBox();
            this.lblChordName = new System.Windows.Forms.Label();
            this.lblNotesNames = new System.Windows.Forms.Label();
            this.SuspendLayout();

            // 
            // pnlChords
            // 
            this.pnlChords.AutoScroll = true;
            this.pnlChords.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlChords.Location = new System.Drawing.Point(25, 111);
            this.pnlChords.Name = "pnlChords";
            this.pnlChords.Size = new System.Drawing.Size(687, 345);
            this.pnlChords.TabIndex = 0;

            // 
            // lblChordType
            // 
            this.lblChordType.AutoSize = true;
            this.lblChordType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChordType.Location = new System.Drawing.Point(21, 66);
            this.lblChordType.Name = "lblChordType";
            this.lblChordType.Size = new System.Drawing.Size(100, 20);
            this.lblChordType.TabIndex = 1;
            this.lblChordType.Text = "Chord Type";

            // 
            // lblSpelling
            // 
            this.lblSpelling.AutoSize = true;
            this.lblSpelling.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpelling.Location = new System.Drawing.Point(225, 66);
            this.lblSpelling.Name = "lblSpelling";
            this.lblSpelling.Size = new System.Drawing.Size(73, 20);
            this.lblSpelling.TabIndex = 2;
            this.lblSpelling.Text = "Spelling";
            // 
            // lblRootNote
            // 
            this.lblRootNote.AutoSize = true;
            this.lblRootNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRootNote.Location = new System.Drawing.Point(349, 66);
            this.lblRootNote.Name = "lblRootNote";
            this.lblRootNote.Size = new System.Drawing.Size(107, 20);
            this.lblRootNote.TabIndex = 3;
            this.lblRootNote.Text = "Note Names";

            // 
            // cbKey
            // 
            this.cbKey.FormattingEnabled = true;
            this.cbKey.Location = new System.Drawing.Point(127, 14);
            this.cbKey.Name = "cbKey";
            this.cbKey.Size = new System.Drawing.Size(121, 21);
            this.cbKey.TabIndex = 4;
            this.cbKey.SelectedIndexChanged += new System.EventHandler(this.cbKey_SelectedIndexChanged);

            // 
            // lblChordName
            // 
            this.lblChordName.AutoSize = true;
            this.lblChordName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChordName.Location = new System.Drawing.Point(500+60, 66);
            this.lblChordName.Name = "lblChordName";
            this.lblChordName.Size = new System.Drawing.Size(108, 20);
            this.lblChordName.TabIndex = 5;
            this.lblChordName.Text = "Chord Name";

            // 
            // lblNotesNames
            // 
            this.lblNotesNames.AutoSize = true;
            this.lblNotesNames.Location = new System.Drawing.Point(25, 19);
            this.lblNotesNames.Name = "lblNotesNames";
            this.lblNotesNames.Size = new System.Drawing.Size(92, 13);
            this.lblNotesNames.TabIndex = 6;
            this.lblNotesNames.Text = "Note Names Root";

            // 
            // TableOfChordsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 476);
            this.Controls.Add(this.lblNotesNames);
            this.Controls.Add(this.lblChordName);
            this.Controls.Add(this.cbKey);
            this.Controls.Add(this.lblRootNote);
            this.Controls.Add(this.lblSpelling);
            this.Controls.Add(this.lblChordType);
            this.Controls.Add(this.pnlChords);
            this.Name = "TableOfChordsForm";
            this.Text = "Table Of Chords ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer              components;
        private Panel                   pnlChords;
        private Label                   lblChordType;
        private Label                   lblSpelling;
        private Label                   lblRootNote;
        private ComboBox                cbKey;
        private Label                   lblChordName;
        private Label                   lblNotesNames;

        private int                     _tableStartX;
        private int                     _tableStartY;

        /// <summary>
        /// Vertical distance in pixels between table rows.
        /// </summary>
        private int                     _rowSpacing = 30;

        private int                     _chordTypeLeft = 10;
        private int                     _chordSpellingLeft = 220;
        private int                     _chordNotesLeft = 350;
        private int                     _chordNameLeft = 520;
    }
}
