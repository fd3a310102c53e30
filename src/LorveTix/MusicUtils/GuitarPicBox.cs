/*
 * Draws a six-string, twenty-fret guitar neck in a PictureBox and lets the user switch notes on
 * and off by clicking. It owns a Guitar whose grid cells get pixel positions from a per-fret
 * spacing table, one table per neck size. The print-size methods create a fresh Guitar, so call
 * them before setting any notes. Public setters forward to the Guitar and then Invalidate. OnPaint
 * reads the grid back and draws each cell that is on as a circle or square with its note name. A
 * click renames the neck to chromatic C and toggles the one cell under the pointer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using LorveTix.MusicUtils;
using LorveTix.MusicUtils.Defs;

namespace LorveTix.MusicUtils
{
    public class GuitarPicBox : PictureBox
	{

       /// <summary>
       /// Selects shape and font sizes in OnPaint. Only PrintPanel and PrintPreview change them, so
       /// Nothing paints like BigNeck.
       /// </summary>
       public enum GuitarNeckSize
        {
            Nothing = 0,
            BigNeck = 1,
            PrintPanel = 2,
            PrintPreview = 3
        }

        /// <summary>
        /// The layout, paint and click loops walk the Guitar's grid with these counts, so they rely
        /// on it keeping its default 6 by 20 size.
        /// </summary>
        private const int _nNoStrings = 6;
        private const int _nNoFrets = 20;

        // Used to draw the initial location of the notes

        private const int nX_Start = 4;
        /// <summary>
        /// Not const because the print sizes change it. Each cell's y is nY_Start +
        /// nDistanceBetweenStrings * string index; for example, index 2 on the big neck is at 16 +
        /// 24 * 2 = 64.
        /// </summary>
        private int nY_Start = 16;
        
        private int nDistanceBetweenStrings = 24;

        private string[] _strStringNames = new string[] { "E", "A", "D", "G", "B", "E" };

        /// <summary>
        /// When true, OnPaint prints both spellings of C#/Db, D#/Eb, F#/Gb, G#/Ab and A#/Bb in the
        /// smaller font. Every mouse click sets it back to true.
        /// </summary>
        public bool ShowEnharmonic
        {
            get;
            set;
        }

        /// <summary>
        /// When true, clicks leave the neck unchanged.
        /// </summary>
        public bool DisableMouseClick
        {
            get;
            set;
        }

        private Guitar _guitar;

        private Defs.KeyNames eKeyName;

        public GuitarPicBox()
		{
            DisableMouseClick = false;
            ShowEnharmonic = true;

            // Entry f is the gap in pixels from fret f - 1 to fret f. Entry 0 is never read
            // because fret 0 sits at nX_Start. Fret 1 lands at 4 + 46 = 50 and fret 2 at 50 + 65 =
            // 115.
            int[] nDist = {2,46,65,60,58,58,55,53,51,49,49,45,43,42,40,38,36,34,32,30 };

            _guitar = new Guitar();
            // This is the Guitar's live grid, so the writes below set the positions the Guitar
            // keeps.
            Guitar.NECK_INFO[,] neckInfo = _guitar.getNeckInfo();

            for (int s = 0; s < _nNoStrings; s++)
            {
                for (int f = 0; f < _nNoFrets; f++)
                {
                    if (f == 0)
                    {
                        neckInfo[s, f].x = nX_Start;
                    }
                    else
                    {
                        // Positions accumulate along the string, so changing one gap moves every
                        // fret after it.
                        neckInfo[s, f].x = neckInfo[s, f - 1].x + nDist[f];
                    }

                    neckInfo[s, f].y = nY_Start + (nDistanceBetweenStrings * s);

                }
            }

			InitializeComponent();

		}

        /// <summary>
        /// Replaces the Guitar, which drops any notes and styles set earlier and leaves references
        /// from getGuitar pointing at the old one. In this layout fret 1 lands at 4 + 22 = 26, and
        /// strings are 16 pixels apart starting at y = 10.
        /// </summary>
        public void SetNeckToPrintPanelSize()
        {
            _eNeckSize = GuitarNeckSize.PrintPanel;

            nY_Start = 10;
            
            nDistanceBetweenStrings = 16;

            int[] nDist = { 0, 22, 32, 
                32, 30, 30, 29, 27, 27,
                26, 25, 23, 23, 22, 21,
                20, 17, 18, 17, 16 };

            _guitar = new Guitar();

            Guitar.NECK_INFO[,] neckInfo = _guitar.getNeckInfo();

            for (int s = 0; s < _nNoStrings; s++)
            {
                for (int f = 0; f < _nNoFrets; f++)
                {
                    if (f == 0)
                    {
                        neckInfo[s, f].x = nX_Start;
                    }
                    else
                    {
                        neckInfo[s, f].x = neckInfo[s, f - 1].x + nDist[f];
                    }

                    neckInfo[s, f].y = nY_Start + ( nDistanceBetweenStrings * s );

                }
            }

        }

        /// <summary>
        /// Same steps as SetNeckToPrintPanelSize with wider gaps: fret 1 is at 4 + 36 = 40, and
        /// strings are 25 pixels apart starting at y = 10.
        /// </summary>
        public void SetNeckToPrintPreviewSize()
        {
            _eNeckSize = GuitarNeckSize.PrintPreview;

            nY_Start = 10;

            nDistanceBetweenStrings = 25;

            int[] nDist = { 0, 36, 48,
                48, 47, 44, 43, 41, 40,
                39, 37, 35, 34, 33, 31,
                30, 28, 26, 26, 24 };

            _guitar = new Guitar();

            Guitar.NECK_INFO[,] neckInfo = _guitar.getNeckInfo();

            for (int s = 0; s < _nNoStrings; s++)
            {
                for (int f = 0; f < _nNoFrets; f++)
                {
                    if (f == 0)
                    {
                        neckInfo[s, f].x = nX_Start;
                    }
                    else
                    {
                        neckInfo[s, f].x = neckInfo[s, f - 1].x + nDist[f];
                    }

                    neckInfo[s, f].y = nY_Start + (nDistanceBetweenStrings * s);

                }
            }
        }

        /// <summary>
        /// Changes made directly on the returned Guitar only show on the next repaint, since only
        /// the wrappers here call Invalidate.
        /// </summary>
        public Guitar getGuitar()
        {
            return _guitar;
        }

        /// <summary>
        /// Takes a 1-based string and a 0-based fret, as Guitar does, then requests a repaint.
        /// </summary>
        public void noteOff(int nString, int nFret)
        {
            _guitar.NoteOff(nString, nFret);
            this.Invalidate();
        }

        public void noteOn(int nString, int nFret)
        {
            _guitar.NoteOn(nString, nFret);
            this.Invalidate();
        }

        public void setNote(int nString, int nFret, string strNoteName,
            Color clrNoteBackground, Color clrNoteColor, bool bNoteOn, Defs.Globals.NoteBackType enumNoteBackType)
        {
            _guitar.SetNote(nString, nFret, strNoteName, clrNoteBackground,
                clrNoteColor, bNoteOn, enumNoteBackType);

            this.Invalidate();
        }

        public void SetNoteColor(int nString, int nFret, Color clrNoteColor)
        {
            _guitar.SetNoteColor(nString, nFret, clrNoteColor);
            this.Invalidate();
        }

        public void SetNoteBackColor(int nString, int nFret, Color clrNoteColor)
        {
            _guitar.SetNoteBackColor(nString, nFret, clrNoteColor);
            this.Invalidate();
        }

        #region Paint and Invalidate

        /// <summary>
        /// Set only by the print-size methods and read by OnPaint.
        /// </summary>
        GuitarNeckSize _eNeckSize = GuitarNeckSize.BigNeck;

        protected override void OnPaint(PaintEventArgs pe)
		{
            try
            {
                base.OnPaint(pe);

                // Big-neck sizes, used unless _eNeckSize is PrintPanel or PrintPreview.
                int nCircleWidth = 25;
                int nCircleHeight = 25;
                int nNoteFontSize = 8;
                int nSmallerFontSize = 5;
                float nNoteRectWidth = 25;
                float nNoteRectHeight = 14;
                // This is added to y, so the text box starts this many pixels below the top of the
                // note shape.
                float nNoteRectXPad = 4;
                
                if (_eNeckSize == GuitarNeckSize.PrintPanel)
                {
                    nCircleWidth = 15;
                    nCircleHeight = 15;
                    nNoteFontSize = 5;
                    nSmallerFontSize = 3;
                    nNoteRectWidth = 16.5f;
                    nNoteRectHeight = 9.24f;
                }
                else if (_eNeckSize == GuitarNeckSize.PrintPreview)
                {
                    nCircleWidth = 20;
                    nCircleHeight = 20;
                    nNoteFontSize = 7;
                    nSmallerFontSize = 4;
                    nNoteRectWidth = 20.5f;
                    nNoteRectHeight = 12;
                }

                Guitar.NECK_INFO[,] neckInfo = _guitar.getNeckInfo();

                // Outlines every note shape.
                Pen penBorderColor = new Pen(Color.Brown, 1);
                // One font of each size and two brushes serve every note, which sets their colours.
                Font fntNote = new Font("Arial", nNoteFontSize);
                Font fntSmaller = new Font("Arial", nSmallerFontSize);
                SolidBrush brshBack = new SolidBrush(Color.White);
                SolidBrush brshNote = new SolidBrush(Color.Black);

                for (int s = 0; s < _nNoStrings; s++)
                {
                    for (int f = 0; f < _nNoFrets; f++)
                    {

                        if (neckInfo[s, f].bNoteIsOn == true)
                        {
                            brshBack.Color = neckInfo[s, f].clrNoteBackColor;
                            brshNote.Color = neckInfo[s, f].clrNoteColor;

                            // Any back type other than Circle draws a square of the same size.
                            if (neckInfo[s, f].eNoteBackType == Defs.Globals.NoteBackType.Circle)
                            {
                                // x and y are the top-left corner of the shape's bounding box, not
                                // its centre.
                                pe.Graphics.FillEllipse(brshBack,
                                    neckInfo[s, f].x, neckInfo[s, f].y, nCircleWidth, nCircleHeight);

                                pe.Graphics.DrawEllipse(penBorderColor,
                                    neckInfo[s, f].x, neckInfo[s, f].y, nCircleWidth, nCircleHeight);
                            }
                            else
                            {
                                pe.Graphics.FillRectangle(brshBack,
                                    neckInfo[s, f].x, neckInfo[s, f].y, nCircleWidth, nCircleHeight);

                                pe.Graphics.DrawRectangle(penBorderColor,
                                    neckInfo[s, f].x, neckInfo[s, f].y, nCircleWidth, nCircleHeight);
                            }

                            float x = neckInfo[s, f].x;
                            float y = neckInfo[s, f].y + nNoteRectXPad;

                            // The text box starts at the shape's left edge and is about as wide as
                            // the shape, so centred alignment puts the name in its middle.
                            RectangleF rc = new RectangleF(x, y, nNoteRectWidth, nNoteRectHeight);

                            StringFormat strFormat = new StringFormat();
                            strFormat.Alignment = StringAlignment.Center;

                             // Either spelling of the five pairs prints both names on two lines in
                             // the smaller font. All other names, such as E or double sharps,
                             // print as stored.
                             if (ShowEnharmonic == true)
                             {
                                 if (neckInfo[s, f].nNoteName == "C#" || neckInfo[s, f].nNoteName == "Db")
                                 {
                                     pe.Graphics.DrawString("C#\nDb",
                                         fntSmaller,
                                         brshNote, rc, strFormat);
                                 }
                                 else if (neckInfo[s, f].nNoteName == "G#" || neckInfo[s, f].nNoteName == "Ab")
                                 {
                                     pe.Graphics.DrawString("G#\nAb",
                                         fntSmaller,
                                         brshNote, rc, strFormat);
                                 }
                                 else if (neckInfo[s, f].nNoteName == "D#" || neckInfo[s, f].nNoteName == "Eb")
                                 {
                                     pe.Graphics.DrawString("D#\nEb",
                                         fntSmaller,
                                         brshNote, rc, strFormat);
                                 }
                                 else if (neckInfo[s, f].nNoteName == "A#" || neckInfo[s, f].nNoteName == "Bb")
                                 {
                                     pe.Graphics.DrawString("A#\nBb",
                                         fntSmaller,
                                         brshNote, rc, strFormat);
                                 }
                                 else if (neckInfo[s, f].nNoteName == "F#" || neckInfo[s, f].nNoteName == "Gb")
                                 {
                                     pe.Graphics.DrawString("F#\nGb",
                                         fntSmaller,
                                         brshNote, rc, strFormat);
                                 }
                                 else
                                 { 
                                     pe.Graphics.DrawString(neckInfo[s, f].nNoteName,
                                         fntNote,
                                         brshNote, rc, strFormat);
                                 }
                             }
                             else
                             { 
                                 pe.Graphics.DrawString(neckInfo[s, f].nNoteName,
                                     fntNote,
                                     brshNote, rc, strFormat);
                             }
                             // Each note gets its own StringFormat, released here after drawing.
                             strFormat.Dispose();
                        }

                    }
                }

                penBorderColor.Dispose();
                fntNote.Dispose();
                fntSmaller.Dispose();
                brshBack.Dispose();
                brshNote.Dispose();
            }
            catch (Exception err)
            {
                
                // Any exception during painting lands here and is not rethrown, so the rest of
                // that paint is skipped.
                string err2 = err.Message + err.StackTrace;
            }

		}

        /// <summary>
        /// Switches every cell on and repaints.
        /// </summary>
        public void allNotesOn()
        {
            _guitar.AllNotesOn();
            this.Invalidate();
        }

        public void allNotesOff()
        {
            _guitar.AllNotesOff();
            this.Invalidate();
        }

        /// <summary>
        /// Hooks the Click, MouseClick and MouseDown handlers. Only GuitarPicBox_MouseClick changes
        /// the neck.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // GuitarPicBox
            // 
            this.Click += new System.EventHandler(this.GuitarPicBox_Click);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GuitarPicBox_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GuitarPicBox_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Mouse Events

        private void GuitarPicBox_Click(object sender, EventArgs e)
        {
        }

        private void GuitarPicBox_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        private void GuitarPicBox_MouseClick(object sender, MouseEventArgs e)
        {
            if( DisableMouseClick == true )
                return;

            // Renames the whole neck to chromatic C before hit testing. This resets every cell to
            // black on a white circle but keeps which notes are on and where they sit.
            getGuitar().setNoteNames(ScaleType.Chromatic, KeyNames.C);

            ShowEnharmonic = true;

            Guitar.NECK_INFO[,] neckInfo = _guitar.getNeckInfo();

            for (int s = 0; s < _nNoStrings; s++)
            {
                for (int f = 0; f < _nNoFrets; f++)
                {

                    bool bOn;

                    // Each cell owns the area from its x to the next fret's x and from its y down
                    // to the next string's y. The last string has no lower limit and fret 19 has
                    // no right limit, so the areas never overlap and a click toggles at most one
                    // cell. Clicks left of fret 0 or above string 0 hit nothing.
                    if (s == 5 && f < 19 &&
                       neckInfo[s, f].x <= e.X && e.X < neckInfo[s, f + 1].x
                         && neckInfo[s, f].y <= e.Y)
                    {

                        // Flips the state; setNote then stores it, restyles the cell and repaints.
                        bOn = neckInfo[s, f].bNoteIsOn == false ? true : false;

                        this.setNote(s + 1, f, neckInfo[s, f].nNoteName.ToString(), Color.White,
                            Color.Black, bOn, Defs.Globals.NoteBackType.Circle);
                    }

                    else if (s == 5 && f == 19 &&
                        neckInfo[s, f].x <= e.X
                       && neckInfo[s, f].y <= e.Y)
                    {
                        
                        bOn = neckInfo[s, f].bNoteIsOn == false ? true : false;

                        this.setNote(s + 1, f, neckInfo[s, f].nNoteName.ToString(), Color.White,
                            Color.Black, bOn, Defs.Globals.NoteBackType.Circle);
                    }
                    else if (s < 5 && f == 19 &&
                        neckInfo[s, f].x <= e.X && neckInfo[s, f].y <= e.Y
                        && e.Y < neckInfo[s + 1, f].y)
                    {

                        bOn = neckInfo[s, f].bNoteIsOn == false ? true : false;

                        this.setNote(s + 1, f, neckInfo[s, f].nNoteName.ToString(), Color.White,
                            Color.Black, bOn, Defs.Globals.NoteBackType.Circle);
                    }

                    else if (s == 5 && f == 19 &&
                        neckInfo[s, f].x <= e.X
                        && neckInfo[s, f].y <= e.Y)
                    {

                        bOn = neckInfo[s, f].bNoteIsOn == false ? true : false;

                        this.setNote(s + 1, f, neckInfo[s, f].nNoteName.ToString(), Color.White,
                            Color.Black, bOn, Defs.Globals.NoteBackType.Circle);
                    }

                    else if (s < 5 && f < 19
                        && neckInfo[s, f].x <= e.X && e.X < neckInfo[s, f + 1].x
                        && neckInfo[s, f].y <= e.Y && e.Y < neckInfo[s + 1, f].y)
                    {

                        // Example on the big neck: a click at (60, 45) falls between fret 1 at x
                        // 50 and fret 2 at x 115, and between string index 1 at y 40 and index 2
                        // at y 64. This branch therefore calls setNote(2, 1, ...).
                        bOn = neckInfo[s, f].bNoteIsOn == false ? true : false;

                        this.setNote(s + 1, f, neckInfo[s, f].nNoteName.ToString(), Color.White,
                            Color.Black, bOn, Defs.Globals.NoteBackType.Circle);
                    }

                }
            }
        }

        #endregion

    }
}
