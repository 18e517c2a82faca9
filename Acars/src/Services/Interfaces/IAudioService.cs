/*
 * Declares playback of built-in notification sounds or any file, with the output device chosen by
 * its description.
 */
using Acars.Models.Enums;
using Nuke.Common.IO;

namespace Acars.Services.Interfaces;

public interface IAudioService
{
    void PlayAppNotification(NotificationAudioFiles notificationType);
    void PlayFile(AbsolutePath path);
    void InitOutputDevice(string deviceDescription);
}
