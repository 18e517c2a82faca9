using System.Collections.Concurrent;
using Acars.Models.Enums;
using Acars.Services.Interfaces;
using Acars.Client.Windows.Services.Audio;
using NAudio.Extras;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using Nuke.Common.IO;

namespace Acars.Client.Windows.Services;

/// <summary>
/// Plays sounds on the chosen DirectSound output device; each file is decoded once and kept.
/// App notifications are the wave files in the Sounds folder beside the program.
/// </summary>
public sealed class AudioService_NAudio : IAudioService
{
    private readonly ConcurrentDictionary<string, CachedSound> _sounds = new();
    private Guid _deviceGuid = DirectSoundOut.DSDEVID_DefaultPlayback;

    public static AbsolutePath SoundsDirectory { get; set; } = (AbsolutePath)AppContext.BaseDirectory / "Sounds";

    public void PlayAppNotification(NotificationAudioFiles notificationType) =>
        PlayFile(SoundsDirectory / notificationType.ToStringFast());

    public void PlayFile(AbsolutePath path)
    {
        try
        {
            var sound = _sounds.GetOrAdd(path, p => new CachedSound(p));
            var output = new DirectSoundOut(_deviceGuid);
            output.PlaybackStopped += (_, _) => output.Dispose();
            output.Init(new SampleToWaveProvider(new CachedSoundProvider(sound)));
            output.Play();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Could not play {path}", path);
        }
    }

    /// <summary> An unknown description selects the default device. </summary>
    public void InitOutputDevice(string deviceDescription)
    {
        var device = DirectSoundOut.Devices.FirstOrDefault(d => d.Description == deviceDescription);
        _deviceGuid = device?.Guid ?? DirectSoundOut.DSDEVID_DefaultPlayback;
    }
}
