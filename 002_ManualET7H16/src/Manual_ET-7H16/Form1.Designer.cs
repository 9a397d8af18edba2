namespace Manual_ET_7H16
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
        /// <param name="disposing">如果應該處置受control的資源則為true，否則為false</param>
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器來修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.butpoint1 = new System.Windows.Forms.Button();
            this.butpoint2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtfirmware = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtmeter2 = new System.Windows.Forms.TextBox();
            this.txtmeter1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.listBoxmassage = new System.Windows.Forms.ListBox();
            this.butexit = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.listBoxpoint1 = new System.Windows.Forms.ListBox();
            this.listBoxpoint2 = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.butclear = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.listshow = new System.Windows.Forms.ListBox();
            this.butshow = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // butpoint1
            // 
            this.butpoint1.Location = new System.Drawing.Point(391, 60);
            this.butpoint1.Name = "butpoint1";
            this.butpoint1.Size = new System.Drawing.Size(75, 30);
            this.butpoint1.TabIndex = 0;
            this.butpoint1.Text = "Point_1";
            this.butpoint1.UseVisualStyleBackColor = true;
            this.butpoint1.Click += new System.EventHandler(this.butpoint1_Click);
            // 
            // butpoint2
            // 
            this.butpoint2.Location = new System.Drawing.Point(578, 60);
            this.butpoint2.Name = "butpoint2";
            this.butpoint2.Size = new System.Drawing.Size(75, 30);
            this.butpoint2.TabIndex = 1;
            this.butpoint2.Text = "Point_2";
            this.butpoint2.UseVisualStyleBackColor = true;
            this.butpoint2.Click += new System.EventHandler(this.butpoint2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "Firmware";
            // 
            // txtfirmware
            // 
            this.txtfirmware.Location = new System.Drawing.Point(74, 68);
            this.txtfirmware.Name = "txtfirmware";
            this.txtfirmware.Size = new System.Drawing.Size(80, 22);
            this.txtfirmware.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "IP";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(74, 12);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(80, 22);
            this.txtIP.TabIndex = 6;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(74, 40);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(80, 22);
            this.txtPort.TabIndex = 7;
            this.txtPort.Text = "9999";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "Port";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(160, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 30);
            this.button1.TabIndex = 10;
            this.button1.Text = "Connect";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtmeter2
            // 
            this.txtmeter2.Location = new System.Drawing.Point(515, 65);
            this.txtmeter2.Name = "txtmeter2";
            this.txtmeter2.Size = new System.Drawing.Size(57, 22);
            this.txtmeter2.TabIndex = 13;
            // 
            // txtmeter1
            // 
            this.txtmeter1.Location = new System.Drawing.Point(328, 67);
            this.txtmeter1.Name = "txtmeter1";
            this.txtmeter1.Size = new System.Drawing.Size(57, 22);
            this.txtmeter1.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(281, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "Meter 1";
            // 
            // listBoxmassage
            // 
            this.listBoxmassage.FormattingEnabled = true;
            this.listBoxmassage.ItemHeight = 12;
            this.listBoxmassage.Location = new System.Drawing.Point(14, 96);
            this.listBoxmassage.Name = "listBoxmassage";
            this.listBoxmassage.Size = new System.Drawing.Size(263, 304);
            this.listBoxmassage.TabIndex = 18;
            // 
            // butexit
            // 
            this.butexit.Location = new System.Drawing.Point(14, 406);
            this.butexit.Name = "butexit";
            this.butexit.Size = new System.Drawing.Size(75, 30);
            this.butexit.TabIndex = 19;
            this.butexit.Text = "exit";
            this.butexit.UseVisualStyleBackColor = true;
            this.butexit.Click += new System.EventHandler(this.butexit_Click);
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(160, 48);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 30);
            this.button2.TabIndex = 20;
            this.button2.Text = "DisConnect";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // listBoxpoint1
            // 
            this.listBoxpoint1.FormattingEnabled = true;
            this.listBoxpoint1.ItemHeight = 12;
            this.listBoxpoint1.Location = new System.Drawing.Point(283, 96);
            this.listBoxpoint1.Name = "listBoxpoint1";
            this.listBoxpoint1.Size = new System.Drawing.Size(183, 304);
            this.listBoxpoint1.TabIndex = 21;
            // 
            // listBoxpoint2
            // 
            this.listBoxpoint2.FormattingEnabled = true;
            this.listBoxpoint2.ItemHeight = 12;
            this.listBoxpoint2.Location = new System.Drawing.Point(472, 94);
            this.listBoxpoint2.Name = "listBoxpoint2";
            this.listBoxpoint2.Size = new System.Drawing.Size(180, 304);
            this.listBoxpoint2.TabIndex = 22;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(468, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "Meter 2";
            // 
            // butclear
            // 
            this.butclear.Location = new System.Drawing.Point(177, 406);
            this.butclear.Name = "butclear";
            this.butclear.Size = new System.Drawing.Size(75, 30);
            this.butclear.TabIndex = 24;
            this.butclear.Text = "clear";
            this.butclear.UseVisualStyleBackColor = true;
            this.butclear.Click += new System.EventHandler(this.butclear_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(393, 404);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 30);
            this.button3.TabIndex = 25;
            this.button3.Text = "clear";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(579, 404);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 30);
            this.button4.TabIndex = 26;
            this.button4.Text = "clear";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(765, 406);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 30);
            this.button5.TabIndex = 31;
            this.button5.Text = "clear";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // listshow
            // 
            this.listshow.FormattingEnabled = true;
            this.listshow.ItemHeight = 12;
            this.listshow.Location = new System.Drawing.Point(658, 94);
            this.listshow.Name = "listshow";
            this.listshow.Size = new System.Drawing.Size(180, 304);
            this.listshow.TabIndex = 30;
            // 
            // butshow
            // 
            this.butshow.Location = new System.Drawing.Point(678, 60);
            this.butshow.Name = "butshow";
            this.butshow.Size = new System.Drawing.Size(120, 30);
            this.butshow.TabIndex = 29;
            this.butshow.Text = "ShowGainOffset";
            this.butshow.UseVisualStyleBackColor = true;
            this.butshow.Click += new System.EventHandler(this.butshow_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "+/-   5V",
            "+/- 10V"});
            this.comboBox1.Location = new System.Drawing.Point(328, 18);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(88, 20);
            this.comboBox1.TabIndex = 32;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(281, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 12);
            this.label5.TabIndex = 33;
            this.label5.Text = "Gain";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 446);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.listshow);
            this.Controls.Add(this.butshow);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.butclear);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.listBoxpoint2);
            this.Controls.Add(this.listBoxpoint1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.butexit);
            this.Controls.Add(this.listBoxmassage);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtmeter2);
            this.Controls.Add(this.txtmeter1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtfirmware);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.butpoint2);
            this.Controls.Add(this.butpoint1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button butpoint1;
        private System.Windows.Forms.Button butpoint2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtfirmware;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtmeter2;
        private System.Windows.Forms.TextBox txtmeter1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListBox listBoxmassage;
        private System.Windows.Forms.Button butexit;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ListBox listBoxpoint1;
        private System.Windows.Forms.ListBox listBoxpoint2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button butclear;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ListBox listshow;
        private System.Windows.Forms.Button butshow;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label5;
    }
}
