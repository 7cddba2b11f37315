// Stand-in for the OCR component, which runs only on Windows: its text reading.
namespace OCR.Server
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Reads the glyphs of the current picture by the templates that its dialog trains.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class Cls_OCR : _Cls_OCR
    {
        private static readonly List<KeyValuePair<char, bool[]>> Templates = new List<KeyValuePair<char, bool[]>>();

        public void ShowTrainDialog()
        {
            var text = new TextBox { Dock = DockStyle.Bottom };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            using (var dialog = new Form { Text = "Train", AcceptButton = ok, BackgroundImage = LANTERIA.Picture, BackgroundImageLayout = ImageLayout.None })
            {
                dialog.Controls.AddRange(new Control[] { text, ok, new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom } });
                var glyphs = dialog.ShowDialog() == DialogResult.OK ? Glyphs() : new List<bool[]>();
                string characters = text.Text.Replace(" ", "");
                if (characters.Length == glyphs.Count)
                {
                    Templates.AddRange(glyphs.Select((glyph, i) => new KeyValuePair<char, bool[]>(characters[i], glyph)));
                }
            }
        }

        public string DoOCR() => string.Concat(Glyphs().Select(glyph => Templates.OrderBy(t => t.Value.Where((black, i) => black != glyph[i]).Count()).Select(t => t.Key.ToString()).FirstOrDefault()));

        private static List<bool[]> Glyphs()
        {
            bool[,] black = LANTERIA.Blacks();
            return LANTERIA.Groups(black, true).OrderBy(g => g.Min(p => p.X)).Select(g =>
            {
                int left = g.Min(p => p.X), top = g.Min(p => p.Y), width = g.Max(p => p.X) - left + 1, height = g.Max(p => p.Y) - top + 1;
                return LANTERIA.Points(8, 8).Select(p => black[left + (2 * p.X + 1) * width / 16, top + (2 * p.Y + 1) * height / 16]).ToArray();
            }).ToList();
        }
    }
}
