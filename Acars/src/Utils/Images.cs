/*
 * Image helpers: scaling a size to fit within limits while keeping its aspect ratio, and copying a
 * GDI+ Bitmap's pixels into a WPF BitmapSource.
 */
using System.Drawing;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BitmapData = System.Drawing.Imaging.BitmapData;
using ImageLockMode = System.Drawing.Imaging.ImageLockMode;
using PixelFormat = System.Drawing.Imaging.PixelFormat;

namespace Acars.Utils;

public static class Images
{
    public static Size ResizeKeepAspect(this Size src, int maxWidth, int maxHeight, bool enlarge = false)
    {
        maxWidth = enlarge ? maxWidth : Math.Min(maxWidth, src.Width);
        maxHeight = enlarge ? maxHeight : Math.Min(maxHeight, src.Height);

        // The smaller of the two ratios makes both sides fit. Example: 400x200 into 100x100 gives
        // min(0.25, 0.5) = 0.25, so 100x50. Without enlarge the limits are clamped to the source,
        // so the ratio never exceeds 1.
        decimal rnd = Math.Min(maxWidth / (decimal)src.Width, maxHeight / (decimal)src.Height);
        return new(
            (int)Math.Round(src.Width * rnd),
            (int)Math.Round(src.Height * rnd)
        );
    }

    public static BitmapSource CreateBitmapSourceFromGdiBitmap(Bitmap bitmap) {
        if (bitmap == null)
            throw new ArgumentNullException("bitmap");
 
        Rectangle rect = new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height);
 
        // Requesting 32bpp ARGB makes GDI+ hand back four bytes per pixel, stored in B, G, R, A
        // order, which matches Bgra32 below.
        BitmapData bitmapData = bitmap.LockBits(
            rect,
            ImageLockMode.ReadWrite,
            PixelFormat.Format32bppArgb);
 
        try {
            // Buffer length assumes a stride of four bytes per pixel.
            int size = rect.Width * rect.Height * 4;
            BitmapSource bsource = BitmapSource.Create(
                bitmap.Width,
                bitmap.Height,
                bitmap.HorizontalResolution,
                bitmap.VerticalResolution,
                PixelFormats.Bgra32,
                null,
                bitmapData.Scan0,
                size,
                bitmapData.Stride);
 
            return bsource;
        } finally {
            // Unlocking sits in finally so the bitmap is released even if Create throws.
            bitmap.UnlockBits(bitmapData);
        }
    }
}
