// Stand-in for NAudio.Extras (NAudio.Extras.CachedSound): a wave file decoded once into float samples.
using NAudio.Wave;

namespace NAudio.Extras;

public class CachedSound
{
    public CachedSound(string audioFileName)
    {
        // Only WAV opens here, whereas NAudio's CachedSound uses AudioFileReader, which also reads
        // MP3.
        using var reader = new WaveFileReader(audioFileName);
        var sampleProvider = reader.ToSampleProvider();
        WaveFormat = sampleProvider.WaveFormat;
        var wholeFile = new List<float>((int)(reader.Length / 4));
        var buffer = new float[WaveFormat.SampleRate * WaveFormat.Channels];
        int read;
        while ((read = sampleProvider.Read(buffer, 0, buffer.Length)) > 0)
            wholeFile.AddRange(buffer.Take(read));
        AudioData = wholeFile.ToArray();
    }

    public float[] AudioData { get; }

    public WaveFormat WaveFormat { get; }
}
