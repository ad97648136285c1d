using System;
using System.Runtime.Serialization;

namespace FaultBase
{
	/// <summary>
	/// The base of the program's fault exceptions.
	/// </summary>
	[Serializable]
	public class BaseFault : Exception
	{
		public BaseFault()
		{
		}

		public BaseFault(string message)
			: base(message)
		{
		}

		public BaseFault(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		protected BaseFault(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
