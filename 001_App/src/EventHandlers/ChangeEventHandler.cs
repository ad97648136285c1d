/*
 * Defines a handler signature for change events and hides it from editor completion.
 */
namespace EventHandlers;

[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
public delegate void ChangeEventHandler(object sender, ChangeEventData.cprU5jfElDWveC4EkE9N e);
