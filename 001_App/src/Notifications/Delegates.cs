using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Notifications
{
    public delegate void ChangeEventHandler(Object sender, CellValueEvents.CellValueEventArgs e);
}

namespace Metrics
{
    /// <summary>
    /// Returns the padding to apply for the given render state and dock position.
    /// </summary>
    public delegate Padding PaddingProvider(Styling4.RenderContext state, Core3.BarDockPosition metric);
}

namespace SelectionEvents
{
    public delegate void SelectionChangedEventHandler(Object sender, CellRangeEvents.CellRangeEventArgs e);
}

namespace Rendering
{
    /// <summary>
    /// Called on demand so each use can get its own renderer instance.
    /// </summary>
    public delegate ToolStripRenderer RendererFactory();
}

namespace ValueEvents
{
    public delegate void ValueChangedEventHandler(Object sender, ICSharpCode.SharpZipLib.Core.ScanFailureEventArgs e);
}

namespace DataEvents
{
    /// <summary>
    /// Hidden from IntelliSense; still public so that existing subscribers keep compiling.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void DataEventHandler(Object sender, ValueModels.ValueHolder e);
}

namespace DecimalEvents
{
    public delegate void DecimalChangedEventHandler(Object sender, decimal value);
}
