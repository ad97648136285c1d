/*
 * Declares a COM interface, based on IOptions and found by its GUID, whose methods seek, read,
 * write, append, copy, clone, lock and revert a stream and report its position, length and
 * read-only state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using BrowserEngineStrings;

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("AA610F20-A889-11D3-8C81-000064657374")]
public interface IByteStream : IOptions
{
	void Commit(DisplayRect rect);

	void CopyTo(MimeText text);

	void CloneStream(IByteStream stream);

	bool IsReadOnly();

	void SetReadOnly(bool value);

	/// <summary>
	/// Seek and the other nint results are pointer-sized, so their width differs between 32-bit and
	/// 64-bit processes.
	/// </summary>
	nint Seek(int offset, int origin);

	nint GetStreamName([MarshalAs(UnmanagedType.LPStr)] string name);

	nint GetPosition();

	long GetLength();

	void Read(DisplayRect rect);

	void Write(MimeText text);

	void Append(MimeText text);

	void Stat(MimeText text);

	void Revert();

	void Lock();

	void Unlock(IByteStream stream, MimeText text);

	void Clone(IByteStream stream, MimeText text);
}
