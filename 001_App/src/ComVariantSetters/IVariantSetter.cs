/*
 * Declares an internal COM interface with one setter per value kind: signed and unsigned integers
 * of each width, floats, booleans, chars, GUIDs, ANSI or UTF-16 strings, IUnknown or typed
 * interfaces and records, plus reset, empty and null operations.
 */
using System;
using System.Runtime.InteropServices;
using BrowserEngineStrings;
using ComDataFormats;

namespace ComVariantSetters
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("5586a590-8c82-11d5-90f3-0010a4e73d9a")]
    [ComImport]
    internal interface IVariantSetter : AttributeName
    {
        bool GetBoolean();

        void SetBoolean(bool p0);

        void SetByte(byte p0);

        void SetInt16(short p0);

        void SetInt32(int p0);

        void SetInt64(long p0);

        void SetSByte(byte p0);

        void SetUInt16(ushort p0);

        void SetUInt32(uint p0);

        void SetUInt64(ulong p0);

        void SetSingle(float p0);

        void SetDouble(double p0);

        void SetFlag(bool p0);

        void SetOctet(byte p0);

        void SetChar(char p0);

        void SetGuid(ref Guid p0);

        void SetVariant(DisplayRect p0);

        void SetComVariant(DisplayRect p0);

        void SetPropertyKey(MimeText p0);

        void SetDataFormat(DataFormat p0);

        void SetAnsiString([MarshalAs(UnmanagedType.LPStr)] string p0);

        /// <summary>
        /// SetAnsiString marshals as LPStr in the system code page; this one marshals as LPWStr
        /// UTF-16.
        /// </summary>
        void SetString([MarshalAs(UnmanagedType.LPWStr)] string p0);

        void SetUnknown([MarshalAs(UnmanagedType.IUnknown)] object p0);

        /// <summary>
        /// The Guid is passed by address, and p1 is marshaled as the interface pointer itself.
        /// </summary>
        void SetInterface(ref Guid p0, [MarshalAs(UnmanagedType.Interface)] object p1);

        /// <summary>
        /// A record is passed as raw pointers plus a uint, so both buffers must stay valid for the
        /// call.
        /// </summary>
        void SetRecord(ushort p0, IntPtr p1, uint p2, IntPtr p3);

        void SetNamedAnsi(uint p0, [MarshalAs(UnmanagedType.LPStr)] string p1);

        void SetNamedString(uint p0, [MarshalAs(UnmanagedType.LPWStr)] string p1);

        void Reset();

        void Empty();

        void SetNull();

        void SetPersistBase(AttributeName p0);
    }
}
