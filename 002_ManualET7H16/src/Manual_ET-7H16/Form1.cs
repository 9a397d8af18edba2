/*
 * Runs a two-point calibration of eight analog input channels over a TCP text protocol. Each
 * request is an ASCII command that starts with "$01" and ends with a newline, and each reply is
 * expected to begin with '>'. Connect opens the shared socket, and Point_1 and Point_2 each read
 * the raw count of all eight channels at the selected gain while the user types in the meter
 * voltage. Point_2 then works out a gain and offset for each channel and writes them back. Once
 * both gain ranges have been written, a date-stamp command is sent, and ShowGainOffset reads back
 * the user and default values for every channel and range.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;

namespace Manual_ET_7H16
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Indexed by the combo box's selected index, so index 0 is the 5 V range and index 1 is
        /// the 10 V range; every two-column array below uses the same index as its second
        /// dimension.
        /// </summary>
        string[] gainstr = new string[2] { "+/-  5V","+/-10V" };
        /// <summary>
        /// The handlers print these lines by index, and entries 3 and 5 carry on the lines before
        /// them.
        /// </summary>
        string[] step = new string[7]{
					"Step 1: Input IP ,Port and click 'Connect' button",
					"Step 2: Output a voltage to ch0~ch7 and voltage meter",
					"Step 3: Select the gain , input the number of the meter",
					"        and click 'Point 1'",
					"Step 4: Output a minus voltage to ch0~ch7",
					"        and voltage meter",
					"Step 5: Input the number of the meter and click 'Point 2'"
				};

        /// <summary>
        /// Results per [channel, gain index]: gainbox holds the slope scaled by 32767 and offsetbox
        /// holds the rounded offset, and WriteGainOffset sends both.
        /// </summary>
        double[,] gainbox = new double[8, 2];
        double[,] offsetbox = new double[8, 2];

        /// <summary>
        /// Raw counts (x) and the ideal counts worked out from the meter reading (y), taken at
        /// Point_1 (x1, y1) and Point_2 (x2, y2); the two points define one line per channel and
        /// range.
        /// </summary>
        double[,] x1 = new double[8, 2];
        double[,] x2 = new double[8, 2];
        double[,] y1 = new double[8, 2];
        double[,] y2 = new double[8, 2];

        private IPAddress IP;
        private IPEndPoint serverFullAddr;
        /// <summary>
        /// Used by every handler. It stays null until Connect creates it, and after DisConnect it
        /// is still assigned but closed, so later sends throw and each handler's catch reports the
        /// failure.
        /// </summary>
        private Socket sock;

        /// <summary>
        /// Set once in Form1_Load and sent by Transfer, so the stamp is the day the form was
        /// opened.
        /// </summary>
        private int year;
        private int month;
        private int day;

        /// <summary>
        /// Each is set to 1 when Point_2 finishes for its range: fiveflag for index 0, tenflag
        /// otherwise. When both are 1, Transfer runs, and whether the two are equal decides which
        /// instructions are printed.
        /// </summary>
        private int fiveflag;
        private int tenflag;

        public Form1()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The buttons are switched before the attempt, so if the connect fails, Connect stays
            // disabled until DisConnect enables it again.
            button1.Enabled = false;
            button2.Enabled = true;

            string req = "$01F\n";
            byte[] message = new byte[1024];
            int bytes = 0;
            char[] charData;

            try
            {
                IP = IPAddress.Parse(txtIP.Text);
                int port = int.Parse(txtPort.Text);
                serverFullAddr = new IPEndPoint(IP, port);
                sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                sock.Connect(serverFullAddr);
                listBoxmassage.Items.Add("*Connect server successful");
                listBoxmassage.Items.Add(" ");

                try
                {

                    // The reply from a single Receive is taken as the whole response.
                    sock.Send(System.Text.Encoding.UTF8.GetBytes(req));
                    bytes = sock.Receive(message);

                    if (message[0] != '>')
                    {
                        listBoxmassage.Items.Add("Wrong Receive" + String.Format("{0}", message[0]));
                    }

                    charData = System.Text.Encoding.Default.GetChars(message, 0, bytes);
                    // Characters 1 and 2, the two after the '>', are shown as the firmware field.
                    txtfirmware.Text = Convert.ToString(charData[1]) + Convert.ToString(charData[2]);
                }
                catch
                {
                    listBoxmassage.Items.Add("no data received!!");
                }

                listBoxmassage.Items.Add(step[1]);
                listBoxmassage.Items.Add(step[2]);
                listBoxmassage.Items.Add(step[3]);
                listBoxmassage.Items.Add(" ");
            }
            catch
            {
                listBoxmassage.Items.Add("Connect server error");
            }
        }

        private void butpoint1_Click(object sender, EventArgs e)
        {
            string req = " ";
            byte[] message = new byte[1024];
            double a;
            int bytes = 0;
            int cha;
            int gain = comboBox1.SelectedIndex;

            for (cha = 0; cha < 8; cha++)
            {
                // Asks for the raw reading of channel cha at the selected gain index; for example,
                // channel 3 on the 10 V range sends "$01HC3G1\n".
                req = String.Format("$01HC{0}G{1}\n", cha, gain);

                try
                {
                    sock.Send(System.Text.Encoding.UTF8.GetBytes(req));
                    bytes = sock.Receive(message);

                    if (message[0] != '>')
                    {
                        listBoxmassage.Items.Add("Wrong Receive" + String.Format("{0}", message[0]));
                    }

                    x1[cha, gain] = DatatoHex(message, bytes);
                    a = double.Parse(txtmeter1.Text);
                    // Turns the meter voltage into the count an ideal converter would give, with
                    // full scale of 5 V for index 0 or 10 V for index 1 mapped to 32767. For
                    // example, 2.5 V at index 0 gives 16383.5, which Convert.ToInt16 rounds to the
                    // even 16384; at index 1 it gives 8191.75, which rounds to 8192. All eight
                    // channels use the same meter value.
                    y1[cha, gain] = Convert.ToInt16((a / ((gain + 1) * 5)) * 32767);
                    listBoxpoint1.Items.Add(("ch " + cha + " ") + gainstr[gain] + " Raw Data " + Convert.ToInt16(x1[cha, gain]).ToString("X"));
                    // Lets the lists repaint between the blocking socket round trips.
                    Application.DoEvents();
                }
                catch
                {
                    listBoxmassage.Items.Add("no data received!!");
                }
            }

            // The flags are equal before either range is finished and again after both are, so the
            // next instructions are printed only then; while one range is done and the other
            // isn't, they are skipped.
            if (fiveflag == tenflag)
            {
                listBoxmassage.Items.Add(step[4]);
                listBoxmassage.Items.Add(step[5]);
                listBoxmassage.Items.Add(step[6]);
                listBoxmassage.Items.Add(" ");
            }
        }

        private void butpoint2_Click(object sender, EventArgs e)
        {
            string req = " ";
            byte[] message = new byte[1024];
            double a;
            int bytes = 0;
            int cha;
            int gain = comboBox1.SelectedIndex;

            for (cha = 0; cha < 8; cha++)
            {
                req = String.Format("$01HC{0}G{1}\n", cha, gain);

                try
                {
                    sock.Send(System.Text.Encoding.UTF8.GetBytes(req));
                    bytes = sock.Receive(message);

                    if (message[0] != '>')
                    {
                        listBoxmassage.Items.Add("Wrong Receive" + String.Format("{0}", message[0]));
                    }

                    x2[cha, gain] = DatatoHex(message, bytes);
                    a = double.Parse(txtmeter2.Text);
                    y2[cha, gain] = Convert.ToInt16((a / ((gain + 1) * 5)) * 32767);
                    listBoxpoint2.Items.Add(("ch " + cha + " ") + gainstr[gain] + " Raw Data " + Convert.ToInt16(x2[cha, gain]).ToString("X"));
                    Application.DoEvents();

                    // Fits the line through the two points: slope = (y1 - y2) / (x1 - x2), and
                    // offset = y1 - slope*x1, rounded by adding 0.5. For example, x1 = 16128, y1 =
                    // 16384, x2 = -16128 and y2 = -16384 give a slope of 32768/32256 ≈ 1.01587 and
                    // an offset of ToInt16(0.5) = 0, because ToInt16 rounds half to even.
                    gainbox[cha, gain] = (y1[cha, gain] - y2[cha, gain]) / (x1[cha, gain] - x2[cha, gain]);
                    offsetbox[cha, gain] = Convert.ToInt16(y1[cha, gain] - ((gainbox[cha, gain]) * (x1[cha, gain])) + 0.5);
                    // Stores the slope as a fixed-point number in which 32767 means 1.0, so the
                    // slope in the example becomes 33287 (hex 8207).
                    gainbox[cha, gain] = Convert.ToInt32(gainbox[cha, gain] * 32767);
                }
                catch
                {
                    listBoxmassage.Items.Add("no data received!!");
                    // Unlike in Point_1, any exception here, including one from the conversions
                    // above, ends the loop, so the flag for this range is not set and nothing is
                    // written.
                    return;
                }
            }

            if (gain == 0)
            {
                fiveflag = 1;
            }
            else
            {
                tenflag = 1;
            }

            // Writes only the range just computed; the other range's values are written by its own
            // Point_2.
            WriteGainOffset();

            // Transfer runs on the Point_2 that completes the second range, and again on every
            // later Point_2, since the flags are never reset.
            if (fiveflag == 1 && tenflag == 1)
            {
                Transfer();
                listBoxmassage.Items.Add(" ");
                listBoxmassage.Items.Add("Calibration Finished !!!!!!");
                listBoxmassage.Items.Add("Click 'ShowGainOffset' button to check Gain Gffset");
                listBoxmassage.Items.Add(" ");
            }

            if (fiveflag != tenflag)
            {
                listBoxmassage.Items.Add("Choose another gain and repeat Step 2 ~ Step 5");
            }
        }

        private void WriteGainOffset()
        {
            string req = " ";
            byte[] message = new byte[1024];
            int cha;
            int gain = comboBox1.SelectedIndex;

            for (cha = 0; cha < 8; cha++)
            {
                // The loop runs once, with setting 0 only, so only the slot that ShowGainOffset
                // labels "User" is written.
                for (int setting = 0; setting < 1; setting++)
                {
                    // The command is "W", the setting, the channel, then "G" with the gain index
                    // and the scaled gain as at least four uppercase hex digits; the example gain
                    // of 33287 on channel 0, index 0, is sent as "$01W0C0G08207\n".
                    req = String.Format("$01W{0}C{1}G{2}{3:X4}\n", setting, cha, gain, Convert.ToInt32(gainbox[cha, gain]));

                    try
                    {
                        sock.Send(System.Text.Encoding.UTF8.GetBytes(req));
                        sock.Receive(message);

                        if (message[0] != '>')
                        {
                            listBoxmassage.Items.Add("Wrong Receive" + String.Format("{0}", message[0]));
                        }
                    }
                    catch
                    {
                        listBoxmassage.Items.Add("no data received!!");
                    }

                    // Same layout with "O" for the offset. X4 on a short gives its 16-bit two's
                    // complement, so -5 is sent as FFFB. This reply is not checked for '>'.
                    req = String.Format("$01W{0}C{1}O{2}{3:X4}\n", setting, cha, gain, Convert.ToInt16(offsetbox[cha, gain]));

                    try
                    {
                        sock.Send(System.Text.Encoding.UTF8.GetBytes(req));
                        sock.Receive(message);
                    }
                    catch
                    {
                        listBoxmassage.Items.Add("no data received!!");
                    }

                    Application.DoEvents();
                }
            }

            listBoxmassage.Items.Add(gainstr[gain] + "Write Gain Offset Finished!!");
        }

        private void Transfer()
        {
            string req = " ";
            byte[] message = new byte[1024];

            // Sends "Z", then 0, then the four-digit year and the month and day padded to two
            // digits, which makes a yyyyMMdd stamp.
            req = String.Format("$01Z{0}{1}{2:D2}{3:D2}\n", 0, year, month, day);

            try
            {
                sock.Send(System.Text.Encoding.UTF8.GetBytes(req));
                sock.Receive(message);

                if (message[0] != '>')
                {
                    listBoxmassage.Items.Add("Wrong Receive" + String.Format("{0}", message[0]));
                }
            }
            catch
            {
                listBoxmassage.Items.Add("no data received!!");
            }

            Application.DoEvents();
        }

        private void butshow_Click(object sender, EventArgs e)
        {
            ShowGainOffset();
        }

        /// <summary>
        /// Sends 32 read requests: both gain indices, each of the eight channels, and settings 0
        /// (shown as User) and 1 (shown as Default).
        /// </summary>
        private void ShowGainOffset()
        {
            string req = " ";
            string xgain;
            string xoffset;
            byte[] message = new byte[1024];
            int bytes = 0;
            int cha;
            int setting;
            int gain;
            char[] allcharData = new char[] { ' ' };
            ushort testgain;
            short testoffset;

            for (gain = 0; gain < 2; gain++)
            {
                listshow.Items.Add(gainstr[gain]);

                for (cha = 0; cha < 8; cha++)
                {
                    listshow.Items.Add(" ch" + Convert.ToString(cha));

                    for (setting = 0; setting < 2; setting++)
                    {
                        req = String.Format("$01R{0}C{1}G{2}\n", setting, cha, gain);

                        try
                        {
                            sock.Send(System.Text.Encoding.UTF8.GetBytes(req));
                            bytes = sock.Receive(message);

                            if (message[0] != '>')
                            {
                                listBoxmassage.Items.Add("Wrong Receive" + String.Format("{0}", message[0]));
                            }

                            // The reply needs at least nine characters: '>' followed by four hex
                            // digits of gain and four of offset. A shorter reply throws an index
                            // exception, which the catch reports.
                            allcharData = System.Text.Encoding.Default.GetChars(message, 0, bytes);
                            xgain = String.Format("{0}{1}{2}{3}",
                                allcharData[1], allcharData[2], allcharData[3], allcharData[4]);
                            xoffset = String.Format("{0}{1}{2}{3}",
                                allcharData[5], allcharData[6], allcharData[7], allcharData[8]);
                            // The gain is parsed as unsigned and the offset as signed, so "8207"
                            // shows as 33287 and "FFFB" shows as -5.
                            testgain = ushort.Parse(xgain, System.Globalization.NumberStyles.HexNumber);
                            testoffset = short.Parse(xoffset, System.Globalization.NumberStyles.HexNumber);

                            if (setting == 0)
                            {
                                listshow.Items.Add("  User     Gain  " + Convert.ToString(testgain) + " Offset  " + Convert.ToString(testoffset));
                            }
                            else if (setting == 1)
                            {
                                listshow.Items.Add("  Default Gain  " + Convert.ToString(testgain) + " Offset  " + Convert.ToString(testoffset));

                            }
                        }
                        catch
                        {
                            listBoxmassage.Items.Add("no data received!!");
                        }

                        Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Decodes the reply with the system default encoding and reads characters 1 to 4 as a
        /// 16-bit two's-complement hex value; for example, "&gt;C100" gives -16128. A shorter reply
        /// or one with non-hex digits throws, and the callers catch it.
        /// </summary>
        private short DatatoHex(byte[] message, int bytes)
        {
            char[] charData = new char[] { ' ' };
            string N = " ";
            short dataH;

            charData = System.Text.Encoding.Default.GetChars(message, 0, bytes);
            N = String.Format("{0}{1}{2}{3}", charData[1], charData[2], charData[3], charData[4]);
            dataH = short.Parse(N, System.Globalization.NumberStyles.HexNumber);

            return dataH;
        }

        private void butexit_Click(object sender, EventArgs e)
        {
            // sock is still null if Connect never got as far as creating it.
            if (sock != null)
            {
                sock.Close();
            }
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            button1.Enabled = true;
            button2.Enabled = false;
            if (sock != null)
            {
                sock.Close();
            }
        }

        private void butclear_Click(object sender, EventArgs e)
        {
            listBoxmassage.Items.Clear();
        }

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
            listshow.Items.Clear();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            listBoxmassage.Items.Add(step[0]);
            // Taken from the current date when the form loads; Transfer formats the month and day
            // back into two digits each.
            year = short.Parse(DateTime.Now.ToString("yyyy"), System.Globalization.NumberStyles.Integer);
            month = short.Parse(DateTime.Now.ToString("MM"), System.Globalization.NumberStyles.Integer);
            day = short.Parse(DateTime.Now.ToString("dd"), System.Globalization.NumberStyles.Integer);
        }
    }
}
