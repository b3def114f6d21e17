// Stand-in replacement of the Xfinium.Pdf flow-document members PDFGenerator calls (document, page
// defaults, tables with rows and string cells), laid out and drawn through PdfSharpCore.
// Layout: contents flow top to bottom; a table spans the page content width with equal column widths;
// a row moves to a new page when it does not fit. Text longer than its cell spills over neighbouring
// empty cells of the same row (rightwards when Near-aligned, leftwards when Far-aligned), then wraps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using Xfinium.Pdf.Graphics;

namespace Xfinium.Pdf.FlowDocument
{
    public sealed class PdfFlowPageMargins
    {
        public double Left { get; set; } = 36;
        public double Top { get; set; } = 36;
        public double Right { get; set; } = 36;
        public double Bottom { get; set; } = 36;
    }

    public sealed class PdfFlowPageDefaults
    {
        public double Width { get; set; } = 595;
        public double Height { get; set; } = 842;
        public PdfFlowPageMargins Margins { get; } = new PdfFlowPageMargins();
    }

    public sealed class PdfFlowDocumentDefaults
    {
        public PdfFlowPageDefaults PageDefaults { get; } = new PdfFlowPageDefaults();
    }

    public abstract class PdfFlowContent
    {
        internal abstract void Render(PdfFlowDocument.Renderer r);
    }

    public sealed class PdfFlowDocument
    {
        private readonly PdfFlowDocumentDefaults _defaults;
        private readonly List<PdfFlowContent> _contents = new();

        public PdfFlowDocument(PdfFlowDocumentDefaults defaults) { _defaults = defaults ?? new PdfFlowDocumentDefaults(); }

        public void AddContent(PdfFlowContent content) => _contents.Add(content ?? throw new ArgumentNullException(nameof(content)));

        /// <summary>Lays out all content and writes the PDF; the stream is left open.</summary>
        public void Save(Stream stream)
        {
            TrueTypeFontResolver.EnsureInstalled();
            using var pdf = new PdfDocument();
            var r = new Renderer(pdf, _defaults.PageDefaults);
            foreach (var c in _contents) c.Render(r);
            r.Close();
            pdf.Save(stream, false);
        }

        internal sealed class Renderer
        {
            private readonly PdfDocument _pdf;
            private readonly PdfFlowPageDefaults _page;
            private readonly Dictionary<(string, double, bool), XFont> _fonts = new();
            internal XGraphics Gfx;
            internal double Y;

            internal Renderer(PdfDocument pdf, PdfFlowPageDefaults page) { _pdf = pdf; _page = page; NewPage(); }

            internal double Left => _page.Margins.Left;
            internal double ContentWidth => _page.Width - _page.Margins.Left - _page.Margins.Right;

            private void NewPage()
            {
                Gfx?.Dispose();
                var p = _pdf.AddPage();
                p.Width = XUnit.FromPoint(_page.Width);
                p.Height = XUnit.FromPoint(_page.Height);
                Gfx = XGraphics.FromPdfPage(p);
                Y = _page.Margins.Top;
            }

            /// <summary>Starts a new page unless <paramref name="height"/> fits below Y (or the page is still empty).</summary>
            internal void EnsureSpace(double height)
            {
                if (Y + height > _page.Height - _page.Margins.Bottom && Y > _page.Margins.Top) NewPage();
            }

            internal XFont Font(PdfAnsiTrueTypeFont f)
            {
                var key = (f.Family, f.Size, f.Bold);
                if (!_fonts.TryGetValue(key, out var x))
                    _fonts[key] = x = new XFont(f.Family, f.Size, f.Bold ? XFontStyle.Bold : XFontStyle.Regular,
                        new XPdfFontOptions(PdfFontEncoding.Unicode));
                if (f.Bold && TrueTypeFontResolver.NeedsBoldSimulation(f.Family)) SimulateBold(x);
                return x;
            }

            // PdfSharpCore 1.3.67 drops the resolver's MustSimulateBold, although its PDF renderer honours
            // the glyph typeface's StyleSimulations (fill+stroke text). Restore the flag; if the private
            // members change in another version the text simply stays regular.
            private static void SimulateBold(XFont font)
            {
                const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                var glyphTypeface = typeof(XFont).GetProperty("GlyphTypeface", Any)?.GetValue(font);
                glyphTypeface?.GetType().GetField("_styleSimulations", Any)?.SetValue(glyphTypeface, XStyleSimulations.BoldSimulation);
            }

            internal void Close() => Gfx?.Dispose();
        }
    }

    public class PdfFlowTableCell
    {
        internal PdfFlowTableCell() { }
        public PdfGraphicAlign HorizontalAlign { get; set; } = PdfGraphicAlign.Near;
        public PdfGraphicAlign VerticalAlign { get; set; } = PdfGraphicAlign.Near;
        public int ColSpan { get; set; } = 1;
    }

    public sealed class PdfFlowTableStringCell : PdfFlowTableCell
    {
        internal PdfFlowTableStringCell(string text) { Text = text ?? string.Empty; }
        internal string Text { get; }
        public PdfAnsiTrueTypeFont Font { get; set; }
    }

    public sealed class PdfFlowTableRow
    {
        internal readonly List<PdfFlowTableCell> CellList = new();
        internal double? MinHeightValue;
        public IReadOnlyList<PdfFlowTableCell> Cells => CellList;
        public PdfBrush Background { get; set; }
        /// <summary>Minimum height of this row; when not set the table's MinRowHeight applies.</summary>
        public double MinHeight { get => MinHeightValue ?? 0; set => MinHeightValue = value; }
    }

    public sealed class PdfFlowTableRowCollection
    {
        internal readonly List<PdfFlowTableRow> Items = new();
        internal PdfFlowTableRowCollection() { }

        public PdfFlowTableRow AddRowWithCells(params string[] texts)
        {
            var row = new PdfFlowTableRow();
            foreach (var t in texts) row.CellList.Add(new PdfFlowTableStringCell(t));
            Items.Add(row);
            return row;
        }
    }

    public sealed class PdfFlowTableContent : PdfFlowContent
    {
        private const double PadH = 1.5, PadV = 1.5;
        private readonly int _columns;

        public PdfFlowTableContent(int columns)
        {
            if (columns < 1) throw new ArgumentOutOfRangeException(nameof(columns));
            _columns = columns;
        }

        public PdfFlowTableRowCollection Rows { get; } = new PdfFlowTableRowCollection();
        public double MinRowHeight { get; set; }

        internal override void Render(PdfFlowDocument.Renderer r)
        {
            double colW = r.ContentWidth / _columns;
            foreach (var row in Rows.Items)
            {
                // Place cells on columns, then widen text cells over empty neighbours.
                var n = row.CellList.Count;
                var start = new int[n]; var span = new int[n];
                for (int i = 0, c = 0; i < n; i++) { start[i] = Math.Min(c, _columns); span[i] = start[i] >= _columns ? 0 : Math.Clamp(row.CellList[i].ColSpan, 1, _columns - start[i]); c += span[i]; }
                bool Empty(int i) => row.CellList[i] is not PdfFlowTableStringCell s || s.Text.Length == 0;

                var lines = new List<string>[n]; var x0 = new double[n]; var x1 = new double[n];
                double height = row.MinHeightValue ?? MinRowHeight;
                for (int i = 0; i < n; i++)
                {
                    x0[i] = r.Left + start[i] * colW; x1[i] = x0[i] + span[i] * colW;
                    if (Empty(i) || span[i] == 0) continue;
                    var cell = (PdfFlowTableStringCell)row.CellList[i];
                    var font = r.Font(cell.Font ?? throw new InvalidOperationException("PdfFlowTableStringCell with text needs a Font."));
                    double need = r.Gfx.MeasureString(cell.Text, font).Width + 2 * PadH;
                    if (cell.HorizontalAlign == PdfGraphicAlign.Near)
                        for (int j = i + 1; j < n && Empty(j) && x1[i] - x0[i] < need; j++) x1[i] += span[j] * colW;
                    else if (cell.HorizontalAlign == PdfGraphicAlign.Far)
                        for (int j = i - 1; j >= 0 && Empty(j) && x1[i] - x0[i] < need; j--) x0[i] -= span[j] * colW;
                    lines[i] = Wrap(r.Gfx, cell.Text, font, x1[i] - x0[i] - 2 * PadH);
                    height = Math.Max(height, lines[i].Count * font.GetHeight() + 2 * PadV);
                }

                r.EnsureSpace(height);
                if (row.Background != null)
                {
                    var col = row.Background.Color;
                    r.Gfx.DrawRectangle(new XSolidBrush(XColor.FromArgb(col.R, col.G, col.B)), r.Left, r.Y, r.ContentWidth, height);
                }
                for (int i = 0; i < n; i++)
                {
                    if (lines[i] == null) continue;
                    var cell = (PdfFlowTableStringCell)row.CellList[i];
                    var font = r.Font(cell.Font);
                    double lh = font.GetHeight(), textH = lines[i].Count * lh;
                    double y = cell.VerticalAlign switch
                    {
                        PdfGraphicAlign.Center => r.Y + (height - textH) / 2,
                        PdfGraphicAlign.Far => r.Y + height - PadV - textH,
                        _ => r.Y + PadV,
                    };
                    foreach (var line in lines[i])
                    {
                        double w = r.Gfx.MeasureString(line, font).Width;
                        double x = cell.HorizontalAlign switch
                        {
                            PdfGraphicAlign.Center => (x0[i] + x1[i] - w) / 2,
                            PdfGraphicAlign.Far => x1[i] - PadH - w,
                            _ => x0[i] + PadH,
                        };
                        r.Gfx.DrawString(line, font, XBrushes.Black, x, y, XStringFormats.TopLeft);
                        y += lh;
                    }
                }
                r.Y += height;
            }
        }

        // Greedy word wrap; a single word wider than the cell stays on its own line.
        private static List<string> Wrap(XGraphics g, string text, XFont font, double width)
        {
            var result = new List<string>();
            foreach (var para in text.Split('\n'))
            {
                string line = null;
                foreach (var word in para.Split(' '))
                {
                    var candidate = line == null ? word : line + " " + word;
                    if (line != null && g.MeasureString(candidate, font).Width > width) { result.Add(line); line = word; }
                    else line = candidate;
                }
                result.Add(line ?? string.Empty);
            }
            return result;
        }
    }
}
