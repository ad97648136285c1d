/*
 * Holds a fixed Size that it reports as its preferred size in every layout context; SetFixedSize
 * changes it and GetFixedSize reads it back.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace FormSizing
{
    public class SizedControl : xgiHuMzfv0BUrcPjq65.GZMWeczgoed18ZjstdV
    {
        /// <summary>
        /// Starts as Size.Empty, so GetPreferredSize reports zero by zero until SetFixedSize is
        /// called.
        /// </summary>
        Size size = Size.Empty;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Joins the resource string with eBq0y6nH1qM through ConcatObjects.
            return (string)ConcatObjects(Resources2.ResourceStrings.GetString2(273276), eBq0y6nH1qM);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Size GetFixedSize()
        {
            return this.size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFixedSize(Size value)
        {
            size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Size GetPreferredSize(LayoutContexts.LayoutContext context)
        {
            return size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysAllow()
        {
    return true;
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool NeverAllow()
        {
    return false;
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second)
        {
            // string.Concat treats a null argument as empty, so a null on either side still yields
            // a string.
            return string.Concat(first, second);
        }
    }
}
