/*
 * Contract returning int, BackDrawMode and Padding metrics for a RenderContext, each selected by
 * its own key type.
 */
using Chrome;
using Styling4;
using Core3;
using Resources2;
using System.Windows.Forms;

public interface IMetricsProvider
{
    int GetMetricInt(RenderContext p0, BarSizeMode p1);
    BackDrawMode GetMetricBool(RenderContext p0, BoolMetricKind p1);
    Padding GetMetricPadding(RenderContext p0, BarDockPosition p1);
}
