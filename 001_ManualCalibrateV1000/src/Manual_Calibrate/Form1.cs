/*
 * Runs a two-point manual calibration of four channels on a device reached over TCP. Connect opens
 * the link, reads a firmware field and one range value per gain index into range_val, then enables
 * the calibration panel. Point 1 and then Point 2 each query all four channels at the selected
 * gain and store scaled readings plus the typed meter value in the x/y tables. Point 2 then turns
 * the two pairs into a gain and offset that it writes back per channel. Every exchange goes
 * through SendRecv_TCP on the shared Stream_Handle, and Msg_list walks the user through the step
 * strings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
namespace Manual_Calibrate
{
    public partial class Form1 : Form
    {
        #region---------宣告TCP參數------------
        /// <summary>
        /// Both stay null until Connect succeeds; the calibration panel is enabled only after that,
        /// so the handlers below assume a live stream.
        /// </summary>
        public TcpClient TCP_Handle = null; 
        public NetworkStream Stream_Handle = null;

        #endregion
        /// <summary>
        /// Indexed the same as the Range_cb items, so one selected index picks both this label and
        /// the gain number sent in commands.
        /// </summary>
        string[] gainstr = { "+/- 10V", "+/- 5V" , "+/- 2.5V" , 
                                "+/- 1.25V", "+/- 0.625V", "+/- 0.3V" , 
                                "+/- 0.15V", "+/- 0.075V" , "+/- 0.04V","+/- 0.02V"};
        /// <summary>
        /// Prompts shown in Msg_list in this order; entries 3 and 5 continue the line before them.
        /// </summary>
        string[] step = {"Step 1: Input IP and click 'Connect' button"
                         , "Step 2: Output a voltage to ch0~ch3 and voltage meter"
                         , "Step 3: Select the gain , input the value of the voltage meter"
                         , "        and click 'Point 1' button"
                         , "Step 4: Output a minus voltage to ch0~ch3"
                         , "        and voltage meter"
                         , "Step 5: Input the value of the voltage meter and click 'Point 2' button"};
        /// <summary>
        /// Tables are [channel 0..3, gain index 0..9]; Point 2 reads the cell Point 1 filled at the
        /// same gain, and a cell never filled stays 0.
        /// </summary>
        double[,] x1 = new double[4, 10];// first point
        double[,] x2 = new double[4, 10];// second point
        double[,] y1 = new double[4, 10];// value of voltage meter 
        double[,] y2 = new double[4, 10];// value of voltage meter

        /// <summary>
        /// Filled by Connect from each gain's stored record and used both to scale raw readings and
        /// as the third field written back by Point 2.
        /// </summary>
        float[] range_val = new float[10];
        public Form1()
        {
            InitializeComponent();
            Range_cb.Items.Add("+/- 10V");
            Range_cb.Items.Add("+/- 5V");
            Range_cb.Items.Add("+/- 2.5V");
            Range_cb.Items.Add("+/- 1.25V");
            Range_cb.Items.Add("+/- 0.625V");
            Range_cb.Items.Add("+/- 0.3V");
            Range_cb.Items.Add("+/- 0.15V");
            Range_cb.Items.Add("+/- 0.075V");
            Range_cb.Items.Add("+/- 0.04V");
            Range_cb.Items.Add("+/- 0.02V");
            Range_cb.SelectedIndex = 0;

            Meter1_txt.Text = "0";
            Meter2_txt.Text = "0";
            // The panel stays disabled until Connect succeeds.
            Calibration_gb.Enabled = false;
            Firmware_txt.Enabled = false;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Msg_list.Items.Add(step[0]);       
        }
        /// <summary>
        /// Sends cmd as ASCII, then polls every 10 ms, copying reply bytes into rec until a
        /// carriage return (0x0D) arrives. Timeout is in milliseconds: a tick is 100 ns, so 5000
        /// becomes 50,000,000 ticks, or 5 s. Returns the byte count of the chunk holding the
        /// carriage return, or -1 on timeout. A reply longer than rec throws.
        /// </summary>
        public int SendRecv_TCP(NetworkStream Stream_HDL, string cmd, byte[] rec, long timeout)
        {
            Byte[] data = new Byte[cmd.Length];
            Byte[] recData = new Byte[256];
            long StartTick = 0, TempTick = 0;
            int temp = 0, index = 0, i = 0;

            // Zeroing rec means a missing reply leaves zeros rather than the previous reply's
            // bytes for the caller to parse.
            for (i = 0; i < rec.Length; i++)
                rec[i] = 0;
            data = System.Text.Encoding.ASCII.GetBytes(cmd);
            Stream_HDL.Write(data, 0, data.Length);
            index = 0;

            temp = 0;
            StartTick = TempTick = DateTime.Now.Ticks;

            while (TempTick - StartTick < (timeout * 10000))
            {
                // Reads only what has already arrived, at most 50 bytes per pass, so the loop
                // never blocks inside Read.
                temp = Stream_HDL.DataAvailable ? Stream_HDL.Read(recData, 0, 50) : 0;
                if (temp > 0)
                {
                    for (i = 0; i < temp; i++)
                    {
                        rec[index++] = recData[i];
                        if (recData[i] == 0x0D)
                        {
                            return temp;
                        }
                    }
                }
                TempTick = DateTime.Now.Ticks;
                System.Threading.Thread.Sleep(10);
            }
            Application.DoEvents();
            return -1;
        }
        private void Connect_btn_Click(object sender, EventArgs e)
        {
            byte[] ReturnResponse = new byte[50];
            int i = 0;
            Msg_list.Items.Clear();
            Msg_list.BackColor = Color.White;
            if (Connect_btn.Text == "Connect")
            {
                try
                {
                    TCP_Handle = new TcpClient(IP_txt.Text, 9999);
                    Stream_Handle = TCP_Handle.GetStream();
                    // Byte 0 of the reply is skipped, and characters 1–2 are shown as the
                    // firmware.
                    SendRecv_TCP(Stream_Handle, "$01F\r", ReturnResponse, 5000);
                    Firmware_txt.Text = System.Text.Encoding.UTF8.GetString(ReturnResponse, 1, 2);

                    // Loads range_val for gain indexes 0..9 from four hex digits at reply offset
                    // 9, the slot Point 2 fills with its third field. Any failure here, including
                    // a timed-out reply that leaves zeros to parse, lands in the catch and leaves
                    // the panel disabled.
                    for (i = 0; i < 10; i++)
                    {
                        SendRecv_TCP(Stream_Handle, "$01RI1C0G" + i.ToString() + "\r", ReturnResponse, 5000);
                        range_val[i] = Convert.ToInt16(System.Text.Encoding.UTF8.GetString(ReturnResponse, 9, 4), 16);
                    }
                }
                catch
                {
                    Msg_list.Items.Add("Connect server error");
                    return;
                }

                IP_txt.Enabled = false;
                Calibration_gb.Enabled = true;
                Connect_btn.Text = "Disconnect";

                Msg_list.Items.Add(step[1]);
                Msg_list.Items.Add(step[2]);
                Msg_list.Items.Add(step[3]);
            }
            else if (Connect_btn.Text == "Disconnect")
            {
                Stream_Handle.Close();
                Stream_Handle = null;
                TCP_Handle.Close();
                IP_txt.Enabled = true;
                Calibration_gb.Enabled = false;
                Connect_btn.Text = "Connect";
            }

        }

        /// <summary>
        /// Both handles are null-checked because Exit can be pressed before any connect.
        /// </summary>
        private void Exit_btn_Click(object sender, EventArgs e)
        {
            if (Stream_Handle != null)
            {
                Stream_Handle.Close();
            }
            if (TCP_Handle != null)
            {
                TCP_Handle.Close();
            }
            this.Close();
        }

        private void Point1_btn_Click(object sender, EventArgs e)
        {
            int i = 0;
            byte[] ReturnResponse = new byte[256];
            int answer = 0;
            for (i = 0; i < 4; i++)
            {
                // Parses eight hex digits from offset 1 as a 32-bit value and moves it up 8 bits.
                // It then scales by range_val over int.MaxValue and divides by 1000. For example,
                // a shifted value of 0x40000000 with range_val 10000 gives 1073741824 * 10000 /
                // 2147483647 ≈ 5000, then 5.0.
                SendRecv_TCP(Stream_Handle, "$01HC" + i.ToString() + "G" + Range_cb.SelectedIndex.ToString() + "\r", ReturnResponse, 5000);
                answer=Convert.ToInt32( System.Text.Encoding.UTF8.GetString(ReturnResponse, 1, 8),16);
                answer = answer * 256;
                x1[i, Range_cb.SelectedIndex] = answer * range_val[Range_cb.SelectedIndex] / 2147483647.0;
                Console.WriteLine("000 " + x1[i, Range_cb.SelectedIndex]);
                x1[i, Range_cb.SelectedIndex] = x1[i, Range_cb.SelectedIndex] / 1000;
                Console.WriteLine("111 " + x1[i, Range_cb.SelectedIndex]);

                // All four channels get the same Meter 1 value; Double.Parse throws on text it
                // cannot read.
                y1[i, Range_cb.SelectedIndex] = Double.Parse(Meter1_txt.Text);

                listBoxpoint1.Items.Add("ch " + string.Format("{0} ", i) + gainstr[Range_cb.SelectedIndex]  + " Raw Data " +  answer.ToString("X"));

                Application.DoEvents();
            }

            Msg_list.Items.Clear();
            Msg_list.Items.Add(step[4]);
            Msg_list.Items.Add(step[5]);
            Msg_list.Items.Add(step[6]);
           
        }

        /// <summary>
        /// Takes the second point the same way as Point 1 and fits a line through both points per
        /// channel. It writes the result back, then sends a command carrying today's year, month
        /// and day as zero-padded digits.
        /// </summary>
        private void Point2_btn_Click(object sender, EventArgs e)
        {
            int i = 0;
            byte[] ReturnResponse = new byte[256];
            int answer = 0;
            double gain = 0;
            double offset = 0;
            for (i = 0; i < 4; i++)
            {
                SendRecv_TCP(Stream_Handle, "$01HC" + i.ToString() + "G" + Range_cb.SelectedIndex.ToString() + "\r", ReturnResponse, 5000);
                answer = Convert.ToInt32(System.Text.Encoding.UTF8.GetString(ReturnResponse, 1, 8), 16);
                answer = answer * 256;
                x2[i, Range_cb.SelectedIndex] = answer * range_val[Range_cb.SelectedIndex] / 2147483647.0;
                Console.WriteLine("000 " + x2[i, Range_cb.SelectedIndex]);
                x2[i, Range_cb.SelectedIndex] = x2[i, Range_cb.SelectedIndex] / 1000;
                Console.WriteLine("111 " + x2[i, Range_cb.SelectedIndex]);


                y2[i, Range_cb.SelectedIndex] = Double.Parse(Meter2_txt.Text);

                listBoxpoint2.Items.Add("ch " + string.Format("{0} ", i) + gainstr[Range_cb.SelectedIndex]  + " Raw Data " +  answer.ToString("X"));
                Application.DoEvents();
            }



            // get gain , offset value and write to the module
            for (i = 0; i < 4; i++)
            {
                // Gain is the slope through (x1,y1) and (x2,y2), and offset is the intercept plus
                // 0.5, so the truncating Int16 cast rounds positive values. For example, y1=5,
                // y2=-5, x1=4.9, x2=-5.1 give gain 1.0 and offset 0.6, which becomes 0. Gain times
                // 32768 is then 32768, sent as 8000. Equal x1 and x2 make the double division
                // yield Infinity or NaN instead of throwing.
                gain = (y1[i, Range_cb.SelectedIndex] - y2[i, Range_cb.SelectedIndex]) / (x1[i, Range_cb.SelectedIndex] - x2[i, Range_cb.SelectedIndex]);
                offset = y2[i, Range_cb.SelectedIndex] - gain * x2[i, Range_cb.SelectedIndex] + 0.5;
                gain = gain * 32768;

                Console.WriteLine(y1[i, Range_cb.SelectedIndex] + " " + y2[i, Range_cb.SelectedIndex] + " " + x1[i, Range_cb.SelectedIndex]+ " " + x2[i, Range_cb.SelectedIndex]);
                Console.WriteLine(   "Gain : " + gain + " = " +(y1[i, Range_cb.SelectedIndex]- y2[i, Range_cb.SelectedIndex]).ToString("F3") + " / " + ((float)(uint)(x1[i, Range_cb.SelectedIndex]- x2[i, Range_cb.SelectedIndex])).ToString("F3"));

                // The write command carries gain, offset and range_val as four uppercase hex
                // digits each; a negative offset goes out in two's complement, so -3 becomes FFFD.
                Console.WriteLine("Offset : " + offset);
                // write gain and offset into the module
                SendRecv_TCP(Stream_Handle, "$01WI1C"+String.Format("{0:0}", i) +"G"+String.Format("{0:D1}", Range_cb.SelectedIndex) +
                                                    string.Format("{0:X4}{1:X4}{2:X4}", (UInt16)gain, (Int16)offset,
                                                                (Int16)range_val[Range_cb.SelectedIndex]) + "\r"
                            , ReturnResponse, 5000);
                Console.WriteLine(String.Format("$01WI1C{0:0}G{1:D1}{2:X4}{3:X4}{4:X4}\r", i, Range_cb.SelectedIndex, (UInt16)gain, (Int16)offset,
                                                                (Int16)range_val[Range_cb.SelectedIndex]));
            }
            // update date
            SendRecv_TCP(Stream_Handle, "$01Z1" + String.Format("{0:D4}{1:D2}{2:D2}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day) + "\r", ReturnResponse, 5000);
        }

        /// <summary>
        /// Lists the stored gain (unsigned) and offset (signed) for each channel at the selected
        /// gain. They are read from the same fields Point 2 writes: four hex digits at offset 1,
        /// then four at offset 5. A timed-out reply leaves zeros, which the hex parse rejects.
        /// </summary>
        private void Show_Gain_Offset_btn_Click(object sender, EventArgs e)
        {
            byte[] ReturnResponse = new byte[50];
            int i = 0;

            for (i = 0; i < 4; i++)
            {
                SendRecv_TCP(Stream_Handle, "$01RI1C" + i.ToString() + "G" + Range_cb.SelectedIndex.ToString() + "\r", ReturnResponse, 5000);
                Show_list.Items.Add("CH : " + i + ", Gain : "+ Convert.ToUInt16(System.Text.Encoding.UTF8.GetString(ReturnResponse, 1, 4),16)
                                                + " Offset : " + Convert.ToInt16(System.Text.Encoding.UTF8.GetString(ReturnResponse, 5, 4), 16));
            }
        }

        /// <summary>
        /// Each Clear button empties only its own list; the calibration tables are untouched.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            listBoxpoint1.Items.Clear();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            listBoxpoint2.Items.Clear();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Show_list.Items.Clear();
        }

        private void butclear_Click(object sender, EventArgs e)
        {
            Msg_list.Items.Clear();
        }
    }
}
