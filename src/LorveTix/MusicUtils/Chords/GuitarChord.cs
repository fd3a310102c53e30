/*
 * Holds one six-string chord shape, with a fret, finger and interval label per string, and draws
 * it as a chord box onto a Graphics the caller supplies. The full constructor stores its arguments
 * in reverse, then calls setFretPosition to find the start fret of a moveable chord that has a
 * key, and setNoteNames to fill in each string's note name. Draw reads zoom and layout values from
 * Globals and draws the grid, dots, finger numbers, interval labels, note names, start fret and a
 * title that can carry a slash bass note. MajorChord and MinorChord derive from Chord, which holds
 * a key and a chord type.
 */
using System;
using System.Drawing;

using LorveTix.MusicUtils.Defs;

namespace LorveTix.MusicUtils.Chords
{
    /// <summary>
    /// Summary description for GuitarChord.
    /// </summary>
    /// 
    [Serializable]
    public class GuitarChord
    {
        /// <summary>
        /// When the key is KeyNames.None, no start fret is computed, note names come from the
        /// Guitar fret map, and no key or note names are drawn.
        /// </summary>
        private KeyNames _eKeyName;
        private ChordTypes _eChordType;
        private bool _bMoveable;

        // these variables are used to draw the chord
        private int[] _nFrets = new int[Globals.NUMBER_OF_STRINGS];
        /// <summary>
        /// Per-string arrays are indexed from 0; setFretPosition and setNoteNames treat index 0 as
        /// string 6 and index 5 as string 1.
        /// </summary>
        private int[] _nFingers = new int[Globals.NUMBER_OF_STRINGS];
        private string[] _strIntervals = new string[Globals.NUMBER_OF_STRINGS];
        private bool[] _bOptional = new bool[Globals.NUMBER_OF_STRINGS];
        private string[] _strNoteNames = new string[Globals.NUMBER_OF_STRINGS];

        /// <summary>
        /// Public layout values start from Globals, but Draw overwrites nChordStartX and
        /// nChordStartY with the origin of its latest call.
        /// </summary>
        public int nChordStartX = Globals.nChordStartX;
        public int nChordStartY = Globals.nChordStartY;
        public int nChordWidth = Globals.nChordWidth;
        public int nChordHeight = Globals.nChordHeight;
        public int nSpaceBtwnStrngs = Globals.nSpaceBtwnStrngs;
        public int nChordWidthPad = Globals.nChordWidthPad;
        public int nChordHeightPad = Globals.nChordHeightPad;
        private int _nStartFret;


        /// <summary>
        /// Draw reads these flags: short or long chord name in the title, finger numbers, interval
        /// labels and note names.
        /// </summary>
        public bool _bShowShortName = true;
        public bool _bShowFingerings = true;
        public bool _bShowSpellings = true;
        public bool _bShowNoteNames = true;

        /// <summary>
        /// When set, Draw uses this colour for the grid pen and for every brush that would
        /// otherwise be black.
        /// </summary>
        public bool _bIsUserDefined = false;
        public Color _clrUserDefinedColor = Color.Blue;

        // constructors
        public GuitarChord()
        {
        }
        public GuitarChord(ChordTypes eChordType,
            KeyNames eKeyName,
            int fp6,
            int fp5,
            int fp4,
            int fp3,
            int fp2,
            int fp1,
            int fg6,
            int fg5,
            int fg4,
            int fg3,
            int fg2,
            int fg1,
            string intvl6,
            string intvl5,
            string intvl4,
            string intvl3,
            string intvl2,
            string intvl1,
            bool moveable,
            bool bShowShortName,
            bool bIsUserDefined,
            Color clrUserDefinedColor)
        {
            // constructor to creat GuitarChords quickly
            _eChordType = eChordType;
            _eKeyName = eKeyName;
            // The last of the six fret, finger and interval arguments goes to index 0 and the
            // first to index 5, so fp6 ends up at index 5, which the later methods treat as string
            // 1.
            _nFrets[0] = fp1;
            _nFrets[1] = fp2;
            _nFrets[2] = fp3;
            _nFrets[3] = fp4;
            _nFrets[4] = fp5;
            _nFrets[5] = fp6;
            _nFingers[0] = fg1;
            _nFingers[1] = fg2;
            _nFingers[2] = fg3;
            _nFingers[3] = fg4;
            _nFingers[4] = fg5;
            _nFingers[5] = fg6;
            _strIntervals[0] = intvl1;
            _strIntervals[1] = intvl2;
            _strIntervals[2] = intvl3;
            _strIntervals[3] = intvl4;
            _strIntervals[4] = intvl5;
            _strIntervals[5] = intvl6;
            // Note names start empty, and setNoteNames fills only played strings, so an unplayed
            // string keeps "" and Draw's slash-bass search skips it.
            _strNoteNames[0] = "";
            _strNoteNames[1] = "";
            _strNoteNames[2] = "";
            _strNoteNames[3] = "";
            _strNoteNames[4] = "";
            _strNoteNames[5] = "";

            _bMoveable = moveable;
            _bShowShortName = bShowShortName;
            _bIsUserDefined = bIsUserDefined;
            _clrUserDefinedColor = clrUserDefinedColor;
            // setFretPosition must run after the key, frets and intervals are set, so it follows
            // all the assignments above.
            setFretPosition();
            setNoteNames();
        }
        public void setFretPosition()
        {
            // must be run after:
            // key written
            // frets and fingers and string written

            if (_eKeyName != KeyNames.None && _bMoveable)
            {
                // The start value 99 is higher than any real fret, so the first played string
                // always replaces it; the strict < keeps the lowest index on a tie.
                int nLowest = 99;					// set to 99
                int nLowestString = 0;
                string strLowestNoteName = "";

                // find lowest string that is non zero 
                for (int i = 0; i < Globals.NUMBER_OF_STRINGS; i++)
                {
                    // check for lowest note
                    if (_nFrets[i] != -1 && _nFrets[i] < nLowest)
                    {
                        nLowestString = i;
                        nLowest = _nFrets[i];
                        // The start fret is worked out from the note the lowest-fretted string
                        // sounds, which comes from the key and that string's interval label.
                        int nIndex = OBVARENConvert.IntervalString_ToScaleNotesIndex(_strIntervals[i]);
                        strLowestNoteName = ScaleDictionary.GetNote(_eKeyName, nIndex);
                    }
                }

                // Turns the array index into a string number (6 minus the index), e.g. index 1
                // becomes string 5. If no string is played, the index stays 0 and string 6 is
                // asked for with an empty note name.
                if (nLowestString == 0)
                    nLowestString = 6;
                else if (nLowestString == 1)
                    nLowestString = 5;
                else if (nLowestString == 2)
                    nLowestString = 4;
                else if (nLowestString == 3)
                    nLowestString = 3;
                else if (nLowestString == 4)
                    nLowestString = 2;
                else if (nLowestString == 5)
                    nLowestString = 1;

                _nStartFret = GuitarNeckMap.StringAndNoteToFretPosition(nLowestString, strLowestNoteName, false);
                // A -1 from the neck map means that string has no fret for the note, so the
                // constructor or caller receives this exception.
                if (_nStartFret == -1)
                {
                    throw new Exception("Can't determine the start fret for chord " + strLowestNoteName);
                }
            }
        }
        public void setNoteNames()
        {
            int nFret;
            string noteName;
            // The instrument is only asked for note names when the key is None; otherwise names
            // come from the key and each string's interval, whatever the fret.
            Guitar g = new Guitar();

            for (int i = 0; i < Globals.NUMBER_OF_STRINGS; i++)
            {
                int stringNum = i;
                // A fret of -1 marks an unplayed string; its entry in the note name array is left
                // as it was.
                if (_nFrets[i] != -1)		// string plays
                {
                    nFret = _nFrets[i];
                    int nIndex = OBVARENConvert.IntervalString_ToScaleNotesIndex(_strIntervals[i]);
                    if (_eKeyName != KeyNames.None)
                    {
                        noteName = ScaleDictionary.GetNote(_eKeyName, nIndex);
                    }
                    else
                    {
                        // Same index-to-string-number mapping as setFretPosition: index 0 is asked
                        // about as string 6, index 5 as string 1.
                        if (stringNum == 0)
                            stringNum = 6;
                        else if (stringNum == 1)
                            stringNum = 5;
                        else if (stringNum == 2)
                            stringNum = 4;
                        else if (stringNum == 3)
                            stringNum = 3;
                        else if (stringNum == 4)
                            stringNum = 2;
                        else if (stringNum == 5)
                            stringNum = 1;
                        noteName = g.GetNoteName(stringNum, nFret);
                    }
                    _strNoteNames[i] = noteName;
                }
            }
        }
        public void Draw(Graphics g, int x, int y)
        {
            try
            {
                System.Drawing.Pen gpen = System.Drawing.Pens.Black;
                if (_bIsUserDefined)
                {
                    gpen = new Pen(_clrUserDefinedColor);
                }

                // Zoom levels other than 25, 50, 75, 100, 200 and 400 keep the default size of 8.
                int nFontSize = 8;
                if (Globals.nZoomPercent == 25)
                    nFontSize = 4;
                else if (Globals.nZoomPercent == 50)
                    nFontSize = 6;
                else if (Globals.nZoomPercent == 75)
                    nFontSize = 7;
                else if (Globals.nZoomPercent == 100)
                    nFontSize = 10;
                else if (Globals.nZoomPercent == 200)
                    nFontSize = 12;
                else if (Globals.nZoomPercent == 400)
                    nFontSize = 16;

                System.Drawing.Font tFont = new Font("System", nFontSize);

                // The grid origin is the call's x and y plus the fixed offsets from Globals, so
                // one instance can be drawn at several places in turn.
                nChordStartX = x + Globals.nChordStartX;
                nChordStartY = y + Globals.nChordStartY;

                System.Drawing.SolidBrush bBlack = new SolidBrush(Color.Black);
                System.Drawing.SolidBrush bWhite = new SolidBrush(Color.White);
                System.Drawing.SolidBrush bBeige = new SolidBrush(Color.Beige);

                if (_bIsUserDefined)
                {
                    // Changing this brush's colour also recolours the dots, interval labels, note
                    // names, start fret and title, which all use bBlack or bDot.
                    bBlack.Color = _clrUserDefinedColor;
                }

                SolidBrush bDot = bBlack;
                SolidBrush bFingNbr = bWhite;

                // white out old and clean draw new
                g.FillRectangle(bWhite, x, y, nChordWidth + nChordWidthPad, nChordHeight + nChordHeightPad);
                // The outer box is inset by half of each pad, and the white fill covers the padded
                // area so a redraw over an older chord leaves no traces.
                g.DrawRectangle(gpen, x + nChordWidthPad / 2, y + nChordHeightPad / 2, nChordWidth, nChordHeight);

                // draw lines
                for (int i = 1; i <= 4; i++)
                {
                    // Inner lines are placed at whole multiples of nSpaceBtwnStrngs from the start
                    // point and do not use nChordWidth or nChordHeight to set their spacing.
                    g.DrawLine(gpen, nChordStartX + nSpaceBtwnStrngs * i, nChordStartY, nChordStartX + nSpaceBtwnStrngs * i, nChordStartY + nChordHeight);
                }
                for (int i = 1; i <= 4; i++)
                {
                    g.DrawLine(gpen, nChordStartX, nChordStartY + nSpaceBtwnStrngs * i, nChordStartX + nChordWidth, nChordStartY + nSpaceBtwnStrngs * i);
                }

                int nFpHeight, nFretPos;

                for (int i = 0; i < Globals.NUMBER_OF_STRINGS; i++)
                {
                    if (_nFrets[i] != -1)
                    {
                        nFretPos = _nFrets[i];
                        // A dot's top is startY + 1 + (fret - 1) * spacing, so fret 1 sits in the
                        // first row; with a spacing of 20, fret 3 gives startY + 41. Fret 0 lands
                        // one spacing above the box and gets only an outline.
                        nFpHeight = nFretPos * nSpaceBtwnStrngs;

                        if (nFretPos != 0)
                        {
                            // open frets are not filled in
                            g.FillEllipse(bDot, nChordStartX + i * nSpaceBtwnStrngs - nSpaceBtwnStrngs / 2, nChordStartY + 1 + nFpHeight - nSpaceBtwnStrngs, nSpaceBtwnStrngs - 2, nSpaceBtwnStrngs - 2);

                        }
                        g.DrawEllipse(gpen, nChordStartX + i * nSpaceBtwnStrngs - nSpaceBtwnStrngs / 2, nChordStartY + 1 + nFpHeight - nSpaceBtwnStrngs, nSpaceBtwnStrngs - 2, nSpaceBtwnStrngs - 2);
                        // Finger numbers are drawn only at zooms 400, 200, 100, 75 and 50, each
                        // with its own offset; at 25 percent or any other zoom none appear. They
                        // use the white brush so they stand out on filled dots.
                        if (_bShowFingerings)
                        {
                            if (Globals.nZoomPercent == 400)
                                g.DrawString(_nFingers[i].ToString(), tFont, bFingNbr, nChordStartX + i * nSpaceBtwnStrngs - nSpaceBtwnStrngs / 2 + 28, nChordStartY + 14 + nFpHeight + 14 - nSpaceBtwnStrngs);
                            else if (Globals.nZoomPercent == 200)
                                g.DrawString(_nFingers[i].ToString(), tFont, bFingNbr, nChordStartX + i * nSpaceBtwnStrngs - nSpaceBtwnStrngs / 2 + 12, nChordStartY + 5 + nFpHeight + 5 - nSpaceBtwnStrngs);
                            else if (Globals.nZoomPercent == 100)
                                g.DrawString(_nFingers[i].ToString(), tFont, bFingNbr, nChordStartX + i * nSpaceBtwnStrngs - nSpaceBtwnStrngs / 2 + 4, nChordStartY + 2 + nFpHeight - nSpaceBtwnStrngs);
                            else if (Globals.nZoomPercent == 75)
                                g.DrawString(_nFingers[i].ToString(), tFont, bFingNbr, nChordStartX + i * nSpaceBtwnStrngs - nSpaceBtwnStrngs / 2 + 2, nChordStartY + 1 + nFpHeight - nSpaceBtwnStrngs);
                            else if (Globals.nZoomPercent == 50)
                                g.DrawString(_nFingers[i].ToString(), tFont, bFingNbr, nChordStartX + i * nSpaceBtwnStrngs - nSpaceBtwnStrngs / 2 + 1, nChordStartY + nFpHeight + 1 - nSpaceBtwnStrngs);
                        
                        }
                        if (_bShowSpellings)
                        {
                            // Font size 4 means zoom 25, where the label starts at the dot's left
                            // edge without the 4 pixel indent used at other sizes.
                            if (nFontSize == 4)
                            {
                                g.DrawString(_strIntervals[i], tFont, bBlack, nChordStartX + i * nSpaceBtwnStrngs - nSpaceBtwnStrngs / 2, nChordStartY + nSpaceBtwnStrngs * 5);
                            }
                            else
                            {
                                g.DrawString(_strIntervals[i], tFont, bBlack, nChordStartX + i * nSpaceBtwnStrngs - nSpaceBtwnStrngs / 2 + 4, nChordStartY + nSpaceBtwnStrngs * 5);
                            }
                        }
                        // Note names go one spacing below the interval labels and appear only when
                        // a key is set.
                        if (_eKeyName != KeyNames.None && _bShowNoteNames)
                        {
                            if (nFontSize == 4)
                            {
                                g.DrawString(_strNoteNames[i], tFont, bBlack, nChordStartX + i * nSpaceBtwnStrngs - nSpaceBtwnStrngs / 2, nChordStartY + nSpaceBtwnStrngs * 6);
                            }
                            else
                            {
                                g.DrawString(_strNoteNames[i], tFont, bBlack, nChordStartX + i * nSpaceBtwnStrngs - nSpaceBtwnStrngs / 2 + 4, nChordStartY + nSpaceBtwnStrngs * 6);
                            }
                        }
                    }
                }

                if (_eKeyName != KeyNames.None && _bMoveable)
                {
                    // the font is constant to maintain uniformity
                    float fHeight = tFont.GetHeight(g);
                    // The start fret is drawn two spacings left of the grid and centred on the
                    // first fret row, using the font's height for this Graphics.
                    g.DrawString(_nStartFret.ToString(), tFont, bBlack, nChordStartX - nSpaceBtwnStrngs * 2, nChordStartY + (nSpaceBtwnStrngs / 2 - fHeight / 2));
                }



                StringFormat tFormat = new StringFormat();
                tFormat.Alignment = StringAlignment.Center;
                tFormat.LineAlignment = StringAlignment.Center;

                // Title text is the key name, a space, then the short or long chord type name;
                // with key None it is only the chord type name.
                string strTxt = "";
                if (_eKeyName != KeyNames.None)
                    strTxt = OBVARENConvert.KeyName_ToString(_eKeyName);

                if (strTxt.Length > 0) strTxt += " ";

                if (_bShowShortName)
                {
                    strTxt += OBVARENConvert.ChordTypeInterval_ToShortString(_eChordType);
                }
                else
                {
                    strTxt += OBVARENConvert.ChordTypeInterval_ToLongString(_eChordType);
                }
                string strCompareNote;
                // With key None this still converts the enum, but the key text was left out of the
                // title above.
                strCompareNote = OBVARENConvert.KeyName_ToString(_eKeyName);
                // see which note is different
                int nPos1 = -1;

                // nPos1 is the lowest-index string, which is the lowest-pitched string (index 0 is
                // string 6), that sounds the key note.
                for (int i = 0; i < _strNoteNames.Length; i++)
                {
                    // Comparison is plain string equality, so a note written with a different but
                    // equivalent spelling does not count as the key note.
                    if (_strNoteNames[i] == strCompareNote)
                    {
                        nPos1 = i;
                        break;
                    }
                }
                int nPos2 = -1;
                // nPos2 is the lowest index whose note name is not empty and differs from the key
                // note.
                for (int i = 0; i < _strNoteNames.Length; i++)
                {
                    if (_strNoteNames[i] != "" && _strNoteNames[i] != strCompareNote)
                    {
                        nPos2 = i;
                        break;
                    }
                }
                string strOtherNote = "";
                if (nPos2 != -1)
                {
                    // A slash note is added only when the key note occurs and its first string
                    // comes after a string that sounds another note. Example: names "E", "A", ...
                    // with key A give nPos1 = 1 and nPos2 = 0, so the title becomes "A Maj/E" with
                    // short names. If the key note never occurs, nPos1 is -1 and nothing is added.
                    if (nPos1 > nPos2)
                    {
                        strOtherNote = _strNoteNames[nPos2];
                        strTxt += "/" + strOtherNote;
                    }
                }


                // The title is centred both ways in a strip across the full padded width and half
                // the top pad high, at the call's origin.
                RectangleF tRect = new RectangleF(x, y, Globals.nChordWidth + Globals.nChordWidthPad, Globals.nChordHeightPad / 2);

                g.DrawString(strTxt, tFont, bBlack, tRect, tFormat);

                // Pens.Black is shared and not disposed; the pen made for a user-defined chord is.
                if (_bIsUserDefined) gpen.Dispose();
                tFont.Dispose();
                bBlack.Dispose();
                bWhite.Dispose();
                bBeige.Dispose();
                tFormat.Dispose();
       


            }
            catch (Exception err)
            {
                string msg;
                msg = err.Message + err.StackTrace;
            }
        }
        public void DrawImage()
        {
        }


        #region getters and setters
        /// <summary>
        /// These accessors hand out and replace the arrays themselves; assigning through them
        /// recomputes neither note names nor the start fret, so setFretPosition and setNoteNames
        /// must be called afterwards.
        /// </summary>
        public int[] FretPos
        {
            get { return _nFrets; }
            set { _nFrets = value; }
        }
        public int[] FingerPos
        {
            get { return _nFingers; }
            set { _nFingers = value; }
        }
        public string[] NoteNames
        {
            get { return _strNoteNames; }
            set { _strNoteNames = value; }
        }
        public string[] Intervals
        {
            get { return _strIntervals; }
            set { _strIntervals = value; }
        }
        public string IntervalString
        {
            // Joins the interval labels in index order with "-", e.g. {"1", "5", "1", "3", "5",
            // "1"} gives "1-5-1-3-5-1".
            get
            {
                string strValue = "";
                for (int i = 0; i < _strIntervals.Length; i++)
                {
                    if (i > 0)
                        strValue += "-";
                    strValue += _strIntervals[i];
                }
                return strValue;
            }
        }

        public int StartFret
        {
            // Computed only for a moveable chord with a key; otherwise it stays 0 unless set here.
            get { return _nStartFret; }
            set { _nStartFret = value; }
        }
        
        public bool IsMovable
        {
            set { _bMoveable = value; }
            get { return _bMoveable; }
        }

        public KeyNames Key
        {
            get { return _eKeyName; }
            set { _eKeyName = value; }
        }

        public string ChordName
        {
            // The chord type is read and written through its long name text.
            get { return OBVARENConvert.ChordTypeEnumToLongString(_eChordType); }
            set { _eChordType = OBVARENConvert.ChordTypeLongNameString_ToEnum(value); }
        }
        public ChordTypes eChordType
        {
            get { return _eChordType; }
            set { _eChordType = value; }
        }
        #endregion

    }

    // experimental chord classes
    public class MajorChord : Chord
    {
        static ChordTypes type = ChordTypes.Major;
        static string[] sequence = { "1", "3", "5" };
        static int[] intervalSequence = { 1, 3, 5 };
        string longName = "Major";
        string shortName = "Maj";
        string terseName = "M";

        static KeyNames[] xxx = { KeyNames.A, KeyNames.A };

        public MajorChord()
        {
        }
        public MajorChord(ChordTypes eChordType)
        {
            // Sets the protected chord type inherited from Chord, so the type passed in replaces
            // any other value.
            _eChordType = eChordType;
        }
    }
    public class MinorChord : Chord
    {
        static ChordTypes type = ChordTypes.Minor;
        static string[] sequence = { "1", "b3", "5" };
        static int[] intervalSequence = { 1, 3, 5 };
        string longName = "Major";
        string shortName = "Maj";
        string terseName = "M";

        static KeyNames[] xxx = { KeyNames.A, KeyNames.A };

        public MinorChord()
        {
        }
    }
    /// <summary>
    /// Stores a key and a chord type in protected fields that derived chord classes can set.
    /// </summary>
    public class Chord
    {
        protected KeyNames _eKey;
        protected ChordTypes _eChordType;

        public Chord()
        {
        }
        public Chord(ChordTypes eChordType)
        {
            _eChordType = eChordType;
        }
        public Chord(KeyNames eKey, ChordTypes eChordType)
        {
            _eKey = eKey;
            _eChordType = eChordType;
        }
        public string GetChordNameLong()
        {
            return "M";
        }
    }
}
