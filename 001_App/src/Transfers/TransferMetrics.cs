/*
 * Tracks one transfer's counters and state flags and reports progress as a percentage; the
 * constructor only runs the static Initialize, so fields start at defaults.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Management;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using System.ComponentModel;
using Microsoft.Win32;


namespace Transfers
{
    public class TransferMetrics
    {
        public string Description;
        public bool IsPaused;
        public bool IsFinished;
        public bool IsCancelled;
        public long StartOffset;
        public long TotalBytes;
        public int RetryCount;
        public long ElapsedTicks;
        public DateTime StartedAt;
        public int Priority;
        public int SegmentCount;
        public int ErrorCode;
        public long BytesTransferred;
        public bool IsResumable;
        public bool IsVerified;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public double GetPercent()
		{
			// A zero total returns 0.0 instead of infinity or NaN from the double division.
			if(TotalBytes != 0L)
			{
				// The cast makes this floating division: 512 of 2048 gives 25.0; results are not
				// clamped to 0..100.
				return BytesTransferred / (double)TotalBytes * 100.0;
			}
			return 0.0;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TransferMetrics()
		{
			Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            Diagnostics2.Startup2.Log();
        }
    }
}
