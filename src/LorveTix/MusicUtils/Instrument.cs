/*
 * Abstract base for instruments; each derived class must report through CanPlayChords whether it
 * can play chords.
 */
namespace LorveTix.MusicUtils
{
    public abstract class Instrument
    {

        public Instrument()
        {
        }
        
        public void Draw()
        {
        }

        public void NoteOn(string strNoteName, Defs.Octave eOctave, Defs.InstrumentRegister eRegister)
        {

        }

         public void Display( Chords.Chord chord )
         {
         }

         public abstract bool CanPlayChords();
    }
}
