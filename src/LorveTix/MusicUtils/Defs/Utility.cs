namespace LorveTix.MusicUtils.Defs
{
    /// <summary>
    /// functions used by multiple mandolin and guitar classes.
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// returns whether the note names either one are the same or  equivalent
        /// </summary>
        /// <param name="strNote1">first note name to check</param>
        /// <param name="strNote2">second note name to check</param>
        /// <returns></returns>
        public static bool NoteNamesAreEquivalent(string strNote1, string strNote2)
        {
            //returns whether the note names either one are the same or  equivalent
            bool bEquivalent = false;
            string strActualNote;
            string strCheckNote;

            // create equivalents if necessary
            strActualNote = OBVARENConvert.CommonEquivalent(strNote1);
            // Both names go through the same conversion so that two spellings with one common
            // equivalent compare equal; the match is exact and case-sensitive on the converted
            // strings.
            strCheckNote = OBVARENConvert.CommonEquivalent(strNote2);
            if (strActualNote == strCheckNote)
            {
                bEquivalent = true;
            }
            return bEquivalent;
        }
    }
}
