/*
 * Shows one guitar chord in a PictureBox and frames it with a one-pixel outline whose colour
 * HiliteBack and UnHiliteBack choose. Those methods only store a colour name and call Invalidate,
 * so the change shows on the next paint. OnPaint then draws the chord at the origin and the
 * outline on top of it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorveTix.MusicUtils
{
    public class GuitarGridPicBox : PictureBox
    {

        private Chords.GuitarChord _guitarChord;

        public Chords.GuitarChord GuitarChord
        {
            get { return _guitarChord; }
        }

        /// <summary>
        /// OnPaint compares this case-insensitively. Any value other than blue or red draws white,
        /// and null makes OnPaint throw at ToLower.
        /// </summary>
        private string _strBoundingBoxColor = "white";
        
        public GuitarGridPicBox(Chords.GuitarChord guitarChord)
        {
            _guitarChord = guitarChord;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
         
            base.OnPaint(pe);

            // The chord is drawn first so that the outline lies over it.
            _guitarChord.Draw(pe.Graphics, 0, 0);

            if (_strBoundingBoxColor.ToLower() == "blue")
            { 
                // DrawRectangle covers width + 1 by height + 1 pixels. The - 1 therefore makes the
                // outline exactly nChordWidth + nChordWidthPad wide and nChordHeight +
                // nChordHeightPad high.
                pe.Graphics.DrawRectangle(Pens.Blue, 0, 0,  
                    (LorveTix.MusicUtils.Defs.Globals.nChordWidth + 
                    LorveTix.MusicUtils.Defs.Globals.nChordWidthPad) - 1, 
                    (LorveTix.MusicUtils.Defs.Globals.nChordHeight + 
                    LorveTix.MusicUtils.Defs.Globals.nChordHeightPad - 1));
            }
            else if (_strBoundingBoxColor.ToLower() == "red")
            {
                pe.Graphics.DrawRectangle(Pens.Red, 0, 0,  
                    (LorveTix.MusicUtils.Defs.Globals.nChordWidth + 
                    LorveTix.MusicUtils.Defs.Globals.nChordWidthPad) - 1, 
                    (LorveTix.MusicUtils.Defs.Globals.nChordHeight + 
                    LorveTix.MusicUtils.Defs.Globals.nChordHeightPad - 1));
            }
            else
            {
                pe.Graphics.DrawRectangle(Pens.White, 0, 0,  
                    (LorveTix.MusicUtils.Defs.Globals.nChordWidth + 
                    LorveTix.MusicUtils.Defs.Globals.nChordWidthPad) - 1, 
                    (LorveTix.MusicUtils.Defs.Globals.nChordHeight + 
                    LorveTix.MusicUtils.Defs.Globals.nChordHeightPad - 1  ));
            }
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            Graphics g = Graphics.FromHwnd(this.Handle);
            base.OnMouseEnter(e);
            g.Dispose();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Graphics g = Graphics.FromHwnd(this.Handle);
            base.OnMouseLeave(e);
            g.Dispose();
        }

        /// <summary>
        /// Accepts any string; OnPaint only recognises blue and red.
        /// </summary>
        public void HiliteBack(string strColor)
        {

            _strBoundingBoxColor = strColor; 

            this.Invalidate();
        }

        public void UnHiliteBack()
        {
            _strBoundingBoxColor = "white";

            this.Invalidate();
        }

    }
}
