// Stand-in of the app's backend: the PDF files it serves (quote, invoice, privacy policy, terms), written by hand.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Server
{
    /// <summary>Writes text-only PDF files: one list of lines a page, the first line a bold heading, Helvetica throughout.</summary>
    public static class Pdf
    {
        const int Width = 95;

        public static byte[] Write(params IList<string>[] pages)
        {
            var objs = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>", null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>"
            };
            var kids = new List<string>();
            foreach (var page in pages)
            {
                var text = new StringBuilder($"BT /F2 16 Tf 50 790 Td ({Esc(page[0])}) Tj /F1 10 Tf 14 TL 0 -14 Td");
                foreach (var line in page.Skip(1).SelectMany(Wrap)) text.Append($" T* ({Esc(line)}) Tj");
                text.Append(" ET");
                var n = objs.Count;
                kids.Add($"{n + 1} 0 R");
                objs.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents {n + 2} 0 R >>");
                objs.Add($"<< /Length {text.Length} >>\nstream\n{text}\nendstream");
            }
            objs[1] = $"<< /Type /Pages /Kids [{string.Join(" ", kids)}] /Count {pages.Length} >>";
            // Latin-1 writes one byte a character, so string lengths are byte offsets.
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objs.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objs[i]}\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append($"xref\n0 {objs.Count + 1}\n0000000000 65535 f \n");
            foreach (var o in offsets) pdf.Append($"{o:D10} 00000 n \n");
            pdf.Append($"trailer\n<< /Size {objs.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.Latin1.GetBytes(pdf.ToString());
        }

        static string Esc(string s) => new string(s.Select(c => c > 255 ? '?' : c).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");

        static IEnumerable<string> Wrap(string line)
        {
            while (line.Length > Width)
            {
                var cut = line.LastIndexOf(' ', Width);
                if (cut <= 0) cut = Width;
                yield return line[..cut];
                line = line[cut..].TrimStart();
            }
            yield return line;
        }
    }

    public sealed partial class Store
    {
        /// <summary>The quote: one page with the parties, the priced rows and the appointment.</summary>
        public byte[] QuotePdf(int quote)
        {
            var e = E(quote);
            var page = new List<string> { $"Preventivo {Serial("P", e)} del {e.Created[..10]}" };
            page.AddRange(Parties(e));
            page.AddRange(e.Pro == 0 ? new[] { "", "In attesa di un professionista disponibile." } : Rows(e));
            page.AddRange(new[] { "", $"Stato: {States[e.State].Name}", $"Appuntamento: {(e.ClientAppointment != "" ? e.ClientAppointment : e.Appointment)}", e.NoteForClient });
            return Pdf.Write(page);
        }

        /// <summary>The invoice of a finished job: the rows on the first page, totals and payment on the second.</summary>
        public byte[] InvoicePdf(int quote)
        {
            var e = E(quote);
            if (e.State is not (St.Unpaid or St.Paid)) throw Missing("Fattura non ancora emessa");
            var first = new List<string> { $"Fattura {Serial("F", e)} del {e.Closed[..10]}", $"Riferimento: preventivo {Serial("P", e)}" };
            first.AddRange(Parties(e));
            first.AddRange(Rows(e));
            var second = new List<string>
            {
                "Riepilogo", $"Imponibile: {M(Totals(e.Products).Net + Totals(e.Labour).Net)} EUR",
                $"IVA {S(Vat)}%: {M(Totals(e.Products).Tax + Totals(e.Labour).Tax)} EUR", $"Totale fattura: {M(Total(e))} EUR", "",
                $"Metodo di pagamento: {C.PaymentMethods.GetValueOrDefault(e.Payment, "-")}",
                e.State == St.Paid ? "Fattura pagata." : "Fattura da pagare: puoi saldarla dall'app."
            };
            return Pdf.Write(first, second);
        }

        public byte[] TextPdf(string name) => Pdf.Write(name == "privacy" ? C.Privacy : C.Terms);

        IEnumerable<string> Parties(Estimate e)
        {
            var u = U(e.UserId);
            var p = P(e.Pro);
            yield return "";
            yield return $"Cliente: {u.user_name}" + (u.user_vat != "" ? $" - C.F./P.IVA {u.user_vat}" : "");
            yield return $"Luogo dell'intervento: {e.Address}, {e.Cap} {e.City} ({e.Province})";
            yield return $"Telefono: {u.user_mobile} {u.user_fixed_phone}";
            if (p != null) yield return $"Professionista: {p.Name}, {p.Address}, {p.Cap} {p.City} - P.IVA {p.Vat}";
            if (e.Technician != null) yield return $"Tecnico: {e.Technician.Name}";
            yield return $"Servizio: {I(e.Service).Name}{(e.Type == "emergent" ? " (urgente)" : "")} - {string.Join(", ", e.Options.Select(o => I(o).Name))}";
            if (e.Note != "") yield return $"Note: {e.Note}";
        }

        IEnumerable<string> Rows(Estimate e)
        {
            foreach (var (title, lines) in new[] { ("Prodotti", e.Products), ("Manodopera e interventi", e.Labour) })
            {
                var (net, tax, gross) = Totals(lines);
                yield return "";
                yield return title;
                foreach (var l in lines)
                    yield return $"{l.Code}  {l.Text}  {S(l.Qty)} {l.Unit} x {M(l.Price)} EUR" + (l.Discount > 0 ? $" sconto {S(l.Discount)}%" : "") + $" = {M(l.Total)} EUR";
                yield return $"Imponibile {M(net)} EUR + IVA {M(tax)} EUR = {M(gross)} EUR";
            }
            yield return "";
            yield return $"Totale: {M(Total(e))} EUR";
        }
    }
}
