/*
 * Process-wide static registry of SimAddress entries, matched by their Source string. TryAdd holds
 * a lock while it searches and adds, so two concurrent adds of the same address get back the same
 * entry. SetValue and GetValue search without that lock, and both ignore an address that is not
 * registered. Clear swaps in a new empty bag, so every earlier entry is dropped.
 */
using System.Collections.Concurrent;
using Acars.Models.SimClient.Enums;

namespace Acars.SimClient.AircraftConfig;

public class SimAddressManager
{
    // ReSharper disable once ConvertToLambdaExpression
    public static SimAddress TryAdd(string address, FeatureType featureType)
    {
        lock (_addLock)
        {
            var existing = _addresses.FirstOrDefault(x => x.Source == address);
            if (existing != null)
                return existing;

            var added = new SimAddress(address, featureType);
            _addresses.Add(added);
            return added;
        }
    }

    public static void SetValue(string address, int value)
    {
        var existing = _addresses.FirstOrDefault(x => x.Source == address);
        if (existing == null)
            return;

        // The raw integer is cast straight to SimAddressValue and is not range-checked.
        existing.Value = (SimAddressValue)value;
    }

    public static SimAddressValue? GetValue(string address) =>
        _addresses.FirstOrDefault(x => x.Source == address)?.Value;

    public static void Clear() =>
        _addresses = [];

    private static ConcurrentBag<SimAddress> _addresses = [];

    private static readonly object _addLock = new();
}
