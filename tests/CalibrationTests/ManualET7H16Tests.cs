using System;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Manual_ET_7H16;
using ModuleStub;
using Xunit;

public class ManualET7H16Tests : IDisposable
{
    /// <summary>
    /// Built with true, gain 0 spans 5000 mV and gain 1 spans 10000 mV; every gain starts at 0x7FFF
    /// and every offset at 0, and counts are 16-bit.
    /// </summary>
    readonly Module module = new Module(true, 9999);
    readonly Form1 form = new Form1();

    public ManualET7H16Tests()
    {
        form.Show();
    }

    public void Dispose()
    {
        // Exit is pressed only if the test has not already closed the form.
        if (!form.IsDisposed)
            form.Press("butexit");
        module.Dispose();
    }

    void Connect()
    {
        form.Get<TextBox>("txtIP").Text = "127.0.0.1";
        form.Press("button1");
    }

    void Point(int point, int gain, double volts, string meter)
    {
        form.Get<ComboBox>("comboBox1").SelectedIndex = gain;
        module.Volts = volts;
        form.Get<TextBox>("txtmeter" + point).Text = meter;
        form.Press("butpoint" + point);
    }

    [Fact]
    public void StartListsStep1()
    {
        Assert.Equal(new[] { "Step 1: Input IP ,Port and click 'Connect' button" }, form.Items("listBoxmassage"));
    }

    [Fact]
    public void ConnectReadsFirmware()
    {
        module.Firmware = "B2";
        Connect();
        Assert.Equal(new[] { "*Connect server successful", " ", "Step 2: Output a voltage to ch0~ch7 and voltage meter",
                             "Step 3: Select the gain , input the number of the meter", "        and click 'Point 1'", " " },
                     form.Items("listBoxmassage").Skip(1));
        Assert.Equal("B2", form.Get<TextBox>("txtfirmware").Text);
        // Once connected, only Disconnect is enabled, so Connect cannot be pressed a second time.
        Assert.False(form.Get<Button>("button1").Enabled);
        Assert.True(form.Get<Button>("button2").Enabled);
    }

    [Fact]
    public void ConnectToAWrongAddressOrPortReportsAnErrorAndDisConnectResets()
    {
        // An IP that cannot be parsed, a port that cannot be parsed, and a port where nothing
        // listens must each end the list with the error; Disconnect then enables Connect again for
        // the next case.
        foreach (var (ip, port) in new[] { ("127.0.0.1x", "9999"), ("127.0.0.1", "99x"), ("127.0.0.1", "9998") })
        {
            form.Get<TextBox>("txtIP").Text = ip;
            form.Get<TextBox>("txtPort").Text = port;
            form.Press("button1");
            Assert.Equal("Connect server error", form.Items("listBoxmassage").Last());
            form.Press("button2");
            Assert.True(form.Get<Button>("button1").Enabled);
        }
    }

    [Fact]
    public void DisConnectClosesTheSocket()
    {
        Connect();
        Socket sock = form.Get<Socket>("sock");
        form.Press("button2");
        // A send on the socket kept from before must throw, which proves Disconnect closed it
        // rather than only swapping the buttons.
        Assert.Throws<ObjectDisposedException>(() => sock.Send(new byte[1]));
        Assert.True(form.Get<Button>("button1").Enabled);
        Assert.False(form.Get<Button>("button2").Enabled);
    }

    [Fact]
    public void Point1ListsRawDataOfTheEightChannels()
    {
        Connect();
        // On gain 1, 5 V gives 0.5 × 32767 = 16383.5, which Math.Round rounds to the even 16384,
        // listed as 4000.
        Point(1, 1, 5, "5.05");
        Assert.Equal(Enumerable.Range(0, 8).Select(c => "ch " + c + " +/-10V Raw Data 4000"), form.Items("listBoxpoint1"));
        Assert.Equal(16547, form.Get<double[,]>("y1")[7, 1]);   // 5.05 / 10 * 32767
        // Skip(7) leaves out the lines from start and connect, so only the four lines from point 1
        // are compared.
        Assert.Equal(new[] { "Step 4: Output a minus voltage to ch0~ch7", "        and voltage meter",
                             "Step 5: Input the number of the meter and click 'Point 2'", " " }, form.Items("listBoxmassage").Skip(7));
    }

    [Fact]
    public void Point1WithNoGainChosenReportsNoData()
    {
        Connect();
        form.Press("butpoint1");
        Assert.Contains("no data received!!", form.Items("listBoxmassage"));
        Assert.Empty(form.Items("listBoxpoint1"));
    }

    [Fact]
    public void Point2WritesUserGainOffsetAndAfterBothGainsTheDate()
    {
        Connect();
        Point(1, 1, 5, "5.05");
        Point(2, 1, -5, "-4.95");
        // −5 V rounds to −16384, listed as C000 in 16-bit two's complement.
        Assert.Equal(Enumerable.Range(0, 8).Select(c => "ch " + c + " +/-10V Raw Data C000"), form.Items("listBoxpoint2"));
        for (int c = 0; c < 8; c++)
        {
            Assert.Equal(0x7FFE, module.Gain[0, c, 1]);    // (16547 + 16220) / 32768 * 32767
            Assert.Equal(164, module.Offset[0, c, 1]);     // 16547 - gain * 16384 + 0.5
            // Setting 1 must stay at its starting value through the calibration.
            Assert.Equal(0x7FFF, module.Gain[1, c, 1]);
        }
        // Skip(11) passes over the seven lines before point 1 and the four it added.
        Assert.Equal(new[] { "+/-10VWrite Gain Offset Finished!!", "Choose another gain and repeat Step 2 ~ Step 5" },
                     form.Items("listBoxmassage").Skip(11));
        // Only gain 1 has been written, so no date has been sent yet.
        Assert.Equal("", module.Date);

        // Gain 0 spans 5000 mV, so 2.5 V gives the same count of 16384 as 5 V did on gain 1.
        Point(1, 0, 2.5, "2.5");
        Point(2, 0, -2.5, "-2.4");
        Assert.Equal(0x7D6F, module.Gain[0, 0, 0]);
        Assert.Equal(328, module.Offset[0, 0, 0]);
        Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), module.Date);
        Assert.Contains("Calibration Finished !!!!!!", form.Items("listBoxmassage"));
    }

    [Fact]
    public void Point2WritesNothingWhenAReadingFailsOrBothPointsAreEqual()
    {
        Connect();
        Point(1, 1, 5, "5.05");
        // "-4.95V" is not a number, and the second point then repeats the first exactly; each must
        // report no data and write nothing.
        Point(2, 1, -5, "-4.95V");
        Point(2, 1, 5, "5.05");
        for (int c = 0; c < 8; c++)
        {
            Assert.Equal(0x7FFF, module.Gain[0, c, 1]);
            Assert.Equal(0, module.Offset[0, c, 1]);
        }
        Assert.Equal(2, form.Items("listBoxmassage").Count(line => line == "no data received!!"));
        Assert.DoesNotContain("+/-10VWrite Gain Offset Finished!!", form.Items("listBoxmassage"));

        // Gain 0 succeeds on its own, but gain 1 was never written, so the date stays unsent and
        // no finished message appears.
        Point(1, 0, 2.5, "2.5");
        Point(2, 0, -2.5, "-2.4");
        Assert.Equal("", module.Date);
        Assert.DoesNotContain("Calibration Finished !!!!!!", form.Items("listBoxmassage"));
    }

    [Fact]
    public void ShowGainOffsetWhileNotConnectedReportsNoData()
    {
        // No connection was made, so showing must report no data and list no Gain line.
        form.Press("butshow");
        Assert.Contains("no data received!!", form.Items("listBoxmassage"));
        Assert.DoesNotContain(form.Items("listshow"), line => line.Contains("Gain"));
    }

    [Fact]
    public void ShowGainOffsetListsUserAndDefaultOfBothGains()
    {
        // These must show as 32766 and −10, so the offset is read as a signed 16-bit value.
        module.Gain[0, 2, 1] = 0x7FFE;
        module.Offset[0, 2, 1] = 0xFFF6;
        Connect();
        form.Press("butshow");
        string[] shown = form.Items("listshow");
        // Each gain gives one heading line plus three lines per channel: 2 × (1 + 8 × 3) = 50.
        Assert.Equal(2 * (1 + 8 * 3), shown.Length);
        Assert.Equal(new[] { " ch0", "  User     Gain  32767 Offset  0", "  Default Gain  32767 Offset  0" }, shown.Skip(1).Take(3));
        Assert.Equal(new[] { "+/-10V", " ch0" }, shown.Skip(25).Take(2));
        Assert.Equal(new[] { " ch2", "  User     Gain  32766 Offset  -10", "  Default Gain  32767 Offset  0" }, shown.Skip(32).Take(3));
    }

    [Fact]
    public void ClearButtonsEmptyTheirListsAndExitClosesSocketAndWindow()
    {
        Connect();
        foreach (var (button, list) in new[] { ("button3", "listBoxpoint1"), ("button4", "listBoxpoint2"), ("button5", "listshow"), ("butclear", "listBoxmassage") })
        {
            // The line is added first, so an empty list afterwards proves that the button cleared
            // it.
            form.Get<ListBox>(list).Items.Add("line");
            form.Press(button);
            Assert.Empty(form.Items(list));
        }
        Socket sock = form.Get<Socket>("sock");
        form.Press("butexit");
        // Exit must close the socket as well as the window.
        Assert.Throws<ObjectDisposedException>(() => sock.Send(new byte[1]));
        Assert.True(form.IsDisposed);
    }
}
