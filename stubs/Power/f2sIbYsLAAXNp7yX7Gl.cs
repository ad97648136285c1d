// Stand-in for the operating system's power control: the actions it can be asked for.
public enum f2sIbYsLAAXNp7yX7Gl
{
    LogOff,
    Shutdown,
    Reboot,
    PowerOff
}
