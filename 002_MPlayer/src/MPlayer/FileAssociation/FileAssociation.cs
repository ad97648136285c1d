/*
 * Declares a bit-flag enum of edit restrictions and a plain enum of perceived file categories.
 * Each nonzero EditFlags value is a distinct power of two, so values combine with OR and are
 * tested with AND.
 */
using System;

using System.Drawing;
using System.Windows.Forms;


namespace MPlayer.FileAssociation
{
	/// <summary>
	/// With Flags, ToString lists the set names, e.g. Show | NoEdit gives "Show, NoEdit".
	/// </summary>
	[Flags]
	public enum EditFlags : uint
	{
		None = 0,
		Exclude = 1,
		Show = 2,
		HasExtension = 4,
		NoEdit = 8,
		NoRemove = 16,
		NoNewVerb = 32,
		NoEditVerb = 64,
		NoRemoveVerb = 128,
		NoEditDesc = 256,
		NoEditIcon = 512,
		NoEditDflt = 1024,
		NoEditVerbCmd = 2048,
		NoEditVerbExe = 4096,
		NoDDE = 8192,
		NoEditMIME = 32768,
		OpenIsSafe = 65536,
		AlwaysUnsafe = 131072,
		AlwaysShowExtension = 262144,
		NoRecentDocuments = 1048576,
	}
	public enum PerceivedTypes
	{
		None,
		Image,
		Text,
		Audio,
		Video,
		Compressed,
		System,
		Undefined,
	}
}
