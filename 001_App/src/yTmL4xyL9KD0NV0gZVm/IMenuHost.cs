namespace yTmL4xyL9KD0NV0gZVm
{
	/// <summary>
	/// A window that hosts the program's menus (the main window); nothing is called through it.
	/// </summary>
	public interface IMenuHost
	{
	}
}
