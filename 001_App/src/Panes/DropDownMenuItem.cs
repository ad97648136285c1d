/*
 * Drop-down menu item contract covering activation state, hiding, repainting, character keys,
 * capture, hit testing, client bounds and a point-based mouse-down check.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Panes {
	public interface DropDownMenuItem
	{
		[SpecialName]
		bool IsActive();

		void Activate();

		void Deactivate();

		void Hide();

		void Invalidate();

		bool ProcessCharKey(char p0);

		void Capture();

		Hosting2.HostControl GetHitTestInfo();

		Rectangle ClientRectangle
		{
			get;
		}

		bool DoesStackedClientMouseDownBecomeCurrent(Point p0);
	}
}
