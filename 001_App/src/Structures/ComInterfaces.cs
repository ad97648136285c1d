using System;
using System.Runtime.InteropServices;
using BrowserEngineStrings;

namespace Structures
{
    /// <summary>
    /// Default sequential layout; field order and types must stay as they are if this record
    /// crosses into native code.
    /// </summary>
    internal struct BoundsRecord
    {
        public IntPtr Handle;
        public uint Size;
        public IntPtr Buffer;
        public IntPtr Reserved;
        public uint Length;
        public Rcovb9rSlnsVP6UFwoI.lWEqrvrRb8MZmao0Jff Kind;
    }
}

namespace ComBuffers
{
    /// <summary>
    /// IUnknown-only interface, so the slot order of these declarations must match the native
    /// vtable.
    /// </summary>
    [ComImport]
    [Guid("1a6290e6-8285-4e10-963d-d001f8d327b8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMemoryBlock
    {
        void Init(int width, int height, IntPtr data);

        IntPtr GetPointer();

        int GetWidth();

        int GetHeight();

        IntPtr GetData();

        uint GetSize();

        ushort GetFlags();

        void SetFlags(ushort flags);

        /// <summary>
        /// The returned pointer refers to native memory and is handed back through Free; it is not
        /// tracked by the garbage collector.
        /// </summary>
        IntPtr Allocate(uint size);

        void Free(IntPtr block);

        void Attach(IntPtr block);

        void Resize(uint width, uint height);

        /// <summary>
        /// Lock and Unlock are declared as a pair around direct access to the data pointer.
        /// </summary>
        void Lock();

        void Clear();

        void Unlock();

        void Flush();

        void Reset();

        /// <summary>
        /// Stride is the byte count per row and can be larger than width times bytes per pixel
        /// because of row padding.
        /// </summary>
        int GetStride();

        void SetStride(int stride);
    }
}

namespace ComProperties
{
    /// <summary>
    /// Inherits three other COM interfaces, whose methods take the vtable slots ahead of the ones
    /// declared here.
    /// </summary>
    [ComImport]
    [Guid("c891111e-92a6-47b8-bc46-874ebb61ac9d")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPropertyContainer : DucBq3lrD3Meu8WQFOm.JZXWjKl2T4ORd2lYIfj, vPDsFmRRh3UQNnhKJHU.G42PZnRqHXMyxweMhpw, DuUMT4t9oKLCTO1tSEp.OLhPGctvC3c87EOF855
    {
        long GetId();

        ComBindResults.BindResult GetBindResult();

        void SetRect(DisplayRect rect);

        uint GetFlags();

        App.Document.Interop.IDocumentState GetState();

        int GetIndex();

        IDocumentRange GetRange();

        bool IsReadOnly();

        long GetTimestamp();

        IDocumentRange GetSelection();

        double GetScale();

        long GetLength();

        short GetVersion();

        IDocumentRange GetParentRange();

        IByteStream GetStream();
    }
}

namespace ComCollections
{
    /// <summary>
    /// Interface id and IUnknown layout must match the native side; declaration order sets the
    /// vtable.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("b2c7ed59-8634-4352-9e37-5484c8b6e4e1")]
    public interface IItemCollection
    {
        DomRanges.ConnectionPoint GetFirst();

        int GetCount();

        DomRanges.ConnectionPoint GetLast();

        int GetCapacity();

        bool IsEmpty();

        int GetVersion();

        mi0XhQRYKDTeshN3ym7.LTJHG1RJToVa7qsVLcQ GetItem(int index);

        void Insert(DomRanges.ConnectionPoint item, int index);

        void Move(DomRanges.ConnectionPoint item, int index);

        /// <summary>
        /// BeginUpdate and EndUpdate are declared as a pair to bracket batches of changes.
        /// </summary>
        void BeginUpdate();

        void EndUpdate();

        /// <summary>
        /// When release is true the item is also released, so the caller must not use it
        /// afterwards.
        /// </summary>
        bool Remove(DomRanges.ConnectionPoint item, bool release);

        void Add(DomRanges.ConnectionPoint item);

        void AddRange(mi0XhQRYKDTeshN3ym7.LTJHG1RJToVa7qsVLcQ items);

        void RemoveRange(mi0XhQRYKDTeshN3ym7.LTJHG1RJToVa7qsVLcQ items);

        void Clear();

        void Sort();

        void SetSorted(bool sorted);

        /// <summary>
        /// Hides object.ToString and returns a native string pointer, which the caller has to
        /// marshal and free itself.
        /// </summary>
        IntPtr ToString();
    }
}

namespace TextStores
{
    /// <summary>
    /// Declaration order sets the vtable slots and must not change.
    /// </summary>
    [ComImport]
    [Guid("a6cf90be-15b3-11d2-932e-00805f8add32")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITextStore
    {
        void Load(DisplayRect source);

        void Save(DisplayRect target);

        void Copy(DisplayRect source, DisplayRect target);

        B1Op2PSiyOfgqRtANdH.EEE6j9Sn2uCZhMH6jbp Find(DisplayRect key);

        void Replace(DisplayRect oldValue, DisplayRect newValue);

        void Append(DisplayRect target, DisplayRect value);

        void Insert(DisplayRect target, DisplayRect position, DisplayRect value);

        uint GetLockCount();

        void SetLockFlags(int flags, DisplayRect range);

        ComClientSites.ClientSite GetClientSite();
    }
}

namespace MarshalStores
{
    [ComImport]
    [Guid("a6cf90cf-15b3-11d2-932e-00805f8add32")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMarshalBuffer
    {
        ushort GetVersion();

        void Load(DisplayRect source);

        void Save(DisplayRect target);

        ComBrowserWindow.IBrowserWindow GetViewObject();

        ComClientSites.ClientSite GetClientSite();

        void SetTitle(DisplayRect title);

        ComLocking.IByteRangeLock GetLockService();

        ComBrowserWindow.IBrowserWindow GetParentWindow();
    }
}

namespace PropertyProviders
{
    [ComImport]
    [Guid("3d9f4973-dd2e-48f5-b5f7-2634e09eadd9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPropertyProvider
    {
        QHjoY6SfdGbi5MmbgJ6.YuK00LSgpDo0CK5wTv7 GetProperties();
    }
}

namespace ConfigStores
{
    /// <summary>
    /// All keys and string values are marshalled as ANSI strings.
    /// </summary>
    [ComImport]
    [Guid("83f892cf-7ed3-490e-967a-62640f3158e1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IConfigStore
    {
        /// <summary>
        /// HasKey precedes the typed readers in slot order; that order is part of the native
        /// contract.
        /// </summary>
        short ReadInt16([MarshalAs(UnmanagedType.LPStr)] string key);

        bool HasKey([MarshalAs(UnmanagedType.LPStr)] string key);

        int ReadInt32([MarshalAs(UnmanagedType.LPStr)] string key);

        double ReadDouble([MarshalAs(UnmanagedType.LPStr)] string key);

        void ReadRect([MarshalAs(UnmanagedType.LPStr)] string key, DisplayRect value);

        /// <summary>
        /// The returned ANSI string is copied into a managed string and the native buffer is freed
        /// by the marshaller with CoTaskMemFree.
        /// </summary>
        [return: MarshalAs(UnmanagedType.LPStr)]
        string ReadString([MarshalAs(UnmanagedType.LPStr)] string key);

        ComBindContexts.BindContext ReadContext([MarshalAs(UnmanagedType.LPStr)] string key);

        void WriteBoolean([MarshalAs(UnmanagedType.LPStr)] string key, bool value);

        void WriteInt32([MarshalAs(UnmanagedType.LPStr)] string key, int value);

        void WriteDouble([MarshalAs(UnmanagedType.LPStr)] string key, double value);

        void WriteRect([MarshalAs(UnmanagedType.LPStr)] string key, DisplayRect value);

        void WriteString([MarshalAs(UnmanagedType.LPStr)] string key, [MarshalAs(UnmanagedType.LPStr)] string value);

        void WriteContext([MarshalAs(UnmanagedType.LPStr)] string key, ComBindContexts.BindContext value);

        void DeleteKey([MarshalAs(UnmanagedType.LPStr)] string key);

        bool IsLoaded();

        void Reload();

        [return: MarshalAs(UnmanagedType.LPStr)]
        string GetPath();
    }
}
