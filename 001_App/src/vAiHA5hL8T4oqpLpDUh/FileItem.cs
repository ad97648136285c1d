/*
 * Wraps a file path on ComponentBase, exposing a public activity flag, a readiness check computed
 * once from base-class state and the path, and a text form of the path with an optional perceived
 * type.
 */
using System;
using System.Runtime.CompilerServices;
using vAiHA5hL8T4oqpLpDUh;

namespace vAiHA5hL8T4oqpLpDUh
{
    public class FileItem : ComponentBase
    {
        private readonly string filePath;

        public bool IsActive;

        private bool isReady;

        private bool readyComputed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool GetActive()
        {
            return IsActive;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetActive(bool value)
        {
            IsActive = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool IsReady()
        {
            // The result is cached on the first call, so later changes to base-class state are not
            // seen.
            if (!readyComputed)
            {
                // The && short-circuits, so the string comparison runs only when zgW65Hc5ch
                // returns true; a false result is cached the same way.
                isReady = zgW65Hc5ch() &&
                          base.QDy6ApFexm == Resources2.ResourceStrings.GetString2(404) + filePath;
                readyComputed = true;
            }

            return isReady;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // The second format argument is a resource-prefixed PerceivedType only when zgW65Hc5ch
            // is true and the type's integer value is nonzero; otherwise it is an empty string.
            return string.Format(Resources2.ResourceStrings.GetString2(62074),
                filePath.ToUpper(),
                (zgW65Hc5ch() && (int)PerceivedType != 0)
                    ? string.Concat(Resources2.ResourceStrings.GetString2(52476), PerceivedType)
                    : "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            Diagnostics2.Startup2.Log();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
