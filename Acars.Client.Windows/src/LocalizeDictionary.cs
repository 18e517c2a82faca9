/*
 * Adapts WPFLocalizeExtension to the app: keys are prefixed with one resource path, and formatting
 * follows the localization culture. The Localizer class exposes the same lookups through
 * ILocalizer and IStringLocalizer, so both kinds of caller share one source.
 */
using System.Collections.Generic;
using System.Globalization;
using Acars.Interfaces;
using Microsoft.Extensions.Localization;
using SmartFormat;
using WPFLocalizeExtension.Extensions;

namespace Acars.Client.Windows;

public static class Locales
{
    /// <summary>
    /// Change locale during run-time.
    /// </summary>
    /// <param name="culture"></param>
    public static void ChangeLocale(string culture)
    {
        // Turning this off keeps the thread cultures set by App.InitializeCultures, including
        // en-US formatting, when the display language changes.
        WPFLocalizeExtension.Engine.LocalizeDictionary.Instance.SetCurrentThreadCulture = false;
        WPFLocalizeExtension.Engine.LocalizeDictionary.Instance.Culture = new CultureInfo(culture);
    }

    public static T? GetLocalizedValue<T>(this string key)
    {
        // Example: key "Culture_French" is looked up as
        // "Acars.Configuration:LanguageStrings:Culture_French".
        return LocExtension.GetLocalizedValue<T>($"Acars.Configuration:LanguageStrings:{key}");
    }

    /// <summary>
    /// Get's the translated value of the given key.
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static string? GetLocalizedString(this string key)
    {
        return LocExtension.GetLocalizedValue<string>($"Acars.Configuration:LanguageStrings:{key}");
    }

    /// <summary>
    /// Formats using the current localization culture.
    /// </summary>
    /// <param name="format"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public static string Format(string format, params object[] args)
    {
        var culture = WPFLocalizeExtension.Engine.LocalizeDictionary.Instance.Culture;
        // Uses the localization culture rather than the thread culture, which App pins to en-US.
        return Smart.Format(culture, format, args);
    }


    /// <summary>
    /// Cultures availible for the application.
    /// </summary>
    public static Dictionary<string, string> Cultures { get; } = new()
    {
        { GetLocalizedString("Culture_English"), "en-US" },
        { GetLocalizedString("Culture_French"), "fr-FR" },
        { GetLocalizedString("Culture_German"), "de-DE" },
        { GetLocalizedString("Culture_Hungarian"), "hu-HU" },
        { GetLocalizedString("Culture_Portugese_PT"), "pt-PT" },
        { GetLocalizedString("Culture_Spanish"), "es-ES" },
        { GetLocalizedString("Culture_Turkish"), "tr-TR" },
    };
}

/// <summary>
/// GetAllStrings yields no entries, so only lookup by key is supported through IStringLocalizer.
/// </summary>
public class Localizer : ILocalizer, IStringLocalizer
{
    public string GetLocalizedString(string key) => Locales.GetLocalizedString(key);

    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures)
    {
        yield break;
    }

    public LocalizedString this[string name] => new(name, Locales.GetLocalizedString(name));

    public LocalizedString this[string name, params object[] arguments]
        => new(name, string.Format(Locales.GetLocalizedString(name), arguments));
}
