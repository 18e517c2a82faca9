using System;

namespace Acars.SimClient
{
    /// <summary>
    ///     An operation on a network sim client was not allowed because the
    ///     client is not connected.
    /// </summary>
    [Serializable]
    public sealed class SimClientNotConnectedError : SimClientError
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="SimClientNotConnectedError" />
        ///     class.
        /// </summary>
        /// <param name="message">
        ///     The message that describes the error.
        /// </param>
        public SimClientNotConnectedError(string message) : base(message)
        {
        }


        /// <summary>
        ///     Initializes a new instance of the <see cref="SimClientNotConnectedError" />
        ///     class.
        /// </summary>
        /// <param name="message">
        ///     The message that describes the error.
        /// </param>
        /// <param name="innerException">
        ///     The inner exception.
        /// </param>
        public SimClientNotConnectedError(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
