/*
 * Notification sounds, each tied to a wav file name through its Display attribute.
 */
using System.ComponentModel.DataAnnotations;

namespace Acars.Models.Enums;

public enum NotificationAudioFiles
{
    [Display(Name = "chime.wav")]
    Notification_Chime,
    [Display(Name = "hilo_chime.wav")]
    Notification_HiLowChime
}
