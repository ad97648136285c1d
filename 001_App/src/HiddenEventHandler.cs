/*
 * Callback signature carrying a ReferenceHolder, hidden from editor completion by
 * EditorBrowsable(Never).
 */
using ReferenceHolders;
using System.ComponentModel;

[EditorBrowsable(EditorBrowsableState.Never)]
public delegate void HiddenEventHandler(object sender, ReferenceHolder e);
