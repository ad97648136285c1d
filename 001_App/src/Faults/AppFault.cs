/*
 * Defines an application fault that adds no state of its own and passes any message, inner
 * exception or serialized data on to BaseFault.
 */
using FaultBase;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Faults
{
    [Serializable]
    public class AppFault : BaseFault
    {
        /// <summary>
        /// Deserialization constructor, used when a serialized instance is rebuilt. Being
        /// protected, only derived types can chain to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AppFault(SerializationInfo info,
 StreamingContext context) : base(info, context)
 {
 }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppFault() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppFault(string message) : base(message) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
 public AppFault(string message,
 Exception innerException) : base(message, innerException) { }
    }
}
