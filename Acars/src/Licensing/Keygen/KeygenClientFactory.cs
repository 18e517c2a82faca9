using System;
using System.Collections.Concurrent;
using System.Net.Http;
using Acars.Licensing.Keygen.Interfaces;

namespace Acars.Licensing.Keygen;

/// <summary>
/// Serves one <see cref="KeygenClient"/> per normalized base URI (path, query and fragment
/// stripped). Each client owns its own long-lived HttpClient.
/// </summary>
public sealed class KeygenClientFactory : IKeygenClientFactory
{
    public IKeygenClient Create(Uri baseUri)
    {
        ArgumentNullException.ThrowIfNull(baseUri);

        var normalized = new UriBuilder(baseUri) { Path = "", Query = "", Fragment = "" }.Uri;
        return _clients.GetOrAdd(normalized.AbsoluteUri, _ => new KeygenClient(new HttpClient
        {
            BaseAddress = normalized
        }));
    }

    private readonly ConcurrentDictionary<string, IKeygenClient> _clients =
        new(StringComparer.OrdinalIgnoreCase);
}
