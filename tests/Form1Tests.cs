/*
 * Tests the main window by opening pictures, clicking Render and saving, as a user would. Some
 * tests set up a LedRender of their own with their own callbacks. Both paths wait by pumping
 * window messages until completion is signalled. Each test gets a new shown form and a random
 * temporary directory, and Dispose removes both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LED25.Tests{
    /// <summary>
    /// Drives the main window as a user does, under Xvfb. With the default 3 pixel dot and
    /// margin 1, the dot of source pixel (x, y) is centred at (x * 4 + 5, y * 4 + 5).
    /// </summary>
    public class Form1Tests : IDisposable{
        private Form1 form = new Form1();
        /// <summary>
        /// A random name keeps separate test instances from writing over each other's files.
        /// </summary>
        private string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Form1Tests(){
            Directory.CreateDirectory(dir);
            // Shown so that the controls are created and visible; PerformClick raises Click only
            // on a button that can be selected.
            form.Show();
        }

        public void Dispose(){
            form.Dispose();
            Directory.Delete(dir, true);
        }

        private T control<T>(string name) where T : Control{
            // Searches child controls too, so pictureBox1 inside panel1 is found; a wrong name
            // fails with an index error.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static Bitmap picture(int width, int height, Func<int, int, Color> colorAt){
            Bitmap b = new Bitmap(width, height);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    b.SetPixel(x, y, colorAt(x, y));
                }
            }
            return b;
        }

        /// <summary>
        /// Row by row ARGB values, so whole images can be compared with Assert.Equal.
        /// </summary>
        private static List<int> pixels(Bitmap b){
            List<int> argb = new List<int>();
            for (int y = 0; y < b.Height; y++)
            {
                for (int x = 0; x < b.Width; x++)
                {
                    argb.Add(b.GetPixel(x, y).ToArgb());
                }
            }
            return argb;
        }

        /// <summary>
        /// Keeps processing window messages between checks so the form can go on handling events
        /// while the test waits; after 60 seconds the assertion fails the test instead of letting
        /// it hang.
        /// </summary>
        private static void pumpUntil(Func<bool> done){
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 60, "the render did not finish");
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Opens the source through the form's own path, clicks Render and waits for OnRendered,
        /// which enables Render again.
        /// </summary>
        private Bitmap renderInForm(Bitmap source){
            string path = Path.Combine(dir, "source.png");
            source.Save(path, ImageFormat.Png);
            form.openPicture(path);
            // Checks that openPicture put a picture of the source's size into the picture box.
            Assert.Equal(source.Size, control<PictureBox>("pictureBox1").Image.Size);
            Button render = control<Button>("buttonRender");
            render.PerformClick();
            // The click disables Render, and only renderFinished enables it again, so its Enabled
            // state marks completion.
            pumpUntil(() => render.Enabled);
            return (Bitmap)control<PictureBox>("pictureBox1").Image;
        }

        private Bitmap render(LedRender led, Bitmap source, RenderProgressEvent progress){
            bool rendered = false;
            // Uses the shown form as Sender, as Form1's constructor does for its own renderer.
            led.Sender = form;
            led.OnProgress = progress;
            led.OnRendered = delegate() { rendered = true; };
            led.setBMP(source);
            led.render();
            pumpUntil(() => rendered);
            return led.getBMP();
        }

        /// <summary>
        /// Base and glow off, so a dot shows the source channel times light / 80 * 255 / 256.
        /// </summary>
        private void lightOnly(){
            control<NumericUpDown>("numericUpDownBase").Value = 0;
            control<NumericUpDown>("numericUpDownFlare").Value = 0;
        }

        [Fact]
        public void OpenAndRenderShowsADotForEachPixel(){
            // With a pitch of 4, a 10 by 5 source gives 10 * 4 + 8 = 48 by 5 * 4 + 8 = 28; (5, 5)
            // is the dot of pixel (0, 0) and (41, 5) that of pixel (9, 0).
            Bitmap result = renderInForm(picture(10, 5, (x, y) => x < 5 ? Color.Red : Color.Black));

            Assert.Equal(new Size(48, 28), result.Size);
            Color red = result.GetPixel(5, 5);
            Color black = result.GetPixel(41, 5);
            Assert.Equal(255, red.R);
            Assert.True(red.G < 255 && red.B < 255);
            Assert.True(black.R < 100 && black.R == black.G && black.G == black.B);
        }

        [Fact]
        public void SaveWritesTheResultAsAnOpaquePng(){
            renderInForm(picture(10, 5, (x, y) => Color.Red));
            string path = Path.Combine(dir, "result.png");
            form.savePicture(path);

            using (Bitmap saved = new Bitmap(path))
            {
                Assert.Equal(ImageFormat.Png, saved.RawFormat);
                Assert.Equal(new Size(48, 28), saved.Size);
                // Every pixel's alpha byte must be 255.
                Assert.All(pixels(saved), argb => Assert.Equal(255, (argb >> 24) & 255));
            }
        }

        [Fact]
        public void ProgressOnlyRisesAndStaysBelowTheBarMaximum(){
            List<int> values = new List<int>();
            // A 1 by 100 source gives many progress reports; the last must be at least 40 and
            // below the bar's Maximum, so writing it to progressBar1 cannot throw.
            render(new LedRender(), picture(1, 100, (x, y) => Color.White), delegate(int p) { values.Add(p); });

            for (int i = 1; i < values.Count; i++)
            {
                Assert.True(values[i] > values[i - 1], "progress fell from " + values[i - 1] + " to " + values[i]);
            }
            Assert.InRange(values[values.Count - 1], 40, control<ProgressBar>("progressBar1").Maximum - 1);
        }

        [Fact]
        public void SizeOutsideTheListFallsBackToA3PixelDotWithBorder5(){
            LedRender led = new LedRender();
            // Index 5 is one past the five entries of the size list.
            led.LED_Size = 5;
            led.LightBrightness = 80;
            Bitmap result = render(led, picture(1, 1, (x, y) => Color.White), delegate(int p) { });

            // The 3 pixel dot covers 5 to 7 with a 5 pixel border on each side, so 5 + 3 + 5 = 13;
            // a white channel 255 becomes 255 * 80 / 80 * 255 / 256 = 254.
            Assert.Equal(new Size(13, 13), result.Size);
            Assert.Equal(Color.FromArgb(254, 254, 254).ToArgb(), result.GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.FromArgb(254, 254, 254).ToArgb(), result.GetPixel(7, 7).ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), result.GetPixel(4, 4).ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), result.GetPixel(8, 8).ToArgb());
        }

        [Fact]
        public void NegativeMarginGrowsTheBorderAndKeepsThePitchAtLeast1(){
            control<NumericUpDown>("numericUpDownMargin").Value = -3;
            Bitmap result = renderInForm(picture(2, 2, (x, y) => Color.White));

            // The pitch 3 - 3 = 0 is raised to 1, and the border grows from 4 to 7.
            Assert.Equal(new Size(16, 16), result.Size);
        }

        [Fact]
        public void RedMappingTintsTheSourceColours(){
            lightOnly();
            // Index 1 is "Red" in the colour list.
            control<ComboBox>("comboBoxColor").SelectedIndex = 1;
            // The 255 / 256 factor of lightOnly turns 180, 60 and 12 into 179.3, 59.8 and 11.95,
            // which end up as 179, 59 and 11.
            Bitmap result = renderInForm(picture(1, 1, (x, y) => Color.FromArgb(200, 100, 40)));

            // Red turns R 200, G 100 and B 40 into R 180, G 60 and B 12.
            Assert.Equal(Color.FromArgb(179, 59, 11).ToArgb(), result.GetPixel(5, 5).ToArgb());
        }

        [Fact]
        public void AgeingDarkensTheSameWayEachTime(){
            lightOnly();
            Bitmap source = picture(8, 8, (x, y) => Color.White);
            List<int> plain = pixels(renderInForm(source));
            // Index 1 is "old"; the first render above used "none".
            control<ComboBox>("comboBoxOld").SelectedIndex = 1;
            List<int> aged = pixels(renderInForm(source));

            // A third aged render must match the second pixel for pixel, and the aged blue
            // channels must sum to less than the plain ones.
            Assert.Equal(aged, pixels(renderInForm(source)));
            Assert.True(aged.Sum(argb => argb & 255) < plain.Sum(argb => argb & 255));
        }

        [Fact]
        public void CustomLayoutLeavesGreen255PixelsBlackEvenWhenAged(){
            lightOnly();
            control<CheckBox>("checkBoxCustom").Checked = true;
            control<ComboBox>("comboBoxOld").SelectedIndex = 1;
            // Pixel 0 is pure green 0, 255, 0 and stays black; pixel 1 is red, and its dot is
            // centred at 1 * 4 + 5 = 9.
            Bitmap result = renderInForm(picture(2, 1, (x, y) => x == 0 ? Color.FromArgb(0, 255, 0) : Color.Red));

            Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), result.GetPixel(5, 5).ToArgb());
            Assert.True(result.GetPixel(9, 5).R > 100);
        }

        [Fact]
        public void ClippingSpreadsAChannelsExcessToTheOtherTwo(){
            lightOnly();
            // Twice the default light of 80, enough to push a full red channel far past 255.
            control<NumericUpDown>("numericUpDownLight").Value = 160;
            Bitmap result = renderInForm(picture(1, 1, (x, y) => Color.Red));

            // Light 160 raises red to 508, and its excess of 252 gives 126 to green and to blue.
            Assert.Equal(Color.FromArgb(255, 126, 126).ToArgb(), result.GetPixel(5, 5).ToArgb());
        }
    }
}
