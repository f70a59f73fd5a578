/*
 * A dialog for the UID encryption settings held in Module1. Load copies uid_enable, uid_mode,
 * uid_len, uid_key, uid_addr and uid_lock into the controls, and only OK writes them back; Cancel
 * closes without saving. set_enable makes the controls follow the Lock box and the Enable/Disable
 * radios, and disp_count shows the output size for the chosen algorithm and UID length. Read Chip
 * UID reads the chip through usb_send and encrypts that UID with the current, unsaved choices as a
 * preview. The start address is checked on every edit, and a red text colour is the flag OK tests.
 */
namespace EVTADOR
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class UIDencryption : Form
    {
        /// <summary>
        /// Sets the caret field before the controls exist; if InitializeComponent throws, the
        /// half-built form is disposed and the exception still leaves the constructor.
        /// </summary>
        public UIDencryption()
        {
            this.gotoTxtaddr5 = 0;
            this.DevSelupPower5 = 1;
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private void UIDencryption_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// With disposing true the components container is released first, and the finally still
        /// runs base disposal if that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// The order of comboBox1's items is the index saved as Module1.uid_mode and used in
        /// disp_count's table. comboBox2 lists 16 bytes before 8 bytes, which uid_len relies on, so
        /// reordering either list changes what is saved.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UIDencryption));
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.groupBox6 = new GroupBox();
            this.label5 = new Label();
            this.richTextBox1 = new RichTextBox();
            this.label6 = new Label();
            this.textBox2 = new TextBox();
            this.groupBox5 = new GroupBox();
            this.button8_default_value = new Button();
            this.label10_SR_Addr = new Label();
            this.label4 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.richTextBox3 = new RichTextBox();
            this.labTotalAddr = new Label();
            this.richTextBox4 = new RichTextBox();
            this.comboBox2 = new ComboBox();
            this.textBox1 = new TextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.groupBox3 = new GroupBox();
            this.button8_Read_UID = new Button();
            this.textBox3 = new TextBox();
            this.pictureBox1 = new PictureBox();
            this.checkBox1 = new CheckBox();
            this.button1_help = new Button();
            this.button2_ok = new Button();
            this.button3_cancel = new Button();
            this.richTextBox2 = new RichTextBox();
            this.groupBox4 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.groupBox4.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Margin = new Padding(1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(1);
            this.groupBox1.Size = new Size(0x1dd, 0x63);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mode(Encryption Algorithm)";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(0x10, 70);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x108, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "UID Security Encryption - FLP328 Only";
            this.comboBox1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "COPY", "MD5", "SHA1", "SHA256", "XORS" });
            this.comboBox1.Location = new Point(0x70, 0x2c);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x79, 20);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(0x12, 0x2b);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(65, 0x10);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Enable";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new EventHandler(this.radioButton2_Click);
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(0x12, 0x13);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(0x6b, 0x10);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Disable(Off)";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new EventHandler(this.radioButton1_Click);
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.comboBox2);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.groupBox2.Location = new Point(12, 0xaf);
            this.groupBox2.Margin = new Padding(1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(1);
            this.groupBox2.Size = new Size(0x1dd, 240);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Algorithm Option";
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.richTextBox1);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this.textBox2);
            this.groupBox6.Location = new Point(8, 0x8d);
            this.groupBox6.Margin = new Padding(1);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new Padding(1);
            this.groupBox6.Size = new Size(0x1cb, 0x55);
            this.groupBox6.TabIndex = 70;
            this.groupBox6.TabStop = false;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(5, 15);
            this.label5.Name = "label5";
            this.label5.Size = new Size(250, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "Additional(KEY) String Max 32 Bytes";
            this.richTextBox1.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.richTextBox1.Location = new Point(9, 0x25);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(0x143, 0x27);
            this.richTextBox1.TabIndex = 9;
            this.richTextBox1.Text = "";
            this.richTextBox1.TextChanged += new EventHandler(this.richTextBox1_TextChanged);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(350, 0x23);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x36, 12);
            this.label6.TabIndex = 0x17;
            this.label6.Text = "Key Num";
            this.textBox2.Location = new Point(350, 0x37);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(0x2f, 0x15);
            this.textBox2.TabIndex = 0x16;
            this.groupBox5.Controls.Add(this.button8_default_value);
            this.groupBox5.Controls.Add(this.label10_SR_Addr);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.richTextBox3);
            this.groupBox5.Controls.Add(this.labTotalAddr);
            this.groupBox5.Controls.Add(this.richTextBox4);
            this.groupBox5.Location = new Point(8, 0x45);
            this.groupBox5.Margin = new Padding(1);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new Padding(1);
            this.groupBox5.Size = new Size(0x1cb, 70);
            this.groupBox5.TabIndex = 0x45;
            this.groupBox5.TabStop = false;
            this.button8_default_value.BackColor = Color.Aqua;
            this.button8_default_value.Location = new Point(300, 0x27);
            this.button8_default_value.Name = "button8_default_value";
            this.button8_default_value.Size = new Size(0x6a, 0x17);
            this.button8_default_value.TabIndex = 0x15;
            this.button8_default_value.Text = "Default Value";
            this.button8_default_value.UseVisualStyleBackColor = false;
            this.button8_default_value.Click += new EventHandler(this.button8_default_value_Click);
            this.label10_SR_Addr.AutoSize = true;
            this.label10_SR_Addr.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label10_SR_Addr.ForeColor = Color.Green;
            this.label10_SR_Addr.ImeMode = ImeMode.NoControl;
            this.label10_SR_Addr.Location = new Point(0x135, 15);
            this.label10_SR_Addr.Margin = new Padding(2, 0, 2, 0);
            this.label10_SR_Addr.Name = "label10_SR_Addr";
            this.label10_SR_Addr.Size = new Size(0x85, 0x11);
            this.label10_SR_Addr.TabIndex = 0x44;
            this.label10_SR_Addr.Text = "0000 0000-0000 0000";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(5, 40);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0xbb, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "Data Storage Start Address";
            this.label9.AutoSize = true;
            this.label9.Font = new Font("微软雅黑", 9f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0x86);
            this.label9.Location = new Point(0xb8, 15);
            this.label9.Name = "label9";
            this.label9.Size = new Size(120, 0x11);
            this.label9.TabIndex = 0x43;
            this.label9.Text = "Security Registers:";
            this.label8.AutoSize = true;
            this.label8.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label8.Location = new Point(0x11c, 0x2a);
            this.label8.Name = "label8";
            this.label8.Size = new Size(14, 14);
            this.label8.TabIndex = 0x10;
            this.label8.Text = "H";
            this.label7.AutoSize = true;
            this.label7.Font = new Font("微软雅黑", 9f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0x86);
            this.label7.Location = new Point(4, 15);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x2b, 0x11);
            this.label7.TabIndex = 0x42;
            this.label7.Text = "Flash:";
            this.richTextBox3.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.richTextBox3.Location = new Point(0xcf, 40);
            this.richTextBox3.Margin = new Padding(1);
            this.richTextBox3.Multiline = false;
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.RightToLeft = RightToLeft.Yes;
            this.richTextBox3.ScrollBars = RichTextBoxScrollBars.None;
            this.richTextBox3.Size = new Size(0x4b, 0x16);
            this.richTextBox3.TabIndex = 0x11;
            this.richTextBox3.Text = "";
            this.richTextBox3.Click += new EventHandler(this.richTextBox3_Click);
            this.richTextBox3.TextChanged += new EventHandler(this.richTextBox3_TextChanged);
            this.labTotalAddr.AutoSize = true;
            this.labTotalAddr.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.labTotalAddr.ForeColor = Color.Green;
            this.labTotalAddr.ImeMode = ImeMode.NoControl;
            this.labTotalAddr.Location = new Point(0x2e, 15);
            this.labTotalAddr.Margin = new Padding(2, 0, 2, 0);
            this.labTotalAddr.Name = "labTotalAddr";
            this.labTotalAddr.Size = new Size(0x85, 0x11);
            this.labTotalAddr.TabIndex = 0x41;
            this.labTotalAddr.Text = "0000 0000-001F FFFF";
            this.richTextBox4.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.richTextBox4.Location = new Point(410, 40);
            this.richTextBox4.Margin = new Padding(1);
            this.richTextBox4.Name = "richTextBox4";
            this.richTextBox4.RightToLeft = RightToLeft.No;
            this.richTextBox4.Size = new Size(0x26, 0x16);
            this.richTextBox4.TabIndex = 0x12;
            this.richTextBox4.Text = "";
            this.richTextBox4.Visible = false;
            this.comboBox2.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] { "16-Bytes(128-Bits)", "8-Bytes(64-Bits)" });
            this.comboBox2.Location = new Point(0xd7, 0x12);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(0x99, 20);
            this.comboBox2.TabIndex = 10;
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
            this.textBox1.BackColor = Color.White;
            this.textBox1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.textBox1.Location = new Point(0xd7, 0x2c);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.RightToLeft = RightToLeft.No;
            this.textBox1.Size = new Size(0x4b, 0x15);
            this.textBox1.TabIndex = 7;
            this.textBox1.TextAlign = HorizontalAlignment.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x12, 0x2d);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x91, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "Encrypted Data Bytes";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x8a, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "UID Data Byte Count";
            this.groupBox3.Controls.Add(this.button8_Read_UID);
            this.groupBox3.Controls.Add(this.textBox3);
            this.groupBox3.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.groupBox3.Location = new Point(12, 0x73);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0x1dd, 0x38);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "UID Number (8/16 Bytes):";
            this.button8_Read_UID.BackColor = Color.FromArgb(0xff, 0x80, 0);
            this.button8_Read_UID.Location = new Point(20, 20);
            this.button8_Read_UID.Name = "button8_Read_UID";
            this.button8_Read_UID.Size = new Size(0x77, 0x15);
            this.button8_Read_UID.TabIndex = 0x13;
            this.button8_Read_UID.Text = "Read Chip UID";
            this.button8_Read_UID.UseVisualStyleBackColor = false;
            this.button8_Read_UID.Click += new EventHandler(this.button8_Read_UID_Click);
            this.textBox3.BackColor = Color.White;
            this.textBox3.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.textBox3.ForeColor = Color.Green;
            this.textBox3.Location = new Point(0x9d, 0x15);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new Size(310, 0x15);
            this.textBox3.TabIndex = 13;
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0x176, 0x25);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(20, 0x18);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.checkBox1.Location = new Point(400, 0x25);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x3b, 0x18);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "Lock";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            this.checkBox1.Click += new EventHandler(this.checkBox1_Click);
            this.button1_help.BackColor = Color.FromArgb(0xc0, 0, 0xc0);
            this.button1_help.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.button1_help.Location = new Point(0x25, 0x206);
            this.button1_help.Name = "button1_help";
            this.button1_help.Size = new Size(0x4b, 0x17);
            this.button1_help.TabIndex = 4;
            this.button1_help.Text = "Help";
            this.button1_help.UseVisualStyleBackColor = false;
            this.button1_help.Click += new EventHandler(this.button1_help_Click);
            this.button2_ok.BackColor = Color.Green;
            this.button2_ok.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.button2_ok.Location = new Point(0x115, 0x206);
            this.button2_ok.Name = "button2_ok";
            this.button2_ok.Size = new Size(0x4b, 0x17);
            this.button2_ok.TabIndex = 5;
            this.button2_ok.Text = "OK";
            this.button2_ok.UseVisualStyleBackColor = false;
            this.button2_ok.Click += new EventHandler(this.button2_ok_Click);
            this.button3_cancel.BackColor = Color.FromArgb(0xc0, 0xc0, 0);
            this.button3_cancel.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.button3_cancel.Location = new Point(0x182, 0x206);
            this.button3_cancel.Name = "button3_cancel";
            this.button3_cancel.Size = new Size(0x4b, 0x17);
            this.button3_cancel.TabIndex = 6;
            this.button3_cancel.Text = "Cancel";
            this.button3_cancel.UseVisualStyleBackColor = false;
            this.button3_cancel.Click += new EventHandler(this.button3_cancel_Click);
            this.richTextBox2.BackColor = Color.White;
            this.richTextBox2.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.richTextBox2.ForeColor = Color.Blue;
            this.richTextBox2.Location = new Point(20, 20);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new Size(0x15c, 60);
            this.richTextBox2.TabIndex = 7;
            this.richTextBox2.Text = "";
            this.groupBox4.Controls.Add(this.richTextBox2);
            this.groupBox4.Controls.Add(this.pictureBox1);
            this.groupBox4.Controls.Add(this.checkBox1);
            this.groupBox4.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.groupBox4.Location = new Point(12, 0x1a1);
            this.groupBox4.Margin = new Padding(1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new Padding(1);
            this.groupBox4.Size = new Size(0x1dd, 0x58);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Output Result";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1f9, 0x228);
            base.Controls.Add(this.groupBox4);
            base.Controls.Add(this.button3_cancel);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.button2_ok);
            base.Controls.Add(this.button1_help);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "UIDencryption";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "UIDencryption";
            base.FormClosed += new FormClosedEventHandler(this.UIDencryption_FormClosed);
            base.Load += new EventHandler(this.UIDencryption_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            base.ResumeLayout(false);
        }


        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps a one-character selection on a digit of the "XXXX XXXX" address: the space at
        /// index 4 moves to 5, and 9 or more moves back to 8. For example, clicking after the last
        /// digit gives 9, so index 8 is selected.
        /// </summary>
        private void richTextBox3_Click(object sender, EventArgs e)
        {
            this.gotoTxtaddr5 = this.richTextBox3.SelectionStart;
            if (this.gotoTxtaddr5 <= 0)
            {
                this.richTextBox3.SelectionStart = 0;
                this.richTextBox3.SelectionLength = 1;
                this.gotoTxtaddr5 = 0;
            }
            else if (this.gotoTxtaddr5 == 4)
            {
                this.richTextBox3.SelectionStart = 5;
                this.gotoTxtaddr5 = 5;
                this.richTextBox3.SelectionLength = 1;
            }
            else if (this.gotoTxtaddr5 >= 9)
            {
                this.richTextBox3.SelectionStart = 8;
                this.gotoTxtaddr5 = 8;
                this.richTextBox3.SelectionLength = 1;
            }
            else
            {
                this.richTextBox3.SelectionLength = 1;
            }
        }

        /// <summary>
        /// For example, 0x1FFF00 becomes "001FFF00" and then "001F FF00".
        /// </summary>
        private static string addr_text(uint addr)
        {
            return addr.ToString("X8").Insert(4, " ");
        }

        /// <summary>
        /// Index 1 means 8 bytes; any other index, including -1 with nothing selected, gives 16.
        /// </summary>
        private int uid_len()
        {
            return this.comboBox2.SelectedIndex == 1 ? 8 : 16;
        }

        /// <summary>
        /// Lock disables every option; Disable leaves only the mode switch.
        /// </summary>
        private void set_enable()
        {
            // A checked Lock turns every option off, whatever the radios say.
            bool on = !this.checkBox1.Checked;
            this.radioButton1.Enabled = on;
            this.radioButton2.Enabled = on;
            this.comboBox1.Enabled = on && this.radioButton2.Checked;
            this.comboBox2.Enabled = this.comboBox1.Enabled;
            // Disabling groupBox2 also disables the address and key controls inside it.
            this.groupBox2.Enabled = this.comboBox1.Enabled;
        }

        /// <summary>
        /// Encrypted data bytes: COPY and XORS keep the UID length, MD5 16, SHA1 20, SHA256 32.
        /// </summary>
        private void disp_count()
        {
            int[] count = new int[] { uid_len(), 16, 20, 32, uid_len() };
            // With no algorithm selected (-1), textBox1 is left unchanged. Otherwise, for example,
            // SHA1 at index 2 shows 20.
            if (this.comboBox1.SelectedIndex >= 0)
            {
                this.textBox1.Text = count[this.comboBox1.SelectedIndex].ToString();
            }
        }

        /// <summary>
        /// Setting the combo indexes fires their SelectedIndexChanged handlers, so disp_count runs
        /// again with the right length. Setting richTextBox3.Text runs validation, which sets maddr
        /// again. set_enable comes last because it reads the radios and checkbox just loaded.
        /// </summary>
        private void UIDencryption_Load(object sender, EventArgs e)
        {
            this.radioButton2.Checked = Module1.uid_enable;
            this.radioButton1.Checked = !Module1.uid_enable;
            this.comboBox1.SelectedIndex = Module1.uid_mode;
            this.comboBox2.SelectedIndex = Module1.uid_len == 8 ? 1 : 0;
            this.richTextBox1.Text = Module1.uid_key;
            this.textBox2.Text = this.richTextBox1.TextLength.ToString();
            this.maddr = Module1.uid_addr;
            this.richTextBox3.Text = addr_text(this.maddr);
            // A device size of 0x200000 shows "0000 0000-001F FFFF".
            this.labTotalAddr.Text = addr_text(0) + "-" + addr_text(Module1.device.size - 1);
            this.checkBox1.Checked = Module1.uid_lock;
            this.set_enable();
        }

        private void radioButton1_Click(object sender, EventArgs e)
        {
            this.set_enable();
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            this.set_enable();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.disp_count();
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.disp_count();
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Setting Text re-enters this handler with length 32, so it truncates only once; the
            // caret is then put at the end.
            if (this.richTextBox1.TextLength > 32)
            {
                this.richTextBox1.Text = this.richTextBox1.Text.Substring(0, 32);
                this.richTextBox1.SelectionStart = 32;
            }
            this.textBox2.Text = this.richTextBox1.TextLength.ToString();
        }

        /// <summary>
        /// Takes a hex start address inside the flash; anything else is shown red and refused by OK.
        /// </summary>
        private void richTextBox3_TextChanged(object sender, EventArgs e)
        {
            uint addr;
            // Spaces are removed before parsing, and no "0x" prefix is accepted. Empty text,
            // non-hex text, a value too big for uint, or an address at or past the device size
            // turns the text red, and maddr keeps its last valid value.
            if (uint.TryParse(this.richTextBox3.Text.Replace(" ", ""), System.Globalization.NumberStyles.AllowHexSpecifier, null, out addr)
                && addr < Module1.device.size)
            {
                this.maddr = addr;
                this.richTextBox3.ForeColor = Color.Black;
            }
            else
            {
                this.richTextBox3.ForeColor = Color.Red;
            }
        }

        private void button8_default_value_Click(object sender, EventArgs e)
        {
            // Points at the last 256 bytes of the device: size 0x200000 gives "001F FF00". Setting
            // Text runs the same validation as typing.
            this.richTextBox3.Text = addr_text(Module1.device.size - 256);
        }

        private void button8_Read_UID_Click(object sender, EventArgs e)
        {
            string err = usb_send.run_wait(22);
            // A non-empty return is shown as the error, and the UID box keeps its old value.
            if (err != "")
            {
                this.richTextBox2.Text = err;
                return;
            }
            // Any usb_send_ok value other than 1 is reported as an empty socket.
            if (Module1.usb_send_ok != 1)
            {
                this.textBox3.Text = "";
                this.richTextBox2.Text = "No chip in socket";
                return;
            }
            // Uses the current mode, length and key, not the saved ones, so the preview matches
            // what OK would save.
            byte[] code = Module1.uid_encrypt(Module1.uid, this.comboBox1.SelectedIndex, uid_len(), this.richTextBox1.Text);
            this.textBox3.Text = usb_send.hex(Module1.uid, 0, uid_len());
            this.richTextBox2.Text = usb_send.hex(code, 0, code.Length);
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            this.set_enable();
        }

        private void button1_help_Click(object sender, EventArgs e)
        {
            MessageBox.Show("When enabled, Program writes the chip's UID, encrypted with the chosen algorithm and key, "
                + "into the data at the start address.", "Help");
        }

        private void button2_ok_Click(object sender, EventArgs e)
        {
            // A red colour, set by richTextBox3_TextChanged, means the address text is invalid; in
            // that case nothing is saved and the form stays open.
            if (this.richTextBox3.ForeColor == Color.Red)
            {
                this.richTextBox2.Text = "The start address must be hex, inside " + this.labTotalAddr.Text;
                return;
            }
            Module1.uid_enable = this.radioButton2.Checked;
            Module1.uid_mode = this.comboBox1.SelectedIndex;
            Module1.uid_len = uid_len();
            Module1.uid_key = this.richTextBox1.Text;
            Module1.uid_addr = this.maddr;
            Module1.uid_lock = this.checkBox1.Checked;
            base.Close();
        }

        private void button3_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }


        /// <summary>
        /// The last valid start address; OK copies it to Module1.uid_addr even if the text was
        /// changed later to something now red is refused.
        /// </summary>
        private uint maddr;
        /// <summary>
        /// The caret index from the last click on the address box, kept between 0 and 8.
        /// </summary>
        private int gotoTxtaddr5;

        private int DevSelupPower5;

        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private ComboBox comboBox1;
        private Label label1;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private TextBox textBox1;
        private CheckBox checkBox1;
        private PictureBox pictureBox1;
        private RichTextBox richTextBox1;
        private Button button1_help;
        private Button button2_ok;
        private Button button3_cancel;
        private ComboBox comboBox2;
        private RichTextBox richTextBox2;
        private TextBox textBox3;
        private Label label8;
        private RichTextBox richTextBox3;
        private RichTextBox richTextBox4;
        private GroupBox groupBox3;
        private Button button8_Read_UID;
        private Button button8_default_value;
        private TextBox textBox2;
        private GroupBox groupBox4;
        private Label label6;
        private GroupBox groupBox6;
        private GroupBox groupBox5;
        private Label label10_SR_Addr;
        private Label label9;
        private Label label7;
        private Label labTotalAddr;
        private Container components;
    }
}
