/*
 * Connects the designer controls to a single LedRender. Opening a picture puts a copy in the
 * picture box and hands that copy to the renderer. Render copies every setting control into the
 * renderer, disables itself and resets the progress bar before starting. The renderer reports back
 * through the two callbacks set in the constructor. The finish callback shows the result, stores
 * it for Save, and enables Save and Render again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace LED25{
    /// <summary>
    /// Carries a value that renderProgress writes straight into progressBar1, so it must stay
    /// within 0 and the bar's Maximum of 80, or setting Value throws.
    /// </summary>
    public delegate void RenderProgressEvent(int progress);
    public delegate void RenderFinishedEvent();

    public partial class Form1 : Form{
        /// <summary>
        /// Lives as long as the form, so the source set by openPicture and all settings carry over
        /// from one render to the next.
        /// </summary>
        private LedRender ledrender = new LedRender();
        private Bitmap resultBMP;

        public Form1(){
            InitializeComponent();
            // Index 1 is "3px", and index 0 is "Source" colour and "none" ageing; without these,
            // SelectedIndex would be -1 and passed to the renderer as such.
            comboBoxSize.SelectedIndex = 1;
            comboBoxColor.SelectedIndex = 0;
            comboBoxOld.SelectedIndex = 0;
            ledrender.Sender = this;
            ledrender.OnProgress = new RenderProgressEvent(renderProgress);
            ledrender.OnRendered = new RenderFinishedEvent(renderFinished);
        }

        public void openPicture(string filename){
            // A copy, so the file is not kept open.
            using (Bitmap b = new Bitmap(filename))
            {
                pictureBox1.Image = new Bitmap(b);
            }
            // The renderer gets the same bitmap the picture box shows, not a further copy.
            ledrender.setBMP((Bitmap)pictureBox1.Image);
        }

        public void savePicture(string filename){
            // resultBMP is set only by renderFinished, which is why Save starts disabled and is
            // enabled only there.
            resultBMP.Save(filename, ImageFormat.Png);
        }

        private void renderProgress(int progress){
            progressBar1.Value = progress;
        }

        private void renderFinished(){
            // Stored before Save is enabled, so savePicture always has a bitmap to write.
            resultBMP = ledrender.getBMP();
            pictureBox1.Image = resultBMP;
            buttonSave.Enabled = true;
            buttonRender.Enabled = true;
        }

        private void buttonOpen_Click(object sender, EventArgs e){
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                openPicture(openFileDialog1.FileName);
            }
        }

        private void buttonBaseColor_Click(object sender, EventArgs e){
            colorDialog1.Color = buttonBaseColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                buttonBaseColor.BackColor = colorDialog1.Color;
            }
        }

        private void buttonRender_Click(object sender, EventArgs e){
            // Raw list indices are passed, so the order of the items in the designer lists decides
            // which size, colour and ageing the renderer uses.
            ledrender.LED_Size = comboBoxSize.SelectedIndex;
            ledrender.LED_Color = comboBoxColor.SelectedIndex;
            ledrender.BaseBrightness = (int)numericUpDownBase.Value;
            ledrender.LightBrightness = (int)numericUpDownLight.Value;
            ledrender.FlareBrightness = (int)numericUpDownFlare.Value;
            // May be negative, since the designer lets the margin go down to -10.
            ledrender.LED_Margin = (int)numericUpDownMargin.Value;
            // The button's back colour holds the chosen unlit colour, as buttonBaseColor_Click
            // keeps it.
            ledrender.LED_BaseColor = buttonBaseColor.BackColor;
            ledrender.OldLevel = comboBoxOld.SelectedIndex;
            ledrender.CustomLayout = checkBoxCustom.Checked;
            // Each render starts a new thread on the same LedRender, so only one may run at a time.
            buttonRender.Enabled = false;
            progressBar1.Value = 0;
            ledrender.render();
        }

        private void buttonSave_Click(object sender, EventArgs e){
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                savePicture(saveFileDialog1.FileName);
            }
        }
    }
}
