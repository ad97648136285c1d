// Stand-in for the error type of the file-system filter driver's managed API (see CallbackFilter.cs).
using System;

namespace CbFlt
{
    public class ECBFltError : Exception
    {
        public ECBFltError(string message, int errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }
}
