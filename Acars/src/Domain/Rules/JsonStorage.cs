/*
 * Implements the storage interface: Get returns one constant string for every key, and Set keeps
 * nothing.
 */
using VSE.Storage;
using Nuke.Common.IO;

namespace Acars.Domain.Rules;

public class JsonStorage : IStorageEngine
{
    public JsonStorage(AbsolutePath path)
    {
    }

    public string Get(string key)
    {
        return "NOT IMPLEMENTED";
    }

    public void Set(string key, string value)
    {
    }
}
