/*
 * Lays out a union struct with an entry at offset 0, a handle at offset 8, and every other field
 * sharing the storage that starts at offset 16.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

[StructLayout(LayoutKind.Explicit)]
internal struct VariantUnion
{
	[FieldOffset(0)]
	public Playback.Handlers.HandlerRegistry.RegistryEntry Entry;

	[FieldOffset(8)]
	public nint Handle;

	/// <summary>
	/// All fields at offset 16 overlap, so writing one overwrites the bytes of the rest; read back
	/// only the field that was last written.
	/// </summary>
	[FieldOffset(16)]
	public ScalarValue Scalar;

	[FieldOffset(16)]
	public PairValue Pair;

	[FieldOffset(16)]
	public RangeValue Range;

	[FieldOffset(16)]
	public HandleRecord Record;

	[FieldOffset(16)]
	public Handles.HandleHolder Holder;

	[FieldOffset(16)]
	public PointerValue PointerData;

	[FieldOffset(16)]
	public StringValue Text;

	[FieldOffset(16)]
	public App.Native.Timestamps.TimestampHolder Timestamp;

	[FieldOffset(16)]
	public BlobValue Blob;

	[FieldOffset(16)]
	public ArrayValue Items;

	[FieldOffset(16)]
	public App.Native.Records.HandleSizePair SizePair;

	[FieldOffset(16)]
	public ObjectInfo ObjectData;

	[FieldOffset(16)]
	public RegionInfo Region;

	[FieldOffset(16)]
	public ResourceHandle Resource;

	/// <summary>
	/// NativeRecord and Record have the same type at the same offset, so they name identical bytes.
	/// </summary>
	[FieldOffset(16)]
	public HandleRecord NativeRecord;

	[FieldOffset(16)]
	public BufferValue Buffer;

	[FieldOffset(16)]
	public ListValue List;

	[FieldOffset(16)]
	public App.Native.Structs.HandleCountPair CountPair;

	[FieldOffset(16)]
	public ExtendedValue Extended;
}
