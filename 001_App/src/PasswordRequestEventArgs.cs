using System;
using Catalog;

/// <summary>An archive of a job needs a password: the window asks, sets Password and Continue.</summary>
public class PasswordRequestEventArgs : EventArgs
{
    public JobDispatcher Dispatcher;
    public string Password;
    public bool Continue;

    public PasswordRequestEventArgs(JobDispatcher dispatcher)
    {
        Dispatcher = dispatcher;
    }
}
