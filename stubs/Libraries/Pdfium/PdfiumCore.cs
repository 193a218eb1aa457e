// Stand-in of PdfiumAndroid's PdfiumCore (com.shockwave.pdfium): opens, measures and renders PDF pages with Docnet.Core (PDFium).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Android.Content;
using Android.Runtime;
using Docnet.Core;
using Docnet.Core.Models;

namespace Com.Shockwave.Pdfium
{
    [Register("com/shockwave/pdfium/PdfiumCore", DoNotGenerateAcw = true)]
    public class PdfiumCore : Java.Lang.Object
    {
        /// <summary>
        /// PDFium serves one call at a time.
        /// </summary>
        static readonly object Lock = new object();

        public PdfiumCore(Context ctx)
        {
        }

        /// <summary>
        /// Opens the document (a broken file or wrong password throws) and reads its page sizes in points.
        /// </summary>
        public PdfDocument NewDocument(byte[] data, string password)
        {
            lock (Lock)
            {
                using (var reader = DocLib.Instance.GetDocReader(data, password, new PageDimensions(1d)))
                {
                    var sizes = Enumerable.Range(0, reader.GetPageCount()).Select(i =>
                    {
                        using (var page = reader.GetPageReader(i))
                        {
                            return (page.GetPageWidth(), page.GetPageHeight());
                        }
                    }).ToArray();
                    return new PdfDocument(data, password, sizes);
                }
            }
        }

        public int GetPageCount(PdfDocument doc) => doc.Sizes.Length;

        /// <summary>
        /// Any page index is answered here; the real core returns 0 for a page not first opened
        /// with openPage.
        /// </summary>
        public int GetPageWidthPoint(PdfDocument doc, int index) => doc.Sizes[index].Width;

        public int GetPageHeightPoint(PdfDocument doc, int index) => doc.Sizes[index].Height;

        /// <summary>
        /// Renders a page scaled to the given width: BGRA pixels, and the page's text.
        /// </summary>
        public (byte[] Pixels, string Text) RenderPage(PdfDocument doc, int pageIndex, int width)
        {
            lock (Lock)
            {
                using (var reader = DocLib.Instance.GetDocReader(doc.Data, doc.Password, new PageDimensions((double)width / doc.Sizes[pageIndex].Width)))
                using (var page = reader.GetPageReader(pageIndex))
                {
                    return (page.GetImage(), page.GetText());
                }
            }
        }

        public PdfDocument.Meta GetDocumentMeta(PdfDocument doc) => Read(doc, d => new PdfDocument.Meta
        {
            Title = Text(d, "Title"),
            Author = Text(d, "Author"),
            Subject = Text(d, "Subject"),
            Keywords = Text(d, "Keywords"),
            Creator = Text(d, "Creator"),
            Producer = Text(d, "Producer"),
            CreationDate = Text(d, "CreationDate"),
            ModDate = Text(d, "ModDate"),
        });

        public IList<PdfDocument.Bookmark> GetTableOfContents(PdfDocument doc) => Read(doc, d => Bookmarks(d, FPDFBookmark_GetFirstChild(d, IntPtr.Zero)));

        /// <summary>
        /// Opens the document with PDFium directly for what Docnet does not read (metadata, outline).
        /// </summary>
        static T Read<T>(PdfDocument doc, Func<IntPtr, T> read)
        {
            lock (Lock)
            {
                _ = DocLib.Instance; // initialises PDFium
                var pin = GCHandle.Alloc(doc.Data, GCHandleType.Pinned);
                var handle = FPDF_LoadMemDocument(pin.AddrOfPinnedObject(), doc.Data.Length, doc.Password);
                try
                {
                    return read(handle);
                }
                finally
                {
                    FPDF_CloseDocument(handle);
                    pin.Free();
                }
            }
        }

        static List<PdfDocument.Bookmark> Bookmarks(IntPtr doc, IntPtr bookmark)
        {
            var list = new List<PdfDocument.Bookmark>();
            for (; bookmark != IntPtr.Zero; bookmark = FPDFBookmark_GetNextSibling(doc, bookmark))
            {
                var title = new byte[FPDFBookmark_GetTitle(bookmark, null, 0)];
                FPDFBookmark_GetTitle(bookmark, title, (uint)title.Length);
                var dest = FPDFBookmark_GetDest(doc, bookmark);
                list.Add(new PdfDocument.Bookmark
                {
                    Title = Utf16(title),
                    PageIdx = dest == IntPtr.Zero ? -1 : FPDFDest_GetDestPageIndex(doc, dest),
                    Children = Bookmarks(doc, FPDFBookmark_GetFirstChild(doc, bookmark)),
                });
            }
            return list;
        }

        static string Text(IntPtr doc, string tag)
        {
            var text = new byte[FPDF_GetMetaText(doc, tag, null, 0)];
            FPDF_GetMetaText(doc, tag, text, (uint)text.Length);
            return Utf16(text);
        }

        static string Utf16(byte[] text) => Encoding.Unicode.GetString(text).TrimEnd('\0');

        [DllImport("pdfium")]
        static extern IntPtr FPDF_LoadMemDocument(IntPtr data, int size, string password);

        [DllImport("pdfium")]
        static extern void FPDF_CloseDocument(IntPtr document);

        [DllImport("pdfium")]
        static extern uint FPDF_GetMetaText(IntPtr document, string tag, byte[] buffer, uint length);

        [DllImport("pdfium")]
        static extern IntPtr FPDFBookmark_GetFirstChild(IntPtr document, IntPtr bookmark);

        [DllImport("pdfium")]
        static extern IntPtr FPDFBookmark_GetNextSibling(IntPtr document, IntPtr bookmark);

        [DllImport("pdfium")]
        static extern uint FPDFBookmark_GetTitle(IntPtr bookmark, byte[] buffer, uint length);

        [DllImport("pdfium")]
        static extern IntPtr FPDFBookmark_GetDest(IntPtr document, IntPtr bookmark);

        [DllImport("pdfium")]
        static extern int FPDFDest_GetDestPageIndex(IntPtr document, IntPtr dest);
    }
}
