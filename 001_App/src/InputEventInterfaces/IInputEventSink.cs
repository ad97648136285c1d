/*
 * Sink for raising key and mouse events, a bool-returning mouse attempt and a closing notice, each
 * taking a sender.
 */
using System.Runtime.CompilerServices;

namespace InputEventInterfaces
{
	public interface IInputEventSink
	{
		void RaiseKeyEvent(object p0, Navigator.HostControl p1, ClickEvents.PageClickEventArgs p2);

		void RaiseMouseEvent(object p0,  Input.Mouse.MousePositionEventArgs p1);

		bool TryHandleMouse(object p0,  Input.Mouse.MousePositionEventArgs p1);

		void NotifyClosing(object p0);
	}
}
