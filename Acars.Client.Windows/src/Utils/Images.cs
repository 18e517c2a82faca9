using System.Drawing;
using System.Windows.Media.Imaging;

namespace Acars.Client.Windows.Utils;

/// <summary> The image helpers of Acars.Utils.Images, reachable from the views. </summary>
public static class Images
{
    public static Size ResizeKeepAspect(this Size src, int maxWidth, int maxHeight, bool enlarge = false) =>
        Acars.Utils.Images.ResizeKeepAspect(src, maxWidth, maxHeight, enlarge);

    public static BitmapSource CreateBitmapSourceFromGdiBitmap(this Bitmap bitmap) =>
        Acars.Utils.Images.CreateBitmapSourceFromGdiBitmap(bitmap);
}
