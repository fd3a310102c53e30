/*
 * Provides fixed lists of note names and a static lookup that serves them by name. Each NoteNames
 * subclass passes its static string array to the base constructor, which copies the names into an
 * ArrayList, while Count and the indexers read the static array directly. When the type is first
 * used, NoteNameDictionary registers the same four static arrays under text names in one shared
 * ListDictionary. Its static methods and its instance indexer all read that dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using LorveTix.MusicUtils.Defs;

namespace LorveTix.MusicUtils.NoteNames
{
	public abstract class NoteNames
	{
		protected ArrayList		_notes = new ArrayList();

        public abstract int Count
        {
            get;
        }

		/////////////////////////////////////////////////////////////////////////////
		//NoteNames constructor

		public NoteNames(string[] strNoteNames)
		{
			// Copies the names in array order; an empty array gives an empty list, and a null
			// array throws when Length is read.
			for (int i = 0; i < strNoteNames.Length; i++)
			{
				_notes.Add(strNoteNames[i]);
			}
		}

        public string GetNext()
		{
			return "xx";
		}

		/////////////////////////////////////////////////////////////////////////////
		//getPrevious

		public string GetPrevious()
		{
				return "XX";
		}
		/////////////////////////////////////////////////////////////////////////////
		//Get First

		public string GetFirst()
		{

			return "XX";
		}
		/////////////////////////////////////////////////////////////////////////////
		//Reset

		public void Reset()
		{
		}
		/////////////////////////////////////////////////////////////////////////////
		//GetAtIndex

		public string GetAtIndex(int index)
		{

			return "xx";
		}
		/////////////////////////////////////////////////////////////////////////////
		//Find

		public int Find(string strNote)
		{

			return 1;
		}
	}

	/////////////////////////////////////////////////////////////////////////////
	//class EnharmonicNotes

	public class EnharmonicNotes : NoteNames
	{
		/// <summary>
		/// Twelve names; entries with two spellings hold both joined, such as "A#Bb", so one string
		/// covers the sharp and the flat name.
		/// </summary>
		private static string[]		_enharmonic  = {"A", "A#Bb", "B", "C", "C#Db", "D", "D#Eb",
													"E", "F", "F#Gb", "G", "G#Ab"};

		/////////////////////////////////////////////////////////////////////////////
		//EnharmonicNotes constructor

		public EnharmonicNotes() : base(_enharmonic)
		{
		}


		/////////////////////////////////////////////////////////////////////////////
		//Strings Static Property

		public static string[] StringArray
		{
			get
			{
				return _enharmonic;
			}
		}

		/// <summary>
		/// Reads the static array directly, so pos must be 0 to 11 or an IndexOutOfRangeException
		/// follows.
		/// </summary>
		public string this[int pos]
		{
			get
			{
				return _enharmonic[pos];
			}
		}

		/// <summary>
		/// Uses the Interval member's integer value as the index, so only members whose value is 0
		/// to 11 resolve.
		/// </summary>
		public string this[Interval eInterval]
		{
			get
			{
				return _enharmonic[Convert.ToInt32(eInterval)];
			}
		}

		public override int Count
		{
			get
			{
				return _enharmonic.Length;
			}
		}
	}

	/////////////////////////////////////////////////////////////////////////////
	//class SharpKeyNotes

	public class SharpKeyNotes : NoteNames
	{
		private static string[]		_sharpKeyNotes = {"A", "A#", "B"};

		/////////////////////////////////////////////////////////////////////////////
		//SharpKeyNotes constructor

		public SharpKeyNotes() : base(_sharpKeyNotes)
		{
		}


		public static string[] StringArray
		{
			get
			{
				return _sharpKeyNotes;
			}
		}

		public override int Count
		{
			get
			{
				return _sharpKeyNotes.Length;
			}
		}
	}

	/////////////////////////////////////////////////////////////////////////////
	//class FlatKeyNotes

	public class FlatKeyNotes : NoteNames
	{
		private static string[]		_flatKeyNotes = {"A", "Bb", "B"};

		/////////////////////////////////////////////////////////////////////////////
		//FlatKeyNotes constructor

		public FlatKeyNotes() : base(_flatKeyNotes)
		{
		}

		public static string[] StringArray
		{
			get
			{
				return _flatKeyNotes;
			}
		}

		public override int Count
		{
			get
			{
				return _flatKeyNotes.Length;
			}
		}
	}


	/////////////////////////////////////////////////////////////////////////////
	//class KeyOfC_KeyNotes

	public class KeyOfC_KeyNotes : NoteNames
	{
		private static string[]		_keyOfC_KeyNotes = {"C", "D", "E", "F", "G", "A", "B" };

		/////////////////////////////////////////////////////////////////////////////
		//KeyOfC_KeyNotes constructor

		public KeyOfC_KeyNotes() : base(_keyOfC_KeyNotes)
		{
		}

		/////////////////////////////////////////////////////////////////////////////
		public static string[] StringArray
		{
			get
			{
				return _keyOfC_KeyNotes;
			}
		}

		public override int Count
		{
			get
			{
				return _keyOfC_KeyNotes.Length;
			}
		}
	}


	public class NoteNameDictionary
	{
		private static ListDictionary		_notesDictionary;

		/// <summary>
		/// Runs once before first use. The arrays are stored by reference, so a caller that writes
		/// into an array returned below changes it for every later lookup and for the note classes
		/// too.
		/// </summary>
		static NoteNameDictionary()
		{
			_notesDictionary			= new ListDictionary();

			_notesDictionary.Add("enharmonic", EnharmonicNotes.StringArray);
			_notesDictionary.Add("sharps", SharpKeyNotes.StringArray);
			_notesDictionary.Add("flats", FlatKeyNotes.StringArray);
			_notesDictionary.Add("Key of C", KeyOfC_KeyNotes.StringArray);
		}

		/// <summary>
		/// Needs an exact key match; an unknown name returns null instead of throwing.
		/// </summary>
		public string[] this[string name]
		{
			get
			{
				return (string[]) _notesDictionary[name];
			}
		}

		//
		//	Provide a way to view underlying notes of each key
		//
		public static string[] GetNotes(string strKey)
		{
			return (string[]) _notesDictionary[strKey];
		}

		/// <summary>
		/// Joins a list with "-", so "Key of C" gives "C-D-E-F-G-A-B". An unknown key makes the
		/// lookup return null, and strNames.Length then throws a NullReferenceException.
		/// </summary>
		public static string GetNotesString(string strKey)
		{
			string 					strList		= "";
			string[]				strNames	= (string[]) _notesDictionary[strKey];

			for(int i= 0; i < strNames.Length;  i++)
			{
				// The first name starts the string so there is no leading dash; a list with one
				// name returns that name alone.
				if (i == 0)
					strList						= strNames[i];
				else	
					strList						= strList + "-" + strNames[i];
			}
 			return strList;  
		}

		/// <summary>
		/// Throws a NullReferenceException for an unknown key and an IndexOutOfRangeException when
		/// i is outside the list.
		/// </summary>
		public static string GetNote(string strKey, int i)
		{
			return ((string[]) _notesDictionary[strKey])[i];
		}

		/// <summary>
		/// Returns a new array on each call, so changing it does not alter the registered names.
		/// </summary>
		public static string[] Keys
		{
			get
			{
				string[]		keys	= new string[_notesDictionary.Count];
				// CopyTo into string[] works because every key added in the static constructor is
				// a string.
				_notesDictionary.Keys.CopyTo(keys, 0);
				return 			keys;
			}
		}


		public static string GetNote(KeyNames eKey, ScaleType eScaleType, Interval eInterval)
		{
			string		x = eKey.ToString();

			return "x"; 
		}
	}
}
