using System;

namespace Acars.SimClient
{
    /// <summary>
    ///     A network sim client encountered an error.
    /// </summary>
    [Serializable]
    public class SimClientError : Exception
    {
        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="SimClientError" /> class.
        /// </summary>
        public SimClientError()
        {
        }


        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="SimClientError" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message that describes the error.
        /// </param>
        public SimClientError(string message) : base(message)
        {
        }


        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="SimClientError" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message that describes the error.
        /// </param>
        /// <param name="innerException">
        ///     The inner exception.
        /// </param>
        public SimClientError(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
