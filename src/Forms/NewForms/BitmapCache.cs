using System.Collections.Generic;
using System.Drawing;

namespace QuabeLor.Forms.NewForms
{
    /// <summary>
    /// Square copies of images and icons at a given size, made once and then reused.
    /// </summary>
    public static class BitmapCache
    {
        private static readonly Dictionary<KeyValuePair<object, int>, Bitmap> _cache =
            new Dictionary<KeyValuePair<object, int>, Bitmap>();

        /// <summary>
        /// The image drawn at size x size pixels; null for a null image.
        /// </summary>
        public static Bitmap GetBitmap(Image img, int size)
        {
            if (img == null) return null;
            return Get(img, size, () => new Bitmap(img, size, size));
        }

        /// <summary>
        /// The icon drawn at size x size pixels; null for a null icon.
        /// </summary>
        public static Bitmap GetBitmap(Icon icon, int size)
        {
            if (icon == null) return null;
            return Get(icon, size, () =>
            {
                using (Bitmap b = icon.ToBitmap()) return new Bitmap(b, size, size);
            });
        }

        private static Bitmap Get(object source, int size, System.Func<Bitmap> make)
        {
            var key = new KeyValuePair<object, int>(source, size);
            lock (_cache)
            {
                Bitmap b;
                if (!_cache.TryGetValue(key, out b))
                {
                    b = make();
                    _cache[key] = b;
                }
                return b;
            }
        }
    }
}
