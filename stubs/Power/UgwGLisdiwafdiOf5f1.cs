// Stand-in for the operating system's power control (shut down, restart, log off), an outside host: it logs
// the request on the console and never powers the machine off.
using System;

public static class UgwGLisdiwafdiOf5f1
{
    /// <summary>The requests made, newest last.</summary>
    public static readonly System.Collections.Generic.List<f2sIbYsLAAXNp7yX7Gl> Requests = new System.Collections.Generic.List<f2sIbYsLAAXNp7yX7Gl>();

    /// <summary>Asks the system to shut down (or restart, log off); force closes programs without asking.</summary>
    public static bool ScLsHWWiGad(f2sIbYsLAAXNp7yX7Gl action, bool force)
    {
        lock (Requests)
            Requests.Add(action);
        Console.WriteLine(string.Format("power request {0} (force {1}) ignored by the stand-in", action, force));
        return true;
    }
}
