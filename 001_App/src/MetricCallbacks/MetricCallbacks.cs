using System.Runtime.CompilerServices;
using Styling4;
using Chrome;
using L6j0sL5ieiJno3jo2A5;

namespace MetricCallbacks;

public delegate BackDrawMode MetricCallback(RenderContext state, BoolMetricKind metric);
