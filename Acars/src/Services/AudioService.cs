/*
 * Extracts embedded audio files to the temp folder, records their paths, plays them through a WPF
 * MediaPlayer and deletes them at cleanup. CopyResources must run before PlayAppNotification,
 * because playback looks up the path in the shared static dictionary and an unknown type throws
 * KeyNotFoundException. Playback stays off until AudioEnabled is set.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Windows.Media;
using Acars.Services.Interfaces;
using Serilog;

namespace Acars.Services;

public class AudioService : IAudioService
{
    public static bool AudioEnabled { get; set; } = false;

    /// <summary>
    /// Static, so the paths are shared by all instances; only CopyResources fills it.
    /// </summary>
    private static readonly Dictionary<AudioType, Uri> _paths = new();

    public enum AudioType
    {
        [Display(Name = "chime.wav")]
        Notification
    }

    public void CopyResources()
    {
        var values = AudioTypeExtensions.GetValues();
        foreach (var audioType in values)
        {
            // Uses the first manifest resource whose name contains the enum's string form.
            var resourcePath = Assembly.GetExecutingAssembly().GetManifestResourceNames()
                .FirstOrDefault(l => l.Contains(audioType.ToStringFast()));

            if (string.IsNullOrEmpty(resourcePath))
            {
                Log.Error("Could not find resource {name}", audioType.ToStringFast());
                continue;
            }

            var s = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourcePath);
            if (s == null)
            {
                Log.Error("Could not find resource: {file}", audioType.ToStringFast());
                continue;
            }

            var destinationPath = Path.GetTempPath() + AudioType.Notification.ToStringFast();
            using var writer = File.Create(destinationPath);
            s.CopyTo(writer);

            Log.Verbose("Resource {name} moved to {path}", audioType.ToStringFast(), destinationPath);
            _paths[audioType] = new Uri(destinationPath);
        }
    }

    public void CleanupResources()
    {
        foreach (var pair in _paths)
        {
            // Only files that still exist are deleted; the dictionary entries themselves are kept.
            if (File.Exists(pair.Value.OriginalString))
            {
                File.Delete(pair.Value.OriginalString);
            }
        }
    }

    public void PlayAppNotification(AudioType type)
    {
        if (!AudioEnabled)
        {
            return;
        }

        Log.Verbose("Playing notification {name}", type.ToStringFast());
        // A new player is created on every call, so successive notifications do not share playback
        // state.
        var player = new MediaPlayer();
        player.Open(_paths[type]);
        player.Volume = 100;
        player.Play();
    }
}
