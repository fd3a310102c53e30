/*
 * Models a guitar neck as a strings-by-frets grid of NECK_INFO cells. Each cell holds a note name,
 * an octave register, colours, a shape, an on/off flag and a drawing position. The constructor
 * sizes the grid to 6 by 20 and fills names and registers through setNoteNames. Callers then
 * switch cells on and off or restyle them through accessors that take a 1-based string and a
 * 0-based fret. getNeckInfo hands out the grid itself, so a drawing control can write pixel
 * positions into it and read every cell back when painting.
 */
using System;
using System.Drawing;

namespace LorveTix.MusicUtils
{
    [Serializable]
    public class Guitar
    {
        /// <summary>
        /// Current scale and key. setNoteNames stores both, while setScaleType and setKey each
        /// store one and leave the names already on the neck as they were.
        /// </summary>
        private Defs.ScaleType _eScaleType;
        private Defs.KeyNames _eKey;

        // Used to draw the initial location of the notes
        private const int nX_Start = 1;
        private const int nY_Start = 18;
        private const int nDistanceBetweenStrings = 24;

        /// <summary>
        /// The neck array is sized from these; setting either one makes a new, empty neck array of
        /// the new size, for setNoteNames to name.
        /// </summary>
        private int _nNoStrings = 6;
        private int _nNoFrets = 20;

        
        /// <summary>
        /// Starts in the chromatic scale in C. The grid has to exist before setNoteNames runs,
        /// because that method writes into it.
        /// </summary>
        public Guitar()
        {
            _eScaleType = Defs.ScaleType.Chromatic;
            _eKey = Defs.KeyNames.C;

            _neckInfo = new NECK_INFO[_nNoStrings, _nNoFrets];
            
            setNoteNames(_eScaleType, _eKey);

        }

        #region public methods

        /// <summary>
        /// Only records the scale; no cell is renamed until setNoteNames is called.
        /// </summary>
        public void setScaleType(Defs.ScaleType eScaleType)
        {
            _eScaleType = eScaleType;

        }

        public void setKey(Defs.KeyNames eKey)
        {
            _eKey = eKey;
        }

        /// <summary>
        /// Keep this at six or fewer. setNoteNames looks up one open-string name per string in
        /// _strStringNames, which has six entries, and a seventh string makes it throw.
        /// </summary>
        public int NumberOfStrings
        {
            get { return _nNoStrings; }
            set { _nNoStrings = value; _neckInfo = new NECK_INFO[_nNoStrings, _nNoFrets]; }
        }

        public int NumberOfFrets
        {
            get { return _nNoFrets; }
            set { _nNoFrets = value; _neckInfo = new NECK_INFO[_nNoStrings, _nNoFrets]; }
        }

        /// <summary>
        /// Renames every cell from the scale array and recomputes registers. Colours and shape go
        /// back to black on a white circle, while bNoteIsOn, x and y are left untouched.
        /// </summary>
        public void setNoteNames(Defs.ScaleType eScaleType, Defs.KeyNames eKey)
        {

            _eScaleType = eScaleType;
            _eKey = eKey;

            // If this array is empty, the first fret assignment below throws
            // IndexOutOfRangeException.
            string[] strScaleNotes = ScaleDictionary.GetScaleNotes(_eKey, _eScaleType);

            
            int nStartRegister = 0;
            int nOffsetIntoScaleToFindRegNoteName = 0;

            for (int s = 0; s < NumberOfStrings; s++)
            {

                // Index into the scale array for fret 0. It stays 0 when the open-string name is
                // not found in the array.
                int nOffset = 0;

                // compute the offset into the notename array to get to the open string notename
                for (int n = 0; n < strScaleNotes.Length; n++)
                {
                    // Exact, case-sensitive comparison; the first matching entry wins.
                    if (strScaleNotes[n] == _strStringNames[s])
                    {
                        nOffset = n;
                        break;
                    }
                }


                // Sets the register of the open note and the offset that decides at which frets
                // the register rises.
                if (s == 0)
                {
                    nStartRegister = 5;
                    nOffsetIntoScaleToFindRegNoteName = 4;
                }
                else if (s == 1)
                {
                    nStartRegister = 4;
                    nOffsetIntoScaleToFindRegNoteName = 11;
                }
                else if (s == 2)
                {
                    nStartRegister = 4;
                    nOffsetIntoScaleToFindRegNoteName = 7;
                }
                else if (s == 3)
                {
                    nStartRegister = 4;
                    nOffsetIntoScaleToFindRegNoteName = 2;
                }
                else if (s == 4)
                {
                    nStartRegister = 3;
                    nOffsetIntoScaleToFindRegNoteName = 9;
                }
                else if (s == 5)
                {
                    nStartRegister = 3;
                    nOffsetIntoScaleToFindRegNoteName = 4;
                }

                // How many register rises this string has passed so far.
                int nCount = 0;

                for (int f = 0; f < NumberOfFrets; f++)
                {
                    // Each fret takes the next scale entry, and the index wraps to 0 at the end,
                    // so fret f gets entry (start + f) mod length. With 12 entries and the open
                    // name at index 4, fret 10 gets entry 2.
                    _neckInfo[s, f].nNoteName = strScaleNotes[nOffset++];
                    _neckInfo[s, f].clrNoteBackColor = Color.White;
                    _neckInfo[s, f].clrNoteColor = Color.Black;

                    _neckInfo[s, f].eNoteBackType = Defs.Globals.NoteBackType.Circle;

                    if (nOffset >= strScaleNotes.Length)
                        nOffset = 0;

                    // The register rises wherever f + offset is a multiple of 12. String 0 (offset
                    // 4, start 5) gives register 5 on frets 0 to 7 and register 6 on frets 8 to
                    // 19. String 1 (offset 11, start 4) gives 4 on fret 0, 5 on frets 1 to 12 and
                    // 6 on frets 13 to 19.
                    if (((f + nOffsetIntoScaleToFindRegNoteName) % 12) == 0)
                    {
                        // This guard only matters for an offset that is a multiple of 12, where it
                        // keeps fret 0 at nStartRegister.
                        if (f != 0) nCount++;
                    }

                    _neckInfo[s, f].nRegister = nStartRegister + nCount;
                    
                }

            }
            
        }

        /// <summary>
        /// Every accessor below takes a 1-based string number, so string 0 or 7 and any fret
        /// outside 0 to NumberOfFrets - 1 throw IndexOutOfRangeException.
        /// </summary>
        public void NoteOn(int nString, int nFret)
        {
            _neckInfo[nString - 1, nFret].bNoteIsOn = true;
        }
        
        public void NoteOff(int nString, int nFret)
        {
            _neckInfo[nString - 1, nFret].bNoteIsOn = false;
        }

        /// <summary>
        /// Restyles one cell and sets its on/off state; x, y and nRegister are kept.
        /// </summary>
        public void SetNote(int nString, int nFret, string strNoteName,
            Color clrNoteBackground, Color clrNoteColor, bool bNoteOn, Defs.Globals.NoteBackType enumNoteBackType)
        {
            
            _neckInfo[nString - 1, nFret].nNoteName = strNoteName;
            _neckInfo[nString - 1, nFret].bNoteIsOn = bNoteOn;
            _neckInfo[nString - 1, nFret].clrNoteBackColor = clrNoteBackground;
            _neckInfo[nString - 1, nFret].clrNoteColor = clrNoteColor;
            _neckInfo[nString - 1, nFret].eNoteBackType = enumNoteBackType;
        }

        /// <summary>
        /// Unlike the other overload, this one always switches the note on and also moves its
        /// drawing position.
        /// </summary>
        public void SetNote(int nString, int nFret, string strNoteName, int x, int y, 
            Defs.Globals.NoteBackType eNoteBackType, Color clrNoteBackground, Color clrNoteColor)
        {

            _neckInfo[nString - 1, nFret].nNoteName = strNoteName;
            _neckInfo[nString - 1, nFret].bNoteIsOn = true;
            _neckInfo[nString - 1, nFret].eNoteBackType = eNoteBackType;
            _neckInfo[nString - 1, nFret].clrNoteBackColor = clrNoteBackground;
            _neckInfo[nString - 1, nFret].clrNoteColor = clrNoteColor;
            _neckInfo[nString - 1, nFret].x = x;
            _neckInfo[nString - 1, nFret].y = y;

        }

        public string GetNoteName(int nString, int nFret)
        {
            return _neckInfo[nString - 1, nFret].nNoteName;
        }

        public bool GetNoteIsOn(int nString, int nFret)
        {
            return _neckInfo[nString - 1, nFret].bNoteIsOn;
        }

        public Defs.Globals.NoteBackType GetNoteBackType(int nString, int nFret)
        {
            return _neckInfo[nString - 1, nFret].eNoteBackType;
        }

        public Color GetNoteColor(int nString, int nFret)
        {
            return _neckInfo[nString - 1, nFret].clrNoteColor;
        }

        public Color GetNoteBackColor(int nString, int nFret)
        {
            return _neckInfo[nString - 1, nFret].clrNoteBackColor;
        }

        public void SetNoteColor(int nString, int nFret, Color clrNoteColor)
        {
            _neckInfo[nString - 1, nFret].clrNoteColor = clrNoteColor;
        }

        public void SetNoteBackColor(int nString, int nFret, Color clrNoteColor)
        {
            _neckInfo[nString - 1, nFret].clrNoteBackColor = clrNoteColor;
        }

        public int GetNoteLocationX(int nString, int nFret)
        {
            return _neckInfo[nString - 1, nFret].x;
        }

        public int GetNoteLocationY(int nString, int nFret)
        {
            return _neckInfo[nString - 1, nFret].y;
        }

        public Point GetNoteLocation(int nString, int nFret)
        {
            return new Point(_neckInfo[nString - 1, nFret].x, _neckInfo[nString - 1, nFret].y);
        }

        /// <summary>
        /// NECK_INFO is a struct, so this returns a copy; changing the copy does not change the
        /// neck.
        /// </summary>
        public NECK_INFO getFretInfo(int nString, int nFret)
        {
            return _neckInfo[nString - 1, nFret];
        }

        /// <summary>
        /// Returns the live grid, not a copy, so element writes through it change this Guitar. A
        /// reference taken before NumberOfStrings or NumberOfFrets is set still points at the old
        /// grid.
        /// </summary>
        public NECK_INFO[,] getNeckInfo()
        {
            return _neckInfo;
        }

        public void AllNotesOn()
        {
            for (int s = 0; s < _nNoStrings; s++)
            {
                for (int f = 0; f < _nNoFrets; f++)
                {
                    _neckInfo[s, f].bNoteIsOn = true;
                }
            }
        }

        public void AllNotesOff()
        {
            for (int s = 0; s < _nNoStrings; s++)
            {
                for (int f = 0; f < _nNoFrets; f++)
                {
                    _neckInfo[s, f].bNoteIsOn = false;
                }
            }
        }

        public void PlayNote(int nString, int nFret)
        {

        }

        public void SilenceNote(int nString, int nFret)
        {

        }

        public void SilenceAll()
        {

        }

        public void PlayChord(Chords.GtrChord gtrChord)
        {

        }

        /// <summary>
        /// Returns the lowest fret on the 1-based string whose name equals strNote exactly. The
        /// scan starts at fret 1 when bUseOpen is false, so a name on both fret 0 and fret 12 gives
        /// 12.
        /// </summary>
        public int findFretNoteIsOn(int nString, string strNote, bool bUseOpen)
        {

            try
            {

                bool bFoundIt = false;
                int nWeFoundItHere = -1;

                for (int f = (bUseOpen == true ? 0 : 1); f < _nNoFrets; f++)
                {
                    if (_neckInfo[nString - 1, f].nNoteName == strNote)
                    {
                        bFoundIt = true;
                        nWeFoundItHere = f;
                        break;
                    }
                }

                if (bFoundIt == true)
                    return nWeFoundItHere;

                else
                    throw new Exception("Could not find fret positon for note");

            }
            catch (Exception err)
            {
                // A missing note or an out-of-range string index ends here without being rethrown,
                // and the method then returns -1.
                string strErr = err.Message + err.StackTrace;
            }


            return -1;

        }

        public int getRegister(int nString, int nFret)
        {
            return _neckInfo[nString - 1, nFret].nRegister;
        }

        #endregion

        #region private methods

        #endregion

        #region Data Members

        /// <summary>
        /// Open-string names by 0-based string index. Index 0 gets register 5 in setNoteNames and
        /// index 5 gets register 3.
        /// </summary>
        private String[] _strStringNames = new String[] { "E", "B", "G", "D", "A", "E" };

        /// <summary>
        /// Every public accessor indexes this as [string - 1, fret].
        /// </summary>
        private NECK_INFO[,] _neckInfo;

        private Defs.KeyNames eKeyName;
        #endregion

        #region Guitar Structures

        // This structure is used by the GuitarPicBox class to
        // Paint the neck of the guitar with enough information
        // to draw notes only on the frets where the notes
        // are.
        [Serializable]
        public struct NECK_INFO
        {
            public bool bNoteIsOn;
            public Defs.Globals.NoteBackType eNoteBackType;
            public Color clrNoteBackColor;
            public Color clrNoteColor;
            /// <summary>
            /// Top-left pixel position of the note's shape. The painting control sets it;
            /// setNoteNames does not.
            /// </summary>
            public int x;
            public int y;
            public string nNoteName;
            public int nRegister;
        }

        #endregion
    }
}
