using System;

using LorveTix.MusicUtils.Defs;

namespace Toub.Sound.Midi {
	#region Enums
	/// <summary>
	/// Identifies the available channels for percussion.
	/// </summary>
	[Serializable]
	public enum SpecialChannels : byte {
		/// <summary>
		/// Indicates the channel that MIDI sets aside for a predefined set of percussion sounds.
		/// </summary>
		Percussion = 9	// MIDI channel for percussion
	}

	/// <summary>
	/// Values match the MIDI key-signature meta event byte: 0 major, 1 minor.
	/// </summary>
	[Serializable]
	public enum Tonality : byte {
		Major = 0,
		Minor
	}
	#endregion
}
