/*
 * Plain mutable holder, with public fields only, for one string and fret's semitone count and
 * interval.
 */
using LorveTix.MusicUtils.Defs;

namespace GtrChordFinder
{
  internal class SemiToneFromRoot
  {
    public int stringNum;
    public int fretClicked;
    public int fretNormalized;
    public int semiTones;
    public IntervalScaleIdx interval;
    public string strInterval;
    public bool isAbove;
  }
}
