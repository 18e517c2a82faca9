using System;

namespace Acars.SimClient
{
    /// <summary>
    ///     An operation was not allowed on a network sim client
    ///     because the VATSIM server is not ready.
    /// </summary>
    [Serializable]
    public sealed class SimClientNotReadyError : SimClientError
    {
        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="SimClientNotReadyError" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message that describes the error.
        /// </param>
        public SimClientNotReadyError(string message) : base(message)
        {
        }


        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="SimClientNotReadyError" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message that describes the error.
        /// </param>
        /// <param name="innerException">
        ///     The inner exception.
        /// </param>
        public SimClientNotReadyError(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
