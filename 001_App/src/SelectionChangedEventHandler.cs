/*
 * Callback signature passing the sender and a RecordHolder to each subscriber.
 */
using RecordModel;

public delegate void SelectionChangedEventHandler(object sender, RecordHolder e);
