/*
 * Drives the picture control and its companion classes through LANTERIAClass and the Cls_*
 * classes. Each test builds a small picture pixel by pixel, saves it to a temporary file and loads
 * it, then runs one operation and reads the pixels back as hex colours or as '#' and '.' text.
 * Load goes through this control, yet the blob, model and OCR classes act on that picture too, so
 * each test loads what it needs first. Dialogs and message boxes are answered from the Idle event
 * by Answer, so no user is needed.
 */
namespace OCR.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using OCR.Server;
    using Xunit;

    /// <summary>
    /// The jobs of the component, called through the library on the stand-in.
    /// </summary>
    public class ComponentTests
    {
        private readonly LANTERIAClass control;

        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets a fresh control,
        /// registered first as in Program.Main.
        /// </summary>
        public ComponentTests()
        {
            Registration.Register();
            control = new LANTERIAClass();
        }

        [Fact]
        public void LoadsSavesAndReadsPictures()
        {
            // l => true changes nothing, so this only checks that loading a two-pixel row and
            // reading it back keeps both colours.
            Assert.Equal("0A141E C86432", After(l => true, 0x0A141E, 0xC86432));
            string file = Path.GetTempFileName();
            // x = 2 is one past the last column of the 2×1 picture; format 0 also serves as the y
            // coordinate below.
            int x = 2, format = 0;
            Assert.True(control.SavePictureToFile(ref file, ref format));
            // Reopening the saved file checks what was written to disk; 10, 20, 30 are the bytes
            // of 0A141E.
            Assert.Equal(Color.FromArgb(10, 20, 30), new Bitmap(file).GetPixel(0, 0));
            // This is expected to fail because (2, 0) lies outside the picture; x fills the other
            // ref slots.
            Assert.False(control.GetPixelColor(ref x, ref format, ref x, ref x, ref x, ref x));
            format = 5;
            Assert.False(control.SavePictureToFile(ref file, ref format));
            Assert.False(control.LoadPictureFromFile("missing.png"));
        }

        [Fact]
        public void DoesNothingBeforeAnyPicture()
        {
            // A fresh domain has none of the pictures loaded by earlier tests in this process.
            var domain = AppDomain.CreateDomain("fresh", null, AppDomain.CurrentDomain.SetupInformation);
            domain.DoCallBack(() =>
            {
                Registration.Register();
                // The result crosses back through domain data because the lambda runs inside the
                // other domain.
                AppDomain.CurrentDomain.SetData("result", new LANTERIAClass().Invert());
            });
            Assert.Equal(false, domain.GetData("result"));
        }

        [Fact]
        public void ShowsThePictureInOneWindow()
        {
            Load("#");
            control.ReDraw();
            Load("##");
            control.ReDraw();
            // Single throws if the second ReDraw opened another window instead of reusing the
            // first.
            var window = Application.OpenForms.Cast<Form>().Single(f => f.Text == "LANTERIA");
            Assert.True(window.Visible);
            // 2×1 is the size of the second picture, so the window shows the latest one.
            Assert.Equal(new Size(2, 1), window.BackgroundImage.Size);
        }

        [Fact]
        public void ShowsTheSameMachineCodeEachTime()
        {
            var shown = new List<object>();
            // show + show is a multicast delegate, so one Answer call runs ShowMachineCode twice.
            Action show = control.ShowMachineCode;
            // Each box's text is read from its non-public field msgbox_text before Answer clicks
            // its accept button.
            Answer(box => shown.Add(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)), show + show);
            Assert.Matches("^[0-9A-F]{8}$", (string)shown[0]);
            Assert.Equal(new[] { shown[0], shown[0] }, shown);
        }

        [Fact]
        public void ChangesColours()
        {
            // C86432 is R 200, G 100, B 50; inverting gives 55, 155, 205, which is 37 9B CD.
            Assert.Equal("379BCD", After(l => l.Invert(), 0xC86432));
            // (299·200 + 587·100 + 114·50) / 1000 = 124 = 7C, while desaturating takes (200 + 50)
            // / 2 = 125 = 7D.
            Assert.Equal("7C7C7C", After(l => l.ChangeToGrayMode(), 0xC86432));
            Assert.Equal("7D7D7D", After(l => l.Desaturate(), 0xC86432));
            // Contrast 100 doubles the distance from 128 and brightness adds 10: 200 gives 282,
            // clipped to FF; 100 gives 82 = 52; 50 gives −18, clipped to 0.
            Assert.Equal("FF5200", After(l => l.AdjustBrightnessAndContrast(10, 100), 0xC86432));
            Assert.Equal("32C864", After(l => l.AdjustHLS(120, 0, 0, false), 0xC86432));
            // At hue 0 and full saturation the lightness (200 + 50) / 2 = 125 puts red at 250 =
            // FA.
            Assert.Equal("FA0000", After(l => l.AdjustHLS(0, 100, 0, true), 0xC86432));
        }

        [Fact]
        public void CorrectsLevelsContrastColourAndHistogram()
        {
            // The pixels are (50, 100, 160) and (150, 200, 240); each channel's own minimum and
            // maximum stretch to 00 and FF.
            Assert.Equal("000000 FFFFFF", After(l => l.AutoLevel(), 0x3264A0, 0x96C8F0));
            // One range of 50–240 for all channels: 100 becomes 50·255/190 = 67 = 43, 160 becomes
            // 147 = 93 and 200 becomes 201 = C9.
            Assert.Equal("004393 86C9FF", After(l => l.AutoContrast(), 0x3264A0, 0x96C8F0));
            // The channel means are 100, 150 and 200, with an average of 150, so R is scaled by
            // 1.5 and B by 0.75: 50 becomes 75 = 4B and 240 becomes 180 = B4.
            Assert.Equal("4B6478 E1C8B4", After(l => l.AutoColor(), 0x3264A0, 0x96C8F0));
            // Half the pixels are at or below each lower value, so those map to 255/2 = 127 = 7F.
            Assert.Equal("7F7F7F FFFFFF", After(l => l.Equalize(), 0x3264A0, 0x96C8F0));
        }

        [Fact]
        public void Binarizes()
        {
            Assert.Equal("000000 000000 FFFFFF", After(l => l.BinaryzationBestThreshold(), 0x0A0A0A, 0x141414, 0xC8C8C8));
            // 30% of three pixels is 0.9, which gray 10 alone reaches, so only the first pixel
            // turns black.
            Assert.Equal("000000 FFFFFF FFFFFF", After(l => l.BinaryzationByPTile(30), 0x0A0A0A, 0x141414, 0xC8C8C8));
        }

        [Fact]
        public void CleansUpBinaryPictures()
        {
            // The lone black pixel at (4,3) and the one-pixel white hole at (1,1) are both smaller
            // than 2, so each flips.
            Assert.Equal("###.. ###.. ###.. .....", After(l => l.BinaryzationClearIsolatePoint(2, 2), "###..", "#.#..", "###..", "....#"));
            Assert.Equal("###.. #.#.. ###.. ....#", After(l => l.BinaryzationGetOutLine(), "###..", "###..", "###..", "....#"));
            // Only (1,1) has all nine pixels of its 3×3 block black; pixels outside the picture
            // count as white, so border pixels fail.
            Assert.Equal("..... .#... ..... .....", After(l => l.BinaryzationErode(1), "###..", "###..", "###..", "....#"));
            Assert.Equal("####. ####. ##### #####", After(l => l.BinaryzationExpand(1), "###..", "###..", "###..", "....#"));
        }

        [Fact]
        public void Filters()
        {
            int amount = 100, radius = 1, threshold = 0;
            // Centre weight 5 and −1 on four sides, with edges repeating the nearest pixel: the
            // middle gives 750 − 500 = 250 = FA and each end gives 500 − 450 = 50 = 32.
            Assert.Equal("323232 FAFAFA 323232", After(l => l.Sharpen(), 0x646464, 0x969696, 0x646464));
            // Column weights are about 0.172, 1.271 and 0.172, so the middle gives (2·100·0.172 +
            // 150·1.271) / 1.615 ≈ 139 = 8B and each end gives about 105 = 69.
            Assert.Equal("696969 8B8B8B 696969", After(l => l.GaussianBlur(ref radius), 0x646464, 0x969696, 0x646464));
            // Amount 100 adds the whole difference from the blur: 100 − 5 = 95 = 5F and 150 + 11 =
            // 161 = A1.
            Assert.Equal("5F5F5F A1A1A1 5F5F5F", After(l => l.UnsharpMask(ref amount, ref radius, ref threshold), 0x646464, 0x969696, 0x646464));
            Assert.Equal("000000 FFFFFF FFFFFF 000000", After(l => l.EdgeSobel(), 0, 0, 0xFFFFFF, 0xFFFFFF));
        }

        [Fact]
        public void RotatesAndTransforms()
        {
            int angle = 90, back = 0, fore = 0xFFFFFF;
            bool fill = true, inverse = false;
            Assert.Equal(".# ..", After(l => l.Rotate(ref angle, ref back), "#.", ".."));
            // A flat picture's transform lies entirely at frequency zero, which is expected in the
            // centre in ForeColor, with BackColor everywhere else.
            Assert.Equal("### #.# ###", After(l => l.FourierTransform(ref fill, ref inverse, ref back, ref fore), "...", "...", "..."));
        }

        [Fact]
        public void CountsBlackGroups()
        {
            Load("#..#", ".#.#", "....", "##..");
            // (0,0) and (1,1) touch only diagonally yet count as one group, which makes three in
            // all.
            Assert.Equal(3, new Cls_BlobAnalyseClass().BlobAnalysis());
        }

        [Fact]
        public void FindsTheTrainedModel()
        {
            var finder = new Cls_FindModelClass();
            Assert.Equal(0, finder.FindModel());
            Load("#.");
            finder.Train();
            Load("#.#.", "..#.");
            // '#.' occurs at (0,0), (2,0) and (2,1).
            Assert.Equal(3, finder.FindModel());
        }

        [Fact]
        public void ReadsTheTrainedText()
        {
            var reader = new Cls_OCRClass();
            Load("#...###", "#....#.", "###..#.");
            // "L T X" names three letters for the two shapes, and the second pass still expects
            // "", so that answer trained nothing.
            foreach (var text in new[] { "L T X", "L T" })
            {
                Assert.Equal("", reader.DoOCR());
                Answer(dialog => dialog.Controls.OfType<TextBox>().Single().Text = text, reader.ShowTrainDialog);
            }
            Load("###.#..", ".#..#..", ".#..###");
            // The expected text follows the shapes from left to right.
            Assert.Equal("TL", reader.DoOCR());
        }

        private static void Answer(Action<Form> answer, Action call)
        {
            // Idle fires while a modal dialog waits; every visible modal form is answered and
            // closed through its AcceptButton, which it must have.
            EventHandler idle = (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f =>
            {
                answer(f);
                f.AcceptButton.PerformClick();
            });
            Application.Idle += idle;
            call();
            // Removing the handler keeps later dialogs from being answered.
            Application.Idle -= idle;
        }

        private string After(Func<LANTERIAClass, bool> operation, params int[] row)
        {
            Load(row.Length, 1, (x, y) => row[x]);
            Assert.True(operation(control));
            return string.Join(" ", row.Select((v, x) => Pixel(x, 0).ToString("X6")));
        }

        private string After(Func<LANTERIAClass, bool> operation, params string[] rows)
        {
            Load(rows);
            Assert.True(operation(control));
            // Black and white read back as 0 and FFFFFF, either side of 808080.
            return string.Join(" ", rows.Select((row, y) => string.Concat(row.Select((c, x) => Pixel(x, y) < 0x808080 ? '#' : '.'))));
        }

        private int Pixel(int x, int y)
        {
            int r = 0, g = 0, b = 0, a = 0;
            Assert.True(control.GetPixelColor(ref x, ref y, ref r, ref g, ref b, ref a));
            // Alpha is dropped, so colours compare as plain RGB.
            return r << 16 | g << 8 | b;
        }

        /// <summary>
        /// The width comes from the first row, so all rows need the same length.
        /// </summary>
        private void Load(params string[] rows) => Load(rows[0].Length, rows.Length, (x, y) => rows[y][x] == '#' ? 0 : 0xFFFFFF);

        private void Load(int width, int height, Func<int, int, int> rgb)
        {
            string file = Path.GetTempFileName();
            using (var picture = new Bitmap(width, height))
            {
                for (int i = 0; i < width * height; i++)
                {
                    // i runs row by row; −16777216 is FF000000, which makes each pixel opaque.
                    picture.SetPixel(i % width, i / width, Color.FromArgb(-16777216 | rgb(i % width, i / width)));
                }
                picture.Save(file);
            }
            Assert.True(control.LoadPictureFromFile(file));
        }
    }
}
