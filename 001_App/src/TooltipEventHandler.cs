/*
 * Callback signature carrying a PairHolder, hidden from editor completion by
 * EditorBrowsable(Never).
 */
using PairedLinks;
using System.ComponentModel;

[EditorBrowsable(EditorBrowsableState.Never)]
public delegate void TooltipEventHandler(object sender, PairHolder e);
