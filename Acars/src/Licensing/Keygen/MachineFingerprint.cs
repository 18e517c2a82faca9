/*
 * Produces a lowercase hex SHA-256 of a per-machine identifier, computed once per process and
 * reused through a Lazy. It prefers an OS source: the registry on Windows, ioreg output on macOS,
 * and machine-id files on Linux. When no OS source gives a value, it falls back to a GUID saved
 * under app data, or to an unsaved GUID if that fails. The hash is the value Keygen machine
 * upserts and the license cache fingerprint check rely on, so it must stay stable across runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using Serilog;

namespace Acars.Licensing.Keygen;

/// <summary>
/// Computes a stable, anonymised fingerprint of the current machine.
/// Platform machine id, SHA-256'd (hashed, never sent raw); falls back to a
/// persisted random id in app data if the platform source can't be read.
/// </summary>
public static class MachineFingerprint
{
    /// <summary>
    /// Lazy's default thread-safe mode runs Compute only once even when Get is called from several
    /// threads.
    /// </summary>
    private static readonly Lazy<string> Cached = new(Compute);

    public static string Get() => Cached.Value;

    private static string Compute()
    {
        // Null from the platform lookup (unsupported OS, missing value or a caught exception)
        // selects the persisted fallback.
        var raw = TryReadPlatformId() ?? ReadOrCreateFallbackId();

        // The output is always 64 lowercase hex characters, whichever source supplied the raw id.
        return Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(raw)));
    }

    private static string? TryReadPlatformId()
    {
        try
        {
            // On an OS other than these three, the lookup falls through to return null.
            if (OperatingSystem.IsWindows())
            {
                return ReadWindowsMachineGuid();
            }

            if (OperatingSystem.IsMacOS())
            {
                return ReadMacPlatformUuid();
            }

            if (OperatingSystem.IsLinux())
            {
                return ReadLinuxMachineId();
            }
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "Keygen: platform machine id lookup failed, falling back to a persisted id");
        }

        return null;
    }

    private static string? ReadWindowsMachineGuid()
    {
        using var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography");
        // A missing key or a non-string value yields null instead of throwing.
        return key?.GetValue("MachineGuid") as string;
    }

    private static string? ReadMacPlatformUuid()
    {
        var psi = new ProcessStartInfo("ioreg", "-rd1 -c IOPlatformExpertDevice")
        {
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };

        using var process = Process.Start(psi);
        if (process is null)
        {
            return null;
        }

        // Output is read to the end before WaitForExit, so a full pipe buffer cannot stall the
        // child process.
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();

        foreach (var line in output.Split('\n'))
        {
            if (line.Contains("IOPlatformUUID"))
            {
                // Splitting a line such as `"IOPlatformUUID" = "X"` on quotes gives five parts,
                // with the value at index 3.
                var parts = line.Split('"');
                if (parts.Length >= 4)
                {
                    return parts[3];
                }
            }
        }

        return null;
    }

    private static string? ReadLinuxMachineId()
    {
        // The first file that exists and has non-blank content wins; Trim removes the trailing
        // newline these files usually carry.
        foreach (var path in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
        {
            if (File.Exists(path))
            {
                var value = File.ReadAllText(path).Trim();
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
            }
        }

        return null;
    }

    private static string ReadOrCreateFallbackId()
    {
        try
        {
            var dir = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "ACARS");
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, "machine-id");

            if (File.Exists(path))
            {
                var existing = File.ReadAllText(path).Trim();
                if (!string.IsNullOrEmpty(existing))
                {
                    return existing;
                }
            }

            // The GUID is saved so later runs read the same id back and the fingerprint stays
            // stable.
            var id = Guid.NewGuid().ToString();
            File.WriteAllText(path, id);
            return id;
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "Keygen: could not persist a fallback machine id — using an ephemeral one");
            // An unsaved id changes on every run, so any cache tied to the earlier fingerprint
            // will no longer match.
            return Guid.NewGuid().ToString();
        }
    }
}
