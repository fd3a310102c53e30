/*
 * Interval gives each interval name its own value; IntervalScaleIdx uses values that step like
 * semitones, so enharmonic names share one.
 */
namespace LorveTix.MusicUtils.Defs {

	public enum Interval {
		Unison = 0,
		m2,
		M2,
		aug2,
		m3,
		M3,
		P4,
		aug4,dim5,
		P5,
		aug5, m6,
		M6,
		aug6,
		dim7,m7,
		M7,
		P8,
		m9,
		M9,
		aug9,
		P11,
		aug11,
		m13,
		M13
	};

	public enum IntervalScaleIdx {
		Unison = 0,
		m2,
		M2,
		aug2,m3=aug2,
		M3,
		P4,
		aug4,dim5=aug4,
		P5,
		aug5, m6=aug5,
		M6,
		aug6,
		/// <summary>
		/// dim7 and M6 both equal 9.
		/// </summary>
		dim7=M6,m7=aug6,
		M7,
		P8,
		m9,
		M9,
		aug9,
		P11=17,
		aug11,
		m13=20,
		M13
	}
}
