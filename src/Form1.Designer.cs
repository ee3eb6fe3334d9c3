namespace LED25
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOpen = new System.Windows.Forms.Button();
            this.comboBoxSize = new System.Windows.Forms.ComboBox();
            this.comboBoxColor = new System.Windows.Forms.ComboBox();
            this.numericUpDownBase = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownFlare = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMargin = new System.Windows.Forms.NumericUpDown();
            this.buttonBaseColor = new System.Windows.Forms.Button();
            this.comboBoxOld = new System.Windows.Forms.ComboBox();
            this.checkBoxCustom = new System.Windows.Forms.CheckBox();
            this.buttonRender = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelSize = new System.Windows.Forms.Label();
            this.labelColor = new System.Windows.Forms.Label();
            this.labelBase = new System.Windows.Forms.Label();
            this.labelLight = new System.Windows.Forms.Label();
            this.labelFlare = new System.Windows.Forms.Label();
            this.labelMargin = new System.Windows.Forms.Label();
            this.labelBaseColor = new System.Windows.Forms.Label();
            this.labelOld = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMargin)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOpen
            // 
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Location = new System.Drawing.Point(12, 12);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(198, 23);
            this.buttonOpen.TabIndex = 0;
            this.buttonOpen.Text = "Open...";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.Location = new System.Drawing.Point(12, 47);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(72, 13);
            this.labelSize.TabIndex = 1;
            this.labelSize.Text = "Dot size";
            // 
            // comboBoxSize
            // 
            this.comboBoxSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSize.FormattingEnabled = true;
            this.comboBoxSize.Items.AddRange(new object[] {
            "2px",
            "3px",
            "4px",
            "6px",
            "8px"});
            this.comboBoxSize.Location = new System.Drawing.Point(90, 44);
            this.comboBoxSize.Name = "comboBoxSize";
            this.comboBoxSize.Size = new System.Drawing.Size(120, 21);
            this.comboBoxSize.TabIndex = 2;
            // 
            // labelColor
            // 
            this.labelColor.AutoSize = true;
            this.labelColor.Location = new System.Drawing.Point(12, 77);
            this.labelColor.Name = "labelColor";
            this.labelColor.Size = new System.Drawing.Size(72, 13);
            this.labelColor.TabIndex = 3;
            this.labelColor.Text = "Colour";
            // 
            // comboBoxColor
            // 
            this.comboBoxColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColor.FormattingEnabled = true;
            this.comboBoxColor.Items.AddRange(new object[] {
            "Source",
            "Red",
            "Orange",
            "Yellow",
            "Green1",
            "Green2",
            "SkyBlue",
            "DeepBlue",
            "Purple",
            "Pink",
            "monochrome",
            "blend"});
            this.comboBoxColor.Location = new System.Drawing.Point(90, 74);
            this.comboBoxColor.Name = "comboBoxColor";
            this.comboBoxColor.Size = new System.Drawing.Size(120, 21);
            this.comboBoxColor.TabIndex = 4;
            // 
            // labelBase
            // 
            this.labelBase.AutoSize = true;
            this.labelBase.Location = new System.Drawing.Point(12, 107);
            this.labelBase.Name = "labelBase";
            this.labelBase.Size = new System.Drawing.Size(72, 13);
            this.labelBase.TabIndex = 5;
            this.labelBase.Text = "Base";
            // 
            // numericUpDownBase
            // 
            this.numericUpDownBase.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownBase.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownBase.Location = new System.Drawing.Point(90, 104);
            this.numericUpDownBase.Name = "numericUpDownBase";
            this.numericUpDownBase.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownBase.TabIndex = 6;
            // 
            // labelLight
            // 
            this.labelLight.AutoSize = true;
            this.labelLight.Location = new System.Drawing.Point(12, 137);
            this.labelLight.Name = "labelLight";
            this.labelLight.Size = new System.Drawing.Size(72, 13);
            this.labelLight.TabIndex = 7;
            this.labelLight.Text = "Light";
            // 
            // numericUpDownLight
            // 
            this.numericUpDownLight.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownLight.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numericUpDownLight.Location = new System.Drawing.Point(90, 134);
            this.numericUpDownLight.Name = "numericUpDownLight";
            this.numericUpDownLight.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownLight.TabIndex = 8;
            // 
            // labelFlare
            // 
            this.labelFlare.AutoSize = true;
            this.labelFlare.Location = new System.Drawing.Point(12, 167);
            this.labelFlare.Name = "labelFlare";
            this.labelFlare.Size = new System.Drawing.Size(72, 13);
            this.labelFlare.TabIndex = 9;
            this.labelFlare.Text = "Glow";
            // 
            // numericUpDownFlare
            // 
            this.numericUpDownFlare.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownFlare.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.numericUpDownFlare.Location = new System.Drawing.Point(90, 164);
            this.numericUpDownFlare.Name = "numericUpDownFlare";
            this.numericUpDownFlare.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownFlare.TabIndex = 10;
            // 
            // labelMargin
            // 
            this.labelMargin.AutoSize = true;
            this.labelMargin.Location = new System.Drawing.Point(12, 197);
            this.labelMargin.Name = "labelMargin";
            this.labelMargin.Size = new System.Drawing.Size(72, 13);
            this.labelMargin.TabIndex = 11;
            this.labelMargin.Text = "Margin";
            // 
            // numericUpDownMargin
            // 
            this.numericUpDownMargin.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numericUpDownMargin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMargin.Location = new System.Drawing.Point(90, 194);
            this.numericUpDownMargin.Name = "numericUpDownMargin";
            this.numericUpDownMargin.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMargin.TabIndex = 12;
            // 
            // labelBaseColor
            // 
            this.labelBaseColor.AutoSize = true;
            this.labelBaseColor.Location = new System.Drawing.Point(12, 227);
            this.labelBaseColor.Name = "labelBaseColor";
            this.labelBaseColor.Size = new System.Drawing.Size(72, 13);
            this.labelBaseColor.TabIndex = 13;
            this.labelBaseColor.Text = "Unlit colour";
            // 
            // buttonBaseColor
            // 
            this.buttonBaseColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.buttonBaseColor.Location = new System.Drawing.Point(90, 224);
            this.buttonBaseColor.Name = "buttonBaseColor";
            this.buttonBaseColor.Size = new System.Drawing.Size(120, 23);
            this.buttonBaseColor.TabIndex = 14;
            this.buttonBaseColor.UseVisualStyleBackColor = false;
            this.buttonBaseColor.Click += new System.EventHandler(this.buttonBaseColor_Click);
            // 
            // labelOld
            // 
            this.labelOld.AutoSize = true;
            this.labelOld.Location = new System.Drawing.Point(12, 257);
            this.labelOld.Name = "labelOld";
            this.labelOld.Size = new System.Drawing.Size(72, 13);
            this.labelOld.TabIndex = 15;
            this.labelOld.Text = "Ageing";
            // 
            // comboBoxOld
            // 
            this.comboBoxOld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOld.FormattingEnabled = true;
            this.comboBoxOld.Items.AddRange(new object[] {
            "none",
            "old",
            "older"});
            this.comboBoxOld.Location = new System.Drawing.Point(90, 254);
            this.comboBoxOld.Name = "comboBoxOld";
            this.comboBoxOld.Size = new System.Drawing.Size(120, 21);
            this.comboBoxOld.TabIndex = 16;
            // 
            // checkBoxCustom
            // 
            this.checkBoxCustom.AutoSize = true;
            this.checkBoxCustom.UseVisualStyleBackColor = true;
            this.checkBoxCustom.Location = new System.Drawing.Point(12, 284);
            this.checkBoxCustom.Name = "checkBoxCustom";
            this.checkBoxCustom.Size = new System.Drawing.Size(198, 17);
            this.checkBoxCustom.TabIndex = 17;
            this.checkBoxCustom.Text = "Custom layout";
            // 
            // buttonRender
            // 
            this.buttonRender.UseVisualStyleBackColor = true;
            this.buttonRender.Location = new System.Drawing.Point(12, 314);
            this.buttonRender.Name = "buttonRender";
            this.buttonRender.Size = new System.Drawing.Size(198, 23);
            this.buttonRender.TabIndex = 18;
            this.buttonRender.Text = "Render";
            this.buttonRender.Click += new System.EventHandler(this.buttonRender_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Location = new System.Drawing.Point(12, 343);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(198, 23);
            this.buttonSave.TabIndex = 19;
            this.buttonSave.Text = "Save...";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Maximum = 80;
            this.progressBar1.Location = new System.Drawing.Point(12, 372);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(198, 23);
            this.progressBar1.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(222, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(566, 576);
            this.panel1.TabIndex = 21;
            // 
            // pictureBox1
            // 
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 50);
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Pictures|*.bmp;*.png;*.jpg;*.jpeg;*.gif";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "png";
            this.saveFileDialog1.Filter = "PNG|*.png";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.labelOld);
            this.Controls.Add(this.labelBaseColor);
            this.Controls.Add(this.labelMargin);
            this.Controls.Add(this.labelFlare);
            this.Controls.Add(this.labelLight);
            this.Controls.Add(this.labelBase);
            this.Controls.Add(this.labelColor);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonRender);
            this.Controls.Add(this.checkBoxCustom);
            this.Controls.Add(this.comboBoxOld);
            this.Controls.Add(this.buttonBaseColor);
            this.Controls.Add(this.numericUpDownMargin);
            this.Controls.Add(this.numericUpDownFlare);
            this.Controls.Add(this.numericUpDownLight);
            this.Controls.Add(this.numericUpDownBase);
            this.Controls.Add(this.comboBoxColor);
            this.Controls.Add(this.comboBoxSize);
            this.Controls.Add(this.buttonOpen);
            this.Name = "Form1";
            this.Text = "LED25";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMargin)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.ComboBox comboBoxSize;
        private System.Windows.Forms.ComboBox comboBoxColor;
        private System.Windows.Forms.NumericUpDown numericUpDownBase;
        private System.Windows.Forms.NumericUpDown numericUpDownLight;
        private System.Windows.Forms.NumericUpDown numericUpDownFlare;
        private System.Windows.Forms.NumericUpDown numericUpDownMargin;
        private System.Windows.Forms.Button buttonBaseColor;
        private System.Windows.Forms.ComboBox comboBoxOld;
        private System.Windows.Forms.CheckBox checkBoxCustom;
        private System.Windows.Forms.Button buttonRender;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.Label labelBase;
        private System.Windows.Forms.Label labelLight;
        private System.Windows.Forms.Label labelFlare;
        private System.Windows.Forms.Label labelMargin;
        private System.Windows.Forms.Label labelBaseColor;
        private System.Windows.Forms.Label labelOld;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
