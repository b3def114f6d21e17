// Stand-in replacement of the Xfinium.Pdf members PDFGenerator calls (colors, brushes, alignment,
// TrueType fonts), drawing through PdfSharpCore. Not the vendor library; only what PDFGenerator uses.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using PdfSharpCore.Fonts;

namespace Xfinium.Pdf.Graphics
{
    public enum PdfGraphicAlign { Near, Center, Far }

    public sealed class PdfRgbColor
    {
        private PdfRgbColor(byte r, byte g, byte b) { R = r; G = g; B = b; }
        internal byte R { get; }
        internal byte G { get; }
        internal byte B { get; }
        public static PdfRgbColor Black { get; } = new PdfRgbColor(0, 0, 0);
        public static PdfRgbColor Gray { get; } = new PdfRgbColor(128, 128, 128);
    }

    public sealed class PdfBrush
    {
        public PdfBrush(PdfRgbColor color) { Color = color ?? throw new ArgumentNullException(nameof(color)); }
        internal PdfRgbColor Color { get; }
    }

    /// <summary>A TrueType font loaded from a stream. <see cref="Bold"/> asks for bold; it is simulated
    /// when the font file itself is not a bold face.</summary>
    public sealed class PdfAnsiTrueTypeFont
    {
        public PdfAnsiTrueTypeFont(Stream stream, double size, bool embed)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream), "Font stream is null (missing embedded resource?).");
            using var ms = new MemoryStream();
            stream.CopyTo(ms);
            Family = TrueTypeFontResolver.Register(ms.ToArray());
            Size = size;
        }

        public PdfAnsiTrueTypeFont(PdfAnsiTrueTypeFont font)
        {
            if (font == null) throw new ArgumentNullException(nameof(font));
            Family = font.Family;
            Size = font.Size;
            Bold = font.Bold;
        }

        internal string Family { get; }
        public double Size { get; set; }
        public bool Bold { get; set; }
    }
}

namespace Xfinium.Pdf
{
    /// <summary>Serves the bytes of fonts loaded by PdfAnsiTrueTypeFont to PdfSharpCore. Installed once
    /// as GlobalFontSettings.FontResolver (static constructor, therefore thread-safe).</summary>
    internal sealed class TrueTypeFontResolver : IFontResolver
    {
        private static readonly ConcurrentDictionary<string, (byte[] Data, bool IsBold)> Fonts = new();
        private static readonly object InstallLock = new();
        private static bool _installed;

        internal static void EnsureInstalled()
        {
            lock (InstallLock)
            {
                if (_installed) return;
                GlobalFontSettings.FontResolver = new TrueTypeFontResolver();
                _installed = true;
            }
        }

        /// <summary>Registers font bytes (deduplicated by content) and returns their family name.</summary>
        internal static string Register(byte[] data)
        {
            EnsureInstalled();
            string family = "XfTT-" + Convert.ToHexString(SHA256.HashData(data), 0, 8);
            Fonts.TryAdd(family, (data, IsBoldFace(data)));
            return family;
        }

        // Bit 0 of macStyle in the 'head' table marks a bold face.
        private static bool IsBoldFace(byte[] d)
        {
            int U16(int o) => (d[o] << 8) | d[o + 1];
            int numTables = d.Length >= 12 ? U16(4) : 0;
            for (int i = 0, rec = 12; i < numTables && rec + 16 <= d.Length; i++, rec += 16)
            {
                if (d[rec] != 'h' || d[rec + 1] != 'e' || d[rec + 2] != 'a' || d[rec + 3] != 'd') continue;
                int off = (d[rec + 8] << 24) | (d[rec + 9] << 16) | (d[rec + 10] << 8) | d[rec + 11];
                return off + 46 <= d.Length && (U16(off + 44) & 1) != 0;
            }
            return false;
        }

        internal static bool NeedsBoldSimulation(string family) => Fonts.TryGetValue(family, out var f) && !f.IsBold;

        public string DefaultFontName => Fonts.Keys.FirstOrDefault();

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            if (familyName == null || !Fonts.TryGetValue(familyName, out var f))
            {
                familyName = DefaultFontName;
                if (familyName == null || !Fonts.TryGetValue(familyName, out f)) return null;
            }
            return new FontResolverInfo(familyName, isBold && !f.IsBold, isItalic);
        }

        public byte[] GetFont(string faceName) => Fonts.TryGetValue(faceName, out var f) ? f.Data : null;
    }
}
