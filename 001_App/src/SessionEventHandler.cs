/*
 * Callback signature passing the sender and a CancelRequestArgs to each subscriber.
 */
using CancelModels;

public delegate void SessionEventHandler(object sender, CancelRequestArgs e);
