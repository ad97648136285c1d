using System;
using System.IO;
using Native2;

namespace NativeLibraryLoader
{
    /// <summary>
    /// Loads the in-process media engine and holds its instance. ReadDefaultInstallDirectory()
    /// answers the version the installed library reports ("a.b.c ..."), which the main window's
    /// version check reads; a missing library throws DllNotFoundException, a library without the
    /// entry point EntryPointNotFoundException.
    /// </summary>
    public class NativeLibrary : IDisposable
    {
        private static readonly string[] SearchFolders = { "/usr/lib/x86_64-linux-gnu", "/usr/lib64", "/usr/lib", "/usr/local/lib" };

        /// <summary>
        /// The engine's options for a run without sound or video devices (tests, headless hosts):
        /// sound goes to the sound system's null device, which keeps a volume, video to the
        /// engine's dummy output.
        /// </summary>
        public static readonly string[] HeadlessOptions = { "--aout=alsa", "--alsa-audio-device=null", "--vout=dummy", "--no-video-title-show", "--quiet" };

        private IntPtr instance;

        /// <summary>Set once the engine instance exists, cleared when it is released.</summary>
        public bool isManagedLoaded;

        public NativeLibrary()
            : this(new[] { "--no-video-title-show", "--quiet" })
        {
        }

        public NativeLibrary(string[] options)
        {
            instance = NativeMethods.NewInstance(options.Length, options);
            if (instance == IntPtr.Zero)
            {
                throw new InvalidOperationException(NativeMethods.ReadString(NativeMethods.GetErrorMessage()));
            }
            isManagedLoaded = true;
        }

        public IntPtr Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The folder the engine library is installed in, or null when none of the usual folders
        /// holds it.
        /// </summary>
        public static string InstallDirectory
        {
            get
            {
                foreach (string folder in SearchFolders)
                {
                    if (Directory.Exists(folder) && Directory.GetFiles(folder, NativeMethods.LibraryName + ".*").Length > 0)
                    {
                        return folder;
                    }
                }
                return null;
            }
        }

        public static string ReadDefaultInstallDirectory()
        {
            return NativeMethods.ReadString(NativeMethods.GetVersion());
        }

        public void Dispose()
        {
            if (instance != IntPtr.Zero)
            {
                NativeMethods.ReleaseInstance(instance);
                instance = IntPtr.Zero;
            }
            isManagedLoaded = false;
        }
    }
}
