// Stand-in for WPFLocalizeExtension (Engine.LocalizeDictionary, Extensions.LocExtension): the current
// culture, and values looked up in the named assembly's resx dictionary ("Assembly:Dictionary:Key").
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace WPFLocalizeExtension.Engine
{
    public class LocalizeDictionary
    {
        private CultureInfo _culture = CultureInfo.CurrentUICulture;

        public static LocalizeDictionary Instance { get; } = new();

        /// <summary> When true, setting Culture also sets the current thread's culture and UI culture. </summary>
        public bool SetCurrentThreadCulture { get; set; } = true;

        public CultureInfo Culture
        {
            get => _culture;
            set
            {
                _culture = value;
                if (SetCurrentThreadCulture)
                {
                    Thread.CurrentThread.CurrentCulture = value;
                    Thread.CurrentThread.CurrentUICulture = value;
                }
            }
        }
    }
}

namespace WPFLocalizeExtension.Extensions
{
    using WPFLocalizeExtension.Engine;

    public class LocExtension
    {
        private static readonly Dictionary<string, ResourceManager?> Managers = [];

        /// <summary> "Assembly:Dictionary:Key" read from the resx dictionary of that assembly in the current culture. </summary>
        public static T? GetLocalizedValue<T>(string key)
        {
            var parts = key.Split(':');
            if (parts.Length != 3)
                return default;
            var manager = GetManager(parts[0], parts[1]);
            var value = manager?.GetObject(parts[2], LocalizeDictionary.Instance.Culture);
            return value is T typed ? typed : default;
        }

        private static ResourceManager? GetManager(string assemblyName, string dictionary)
        {
            var cacheKey = $"{assemblyName}:{dictionary}";
            lock (Managers)
            {
                if (Managers.TryGetValue(cacheKey, out var cached))
                    return cached;
                ResourceManager? manager = null;
                try
                {
                    var assembly = Assembly.Load(assemblyName);
                    var resourceName = assembly.GetManifestResourceNames()
                        .FirstOrDefault(n => n.EndsWith($".{dictionary}.resources", StringComparison.Ordinal));
                    if (resourceName != null)
                        manager = new ResourceManager(resourceName[..^".resources".Length], assembly);
                }
                catch (System.IO.IOException)
                {
                    // No such assembly: no values.
                }

                Managers[cacheKey] = manager;
                return manager;
            }
        }
    }
}
