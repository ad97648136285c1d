/*
 * Carries a message, an attempt count and a retry flag for a failed operation, keeping the message
 * in its own field instead of passing it to the base Exception. The Message getter rewrites that
 * text using resource strings, and for matching messages it also sets the retry flag, so Retry
 * reports true only after Message has been read on such a message.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.Retry
{
    public partial class RetryException : Exception
    {
        private string message;

        private int attempts;

        private bool retry;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RetryException(string message, int attempts, bool retry)
        {
            RaiseCheckFailure();
            rsq18bpQ0tF6LfbwKA3(this);
            this.message = message;
            this.attempts = attempts;
            this.retry = retry;
        }

        public override string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Messages lacking resource text 102422 get resource text 102476 prepended and
                // leave retry unchanged; a null message throws here because ContainsText casts it
                // and calls Contains on it.
                if (!ContainsText(message, global::Resources2.ResourceStrings.GetString2(102422)))
                {
                    return global::Resources2.ResourceStrings.GetString2(102476) + message;
                }
                if (StartsWithText(message, global::Resources2.ResourceStrings.GetString2(102464)))
                {
                    // The shortened text is written back to the field, so each later read strips
                    // four more characters while the message still passes both checks.
                    message = message.Substring(4);
                }
                retry = true;
                return message;
            }
        }

        public bool Retry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return retry;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public int GetAttempts()
        {
            return attempts;
        }

        /// <summary>
        /// The obfuscator's instance hook: nothing to do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void rsq18bpQ0tF6LfbwKA3(object instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseCheckFailure()
        {
            global::Diagnostics2.Startup2.Log();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object value)
        {
            return ((string)text).StartsWith((string)value);
        }
    }
}
