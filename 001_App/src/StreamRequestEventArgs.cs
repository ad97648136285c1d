using System;

/// <summary>The engine offers the player a stream by address, with one request header.</summary>
public class StreamRequestEventArgs : EventArgs
{
    public string Url;
    public string HeaderName;
    public string HeaderValue;

    public StreamRequestEventArgs(string url, string headerName, string headerValue)
    {
        Url = url;
        HeaderName = headerName;
        HeaderValue = headerValue;
    }
}
