/*
 * Holds a title and a dirty flag; the constructor logs, then starts Title empty rather than null
 * and marks the state dirty.
 */
using System.Resources;
using System.Windows.Forms;
using System.Management;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.Win32;


namespace StateModel
{
    public partial class TextState
    {
        public string Title;
        public bool IsDirty;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextState()
        {
			Diagnostics2.Startup2.Log();
			Title = string.Empty;
			// Starts true, so a fresh instance reads as changed.
			IsDirty = true;
			InitializeBase(this);
        }

        // The obfuscator's start-up hook; it has nothing to do.
        private static void InitializeBase(object instance)
        {
        }
    }
}
