/*
 * Enum of note-naming choices; enharmonic = 0 is the default.
 */
namespace LorveTix.MusicUtils.NoteNames {
	public enum E_NoteType {
		enharmonic = 0,
		sharpKeyNotes,
		flatKeyNotes,
		keyOfC,
		keyOfG
	};
}
