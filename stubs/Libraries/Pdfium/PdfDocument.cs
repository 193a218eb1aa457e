// Stand-in of PdfiumAndroid's PdfDocument (com.shockwave.pdfium): an opened document, its metadata and its outline.
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Shockwave.Pdfium
{
    [Register("com/shockwave/pdfium/PdfDocument", DoNotGenerateAcw = true)]
    public class PdfDocument : Java.Lang.Object
    {
        /// <summary>
        /// Keeps the file's bytes, password and page sizes; the real class holds native PDFium
        /// document and page handles instead.
        /// </summary>
        internal PdfDocument(byte[] data, string password, (int Width, int Height)[] sizes)
        {
            Data = data;
            Password = password;
            Sizes = sizes;
        }

        internal byte[] Data { get; }

        internal string Password { get; }

        internal (int Width, int Height)[] Sizes { get; }

        [Register("com/shockwave/pdfium/PdfDocument$Meta", DoNotGenerateAcw = true)]
        public class Meta : Java.Lang.Object
        {
            public string Title { get; internal set; }

            public string Author { get; internal set; }

            public string Subject { get; internal set; }

            public string Keywords { get; internal set; }

            public string Creator { get; internal set; }

            public string Producer { get; internal set; }

            public string CreationDate { get; internal set; }

            public string ModDate { get; internal set; }
        }

        [Register("com/shockwave/pdfium/PdfDocument$Bookmark", DoNotGenerateAcw = true)]
        public class Bookmark : Java.Lang.Object
        {
            public string Title { get; internal set; }

            public long PageIdx { get; internal set; }

            public IList<Bookmark> Children { get; internal set; }
        }
    }
}
