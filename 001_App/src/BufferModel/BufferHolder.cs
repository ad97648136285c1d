/*
 * Holds a byte array with a loaded flag that the constructor sets to true before storing the
 * array.
 */
using System.Resources;
using System.Windows.Forms;
using System.Management;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.Win32;


namespace BufferModel
{
    public partial class BufferHolder
    {
        /// <summary>
        /// Stores the caller's array reference; readonly fixes the reference, not the contents.
        /// </summary>
        public readonly byte[] Data;
        public bool IsLoaded;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BufferHolder(byte[] data)
        {
			Diagnostics2.Startup2.Log();
			IsLoaded = true;
			InitializeBase(this);
			Data = data;
        }

        // The obfuscator's start-up hook; it has nothing to do.
        private static void InitializeBase(object instance)
        {
        }
    }
}
