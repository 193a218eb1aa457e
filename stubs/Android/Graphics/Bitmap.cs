// Stand-ins of android.graphics' Bitmap, BitmapFactory and Canvas: image bytes and sizes, nothing is drawn.
using System.IO;
using System.Threading.Tasks;

namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height, byte[] data)
        {
            Width = width;
            Height = height;
            Data = data;
        }

        public int Width { get; }

        public int Height { get; }

        internal byte[] Data { get; }

        /// <summary>
        /// Ignores config and holds no pixels, unlike Android, which allocates them.
        /// </summary>
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, null);

        public sealed class Config : Java.Lang.Object
        {
            public static Config Argb8888 { get; } = new Config();
        }
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Keeps the bytes; the size is read from a PNG header and is 0 for other formats.
        /// </summary>
        public static async Task<Bitmap> DecodeStreamAsync(Stream stream)
        {
            var buffer = new MemoryStream();
            await stream.CopyToAsync(buffer);
            var data = buffer.ToArray();
            var png = data.Length > 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
            return new Bitmap(png ? ReadInt(data, 16) : 0, png ? ReadInt(data, 20) : 0, data);
        }

        static int ReadInt(byte[] data, int offset) => data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3];
    }

    public class Canvas : Java.Lang.Object
    {
        /// <summary>
        /// Keeps just the size; unlike Android, the canvas draws nothing into the bitmap.
        /// </summary>
        public Canvas(Bitmap bitmap)
        {
            Width = bitmap.Width;
            Height = bitmap.Height;
        }

        public int Width { get; }

        public int Height { get; }
    }
}
