namespace Acars.SimClient.Interfaces;

/// <summary>
///     Implemented by simulator clients that need a concrete connection address supplied at runtime, after
///     construction.
/// </summary>
internal interface IRuntimeConnectionAddressClient
{
    /// <summary>
    ///     Supplies the connection address.
    /// </summary>
    void SetRuntimeConnectionAddress(string address);
}
