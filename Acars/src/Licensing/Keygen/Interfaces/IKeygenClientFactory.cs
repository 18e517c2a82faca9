namespace Acars.Licensing.Keygen.Interfaces;

/// <summary>
/// Factory for retrieving <see cref="IKeygenClient"/> instances.
/// </summary>
public interface IKeygenClientFactory
{
    /// <summary>
    /// Gets the <see cref="IKeygenClient"/> for the specified Keygen API base URI.
    /// </summary>
    /// <param name="baseUri">Keygen API base URI</param>
    IKeygenClient Create(Uri baseUri);
}
