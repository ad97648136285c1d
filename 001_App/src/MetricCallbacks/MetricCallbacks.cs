using System.Runtime.CompilerServices;
using Styling4;
using Chrome;
using Resources2;

namespace MetricCallbacks;

public delegate BackDrawMode MetricCallback(RenderContext state, BoolMetricKind metric);
