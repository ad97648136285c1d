using System;

/// <summary>
/// Reports a grid stage (painting, resizing, validation) to its subscribers.
/// </summary>
public delegate void LoadEventHandler(object sender, EventArgs e);
