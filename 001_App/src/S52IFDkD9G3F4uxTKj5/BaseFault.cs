using System;
using System.Runtime.Serialization;

namespace S52IFDkD9G3F4uxTKj5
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
