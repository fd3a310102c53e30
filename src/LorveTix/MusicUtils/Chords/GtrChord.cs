using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;

using LorveTix.MusicUtils.Defs;
namespace LorveTix.MusicUtils.Chords
{
	/// <summary>
	/// Summary description for GtrChord.
	/// </summary>
	public class GtrChord
	{
		public GtrChord()
		{
		}
		public GtrChord(ChordTypes ct, 
											int fp6, int fp5, int fp4, int fp3, int fp2, int fp1, 
											int fg6, int fg5, int fg4, int fg3, int fg2, int fg1, 
											string spelling, bool moveable)
		{
		}
		public Bitmap CreateGif(DataRow dr)
		{
		
			Bitmap bitmap1=new Bitmap(150,150);
			Graphics graphics1=Graphics.FromImage(bitmap1);

			System.Drawing.SolidBrush bb = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			System.Drawing.SolidBrush bw = new System.Drawing.SolidBrush(System.Drawing.Color.White);
			System.Drawing.SolidBrush bbe = new System.Drawing.SolidBrush(System.Drawing.Color.Beige);
			// white out old and clean draw new
			graphics1.FillRectangle(bw,0,0,150,150);
			// Main Box
			graphics1.DrawRectangle(Pens.Black,25,25,100,100);
			for (int i = 1;i <= 4; i++)
			{
				graphics1.DrawLine(Pens.Black, 25 + 20 * i, 25,25 + 20 * i, 125);
			}
			for (int i = 1; i <= 4;i++)
			{
				graphics1.DrawLine(Pens.Black,25,25+20*i,125,25+20*i);
			}

			System.Drawing.Font ft = new Font("Arial",10);
			
			string strFp;
			string strFg;
			string strOp;
			string strSp;
			
			strFp = dr["Frets"].ToString();
			strFg = dr["Fingers"].ToString();
			strOp = dr["Optional"].ToString();
			strSp = dr["Sequence"].ToString();
			
			
			// Each of the four column strings needs at least NUMBER_OF_STRINGS characters, or
			// Substring throws; any fret character other than "x" must be a digit for int.Parse.
			for (int i = 0;i < Globals.NUMBER_OF_STRINGS;i++)
			{
				if (strFp.Substring(i,1) != "x")
				{
					// Fret digit n maps to the top of row n; for "3", (3 - 1) * 20 = 40, so the 18
					// pixel dot spans y 66 to 84, inside the row between the lines at 65 and 85.
					int nFretPos = (int.Parse(strFp.Substring(i,1)) - 1) * 20;

						SolidBrush  bdot;
						SolidBrush  bfng;
						if (strOp.Substring(i,1) == "n")
						{
							bdot = bb;
							bfng = bw;
						}
						else
						{
							bdot = bw;
							bfng = bb;
						}
						graphics1.FillEllipse(bdot,25 + i * 20 - 10, 26 + nFretPos, 18, 18);
						graphics1.DrawEllipse(Pens.Black,25 + i * 20 - 10, 26 + nFretPos, 18, 18);
						graphics1.DrawString(strFg.Substring(i,1),ft, bfng, 25 + i * 20 - 10+4, 26 + nFretPos +1);
						if (strSp.Substring(i,1) == "r")
							graphics1.DrawString(strSp.Substring(i,1).ToUpper(), ft, bb, 25 + i * 20 - 10+4+1, 125);
				}
			}
			// The graphics object, brushes and font are released before the bitmap is returned; the
			// caller owns the bitmap.
			bb.Dispose();
			bw.Dispose();
			bbe.Dispose();
			ft.Dispose();
			graphics1.Dispose();
			return bitmap1;
		}

	}
}
