using System;

namespace Acars.SimClient
{
    /// <summary>
    ///     The number of retries specifified was exceeded for an
    ///     operation on the VATSIM server.
    /// </summary>
    [Serializable]
    public sealed class SimClientRetryExceededError : SimClientError
    {
        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="SimClientRetryExceededError" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message that describes the error.
        /// </param>
        public SimClientRetryExceededError(string message) : base(message)
        {
        }


        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="SimClientRetryExceededError" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message that describes the error.
        /// </param>
        /// <param name="innerException">
        ///     The inner exception.
        /// </param>
        public SimClientRetryExceededError(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
