using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Ident.Infrastructure.Utility
{
    /// <summary>
    /// Checks and scales report images against a maximum height and width in pixels.
    /// </summary>
    public static class ReportLogoHelper
    {
        public static bool CheckImageSize(BitmapImage image, double maxHeight, double maxWidth)
        {
            return image.PixelHeight <= maxHeight && image.PixelWidth <= maxWidth;
        }

        /// <summary>
        /// Scales the image down, keeping its aspect ratio, until it fits both limits.
        /// </summary>
        public static BitmapSource ResizeImage(BitmapImage image, double maxHeight, double maxWidth)
        {
            double scale = Math.Min(1, Math.Min(maxHeight / image.PixelHeight, maxWidth / image.PixelWidth));
            var resized = new TransformedBitmap(image, new ScaleTransform(scale, scale));
            resized.Freeze();
            return resized;
        }
    }
}
