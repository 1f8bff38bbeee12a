namespace EasyImages
{
    partial class CameraServer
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.serverBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button320 = new System.Windows.Forms.RadioButton();
            this.button640 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button160 = new System.Windows.Forms.RadioButton();
            this.displaybox = new System.Windows.Forms.PictureBox();
            this.StartCheck = new System.Windows.Forms.CheckBox();
            this.ShowVideo = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.testBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.displaybox)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // serverBox
            // 
            this.serverBox.Location = new System.Drawing.Point(139, 21);
            this.serverBox.Name = "serverBox";
            this.serverBox.Size = new System.Drawing.Size(214, 20);
            this.serverBox.TabIndex = 1;
            this.serverBox.Text = "DefaultCamera";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Name of Camera";
            // 
            // button320
            // 
            this.button320.AutoSize = true;
            this.button320.Checked = true;
            this.button320.Location = new System.Drawing.Point(215, 50);
            this.button320.Name = "button320";
            this.button320.Size = new System.Drawing.Size(66, 17);
            this.button320.TabIndex = 3;
            this.button320.TabStop = true;
            this.button320.Text = "320x240";
            this.button320.UseVisualStyleBackColor = true;
            this.button320.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // button640
            // 
            this.button640.AutoSize = true;
            this.button640.Location = new System.Drawing.Point(287, 50);
            this.button640.Name = "button640";
            this.button640.Size = new System.Drawing.Size(66, 17);
            this.button640.TabIndex = 4;
            this.button640.Text = "640x480";
            this.button640.UseVisualStyleBackColor = true;
            this.button640.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Max Frames Per Second";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(139, 85);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(214, 20);
            this.textBox1.TabIndex = 6;
            this.textBox1.Text = "10";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Resolution";
            // 
            // button160
            // 
            this.button160.AutoSize = true;
            this.button160.Location = new System.Drawing.Point(139, 50);
            this.button160.Name = "button160";
            this.button160.Size = new System.Drawing.Size(66, 17);
            this.button160.TabIndex = 8;
            this.button160.Text = "160x120";
            this.button160.UseVisualStyleBackColor = true;
            this.button160.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // displaybox
            // 
            this.displaybox.Location = new System.Drawing.Point(13, 3);
            this.displaybox.Name = "displaybox";
            this.displaybox.Size = new System.Drawing.Size(343, 240);
            this.displaybox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.displaybox.TabIndex = 9;
            this.displaybox.TabStop = false;
            // 
            // StartCheck
            // 
            this.StartCheck.AutoSize = true;
            this.StartCheck.Location = new System.Drawing.Point(13, 131);
            this.StartCheck.Name = "StartCheck";
            this.StartCheck.Size = new System.Drawing.Size(87, 17);
            this.StartCheck.TabIndex = 10;
            this.StartCheck.Text = "Start Camera";
            this.StartCheck.UseVisualStyleBackColor = true;
            this.StartCheck.CheckedChanged += new System.EventHandler(this.StartCheck_CheckedChanged);
            // 
            // ShowVideo
            // 
            this.ShowVideo.AutoSize = true;
            this.ShowVideo.Enabled = false;
            this.ShowVideo.Location = new System.Drawing.Point(221, 131);
            this.ShowVideo.Name = "ShowVideo";
            this.ShowVideo.Size = new System.Drawing.Size(89, 17);
            this.ShowVideo.TabIndex = 11;
            this.ShowVideo.Text = "Display video";
            this.ShowVideo.UseVisualStyleBackColor = true;
            this.ShowVideo.CheckedChanged += new System.EventHandler(this.ShowVideo_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.displaybox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 164);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(372, 12);
            this.panel1.TabIndex = 14;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.testBox);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.serverBox);
            this.panel2.Controls.Add(this.button320);
            this.panel2.Controls.Add(this.ShowVideo);
            this.panel2.Controls.Add(this.button640);
            this.panel2.Controls.Add(this.StartCheck);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.button160);
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(372, 164);
            this.panel2.TabIndex = 15;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.statusStrip1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 150);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(372, 26);
            this.panel3.TabIndex = 16;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 4);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(372, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "Camera status: Stopped";
            // 
            // testBox
            // 
            this.testBox.AutoSize = true;
            this.testBox.Location = new System.Drawing.Point(106, 131);
            this.testBox.Name = "testBox";
            this.testBox.Size = new System.Drawing.Size(109, 17);
            this.testBox.TabIndex = 12;
            this.testBox.Text = "Start Test Pattern";
            this.testBox.UseVisualStyleBackColor = true;
            this.testBox.CheckedChanged += new System.EventHandler(this.testBox_CheckedChanged);
            // 
            // CameraServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 176);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(380, 460);
            this.MinimumSize = new System.Drawing.Size(380, 210);
            this.Name = "CameraServer";
            this.Text = "Camera Server";
            this.SizeChanged += new System.EventHandler(this.CameraServer_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraServer_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.displaybox)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox serverBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton button320;
        private System.Windows.Forms.RadioButton button640;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton button160;
        private System.Windows.Forms.PictureBox displaybox;
        private System.Windows.Forms.CheckBox StartCheck;
        private System.Windows.Forms.CheckBox ShowVideo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.CheckBox testBox;
    }
}
