// Stand-in for the OCR component, which runs only on Windows: the LANTERIA control.
namespace OCR.Server
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Numerics;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// The LANTERIA control on System.Drawing bitmaps. It holds the component's one current
    /// picture, which the component's other classes read too.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class LANTERIA : _LANTERIA
    {
        internal static Bitmap Picture;
        private static Form window;
        private static readonly ImageFormat[] Formats = { ImageFormat.Bmp, ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Gif, ImageFormat.Tiff };

        public void ReDraw()
        {
            window = window?.IsDisposed == false ? window : new Form { Text = "LANTERIA" };
            window.BackgroundImage = Picture;
            window.ClientSize = Picture?.Size ?? window.ClientSize;
            window.Show();
            Application.DoEvents();
        }

        public void ShowMachineCode()
        {
            uint code = Environment.MachineName.Aggregate(2166136261, (h, c) => (h ^ c) * 16777619);
            MessageBox.Show(code.ToString("X8"), "Machine code");
        }

        public bool LoadPictureFromFile(string FileName)
        {
            try
            {
                using (var image = Image.FromFile(FileName))
                {
                    Picture = new Bitmap(image);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool SavePictureToFile(ref string FileName, ref int FileFormat)
        {
            if (Picture == null || FileFormat < 0 || FileFormat >= Formats.Length)
            {
                return false;
            }
            Picture.Save(FileName, Formats[FileFormat]);
            return true;
        }

        public bool ChangeToGrayMode() => Each(c => Shade(c, Gray(c)));

        public bool AutoLevel() => Picture != null && Stretch(Extremes(Enumerable.Min), Extremes(Enumerable.Max));

        public bool AutoContrast() => Picture != null && Stretch(Extremes(Enumerable.Min).Min(), Extremes(Enumerable.Max).Max());

        public bool AutoColor() => Picture != null && Scale(Enumerable.Range(0, 3).Select(i => Pixels().Average(c => Channel(c, i))).ToArray());

        public bool Invert() => EachChannel((v, i) => 255 - v);

        public bool Desaturate() => Each(c => Shade(c, (Math.Max(c.R, Math.Max(c.G, c.B)) + Math.Min(c.R, Math.Min(c.G, c.B))) / 2));

        public bool Equalize()
        {
            if (Picture == null)
            {
                return false;
            }
            var colors = Pixels().ToList();
            int[] share = Enumerable.Range(0, 768).Select(k => 255 * colors.Count(c => Channel(c, k / 256) <= k % 256) / colors.Count).ToArray();
            return EachChannel((v, i) => share[256 * i + v]);
        }

        public bool AdjustBrightnessAndContrast(int Brightness, int Contrast) => EachChannel((v, i) => (v - 128) * (100 + Contrast) / 100 + 128 + Brightness);

        public bool AdjustHLS(int Hue, int Saturation, int Lightness, bool Colorize) => Each(c =>
        {
            double h = Colorize ? Hue : c.GetHue() + Hue, s = Unit(Colorize ? Saturation / 100.0 : c.GetSaturation() * (100 + Saturation) / 100);
            double l = Unit(c.GetBrightness() * (100 + Lightness) / 100), q = l < 0.5 ? l * (1 + s) : l + s - l * s, p = 2 * l - q;
            Func<double, int> part = t =>
            {
                t = (t / 60 % 6 + 6) % 6;
                return Clamp((int)Math.Round(255 * (t < 1 ? p + (q - p) * t : t < 3 ? q : t < 4 ? p + (q - p) * (4 - t) : p)));
            };
            return Color.FromArgb(c.A, part(h + 120), part(h), part(h - 120));
        });

        public bool EdgeSobel() => Draw((x, y) => Shade(Color.Black, Clamp((int)Square(1).Aggregate(Complex.Zero, (g, d) => g + new Complex(d.X * (2 - Math.Abs(d.Y)), d.Y * (2 - Math.Abs(d.X))) * Gray(At(x + d.X, y + d.Y))).Magnitude)));

        public bool BinaryzationBestThreshold() => Picture != null && Threshold(Histogram(), (count, t) =>
        {
            double w = count.Take(t + 1).Sum(), n = count.Sum(), s = Enumerable.Range(0, t + 1).Sum(v => v * count[v]);
            return w == 0 || w == n ? -1 : Math.Pow(Enumerable.Range(0, 256).Sum(v => v * count[v]) * w / n - s, 2) / (w * (n - w));
        });

        public bool BinaryzationByPTile(int Tile) => Picture != null && Threshold(Histogram(), (count, t) => count.Take(t + 1).Sum() * 100 >= Tile * count.Sum() ? -t : -1000);

        public bool BinaryzationClearIsolatePoint(int BlackPoint, int WhitePoint) => Binary((g, x, y) => g[x, y], g => Flip(Flip(g, true, BlackPoint), false, WhitePoint));

        public bool BinaryzationGetOutLine() => Binary((g, x, y) => g[x, y] && !(IsBlack(g, x - 1, y) && IsBlack(g, x + 1, y) && IsBlack(g, x, y - 1) && IsBlack(g, x, y + 1)));

        public bool BinaryzationErode(int Radius) => Binary((g, x, y) => Square(Radius).All(d => IsBlack(g, x + d.X, y + d.Y)));

        public bool BinaryzationExpand(int Radius) => Binary((g, x, y) => Square(Radius).Any(d => IsBlack(g, x + d.X, y + d.Y)));

        public bool Rotate(ref int Angle, ref int BackColor)
        {
            if (Picture == null)
            {
                return false;
            }
            double a = Angle * Math.PI / 180, cos = Math.Abs(Math.Cos(a)), sin = Math.Abs(Math.Sin(a));
            int w = Picture.Width, h = Picture.Height;
            var result = new Bitmap(Span(w * cos + h * sin), Span(w * sin + h * cos));
            using (var g = Graphics.FromImage(result))
            {
                g.Clear(ColorTranslator.FromOle(BackColor));
                g.TranslateTransform(result.Width / 2f, result.Height / 2f);
                g.RotateTransform(Angle);
                g.DrawImage(Picture, -w / 2f, -h / 2f, w, h);
            }
            Picture = result;
            return true;
        }

        public bool FourierTransform(ref bool FillImag, ref bool InverseTransform, ref int BackColor, ref int ForeColor)
        {
            if (Picture == null)
            {
                return false;
            }
            int w = Picture.Width, h = Picture.Height;
            var z = new Complex[w, h];
            foreach (var p in Points(w, h))
            {
                z[p.X, p.Y] = Gray(Picture.GetPixel(p.X, p.Y));
            }
            int sign = InverseTransform ? 1 : -1;
            z = Dft(Dft(z, sign), sign);
            bool fill = FillImag;
            Func<int, int, double> level = (x, y) => Math.Log(1 + (fill ? z[x, y].Magnitude : Math.Abs(z[x, y].Real)));
            double top = Math.Max(Points(w, h).Max(p => level(p.X, p.Y)), 1e-9);
            Color back = ColorTranslator.FromOle(BackColor), fore = ColorTranslator.FromOle(ForeColor);
            return Draw((x, y) => Channels(back, (v, i) => (int)(v + (Channel(fore, i) - v) * level((x - w / 2 + w) % w, (y - h / 2 + h) % h) / top)));
        }

        public bool GaussianBlur(ref int Radius) => Convolve(Radius, (dx, dy, r) => Math.Exp(-2.0 * (dx * dx + dy * dy) / (r * r)));

        public bool Sharpen() => Convolve(1, (dx, dy, r) => dx == 0 && dy == 0 ? 5 : dx * dy == 0 ? -1 : 0);

        public bool UnsharpMask(ref int Amount, ref int Radius, ref int Threshold)
        {
            var original = Picture;
            if (!GaussianBlur(ref Radius))
            {
                return false;
            }
            var blur = Picture;
            int amount = Amount, threshold = Threshold;
            Picture = original;
            return Draw((x, y) => Channels(original.GetPixel(x, y), (v, i) =>
            {
                int d = v - Channel(blur.GetPixel(x, y), i);
                return Math.Abs(d) >= threshold ? v + d * amount / 100 : v;
            }));
        }

        public bool GetPixelColor(ref int x, ref int y, ref int R, ref int G, ref int b, ref int a)
        {
            if (Picture == null || x < 0 || y < 0 || x >= Picture.Width || y >= Picture.Height)
            {
                return false;
            }
            var c = Picture.GetPixel(x, y);
            R = c.R;
            G = c.G;
            b = c.B;
            a = c.A;
            return true;
        }

        internal static int Gray(Color c) => (299 * c.R + 587 * c.G + 114 * c.B) / 1000;

        internal static bool[,] Blacks()
        {
            var grid = new bool[Picture.Width, Picture.Height];
            foreach (var p in Points(Picture.Width, Picture.Height))
            {
                grid[p.X, p.Y] = Gray(Picture.GetPixel(p.X, p.Y)) < 128;
            }
            return grid;
        }

        internal static List<List<Point>> Groups(bool[,] grid, bool value)
        {
            var seen = new HashSet<Point>();
            var groups = new List<List<Point>>();
            foreach (var start in Points(grid.GetLength(0), grid.GetLength(1)).Where(p => grid[p.X, p.Y] == value && seen.Add(p)))
            {
                var group = new List<Point> { start };
                for (int i = 0; i < group.Count; i++)
                {
                    group.AddRange(Square(1).Select(d => new Point(group[i].X + d.X, group[i].Y + d.Y)).Where(p => IsBlack(grid, p.X, p.Y, value) && seen.Add(p)).ToList());
                }
                groups.Add(group);
            }
            return groups;
        }

        internal static IEnumerable<Point> Points(int w, int h) => Enumerable.Range(0, h).SelectMany(y => Enumerable.Range(0, w).Select(x => new Point(x, y)));

        private static IEnumerable<Point> Square(int r) => Points(2 * r + 1, 2 * r + 1).Select(p => new Point(p.X - r, p.Y - r));

        private static IEnumerable<Color> Pixels() => Points(Picture.Width, Picture.Height).Select(p => Picture.GetPixel(p.X, p.Y));

        private static Color At(int x, int y) => Picture.GetPixel(Math.Min(Math.Max(x, 0), Picture.Width - 1), Math.Min(Math.Max(y, 0), Picture.Height - 1));

        private static int Channel(Color c, int i) => i == 0 ? c.R : i == 1 ? c.G : c.B;

        private static int Clamp(int v) => Math.Min(Math.Max(v, 0), 255);

        private static double Unit(double v) => Math.Min(Math.Max(v, 0), 1);

        private static int Span(double v) => (int)Math.Ceiling(Math.Round(v, 6));

        private static Color Shade(Color c, int v) => Color.FromArgb(c.A, v, v, v);

        private static bool Scale(double[] mean) => EachChannel((v, i) => mean[i] == 0 ? v : (int)Math.Round(v * mean.Average() / mean[i]));

        private static bool Stretch(int low, int high) => Stretch(new[] { low, low, low }, new[] { high, high, high });

        private static bool Stretch(int[] low, int[] high) => EachChannel((v, i) => high[i] == low[i] ? v : (v - low[i]) * 255 / (high[i] - low[i]));

        private static int[] Extremes(Func<IEnumerable<int>, int> pick) => Enumerable.Range(0, 3).Select(i => pick(Pixels().Select(c => Channel(c, i)))).ToArray();

        private static double[] Histogram()
        {
            var count = new double[256];
            foreach (var c in Pixels())
            {
                count[Gray(c)]++;
            }
            return count;
        }

        private static bool IsBlack(bool[,] grid, int x, int y, bool black = true) => x >= 0 && y >= 0 && x < grid.GetLength(0) && y < grid.GetLength(1) && grid[x, y] == black;

        private static bool[,] Flip(bool[,] grid, bool black, int size)
        {
            foreach (var p in Groups(grid, black).Where(g => g.Count < size).SelectMany(g => g))
            {
                grid[p.X, p.Y] = !black;
            }
            return grid;
        }

        private static Color Channels(Color c, Func<int, int, int> f) => Color.FromArgb(c.A, Clamp(f(c.R, 0)), Clamp(f(c.G, 1)), Clamp(f(c.B, 2)));

        private static bool Each(Func<Color, Color> f) => Draw((x, y) => f(Picture.GetPixel(x, y)));

        private static bool EachChannel(Func<int, int, int> f) => Each(c => Channels(c, f));

        private static bool Threshold(double[] count, Func<double[], int, double> score)
        {
            int t = Enumerable.Range(0, 256).OrderByDescending(v => score(count, v)).First();
            return Each(c => Gray(c) <= t ? Color.Black : Color.White);
        }

        private static bool Binary(Func<bool[,], int, int, bool> black, Func<bool[,], bool[,]> clean = null)
        {
            if (Picture == null)
            {
                return false;
            }
            bool[,] grid = (clean ?? (g => g))(Blacks());
            return Draw((x, y) => black(grid, x, y) ? Color.Black : Color.White);
        }

        private static bool Convolve(int r, Func<int, int, int, double> weight) => Draw((x, y) => Channels(Picture.GetPixel(x, y), (v, i) => (int)Math.Round(Square(r).Sum(d => weight(d.X, d.Y, r) * Channel(At(x + d.X, y + d.Y), i)) / Square(r).Sum(d => weight(d.X, d.Y, r)))));

        private static Complex[,] Dft(Complex[,] z, int sign)
        {
            int n = z.GetLength(0), m = z.GetLength(1);
            var result = new Complex[m, n];
            foreach (var p in Points(m, n))
            {
                for (int x = 0; x < n; x++)
                {
                    result[p.X, p.Y] += z[x, p.X] * Complex.FromPolarCoordinates(sign > 0 ? 1.0 / n : 1, sign * 2 * Math.PI * p.Y * x / n);
                }
            }
            return result;
        }

        private static bool Draw(Func<int, int, Color> f)
        {
            if (Picture == null)
            {
                return false;
            }
            var result = new Bitmap(Picture.Width, Picture.Height);
            foreach (var p in Points(result.Width, result.Height))
            {
                result.SetPixel(p.X, p.Y, f(p.X, p.Y));
            }
            Picture = result;
            return true;
        }
    }
}
