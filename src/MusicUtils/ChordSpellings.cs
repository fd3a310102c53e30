/*
 * Maps chord types to the intervals that spell them and serves those spellings as arrays or as
 * text. The static constructor fills one static ListDictionary, keyed by ChordTypes, with the
 * interval arrays declared above it, so every instance and every static helper reads the same
 * table. Callers look a spelling up either by enum or by a name string, which
 * OBVARENConvert.ChordTypeNameString_ToEnum turns into the enum first. The string helpers pass
 * each interval through OBVARENConvert.Interval_ToString and return either an array of names or
 * one hyphen-joined line.
 */
namespace MusicUtils
{
  using System.Collections.Specialized;
  using LorveTix.MusicUtils.Defs;

  /********************************************************************
  /// Chord Spellings ///////////////////////////////////////////
  ********************************************************************/

  public class ChordSpellings
  {
    // Chord Intervals
    private static readonly Interval[] _AddedNinthIntervals				= {Interval.Unison, Interval.M3, Interval.P5, Interval.M9};
    /// <summary>
    /// Each spelling array starts with Interval.Unison and lists the other intervals from lowest to
    /// highest. Index 0 is therefore the root, and both string helpers emit the root first and the
    /// remaining members in rising order.
    /// </summary>
    private static readonly Interval[] _AugmentedIntervals				= {Interval.Unison, Interval.M3, Interval.aug5};
    private static readonly Interval[] _AugmentedSeventhIntervals			= {Interval.Unison, Interval.M3, Interval.aug5, Interval.m7};
    private static readonly Interval[] _AugmentedSeventhAddNineIntervals			= {Interval.Unison, Interval.M3, Interval.aug5, Interval.m7, Interval.M9};
    private static readonly Interval[] _AugmentedSeventhFlatNineIntervals		= {Interval.Unison, Interval.M3, Interval.aug5, Interval.m7, Interval.m9};
    private static readonly Interval[] _AugmentedSeventhSharpNineIntervals	= {Interval.Unison, Interval.M3, Interval.aug5, Interval.m7, Interval.aug9};
    private static readonly Interval[] _DiminishedIntervals				= {Interval.Unison, Interval.m3, Interval.dim5};
    private static readonly Interval[] _DiminishedSeventhIntervals			= {Interval.Unison, Interval.m3, Interval.dim5, Interval.dim7};
    private static readonly Interval[] _EleventhIntervals					= {Interval.Unison, Interval.M3, Interval.P5, Interval.m7, Interval.M9, Interval.P11};
    private static readonly Interval[] _FifthIntervals					= {Interval.Unison, Interval.P5};
    private static readonly Interval[] _MajorIntervals					= {Interval.Unison, Interval.M3, Interval.P5};
    private static readonly Interval[] _MajorNinthIntervals				= {Interval.Unison, Interval.M3, Interval.P5, Interval.M7, Interval.M9};
    private static readonly Interval[] _MajorNinthSharpElevenIntervals		= {Interval.Unison, Interval.M3, Interval.P5, Interval.M7, Interval.M9, Interval.aug11};
    private static readonly Interval[] _MajorSeventhIntervals				= {Interval.Unison, Interval.M3, Interval.P5, Interval.M7};
    private static readonly Interval[] _MajorSeventhAugmentedFifthIntervals	= {Interval.Unison, Interval.M3, Interval.aug5, Interval.M7};
    private static readonly Interval[] _MajorSeventhFlatFifthIntervals		= {Interval.Unison, Interval.M3, Interval.dim5, Interval.M7};
    private static readonly Interval[] _MajorThirteenthIntervals			= {Interval.Unison, Interval.M3, Interval.P5, Interval.M7, Interval.M9, Interval.P11, Interval.M13};
    private static readonly Interval[] _MajorThirteenthNoNineIntervals		= {Interval.Unison, Interval.M3, Interval.P5, Interval.M7, Interval.M13};
    private static readonly Interval[] _MinorIntervals					= {Interval.Unison, Interval.m3, Interval.P5};
    private static readonly Interval[] _MinorAddedNinthIntervals			= {Interval.Unison, Interval.m3, Interval.P5, Interval.M9};
    private static readonly Interval[] _MinorEleventhIntervals				= {Interval.Unison, Interval.m3, Interval.P5, Interval.m7, Interval.M9, Interval.P11};
    private static readonly Interval[] _MinorEleventhNoNinthIntervals		= {Interval.Unison, Interval.m3, Interval.P5, Interval.m7, Interval.P11};
    private static readonly Interval[] _MinorNinthIntervals				= {Interval.Unison, Interval.m3, Interval.P5, Interval.m7, Interval.M9};
    private static readonly Interval[] _MinorSeventhIntervals				= {Interval.Unison, Interval.m3, Interval.P5, Interval.m7};
    private static readonly Interval[] _MinorSeventhFlatFifthIntervals		= {Interval.Unison, Interval.m3, Interval.dim5, Interval.m7};
    private static readonly Interval[] _MinorSixthIntervals				= {Interval.Unison, Interval.m3, Interval.P5, Interval.M6};
    private static readonly Interval[] _MinorSixthAddedNinthIntervals		= {Interval.Unison, Interval.m3, Interval.P5, Interval.M6, Interval.M9};
    private static readonly Interval[] _MinorThirteenthIntervals			= {Interval.Unison, Interval.m3, Interval.P5, Interval.m7, Interval.P11, Interval.M13};
    private static readonly Interval[] _MinorMajorSeventhIntervals			= {Interval.Unison, Interval.m3, Interval.P5, Interval.M7};
    private static readonly Interval[] _MinorMajorNinthIntervals			= {Interval.Unison, Interval.m3, Interval.P5, Interval.M7, Interval.M9};
    private static readonly Interval[] _NinthIntervals					= {Interval.Unison, Interval.M3, Interval.P5, Interval.m7, Interval.M9};
    private static readonly Interval[] _NinthSuspendedFourthIntervals		= {Interval.Unison, Interval.P4, Interval.P5, Interval.m7, Interval.M9};
    private static readonly Interval[] _NinthSharpEleventhIntervals		= {Interval.Unison, Interval.M3, Interval.P5, Interval.m7, Interval.M9, Interval.aug11};
    private static readonly Interval[] _SeventhIntervals					= {Interval.Unison, Interval.M3, Interval.P5, Interval.m7};
    private static readonly Interval[] _SeventhFlatFifthIntervals			= {Interval.Unison, Interval.M3, Interval.dim5, Interval.m7};
    private static readonly Interval[] _SeventhFlatNinthIntervals			= {Interval.Unison, Interval.M3, Interval.P5, Interval.m7, Interval.m9};
    private static readonly Interval[] _SeventhSharpNinthIntervals		= {Interval.Unison, Interval.M3, Interval.P5, Interval.m7, Interval.aug9};
    private static readonly Interval[] _SeventhSuspendedFourthIntervals		= {Interval.Unison, Interval.P4, Interval.P5, Interval.m7};
    private static readonly Interval[] _SharpEleventhIntervals				= {Interval.Unison, Interval.M3, Interval.P5, Interval.M7, Interval.M9, Interval.aug11};
    private static readonly Interval[] _SharpNinthIntervals				= {Interval.Unison, Interval.M3, Interval.P5, Interval.M7, Interval.aug9};
    private static readonly Interval[] _SixthIntervals					= {Interval.Unison, Interval.M3, Interval.P5, Interval.M6};
    private static readonly Interval[] _SixthAddedNinthIntervals			= {Interval.Unison, Interval.M3, Interval.P5, Interval.M6, Interval.M9};
    private static readonly Interval[] _SuspendedFourthIntervals			= {Interval.Unison, Interval.P4, Interval.P5};
    private static readonly Interval[] _SuspendedSecondIntervals			= {Interval.Unison, Interval.M2, Interval.P5};
    private static readonly Interval[] _ThirteenthIntervals				= {Interval.Unison, Interval.M3, Interval.P5, Interval.m7, Interval.M9, Interval.P11, Interval.M13};
    private static readonly Interval[] _ThirteenthSuspendedFourthIntervals = {Interval.Unison, Interval.P4, Interval.P5, Interval.m7, Interval.M9, Interval.P11, Interval.M13};
    private static readonly Interval[] _ThirteenthFlatNinthIntervals		= {Interval.Unison, Interval.M3, Interval.P5, Interval.m7, Interval.m9, Interval.M13};


    //Chord types
    private static ListDictionary _ldChordSpellings = new ListDictionary();
    /// <summary>
    /// C# runs all static field initializers in textual order before this body, so every interval
    /// array and the ListDictionary already exist when the entries are added. The body runs once,
    /// before the type is first used, so lookups never see a half-filled table. ListDictionary.Add
    /// throws ArgumentException on a repeated key. Adding the same ChordTypes value twice would
    /// therefore fail the type initializer, and every later use of the class would throw
    /// TypeInitializationException. Lookups search the entries linearly, comparing the boxed enum
    /// keys with Equals.
    /// </summary>
    static ChordSpellings()
    {
      _ldChordSpellings.Add(ChordTypes.AddedNinth, _AddedNinthIntervals);
      _ldChordSpellings.Add(ChordTypes.Augmented, _AugmentedIntervals);
      _ldChordSpellings.Add(ChordTypes.AugmentedSeventh, _AugmentedSeventhIntervals);
      _ldChordSpellings.Add(ChordTypes.AugmentedSeventhAddNine, _AugmentedSeventhAddNineIntervals);
      _ldChordSpellings.Add(ChordTypes.AugmentedSeventhFlatNine, _AugmentedSeventhFlatNineIntervals);
      _ldChordSpellings.Add(ChordTypes.AugmentedSeventhSharpNine, _AugmentedSeventhSharpNineIntervals);
      _ldChordSpellings.Add(ChordTypes.Diminished, _DiminishedIntervals);
      _ldChordSpellings.Add(ChordTypes.DiminishedSeventh, _DiminishedSeventhIntervals);
      _ldChordSpellings.Add(ChordTypes.Eleventh, _EleventhIntervals);
      _ldChordSpellings.Add(ChordTypes.Fifth, _FifthIntervals);
      _ldChordSpellings.Add(ChordTypes.Major, _MajorIntervals);
      _ldChordSpellings.Add(ChordTypes.MajorNinth, _MajorNinthIntervals);
      _ldChordSpellings.Add(ChordTypes.MajorNinthSharpEleven, _MajorNinthSharpElevenIntervals);
      _ldChordSpellings.Add(ChordTypes.MajorSeventh, _MajorSeventhIntervals);
      _ldChordSpellings.Add(ChordTypes.MajorSeventhAugmentedFifth, _MajorSeventhAugmentedFifthIntervals);
      _ldChordSpellings.Add(ChordTypes.MajorSeventhFlatFifth, _MajorSeventhFlatFifthIntervals);
      _ldChordSpellings.Add(ChordTypes.MajorThirteenth, _MajorThirteenthIntervals);
      _ldChordSpellings.Add(ChordTypes.MajorThirteenthNoNine, _MajorThirteenthNoNineIntervals);
      _ldChordSpellings.Add(ChordTypes.Minor, _MinorIntervals);
      _ldChordSpellings.Add(ChordTypes.MinorAddedNinth, _MinorAddedNinthIntervals);
      _ldChordSpellings.Add(ChordTypes.MinorEleventh, _MinorEleventhIntervals);
      _ldChordSpellings.Add(ChordTypes.MinorEleventhNoNinth, _MinorEleventhNoNinthIntervals);
      _ldChordSpellings.Add(ChordTypes.MinorMajorNinth, _MinorMajorNinthIntervals);
      _ldChordSpellings.Add(ChordTypes.MinorMajorSeventh, _MinorMajorSeventhIntervals);
      _ldChordSpellings.Add(ChordTypes.MinorNinth, _MinorNinthIntervals);
      _ldChordSpellings.Add(ChordTypes.MinorSeventh, _MinorSeventhIntervals);
      _ldChordSpellings.Add(ChordTypes.MinorSeventhFlatFifth, _MinorSeventhFlatFifthIntervals);
      _ldChordSpellings.Add(ChordTypes.MinorSixth, _MinorSixthIntervals);
      _ldChordSpellings.Add(ChordTypes.MinorSixthAddedNinth, _MinorSixthAddedNinthIntervals);
      _ldChordSpellings.Add(ChordTypes.Ninth, _NinthIntervals);
      _ldChordSpellings.Add(ChordTypes.NinthSharpEleventh, _NinthSharpEleventhIntervals);
      _ldChordSpellings.Add(ChordTypes.NinthSuspendedFourth, _NinthSuspendedFourthIntervals);
      _ldChordSpellings.Add(ChordTypes.Seventh, _SeventhIntervals);
      _ldChordSpellings.Add(ChordTypes.SeventhFlatFifth, _SeventhFlatFifthIntervals);
      _ldChordSpellings.Add(ChordTypes.SeventhFlatNinth, _SeventhFlatNinthIntervals);
      _ldChordSpellings.Add(ChordTypes.SeventhSharpNinth, _SeventhSharpNinthIntervals);
      _ldChordSpellings.Add(ChordTypes.SeventhSuspendedFourth, _SeventhSuspendedFourthIntervals);
      _ldChordSpellings.Add(ChordTypes.Sixth, _SixthIntervals);
      _ldChordSpellings.Add(ChordTypes.SixthAddedNinth, _SixthAddedNinthIntervals);
      _ldChordSpellings.Add(ChordTypes.SuspendedFourth, _SuspendedFourthIntervals);
      _ldChordSpellings.Add(ChordTypes.SuspendedSecond, _SuspendedSecondIntervals);
      _ldChordSpellings.Add(ChordTypes.Thirteenth, _ThirteenthIntervals);
      _ldChordSpellings.Add(ChordTypes.ThirteenthFlatNinth, _ThirteenthFlatNinthIntervals);
      _ldChordSpellings.Add(ChordTypes.ThirteenthSuspendedFourth, _ThirteenthSuspendedFourthIntervals);
    }


    /// <summary>
    /// For a ChordTypes value that has no entry, the ListDictionary returns null, and the cast
    /// passes that null through, so callers must check for it. Otherwise the indexer returns the
    /// stored static array itself rather than a copy. A write through the result changes the
    /// spelling for every instance and for the static helpers.
    /// </summary>
    public Interval[] this[ChordTypes eChordType]
    {
      get
      {
        return (Interval[])_ldChordSpellings[eChordType];
      }
    }
	
    public Interval[] this[string strChordType]
    {
      get
      {
        // The name is converted to the enum first; after that, the lookup behaves exactly like the
        // enum indexer, including returning null for a type with no entry.
        ChordTypes ct = OBVARENConvert.ChordTypeNameString_ToEnum(strChordType);
        return (Interval[])_ldChordSpellings[ct];
      }
    }

    /// <summary>
    /// Builds a name array parallel to the stored spelling, so strMembers[i] names interval[i] and
    /// the root stays at index 0. For Minor, which has three intervals, the result is a
    /// three-element array. If the chord type has no entry, the lookup yields null and reading
    /// interval.Length throws NullReferenceException.
    /// </summary>
    public static string[] GetIntervalsAsStringArray(string strChordType)
    {
      string[] strMembers = null;
      ChordTypes ct = OBVARENConvert.ChordTypeNameString_ToEnum(strChordType);
      Interval[] interval = (Interval[])_ldChordSpellings[ct];
      // Sized from the spelling so that every slot is filled by the loop and none stays null.
      strMembers = new string[interval.Length];

      for (int i=0; i < interval.Length; i++)
      {
        strMembers[i] = OBVARENConvert.Interval_ToString(interval[i]);
      }
      return strMembers;
    }

    /// <summary>
    /// Converts the name and delegates to the enum overload, so both entry points produce identical
    /// text for the same chord type.
    /// </summary>
    public static string GetIntervalsAsString(string strChordType)
    {
      return GetIntervalsAsString(OBVARENConvert.ChordTypeNameString_ToEnum(strChordType));
    }

    /// <summary>
    /// Joins the converted interval names with single hyphens, in stored order. For Seventh, the
    /// four intervals Unison, M3, P5 and m7 become their four names joined as
    /// first-second-third-fourth, with no hyphen at either end. A zero-length array leaves the
    /// initial empty string. A chord type with no entry makes the lookup null, so interval.Length
    /// throws NullReferenceException. Appending with += builds a new string on each pass, which
    /// stays small here because no stored spelling has more than seven intervals.
    /// </summary>
    public static string GetIntervalsAsString(ChordTypes eChordType)
    {
      string intervals = "";
      Interval[] interval = (Interval[])_ldChordSpellings[eChordType];

      for (int i=0; i < interval.Length; i++)
      {
        string strMember = OBVARENConvert.Interval_ToString(interval[i]);
        // The first member is assigned without a separator, and each later member is prefixed with
        // a hyphen. Without this branch, the result would start with a leading hyphen.
        if(i == 0)
        {
          intervals = strMember;
        }
        else
        {
          intervals += "-" + strMember;
        }
      }
      return intervals;
    }
  }
}
