/*
 * Cancellable event data carrying a source menu, a target renderer and a calendar range, with the
 * inherited Cancel flag.
 */
using System.ComponentModel;
using ContextMenuModel;
using ElementRenderers;
using vtHUGrWpoR4V2O0KKfn;

namespace Workflow.Transitions;

public class TransitionCancelEventArgs : CancelEventArgs
{
	private ProviderMenu source;

	private RendererBase target;

	private CalendarRange context;

	public TransitionCancelEventArgs(ProviderMenu source, RendererBase target, CalendarRange context)
	{
		this.source = source;
		this.target = target;
		this.context = context;
	}

	public ProviderMenu GetSource()
	{
		return source;
	}

	public RendererBase GetTarget()
	{
		return target;
	}

	/// <summary>
	/// Handlers may replace the target and context, but the source has no setter and keeps its
	/// constructed value.
	/// </summary>
	public void SetTarget(RendererBase value)
	{
		target = value;
	}

	public CalendarRange GetContext()
	{
		return context;
	}

	public void SetContext(CalendarRange value)
	{
		context = value;
	}
}
