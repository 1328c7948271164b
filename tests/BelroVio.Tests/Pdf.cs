/*
 * Builds a PDF in memory and writes it to disk. Each object gets the next number, a
 * cross-reference table records the byte offset of each object, and the trailer names object 1 as
 * the root and points at the table. Image builds an image stream object and Flate compresses bytes
 * for it.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.util.zlib;

namespace BelroVio.Tests
{
    // Writes small PDF files for the tests: object 1 is the catalog, object 2 the page tree, then the given objects.
    // Image leaves out the ColorSpace or Filter entry that is given as null.
    static class Pdf
    {
        public static void Write(string path, string pages, params byte[][] objects)
        {
            List<byte[]> all = new List<byte[]> { Ascii("<< /Type /Catalog /Pages 2 0 R >>"), Ascii(pages) };
            all.AddRange(objects);
            MemoryStream pdf = new MemoryStream();
            Append(pdf, "%PDF-1.4\n");
            List<long> offsets = new List<long>();
            for (int i = 0; i < all.Count; i++)
            {
                // Each offset is taken before the "N 0 obj" header, because a cross-reference
                // entry points at that header.
                offsets.Add(pdf.Position);
                Append(pdf, (i + 1) + " 0 obj\n");
                pdf.Write(all[i], 0, all[i].Length);
                Append(pdf, "\nendobj\n");
            }
            long xref = pdf.Position;
            // The count is one more than the object count because entry 0 is the free head; three
            // images make 5 objects, so the line is "0 6".
            Append(pdf, "xref\n0 " + (all.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                Append(pdf, offset.ToString("D10") + " 00000 n \n");
            Append(pdf, "trailer\n<< /Size " + (all.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            File.WriteAllBytes(path, pdf.ToArray());
        }

        public static byte[] Image(string filter, int width, int height, string colorspace, int bpc, byte[] data)
        {
            MemoryStream stream = new MemoryStream();
            Append(stream, "<< /Type /XObject /Subtype /Image /Width " + width + " /Height " + height + (colorspace == null ? "" : " /ColorSpace " + colorspace)
                + " /BitsPerComponent " + bpc + (filter == null ? "" : " /Filter " + filter) + " /Length " + data.Length + " >>\nstream\n");
            stream.Write(data, 0, data.Length);
            Append(stream, "\nendstream");
            return stream.ToArray();
        }

        public static byte[] Flate(byte[] data)
        {
            MemoryStream compressed = new MemoryStream();
            // Disposing the deflater ends the compressed stream before its bytes are read.
            using (ZDeflaterOutputStream zip = new ZDeflaterOutputStream(compressed))
                zip.Write(data, 0, data.Length);
            return compressed.ToArray();
        }

        public static byte[] Ascii(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        static void Append(MemoryStream stream, string text)
        {
            byte[] bytes = Ascii(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
