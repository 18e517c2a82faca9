/*
 * Implements SmartFormat's ILocalizationProvider; each of the three overloads returns null for any
 * name, culture name or CultureInfo passed in.
 */
using SmartFormat.Utilities;
using System.Globalization;

namespace Acars.Client.Windows.Language;

public class LocalizationProvider : ILocalizationProvider
{
    public string GetString(string name)
    {
        return null;
    }

    public string GetString(string name, string cultureName)
    {
        return null;
    }

    public string GetString(string name, CultureInfo cultureInfo)
    {
        return null;
    }
}
