/*
 * Holds shared guitar constants and the zoom state for chord drawing, all as static fields, so a
 * change is seen by every reader at once. Both Zoom overloads first set the zoom percent and then
 * derive each chord size field from it in the same order, so those fields always change together.
 */
using System.Windows.Forms;
using System.Drawing;

namespace LorveTix.MusicUtils.Defs
{
	public class Globals
	{
		public const int					NUMBER_OF_STRINGS	= 6;
		public static int					NUMBER_OF_FRETS		= 24;
		

		//Zoom settings
		//Chords appear as though they are drawn on a chord board thats 100 long and 100 high..
		//	nZoom gives the user way to control that
		public static int					nChordWidth			= 100;
		public static int					nChordHeight		= 100;
		/// <summary>
		/// These starting values equal what Zoom(100) derives: 100 / 5 = 20 between strings, 100 *
		/// 1.2 = 120 of padding, and 120 / 2 = 60 for each start offset.
		/// </summary>
		public static int					nSpaceBtwnStrngs	= 20;
		public static int					nChordWidthPad		= 120;
		public static int					nChordHeightPad		= 120;
		public static int					nChordStartX		= nChordWidthPad / 2;
		public static int					nChordStartY		= nChordHeightPad / 2;
		public static float					fZoomPercent		= 100;
		public static int					nZoomPercent		= 100;

		/// <summary>
		/// PicBox declares its own private enum with these same members, and the two types cannot
		/// be assigned to each other without a cast.
		/// </summary>
		public enum NoteBackType
		{
			Square,
			Circle,
			Rectangle,
			Ellipse,
			None
		}
		/// <summary>
		/// Steps the zoom along the ladder 25, 50, 75, 100, 200, 400. Only the exact strings "Down"
		/// and "Up" act; any other text, including a different case, changes nothing.
		/// </summary>
		public static void Zoom(string strZoomDirection)
		{
			// The guard stops Down at 25 and Up at 200, so Up never moves from 200 to 400. The
			// value 400 can only be set through Zoom(int), and Down then returns it to 200.
			if ((strZoomDirection == "Down" && nZoomPercent != 25) || 
				(strZoomDirection == "Up"   && nZoomPercent != 200))	//Check for Zoom limits
			{
				//Zoom in or out..

				if (strZoomDirection == "Down")
				{
					// A percent that is not on the ladder, such as 150 set by Zoom(int), matches
					// no branch. The percent stays as it is, but the sizes below are still
					// recomputed from it.
					if (nZoomPercent == 50) 		nZoomPercent = 25;
					else			
					if (nZoomPercent == 75) 		nZoomPercent = 50;
					else			
					if (nZoomPercent == 100) 		nZoomPercent = 75;
					else			
					if (nZoomPercent == 200) 		nZoomPercent = 100;
					else			
					if (nZoomPercent == 400) 		nZoomPercent = 200;


					// At 75 this gives width and height 75, spacing 75 / 5 = 15, padding (int)(75
					// * 1.2) = 90 and start offsets of 45.
					nChordWidth					= nZoomPercent;
					nChordHeight				= nZoomPercent;
					nSpaceBtwnStrngs			= nChordWidth / 5;
					nChordWidthPad				= (int)(nChordWidth * 1.2);
					nChordHeightPad				= (int)(nChordHeight * 1.2);
					nChordStartX				= nChordWidthPad / 2;
					nChordStartY				= nChordHeightPad / 2;
				}
				else
				{
					if (nZoomPercent == 25) 		nZoomPercent = 50;
					else			
					if (nZoomPercent == 50) 		nZoomPercent = 75;
					else			
					if (nZoomPercent == 75) 		nZoomPercent = 100;
					else			
					if (nZoomPercent == 100) 		nZoomPercent = 200;
					else			
					if (nZoomPercent == 200) 		nZoomPercent = 400;

					nChordWidth					= nZoomPercent;
					nChordHeight				= nZoomPercent;
					nSpaceBtwnStrngs			= nChordWidth / 5;
					nChordWidthPad				= (int)(nChordWidth * 1.2);
					nChordHeightPad				= (int)(nChordHeight * 1.2);
					nChordStartX				= nChordWidthPad / 2;
					nChordStartY				= nChordHeightPad / 2;
				}
			}
			
		}

		/// <summary>
		/// Sets the percent directly with no ladder or limit check, so any value, including 0 or a
		/// negative one, flows straight into the derived sizes.
		/// </summary>
		public static void Zoom(int nZoomPrct)
		{
			nZoomPercent				= nZoomPrct;
			nChordWidth					= nZoomPercent;
			nChordHeight				= nZoomPercent;
			nSpaceBtwnStrngs			= nChordWidth / 5;
			nChordWidthPad				= (int)(nChordWidth * 1.2);
			nChordHeightPad				= (int)(nChordHeight * 1.2);
			nChordStartX				= nChordWidthPad / 2;
			nChordStartY				= nChordHeightPad / 2;
		}
	}


}
