/*
 * Holds a named offset, length and ratio with a completion flag; the constructor logs, then sets
 * IsComplete true and leaves the other fields at their defaults.
 */
using System.Resources;
using System.Windows.Forms;
using System.Management;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.Win32;


namespace StatisticsModel
{
    public partial class StatsSnapshot
    {
        /// <summary>
        /// Null until assigned; Offset, Length and Ratio start at zero.
        /// </summary>
        public string Name;
        public long Offset;
        public long Length;
        public double Ratio;
        public bool IsComplete;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatsSnapshot()
        {
			Diagnostics2.Startup2.Log();
			IsComplete = true;
			InitializeBase(this);
        }

        // The obfuscator's start-up hook; it has nothing to do.
        private static void InitializeBase(object instance)
        {
        }
    }
}
