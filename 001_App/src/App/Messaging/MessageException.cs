/*
 * Exception that stores caller-supplied text in MessageText rather than in the inherited Message.
 */
using System;
using System.Runtime.CompilerServices;
using Resources;

namespace App.Messaging
{
    public class MessageException : Exception
    {
        public string MessageText = (string)LocalizedStrings.GetLocalizedText48();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageException(string message)
        {
            // Runs after the field initializer, so the localized default is always replaced, even
            // by null.
            MessageText = message;
        }
    }
}
