/*
 * Declares loading a Settings object and saving the held settings.
 */
using Acars.Configuration;

namespace Acars.Services.Interfaces;

public interface ISettingsService
{
    Settings Load();
    void Save();
}
