using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace QuabeLor.Resources
{
    /// <summary>
    /// The application's images, looked up by name. They are files in the Resources folder beside
    /// the program (name.ico for an icon, name.png or name.bmp for a picture); a name with no file
    /// gives null, as a resource lookup does for a name it does not hold.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, object> _cache = new Dictionary<string, object>();

        public static Icon GetIcon(string name)
        {
            return Load(name, new[] { ".ico" }, path => new Icon(path)) as Icon;
        }

        public static Bitmap GetBitmap(string name)
        {
            return Load(name, new[] { ".png", ".bmp" }, path => new Bitmap(path)) as Bitmap;
        }

        private static object Load(string name, string[] extensions, Func<string, object> open)
        {
            if (string.IsNullOrEmpty(name)) return null;
            lock (_cache)
            {
                object res;
                if (_cache.TryGetValue(name + extensions[0], out res)) return res;
                res = null;
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
                foreach (string ext in extensions)
                {
                    string path = Path.Combine(dir, name + ext);
                    if (File.Exists(path)) { res = open(path); break; }
                }
                _cache[name + extensions[0]] = res;
                return res;
            }
        }

        /// <summary>
        /// A plain transparent 16 x 16 icon, built once: it stands in for an icon the program has
        /// no file for, so code that draws a named icon still gets one.
        /// </summary>
        internal static Icon Blank
        {
            get
            {
                lock (_cache)
                {
                    if (_blank == null) _blank = new Icon(new MemoryStream(BlankIcoBytes()));
                    return _blank;
                }
            }
        }
        private static Icon _blank;

        private static byte[] BlankIcoBytes()
        {
            const int size = 16;
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            int image = 40 + size * size * 4 + size * 4;
            // ICONDIR and its one ICONDIRENTRY
            w.Write((short)0); w.Write((short)1); w.Write((short)1);
            w.Write((byte)size); w.Write((byte)size); w.Write((byte)0); w.Write((byte)0);
            w.Write((short)1); w.Write((short)32); w.Write(image); w.Write(6 + 16);
            // BITMAPINFOHEADER (height doubled for the AND mask), then the transparent pixels
            w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)32);
            w.Write(0); w.Write(size * size * 4 + size * 4); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            w.Write(new byte[size * size * 4]);
            for (int i = 0; i < size; i++) w.Write(-1);
            w.Flush();
            return ms.ToArray();
        }
    }
}
