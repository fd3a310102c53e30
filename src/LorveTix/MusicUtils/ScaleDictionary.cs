/*
 * Maps each key to a table of note spellings and each scale type to a list of intervals, and
 * combines the two to spell a scale. The static constructor splits one literal per key into a
 * 25-entry string array and registers it under its KeyNames value. It then registers the interval
 * patterns under their ScaleType values, using two shared ListDictionary objects. Lookups by key
 * string first turn the text into a KeyNames value through OBVARENConvert.KeyString_ToEnum, and
 * GetScaleNotes uses each interval's integer value as an index into the key's table.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using LorveTix.MusicUtils.Defs;

namespace LorveTix.MusicUtils
{
	public class ScaleDictionary
	{

		/// <summary>
		/// Keyed by boxed KeyNames values. Looking up a value that was never added returns null,
		/// which the accessors below then dereference.
		/// </summary>
		private static ListDictionary			_scaleDictionary;
		/// <summary>
		/// Keyed by ScaleType. Each Interval in these patterns must have an integer value below 25,
		/// the length of every key table, or GetScaleNotes throws.
		/// </summary>
		private static ListDictionary			_scaleIntervalDictionary;

		/// <summary>
		/// Fifteen C-based spellings; neither dictionary registers this array.
		/// </summary>
		private static string[]					_strKeyOfCIntervalMap;
		/// <summary>
		/// Seven rows, one per natural note from C to B, with the columns in the order natural,
		/// sharp, flat.
		/// </summary>
		private static string[,]				_strKeyOfCAccidentalMap;

		/// <summary>
		/// Every key table uses the same slot layout, so one index names the same position in any
		/// key. Slot 5 is E in C and B in G, and slot 9 is G in C and D in G.
		/// </summary>
		private static string[]					_strKeyOf_C_IntervalMap;
		private static string[]					_strKeyOf_G_IntervalMap;
		private static string[]					_strKeyOf_D_IntervalMap;
		private static string[]					_strKeyOf_A_IntervalMap;
		private static string[]					_strKeyOf_E_IntervalMap;
		private static string[]					_strKeyOf_B_IntervalMap;
		private static string[]					_strKeyOf_F_Sharp_IntervalMap;
		private static string[]					_strKeyOf_C_Sharp_IntervalMap;
		private static string[]					_strKeyOf_F_IntervalMap;
		private static string[]					_strKeyOf_Bb_IntervalMap;
		private static string[]					_strKeyOf_Eb_IntervalMap;
		private static string[]					_strKeyOf_Ab_IntervalMap;
		private static string[]					_strKeyOf_Db_IntervalMap;
		private static string[]					_strKeyOf_Gb_IntervalMap;
		private static string[]					_strKeyOf_Cb_IntervalMap;

		private static Interval[]				_ChromaticScalePatternIntervals;
		private static Interval[]				_MajorScalePatternIntervals;
		private static Interval[]				_MinorScalePatternIntervals;
		private static Interval[]				_HarmonicMinorScalePatternIntervals;
		private static Interval[] 				_MelodicMinorScalePatternIntervals;
		private static Interval[]				_PentatonicScalePatternIntervals;

		/// <summary>
		/// Runs once before first use. An exception here, such as a duplicate key passed to Add,
		/// makes every later use of the type throw TypeInitializationException.
		/// </summary>
		static ScaleDictionary()
		{
			// Splitting on both commas and spaces with RemoveEmptyEntries turns padded text such
			// as "C, Db , D" into clean names, so the spacing inside these literals does not
			// matter.
			_strKeyOfCIntervalMap				=  "C, Db , D , Eb , E , Fb , F, F#, Gb , G , G#, Ab , A , Bb , B"	.Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			_strKeyOfCAccidentalMap				= new string[7, 3]
														{
															{"C", "C#", "Cb"},
															{"D", "D#", "Db"},
															{"E", "E#", "Eb"},
															{"F", "F#", "Fb"},
															{"G", "G#", "Gb"},
															{"A", "A#", "Ab"},
															{"B", "B#", "Bb"},
														};
			

			// Each literal piece must end in a comma or a space, because the pieces are joined
			// directly and two names that touch, such as "B" + "C", would split as one "BC" entry.
			_strKeyOf_C_IntervalMap				=   ("C , Db," +	// 0, 1
												     " D , D#, Eb," +	// 2, 3, 4
													 " E , F , F#," +	// 5, 6, 7
													 "Gb , G , G#," +	// 8, 9, 10
													 "Ab , A , A#," +	// 11, 12, 13
													 "Bbb, Bb, B," +	// 14, 15, 16
													 " C , Db, D," +	// 17, 18, 19
													 " D#, F , F#," +	// 20, 21, 22
													 "Ab , A"	   ).Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries); // 23, 24

			_strKeyOf_G_IntervalMap				=   ("G , Ab, A ," +
													 "A#, Bb, B,"+
													 "C , C#, Db," +
													 "D , D#, Eb," +
													 "E , E#, Fb," +
													 "F , F#, G ," +
													 "Ab, A , A#," +
													 "C , C#, Eb," +
													 "E").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			_strKeyOf_D_IntervalMap				= ("D , Eb, E ," +
													"E#, F , F#," +
													"G , G#, Ab," +
													"A , A#, Bb," +
													"B , B#, Cb," +
													"C , C#, D ," +
													"Eb, E , E#," +
													"G , G#, Bb," +
													"B").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			// Double sharps such as "F##" and multiple flats such as "Bbbb" in the Cb table stay
			// single entries, because only commas and spaces split.
			_strKeyOf_A_IntervalMap				= ("A , Bb, B ," + 
													"B#, C , C#," + 
													"D , D#, Eb," + 
													"E , E#, F ," + 
													"F#, F##, Gb," + 
													"G , G#, A ," + 
													"Bb, B , B#," +
													"D , D#, F ," +
													"F#").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			_strKeyOf_E_IntervalMap				= ("E , F, F#," +
													"F##, G, G#," +
													"A , A#, Bb," +
													"B, B#, C," +
													"C#, C##, Db," +
													"D, D#, E ," +
													"F, F#, F##," +
													"A, A#, C," +
													"C#").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			_strKeyOf_B_IntervalMap				= ("B , C , C#," +
													"C##, D , D#," +
													"E , E#, F ," +
													"F#, F##, G ," +
													"G#, G##, Ab," +
													"A, A#, B," +
													"C, C#, C##," +
													"E, E#, G," +
													"G#").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			_strKeyOf_F_Sharp_IntervalMap		= ("F#, G, G#," +
												   "G##, A, A#," +
												   "B, B#, C," +
												   "C#, C##, D," +
												   "D#, D##, Eb," +
												   "E, E#, F#," +
												   "G, G#, G##," +
												   "B, B#, D," +
												   "D#").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			_strKeyOf_C_Sharp_IntervalMap		=  ("C#, D, D#," +
													"D##, E, E#," +
													"F#, F##, G," +
													"G#, G##, A," +
													"A#, A##, Bb," +
													"B, B#, C#," +
													"D, D#, D##," +
													"F#, F##, A," +
													"A#").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			_strKeyOf_F_IntervalMap				= ("F , Gb, G ," +
													"G#, Ab, A ," +
													"Bb, B , Cb," +
													"C , C#, Db," +
													"D , D#, Ebb," +
													"Eb, E , F ," +
													"Gb, G , G#," +
													"Bb, B , Db," +
													"D").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			_strKeyOf_Bb_IntervalMap			= ("Bb, Cb, C ," +
													"C#, Db, D ," +
													"Eb, E , Fb," +
													"F , F#, Gb," +
													"G , G#, Abb," +
													"Ab, A , Bb," +
													"Cb, C , C#," +
													"Eb, E , Gb," +
													"G").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			_strKeyOf_Eb_IntervalMap			= ("Eb, Fb, F ," +
													"F#, Gb, G ," +
													"Ab, A , Bbb," +
													"Bb, B , Cb," +
													"C , C#, Dbb," +
													"Db, D , Eb," +
													"Fb, F , F#," +
													"Ab, A , Cb," +
													"C").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			_strKeyOf_Ab_IntervalMap			= ("Ab, Bbb, Bb," +
													"B , Cb , C ," +
													"Db, D , Ebb," +
													"Eb, E , Fb," +
													"F , F#, Gbb," +
													"Gb, G , Ab," +
													"Bbb, Bb, B," +
													"Db, D , Fb," +
													"F").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			_strKeyOf_Db_IntervalMap			= ("Db, Ebb, Eb," +
													"E , Fb , F," +
													"Gb, G , Abb," +
													"Ab, A , Bbb," +
													"Bb, B , Cbb," +
													"Cb, C , Db," +
													"Ebb, Eb, E," +
													"Gb, G , Bbb," +
													"Bb").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			_strKeyOf_Gb_IntervalMap			= ("Gb, Abb, Ab," +
													"A , Bbb, Bb," +
													"Cb, C , Dbb," +
													"Db, D , Ebb," +
													"Eb, E , Fbb," +
													"Fb, F , Gb," +
													"Abb, Ab, A," +
													"Cb, C , Ebb," +
													"Eb").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			_strKeyOf_Cb_IntervalMap			= ("Cb, Dbb, Db," +
													"D , Ebb, Eb," +
													"Fb, F , Gbb," +
													"Gb, G , Abb," +
													"Ab, A , Bbbb," +
													"Bbb, Bb, Cb," +
													"Dbb, Db, D," +
													"Fb, F , Abb," +
													"Ab").Split(new char[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);

			// Twelve intervals for Chromatic. The major, minor, harmonic minor and melodic minor
			// patterns below have seven each and the pentatonic has five, and GetScaleNotes
			// returns that many names.
			_ChromaticScalePatternIntervals		= new Interval[] {Interval.Unison,  Interval.m2,  Interval.M2, Interval.m3,  Interval.M3,
																	   Interval.P4,  Interval.dim5, Interval.P5, Interval.m6, Interval.M6,
																	   Interval.m7,  Interval.M7};


			_MajorScalePatternIntervals			= new Interval[] {Interval.Unison,  Interval.M2,   Interval.M3, Interval.P4,  Interval.P5,
																			 Interval.M6,	Interval.M7 };


			_MinorScalePatternIntervals			= new Interval[]  {Interval.Unison,  Interval.M2,  Interval.m3, Interval.P4,  Interval.P5,
																		Interval.m6,   Interval.m7};


			_HarmonicMinorScalePatternIntervals	= new Interval[] {Interval.Unison,  Interval.M2,  Interval.m3, Interval.P4,  Interval.P5,
																	  Interval.m6,   Interval.M7};


			_MelodicMinorScalePatternIntervals	= new Interval[] {Interval.Unison,  Interval.M2,  Interval.m3, Interval.P4,  Interval.P5,
																	   Interval.M6,  Interval.M7};

			_PentatonicScalePatternIntervals	= new Interval[] {Interval.Unison, Interval.M2, Interval.M3, Interval.P5, Interval.M6};


			// Fifteen keys are registered. A new key needs a 25-entry table in the same slot
			// layout, registered here; otherwise lookups for it return null and throw.
			_scaleDictionary					= new ListDictionary();

			_scaleDictionary.Add(KeyNames.C,	_strKeyOf_C_IntervalMap);
			_scaleDictionary.Add(KeyNames.G,	_strKeyOf_G_IntervalMap);
			_scaleDictionary.Add(KeyNames.D,	_strKeyOf_D_IntervalMap);
			_scaleDictionary.Add(KeyNames.A, 	_strKeyOf_A_IntervalMap);
			_scaleDictionary.Add(KeyNames.E, 	_strKeyOf_E_IntervalMap);
			_scaleDictionary.Add(KeyNames.B, 	_strKeyOf_B_IntervalMap);
			_scaleDictionary.Add(KeyNames.Fsharp, 	_strKeyOf_F_Sharp_IntervalMap);
			_scaleDictionary.Add(KeyNames.Csharp, 	_strKeyOf_C_Sharp_IntervalMap);
			_scaleDictionary.Add(KeyNames.Cb, 	_strKeyOf_Cb_IntervalMap);
			_scaleDictionary.Add(KeyNames.Gb,	_strKeyOf_Gb_IntervalMap);
			_scaleDictionary.Add(KeyNames.Db,	_strKeyOf_Db_IntervalMap);
			_scaleDictionary.Add(KeyNames.Ab,	_strKeyOf_Ab_IntervalMap);
			_scaleDictionary.Add(KeyNames.Eb,	_strKeyOf_Eb_IntervalMap);
			_scaleDictionary.Add(KeyNames.Bb, 	_strKeyOf_Bb_IntervalMap);
			_scaleDictionary.Add(KeyNames.F, 	_strKeyOf_F_IntervalMap);

			_scaleIntervalDictionary			= new ListDictionary();

			_scaleIntervalDictionary.Add(ScaleType.Chromatic, _ChromaticScalePatternIntervals);
			_scaleIntervalDictionary.Add(ScaleType.Major, _MajorScalePatternIntervals);
			_scaleIntervalDictionary.Add(ScaleType.Minor, _MinorScalePatternIntervals);
			_scaleIntervalDictionary.Add(ScaleType.MelodicMinor, _MelodicMinorScalePatternIntervals);
			_scaleIntervalDictionary.Add(ScaleType.HarmonicMinor, _HarmonicMinorScalePatternIntervals);
			_scaleIntervalDictionary.Add(ScaleType.Pentatonic, _PentatonicScalePatternIntervals);
		}

		/// <summary>
		/// Instance indexer over the same static table the static methods use; a KeyNames value
		/// that is not registered gives null here without throwing.
		/// </summary>
		public string[] this[string strKey]
		{
			get
			{
				KeyNames			eKey	=  OBVARENConvert.KeyString_ToEnum(strKey);
				return (string[]) 			_scaleDictionary[eKey];
			}
		}

		public string[] this[KeyNames eKeyName]
		{
			get
			{
				return (string[]) _scaleDictionary[eKeyName];
			}
		}

		//
		//	Provide a way to view underlying notes of each key
		//
		public static string[] GetNotes(string strKey)
		{
			// Returns the registered array itself, so writing into it changes that key's table for
			// every later call.
			KeyNames			eKey	=  OBVARENConvert.KeyString_ToEnum(strKey);
			return (string[]) 			_scaleDictionary[eKey];
		}

        /// <summary>
        ///     Given a key signature name get the notes of that key signature joined with '-'
        /// </summary>
		public static string GetNotesString(string strKey)
		{
			string 					strList		= "";
			KeyNames				eKey		=  OBVARENConvert.KeyString_ToEnum(strKey);	
			// A key string that maps to an unregistered KeyNames leaves strAscale null, and the
			// loop below then throws a NullReferenceException.
			string[]				strAscale	= (string[]) _scaleDictionary[eKey];

			// Joins with "-"; for C the result begins "C-Db-D-D#-Eb" and runs through all 25
			// entries.
			for(int i= 0; i < strAscale.Length;  i++)
			{
				if (i == 0)
					strList					= strAscale[i];
				else	
					strList					= strList + "-" + strAscale[i];
			}
 			return strList;  
		}

        /// <summary>
        ///     Given a key signature get the Index-th note in that key sig's note array
        /// </summary>
		public static string GetNote(KeyNames eKeyName, IntervalScaleIdx eIntervalScaleIndex)
		{
			string[]				strArray		= (string[])_scaleDictionary[eKeyName];

			// The enum's integer value is used as the slot, so it must be 0 to 24 or an
			// IndexOutOfRangeException follows.
			return strArray[(int) eIntervalScaleIndex];
		}

		/// <summary>
		/// Same lookup with a raw index; for C, nIdx 12 returns "A".
		/// </summary>
		public static string GetNote(KeyNames eKeyName, int nIdx)
		{
			string[]				strArray		= (string[])_scaleDictionary[eKeyName];

			return strArray[nIdx];
		}

        /// <summary>
        ///     Return the known keys
        /// </summary>
		public static KeyNames[] Keys
		{
			get
			{
				// Builds a new array of the 15 registered keys on each call. CopyTo into
				// KeyNames[] works because every key added is a KeyNames value.
				KeyNames[]		keys	= new KeyNames[_scaleDictionary.Count];
				_scaleDictionary.Keys.CopyTo(keys, 0);
				return 			keys;
			}
		}

		/// <summary>
		/// Returns a new array with one name per interval in the pattern. An unknown key or scale
		/// type makes one lookup return null, and the method then throws a NullReferenceException.
		/// </summary>
		public static string[] GetScaleNotes(KeyNames eKeyName, ScaleType eScaleType)
		{
			string[]						strNotes			= (string[])_scaleDictionary[eKeyName];
			Interval[]						intervals			=  (Interval[])_scaleIntervalDictionary[eScaleType];
			string[]						strRetVal			= new string[intervals.Length];

			for(int idx= 0; idx < intervals.Length;  idx++)
			{
				// The interval's integer value picks the slot, so an interval worth 7 gives "F#"
				// in C and "C#" in G.
				strRetVal[idx]		= strNotes[(int)intervals[idx]];
			}
			return strRetVal;
		}
	}


}
