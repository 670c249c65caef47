/*
 * An exception type in the TTLVProtocol namespace that adds no state of its own and passes each
 * constructor's arguments unchanged to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace TTLVProtocol
{
    public class TTlvException : Exception
    {
        #region Constructor

        public TTlvException()
        {
        }

        public TTlvException(string message)
            : base(message)
        {
        }

        public TTlvException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Used during deserialization to rebuild the base Exception's stored state.
        /// </summary>
        public TTlvException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
        #endregion
    }
}
