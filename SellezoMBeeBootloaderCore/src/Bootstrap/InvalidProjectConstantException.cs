namespace Sellezo.MBee.BootloaderCore.Bootstrap
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// InvalidProjectConstantException describes the NS/BS constant doesn't match the definition.
    /// </summary>
    [Serializable]
    public class InvalidProjectConstantException : InvalidOperationException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public InvalidProjectConstantException()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public InvalidProjectConstantException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public InvalidProjectConstantException(string message, Exception innerException) : base(message, innerException)
        {
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        protected InvalidProjectConstantException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
