/*
 * Decodes an audio file with Media Foundation, resamples it to 44.1 kHz 32-bit float with the
 * source channel count, and keeps the whole result in memory as a float array with its format.
 */
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Acars.Client.Windows.Services.Audio;

public class CachedResamplingSound
{
    public CachedResamplingSound(string audioFileName)
    {
        using (var audioFileReader = new MediaFoundationReader(audioFileName))
        using (var resampler = new MediaFoundationResampler(audioFileReader,
                   WaveFormat.CreateIeeeFloatWaveFormat(44100, audioFileReader.WaveFormat.Channels)))
        {
            WaveFormat = resampler.WaveFormat;

            var wholeFile = new List<byte>((int)(audioFileReader.Length / 4));
            int read;
            // Reads in chunks of SampleRate × Channels bytes; for stereo that is 88,200 bytes, or
            // 11,025 float frames, a quarter second.
            var buffer = new byte[resampler.WaveFormat.SampleRate * resampler.WaveFormat.Channels];
            while ((read = resampler.Read(buffer, 0, buffer.Length)) > 0)
                wholeFile.AddRange(buffer.Take(read));

            AudioData = ToFloat(wholeFile.ToArray());
        }
    }

    public float[] AudioData { get; }
    public WaveFormat WaveFormat { get; }

    private static float[] ToFloat(byte[] byte_array)
    {
        var list = new List<float>();
        // Every four bytes become one float; a trailing remainder under four bytes is dropped.
        for (var i = 0; i < byte_array.Length / 4; i++)
        {
            list.Add(BitConverter.ToSingle(byte_array, i * 4));
        }

        return list.ToArray();
    }
}
