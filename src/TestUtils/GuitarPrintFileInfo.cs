/*
 * Serializable record of a title, empty by default, and an untyped guitar list.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using LorveTix.MusicUtils.Defs;

namespace TestUtils
{
	[Serializable]
	public class GuitarPrintFileInfo
	{
		public ArrayList  _guitars;
		public string	_strTitle = "";
	}
}
