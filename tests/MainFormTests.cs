/*
 * Drives mainForm through its buttons and fields and checks its labels, the result text box, the
 * saved Data.csv and the plot bitmap against what the card library reports. Run gives each test a
 * fresh form on its own STA thread, then stops the card and closes the form whatever happens, and
 * rethrows any failure on the calling thread. Between clicks, Pump keeps the form's message loop
 * turning so blocks arrive. Tests that save first move the process into a new temporary folder,
 * because SaveRows reads Data.csv from the current directory.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using WelvoLin;
using Xunit;

// One class: its tests run one at a time, as there is one card.
public class MainFormTests {
    // A saved row of the ring's fill: the zero-volt code in all four channels.
    private static readonly string[] ZeroVoltRow = { "32768", "32768", "32768", "32768" };

    // Each test gets its own UI thread and a shown mainForm (its Load handler runs).
    private static void Run(Action<mainForm> test) {
        // Written on the UI thread and read only after Join, so the write is visible here.
        Exception error = null;
        var thread = new Thread(() => {
            var form = new mainForm();
            try {
                form.Show();
                test(form);
            } catch (Exception e) {
                error = e;
            } finally {
                // Runs even when the test fails, so a broken test never leaves acquisition running
                // into the next one.
                ADCard.DllStopIntr();
                if (!form.IsDisposed) form.Close();
            }
        });
        // Windows Forms controls need a single-threaded apartment.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        // Rethrowing through ExceptionDispatchInfo keeps the original stack trace of the failure.
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    private static T Find<T>(Form form, string name) where T : Control {
        // Searches nested controls too; Single fails the test if the name matches no control or
        // more than one.
        return (T)form.Controls.Find(name, true).Single();
    }

    private static void Click(Form form, string button) {
        Find<Button>(form, button).PerformClick();
    }

    // Lets timerAD tick on its own for a while.
    private static void Pump(int ms) {
        // Uses wall-clock time; DoEvents handles pending messages, timer ticks included, and the
        // short sleep keeps the loop from spinning.
        var end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end) {
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    private static int Blocks(Form form) {
        string text = Find<Label>(form, "lblBlock").Text;
        Assert.StartsWith("接收数据块数:", text);
        // Fails at the prefix check when the label holds another message, such as the save notice.
        return int.Parse(text.Substring("接收数据块数:".Length));
    }

    // "Ch 5 = 81a7  V:0.065" -> code 0x81a7, volts 0.065
    private static Tuple<int, float> ChannelLine(Form form, int chn) {
        // PadLeft(2) aligns the number: channel 5 matches "Ch 5 = ", channel 16 matches "Ch16 = ".
        string line = Find<TextBox>(form, "txtADResult").Lines.Single(l => l.StartsWith("Ch" + chn.ToString().PadLeft(2) + " = "));
        // The split leaves the name in part 0, the hex code in part 1 and the volts in part 2.
        string[] parts = line.Split(new[] { "= ", "  V:" }, StringSplitOptions.None);
        // The invariant culture reads the decimal point whatever the machine's locale.
        return Tuple.Create(Convert.ToInt32(parts[1], 16), float.Parse(parts[2], CultureInfo.InvariantCulture));
    }

    private static string[][] SaveRows(Form form, string count) {
        Find<TextBox>(form, "txtSaveNum").Text = count;
        Click(form, "btnSave");
        // The status label only shows this after the save finishes, so the file is complete when
        // read.
        Assert.Equal("保存完毕！文件名Data.csv", Find<Label>(form, "lblBlock").Text);
        string[] lines = File.ReadAllLines("Data.csv");
        Assert.StartsWith("Time Saved : ", lines[0]);
        Assert.Equal("CH1    CH2    CH3    CH4", lines[1].TrimEnd());
        // Columns are padded with spaces, so empty entries are dropped to keep exactly one cell
        // per channel.
        return lines.Skip(2).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
    }

    // The plot's bitmap, as PNG bytes.
    private static byte[] Plot(Form form) {
        // The plot bitmap is a private field, read by reflection; PNG bytes compare by value in
        // Assert.Equal.
        var image = (Bitmap)typeof(mainForm).GetField("paintImage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        using (var stream = new MemoryStream()) {
            image.Save(stream, ImageFormat.Png);
            return stream.ToArray();
        }
    }

    private static void InTempDirectory() {
        // A fresh folder per test keeps one test's Data.csv from being read by another; the
        // current directory is process-wide.
        string dir = Path.Combine(Path.GetTempPath(), "WelvoLinTests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Directory.SetCurrentDirectory(dir);
    }

    [Fact]
    public void StartShowsCardName() {
        // Only showing the form, with no click, must already fill in the device name.
        Run(form => Assert.Equal("硬件名称:ADCard Stand-in", Find<Label>(form, "lblHardInfo").Text));
    }

    [Fact]
    public void AcquisitionCountsBlocksAndListsEveryChannel() {
        Run(form => {
            Click(form, "btnStart");
            Pump(400);
            int first = Blocks(form);
            Pump(300);
            // Two readings 300 ms apart show that blocks keep arriving rather than a single one.
            Assert.True(first > 0 && Blocks(form) > first);

            string[] lines = Find<TextBox>(form, "txtADResult").Lines.Where(l => l.Length > 0).ToArray();
            // One heading line plus 17 channel lines, Ch 0 to Ch16, so the default acquisition
            // covers 17 channels.
            Assert.Equal(18, lines.Length);
            Assert.StartsWith("Ch 0 = ", lines[1]);
            Assert.StartsWith("Ch16 = ", lines[17]);
        });
    }

    [Fact]
    public void BelowTenThousandEveryNthSampleIsKept() {
        InTempDirectory();
        Run(form => {
            Find<TextBox>(form, "txtSampFreq").Text = "2500";
            Find<NumericUpDown>(form, "acqChnNum").Value = 4;
            Click(form, "btnStart");
            Pump(500);
            Click(form, "btnStop");
            int blocks = Blocks(form);

            // The card runs at 10000 in blocks of 100; 1 in 4 is kept, so 25 rows a block.
            int filled = SaveRows(form, "32000").Count(r => !r.SequenceEqual(ZeroVoltRow));
            Assert.Equal(blocks * 25, filled);
        });
    }

    [Fact]
    public void MeanAndNewestViewsShowTheRecordedSamples() {
        InTempDirectory();
        Run(form => {
            Label current = Find<Label>(form, "lblCurChnADVal");

            Click(form, "btnStart");
            Pump(400);
            Click(form, "btnStop");
            Assert.StartsWith("最新采集平均值:", Find<TextBox>(form, "txtADResult").Text);
            // The label repeats channel 1's volts rounded to three decimals.
            Assert.Equal("Chn1最新平均值 = " + ChannelLine(form, 1).Item2.ToString("0.000") + "V", current.Text);
            string[][] last100 = SaveRows(form, "100");
            for (int chn = 0; chn < 4; chn++) {
                var line = ChannelLine(form, chn);
                // Integer division, so codes summing to 3,300,050 give 33000: the mean view
                // averages the last 100 samples per channel.
                Assert.Equal(last100.Sum(r => int.Parse(r[chn])) / 100, line.Item1);
                // Volts from the card's VZero 32768 and VMax 65535.
                Assert.Equal((line.Item1 - 32768) / 65535f * 10, line.Item2, 3);
            }

            // The newest-value view needs a new run before the text box switches heading.
            Find<RadioButton>(form, "OptADValue").Checked = true;
            Click(form, "btnStart");
            Pump(400);
            Click(form, "btnStop");
            Assert.StartsWith("最新采集瞬时值:", Find<TextBox>(form, "txtADResult").Text);
            Assert.Equal("Chn1最新瞬时值 = " + ChannelLine(form, 1).Item2.ToString("0.000") + "V", current.Text);
            string[] newest = SaveRows(form, "1")[0];
            for (int chn = 0; chn < 4; chn++)
                Assert.Equal(int.Parse(newest[chn]), ChannelLine(form, chn).Item1);
        });
    }

    [Fact]
    public void DisplayedChannelFollowsChnNum() {
        Run(form => {
            Label current = Find<Label>(form, "lblCurChnADVal");
            // chnNum picks which channel the label and plot follow.
            Find<NumericUpDown>(form, "chnNum").Value = 5;

            // With 5 channels acquired (Ch 0 to 4), Ch 5 is not: the plot and the label keep
            // what they showed.
            string label = current.Text;
            byte[] plot = Plot(form);
            Find<NumericUpDown>(form, "acqChnNum").Value = 5;
            Click(form, "btnStart");
            Pump(400);
            Assert.Equal(label, current.Text);
            Assert.Equal(plot, Plot(form));

            Click(form, "btnStop");
            // With 17 channels Ch 5 is acquired, so both the label and the plot now change.
            Find<NumericUpDown>(form, "acqChnNum").Value = 17;
            Click(form, "btnStart");
            Pump(400);
            Assert.Equal("Chn5最新平均值 = " + ChannelLine(form, 5).Item2.ToString("0.000") + "V", current.Text);
            Assert.NotEqual(plot, Plot(form));
        });
    }

    [Fact]
    public void PointCountSetsLabelAndStep() {
        Run(form => {
            NumericUpDown xNum = Find<NumericUpDown>(form, "xNum");
            Click(form, "btnStart");
            Pump(200);
            // The step is chosen after each change and grows with the count; the ring's
            // 32000 samples are the most that can be plotted.
            foreach (var c in new[] { Tuple.Create(100, 10), Tuple.Create(300, 20), Tuple.Create(600, 50),
                                      Tuple.Create(1500, 200), Tuple.Create(25000, 500) }) {
                // The change is handled as Value is set, so label and Increment are checked
                // straight after; for example 300 points gives a step of 20.
                xNum.Value = c.Item1;
                Assert.Equal(c.Item1.ToString(), Find<Label>(form, "lblXnum").Text);
                Assert.Equal(c.Item2, xNum.Increment);
            }
        });
    }

    [Fact]
    public void StopHaltsAcquisitionAndEnablesStartAndSave() {
        Run(form => {
            Click(form, "btnStart");
            // Save stays disabled while acquisition runs.
            Assert.False(Find<Button>(form, "btnSave").Enabled);
            Pump(300);
            Click(form, "btnStop");
            Assert.True(Find<Button>(form, "btnStart").Enabled);
            Assert.True(Find<Button>(form, "btnSave").Enabled);
            Assert.False(Find<Button>(form, "btnStop").Enabled);
            int stopped = Blocks(form);
            Pump(300);
            // A frozen block count and an empty driver buffer show the card has really stopped.
            Assert.Equal(stopped, Blocks(form));
            Assert.Equal(0, ADCard.DllQueryBuf());
        });
    }

    [Fact]
    public void SaveWritesLastSamplesOldestFirstAndCapsAtRing() {
        InTempDirectory();
        Run(form => {
            Click(form, "btnStart");
            Pump(400);
            Click(form, "btnStop");

            string[][] rows = SaveRows(form, "500");
            Assert.Equal(500, rows.Length);
            Assert.All(rows, r => Assert.Equal(4, r.Length));

            // The ring holds fewer than 32000 recorded samples: the oldest rows are still the
            // zero-volt fill and the newest are data.
            rows = SaveRows(form, "40000");
            // A request above the ring's size is cut to 32000 and written back into the text box.
            Assert.Equal("32000", Find<TextBox>(form, "txtSaveNum").Text);
            Assert.Equal(32000, rows.Length);
            // 400 ms of blocks fills fewer than 32000 samples, so the oldest row is still the
            // fill.
            Assert.Equal(ZeroVoltRow, rows[0]);
            Assert.NotEqual(ZeroVoltRow, rows[31999]);
        });
    }

    [Fact]
    public void RefusedStartShowsCardErrorAndDoesNotStart() {
        InTempDirectory();
        Run(form => {
            Click(form, "btnStart");
            Pump(200);
            Click(form, "btnStop");
            // The card refuses this rate, so Start must report the library's error code.
            Find<TextBox>(form, "txtSampFreq").Text = "200000";
            Click(form, "btnStart");
            Assert.Equal("启动采集错误,Error = " + ADCard.DllGetLastADError(), Find<Label>(form, "lblBlock").Text);
            Assert.NotEqual(0, ADCard.DllGetLastADError());
            // A refused start leaves the buttons as they were after Stop.
            Assert.True(Find<Button>(form, "btnStart").Enabled);
            Assert.False(Find<Button>(form, "btnStop").Enabled);
            // The earlier samples are still there to save.
            Assert.NotEqual(ZeroVoltRow, SaveRows(form, "1")[0]);
        });
    }

    [Fact]
    public void ExitStopsCardAndClosesForm() {
        Run(form => {
            Click(form, "btnStart");
            Pump(200);
            Click(form, "btnExit");
            // Lets the close finish before the checks.
            Pump(200);
            // Zero buffered blocks shows Exit stopped the card, not only the form.
            Assert.Equal(0, ADCard.DllQueryBuf());
            // Once the form is disposed, Run's finally skips its own Close.
            Assert.False(form.Visible);
        });
    }
}
