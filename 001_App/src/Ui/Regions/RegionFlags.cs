/*
 * Keeps a region's state as bits in a FlagSet, plus five rectangles and a grid size. Five flags
 * (2, 4, 8, 16, 32) are changed through SetTrackedFlag, which raises or lowers nestingDepth as
 * each one turns on or off, and IsNested reads that counter. Five more flags (64 through 1024) are
 * changed through SetFlag, which leaves the counter alone. Together those five make the 1984 mask
 * that ReadMaskedState, HasAnyMaskedFlag and ClearMaskedFlags act on. The rectangle accessors read
 * and write one shared array by fixed position.
 */
using System.Drawing;
using Core.Flags;
using System.Runtime.CompilerServices;

namespace Ui.Regions
{
    public class RegionFlags
    {
        /// <summary>
        /// Changed only by SetTrackedFlag, so it matches the number of tracked bits set only while
        /// those five bits are not changed any other way.
        /// </summary>
        private int nestingDepth;

        private FlagSet flags;

        /// <summary>
        /// Accessed at positions 0 to 4, so the array needs at least five elements; a shorter array
        /// throws IndexOutOfRangeException in the matching accessor.
        /// </summary>
        private Rectangle[] regions;

        private Size gridSize;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsNested()
        {
            // True when the counter is above 1; for example, highlighted and selected together
            // give a depth of 2.
            return this.nestingDepth > 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsHighlighted()
        {
            return this.flags.HasFlags(2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetHighlighted(bool a)
        {
            // A tracked flag, so turning it on or off also moves nestingDepth.
            this.SetTrackedFlag(a, 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsSelected()
        {
            return this.flags.HasFlags(4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetSelected(bool a)
        {
            this.SetTrackedFlag(a, 4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsDragging()
        {
            return this.flags.HasFlags(8);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetDragging(bool a)
        {
            this.SetTrackedFlag(a, 8);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsLocked()
        {
            return this.flags.HasFlags(16);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLocked(bool a)
        {
            this.SetTrackedFlag(a, 16);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsCollapsed()
        {
            return this.flags.HasFlags(32);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetCollapsed(bool a)
        {
            this.SetTrackedFlag(a, 32);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int ReadMaskedState()
        {
            // 1984 is 64+128+256+512+1024, the five untracked bits; for example, a value of
            // 2|64|256 = 322 gives 320, which drops the tracked bit 2.
            return this.flags.GetValue() & 1984;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsEnabled()
        {
            return this.flags.HasFlags(64);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetEnabled(bool a)
        {
            // An untracked flag: it goes through SetFlag, so nestingDepth stays the same.
            this.SetFlag(a, 64);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsPinned()
        {
            return this.flags.HasFlags(128);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetPinned(bool a)
        {
            this.SetFlag(a, 128);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsHidden()
        {
            return this.flags.HasFlags(256);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetHidden(bool a)
        {
            this.SetFlag(a, 256);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsReadOnly()
        {
            return this.flags.HasFlags(512);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetReadOnly(bool a)
        {
            this.SetFlag(a, 512);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsArchived()
        {
            return this.flags.HasFlags(1024);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetArchived(bool a)
        {
            this.SetFlag(a, 1024);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool HasAnyMaskedFlag()
        {
            // True when any of the five untracked bits is set; tracked bits have no effect on the
            // result.
            return this.ReadMaskedState() != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearMaskedFlags()
        {
            // Clears only the untracked bits, so the tracked bits and nestingDepth still agree
            // afterwards.
            this.flags.RemoveFlags(1984);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public Rectangle GetRegion0()
        {
            // Rectangle is a struct, so the caller gets a copy, and edits to it reach the array
            // only when passed back through SetRegion0.
            return this.regions[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetRegion0(Rectangle a)
        {
            this.regions[0] = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public Rectangle GetRegion1()
        {
            return this.regions[1];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetRegion1(Rectangle a)
        {
            this.regions[1] = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public Rectangle GetRegion2()
        {
            return this.regions[2];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetRegion2(Rectangle a)
        {
            this.regions[2] = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public Rectangle GetRegion3()
        {
            return this.regions[3];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetRegion3(Rectangle a)
        {
            this.regions[3] = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public Rectangle GetRegion4()
        {
            return this.regions[4];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetRegion4(Rectangle a)
        {
            this.regions[4] = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public Size GetGridSize()
        {
            // Size is a struct, so this returns a copy of the stored value.
            return this.gridSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetGridSize(Size a)
        {
            this.gridSize = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetFlag(bool a, int b)
        {
            if (a)
            {
                this.flags.AddFlags(b);
            }
            else
            {
                this.flags.RemoveFlags(b);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTrackedFlag(bool a, int b)
        {
            // Returning early when the flag already has the requested state stops repeated calls
            // from counting twice; for example, calling SetSelected(true) twice raises
            // nestingDepth only once.
            if (a == this.flags.HasFlags(b))
            {
                return;
            }
            if (a)
            {
                this.flags.AddFlags(b);
                this.nestingDepth++;
            }
            else
            {
                this.flags.RemoveFlags(b);
                // Reached only when the bit was set, so the counter cannot fall below the number
                // of tracked bits this method turned on.
                this.nestingDepth--;
            }
        }
    }
}
