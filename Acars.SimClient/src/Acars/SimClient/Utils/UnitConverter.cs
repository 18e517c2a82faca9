using System;

namespace Acars.SimClient.Utils;

public static class UnitConverter
{
    ///     <summary>
    ///         Converts an array of BCD-coded bytes to an integer
    ///     </summary>
    ///     <param name="bcd">BCD-coded bytes</param>
    ///     <returns></returns>
    public static uint BCD5ToInt(byte[] bcd)
    {
        uint num = 0;
        for (var i = 0; i < bcd.Length; ++i)
        {
            // Byte i holds digit 2i in its low nibble and digit 2i+1 in its high nibble, so {0x45,
            // 0x23} gives 2345.
            var exponent = (int)Math.Pow(10, i * 2);
            num += (uint)((bcd[i] & 0x0F) * exponent);
            exponent = (int)Math.Pow(10, i * 2 + 1);
            num += (uint)((bcd[i] >> 4) * exponent);
        }

        return num;
    }

    /// <summary>
    ///     Converts a 32-bit integer to an array of BCD-coded bytes
    /// </summary>
    /// <param name="numericvalue">Numeric value</param>
    /// <param name="bytesize">Number of bytes</param>
    /// <returns></returns>
    public static byte[] IntToBCD5(uint numericvalue, int bytesize = 5)
    {
        var bcd = new byte[bytesize];
        for (var i = 0; i < bytesize; i++) bcd[i] = 0;
        // Only bytesize*2 digits are kept: 2345 gives {0x45, 0x23} with bytesize 2, {0x45} with
        // bytesize 1.
        for (var i = 0; i < bytesize * 2; i++)
        {
            var d = numericvalue % 10;
            bcd[i / 2] |= (byte)(d << i % 2 * 4);
            numericvalue /= 10;
        }

        return bcd;
    }
}
