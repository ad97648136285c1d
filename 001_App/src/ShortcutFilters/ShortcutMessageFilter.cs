/*
 * Swallows keyboard messages before Windows Forms dispatches them whenever target.EDMI0TbfGGN()
 * returns true. Escape, Left Windows and system key-down presses also call target.XXrI0QTjQKS().
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;

namespace ShortcutFilters
{
    internal class ShortcutMessageFilter : IMessageFilter
    {
        private ShortcutTarget target;

        #region IMessageFilter Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public bool PreFilterMessage(ref Message m)
        {
            if (!target.EDMI0TbfGGN())
            {
                return false;
            }

            // Only messages 256 to 264 inclusive are handled; a mouse message at 512, for example,
            // returns false and is dispatched normally.
            if (m.Msg < (int)256 /*WM_KEYDOWN*/) return false;
            if (m.Msg > (int)264 /*WM_KEYLAST*/) return false;

            if (m.Msg == (int)256 /*WM_KEYDOWN*/)
            {
                IntPtr pressedkeycode = m.WParam;
                if (IsFilterEnabled())
                {
                    if (pressedkeycode.ToInt64() == (int)27 /*ESC*/ || (int)m.WParam.ToInt64() == 91 /*Left Windows key*/)
                    {
                        target.XXrI0QTjQKS();
                    }
                }
                // Returning true consumes every key-down, not only Escape or Left Windows, so no
                // control receives it.
                return true;
            }

            if (m.Msg == (int)260 /*WM_SYSKEYDOWN*/)
            {
                target.XXrI0QTjQKS();
            }
            // Other messages in the range, such as key-up and character messages, are consumed as
            // well.
            return true;
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFilterEnabled()
        {
            // Because this is always true, the Escape and Left Windows check runs on every
            // key-down.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShouldPassThrough()
        {
            return false;
        }
    }
}
