/*
 * Callback signature passing the sender and a BufferHolder to each subscriber.
 */
using BufferModel;

public delegate void NotificationEventHandler(object sender, BufferHolder e);
