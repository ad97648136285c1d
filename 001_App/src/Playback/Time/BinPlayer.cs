/*
 * Wraps native engine values, events and objects for playback. Each accessor class reads one typed
 * member (time ticks, volume, mute, fullscreen) from the value that NativeObjectBase returns
 * through GetValue, and ChildrenHolder simply keeps a child list. Two registries attach and detach
 * native event callbacks on one event manager and keep a managed list of the entries attached
 * through them, so membership can be checked without asking native code. NativeDescriptor is a
 * struct passed by reference so native calls can carry exception state. NativeHandle owns a libvlc
 * object, finds typed child objects under it to get or set float variables, and releases each
 * object it obtains.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using App.Native.Unions;
using EngineEventData;
using EngineCallbackTypes;
using ObjectSearchTypes;
using Native.Structs;
using ObjectSearchFlags;
using EnginePlayerStates;
using EngineVariables;

namespace Playback.Time
{
    /// <summary>
    /// Reads play time from the wrapped value's Time member, while the tick constructor hands the
    /// raw count straight to the base.
    /// </summary>
    public class TimeAccessor : NativeObjectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TimeAccessor(VariantUnion value, nint instance) : base(value, instance)
        {
            Diagnostics2.Startup2.Log();
        }

        /// <summary>A play-time tick raised by the engine wrapper (microseconds).</summary>
        internal TimeAccessor(long ticks) : base(ticks)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public long TimeTicks()
        {
            // Returns the Ticks of the Time member that GetValue yields, with no conversion.
            return GetValue().Time.Ticks;
        }
    }
}


namespace Playback.Audio
{
    public class VolumeAccessor : NativeObjectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal VolumeAccessor(VariantUnion value, nint instance) : base(value, instance)
        {
            Diagnostics2.Startup2.Log();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public float Volume()
        {
            // Reads only the Float member of the union and ignores its other members.
            return GetValue().Float.Value;
        }
    }
}


namespace Playback.Flags
{
    public class MuteAccessor : NativeObjectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MuteAccessor(VariantUnion value, nint instance) : base(value, instance)
        {
            Diagnostics2.Startup2.Log();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsMuted()
        {
            // Convert.ToBoolean turns the stored Boolean member into a bool, and for a numeric
            // member any nonzero value reads as true.
            return Convert.ToBoolean(GetValue().Boolean.Value);
        }
    }
}


namespace Playback.Display
{
    public class FullscreenAccessor : NativeObjectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FullscreenAccessor(VariantUnion value, nint instance) : base(value, instance)
        {
            Diagnostics2.Startup2.Log();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsFullscreen()
        {
            // Reads the Flag member rather than the Boolean member that MuteAccessor uses, and
            // converts it the same way.
            return Convert.ToBoolean(GetValue().Flag.Value);
        }
    }
}


namespace Playback.Children
{
    public class ChildrenHolder : NativeObjectBase
    {
        private MediaChildList children;

        /// <summary>A state change raised by the engine wrapper.</summary>
        internal ChildrenHolder(MediaChildList state)
        {
            // Keeps the list as passed in, and Children hands it back unchanged.
            children = state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public MediaChildList Children()
        {
            return children;
        }
    }
}


namespace Playback.Handlers
{
    internal partial class HandlerRegistry
    {
        /// <summary>
        /// Passed by ref to every attach and detach call so native code can report an error into
        /// it, and the same field is reused across calls.
        /// </summary>
        private NativeDescriptor exception;

        private nint eventManager;

        /// <summary>
        /// Records entries attached through this instance. Because it is a List, the same entry can
        /// appear twice, and Remove drops only the first match.
        /// </summary>
        private List<RegistryEntry> registered;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HandlerRegistry(nint eventManager)
        {
            Diagnostics2.Startup2.Log();
            this.registered = new List<RegistryEntry>();
            this.eventManager = eventManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Register(RegistryEntry entry, NativeEventCallback callback, nint userData)
        {
            // The entry's enum value is cast to int and passed as the native event id.
            Native2.NativeMethods.AttachEventWithException(eventManager, (int)entry, callback, userData, ref exception);
            exception.Reset();
            // Recorded once the native call returns, so IsRegistered reflects calls made through
            // this class rather than a query of the native side.
            registered.Add(entry);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Unregister(RegistryEntry entry, NativeEventCallback callback, nint userData)
        {
            Native2.NativeMethods.DetachEventWithException(eventManager, (int)entry, callback, userData, ref exception);
            exception.Reset();
            registered.Remove(entry);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsRegistered(RegistryEntry entry)
        {
            return registered.Contains(entry);
        }
    }
}


namespace Playback.Callbacks
{
    internal partial class CallbackRegistry
    {
        private NativeDescriptor exception;

        private nint eventManager;

        private List<CallbackEntry> callbacks;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RegisterCallback(CallbackEntry entry, NativeEventCallback callback, nint userData)
        {
            // This uses the plain attach call, unlike HandlerRegistry, and records the entry only
            // when the result is 0. Any other result leaves the list unchanged.
            int result = Native2.NativeMethods.AttachEvent(eventManager, (int)entry, callback, userData);
            if (result == 0)
            {
                callbacks.Add(entry);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UnregisterCallback(CallbackEntry entry, NativeEventCallback callback, nint userData)
        {
            Native2.NativeMethods.DetachEvent(eventManager, (int)entry, callback, userData);
            // The entry is removed whatever DetachEvent returns, and removing an entry that is not
            // in the list does nothing.
            callbacks.Remove(entry);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool HasCallback(CallbackEntry entry)
        {
            return callbacks.Contains(entry);
        }
    }
}


namespace Native.Structs
{
    /// <summary>
    /// Holds exception state exchanged with native code by reference, with State, Count and Pointer
    /// filled in by InitException.
    /// </summary>
    internal struct NativeDescriptor
    {
        public int State;

        public int Count;

        public nint Pointer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Diagnostics.DebuggerNonUserCode]
        public bool TryOpen()
        {
            try
            {
                // InitException writes the whole struct through out this. If that call throws,
                // TryOpen reports false instead of passing the exception on.
                Native2.NativeMethods.InitException(out this);
            }
            catch
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryRelease()
        {
            // The raised flag is read before ClearException runs, and only a return of exactly 1
            // counts as raised.
            bool result = Native2.NativeMethods.ExceptionRaised(ref this) == 1;
            Native2.NativeMethods.ClearException(ref this);
            return result;
        }
    }
}


namespace Native.Bindings
{
    internal class NativeHandle : IDisposable
    {
        /// <summary>
        /// Set on the first Dispose so that a later call, including the finalizer's, does not
        /// release the handle a second time.
        /// </summary>
        private bool disposed;

        private nint handle;

        [DllImport("libvlc", EntryPoint = "vlc_current_object")]
        private static extern nint GetCurrentObject(int objectId);

        [DllImport("libvlc", EntryPoint = "__vlc_object_find")]
        private static extern nint FindObject(nint parent, ObjectSearchType type, ObjectFindFlags flags);

        [DllImport("libvlc", EntryPoint = "__var_Get")]
        private static extern VariableResult GetVariable(nint obj, [MarshalAs(UnmanagedType.LPStr)] string name, ref ValueUnion value);

        [DllImport("libvlc", EntryPoint = "__var_Set")]
        private static extern VariableResult SetVariable(nint obj, [MarshalAs(UnmanagedType.LPStr)] string name, ref ValueUnion value);

        [DllImport("libvlc", EntryPoint = "__vlc_object_release")]
        private static extern void ReleaseObject(nint obj);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NativeHandle(int objectId)
        {
            Diagnostics2.Startup2.Log();
            // The object obtained here belongs to this instance and is released in Dispose.
            handle = GetCurrentObject(objectId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            // A zero handle is skipped, so ReleaseObject is only ever called with a nonzero
            // handle.
            if (handle != IntPtr.Zero)
            {
                ReleaseObject(handle);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~NativeHandle()
        {
            // Runs the same release path when Dispose was never called, and Dispose suppresses
            // this finalizer once it has run.
            Dispose(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetFloatVariable(ObjectSearchType type, string name, float defaultValue)
        {
            // Searches only among children of the owned object for the requested type, and a zero
            // result throws before any variable is read.
            nint obj = FindObject(handle, type, ObjectFindFlags.Child);
            if (obj == IntPtr.Zero)
            {
                throw new NullReferenceException(string.Format(Resources2.ResourceStrings.GetString2(218594), type));
            }
            // defaultValue comes back unchanged unless the read reports Success. For example,
            // GetFloatVariable(type, "x", 1f) yields 1f when the variable cannot be read.
            float result = defaultValue;
            ValueUnion value = default(ValueUnion);
            if (GetVariable(obj, name, ref value) == VariableResult.Success)
            {
                result = value.FloatValue;
            }
            // The found child object is released before returning, separately from the handle this
            // instance owns.
            ReleaseObject(obj);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFloatVariable(ObjectSearchType type, string name, float value)
        {
            nint obj = FindObject(handle, type, ObjectFindFlags.Child);
            if (obj == IntPtr.Zero)
            {
                throw new NullReferenceException(string.Format(Resources2.ResourceStrings.GetString2(218594), type));
            }
            ValueUnion newValue = default(ValueUnion);
            // Only the FloatValue member is set, and the rest of the union stays zeroed.
            newValue.FloatValue = value;
            try
            {
                if (SetVariable(obj, name, ref newValue) != VariableResult.Success)
                {
                    throw new Exception(string.Format(Resources2.ResourceStrings.GetString2(218624), name));
                }
            }
            finally
            {
                // The finally block releases the found object even when the set fails and its
                // exception propagates.
                ReleaseObject(obj);
            }
        }
    }
}
