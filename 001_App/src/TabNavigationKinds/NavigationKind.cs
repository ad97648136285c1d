namespace TabNavigationKinds
{
    /// <summary>
    /// The kind of navigation a tab is about to make (TabNavigatingEventArgs.NavigationKind); no caller
    /// names a member.
    /// </summary>
    public enum NavigationKind
    {
    }
}
