using System.ComponentModel;

namespace CleanupCallbacks;

/// <summary>
/// This hides the delegate from IntelliSense only; code can still call it.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
internal delegate void CleanupHandler();
