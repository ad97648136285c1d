namespace App.Player.Contracts
{
    /// <summary>
    /// The window that hosts the player (the main window); no member is called through it.
    /// </summary>
    public interface IPlayerHost
    {
    }
}
