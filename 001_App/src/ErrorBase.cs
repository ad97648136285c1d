using System;
using System.Runtime.Serialization;

/// <summary>
/// The base of the program's error exceptions.
/// </summary>
[Serializable]
public class ErrorBase : Exception
{
	public ErrorBase()
	{
	}

	public ErrorBase(string message)
		: base(message)
	{
	}

	public ErrorBase(string message, Exception innerException)
		: base(message, innerException)
	{
	}

	protected ErrorBase(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}
}
