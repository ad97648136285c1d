using System;
using PlayerOutputStreams;

namespace PlayerOutputLines
{
    /// <summary>
    /// One line the external player wrote, with its matched prefix removed.
    /// </summary>
    public class CommandArgs : EventArgs
    {
        private readonly NotificationKind kind;

        private readonly string text;

        public CommandArgs(NotificationKind kind, string text)
        {
            this.kind = kind;
            this.text = text;
        }

        public NotificationKind Kind
        {
            get { return kind; }
        }

        public string Text
        {
            get { return text; }
        }
    }
}
