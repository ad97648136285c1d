/*
 * Generic callback signature passing ItemEventArgs<T>, where the class constraint limits T to
 * reference types.
 */
using Data.Selection;

public delegate void GenericEventHandler<T>(object sender, ItemEventArgs<T> e) where T: class;
