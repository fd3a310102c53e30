/*
 * Enums naming keys, scale types and chord types, plus two enums with no members for octave and
 * register.
 */
namespace LorveTix.MusicUtils.Defs {
	/// <summary>
	/// Sharp keys run C to Csharp and flat keys run Cb to F, each rising by fifths; None = 0 makes
	/// C equal 1.
	/// </summary>
	public enum KeyNames {
		None = 0,
		C,
		G,
		D,
		A,
		E,
		B,
		Fsharp,
		Csharp,
		Cb,
		Gb,
		Db,
		Ab,
		Eb,
		Bb,
		F
	}

	/// <summary>
	/// Chromatic is 0, so it is the default value.
	/// </summary>
	public enum ScaleType {
		Chromatic=0,
		Major,
		Minor,
		HarmonicMinor,
		MelodicMinor,
		Pentatonic,
		MinorPentatonic,
		Blues
	}

	public enum ChordTypes {
		AddedNinth=0,
		Augmented,
		AugmentedSeventh,
		AugmentedSeventhAddNine,
		AugmentedSeventhFlatNine,
		AugmentedSeventhSharpNine,
		Diminished,
		DiminishedSeventh,
		Eleventh,
		Fifth,
		FlatFifth,
		Major,
		MajorNinth,
		MajorNinthSharpEleven,
		MajorSeventh,
		MajorSeventhAugmentedFifth,
		MajorSeventhFlatFifth,
		MajorThirteenth,
		MajorThirteenthNoNine,
		Minor,
		MinorAddedNinth,
		MinorEleventh,
		MinorEleventhNoNinth,
		MinorNinth,
		MinorSeventh,
		MinorSeventhFlatFifth,
		MinorSeventhSharpFifth,
		MinorSixth,
		MinorSixthAddedNinth,
		MinorMajorSeventh,
		MinorMajorNinth,
		Ninth,
		NinthFlatFifth,
		NinthSuspendedFourth,
		NinthSharpEleventh,
		Seventh,
		SeventhFlatFifth,
		SeventhFlatNinth,
		SeventhSharpNinth,
		SeventhSuspendedFourth,
		Sixth,
		SixthAddedNinth,
		SuspendedFourth,
		SuspendedSecond,
		Thirteenth,
		ThirteenthFlatNinth,
		ThirteenthSuspendedFourth,
		/// <summary>
		/// Undefined is last, at value 47; a default ChordTypes is AddedNinth (0), not Undefined.
		/// </summary>
		Undefined
	}

	/// <summary>
	/// Octave and register of a note for Instrument.NoteOn, which reads neither yet.
	/// </summary>
	public enum Octave {
	}

	public enum InstrumentRegister {
	}
}
