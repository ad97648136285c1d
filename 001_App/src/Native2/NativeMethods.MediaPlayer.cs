using System;
using System.Runtime.InteropServices;

namespace Native2
{
    /// <summary>
    /// The in-process engine's public 3.x API (the media library Debian ships as libvlc5), which
    /// the engine wrapper (NativeLibrary, DriveSource) calls; its event attach and detach are
    /// declared in the other piece.
    /// </summary>
    internal static partial class NativeMethods
    {
        /// <summary>
        /// The library's name, as the other engine declarations write it (on Debian the
        /// unversioned libvlc.so comes with libvlc-dev).
        /// </summary>
        internal const string LibraryName = "libvlc";

        [DllImport(LibraryName, EntryPoint = "libvlc_get_version")]
        internal static extern IntPtr GetVersion();

        [DllImport(LibraryName, EntryPoint = "libvlc_new")]
        internal static extern IntPtr NewInstance(int argc, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] argv);

        [DllImport(LibraryName, EntryPoint = "libvlc_release")]
        internal static extern void ReleaseInstance(IntPtr instance);

        [DllImport(LibraryName, EntryPoint = "libvlc_errmsg")]
        internal static extern IntPtr GetErrorMessage();

        [DllImport(LibraryName, EntryPoint = "libvlc_media_new_path")]
        internal static extern IntPtr NewMediaFromPath(IntPtr instance, [MarshalAs(UnmanagedType.LPStr)] string path);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_new_location")]
        internal static extern IntPtr NewMediaFromLocation(IntPtr instance, [MarshalAs(UnmanagedType.LPStr)] string url);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_add_option")]
        internal static extern void AddMediaOption(IntPtr media, [MarshalAs(UnmanagedType.LPStr)] string option);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_release")]
        internal static extern void ReleaseMedia(IntPtr media);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_player_new")]
        internal static extern IntPtr NewPlayer(IntPtr instance);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_player_release")]
        internal static extern void ReleasePlayer(IntPtr player);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_player_set_media")]
        internal static extern void SetMedia(IntPtr player, IntPtr media);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_player_event_manager")]
        internal static extern IntPtr GetEventManager(IntPtr player);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_player_play")]
        internal static extern int Play(IntPtr player);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_player_set_pause")]
        internal static extern void SetPause(IntPtr player, int pause);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_player_stop")]
        internal static extern void Stop(IntPtr player);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_player_get_state")]
        internal static extern int GetState(IntPtr player);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_player_get_length")]
        internal static extern long GetLength(IntPtr player);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_player_get_time")]
        internal static extern long GetTime(IntPtr player);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_player_set_time")]
        internal static extern void SetTime(IntPtr player, long time);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_player_get_position")]
        internal static extern float GetPosition(IntPtr player);

        [DllImport(LibraryName, EntryPoint = "libvlc_media_player_set_position")]
        internal static extern void SetPosition(IntPtr player, float position);

        [DllImport(LibraryName, EntryPoint = "libvlc_audio_get_volume")]
        internal static extern int GetVolume(IntPtr player);

        [DllImport(LibraryName, EntryPoint = "libvlc_audio_set_volume")]
        internal static extern int SetVolume(IntPtr player, int volume);

        [DllImport(LibraryName, EntryPoint = "libvlc_audio_get_mute")]
        internal static extern int GetMute(IntPtr player);

        [DllImport(LibraryName, EntryPoint = "libvlc_audio_set_mute")]
        internal static extern void SetMute(IntPtr player, int mute);

        /// <summary>
        /// Reads a string the library owns (not freed here).
        /// </summary>
        internal static string ReadString(IntPtr text)
        {
            return text == IntPtr.Zero ? null : Marshal.PtrToStringAnsi(text);
        }
    }
}
