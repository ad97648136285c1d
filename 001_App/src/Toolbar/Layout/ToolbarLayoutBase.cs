/*
 * Supplies the orientation logic shared by toolbar layouts: ComputeLayout builds a LayoutRunner
 * for a page, resolves where items flow and how the bar is oriented, and hands both to the runner
 * before returning it. Item flow swaps left and right placement for right-to-left hosts, while the
 * orientation itself is delegated to Jql0sFA0yIa.
 */
using System.Windows.Forms;
using App.Toolbar;
using cU9HKvUSGXRAnWCaYxb;
using Diagnostics2;
using TextDrawing;
using DockingPages;
using N2mvopuVQuT8XcF0TB2;
using r4UeR6ubN1qBM7BEewU;
using Utilities;

namespace Toolbar.Layout
{
    internal abstract class ToolbarLayoutBase : DockBarPresenter
    {
        protected override IButtonControl ComputeLayout(Page2 page, BarOrientation orientation)
        {
            LayoutRunner runner = new LayoutRunner(Flc013haJPY(), page);
            // Both values are resolved before SetBounds, which takes the item flow first and the
            // orientation second.
            BarOrientation itemFlow = ResolveItemFlow();
            BarOrientation barOrientation = ResolveOrientation();
            runner.SetBounds(itemFlow, barOrientation);
            return runner;
        }

        protected override BarOrientation ResolveItemFlow()
        {
            BarOrientation orientation = GetBarOrientation(Flc013haJPY().TPy0FHPLK7h);
            // Example: a Left setting on a host that passes HCMIPpa4CTc with RightToLeft.Yes flows
            // Right; with RightToLeft.Inherit it stays Left, since only Yes counts.
            switch (orientation)
            {
                case BarOrientation.Top:
                    return BarOrientation.Top;
                case BarOrientation.Bottom:
                    return BarOrientation.Bottom;
                case BarOrientation.Left:
                    if (IsMirroredControl(Flc013haJPY()) && Flc013haJPY().RightToLeft == RightToLeft.Yes)
                    {
                        return BarOrientation.Right;
                    }
                    return BarOrientation.Left;
                case BarOrientation.Right:
                    if (ContextChecks.HCMIPpa4CTc(Flc013haJPY()) && GetRightToLeft(Flc013haJPY()) == RightToLeft.Yes)
                    {
                        return BarOrientation.Left;
                    }
                    return BarOrientation.Right;
                // Any value other than the four sides falls back to Top.
                default:
                    return BarOrientation.Top;
            }
        }

        protected override BarOrientation ResolveOrientation()
        {
            return Jql0sFA0yIa(GetBarOrientation(Flc013haJPY().TPy0FHPLK7h));
        }

        protected ToolbarLayoutBase()
        {
            Startup2.Log();
        }

        /// <summary>
        /// Despite the parameter name, the argument must be a BarSettings; callers here pass
        /// TPy0FHPLK7h.
        /// </summary>
        internal static BarOrientation GetBarOrientation(object host)
        {
            return ((BarSettings)host).BarOrientation;
        }

        internal static bool IsMirroredControl(object host)
        {
            return ContextChecks.HCMIPpa4CTc((Control)host);
        }

        internal static RightToLeft GetRightToLeft(object host)
        {
            return ((Control)host).RightToLeft;
        }
    }
}
