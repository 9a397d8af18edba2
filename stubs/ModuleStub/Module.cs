// Stand-in for the analog input module that Manual_Calibrate and Manual_ET-7H16 talk to over TCP.
// It is not the device: it answers the commands the two programs send, computes raw counts from the
// voltage applied to its inputs, and keeps the gains, offsets and date written to it.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ModuleStub
{
    public class Module : IDisposable
    {
        static readonly int[] RangeMv = { 10000, 5000, 2500, 1250, 625, 300, 150, 75, 40, 20 };

        public readonly bool ET7H16;      // false: the Manual_Calibrate module
        public double Volts;              // voltage applied to every channel
        public string Firmware = "10";
        public string Date = "";
        public readonly int[,,] Gain, Offset, Range;   // [setting, channel, gain or range]; Range: full scale in mV
        readonly TcpListener listener;

        public Module(bool et7h16, int port)
        {
            ET7H16 = et7h16;
            int channels = et7h16 ? 8 : 4, gains = et7h16 ? 2 : 10;
            Gain = new int[2, channels, gains];
            Offset = new int[2, channels, gains];
            Range = new int[2, channels, gains];
            for (int s = 0; s < 2; s++)
                for (int c = 0; c < channels; c++)
                    for (int g = 0; g < gains; g++)
                    {
                        Gain[s, c, g] = et7h16 ? 0x7FFF : 0x8000;
                        Range[s, c, g] = et7h16 ? (g + 1) * 5000 : RangeMv[g];
                    }
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // the listener was stopped
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                StringBuilder cmd = new StringBuilder();
                byte[] buffer = new byte[256];
                int n;
                try
                {
                    while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                        for (int i = 0; i < n; i++)
                        {
                            if (buffer[i] != '\r' && buffer[i] != '\n')
                                cmd.Append((char)buffer[i]);
                            else if (cmd.Length > 0)
                            {
                                string answer = Answer(cmd.ToString());
                                Console.WriteLine(cmd + " -> " + answer);
                                byte[] data = Encoding.ASCII.GetBytes(answer + "\r");
                                stream.Write(data, 0, data.Length);
                                cmd.Clear();
                            }
                        }
                }
                catch (IOException)
                {
                    // the program closed its connection
                }
            }
        }

        string Answer(string cmd)
        {
            lock (this)
            {
                try
                {
                    if (cmd == "$01F")
                        return ">" + Firmware;
                    if (cmd.StartsWith("$01HC"))
                        return ">" + Count(cmd[5] - '0', cmd[7] - '0');
                    if (!ET7H16 && cmd.StartsWith("$01RI1C"))
                        return ">" + Hex(Gain, 0, cmd[7], cmd[9]) + Hex(Offset, 0, cmd[7], cmd[9]) + Hex(Range, 0, cmd[7], cmd[9]);
                    if (!ET7H16 && cmd.StartsWith("$01WI1C") && cmd.Length == 22)
                    {
                        int c = cmd[7] - '0', g = cmd[9] - '0';
                        Gain[0, c, g] = Convert.ToInt32(cmd.Substring(10, 4), 16);
                        Offset[0, c, g] = Convert.ToInt32(cmd.Substring(14, 4), 16);
                        Range[0, c, g] = Convert.ToInt32(cmd.Substring(18, 4), 16);
                        return ">";
                    }
                    if (ET7H16 && cmd.StartsWith("$01R"))
                        return ">" + Hex(Gain, cmd[4] - '0', cmd[6], cmd[8]) + Hex(Offset, cmd[4] - '0', cmd[6], cmd[8]);
                    if (ET7H16 && cmd.StartsWith("$01W") && (cmd[7] == 'G' || cmd[7] == 'O'))
                    {
                        int[,,] values = cmd[7] == 'G' ? Gain : Offset;
                        values[cmd[4] - '0', cmd[6] - '0', cmd[8] - '0'] = Convert.ToInt32(cmd.Substring(9), 16);
                        return ">";
                    }
                    if (cmd.StartsWith(ET7H16 ? "$01Z0" : "$01Z1") && cmd.Length == 13)
                    {
                        Date = cmd.Substring(5);
                        return ">";
                    }
                }
                catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
                {
                    // a channel, gain or value the module does not have
                }
                return "?";
            }
        }

        static string Hex(int[,,] values, int setting, char channel, char gain)
        {
            return values[setting, channel - '0', gain - '0'].ToString("X4");
        }

        // Raw count of the applied voltage: 24-bit with full scale 2^23 at the range value (Manual_Calibrate),
        // 16-bit with full scale 32767 at 5 V or 10 V (ET-7H16), in two's complement.
        string Count(int channel, int gain)
        {
            double scale = Volts * 1000 / Range[0, channel, gain];
            if (ET7H16)
                return (Math.Max(-32768, Math.Min(32767, (long)Math.Round(scale * 32767))) & 0xFFFF).ToString("X4");
            return (Math.Max(-8388608, Math.Min(8388607, (long)Math.Round(scale * 8388608))) & 0xFFFFFF).ToString("X8");
        }

        // ModuleStub.exe calibrate|et7h16 [port]: each number typed is the voltage now applied to every channel.
        static void Main(string[] args)
        {
            int port = args.Length > 1 ? int.Parse(args[1]) : 9999;
            Module module = new Module(args.Length > 0 && args[0] == "et7h16", port);
            Console.WriteLine("Module stand-in ({0}) on 127.0.0.1:{1}; type the applied voltage", module.ET7H16 ? "ET-7H16" : "Manual_Calibrate", port);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                double volts;
                if (double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out volts))
                {
                    module.Volts = volts;
                    Console.WriteLine("Applied {0} V", volts);
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
