namespace Manual_Calibrate
{
    partial class Form1
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Range_lab = new System.Windows.Forms.Label();
            this.Range_cb = new System.Windows.Forms.ComboBox();
            this.button5 = new System.Windows.Forms.Button();
            this.Show_list = new System.Windows.Forms.ListBox();
            this.Show_Gain_Offset_btn = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.butclear = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.listBoxpoint2 = new System.Windows.Forms.ListBox();
            this.listBoxpoint1 = new System.Windows.Forms.ListBox();
            this.Exit_btn = new System.Windows.Forms.Button();
            this.Msg_list = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Meter2_txt = new System.Windows.Forms.TextBox();
            this.Meter1_txt = new System.Windows.Forms.TextBox();
            this.Connect_btn = new System.Windows.Forms.Button();
            this.IP_txt = new System.Windows.Forms.TextBox();
            this.IP_lab = new System.Windows.Forms.Label();
            this.Firmware_txt = new System.Windows.Forms.TextBox();
            this.Firmware_lab = new System.Windows.Forms.Label();
            this.Point2_btn = new System.Windows.Forms.Button();
            this.Point1_btn = new System.Windows.Forms.Button();
            this.Calibration_gb = new System.Windows.Forms.GroupBox();
            this.Calibration_gb.SuspendLayout();
            this.SuspendLayout();
            // 
            // Range_lab
            // 
            this.Range_lab.AutoSize = true;
            this.Range_lab.Location = new System.Drawing.Point(6, 24);
            this.Range_lab.Name = "Range_lab";
            this.Range_lab.Size = new System.Drawing.Size(35, 12);
            this.Range_lab.TabIndex = 59;
            this.Range_lab.Text = "Range";
            this.Range_lab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Range_cb
            // 
            this.Range_cb.FormattingEnabled = true;
            this.Range_cb.Location = new System.Drawing.Point(47, 21);
            this.Range_cb.Name = "Range_cb";
            this.Range_cb.Size = new System.Drawing.Size(88, 20);
            this.Range_cb.TabIndex = 58;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(543, 385);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 20);
            this.button5.TabIndex = 57;
            this.button5.Text = "Clear";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // Show_list
            // 
            this.Show_list.FormattingEnabled = true;
            this.Show_list.ItemHeight = 12;
            this.Show_list.Location = new System.Drawing.Point(418, 75);
            this.Show_list.Name = "Show_list";
            this.Show_list.Size = new System.Drawing.Size(200, 304);
            this.Show_list.TabIndex = 56;
            // 
            // Show_Gain_Offset_btn
            // 
            this.Show_Gain_Offset_btn.Location = new System.Drawing.Point(498, 49);
            this.Show_Gain_Offset_btn.Name = "Show_Gain_Offset_btn";
            this.Show_Gain_Offset_btn.Size = new System.Drawing.Size(120, 20);
            this.Show_Gain_Offset_btn.TabIndex = 55;
            this.Show_Gain_Offset_btn.Text = "ShowGainOffset";
            this.Show_Gain_Offset_btn.UseVisualStyleBackColor = true;
            this.Show_Gain_Offset_btn.Click += new System.EventHandler(this.Show_Gain_Offset_btn_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(337, 385);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 20);
            this.button4.TabIndex = 54;
            this.button4.Text = "Clear";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(131, 385);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 20);
            this.button3.TabIndex = 53;
            this.button3.Text = "Clear";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // butclear
            // 
            this.butclear.Location = new System.Drawing.Point(549, 556);
            this.butclear.Name = "butclear";
            this.butclear.Size = new System.Drawing.Size(75, 20);
            this.butclear.TabIndex = 52;
            this.butclear.Text = "Clear";
            this.butclear.UseVisualStyleBackColor = true;
            this.butclear.Click += new System.EventHandler(this.butclear_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(214, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 51;
            this.label4.Text = "Meter 2";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listBoxpoint2
            // 
            this.listBoxpoint2.FormattingEnabled = true;
            this.listBoxpoint2.ItemHeight = 12;
            this.listBoxpoint2.Location = new System.Drawing.Point(212, 75);
            this.listBoxpoint2.Name = "listBoxpoint2";
            this.listBoxpoint2.Size = new System.Drawing.Size(200, 304);
            this.listBoxpoint2.TabIndex = 50;
            // 
            // listBoxpoint1
            // 
            this.listBoxpoint1.FormattingEnabled = true;
            this.listBoxpoint1.ItemHeight = 12;
            this.listBoxpoint1.Location = new System.Drawing.Point(6, 75);
            this.listBoxpoint1.Name = "listBoxpoint1";
            this.listBoxpoint1.Size = new System.Drawing.Size(200, 304);
            this.listBoxpoint1.TabIndex = 49;
            // 
            // Exit_btn
            // 
            this.Exit_btn.Location = new System.Drawing.Point(388, 5);
            this.Exit_btn.Name = "Exit_btn";
            this.Exit_btn.Size = new System.Drawing.Size(75, 20);
            this.Exit_btn.TabIndex = 47;
            this.Exit_btn.Text = "Exit";
            this.Exit_btn.UseVisualStyleBackColor = true;
            this.Exit_btn.Click += new System.EventHandler(this.Exit_btn_Click);
            // 
            // Msg_list
            // 
            this.Msg_list.FormattingEnabled = true;
            this.Msg_list.ItemHeight = 12;
            this.Msg_list.Location = new System.Drawing.Point(12, 450);
            this.Msg_list.Name = "Msg_list";
            this.Msg_list.Size = new System.Drawing.Size(612, 100);
            this.Msg_list.TabIndex = 46;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 45;
            this.label6.Text = "Meter 1";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Meter2_txt
            // 
            this.Meter2_txt.Location = new System.Drawing.Point(261, 47);
            this.Meter2_txt.Name = "Meter2_txt";
            this.Meter2_txt.Size = new System.Drawing.Size(57, 22);
            this.Meter2_txt.TabIndex = 44;
            // 
            // Meter1_txt
            // 
            this.Meter1_txt.Location = new System.Drawing.Point(53, 47);
            this.Meter1_txt.Name = "Meter1_txt";
            this.Meter1_txt.Size = new System.Drawing.Size(57, 22);
            this.Meter1_txt.TabIndex = 43;
            // 
            // Connect_btn
            // 
            this.Connect_btn.Location = new System.Drawing.Point(136, 5);
            this.Connect_btn.Name = "Connect_btn";
            this.Connect_btn.Size = new System.Drawing.Size(75, 20);
            this.Connect_btn.TabIndex = 42;
            this.Connect_btn.Text = "Connect";
            this.Connect_btn.UseVisualStyleBackColor = true;
            this.Connect_btn.Click += new System.EventHandler(this.Connect_btn_Click);
            // 
            // IP_txt
            // 
            this.IP_txt.Location = new System.Drawing.Point(50, 6);
            this.IP_txt.Name = "IP_txt";
            this.IP_txt.Size = new System.Drawing.Size(80, 22);
            this.IP_txt.TabIndex = 39;
            this.IP_txt.Text = "192.168.255.1";
            // 
            // IP_lab
            // 
            this.IP_lab.AutoSize = true;
            this.IP_lab.Location = new System.Drawing.Point(12, 9);
            this.IP_lab.Name = "IP_lab";
            this.IP_lab.Size = new System.Drawing.Size(15, 12);
            this.IP_lab.TabIndex = 38;
            this.IP_lab.Text = "IP";
            this.IP_lab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Firmware_txt
            // 
            this.Firmware_txt.Location = new System.Drawing.Point(302, 6);
            this.Firmware_txt.Name = "Firmware_txt";
            this.Firmware_txt.Size = new System.Drawing.Size(80, 22);
            this.Firmware_txt.TabIndex = 37;
            // 
            // Firmware_lab
            // 
            this.Firmware_lab.AutoSize = true;
            this.Firmware_lab.Location = new System.Drawing.Point(247, 9);
            this.Firmware_lab.Name = "Firmware_lab";
            this.Firmware_lab.Size = new System.Drawing.Size(49, 12);
            this.Firmware_lab.TabIndex = 36;
            this.Firmware_lab.Text = "Firmware";
            this.Firmware_lab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Point2_btn
            // 
            this.Point2_btn.Location = new System.Drawing.Point(324, 49);
            this.Point2_btn.Name = "Point2_btn";
            this.Point2_btn.Size = new System.Drawing.Size(75, 20);
            this.Point2_btn.TabIndex = 35;
            this.Point2_btn.Text = "Point_2";
            this.Point2_btn.UseVisualStyleBackColor = true;
            this.Point2_btn.Click += new System.EventHandler(this.Point2_btn_Click);
            // 
            // Point1_btn
            // 
            this.Point1_btn.Location = new System.Drawing.Point(116, 49);
            this.Point1_btn.Name = "Point1_btn";
            this.Point1_btn.Size = new System.Drawing.Size(75, 20);
            this.Point1_btn.TabIndex = 34;
            this.Point1_btn.Text = "Point_1";
            this.Point1_btn.UseVisualStyleBackColor = true;
            this.Point1_btn.Click += new System.EventHandler(this.Point1_btn_Click);
            // 
            // Calibration_gb
            // 
            this.Calibration_gb.Controls.Add(this.Range_lab);
            this.Calibration_gb.Controls.Add(this.Range_cb);
            this.Calibration_gb.Controls.Add(this.button5);
            this.Calibration_gb.Controls.Add(this.Show_list);
            this.Calibration_gb.Controls.Add(this.Show_Gain_Offset_btn);
            this.Calibration_gb.Controls.Add(this.button4);
            this.Calibration_gb.Controls.Add(this.button3);
            this.Calibration_gb.Controls.Add(this.label4);
            this.Calibration_gb.Controls.Add(this.listBoxpoint2);
            this.Calibration_gb.Controls.Add(this.listBoxpoint1);
            this.Calibration_gb.Controls.Add(this.label6);
            this.Calibration_gb.Controls.Add(this.Meter2_txt);
            this.Calibration_gb.Controls.Add(this.Meter1_txt);
            this.Calibration_gb.Controls.Add(this.Point2_btn);
            this.Calibration_gb.Controls.Add(this.Point1_btn);
            this.Calibration_gb.Location = new System.Drawing.Point(12, 34);
            this.Calibration_gb.Name = "Calibration_gb";
            this.Calibration_gb.Size = new System.Drawing.Size(625, 410);
            this.Calibration_gb.TabIndex = 60;
            this.Calibration_gb.TabStop = false;
            this.Calibration_gb.Text = "Calibration";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 581);
            this.Controls.Add(this.Calibration_gb);
            this.Controls.Add(this.Connect_btn);
            this.Controls.Add(this.IP_txt);
            this.Controls.Add(this.IP_lab);
            this.Controls.Add(this.Firmware_txt);
            this.Controls.Add(this.Firmware_lab);
            this.Controls.Add(this.Exit_btn);
            this.Controls.Add(this.butclear);
            this.Controls.Add(this.Msg_list);
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Calibration_gb.ResumeLayout(false);
            this.Calibration_gb.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion




        private System.Windows.Forms.Label Range_lab;
        private System.Windows.Forms.ComboBox Range_cb;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ListBox Show_list;
        private System.Windows.Forms.Button Show_Gain_Offset_btn;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button butclear;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox listBoxpoint2;
        private System.Windows.Forms.ListBox listBoxpoint1;
        private System.Windows.Forms.Button Exit_btn;
        private System.Windows.Forms.ListBox Msg_list;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox Meter2_txt;
        private System.Windows.Forms.TextBox Meter1_txt;
        private System.Windows.Forms.Button Connect_btn;
        private System.Windows.Forms.TextBox IP_txt;
        private System.Windows.Forms.Label IP_lab;
        private System.Windows.Forms.TextBox Firmware_txt;
        private System.Windows.Forms.Label Firmware_lab;
        private System.Windows.Forms.Button Point2_btn;
        private System.Windows.Forms.Button Point1_btn;
        private System.Windows.Forms.GroupBox Calibration_gb;
    }
}
