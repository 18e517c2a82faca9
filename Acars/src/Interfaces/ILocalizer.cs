/*
 * Declares a lookup that turns a key into a localized display string.
 */
using Microsoft.Win32;

namespace Acars.Interfaces;

public interface ILocalizer
{
    string GetLocalizedString(string key);
}
