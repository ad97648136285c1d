namespace MenuHosts
{
	/// <summary>
	/// A window that hosts the program's menus (the main window); nothing is called through it.
	/// </summary>
	public interface IMenuHost
	{
	}
}
