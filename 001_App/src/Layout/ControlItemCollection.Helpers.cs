/*
 * Static helpers that cast their object arguments to the type each expects and forward to a single
 * member call, so the instance members of this class reach edge spacings, host controls,
 * containers and enumerators through them. An argument of the wrong runtime type makes the cast
 * throw InvalidCastException.
 */
namespace Layout
{
    public partial class ControlItemCollection
    {
        internal static void InitializeLayout()
        {
            Diagnostics2.Startup2.Log();
        }

        internal static BarOrientation GetContainerOrientation(object container)
        {
            return ((HeaderContainer)container).Orientation;
        }

        /// <summary>
        /// GetContainerAt compares this result with default(ArrangeMode) to choose a child.
        /// </summary>
        internal static ArrangeMode CompareItems(object edge, object control)
        {
            return ((ItemModel.EdgeSpacing)edge).VslqIihEHDI((Hosting2.HostControl)control);
        }

        internal static bool AdvanceEnumerator(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static int GetChildCount(object control)
        {
            return ((Hosting2.HostControl)control).Count;
        }

        internal static object GetChild(object control, int index)
        {
            // The index is passed straight to the control's indexer, and InsertItem keeps it below
            // GetChildCount.
            return ((Hosting2.HostControl)control)[index];
        }

        internal static void InsertChild(object edge, object control, ArrangeMode mode)
        {
            ((ItemModel.EdgeSpacing)edge).GUBqISpZbvI((Hosting2.HostControl)control, mode);
        }

        internal static void ApplyChildState(object edge, object control, ArrangeMode mode)
        {
            ((ItemModel.EdgeSpacing)edge).CjLqI8VllI5((Hosting2.HostControl)control, mode);
        }
    }
}
