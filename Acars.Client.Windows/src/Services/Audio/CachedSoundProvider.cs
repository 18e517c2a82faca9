/*
 * Plays a CachedSound once as an NAudio sample provider by copying from its float data at a
 * running position.
 */
using NAudio.Extras;
using NAudio.Wave;
using System;

namespace Acars.Client.Windows.Services.Audio;

public class CachedSoundProvider : ISampleProvider
{
    private readonly CachedSound cachedSound;
    private long position;

    public CachedSoundProvider(CachedSound cachedSound)
    {
        this.cachedSound = cachedSound;
    }

    public int Read(float[] buffer, int offset, int count)
    {
        // With 10 samples left and count 100 it copies 10; the next call returns 0, ending
        // playback, since position is never reset.
        var availableSamples = Math.Min(cachedSound.AudioData.Length - position, count);
        Array.Copy(cachedSound.AudioData, position, buffer, offset, availableSamples);
        position += availableSamples;
        return (int)availableSamples;
    }

    public WaveFormat WaveFormat => cachedSound.WaveFormat;
}
