using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Manual_Calibrate;
using ModuleStub;
using Xunit;

public class ManualCalibrateTests : IDisposable
{
    readonly Module module = new Module(false, 9999);
    readonly Form1 form = new Form1();

    public ManualCalibrateTests()
    {
        form.Show();
    }

    public void Dispose()
    {
        // The exit test has already closed the form, so Exit is pressed only while the form is
        // open; stopping the listener frees port 9999 for the next test.
        if (!form.IsDisposed)
            form.Press("Exit_btn");
        module.Dispose();
    }

    void Connect()
    {
        form.Get<TextBox>("IP_txt").Text = "127.0.0.1";
        form.Press("Connect_btn");
    }

    void Point(int point, double volts, string meter)
    {
        module.Volts = volts;
        form.Get<TextBox>("Meter" + point + "_txt").Text = meter;
        form.Press("Point" + point + "_btn");
    }

    [Fact]
    public void StartListsStep1AndTheTenRanges()
    {
        Assert.Equal(new[] { "Step 1: Input IP and click 'Connect' button" }, form.Items("Msg_list"));
        ComboBox range = form.Get<ComboBox>("Range_cb");
        Assert.Equal(new[] { "+/- 10V", "+/- 5V", "+/- 2.5V", "+/- 1.25V", "+/- 0.625V", "+/- 0.3V", "+/- 0.15V", "+/- 0.075V", "+/- 0.04V", "+/- 0.02V" },
                     range.Items.Cast<string>());
        Assert.Equal("+/- 10V", range.SelectedItem);
        Assert.False(form.Get<GroupBox>("Calibration_gb").Enabled);
    }

    [Fact]
    public void ConnectReadsFirmwareAndRangeValues()
    {
        module.Firmware = "A3";
        Connect();
        Assert.Equal("A3", form.Get<TextBox>("Firmware_txt").Text);
        Assert.Equal(new float[] { 10000, 5000, 2500, 1250, 625, 300, 150, 75, 40, 20 }, form.Get<float[]>("range_val"));
        Assert.True(form.Get<GroupBox>("Calibration_gb").Enabled);
        Assert.Equal("Disconnect", form.Get<Button>("Connect_btn").Text);
        Assert.Equal(new[] { "Step 2: Output a voltage to ch0~ch3 and voltage meter",
                             "Step 3: Select the gain , input the value of the voltage meter",
                             "        and click 'Point 1' button" }, form.Items("Msg_list"));
    }

    [Fact]
    public void ConnectReportsAnErrorWhenNoModuleAnswers()
    {
        // With the listener stopped, nothing on port 9999 takes the connection, so the first
        // Connect has no module to reach.
        module.Dispose();
        Connect();
        Assert.Equal(new[] { "Connect server error" }, form.Items("Msg_list"));

        // takes the connection but never answers; stopping it ends a read that would wait forever
        TcpListener silent = new TcpListener(IPAddress.Loopback, 9999);
        silent.Start();
        Task.Delay(20000).ContinueWith(t => silent.Stop());
        Stopwatch watch = Stopwatch.StartNew();
        Connect();
        // The window allows for connect and scheduling delay and ends well before the 20 s stop.
        Assert.InRange(watch.Elapsed.TotalSeconds, 9, 15);   // two commands, 5 s each
        silent.Stop();
        // The list still holds a single line, so each Connect is expected to replace the list
        // rather than add to it.
        Assert.Equal(new[] { "Connect server error" }, form.Items("Msg_list"));
        Assert.Equal("Connect", form.Get<Button>("Connect_btn").Text);
        Assert.False(form.Get<GroupBox>("Calibration_gb").Enabled);
    }

    [Fact]
    public void DisconnectClosesTheConnectionAndConnectWorksAgain()
    {
        Connect();
        // The stream is kept so that, after Disconnect, a write to it can prove the form closed
        // it.
        NetworkStream stream = form.Get<NetworkStream>("Stream_Handle");
        form.Press("Connect_btn");
        Assert.Throws<ObjectDisposedException>(() => stream.Write(new byte[1], 0, 1));
        Assert.False(form.Get<GroupBox>("Calibration_gb").Enabled);
        Assert.Equal("Connect", form.Get<Button>("Connect_btn").Text);

        Connect();
        Assert.Equal("Disconnect", form.Get<Button>("Connect_btn").Text);
        Assert.Equal("10", form.Get<TextBox>("Firmware_txt").Text);
    }

    [Fact]
    public void Point1ListsRawDataOfTheFourChannels()
    {
        Connect();
        form.Get<ComboBox>("Range_cb").SelectedIndex = 1;
        Point(1, -2.5, "-2.53");
        Assert.Equal(Enumerable.Range(0, 4).Select(c => "ch " + c + " +/- 5V Raw Data C0000000"), form.Items("listBoxpoint1"));
        Assert.Equal(-2.5, form.Get<double[,]>("x1")[3, 1], 6);
        Assert.Equal(-2.53, form.Get<double[,]>("y1")[3, 1]);
        Assert.Equal(new[] { "Step 4: Output a minus voltage to ch0~ch3", "        and voltage meter",
                             "Step 5: Input the value of the voltage meter and click 'Point 2' button" }, form.Items("Msg_list"));
    }

    [Fact]
    public void Point2WritesGainOffsetRangeAndDate()
    {
        Connect();
        Point(1, 5, "7.05");
        Point(2, -5, "-3.05");
        Assert.Equal(Enumerable.Range(0, 4).Select(c => "ch " + c + " +/- 10V Raw Data C0000000"), form.Items("listBoxpoint2"));
        for (int c = 0; c < 4; c++)
        {
            Assert.Equal(0x8147, module.Gain[0, c, 0]);   // 10.1 / 10 * 32768
            Assert.Equal(2, module.Offset[0, c, 0]);      // -3.05 + 1.01 * 5 + 0.5
            Assert.Equal(10000, module.Range[0, c, 0]);
        }
        Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), module.Date);
    }

    [Fact]
    public void ShowGainOffsetListsWhatTheModuleHolds()
    {
        // The list must show these as 33095 and −2, so the offset is read as a signed 16-bit
        // value.
        module.Gain[0, 1, 2] = 0x8147;
        module.Offset[0, 1, 2] = 0xFFFE;
        Connect();
        // Index 2 chooses the gain whose values were changed above.
        form.Get<ComboBox>("Range_cb").SelectedIndex = 2;
        form.Press("Show_Gain_Offset_btn");
        Assert.Equal(new[] { "CH : 0, Gain : 32768 Offset : 0", "CH : 1, Gain : 33095 Offset : -2",
                             "CH : 2, Gain : 32768 Offset : 0", "CH : 3, Gain : 32768 Offset : 0" }, form.Items("Show_list"));
    }

    [Fact]
    public void ClearButtonsEmptyTheirListsAndExitClosesConnectionAndWindow()
    {
        Connect();
        // A line is added first, so an empty list afterwards shows that the button cleared it.
        foreach (var (button, list) in new[] { ("button3", "listBoxpoint1"), ("button4", "listBoxpoint2"), ("button5", "Show_list"), ("butclear", "Msg_list") })
        {
            form.Get<ListBox>(list).Items.Add("line");
            form.Press(button);
            Assert.Empty(form.Items(list));
        }
        NetworkStream stream = form.Get<NetworkStream>("Stream_Handle");
        // Exit must close the connection as well as the window; Dispose then skips its own Exit
        // press.
        form.Press("Exit_btn");
        Assert.Throws<ObjectDisposedException>(() => stream.Write(new byte[1], 0, 1));
        Assert.True(form.IsDisposed);
    }
}
