/*
 * Draws a fixed guitar neck of six strings by twenty frets, with a note name inside a circle on
 * each fret. Every paint rebuilds _neckInfo from scratch in three passes. The first lays out
 * positions, the second assigns names from the chromatic scale of C taken from ScaleDictionary,
 * and the third draws each cell. Nothing written into the array between paints survives.
 */
using System.Drawing;
using System.Windows.Forms;
using LorveTix.MusicUtils.Defs;

namespace LorveTix.MusicUtils
{
	public class PicBox : System.Windows.Forms.PictureBox
	{

		private enum NoteBackType
		{
			Square,
			Circle,
			Rectangle,
			Ellipse,
			None
		}

		private struct NECK_INFO
		{
			public bool						bNoteIsOn;
			public PicBox.NoteBackType		eNoteBackType;
			public Color					clrNoteBackColor;
			public Color					clrNoteColor;
			public int						x;
			public int						y;
			public string					nNoteName;
		}

		private KeyNames			eKeyName;
		private NECK_INFO[,]		_neckInfo;

		public PicBox()
		{
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics		g				= pe.Graphics;

			using (Font fntTitle = new Font("Arial", 20))
			using (SolidBrush brshTitle = new SolidBrush(Color.Black))
				g.DrawString("D#Eb", fntTitle, brshTitle, 10, 10);

			int				nStartX			= 1;
			int				nStartY			= 18;
			string[]		strtStrngs		= {"E", "A", "D", "G", "B", "E"};

			// Entry j is the gap added before fret j. Entry 0 is never read because fret 0 sits at
			// nStartX, so frets 0 to 3 land at x 1, 77, 140 and 200.
			int[]					nDist =	{0, 76,  63 ,60 ,58 ,54 ,49 ,48 ,46 ,43 ,43 ,38 ,36 ,35 ,31 ,31, 29, 28, 27, 26};							//Horz space btwn frets

			// 20 frets per string; the loops below and nDist both assume this size.
			_neckInfo = new NECK_INFO[strtStrngs.Length, 20];

			//Set Positions
			for (int stringIdx = 0; stringIdx < strtStrngs.Length; stringIdx++)
			{
				for (int j = 0; j < 20; j++)
				{
					if (j == 0)
						_neckInfo[stringIdx, j].x = nStartX;
					else
						_neckInfo[stringIdx, j].x = _neckInfo[stringIdx, j - 1].x + nDist[j];

					// Strings are 24 pixels apart, from y 18 for the first string to 18 + 24 * 5 =
					// 138 for the sixth.
					_neckInfo[stringIdx, j].y = nStartY + (24 * stringIdx);
				}
			}

			//
			//	Get notes for scale & assign them to each fret/string
			//

			eKeyName = KeyNames.C;
			string[] notes = ScaleDictionary.GetScaleNotes(eKeyName, ScaleType.Chromatic);

			for (int stringIdx = 0; stringIdx < strtStrngs.Length; stringIdx++)
			{
				// If the string's open name is not in the scale, the search leaves this at 0 and
				// the string starts from the scale's first note.
				int iFretIdx = 0;
				for (int j = 0; j < notes.Length; j++)
				{

					if (notes[j] == strtStrngs[stringIdx])
					{
						iFretIdx = j;
						break;
					}
				}

				for (int j = 0; j < 20; j++)
				{
					// Reads the index, then advances it, and the check below wraps it to 0 at the
					// end. With the 12-entry chromatic pattern, a string found at index 7 reaches
					// index 11 on fret 4 and index 0 again on fret 5.
					_neckInfo[stringIdx, j].nNoteName					= notes[iFretIdx++];
					_neckInfo[stringIdx, j].clrNoteBackColor			= Color.White;
					_neckInfo[stringIdx, j].clrNoteColor				= Color.Black;
					_neckInfo[stringIdx, j].eNoteBackType				= NoteBackType.Circle;
					if (iFretIdx >= notes.Length)
						iFretIdx = 0;
				}
			}


			//
			//
			//	Draw frets
			//
			for (int stringIdx = 0; stringIdx < strtStrngs.Length; stringIdx++)
			{
				for (int j = 0; j < 20; j++)
				{
					// Each cell is filled as a 23-pixel circle with FillEllipse, whatever
					// eNoteBackType holds.
					using (SolidBrush brshBack = new SolidBrush(_neckInfo[stringIdx, j].clrNoteBackColor))
						g.FillEllipse(brshBack, _neckInfo[stringIdx, j].x, _neckInfo[stringIdx, j].y, 23, 23);

					float		xFretCenter			= _neckInfo[stringIdx, j].x;
					// Moves the 14-pixel name box down 4 pixels, so it ends at 18, within the
					// circle's 23-pixel height.
					float		yFretCenter			= _neckInfo[stringIdx, j].y + 4;
					float		nWidth				= 25;
					float		nHeight				= 14;

					RectangleF		nameRec			= new RectangleF(xFretCenter, yFretCenter, nWidth, nHeight);
					StringFormat	drawFormat		= new StringFormat();

					drawFormat.Alignment			= StringAlignment.Center;

					using (Font fntNote = new Font("Arial", 8))
					using (SolidBrush brshNote = new SolidBrush(_neckInfo[stringIdx, j].clrNoteColor))
						g.DrawString(_neckInfo[stringIdx, j].nNoteName, fntNote, brshNote, nameRec, drawFormat);
					drawFormat.Dispose();
				}
			}

			// Runs after the custom drawing, so the PictureBox image, if one is set, and any Paint
			// handlers draw over the neck.
			base.OnPaint(pe);
		}
	}
}
