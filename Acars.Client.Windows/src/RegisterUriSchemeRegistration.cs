using System;
using Nuke.Common.IO;
using Acars.Configuration;
using Microsoft.Win32;
using Serilog;

namespace Acars.Client.Windows;

/// <summary>
/// Registers the ACARS URI scheme (<c>vmsacars://</c>) with Windows so other applications can
/// launch the ACARS client by name.
/// </summary>
internal static class RegisterUriSchemeRegistration
{
    /// <summary>
    /// Runs on every start, so the command path is rewritten if the exe has moved.
    /// </summary>
    public static void Register()
    {
        try
        {
            TryRegister("HKEY_CURRENT_USER");
        }
        catch (UnauthorizedAccessException)
        {
            // Should realistically never happen because we're going under the user's HKCU hive.
            // If we can't, we can't, but we'll log the error
            // since it means registration is probably broken and support will eventually get
            // complaints about not being able to launch with the plugins
            Log.Error("Could not register for launching from the web");
        }
    }

    /// <summary>
    /// Writes under the given hive root; the same key paths would work for machine-wide
    /// registration with a different root.
    /// </summary>
    private static void TryRegister(string registryRoot)
    {
        AbsolutePath exePath = Files.ExePath + " \"%1\"";
        Registry.SetValue(registryRoot + @"\SOFTWARE\Classes\vmsacars", "", "vmsacars", RegistryValueKind.String);
        // An empty "URL Protocol" value is what marks this class as a URI scheme rather than a
        // file type.
        Registry.SetValue(registryRoot + @"\SOFTWARE\Classes\vmsacars", "URL Protocol", "", RegistryValueKind.String);
        // The "%1" placeholder is replaced by the launched URI, so the running exe receives it as
        // its own argument.
        Registry.SetValue(registryRoot + @"\SOFTWARE\Classes\vmsacars\shell\open\command", "", exePath, RegistryValueKind.String);
        Registry.SetValue(registryRoot + @"\SOFTWARE\vmsacars\Capabilities\URLAssociations", "vmsacars", "vmsacars", RegistryValueKind.String);

        Log.Debug("Registered vmsacars URI for web launcher");
    }
}
