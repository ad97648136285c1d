/*
 * Pairs a TransferMetrics instance with an active flag; the constructor logs, sets the flag true,
 * then stores the given metrics unchecked, so null is kept.
 */
using System.Resources;
using System.Windows.Forms;
using System.Management;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.Win32;


namespace RecordModel
{
    public partial class RecordHolder
    {
        public bool IsActive;
        /// <summary>
        /// A class reference, so later changes to the metrics show through here.
        /// </summary>
        public Transfers.TransferMetrics Source;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RecordHolder(Transfers.TransferMetrics source)
        {
			Diagnostics2.Startup2.Log();
			IsActive = true;
			InitializeBase(this);
			Source = source;
        }

        // The obfuscator's start-up hook; it has nothing to do.
        private static void InitializeBase(object instance)
        {
        }
    }
}
