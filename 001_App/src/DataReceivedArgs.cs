using System;

/// <summary>
/// Data handed over on a copy-data channel: the channel's name and the arguments sent.
/// </summary>
public class DataReceivedArgs : EventArgs
{
	private readonly string channelName;
	private readonly string[] data;

	public DataReceivedArgs(string channelName, string[] data)
	{
		this.channelName = channelName;
		this.data = data;
	}

	public string ChannelName
	{
		get { return channelName; }
	}

	public object GetData()
	{
		return data;
	}
}
