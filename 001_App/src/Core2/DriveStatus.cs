using System;

namespace Core2
{
    /// <summary>
    /// The outcome of the last engine call made for a player; Check() throws when it failed.
    /// </summary>
    public struct DriveStatus
    {
        public int Code;

        public string Message;

        public void Set(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public void Check()
        {
            if (Code != 0)
            {
                Code = 0;
                throw new InvalidOperationException(Message);
            }
        }
    }
}
