using System;

namespace Acars.SimClient
{
    /// <summary>
    ///     There was a compatibility error between the VATSIM server and
    ///     the version of the SimClient in use.
    /// </summary>
    [Serializable]
    public sealed class SimClientCompatibilityError : SimClientError
    {
        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="SimClientCompatibilityError" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message that describes the error.
        /// </param>
        public SimClientCompatibilityError(string message) : base(message)
        {
        }


        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="SimClientCompatibilityError" /> class.
        /// </summary>
        /// <param name="message">
        ///     The message that describes the error.
        /// </param>
        /// <param name="innerException">
        ///     The inner exception.
        /// </param>
        public SimClientCompatibilityError(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
