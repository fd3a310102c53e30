/*
 * Converts between the music enums used here (KeyNames, ChordTypes, Interval, IntervalScaleIdx)
 * and their text forms, and between note names, note numbers from 0 to 127 and semitone distances.
 * Chord types can be turned into short names, long names and dash-separated interval spellings and
 * back again: ChordTypeNameString_ToEnum routes any name through ChordTypeLongNames_ToShortName
 * before its own switch, and ChordStringExists reverses ChordTypeEnumToIntervalString. Array-based
 * lookups depend on the private tables staying in the numeric order of their enums, while
 * switch-based ones compare literal text and depend only on spellings agreeing across methods. All
 * state is static and no method writes to the tables; the array-returning methods hand out copies.
 * Unknown input mostly throws System.Exception, while ChordStringExists, the enharmonic helpers
 * and IntervalString_ToScaleNotesIndex answer with a flag, the input itself or 0.
 */
using System;

namespace LorveTix.MusicUtils.Defs
{
    #region Classes
    /// <summary>
    /// Holds no instance state: all of its fields and methods are static, so callers use it purely
    /// as a set of lookups, and the constructor region is empty. The private arrays are shared by
    /// every caller for the life of the process, which is why the methods that expose whole tables
    /// return clones rather than the arrays themselves.
    /// </summary>
    public class OBVARENConvert
    {
        #region Constructor
        #endregion
        #region Fields

        /// <summary>
        /// Short interval names, exposed only through Intervals_ToStringArray as a copy; unlike the
        /// chord tables, no method here indexes this array by an enum value, so its order is not
        /// tied to Interval.
        /// </summary>
        private static String[] _strIntervalNames =
                {	"U",	"m2",	"M2"	};
        /// <summary>
        /// Indexed directly by (Int32)Interval in Interval_ToLongName, so position n must hold the
        /// long name of the Interval member whose numeric value is n; an Interval value at or
        /// beyond the array's length throws IndexOutOfRangeException rather than returning a
        /// default.
        /// </summary>
        private static String[] _strIntervalLongNames =
                {	"Unison",	"Minor Second",	"Major Second"	};

        private static Int32[] _nHalfSteps =
                {	0,	1,	2,	3,	3	};

        /// <summary>
        /// Key names in circle-of-fifths order, sharp keys from C through C# followed by flat keys
        /// from Cb back to F, matching the order of _strKeyLongNames. Every entry is a string that
        /// KeyString_ToEnum accepts, so any name taken from KeyNames_ToStringArray parses back to
        /// its KeyNames value.
        /// </summary>
        private static String[] _strKeyNames =
            {
            "C", "G", "D", "A", "E", "B", "F#", "C#",
            "Cb", "Gb", "Db", "Ab", "Eb", "Bb", "F",
            };

        /// <summary>
        /// Indexed by (Int32)KeyNames - 1 in KeyName_ToLongName, since KeyNames starts with None, so
        /// this must stay in the KeyNames enum order.
        /// </summary>
        private static String[] _strKeyLongNames =
            {
                "Key of C", "Key of G", "Key of D", "Key of A",
                "Key of E", "Key of B", "Key of F#", "Key of C#",
                "Key of Cb", "Key of Gb", "Key of Db", "Key of Ab",
                "Key of Eb", "Key of Bb", "Key of F"
            };
        /// <summary>
        /// Short chord names, one per ChordTypes value: ChordTypeInterval_ToShortString reads
        /// position (int)eChordType, so inserting, removing or reordering an entry shifts every
        /// later lookup by one. The 47 names here are the same set bChordIsValidShortName accepts,
        /// and they line up position by position with _strChordTypeLongNames.
        /// </summary>
        private static String[] _strChordTypeShortNames ={
                "add9"
                ,"aug" ,"aug7"
                ,"aug7add9"
                ,"aug7b9"
                ,"aug7#9"
                ,"dim",       "dim7"
                ,"11",
                "5",
                "b5",
                "major",
                "maj9",
                "maj9#11",
                "maj7",
                "maj7aug",
                "maj7b5",
                "maj13",
                "maj13(no9)",
		        "minor",
                "minAdd9",
                "min11",
                 "min11(no9)",
                "min9",
                "min7",
                 "min7b5","min7#5","min6",
                "min6Add9"
                , "minMaj7"
                , "min(maj9)"
	           ,"9",
               "9b5",
                "9sus4",
                "9#11",
		        "7",
                "7b5",
                "7b9",
                "7#9",
                 "7sus4"
                , "6"
                , "6add9"
                , "sus4","sus2"
                ,"13"
                ,"13b9"
                ,"13sus4"};

        /// <summary>
        /// Long chord names, parallel to _strChordTypeShortNames so that one index gives the long
        /// and short form of the same chord (index 0 holds "Added Ninth" and "add9"). The same
        /// strings appear as case labels in ChordTypeLongNames_ToShortName,
        /// ChordTypeLongNameString_ToEnum and ChordTypeEnumToLongString, which compare text instead
        /// of reading this array, so a changed spelling here has to be changed there too.
        /// </summary>
        private static String[] _strChordTypeLongNames ={
                 "Added Ninth"
                ,"Augmented","Augmented Seventh"
                ,"Augmented Seventh Add Nine"
                ,"Augmented Seventh Flat Nine"
                ,"Augmented Seventh Sharp Nine"
                ,"Diminished","Diminished Seventh"
                ,"Eleventh",
                "Fifth",
                "Flat Fifth",
                "Major",
                "Major Ninth",
                "Major Ninth Sharp Eleven",
                "Major Seventh",
                "Major Seventh Augmented Fifth",
                "Major Seventh Flat Fifth",
                "Major Thirteenth",
                "Major Thirteenth No Nine",
		        "Minor",
                "Minor Added Ninth",
                "Minor Eleventh",
                 "Minor Eleventh No Ninth",
                "Minor Ninth",
                "Minor Seventh",
                 "Minor Seventh Flat Fifth","Minor Seventh Sharp Fifth","Minor Sixth",
                "Minor Sixth Added Ninth"
                , "Minor Major Seventh"
                , "Minor Major Ninth"
	           ,"Ninth"
               ,"Ninth Flat Fifth"
                , "Ninth Suspended Fourth"
                , "Ninth Sharp Eleventh"
		        ,"Seventh",
                "Seventh Flat Fifth",
                "Seventh Flat Ninth",
                "Seventh Sharp Ninth",
                "Seventh Suspended Fourth"
                , "Sixth"
                ,"Sixth Added Ninth"
                , "Suspended Fourth"
                ,"Suspended Second"
                ,"Thirteenth","Thirteenth Flat Ninth",
                "Thirteenth Suspended Fourth"

            };
        private static String[] _strIntervalNumbers =
                    { 	"1",	"b2",	"2",	"#2"	};

        /// <summary>
        /// Interval names as SemiToneIntegerToIntervalString gives them out, listed in ascending
        /// order for ChordConstructionHelper.SortIntervals.
        /// </summary>
        public const String SEMI_TONE_UNISON = "1";
        public const String SEMI_TONE_MINOR_2 = "b2";
        public const String SEMI_TONE_MAJOR_2 = "2";
        public const String SEMI_TONE_MINOR_3 = "b3";
        public const String SEMI_TONE_MAJOR_3 = "3";
        public const String SEMI_TONE_PERFECT_4 = "4";
        /// <summary>
        /// "#4" and "b5" name the same six-semitone distance; SemiToneIntegerToIntervalString picks
        /// "b5" when bUseFlats is true and "#4" (or "#11") otherwise.
        /// </summary>
        public const String SEMI_TONE_SHARP_4 = "#4";
        public const String SEMI_TONE_FLAT_5 = "b5";
        public const String SEMI_TONE_PERFECT_5 = "5";
        public const String SEMI_TONE_SHARP_5 = "#5";
        public const String SEMI_TONE_FLAT_6 = "b6";
        public const String SEMI_TONE_MAJOR_6 = "6";
        /// <summary>
        /// SemiToneIntegerToIntervalString produces "bb7" only going upward with bUseFlats set, for
        /// a distance of 9 or 21 semitones; without flats those distances are "6" or "13".
        /// </summary>
        public const String SEMI_TONE_DOUBLE_FLAT_DIM_7 = "bb7";
        public const String SEMI_TONE_FLAT_7 = "b7";
        public const String SEMI_TONE_MAJOR_7 = "7";
        /// <summary>
        /// "b9" and "9" come from 13 and 14 semitones upward in NormalProcessing, or from 1 and 2
        /// semitones when the mode is RelaceTwoFourSix.
        /// </summary>
        public const String SEMI_TONE_FLAT_9 = "b9";
        public const String SEMI_TONE_MAJOR_9 = "9";
        /// <summary>
        /// "11" and "#11" replace "4" and "#4" for 17 and 18 semitones unless ReplaceWithTwoFourSix
        /// is chosen, and for 5 and 6 semitones under RelaceTwoFourSix.
        /// </summary>
        public const String SEMI_TONE_11 = "11";
        public const String SEMI_TONE_SHARP_11 = "#11";
        /// <summary>
        /// "b13" appears upward only for 20 semitones with bUseFlats set, and downward for 4 or 16
        /// semitones depending on the NineElevenThirteen mode.
        /// </summary>
        public const String SEMI_TONE_FLAT_13 = "b13";
        public const String SEMI_TONE_MAJOR_13 = "13";
        #endregion
        #region Conversion Methods
        /// <summary>
        /// Enum.ToString gives the Interval member's identifier, not an entry of _strIntervalNames,
        /// so the text follows the enum declaration; an undefined numeric value comes back as its
        /// digits.
        /// </summary>
        public static String Interval_ToString(Interval eInterval)
        {
            String strInterval;
            strInterval = eInterval.ToString();
            return strInterval;
        }
        /// <summary>
        /// String.Clone returns the same instance, and strings are immutable, so the caller
        /// receives the table's own string; the cast back to String is needed only because Clone
        /// returns object.
        /// </summary>
        public static String Interval_ToLongName(Interval eInterval)
        {
            return (String)(_strIntervalLongNames[(Int32)eInterval].Clone());
        }

        /// <summary>
        /// Array.Clone makes a new shallow array, so a caller that overwrites elements of the
        /// result leaves the shared static table unchanged for every other caller.
        /// </summary>
        public static String[] Intervals_ToStringArray()
        {
            return (String[])_strIntervalNames.Clone();
        }
        public static String IntervalString_ToEnum(String strInterval)
        {
            return "xx";
        }
        /// <summary>
        /// Maps an interval spelling to a fixed slot number; the numbers run from 0 to 24 but skip
        /// 3, 13 and 17, so every spelling has its own slot, for example "b3" gives 4 and "#11"
        /// gives 22. Matching is exact and case-sensitive. Any string with no case, including null,
        /// falls through the switch and returns 0, the same slot as "1", so an unknown spelling
        /// cannot be told apart from the root by the result alone.
        /// </summary>
        public static Int32 IntervalString_ToScaleNotesIndex(String strInterval)
        {
            // 0 doubles as the result for unmatched input, since the switch has no default branch.
            int nRtn = 0;
            switch (strInterval)
            {
                case "R":   // As a bass note
                case "r":   // As a bass note
                case "1":
                    nRtn = 0;
                    break;
                case "b2":
                    nRtn = 1;
                    break;
                case "2":
                    nRtn = 2;
                    break;
                case "b3":
                    nRtn = 4;
                    break;
                case "3":
                    nRtn = 5;
                    break;
                case "4":
                    nRtn = 6;
                    break;
                case "#4":
                    nRtn = 7;
                    break;
                case "b5":
                    nRtn = 8;
                    break;
                case "5":
                    nRtn = 9;
                    break;
                case "#5":
                    nRtn = 10;
                    break;
                case "b6":
                    nRtn = 11;
                    break;
                case "6":
                    nRtn = 12;
                    break;
                case "bb7":
                    nRtn = 14;
                    break;
                case "b7":
                    nRtn = 15;
                    break;
                case "7":
                    nRtn = 16;
                    break;
                case "b9":
                    nRtn = 18;
                    break;
                case "9":
                    nRtn = 19;
                    break;
                case "#9":
                    nRtn = 20;
                    break;
                case "11":
                    nRtn = 21;
                    break;
                case "#11":
                    nRtn = 22;
                    break;
                case "b13":
                    nRtn = 23;
                    break;
                case "13":
                    nRtn = 24;
                    break;
            }
            return nRtn;
        }

        /// <summary>
        /// F# and C# are spelled out because C# identifiers cannot contain '#', so those members
        /// are named Fsharp and Csharp; every other member's identifier, such as Bb, already is its
        /// display text, so ToString serves. The output therefore matches what KeyString_ToEnum
        /// accepts, which Enum.ToString alone would not give for "Fsharp".
        /// </summary>
        public static string KeyName_ToString(KeyNames eKeyName)
        {
            String strKey;
            if (eKeyName == KeyNames.Fsharp)
            {
                strKey = "F#";
            }
            else if (eKeyName == KeyNames.Csharp)
            {
                strKey = "C#";
            }
            else
            {
                strKey = eKeyName.ToString();
            }
            return (strKey); 
        }
        /// <summary>
        /// The index comes from the enum's numeric value minus one, so a value below 1 gives a
        /// negative index and throws IndexOutOfRangeException, and a value past the last key throws
        /// as well. Clone on a string returns the same instance.
        /// </summary>
        public static String KeyName_ToLongName(KeyNames eKeyName)
        {
            String              strKeyName;
            strKeyName = (String)_strKeyLongNames[(Int32)eKeyName - 1].Clone();

            return (strKeyName);
        }
        /// <summary>
        /// Returns a shallow copy so that callers can sort or edit the list without reordering the
        /// shared table.
        /// </summary>
        public static String[] KeyNames_ToStringArray()
        {
            return (String[])_strKeyNames.Clone();
        }
        /// <summary>
        /// Exact, case-sensitive match against the 15 names in _strKeyNames; "c", "Fsharp" (the
        /// enum identifier) and null all fall to the default branch and throw System.Exception, so
        /// callers holding text from Enum.ToString should format it with KeyName_ToString first.
        /// </summary>
        public static KeyNames KeyString_ToEnum(String strKeyName)
        {
            // This initial value is never returned on its own: every case assigns e and the
            // default throws.
            KeyNames e = KeyNames.C;
            switch (strKeyName)
            {
                case "C":
                    e = KeyNames.C;
                    break;
                case "G":
                    e = KeyNames.G;
                    break;
                case "D":
                    e = KeyNames.D;
                    break;
                case "A":
                    e = KeyNames.A;
                    break;
                case "E":
                    e = KeyNames.E;
                    break;
                case "B":
                    e = KeyNames.B;
                    break;
                case "F#":
                    e = KeyNames.Fsharp;
                    break;
                case "C#":
                    e = KeyNames.Csharp;
                    break;
                case "Cb":
                    e = KeyNames.Cb;
                    break;
                case "Gb":
                    e = KeyNames.Gb;
                    break;
                case "Db":
                    e = KeyNames.Db;
                    break;
                case "Ab":
                    e = KeyNames.Ab; 
                    break;
                case "Eb":
                    e = KeyNames.Eb;
                    break;
                case "Bb":
                    e = KeyNames.Bb;
                    break;
                case "F":
                    e = KeyNames.F;
                    break;
                default:
                    throw new System.Exception("Invalid key name string");
            }

            return e;
        }
        /// <summary>
        /// Transposes a key up one semitone and chooses the spelling of the result: C goes to C#
        /// and F to F#, but G, D and A go to the flat names Ab, Eb and Bb, while E goes to F and
        /// both B and Cb go to C. Each flat key moves up to its natural letter (Db to D, Bb to B)
        /// and the sharp keys F# and C# move to G and D. Results always stay within the fifteen
        /// listed keys.
        /// </summary>
        public static KeyNames GetKeyHalfStepUp(KeyNames eKeyNameIn)
        {
            // Every listed key assigns eKey and any other KeyNames value reaches the default and
            // throws, so this C is never returned as a fallback.
            KeyNames     eKey = KeyNames.C;

            switch (eKeyNameIn)
            {
                case KeyNames.C:
                    eKey = KeyNames.Csharp;
                    break;
                case KeyNames.G:
                    eKey = KeyNames.Ab;
                    break;
                case KeyNames.D:
                    eKey = KeyNames.Eb;
                    break;
                case KeyNames.A:
                    eKey = KeyNames.Bb;
                    break;
                case KeyNames.E:
                    eKey = KeyNames.F;
                    break;
                case KeyNames.B:
                    eKey = KeyNames.C;
                    break;
                case KeyNames.Fsharp:
                    eKey = KeyNames.G;
                    break;
                case KeyNames.Csharp:
                    eKey = KeyNames.D;
                    break;
                case KeyNames.Cb:
                    eKey = KeyNames.C;
                    break;
                case KeyNames.Gb:
                    eKey = KeyNames.G;
                    break;
                case KeyNames.Db:
                    eKey = KeyNames.D;
                    break;
                case KeyNames.Ab:
                    eKey = KeyNames.A;
                    break;
                case KeyNames.Eb:
                    eKey = KeyNames.E;
                    break;
                case KeyNames.Bb:
                    eKey = KeyNames.B; 
                    break;
                case KeyNames.F:
                    eKey = KeyNames.Fsharp;
                    break;
                default:
                    throw new System.Exception("Invalid key name string");
            }

            return eKey;
        }
        /// <summary>
        /// Transposes a key down one semitone; black-key results always use flat names (G to Gb, B
        /// to Bb, E to Eb), and Cb goes down to Bb. A down step followed by an up step can change
        /// spelling without changing pitch: Gb goes down to F, and F goes back up to F#, not Gb.
        /// </summary>
        public static KeyNames GetKeyHalfStepDown(KeyNames eKeyNameIn)
        {
            KeyNames eKey = KeyNames.C;

            switch (eKeyNameIn)
            {
                case KeyNames.C:
                    eKey = KeyNames.B;
                    break;
                case KeyNames.G:
                    eKey = KeyNames.Gb;
                    break;
                case KeyNames.D:
                    eKey = KeyNames.Db;
                    break;
                case KeyNames.A:
                    eKey = KeyNames.Ab;
                    break;
                case KeyNames.E:
                    eKey = KeyNames.Eb;
                    break;
                case KeyNames.B:
                    eKey = KeyNames.Bb;
                    break;
                case KeyNames.Fsharp:
                    eKey = KeyNames.F;
                    break;
                case KeyNames.Csharp:
                    eKey = KeyNames.C;
                    break;
                case KeyNames.Cb:
                    eKey = KeyNames.Bb;
                    break;
                case KeyNames.Gb:
                    eKey = KeyNames.F;
                    break;
                case KeyNames.Db:
                    eKey = KeyNames.C;
                    break;
                case KeyNames.Ab:
                    eKey = KeyNames.G;
                    break;
                case KeyNames.Eb:
                    eKey = KeyNames.D;
                    break;
                case KeyNames.Bb:
                    eKey = KeyNames.A;
                    break;
                case KeyNames.F:
                    eKey = KeyNames.E;
                    break;
                default:
                    throw new System.Exception("Invalid key name string");
            }

            return eKey;
        }
        #endregion
        /// <summary>
        /// Reads the short-name table at the enum's numeric value with no range check: a value
        /// outside 0 to 46 throws IndexOutOfRangeException, and any value inside that range returns
        /// whatever name sits at that position, so correctness rests entirely on the table
        /// following ChordTypes order.
        /// </summary>
        public static String ChordTypeInterval_ToShortString(ChordTypes eChordType)
        {
            return (_strChordTypeShortNames[(int)eChordType]);
        }

        /// <summary>
        /// Gives the same text as ChordTypeEnumToLongString only while the array follows ChordTypes
        /// order; that method uses a switch and does not depend on the enum's numeric values.
        /// </summary>
        public static String ChordTypeInterval_ToLongString(ChordTypes eChordType)
        {           
            return (_strChordTypeLongNames[(Int32)eChordType]);
        }
        /// <summary>
        /// Returns a shallow copy of the short names in table order, so its index n matches index n
        /// of ChordTypeIntervalNames_ToLongStringArray.
        /// </summary>
        public static String[] ChordTypeIntervalNames_ToShortStringArray()
        {
            return (String[])_strChordTypeShortNames.Clone();
        }
        /// <summary>
        /// Shallow copy of the long names, parallel to the short-name copy at the same positions.
        /// </summary>
        public static String[] ChordTypeIntervalNames_ToLongStringArray()
        {
            return (String[])_strChordTypeLongNames.Clone();
        }
        /// <summary>
        /// Exact, case-sensitive membership test on the same names as _strChordTypeShortNames; long
        /// names and null return false. "min6add9" also returns false here even though
        /// ChordTypeNameString_ToEnum accepts it through its fallback.
        /// </summary>
        public static bool bChordIsValidShortName(String strChordType)
        {
            bool bRtn = false;

            switch (strChordType)
            {
					case "add9":
                    case "aug"  :
					case "aug7" :
                    case	"aug7add9":
					case	"aug7b9"			:
					case	"aug7#9"			:
					case	"dim"				:
					case	"dim7"				:
					case	"11"				:
					case	"5"					:
					case	"b5"				:
					case	"major"				:
					case	"maj9"				:
					case	"maj9#11"			:
					case	"maj7"				:
					case	"maj7aug"			:
					case	"maj7b5"			:
                    case "maj13":
                    case "maj13(no9)":
					case "minor"			    :
					case	"minAdd9"			:
					case	"min11"				:
                    case	"min11(no9)"		:
					case	"min9"				:
					case	"min7"				:
					case	"min7b5"			:
					case	"min7#5"			:
                        case	"min6"				:
                        case	"min6Add9"			:
                        case	"minMaj7"			:
                        case	"min(maj9)"			:
					case "9" :
                    case		"9b5":
					case	"9sus4"				:
                        case "9#11":
                    case "7":
                    case "7b5":
                    case "7b9":
                    case "7#9":
                    case "7sus4":
                    case "6" :
                    case "6add9":
                    case "sus4":
                    case "sus2":
                        case "13" :
                        case "13b9":
                        case "13sus4": bRtn = true; break;
                    default:bRtn = false; break;
            }
            return bRtn;
        }


        /// <summary>
        /// Accepts either form: a valid short name is returned unchanged before the long-name
        /// switch runs, so "min7" gives "min7" and "Minor Seventh" also gives "min7". Matching is
        /// case-sensitive, so "minor seventh" throws System.Exception, and null fails the
        /// short-name test and then reaches the default branch and throws.
        /// </summary>
        public static String ChordTypeLongNames_ToShortName(String strChordTypeLongName)
       { 
            // Starts null, but every path either assigns a name or throws, so null is never
            // returned.
            String strRtn = null;

            // Checking short names first lets callers pass a name without knowing which form it is
            // in, and ChordTypeNameString_ToEnum relies on this pass-through.
            if (bChordIsValidShortName(strChordTypeLongName))
            {
                strRtn = strChordTypeLongName; return strRtn;
            }
            switch (strChordTypeLongName)
            {
                case	"Added Ninth":
                    strRtn		=	("add9");
                    break;
                case	"Augmented":
                    strRtn		=	("aug");
                    break;
                case	"Augmented Seventh":
                    strRtn		=	("aug7");
                    break;
                case	"Augmented Seventh Add Nine":
                    strRtn		=	("aug7add9");
                    break;
                case	"Augmented Seventh Flat Nine":
                    strRtn		=	("aug7b9");
                    break;
                case	"Augmented Seventh Sharp Nine":
                    strRtn		=	("aug7#9");
                    break;
                case	"Diminished":
                    strRtn		=	("dim");
                    break;
                case	"Diminished Seventh":
                    strRtn		=	("dim7");
                    break;
                case	"Eleventh":
                    strRtn		=	("11");
                    break;
                case	"Fifth":
                    strRtn		=	("5");
                    break;
                case	"Flat Fifth":
                    strRtn		=	("b5");
                    break;
                case	"Major":
                    strRtn		=	("major");			
                    break;
                case	"Major Ninth":
                    strRtn		=	("maj9");			
                    break;
                case	"Major Ninth Sharp Eleven":
                    strRtn		=	("maj9#11");		
                    break;
                case	"Major Seventh":
                    strRtn		=	("maj7");			
                    break;
                case	"Major Seventh Augmented Fifth":
                    strRtn		=	("maj7aug");		
                    break;
                case	"Major Seventh Flat Fifth":
                    strRtn		=	("maj7b5");			
                    break;
                case	"Major Thirteenth":
                    strRtn		=	("maj13");			
                    break;
                case	"Major Thirteenth No Nine":
                    strRtn = ("maj13(no9)");
                    break;
                case	"Minor":
                    strRtn		=	("minor");			
                    break;
                case	"Minor Added Ninth":
                    strRtn		=	("minAdd9");		
                    break;
                case	"Minor Eleventh":
                    strRtn		=	("min11");			
                    break;
                case	"Minor Eleventh No Ninth":
                    strRtn = ("min11(no9)");
                    break;
                case	"Minor Ninth":
                    strRtn		=	("min9");			
                    break;
                case	"Minor Seventh":
                    strRtn		=	("min7");			
                    break;
                case	"Minor Seventh Flat Fifth":
                    strRtn		=	("min7b5");			
                    break;
                case	"Minor Seventh Sharp Fifth":
                    strRtn		=	("min7#5");			
                    break;
                case	"Minor Sixth":
                    strRtn		=	("min6");			
                    break;
                case	"Minor Sixth Added Ninth":
                    strRtn		=	("min6Add9");		
                    break;
                case	"Minor Major Seventh":
                    strRtn		=	("minMaj7");		
                    break;
                case	"Minor Major Ninth":
                    strRtn		=	("min(maj9)");		
                    break;
                case	"Ninth":
                    strRtn		=	("9");				
                    break;
                case	"Ninth Flat Fifth":
                    strRtn		=	("9b5");			
                    break;
                case	"Ninth Suspended Fourth":
                    strRtn		=	("9sus4");			
                    break;
                case	"Ninth Sharp Eleventh":
                    strRtn		=	("9#11");			
                    break;
                case	"Seventh":
                    strRtn		=	("7");			
                    break;
                case	"Seventh Flat Fifth":
                    strRtn		=	("7b5");		
                    break;
                case	"Seventh Flat Ninth":
                    strRtn		=	("7b9");		
                    break;
                case	"Seventh Sharp Ninth":
                    strRtn		=	("7#9");		
                    break;
                case	"Seventh Suspended Fourth":
                    strRtn		=	("7sus4");		
                    break;
                case	"Sixth":
                    strRtn		=	("6");			
                    break;
                case	"Sixth Added Ninth":
                    strRtn		=	("6add9");		
                    break;
                case	"Suspended Fourth":
                    strRtn		=	("sus4");		
                    break;

                case	"Suspended Second":
                    strRtn		=	("sus2");		
                    break;
                        case	"Thirteenth":
                            strRtn		=	("13");			
                            break;
                        case	"Thirteenth Flat Ninth":
                            strRtn		=	("13b9");		
                            break;
                        case	"Thirteenth Suspended Fourth":
                            strRtn		=	("13sus4");		
                            break;
                        default:
                            // Unknown text throws here; ChordTypeNameString_ToEnum catches this
                            // exception and retries the text as a short name.
                            throw new System.Exception("Invalid Chord type string");
                        		
            }
            return strRtn;
        }

        /// <summary>
        /// Resolves either a long or a short chord name to ChordTypes in two steps: the name is
        /// first normalized to a short name, then switched to the enum. Example: "Ninth Flat Fifth"
        /// becomes "9b5" and then NinthFlatFifth, while "9b5" passes through unchanged to the same
        /// result.
        /// </summary>
        public static ChordTypes ChordTypeNameString_ToEnum(String strChordType)
        {
            String strTemp = null;
            // Never returned as a default: each case assigns e and the default throws.
            ChordTypes  e = ChordTypes.Major;

            // First, let's check and see if it is the short name of a chord type...

            try
            {
                strTemp = ChordTypeLongNames_ToShortName(strChordType);
            }
            catch
            {
                // This fallback lets a name that is neither a long name nor a short name listed in
                // bChordIsValidShortName still be tried as a short name.
                strTemp = strChordType;
                // As a fall back, lets try looking for it as a short name...
            }

            // Both "min6add9" and "min6Add9" are listed; only the lower-case one depends on the
            // catch fallback, because the first step rejects it. A string that fails both steps
            // throws from this switch's default, since the first exception was swallowed.
            switch (strTemp)
            {
                case "add9":
                    e = ChordTypes.AddedNinth;
                    break;
                case "aug":
                    e = ChordTypes.Augmented;
                    break;
                case "aug7":
                    e = ChordTypes.AugmentedSeventh;
                    break;
                case "aug7add9":
                    e = ChordTypes.AugmentedSeventhAddNine;
                    break;
                case "aug7b9":
                    e = ChordTypes.AugmentedSeventhFlatNine;
                    break;
                case "aug7#9":
                    e = ChordTypes.AugmentedSeventhSharpNine;
                    break;
                case "dim":
                    e = ChordTypes.Diminished;
                    break;
                case "dim7":
                    e = ChordTypes.DiminishedSeventh;
                    break;
                case "11":
                    e = ChordTypes.Eleventh;
                    break;
                case "5":
                    e = ChordTypes.Fifth;
                    break;
                case "b5":
                    e = ChordTypes.FlatFifth;
                    break;
                case "major":
                    e = ChordTypes.Major;
                    break;
                case "maj9":
                    e = ChordTypes.MajorNinth;
                    break;
                case "maj9#11":
                    e = ChordTypes.MajorNinthSharpEleven;
                    break;
                case "maj7":
                    e = ChordTypes.MajorSeventh;
                    break;
                case "maj7aug":
                    e = ChordTypes.MajorSeventhAugmentedFifth;
                    break;
                case "maj7b5":
                    e = ChordTypes.MajorSeventhFlatFifth;
                    break;
                case "maj13":
                    e = ChordTypes.MajorThirteenth;
                    break;
                case "maj13(no9)":
                    e = ChordTypes.MajorThirteenthNoNine;
                    break;
                case "minor":
                    e = ChordTypes.Minor;
                    break;
                case "minAdd9":
                    e = ChordTypes.MinorAddedNinth;
                    break;
                case "min11":
                    e = ChordTypes.MinorEleventh;
                    break;
                case "min11(no9)":
                    e = ChordTypes.MinorEleventhNoNinth;
                    break;
                case "min9":
                    e = ChordTypes.MinorNinth;
                    break;
                case "min7":
                    e = ChordTypes.MinorSeventh;
                    break;
                case "min7b5":
                    e = ChordTypes.MinorSeventhFlatFifth;
                    break;
                case "min7#5":
                    e = ChordTypes.MinorSeventhSharpFifth;
                    break;
                case "min6":
                    e = ChordTypes.MinorSixth;
                    break;
                case "min6add9":
                    e = ChordTypes.MinorSixthAddedNinth;
                    break;
                case "min6Add9":
                    e = ChordTypes.MinorSixthAddedNinth;
                    break;
                case "minMaj7":
                    e = ChordTypes.MinorMajorSeventh;
                    break;
                case "min(maj9)":
                    e = ChordTypes.MinorMajorNinth;
                    break;
                case "9":
                    e = ChordTypes.Ninth;
                    break;
                case "9sus4":
                    e = ChordTypes.NinthSuspendedFourth;
                    break;
                case "9#11":
                    e = ChordTypes.NinthSharpEleventh;
                    break;
                case "7":
                    e = ChordTypes.Seventh;
                    break;
                case "7b5":
                    e = ChordTypes.SeventhFlatFifth;
                    break;
                case "7b9":
                    e = ChordTypes.SeventhFlatNinth;
                    break;
                case "7#9":
                    e = ChordTypes.SeventhSharpNinth;
                    break;
                case "7sus4":
                    e = ChordTypes.SeventhSuspendedFourth;
                    break;
                case "6":
                    e = ChordTypes.Sixth;
                    break;
                case "6add9":
                    e = ChordTypes.SixthAddedNinth;
                    break;
                case "sus4":
                    e = ChordTypes.SuspendedFourth;
                    break;
                case "sus2":
                    e = ChordTypes.SuspendedSecond;
                    break;
                case "13":
                    e = ChordTypes.Thirteenth;
                    break;
                case "13b9":
                    e = ChordTypes.ThirteenthFlatNinth;
                    break;
                case "13sus4":
                    e = ChordTypes.ThirteenthSuspendedFourth;
                    break;
                    case "9b5":
                    e = ChordTypes.NinthFlatFifth;
                    break;
                default:
                    throw new System.Exception("Invalid Chord type string");
            }
            return (e);
        }
        /// <summary>
        /// Long names only, matched exactly; a short name such as "maj7" throws here, whereas
        /// ChordTypeNameString_ToEnum accepts both forms. The switch does not depend on the numeric
        /// order of ChordTypes.
        /// </summary>
        public static ChordTypes ChordTypeLongNameString_ToEnum(String strChordType)
        {
            ChordTypes e = ChordTypes.Major;

            // Each label must match the text in _strChordTypeLongNames and
            // ChordTypeEnumToLongString so that names produced by those two round-trip through
            // this method.
            switch (strChordType)
            {
                case "Added Ninth":
                    e = ChordTypes.AddedNinth;
                    break;
                case "Augmented":
                    e = ChordTypes.Augmented;
                    break;
                case "Augmented Seventh":
                    e = ChordTypes.AugmentedSeventh;
                    break;
                case "Augmented Seventh Add Nine":
                    e = ChordTypes.AugmentedSeventhAddNine;
                    break;
                case "Augmented Seventh Flat Nine":
                    e = ChordTypes.AugmentedSeventhFlatNine;
                    break;
                case "Augmented Seventh Sharp Nine":
                    e = ChordTypes.AugmentedSeventhSharpNine;
                    break;
                case "Diminished":
                    e = ChordTypes.Diminished;
                    break;
                case "Diminished Seventh":
                    e = ChordTypes.DiminishedSeventh;
                    break;
                case "Eleventh":
                    e = ChordTypes.Eleventh;
                    break;
                case "Fifth":
                    e = ChordTypes.Fifth;
                    break;
                case "Flat Fifth":
                    e = ChordTypes.FlatFifth;
                    break;
                case "Major":
                    e = ChordTypes.Major;
                    break;
                case "Major Ninth":
                    e = ChordTypes.MajorNinth;
                    break;
                case "Major Ninth Sharp Eleven":
                    e = ChordTypes.MajorNinthSharpEleven;
                    break;
                case "Major Seventh":
                    e = ChordTypes.MajorSeventh;
                    break;
                case "Major Seventh Augmented Fifth":
                    e = ChordTypes.MajorSeventhAugmentedFifth;
                    break;
                case "Major Seventh Flat Fifth":
                    e = ChordTypes.MajorSeventhFlatFifth;
                    break;
                case "Major Thirteenth":
                    e = ChordTypes.MajorThirteenth;
                    break;
                case "Major Thirteenth No Nine":
                    e = ChordTypes.MajorThirteenthNoNine;
                    break;
                case "Minor":
                    e = ChordTypes.Minor;
                    break;
                case "Minor Added Ninth":
                    e = ChordTypes.MinorAddedNinth;
                    break;
                case "Minor Eleventh":
                    e = ChordTypes.MinorEleventh;
                    break;
                case "Minor Eleventh No Ninth":
                    e = ChordTypes.MinorEleventhNoNinth;
                    break;
                case "Minor Ninth":
                    e = ChordTypes.MinorNinth;
                    break;
                case "Minor Seventh":
                    e = ChordTypes.MinorSeventh;
                    break;
                case "Minor Seventh Flat Fifth":
                    e = ChordTypes.MinorSeventhFlatFifth;
                    break;
                case "Minor Seventh Sharp Fifth":
                    e = ChordTypes.MinorSeventhSharpFifth;
                    break;
                case "Minor Sixth":
                    e = ChordTypes.MinorSixth;
                    break;
                case "Minor Sixth Added Ninth":
                    e = ChordTypes.MinorSixthAddedNinth;
                    break;
                case "Minor Major Seventh":
                    e = ChordTypes.MinorMajorSeventh;
                    break;
                case "Minor Major Ninth":
                    e = ChordTypes.MinorMajorNinth;
                    break;
                case "Ninth":
                    e = ChordTypes.Ninth;
                    break;
                case "Ninth Flat Fifth":
                    e = ChordTypes.NinthFlatFifth;
                    break;
                case "Ninth Suspended Fourth":
                    e = ChordTypes.NinthSuspendedFourth;
                    break;
                case "Ninth Sharp Eleventh":
                    e = ChordTypes.NinthSharpEleventh;
                    break;
                case "Seventh":
                    e = ChordTypes.Seventh;
                    break;
                case "Seventh Flat Fifth":
                    e = ChordTypes.SeventhFlatFifth;
                    break;
                case "Seventh Flat Ninth":
                    e = ChordTypes.SeventhFlatNinth;
                    break;
                case "Seventh Sharp Ninth":
                    e = ChordTypes.SeventhSharpNinth;
                    break;
                case "Seventh Suspended Fourth":
                    e = ChordTypes.SeventhSuspendedFourth;
                    break;
                case "Sixth":
                    e = ChordTypes.Sixth;
                    break;
                case "Sixth Added Ninth":
                    e = ChordTypes.SixthAddedNinth;
                    break;
                case "Suspended Fourth":
                    e = ChordTypes.SuspendedFourth;
                    break;
                case "Suspended Second":
                    e = ChordTypes.SuspendedSecond;
                    break;
                case "Thirteenth":
                    e = ChordTypes.Thirteenth;
                    break;
                case "Thirteenth Flat Ninth":
                    e = ChordTypes.ThirteenthFlatNinth;
                    break;
                case "Thirteenth Suspended Fourth":
                    e = ChordTypes.ThirteenthSuspendedFourth;
                    break;
                default:
                    throw new System.Exception("Invalid Chord type string");
            }
            return (e);
        }

        /// <summary>
        /// Produces the long name by switch instead of indexing _strChordTypeLongNames, so it gives
        /// the right text even if the enum's numeric order changes. ChordTypes.Undefined, which
        /// ChordStringExists can assign, has no case and throws System.Exception, as does any other
        /// unlisted value.
        /// </summary>
        public static String ChordTypeEnumToLongString(ChordTypes eChordType)
        {
            // The empty initial value is never returned, since every case assigns and the default
            // throws.
            String strRtn = "";
            switch (eChordType)
            {
                case ChordTypes.AddedNinth:
                    strRtn = "Added Ninth";
                    break;
                case ChordTypes.Augmented:
                    strRtn = "Augmented";
                    break;
                case ChordTypes.AugmentedSeventh:
                    strRtn = "Augmented Seventh";
                    break;
                case ChordTypes.AugmentedSeventhAddNine:
                    strRtn = "Augmented Seventh Add Nine";
                    break;
                case ChordTypes.AugmentedSeventhFlatNine:
                    strRtn = "Augmented Seventh Flat Nine";
                    break;
                case ChordTypes.AugmentedSeventhSharpNine:
                    strRtn = "Augmented Seventh Sharp Nine";
                    break;
                case ChordTypes.Diminished:
                    strRtn = "Diminished";
                    break;
                case ChordTypes.DiminishedSeventh:
                    strRtn = "Diminished Seventh";
                    break;
                case ChordTypes.Eleventh:
                    strRtn = "Eleventh";
                    break;
                case ChordTypes.Fifth:
                    strRtn = "Fifth";
                    break;
                case ChordTypes.FlatFifth:
                    strRtn = "Flat Fifth";
                    break;
                case ChordTypes.Major:
                    strRtn = "Major";
                    break;
                case ChordTypes.MajorNinth:
                    strRtn = "Major Ninth";
                    break;
                case ChordTypes.MajorNinthSharpEleven:
                    strRtn = "Major Ninth Sharp Eleven";
                    break;
                case ChordTypes.MajorSeventh:
                    strRtn = "Major Seventh";
                    break;
                case ChordTypes.MajorSeventhAugmentedFifth:
                    strRtn = "Major Seventh Augmented Fifth";
                    break;
                case ChordTypes.MajorSeventhFlatFifth:
                    strRtn = "Major Seventh Flat Fifth";
                    break;
                case ChordTypes.MajorThirteenth:
                    strRtn = "Major Thirteenth";
                    break;
                case ChordTypes.MajorThirteenthNoNine:
                    strRtn = "Major Thirteenth No Nine";
                    break;
                case ChordTypes.Minor:
                    strRtn = "Minor";
                    break;
                case ChordTypes.MinorAddedNinth:
                    strRtn = "Minor Added Ninth";
                    break;
                case ChordTypes.MinorEleventh:
                    strRtn = "Minor Eleventh";
                    break;
                case ChordTypes.MinorEleventhNoNinth:
                    strRtn = "Minor Eleventh No Ninth";
                    break;
                case ChordTypes.MinorNinth:
                    strRtn = "Minor Ninth";
                    break;
                case ChordTypes.MinorSeventh:
                    strRtn = "Minor Seventh";
                    break;
                case ChordTypes.MinorSeventhFlatFifth:
                    strRtn = "Minor Seventh Flat Fifth";
                    break;
                case ChordTypes.MinorSeventhSharpFifth:
                    strRtn = "Minor Seventh Sharp Fifth";
                    break;
                case ChordTypes.MinorSixth:
                    strRtn = "Minor Sixth";
                    break;
                case ChordTypes.MinorSixthAddedNinth:
                    strRtn = "Minor Sixth Added Ninth";
                    break;
                case ChordTypes.MinorMajorSeventh:
                    strRtn = "Minor Major Seventh";
                    break;
                case ChordTypes.MinorMajorNinth:
                    strRtn = "Minor Major Ninth";
                    break;
                case ChordTypes.Ninth:
                    strRtn = "Ninth";
                    break;
                case ChordTypes.NinthFlatFifth:
                    strRtn = "Ninth Flat Fifth";
                    break;
                case ChordTypes.NinthSuspendedFourth:
                    strRtn = "Ninth Suspended Fourth";
                    break;
                case ChordTypes.NinthSharpEleventh:
                    strRtn = "Ninth Sharp Eleventh";
                    break;
                case ChordTypes.Seventh:
                    strRtn = "Seventh";
                    break;
                case ChordTypes.SeventhFlatFifth:
                    strRtn = "Seventh Flat Fifth";
                    break;
                case ChordTypes.SeventhFlatNinth:
                    strRtn = "Seventh Flat Ninth";
                    break;
                case ChordTypes.SeventhSharpNinth:
                    strRtn = "Seventh Sharp Ninth";
                    break;
                case ChordTypes.SeventhSuspendedFourth:
                    strRtn = "Seventh Suspended Fourth";
                    break;
                case ChordTypes.Sixth:
                    strRtn = "Sixth";
                    break;
                case ChordTypes.SixthAddedNinth:
                    strRtn = "Sixth Added Ninth";
                    break;
                case ChordTypes.SuspendedFourth:
                    strRtn = "Suspended Fourth";
                    break;
                case ChordTypes.SuspendedSecond:
                    strRtn = "Suspended Second";
                    break;
                case ChordTypes.Thirteenth:
                    strRtn = "Thirteenth";
                    break;
                case ChordTypes.ThirteenthFlatNinth:
                    strRtn = "Thirteenth Flat Ninth";
                    break;
                case ChordTypes.ThirteenthSuspendedFourth:
                    strRtn = "Thirteenth Suspended Fourth";
                    break;
                default:
                    throw new System.Exception("Invalid Chord type string");
 	        }
            return strRtn;
        }
        /// <summary>
        /// Spells each chord as intervals above the root, joined by '-' in ascending order, using
        /// tokens such as "b3", "bb7" and "#11". Example: MinorSeventhFlatFifth gives "1-b3-b5-b7".
        /// ChordStringExists maps these same strings back to their enum values, so the two methods
        /// convert between chord type and spelling in both directions; Undefined and any unlisted
        /// value throw.
        /// </summary>
        public static String ChordTypeEnumToIntervalString(ChordTypes eChordType)
        {
            String strRtn = "";
            switch (eChordType)
            {
                    case ChordTypes.AddedNinth: strRtn ="1-3-5-9";break;
					case	ChordTypes.Augmented				:strRtn	=	"1-3-#5";						break;
					case	ChordTypes.AugmentedSeventh			:strRtn	=	"1-3-#5-b7";					break;
					case	ChordTypes.AugmentedSeventhAddNine	:strRtn	=	"1-3-#5-b7-9";					break;
					case	ChordTypes.AugmentedSeventhFlatNine	:strRtn	=	"1-3-#5-b7-b9";					break;
					case	ChordTypes.AugmentedSeventhSharpNine:strRtn	=	"1-3-#5-b7-#9";				break;
					case	ChordTypes.Diminished				:strRtn	=	"1-b3-b5";						break;
					case	ChordTypes.DiminishedSeventh		:strRtn	=	"1-b3-b5-bb7";					break;
					case	ChordTypes.Eleventh					:strRtn	=	"1-3-5-b7-9-11";				break;
					case	ChordTypes.Fifth					:strRtn	=	"1-5";							break;
					case	ChordTypes.FlatFifth				:strRtn	=	"1-3-b5";						break;
					case	ChordTypes.Major					:strRtn	=	"1-3-5";						break;
					case	ChordTypes.MajorNinth				:strRtn	=	"1-3-5-7-9";					break;
					case	ChordTypes.MajorNinthSharpEleven	:strRtn	=	"1-3-5-7-9-#11";				break;
					case	ChordTypes.MajorSeventh				:strRtn	=	"1-3-5-7";						break;
					case	ChordTypes.MajorSeventhAugmentedFifth:strRtn	=	"1-3-#5-7";					break;
					case	ChordTypes.MajorSeventhFlatFifth	:strRtn	=	"1-3-b5-7";						break;
					case	ChordTypes.MajorThirteenth			:strRtn	=	"1-3-5-7-9-11-13";				break;
                    case    ChordTypes.MajorThirteenthNoNine    :strRtn = "1-3-5-7-13";                 break;
					case	ChordTypes.Minor					:strRtn	=	"1-b3-5";						break;
					case	ChordTypes.MinorAddedNinth			:strRtn	=	"1-b3-5-9";						break;
					case	ChordTypes.MinorEleventh			:strRtn	=	"1-b3-5-b7-9-11";				break;
					case	ChordTypes.MinorEleventhNoNinth		:strRtn	=	"1-b3-5-b7-11";					break;
					case	ChordTypes.MinorNinth				:strRtn	=	"1-b3-5-b7-9";					break;
					case	ChordTypes.MinorSeventh				:strRtn	=	"1-b3-5-b7";					break;
					case	ChordTypes.MinorSeventhFlatFifth	:strRtn	=	"1-b3-b5-b7";					break;
					case	ChordTypes.MinorSeventhSharpFifth	:strRtn	=	"1-b3-#5-b7";		break;
					case	ChordTypes.MinorSixth				:strRtn	=	"1-b3-5-6";						break;
					case	ChordTypes.MinorSixthAddedNinth		:strRtn	=	"1-b3-5-6-9";					break;
					case	ChordTypes.MinorMajorSeventh		:strRtn	=	"1-b3-5-7";						break;
					case	ChordTypes.MinorMajorNinth			:strRtn	=	"1-b3-5-7-9";					break;
					case	ChordTypes.Ninth					:strRtn	=	"1-3-5-b7-9";					break;
                    case ChordTypes.NinthFlatFifth				:strRtn =   "1-3-b5-b7-9";                  break;
					case	ChordTypes.NinthSuspendedFourth		:strRtn	=	"1-4-5-b7-9";					break;
					case	ChordTypes.NinthSharpEleventh		:strRtn	=	"1-3-5-b7-9-#11";					break;
					case	ChordTypes.Seventh					:strRtn	=	"1-3-5-b7";						break;
					case	ChordTypes.SeventhFlatFifth			:strRtn	=	"1-3-b5-b7";					break;
					case	ChordTypes.SeventhFlatNinth			:strRtn	=	"1-3-5-b7-b9";					break;
					case	ChordTypes.SeventhSharpNinth		:strRtn	=	"1-3-5-b7-#9";					break;
					case	ChordTypes.SeventhSuspendedFourth	:strRtn	=	"1-4-5-b7";					break;
					case	ChordTypes.Sixth					:strRtn	=	"1-3-5-6";						break;
					case	ChordTypes.SixthAddedNinth			:strRtn	=	"1-3-5-6-9";					break;
					case	ChordTypes.SuspendedFourth			:strRtn	=	"1-4-5";						break;
					case	ChordTypes.SuspendedSecond			:strRtn	=	"1-2-5";						break;
					case	ChordTypes.Thirteenth				:strRtn	=	"1-3-5-b7-9-11-13";				break;
					case	ChordTypes.ThirteenthFlatNinth		:strRtn	=	"1-3-5-b7-b9-13";				break;
					case	ChordTypes.ThirteenthSuspendedFourth:strRtn	=	"1-4-5-b7-9-11-13";			break;
                default: 
                    throw new System.Exception("Invalid Chord type string");
            }
            return (strRtn);
        }

        /// <summary>
        /// Reverses ChordTypeEnumToIntervalString by exact string comparison. On a match it sets
        /// eChordType and returns true; on a miss it sets ChordTypes.Undefined and returns false,
        /// so the ref argument is overwritten on every call. Order and separators matter: "1-5-3"
        /// and "1 3 5" both fail although they hold the same intervals as "1-3-5". Close spellings
        /// stay distinct, for example "1-3-5-b7-9-11-13" is Thirteenth while "1-3-5-7-9-11-13" is
        /// MajorThirteenth.
        /// </summary>
        public static bool ChordStringExists(String strChordSpelling, ref ChordTypes eChordType)
        { 
            // Starts true and is cleared only by the default branch, so every listed spelling
            // reports success.
            bool            bRtn = true;

            switch (strChordSpelling)
            {
                case	"1-3-5-9":
                    eChordType = ChordTypes.AddedNinth;
                    break;
                case	"1-3-#5":
                    eChordType = ChordTypes.Augmented;
                    break;
                case	"1-3-#5-b7":
                    eChordType = ChordTypes.AugmentedSeventh;
                    break;
                case	"1-3-#5-b7-9":
                    eChordType =   ChordTypes.AugmentedSeventhAddNine;
                    break;
                case	"1-3-#5-b7-b9":
                    eChordType =   ChordTypes.AugmentedSeventhFlatNine;
                    break;
                case	"1-3-#5-b7-#9":
                    eChordType =   ChordTypes.AugmentedSeventhSharpNine;
                    break;
                case	"1-b3-b5":
                    eChordType =   ChordTypes.Diminished;
                    break;
                case	"1-b3-b5-bb7":
                    eChordType =   ChordTypes.DiminishedSeventh;
                    break;
                case	"1-3-5-b7-9-11":
                    eChordType =   ChordTypes.Eleventh;
                    break;
                case	"1-5":
                    eChordType =   ChordTypes.Fifth;
                    break;
                case	"1-3-b5":
                    eChordType =   ChordTypes.FlatFifth;
                    break;
                case	"1-3-5":
                    eChordType =   ChordTypes.Major;
                    break;
                case	"1-3-5-7-9":
                    eChordType =   ChordTypes.MajorNinth;
                    break;
                case	"1-3-5-7-9-#11":
                    eChordType =   ChordTypes.MajorNinthSharpEleven;
                    break;
                case	"1-3-5-7":
                    eChordType =   ChordTypes.MajorSeventh;
                    break;
                case	"1-3-#5-7":
                    eChordType =   ChordTypes.MajorSeventhAugmentedFifth;
                    break;
                case	"1-3-b5-7":
                    eChordType =   ChordTypes.MajorSeventhFlatFifth;
                    break;
                case	"1-3-5-7-9-11-13":
                    eChordType =   ChordTypes.MajorThirteenth;
                    break;
                case    "1-3-5-7-13":
                    eChordType = ChordTypes.MajorThirteenthNoNine;
                    break;
                case	"1-b3-5":
                    eChordType =   ChordTypes.Minor;
                    break;
                case	"1-b3-5-9":
                    eChordType =   ChordTypes.MinorAddedNinth;
                    break;
                case	"1-b3-5-b7-9-11":
                    eChordType =   ChordTypes.MinorEleventh;
                    break;
                case	"1-b3-5-b7-11":
                    eChordType =   ChordTypes.MinorEleventhNoNinth;
                    break;
                case	"1-b3-5-b7-9":
                    eChordType =   ChordTypes.MinorNinth;
                    break;
                case	"1-b3-5-b7":
                    eChordType =   ChordTypes.MinorSeventh;
                    break;
                case	"1-b3-b5-b7":
                    eChordType =   ChordTypes.MinorSeventhFlatFifth;
                    break;
                case	"1-b3-#5-b7":
                    eChordType =   ChordTypes.MinorSeventhSharpFifth;
                    break;
                case	"1-b3-5-6":
                    eChordType =   ChordTypes.MinorSixth;
                    break;
                case	"1-b3-5-6-9":
                    eChordType =   ChordTypes.MinorSixthAddedNinth;
                    break;
                case	"1-b3-5-7":
                    eChordType =   ChordTypes.MinorMajorSeventh       ;
                    break;
                case	"1-b3-5-7-9":
                    eChordType =   ChordTypes.MinorMajorNinth;
                    break;
                case	"1-3-5-b7-9":
                    eChordType =   ChordTypes.Ninth;
                    break;
                case	"1-3-b5-b7-9":
                    eChordType =   ChordTypes.NinthFlatFifth;
                    break;
                case	"1-4-5-b7-9":
                    eChordType =   ChordTypes.NinthSuspendedFourth;
                    break;
                case	"1-3-5-b7-9-#11":
                    eChordType =   ChordTypes.NinthSharpEleventh;
                    break;
                case	"1-3-5-b7":
                    eChordType =   ChordTypes.Seventh;
                    break;
                case	"1-3-b5-b7":
                    eChordType =   ChordTypes.SeventhFlatFifth;
                    break;
                case	"1-3-5-b7-b9":
                    eChordType =   ChordTypes.SeventhFlatNinth;
                    break;
                case	"1-3-5-b7-#9":
                    eChordType =   ChordTypes.SeventhSharpNinth; 
                    break;
                case	"1-4-5-b7":
                    eChordType =   ChordTypes.SeventhSuspendedFourth;
                    break;
                case	"1-3-5-6":
                    eChordType =   ChordTypes.Sixth;
                    break;
                case	"1-3-5-6-9":
                    eChordType =   ChordTypes.SixthAddedNinth;
                    break;
                case	"1-4-5":
                    eChordType =   ChordTypes.SuspendedFourth            ;
                    break;
                case	"1-2-5":
                    eChordType =   ChordTypes.SuspendedSecond;
                    break;
                case	"1-3-5-b7-9-11-13":
                    eChordType =   ChordTypes.Thirteenth;
                    break;
                case	"1-3-5-b7-b9-13":
                    eChordType =   ChordTypes.ThirteenthFlatNinth;
                    break;
                case	"1-4-5-b7-9-11-13":
                    eChordType =   ChordTypes.ThirteenthSuspendedFourth;
                    break;

                // Unmatched input, including null, lands here rather than throwing, which lets
                // callers probe arbitrary interval lists.
                default:
                    bRtn = false;
                    eChordType = ChordTypes.Undefined;
                    break;
            }
            return bRtn;
        }

        /// <summary>
        /// Chooses how SemiToneIntegerToIntervalString names distances that have both a simple and
        /// a compound name. In NormalProcessing, distances below an octave get simple names (2, 4,
        /// 6) and second-octave ones get compound names (9, 11, 13). ReplaceWithTwoFourSix uses
        /// simple names in both octaves, and RelaceTwoFourSix uses compound names in both.
        /// </summary>
        public enum NineElevenThirteen
        {
            NormalProcessing = 0,
            /// <summary>
            /// The method never tests this member by name; it is whatever reaches the else
            /// branches, so any value other than the two tested members behaves like it.
            /// </summary>
            ReplaceWithTwoFourSix = 1,
            /// <summary>
            /// Tested explicitly in every mode-dependent branch, in both the upward and downward
            /// tables.
            /// </summary>
            RelaceTwoFourSix = 2
        }

        /// <summary>
        /// Only double sharps and double flats that land on a natural letter are rewritten; B##,
        /// E##, Cbb and Fbb are not listed and come back unchanged, as does every other string,
        /// including single accidentals. Matching is case-sensitive, and null is returned as null
        /// because no case matches.
        /// </summary>
        public static string EnharmonicDoublesToNormal(string strNoteName)
        {
            string          strRtn = strNoteName;
            switch (strNoteName)
            {
                case "A##": strRtn = "B";	break;
                case "C##": strRtn = "D";	break;

                case "D##": strRtn = "E";	break;

                case "F##": strRtn = "G";	break;
                case "G##": strRtn = "A";		break;

                case "Abb": strRtn = "G";		break;
                case "Bbb": strRtn = "A";		break;
                case "Dbb": strRtn = "C";		break;
                case "Ebb": strRtn = "D";		break;
                case "Gbb": strRtn = "F";		break;
                default: break;
            }
            return (strRtn);
        }

        /// <summary>
        /// Double accidentals are handled first; the switch then tests the original name, so a
        /// single sharp is replaced while a double keeps the earlier result. Example: "G##" gives
        /// "A", and "G#" passes through the first step unchanged and then becomes "Ab". "B#" and
        /// "E#" have no case and are returned unchanged.
        /// </summary>
        public static string EnharmonicSharpToFlat(string strNoteName)
        {
            string          strRtn = strNoteName;
            strRtn = EnharmonicDoublesToNormal(strNoteName);
            switch (strNoteName)
            {

                case "A#": strRtn = "Bb";	break;
                case "C#": strRtn = "Db";	break;
                case "D#": strRtn = "Eb";	break;
                case "F#": strRtn = "Gb";	break;
                case "G#": strRtn = "Ab";	break;
                default: break;
            }
            return(strRtn);
        }

        /// <summary>
        /// Covers all fourteen double accidentals; the four that do not land on a natural get a
        /// single accidental, a sharp for double sharps ("B##" to "C#", "E##" to "F#") and a flat
        /// for double flats ("Cbb" to "Bb", "Fbb" to "Eb").
        /// </summary>
        public static string DoublesToCommonEquivalent(string strNoteName)
        {
            string          strRtn = strNoteName;
            switch (strNoteName)
            {

                case "A##": strRtn = ("B");	    break;
                case "B##": strRtn = ("C#");	break;
                case "C##": strRtn = ("D");	    break;
                case "D##": strRtn = ("E");	    break;
                case "E##": strRtn = ("F#");	break;
                case "F##": strRtn = ("G");	    break;
                case "G##": strRtn = ("A");	    break;
                case "Abb": strRtn = ("G");		break;
                case "Bbb": strRtn = ("A");		break;
                case "Cbb": strRtn = ("Bb");	break;
                case "Dbb": strRtn = ("C");		break;
                case "Ebb": strRtn = ("D");		break;
                case "Fbb": strRtn = ("Eb");	break;
                case "Gbb": strRtn = ("F");		break;
                default: break;

            }
            return strRtn;
        }

        /// <summary>
        /// Single sharps become flats ("A#" to "Bb"), and "B#" and "E#" become the naturals C and
        /// F. "Cb" and "Fb" become the naturals B and E, and other flats are returned as they are.
        /// </summary>
        public static string CommonEquivalent(string strNoteName)
        {
            string          strRtn = strNoteName;
            strRtn = DoublesToCommonEquivalent(strNoteName);
            // The switch tests strNoteName, not strRtn, so a double accidental keeps the first
            // step's answer and is not reprocessed: "B##" stays "C#" and does not become "Db".
            // Names with no case below, including naturals, keep whatever
            // DoublesToCommonEquivalent returned.
            switch (strNoteName)
            {

                case "A#": strRtn = ("Bb");		break;
                case "B#": strRtn = ("C");		break;
                case "C#": strRtn = ("Db");		break;
                case "D#": strRtn = ("Eb");		break;
                case "E#": strRtn = ("F");		break;
                case "F#": strRtn = ("Gb");		break;
                case "G#": strRtn = ("Ab");		break;
                // The flat entries that map to themselves give the same result the default path
                // would, since the first step leaves single flats unchanged.
                case "Ab": strRtn = ("Ab");     break;
                case "Bb": strRtn = ("Bb");     break;
                case "Cb": strRtn = ("B");      break;
                case "Db": strRtn = ("Db");     break;
                case "Eb": strRtn = ("Eb");     break;
                case "Fb": strRtn = ("E");      break;
                case "Gb": strRtn = ("Gb");     break;
                default: break;
            }
            return (strRtn);
        }
        public static int StringFretToRegister(int nString, int nFret)
        {
            return 0;
        }
        /// <summary>
        /// Maps a note number from 0 to 127 to a sharp-spelled name with octave number / 12 and
        /// pitch class number % 12. For example, 61 gives 5 * 12 + 1, which is "C#5". It is the
        /// reverse of NoteNameToValue for sharp and natural names, and any other number throws.
        /// </summary>
        public static String NoteValueToString(Int32 nNoteValue)
        {
            String  strNote;

            switch (nNoteValue)
            {

                    case	0			:strNote = "C0";		break;
                    case	1			:strNote = "C#0";		break;
                    case	2			:strNote = "D0";		break;
                    case	3			:strNote = "D#0";		break;
                    case	4			:strNote = "E0";		break;
                    case	5			:strNote = "F0";		break;
                    case	6			:strNote = "F#0";		break;
                    case	7			:strNote = "G0";		break;
                    case	8			:strNote = "G#0";		break;
                    case	9			:strNote = "A0";		break;
                    case	10			:strNote = "A#0";		break;
                    case	11			:strNote = "B0";		break;
                    case	12			:strNote = "C1";		break;
                    case	13			:strNote = "C#1";		break;
                    case	14			:strNote = "D1";		break;
                    case	15			:strNote = "D#1";		break;
                    case	16			:strNote = "E1";		break;
                    case	17			:strNote = "F1";		break;
                    case	18			:strNote = "F#1";		break;
                    case	19			:strNote = "G1";		break;
                    case	20			:strNote = "G#1";		break;
                    case	21			:strNote = "A1";		break;
                    case	22			:strNote = "A#1";		break;
                    case	23			:strNote = "B1";		break;
                    case	24			:strNote = "C2";		break;
                    case	25			:strNote = "C#2";		break;
                    case	26			:strNote = "D2";		break;
                    case	27			:strNote = "D#2";		break;
                    case	28			:strNote = "E2";		break;
                    case	29			:strNote = "F2";		break;
                    case	30			:strNote = "F#2";		break;
                    case	31			:strNote = "G2";		break;
                    case	32			:strNote = "G#2";		break;
                    case	33			:strNote = "A2";		break;
                    case	34			:strNote = "A#2";		break;
                    case	35			:strNote = "B2";		break;
                    case	36			:strNote = "C3";		break;
                    case	37			:strNote = "C#3";		break;
                    case	38			:strNote = "D3";		break;
                    case	39			:strNote = "D#3";		break;
                    case	40			:strNote = "E3";		break;
                    case	41			:strNote = "F3";		break;
                    case	42			:strNote = "F#3";		break;
                    case	43			:strNote = "G3";		break;
                    case	44			:strNote = "G#3";		break;
                    case	45			:strNote = "A3";		break;
                    case	46			:strNote = "A#3";		break;
                    case	47			:strNote = "B3";		break;
                    case	48			:strNote = "C4";		break;
                    case	49			:strNote = "C#4";		break;
                    case	50			:strNote = "D4";		break;
                    case	51			:strNote = "D#4";		break;
                    case	52			:strNote = "E4";		break;
                    case	53			:strNote = "F4";		break;
                    case	54			:strNote = "F#4";		break;
                    case	55			:strNote = "G4";		break;
                    case	56			:strNote = "G#4";		break;
                    case	57			:strNote = "A4";		break;
                    case	58			:strNote = "A#4";		break;
                    case	59			:strNote = "B4";		break;
                    case	60			:strNote = "C5";		break;
                    case	61			:strNote = "C#5";		break;
                    case	62			:strNote = "D5";		break;
                    case	63			:strNote = "D#5";		break;
                    case	64			:strNote = "E5";		break;
                    case	65			:strNote = "F5";		break;
                    case	66			:strNote = "F#5";		break;
                    case	67			:strNote = "G5";		break;
                    case	68			:strNote = "G#5";		break;
                    case	69			:strNote = "A5";		break;
                    case	70			:strNote = "A#5";		break;
                    case	71			:strNote = "B5";		break;
                    case	72			:strNote = "C6";		break;
                    case	73			:strNote = "C#6";		break;
                    case	74			:strNote = "D6";		break;
                    case	75			:strNote = "D#6";		break;
                    case	76			:strNote = "E6";		break;
                    case	77			:strNote = "F6";		break;
                    case	78			:strNote = "F#6";		break;
                    case	79			:strNote = "G6";		break;
                    case	80			:strNote = "G#6";		break;
                    case	81			:strNote = "A6";		break;
                    case	82			:strNote = "A#6";		break;
                    case	83			:strNote = "B6";		break;
                    case	84			:strNote = "C7";		break;
                    case	85			:strNote = "C#7";		break;
                    case	86			:strNote = "D7";		break;
                    case	87			:strNote = "D#7";		break;
                    case	88			:strNote = "E7";		break;
                    case	89			:strNote = "F7";		break;
                    case	90			:strNote = "F#7";		break;
                    case	91			:strNote = "G7";		break;
                    case	92			:strNote = "G#7";		break;
                    case	93			:strNote = "A7";		break;
                    case	94			:strNote = "A#7";		break;
                    case	95			:strNote = "B7";		break;
                    case	96			:strNote = "C8";		break;
                    case	97			:strNote = "C#8";		break;
                    case	98			:strNote = "D8";		break;
                    case	99			:strNote = "D#8";		break;
                    case	100			:strNote = "E8";		break;
                    case	101			:strNote = "F8";		break;
                    case	102			:strNote = "F#8";		break;
                    case	103			:strNote = "G8";		break;
                    case	104			:strNote = "G#8";		break;
                    case	105			:strNote = "A8";		break;
                    case	106			:strNote = "A#8";		break;
                    case	107			:strNote = "B8";		break;
                    case	108			:strNote = "C9";		break;
                    case	109			:strNote = "C#9";		break;
                    case	110			:strNote = "D9";		break;
                    case	111			:strNote = "D#9";		break;
                    case	112			:strNote = "E9";		break;
                    case	113			:strNote = "F9";		break;
                    case	114			:strNote = "F#9";		break;
                    case	115			:strNote = "G9";		break;
                    case	116			:strNote = "G#9";		break;
                    case	117			:strNote = "A9";		break;
                    case	118			:strNote = "A#9";		break;
                    case	119			:strNote = "B9";		break;
                    case	120			:strNote = "C10";		break;
                    case	121			:strNote = "C#10";		break;
                    case	122			:strNote = "D10";		break;
                    case	123			:strNote = "D#10";		break;
                    case	124			:strNote = "E10";		break;
                    case	125			:strNote = "F10";		break;
                    case	126			:strNote = "F#10";		break;
                    case	127			:strNote = "G10";		break;
                    // Negative numbers and numbers above 127 throw System.Exception, not
                    // ArgumentOutOfRangeException as NoteNameToValue does for its out-of-range
                    // input.
                    default: throw new System.Exception ("Invalid note value.");
            }

            return (strNote);
        }

        /// <summary>
        /// Parses a note name of the form letter, optional '#' or 'b', octave 0 to 10, into a
        /// number from 0 to 127 using octave * 12 + pitch class. The letter and the flat sign are
        /// case-insensitive, so "bb3" and "BB3" both read as B-flat 3. Example: "Bb3" gives 11,
        /// minus 1 for the flat, plus 3 * 12, which is 46, and NoteValueToString(46) returns the
        /// same pitch as "A#3".
        /// </summary>
        public static byte NoteNameToValue(string noteName)
        {
        if (noteName==null)
	        throw new ArgumentNullException("noteName");

        // Two characters are needed before the modifier read below touches noteName[1]; a bare
        // letter such as "C" is rejected here, while "C5" passes because its second character is
        // tested as a modifier and then used as the octave.
        if (noteName.Length<2)
	        throw new ArgumentOutOfRangeException("noteName", noteName, "Note names must be at least 2 characters in length.");

        int noteVal;

        // Get the base note value from the first character
        switch (  char.ToLower(noteName[0]) )
        {
	        // The values are semitones above C within one octave, with the naturals spaced as on a
	        // keyboard.
	        case 'c': noteVal = 0; break;
	        case 'd': noteVal = 2; break;
	        case 'e': noteVal = 4; break;
	        case 'f': noteVal = 5; break;
	        case 'g': noteVal = 7; break;
	        case 'a': noteVal = 9; break;
	        case 'b': noteVal = 11; break;
	        default: throw new ArgumentOutOfRangeException("noteName", noteName, "The note must be c, d, e, f, g, a, or b.");
        }

        // Parse modifier and octave if included in the string
        int index = 1;
        // Lowercasing lets a capital 'B' after the letter count as a flat; '#' is unaffected by
        // ToLower.
        char ch = char.ToLower(noteName[index]);
        if      (ch=='b') { noteVal--; index++; }
        else if (ch=='#') { noteVal++; index++; }

        // Octave is required
        if (index>=noteName.Length)
	    throw new ArgumentOutOfRangeException("noteName", noteName, "Octave must be specified.");
        // The octave is a single character converted by subtracting '0'; a non-digit gives a value
        // outside 0 to 10 (for example 'x' gives 72) and is rejected by the range check below, not
        // here. Characters after this one are read only when it is '1'.
        int octave = noteName[index] - '0';

        // Octave 10?
        if (octave==1 && index<noteName.Length-1)
        {
	        // Any character after a '1' is taken as the second octave digit: "C10" gives 10 + 0 =
	        // 10 and then 120, "C12" gives 12 and fails the range check, and "C1" alone keeps
	        // octave 1.
	        index++;
	        octave = 10+(noteName[index]-'0');
        }

        // Validate octave in range
        if (octave<0 || octave>10)
	        throw new ArgumentOutOfRangeException("noteName", noteName, "The octave must be in the range 0 to 10.");

        // Calc actual note value
        noteVal = octave*12 + noteVal;

        // Final range check
        if (noteVal<0 || noteVal>127)
        {
	        // Letter and octave can each be valid yet the sum fall outside 0 to 127: "Cb0" gives
	        // -1 and "G#10" gives 10 * 12 + 8 = 128, and both are rejected here. The highest
	        // accepted name is G10 at 127.
	        throw new ArgumentOutOfRangeException("noteName", noteName, "Notes must be in the range from C0 to G10.");
        }

        // The cast cannot truncate, because the range check above limits noteVal to 0 to 127.
        return (byte)noteVal;
        }

        /// <summary>
        /// Names a semitone distance as an interval and returns the matching IntervalScaleIdx.
        /// bReverse switches to the downward table, bUseFlats picks flat spellings for the tritone
        /// and for 8, 9 and 20 semitones where those cases test it, and eNineElevenProcessing picks
        /// simple or compound names. Alternate spellings share one index: "#4", "#11"-less "b5" and
        /// "#4" both return aug4, and "bb7" returns M6, so the string carries the spelling and the
        /// enum carries the slot.
        /// </summary>
        public static IntervalScaleIdx SemiToneIntegerToIntervalString( int nSteps, 
            bool bUseFlats, bool bReverse, out String strInterval, NineElevenThirteen eNineElevenProcessing)
        {
            // strInterval must be assigned before returning because it is an out parameter; "" and
            // Unison are also the results for any distance no case covers, such as a negative
            // number.
            strInterval = ""; IntervalScaleIdx e  = IntervalScaleIdx.Unison;
            // Only values above 24 are folded, and they fold with % 12 into 0 to 11, so they are
            // named as first-octave intervals: 26 gives 2, which is "2" rather than "9" in
            // NormalProcessing, and 30 gives 6. Exactly 24 is not folded and hits its own case as
            // "1".
            if (nSteps>24)
            {
                nSteps = nSteps % 12;
            }
            // Upward table: 0 to 11 are first-octave distances, 12 and 24 are octaves named "1",
            // and 13 to 23 are second-octave distances named by the mode.
            if (bReverse == false)
            {
                switch (nSteps)
                {
                    case 0  : strInterval = "1";    e = IntervalScaleIdx.Unison;	break;
                    // One semitone is "b2" unless RelaceTwoFourSix asks for the compound name
                    // "b9"; the same test applies to 2 and 5 semitones.
                    case 1  :
                        if (OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        {
                            strInterval = "b9";	e = IntervalScaleIdx.m9;
                        }
                        else
                        {
                            strInterval = "b2";	e = IntervalScaleIdx.m2;
                        }
                        break;
                    case 2:
                        if (OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        {strInterval = "9";	e = IntervalScaleIdx.M9;}
                        else
                        {strInterval = "2";	e = IntervalScaleIdx.M2;	}
	                    break;
                    case 3  : 
                        strInterval = "b3";	e = IntervalScaleIdx.aug2;	
                        break;
                    case 4  : strInterval  = "3";	e = IntervalScaleIdx.M3;	break;
                    case 5  :
                        if (OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        { strInterval = "11";	e = IntervalScaleIdx.P11;}
                        else
                        { strInterval = "4";	e = IntervalScaleIdx.P4;	}	
                        break;
                    // With bUseFlats the tritone is "b5" in every mode; without it the mode
                    // chooses between "#4" and "#11", and all three spellings return aug4.
                    case 6  : 
                        if (!bUseFlats)
                        {
                            if (OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                            { strInterval  = "#11";	e = IntervalScaleIdx.aug11;}
                            else
                            { strInterval = "#4";	e = IntervalScaleIdx.aug4; 	}
                        }
                        else
                        { strInterval = "b5";	e = IntervalScaleIdx.aug4;	}
                        break;
                    case 7  : strInterval = "5";	e = IntervalScaleIdx.P5;	break;
                    // Eight semitones ignore the mode in the first octave: "#5" without flats and
                    // "b6" with them, both with aug5.
                    case 8:
                        if (!bUseFlats)
                        { strInterval = "#5";	e = IntervalScaleIdx.aug5; 	}
                        else
                        { strInterval = "b6";	e = IntervalScaleIdx.aug5;	}
	                    break;
                    // With bUseFlats, nine semitones are spelled "bb7" even under
                    // RelaceTwoFourSix; the sharp side gives "6" or "13" by mode, and all return
                    // M6 or M13.
                    case 9:
                        if (!bUseFlats)
                        {
                            if (OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                            { strInterval = "13";	e = IntervalScaleIdx.M13;}
                            else
                            { strInterval = "6";	e = IntervalScaleIdx.M6;	}
                        }
                        else
                        { strInterval = "bb7";	e = IntervalScaleIdx.M6;	}
                        break;
                    case 10 : strInterval = "b7";	e = IntervalScaleIdx.aug6;	break;
                    case 11 : strInterval = "7";	e = IntervalScaleIdx.M7;	break;
                    case 12 : strInterval = "1";	e = IntervalScaleIdx.Unison;break;
                    // Second-octave distances take compound names unless the mode is
                    // ReplaceWithTwoFourSix. Example: 14 semitones give "9" and M9 in
                    // NormalProcessing but "2" and M2 with ReplaceWithTwoFourSix.
                    case 13 :
                        if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing ||
                            OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        {                                 strInterval = "b9";	e = IntervalScaleIdx.m9;}
                        else
                        { strInterval = "b2";	e = IntervalScaleIdx.m2;	}
                        break;
                    case 14 :
                        if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing || 
                            OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        { strInterval = "9";	e = IntervalScaleIdx.M9;}
                        else
                        { strInterval = "2";	e = IntervalScaleIdx.M2;	}
                        break;
                    case 15 : strInterval = "b3";	e = IntervalScaleIdx.aug2;	break;
                    case 16 : strInterval = "3";	e = IntervalScaleIdx.M3;	break;
                    case 17 :
                        if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing ||
                            OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        { strInterval = "11";	e = IntervalScaleIdx.P11;	}
                        else
                        { strInterval = "4";	e = IntervalScaleIdx.P4;	}	
                        
                        break;
                    // Eighteen semitones follow the tritone rule one octave up: flats give "b5" in
                    // every mode, otherwise "#11" or "#4" by mode.
                    case 18 : 
                        if (!bUseFlats)
                        {
                            if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing ||
                                OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                            { strInterval = "#11";	e = IntervalScaleIdx.aug11; }
                            else
                            { strInterval = "#4";	e = IntervalScaleIdx.aug4; }
                        }
                        else
                        { strInterval = "b5";	e = IntervalScaleIdx.aug4;	}
                        break;
                    case 19 : strInterval = "5";	e = IntervalScaleIdx.P5;	break;
                    // Twenty semitones: without flats always "#5"; with flats "b13" and m13, or
                    // "b6" and aug5 under ReplaceWithTwoFourSix.
                    case 20 :
                        if (!bUseFlats)
                        { strInterval = "#5";	e = IntervalScaleIdx.aug5; }
                        else
                        { 
                            if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing ||
                                OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                            { strInterval = "b13";	e = IntervalScaleIdx.m13; }
                            else
                            { strInterval = "b6";	e = IntervalScaleIdx.aug5;	}
                        }
                        break;
                    // Twenty-one semitones: flats give "bb7" with M6 regardless of mode; otherwise
                    // "13" or "6".
                    case 21 :
                        if (!bUseFlats)
                        {
                            if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing ||
                                OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                            { strInterval = "13";	e = IntervalScaleIdx.M13; }
                            else
                            { strInterval = "6";	e = IntervalScaleIdx.M6; }
                        }
                        else
                        { strInterval = "bb7";	e = IntervalScaleIdx.M6;	}
                        break;
                    case 22 : strInterval = "b7";	e = IntervalScaleIdx.aug6;	break;
                    case 23 : strInterval = "7";	e = IntervalScaleIdx.M7;	break;
                    case 24 : strInterval = "1";	e = IntervalScaleIdx.Unison;break;
                }
            }
            else
            {
                // Downward table: each distance n names the interval that lies n semitones below
                // the reference, which is the upward name of 12 - n: 1 gives "7", 3 gives "6" or
                // "13", and 8 gives "3". Distances 13 to 23 repeat the pattern with 24 - n.
                switch (nSteps)
                {
                    case 0 : strInterval = "1";	e = IntervalScaleIdx.Unison;	break;
                    case 1 : strInterval = "7";	e = IntervalScaleIdx.M7;	break;
                    case 2 : strInterval = "b7";	e = IntervalScaleIdx.aug6;	break;
                    case 3  :
                        if (OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        { strInterval = "13";	e = IntervalScaleIdx.M13;	}
                        else
                        { strInterval = "6";	e = IntervalScaleIdx.M6;	}
                        
                        break;
                    case 4  :
                        if (OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        { strInterval = "b13";	e = IntervalScaleIdx.m13; }
                        else
                        { strInterval = "b6";	e = IntervalScaleIdx.aug5;	}
                        
                        break;
                    case 5	 : strInterval = "5";	e = IntervalScaleIdx.P5;	break;
                    // Six semitones below is still a tritone, so the same spelling rules as the
                    // upward case apply.
                    case 6  : 
                        if (!bUseFlats)
                        {
                            if (OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                                { strInterval = "#11";	e = IntervalScaleIdx.aug11;	}
                            else
                            { strInterval = "#4";	e = IntervalScaleIdx.aug4;	}
                        }
                        else
                        { strInterval = "b5";	e = IntervalScaleIdx.aug4;	}
	                    break;
                    case 7 :
                        if (OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        { strInterval = "11";	e = IntervalScaleIdx.P11;	}
                        else
                        { strInterval = "4";	e = IntervalScaleIdx.P4;	}
                        break;
                    // The spelling is "3" whether or not bUseFlats is set, and nine semitones
                    // below likewise always give "b3".
                    case 8 : 
                        if (!bUseFlats)
                            { strInterval = "3";	e = IntervalScaleIdx.M3;	}
                        else
                            { strInterval = "3";	e = IntervalScaleIdx.M3;	}
                        break;
                    case 9:
                        if (!bUseFlats)
                        { strInterval = "b3";	e = IntervalScaleIdx.aug2; }
                        else
                        { strInterval = "b3";	e = IntervalScaleIdx.aug2;	}
                        break;
                    // Unlike the upward first octave, 10 and 11 semitones below are compound ("9",
                    // "b9") in NormalProcessing as well as RelaceTwoFourSix; only
                    // ReplaceWithTwoFourSix gives "2" and "b2".
                    case 10 :
                        if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing ||
                            OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        { strInterval = "9";	e = IntervalScaleIdx.M9;	}
                        else
                        { strInterval = "2";	e = IntervalScaleIdx.M2;	}
                        break;
                    case 11 :
                        if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing ||
                            OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        {                                 strInterval = "b9";	e = IntervalScaleIdx.m9; }
                        else
                        { strInterval = "b2";	e = IntervalScaleIdx.m2;	}
                        break;
                    // A full octave downward, like 24 below, is named "1" with Unison, the same as
                    // 0.
                    case 12 :	strInterval = "1";	e = IntervalScaleIdx.Unison;	break;
                    case 13 : strInterval = "7";	e = IntervalScaleIdx.M7;	break;
                    case 14 : strInterval = "b7";	e = IntervalScaleIdx.aug6;	break;
                    case 15 :
                        if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing ||
                            OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        { strInterval = "13";	e = IntervalScaleIdx.M13;	}
                        else
                        { strInterval = "6";	e = IntervalScaleIdx.M6;	}
                        break;
                    case 16 :
                        if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing ||
                            OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        { strInterval = "b13";	e = IntervalScaleIdx.m13;	}
                        else
                        { strInterval = "b6";	e = IntervalScaleIdx.aug5;	}
                        break;
                    case 17 : strInterval = "5";	e = IntervalScaleIdx.P5;	break;
                    case 18 :
                        if (!bUseFlats)
                        {
                            if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing ||
                                OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                            { strInterval = "#11";	e = IntervalScaleIdx.aug11;	}
                            else
                            { strInterval = "#4";	e = IntervalScaleIdx.aug4;	}
                        }
                        else
                        { strInterval = "b5";	e = IntervalScaleIdx.aug4;	}
                        break;
                    case 19 :
                        if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing ||
                            OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        { strInterval = "11";	e = IntervalScaleIdx.P11;	}
                        else
                        { strInterval = "4";	e = IntervalScaleIdx.P4;	}
                        break;
                    case 20 :
                        if (!bUseFlats)
                        { strInterval = "3";	e = IntervalScaleIdx.M3;	}
                        else
                        { strInterval = "3";	e = IntervalScaleIdx.M3;	}
                        break;
                    case 21 :
                        if (!bUseFlats)
                        { strInterval = "b3";	e = IntervalScaleIdx.aug2; }
                        else
                        { strInterval = "b3";	e = IntervalScaleIdx.aug2;	}
                        break;
                    case 22 :
                        if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing ||
                            OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        { strInterval = "9";	e = IntervalScaleIdx.M9;	}
                        else
                        { strInterval = "2";	e = IntervalScaleIdx.M2;	}
                        break;
                    case 23 :
                        if (NineElevenThirteen.NormalProcessing == eNineElevenProcessing ||
                            OBVARENConvert.NineElevenThirteen.RelaceTwoFourSix == eNineElevenProcessing)
                        {                                 strInterval = "b9";	e = IntervalScaleIdx.m9;	}
                        else
                        { strInterval = "b2";	e = IntervalScaleIdx.m2;	}
                        break;
                    case 24 :	strInterval = "1";	e = IntervalScaleIdx.Unison;	break;
                }
            }

            // The enum is the return value and the spelling leaves through strInterval, so callers
            // need both to know the slot and how it was named.
            return e;

        }
    }
    #endregion

}
