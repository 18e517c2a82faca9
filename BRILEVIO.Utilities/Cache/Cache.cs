namespace BRILEVIO.Utilities.Cache;

/// <summary>Cache of values by key; the client registers it in its container.</summary>
public interface ICacheProvider;

public class JsonCacheProvider : ICacheProvider;
