/*
 * Turns a source bitmap into a simulated LED display picture, one LED cell per source pixel, and
 * does the work on a worker thread. A caller sets the options and the owning form, hands over a
 * picture with setBMP, calls render, and takes a copy of the result with getBMP once the finished
 * callback has run. The worker picks LED sprites for the chosen size and can age and recolour the
 * source pixels. It then paints each cell's base and lit sprites, adds a wider flare pass, and
 * spills channel overflow into the other channels before clamping. Progress goes back to the form
 * through Invoke in two bands, 0 to 39 and 40 to 79.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Runtime.InteropServices;

namespace LED25{
    [Serializable()]
    public class LedRender{
        
        //Property
        private int led_color;
        public int LED_Color{
            get { return led_color; }
            set { led_color = value; }
        }

        /// <summary>
        /// Chooses the sprite set: 0 to 4 give LED cells 2, 3, 4, 6 and 8 pixels wide, and any
        /// other value uses the 3-pixel sprites with a one-pixel wider border.
        /// </summary>
        private int led_size;
        public int LED_Size{
            get { return led_size; }
            set { led_size = value; }
        }

        /// <summary>
        /// Scales the unlit sprite drawn in every cell; at 60, a full sprite byte and a full base
        /// colour channel give 255*60*255/60/256 = 254.
        /// </summary>
        private int basebright;
        public int BaseBrightness{
            get { return basebright; }
            set { basebright = value; }
        }

        /// <summary>
        /// Scales the lit sprite by the recoloured source pixel; its divisor is 80, so 80 here
        /// plays the part that 60 plays for the base.
        /// </summary>
        private int lightbright;
        public int LightBrightness {
            get { return lightbright; }
            set { lightbright = value; }
        }

        /// <summary>
        /// Scales the flare sprite; its divisor is 160, so it needs twice the lit value for the
        /// same strength.
        /// </summary>
        private int flarebright;
        public int FlareBrightness  {
            get { return flarebright; }
            set { flarebright = value; }
        }

        /// <summary>
        /// Extra pixels between cells, added to the cell width to give the pitch; a negative value
        /// also widens the outer border by its size.
        /// </summary>
        private int ledmargin;
        public int LED_Margin {
            get { return ledmargin; }
            set { ledmargin = value; }
        }

        /// <summary>
        /// Tint of the unlit base, applied channel by channel.
        /// </summary>
        private Color ledbasecolor;
        public Color LED_BaseColor{
            get { return ledbasecolor; }
            set { ledbasecolor = value; }
        }

        /// <summary>
        /// Ageing level: 1 darkens each source byte by up to a quarter, 2 by up to a half, and any
        /// other value leaves them alone.
        /// </summary>
        private int oldlevel;
        public int OldLevel
        {
            get { return oldlevel; }
            set { oldlevel = value; }
        }

        /// <summary>
        /// When set, source pixels whose green byte is exactly 255 get no LED cell.
        /// </summary>
        private bool customlayout;
        public bool CustomLayout
        {
            get { return customlayout; }
            set { customlayout = value; }
        }

        /// <summary>
        /// Both start as 1x1 placeholders; setBMP replaces sourceBMP and each render replaces
        /// resultBMP.
        /// </summary>
        private Bitmap sourceBMP = new Bitmap(1, 1);
        private Bitmap resultBMP = new Bitmap(1, 1);
        

        /// <summary>
        /// Form whose Invoke runs the progress and finished callbacks on its own thread; it must be
        /// set before render, or the first Invoke throws.
        /// </summary>
        private Form1 sender;
        public Form1 Sender{
            set { sender = value; }
        }

        private RenderFinishedEvent onrendered;
        public RenderFinishedEvent OnRendered
        {
            set { onrendered = value; }
        }

        private RenderProgressEvent onprogress;
        public RenderProgressEvent OnProgress
        {
            set { onprogress = value; }
        }

        /// <summary>
        /// Keeps a clone, so the caller can go on changing or disposing its own bitmap while a
        /// render reads this one.
        /// </summary>
        public void setBMP(Bitmap b){
            sourceBMP = (Bitmap)b.Clone();
        }

        /// <summary>
        /// The worker assigns a new resultBMP early in a render and fills its pixels only at the
        /// end, so call this after the finished callback.
        /// </summary>
        public Bitmap getBMP(){
            return (Bitmap)resultBMP.Clone();
        }

        /// <summary>
        /// Starts a new thread on each call and returns at once; completion is signalled through
        /// OnRendered.
        /// </summary>
        public void render(){
            Thread renderthr = new Thread(new ThreadStart(renderThread));
            renderthr.Start();
        }

        public void renderThread()
        {
            int i, j;
            // The seed is fixed, so the same picture and ageing level give the same darkening on
            // every render.
            Random r = new Random(125);
            Bitmap ledpic1b, ledpic1l, ledpic1f;
            int ledreal, ledflaresize, ledpitch, ledoffset, ledflareoffset;
            // Each case sets the cell width (ledreal), the flare square width and its reach past
            // the cell on each side, and the outer border; flare width is always cell width plus
            // twice the reach, for example 2+3*2=8.
            switch(led_size){
                case 0:
                    ledpic1b = (Bitmap)Properties.Resources._2px1b.Clone();
                    ledpic1l = (Bitmap)Properties.Resources._2px1l.Clone();
                    ledpic1f = (Bitmap)Properties.Resources._2px1f.Clone();
                    ledreal = 2;
                    ledflaresize = 8;
                    ledflareoffset = 3;
                    ledoffset = 3;
                    break;
                case 1:
                    ledpic1b = (Bitmap)Properties.Resources._3px1b.Clone();
                    ledpic1l = (Bitmap)Properties.Resources._3px1l.Clone();
                    ledpic1f = (Bitmap)Properties.Resources._3px1f.Clone();
                    ledreal = 3;
                    ledflaresize = 9;
                    ledflareoffset = 3;
                    ledoffset = 4;
                    break;
                case 2:
                    ledpic1b = (Bitmap)Properties.Resources._4px1b.Clone();
                    ledpic1l = (Bitmap)Properties.Resources._4px1l.Clone();
                    ledpic1f = (Bitmap)Properties.Resources._4px1f.Clone();
                    ledreal = 4;
                    ledflaresize = 12;
                    ledflareoffset = 4;
                    ledoffset = 5;
                    break;
                case 3:
                    ledpic1b = (Bitmap)Properties.Resources._6px1b.Clone();
                    ledpic1l = (Bitmap)Properties.Resources._6px1l.Clone();
                    ledpic1f = (Bitmap)Properties.Resources._6px1f.Clone();
                    ledreal = 6;
                    ledflaresize = 18;
                    ledflareoffset = 6;
                    ledoffset = 7;
                    break;
                case 4:
                    ledpic1b = (Bitmap)Properties.Resources._8px1b.Clone();
                    ledpic1l = (Bitmap)Properties.Resources._8px1l.Clone();
                    ledpic1f = (Bitmap)Properties.Resources._8px1f.Clone();
                    ledreal = 8;
                    ledflaresize = 24;
                    ledflareoffset = 8;
                    ledoffset = 10;
                    break;
                default:
                    ledpic1b = (Bitmap)Properties.Resources._3px1b.Clone();
                    ledpic1l = (Bitmap)Properties.Resources._3px1l.Clone();
                    ledpic1f = (Bitmap)Properties.Resources._3px1f.Clone();
                    ledreal = 3;
                    ledflaresize = 9;
                    ledflareoffset = 3;
                    ledoffset = 5;
                    break;
            }

	        // Size 1 (3 px) with margin 1 gives pitch 4; with margin -2 the pitch comes to 1 and
	        // stays at 1, and the border grows from 4 to 6.
	        ledpitch = ledreal + ledmargin;
            if (ledpitch <= 1)
            {
                ledpitch = 1;
            }
            if (ledmargin < 0)
            {
                ledoffset -= ledmargin;
            }
	        // Each source pixel gets a pitch-wide slot, plus a border on every side; a 100x50
	        // source with pitch 4 and border 4 gives 408x208.
	        resultBMP = new Bitmap(sourceBMP.Width * ledpitch + ledoffset*2, sourceBMP.Height * ledpitch + ledoffset*2, PixelFormat.Format32bppRgb);

            // In this 32-bit format each pixel is four bytes in blue, green, red and unused order,
            // and a row is width times four bytes, so the width*height*4 copies below cover each
            // buffer.
            PixelFormat realFormat = PixelFormat.Format32bppRgb;
            Rectangle realRect = new Rectangle(0, 0, sourceBMP.Width, sourceBMP.Height);
            Rectangle resultRect = new Rectangle(0, 0, resultBMP.Width, resultBMP.Height);
            Rectangle ledRect1b = new Rectangle(0, 0, ledpic1b.Width, ledpic1b.Height);
            Rectangle ledRect1l = new Rectangle(0, 0, ledpic1l.Width, ledpic1l.Height);
            Rectangle ledRect1f = new Rectangle(0, 0, ledpic1f.Width, ledpic1f.Height);
            BitmapData realData = sourceBMP.LockBits(realRect, ImageLockMode.ReadWrite, realFormat);
            BitmapData resultData = resultBMP.LockBits(resultRect, ImageLockMode.ReadWrite, realFormat);
            BitmapData led1bData = ledpic1b.LockBits(ledRect1b, ImageLockMode.ReadOnly, realFormat);
            BitmapData led1lData = ledpic1l.LockBits(ledRect1l, ImageLockMode.ReadOnly, realFormat);
            BitmapData led1fData = ledpic1f.LockBits(ledRect1f, ImageLockMode.ReadOnly, realFormat);

            IntPtr realPtr = realData.Scan0;
            IntPtr resultPtr = resultData.Scan0;
            IntPtr led1bPtr = led1bData.Scan0;
            IntPtr led1lPtr = led1lData.Scan0;
            IntPtr led1fPtr = led1fData.Scan0;

            int realBytes = sourceBMP.Width * sourceBMP.Height * 4;
            int resultBytes = resultBMP.Width * resultBMP.Height * 4;
            int led1bBytes = ledpic1b.Width * ledpic1b.Height * 4;
            int led1lBytes = ledpic1l.Width * ledpic1l.Height * 4;
            int led1fBytes = ledpic1f.Width * ledpic1f.Height * 4;

            // The source bytes are copied out but never written back, so the ageing and
            // recolouring below change only this copy.
            byte[] realbyteset = new byte[realBytes];
            byte[] resultbyteset = new byte[resultBytes];
            byte[] led1bbyteset = new byte[led1bBytes];
            byte[] led1lbyteset = new byte[led1lBytes];
            byte[] led1fbyteset = new byte[led1fBytes];

            bool[] customflag = new bool[sourceBMP.Width * sourceBMP.Height];

            Marshal.Copy(realPtr, realbyteset, 0, realBytes);
            Marshal.Copy(led1bPtr, led1bbyteset, 0, led1bBytes);
            Marshal.Copy(led1lPtr, led1lbyteset, 0, led1lBytes);
            Marshal.Copy(led1fPtr, led1fbyteset, 0, led1fBytes);

            int[] workingset;
            // Sums are kept as ints, one per result byte, so the base, lit and flare passes can go
            // past 255 before the overflow step.
            workingset = new int[resultBytes];

            // The flags are read before ageing, which would darken a green byte of 255.
            if (customlayout)
            {
                for (i = 0; i < sourceBMP.Width * sourceBMP.Height; i++)
                {
                    int k;
                    // k is the first byte of pixel i, and k+1 is its green byte.
                    k = i << 2;
                    if (realbyteset[k+1] == 255)
                    {
                        customflag[i] = true;
                    }
                    else
                    {
                        customflag[i] = false;
                    }
                }
            }

            //元バッチ加工
            switch (this.oldlevel){
                // Each byte, the unused fourth one included, is scaled by a random factor in
                // (0.75, 1] or (0.5, 1]; the cast truncates, so 200 times 0.8 gives 160.
                case 1:
                    for (i = 0; i < realBytes; i++)
                    {
                        realbyteset[i] = (byte)(realbyteset[i] * (1.0 - r.NextDouble() * 0.25));
                    }
                    break;
                case 2:
                    for (i = 0; i < realBytes; i++)
                    {
                        realbyteset[i] = (byte)(realbyteset[i] * (1.0 - r.NextDouble() * 0.5));
                    }
                    break;
                default:
                    break;
            }



            //LED発色

            switch (this.led_color){
                // Each mode mixes the source channels into one level and spreads it over blue (i),
                // green (i+1) and red (i+2) in fixed ratios. The weights in every mix add up to at
                // most one, so no cast wraps. In red mode, R200 G100 B50 becomes R180 G60 B12.
                case 1:
                    //Red
                    for (i = 0; i < realBytes; i += 4)
                    {
                        int rtmp, gtmp, btmp;
                        rtmp = realbyteset[i + 2] * 4 / 5 + realbyteset[i + 1] / 5;
                        gtmp = realbyteset[i + 1] * 3 / 5;
                        btmp = realbyteset[i + 1] / 8;
                        realbyteset[i] = (byte)btmp;
                        realbyteset[i + 1] = (byte)gtmp;
                        realbyteset[i + 2] = (byte)rtmp;
                    }
                    break;
                case 2:
                    //Orange
                    for (i = 0; i < realBytes; i += 4)
                    {
                        // Only green changes, to three fifths of red; red and blue stay as they
                        // were.
                        realbyteset[i + 1] = (byte)(realbyteset[i + 2] * 3 / 5);
                    }
                    break;
                case 3:
                    //Yellow
                    for (i = 0; i < realBytes; i += 4)
                    {
                        int rtmp;
                        rtmp = realbyteset[i + 2] * 4 / 5 + realbyteset[i + 1] / 5;
                        realbyteset[i] = 0;
                        realbyteset[i + 1] = 0;
                        realbyteset[i + 2] = (byte)rtmp;
                    }
                    break;
                case 4:
                    //Green1
                    for (i = 0; i < realBytes; i += 4)
                    {
                        int swtmp;
                        swtmp = realbyteset[i + 2] * 6 / 8 + realbyteset[i + 1] * 2 / 8;
                        realbyteset[i + 2] = (byte)swtmp;
                        realbyteset[i + 1] = (byte)(swtmp / 3);
                        realbyteset[i] = 0;
                    }
                    break;
                case 5:
                    //Green2
                    for (i = 0; i < realBytes; i += 4)
                    {
                        int swtmp;
                        swtmp = realbyteset[i + 2] * 5 / 8 + realbyteset[i + 1] * 2 / 8;
                        realbyteset[i + 2] = (byte)swtmp;
                        realbyteset[i + 1] = (byte)(swtmp * 3 / 4);
                        realbyteset[i] = (byte)(swtmp / 5);
                    }
                    break;
                case 6:
                    //SkyBlue
                    for (i = 0; i < realBytes; i += 4)
                    {
                        int swtmp;
                        swtmp = realbyteset[i + 2] * 2 / 8 + realbyteset[i + 1] * 5 / 8 + realbyteset[i] / 8;
                        realbyteset[i] = (byte)(swtmp / 5);
                        realbyteset[i + 1] = (byte)swtmp;
                        realbyteset[i + 2] = (byte)(swtmp * 3 / 4);
                    }
                    break;
                case 7:
                    //DeepBlue
                    for (i = 0; i < realBytes; i += 4)
                    {
                        int swtmp;
                        swtmp = realbyteset[i + 2] / 8 + realbyteset[i + 1] * 6 / 8 + realbyteset[i] / 8;
                        realbyteset[i] = (byte)(swtmp / 5);
                        realbyteset[i + 1] = (byte)swtmp;
                        realbyteset[i + 2] = 0;
                    }
                    break;
                case 8:
                    //Purple
                    for (i = 0; i < realBytes; i += 4)
                    {
                        int swtmp;
                        swtmp = realbyteset[i + 2] / 8 + realbyteset[i + 1] * 5 / 8 + realbyteset[i] * 2 / 8;
                        realbyteset[i] = (byte)(swtmp * 6 / 8);
                        realbyteset[i + 1] = (byte)swtmp;
                        realbyteset[i + 2] = (byte)(swtmp * 3 / 8);
                    }
                    break;
                case 9:
                    //Pink
                    for (i = 0; i < realBytes; i += 4)
                    {
                        int swtmp;
                        // Mixes green and blue only; red is dropped.
                        swtmp = realbyteset[i + 1] * 2 / 8 + realbyteset[i] * 6 / 8;
                        realbyteset[i] = (byte)swtmp;
                        realbyteset[i + 1] = (byte)(swtmp / 8);
                        realbyteset[i + 2] = 0;
                    }
                    break;
                case 10:
                    //monochrome
                    for (i = 0; i < realBytes; i += 4)
                    {
                        int swtmp;
                        swtmp = realbyteset[i + 2] / 3 + realbyteset[i + 1] / 3 + realbyteset[i] / 3;
                        // Red and blue are kept at nine tenths of the grey level, which leaves a
                        // slight green cast.
                        realbyteset[i] = (byte)(swtmp * 9 / 10);
                        realbyteset[i + 1] = (byte)swtmp;
                        realbyteset[i + 2] = (byte)(swtmp * 9 / 10);
                    }
                    break;
                case 11:
                    //blend
                    for (i = 0; i < realBytes; i += 4)
                    {
                        int swtmp;
                        swtmp = realbyteset[i + 2] * 4 / 8 + realbyteset[i + 1] * 3 / 8 + realbyteset[i] / 8;
                        realbyteset[i] = (byte)(swtmp * 2 / 10);
                        realbyteset[i + 1] = (byte)(swtmp * 7 / 10);
                        realbyteset[i + 2] = (byte)(swtmp);
                    }
                    break;
            }


            //bg

            int progvalold = 0;
            // Progress runs 0 to 39 over the first pass and 40 to 79 over the second, and is sent
            // only when the integer changes; a 200-row picture steps once every 5 rows.
            int progval = 0;
            for (i = 0; i < sourceBMP.Height; i++){
                progvalold = progval;
                progval = (i) * 40 / sourceBMP.Height;
                if (progval != progvalold)
                {
                    // Invoke blocks until the form's handler has run on the form's thread.
                    sender.Invoke(this.onprogress, progval);
                }
                for (j = 0; j < sourceBMP.Width; j++)
                {
                    int k, l, m;
                    // k indexes the source pixel, l a result byte and m a sprite pixel.
                    k = (((i) * sourceBMP.Width) + (j)) << 2;
                    // Flagged pixels are skipped in both passes, so their cell stays black apart
                    // from flare from neighbouring cells.
                    if (!customlayout || !customflag[((i) * sourceBMP.Width) + (j)])
                    {
                        int ii, jj;
                        for (jj = 0; jj < ledreal; jj++)
                        {
                            for (ii = 0; ii < ledreal; ii++)
                            {
                                // The cell of pixel (j, i) starts at (j*pitch+border,
                                // i*pitch+border); the sprite index takes the sprite to be ledreal
                                // pixels wide.
                                l = (((i * ledpitch + jj + ledoffset) * resultBMP.Width) + (j * ledpitch + ii + ledoffset)) << 2;
                                m = ((jj) * (ledreal) + ii) << 2;
                                // Only each sprite's first (blue) byte is read, as a greyscale
                                // weight. The base assigns rather than adds, so where cells
                                // overlap under a negative margin, a later cell replaces what an
                                // earlier one wrote there, and its lit sprite then adds on top.
                                workingset[l] = led1bbyteset[m] * this.basebright * this.ledbasecolor.B / 60 / 256;
                                workingset[l + 1] = led1bbyteset[m] * this.basebright * this.ledbasecolor.G / 60 / 256;
                                workingset[l + 2] = led1bbyteset[m] * this.basebright * this.ledbasecolor.R / 60 / 256;
                                workingset[l] += led1lbyteset[m] * this.lightbright * realbyteset[k] / 80 / 256;
                                workingset[l + 1] += led1lbyteset[m] * this.lightbright * realbyteset[k + 1] / 80 / 256;
                                workingset[l + 2] += led1lbyteset[m] * this.lightbright * realbyteset[k + 2] / 80 / 256;

                            }
                        }
                    }
                }
            }
            // The flare pass starts only after every base has been written, so a flare adds onto
            // neighbouring cells instead of being overwritten by them.
            for (i = 0; i < sourceBMP.Height; i++){
                progvalold = progval;
                progval = (i) * 40 / sourceBMP.Height + 40;
                if (progval != progvalold)
                {
                    sender.Invoke(this.onprogress, progval);
                }
                for (j = 0; j < sourceBMP.Width; j++)
                {
                    int k, l, m;
                    k = (((i) * sourceBMP.Width) + (j)) << 2;
                    if (!customlayout || !customflag[((i) * sourceBMP.Width) + (j)])
                    {
                        int ii, jj;
                        for (jj = 0; jj < ledflaresize; jj++)
                        {
                            for (ii = 0; ii < ledflaresize; ii++)
                            {
                                // The flare square starts reach pixels up and to the left of the
                                // cell; for size 1 it is 9 pixels wide and runs from 3 before the
                                // 3-pixel cell to 3 after it.
                                l = (((i * ledpitch + jj + ledoffset - ledflareoffset) * resultBMP.Width) + (j * ledpitch + ii + ledoffset - ledflareoffset)) << 2;
                                m = ((jj) * (ledflaresize) + ii) << 2;
                                workingset[l] += led1fbyteset[m] * flarebright * realbyteset[k] / 160 / 256;
                                workingset[l + 1] += led1fbyteset[m] * flarebright * realbyteset[k + 1] / 160 / 256;
                                workingset[l + 2] += led1fbyteset[m] * flarebright * realbyteset[k + 2] / 160 / 256;
                            }
                        }
                    }
                }
            }

            //clipping
            for (i = 0; i < resultBytes; i += 4)
            {
                // Half of each channel's excess over 256 goes to each of the other two, all
                // measured before any addition, and then each channel is clamped to 255. Blue 400
                // with green and red at 100 gives green and red 172 and blue 255; a value of
                // exactly 256 spills nothing but still clamps to 255.
                int rtmp, gtmp, btmp;
                rtmp = 0;
                gtmp = 0;
                btmp = 0;
                if (workingset[i] > 256)
                {
                    rtmp += (workingset[i] - 256) >> 1;
                    gtmp += (workingset[i] - 256) >> 1;
                }
                if (workingset[i + 1] > 256)
                {
                    rtmp += (workingset[i + 1] - 256) >> 1;
                    btmp += (workingset[i + 1] - 256) >> 1;
                }
                if (workingset[i + 2] > 256)
                {
                    gtmp += (workingset[i + 2] - 256) >> 1;
                    btmp += (workingset[i + 2] - 256) >> 1;
                }
                workingset[i] += btmp;
                workingset[i + 1] += gtmp;
                workingset[i + 2] += rtmp;
                if (workingset[i] < 256)
                {
                    resultbyteset[i] = (byte)(workingset[i]);
                }
                else
                {
                    resultbyteset[i] = 255;
                }
                if (workingset[i + 1] < 256)
                {
                    resultbyteset[i + 1] = (byte)(workingset[i + 1]);
                }
                else
                {
                    resultbyteset[i + 1] = 255;
                }
                if (workingset[i + 2] < 256)
                {
                    resultbyteset[i + 2] = (byte)(workingset[i + 2]);
                }
                else
                {
                    resultbyteset[i + 2] = 255;
                }
            }

            // Only the result buffer is copied back; all five bitmaps are unlocked before any
            // other use, and the sprite clones are disposed.
            Marshal.Copy(resultbyteset, 0, resultPtr, resultBytes);
            sourceBMP.UnlockBits(realData);
            resultBMP.UnlockBits(resultData);
            ledpic1b.UnlockBits(led1bData);
            ledpic1l.UnlockBits(led1lData);
            ledpic1f.UnlockBits(led1fData);
            ledpic1b.Dispose();
            ledpic1l.Dispose();
            ledpic1f.Dispose();

            // Runs the finished callback on the form's thread, after which getBMP returns the new
            // picture.
            sender.Invoke(this.onrendered);
        }
    }
}
