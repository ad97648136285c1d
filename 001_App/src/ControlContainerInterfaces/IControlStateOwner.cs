/*
 * Lets an owner expose the Windows Forms control it contains, read-only.
 */
namespace ControlContainerInterfaces {
	public interface IControlStateOwner
	{
		System.Windows.Forms.Control ContainedControl
		{
			get;
		}
	}
}
