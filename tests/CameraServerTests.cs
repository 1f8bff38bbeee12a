/*
 * Drives the real form as a user would, in each test working controls by name, pumping window
 * messages and reading the shared-memory feed directly. The constructor shows a fresh form and
 * Dispose stops and closes it, since xUnit builds a new instance of the class for each test and
 * disposes it afterwards. ReadFeed and HeaderAndPixel decode the layout Camera writes: width,
 * height, then 32-bit pixels. Private fields and handlers are reached by reflection.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Reflection;
using System.Windows.Forms;
using EasyImages;
using Xunit;

/// <summary>
/// Drives the real form as a user would: controls found by name, events pumped.
/// </summary>
public class CameraServerTests : IDisposable
{
    private CameraServer form = new CameraServer();

    public CameraServerTests()
    {
        form.Show();
        Pump(200);
    }

    public void Dispose()
    {
        // A test may have closed the form already; then only Dispose is left to do.
        if (!form.IsDisposed)
        {
            // Unchecks both start boxes through Check, the same path the tests use to stop a feed,
            // before the form closes.
            Check("StartCheck", false);
            Check("testBox", false);
            form.Close();
        }
        form.Dispose();
    }

    private T Find<T>(string name) where T : Control
    {
        // The true searches nested containers as well; an unknown name throws here because the
        // array is empty.
        return (T)form.Controls.Find(name, true)[0];
    }

    private void Check(string name, bool value)
    {
        Find<CheckBox>(name).Checked = value;
        // Setting Checked raises the form's handlers at once, but its timers only tick when
        // messages are pumped.
        Pump(100);
    }

    private string Status()
    {
        return Find<StatusStrip>("statusStrip1").Items[0].Text;
    }

    private object Field(string name)
    {
        // GetValue ignores the form for a static field; an unknown name gives null and a
        // NullReferenceException.
        return typeof(CameraServer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(form);
    }

    private static void Pump(int milliseconds)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < milliseconds)
        {
            // Window timers tick as messages on this thread, so nothing is published or shown
            // unless they are processed here.
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Reads the whole feed: its width and height, then its pixels.
    /// </summary>
    private static byte[] ReadFeed(string name)
    {
        using (MemoryMappedFile file = MemoryMappedFile.OpenExisting(name))
        using (MemoryMappedViewAccessor view = file.CreateViewAccessor())
        {
            // Sizes the copy from the feed's own header, so it follows whatever size was
            // published; at 160 by 120 that is 8 + 76800 = 76808 bytes.
            byte[] feed = new byte[8 + view.ReadInt32(0) * view.ReadInt32(4) * 4];
            view.ReadArray(0, feed, 0, feed.Length);
            return feed;
        }
    }

    /// <summary>
    /// The feed's width, height and the pixel at x, y.
    /// </summary>
    private static int[] HeaderAndPixel(byte[] feed, int x, int y)
    {
        int width = BitConverter.ToInt32(feed, 0);
        // The pixel lies at 8 + (y * width + x) * 4; for (159, 119) at width 160 that is 76804,
        // the last pixel. Little-endian ToInt32 gives the ARGB value that Color.ToArgb returns.
        return new[] { width, BitConverter.ToInt32(feed, 4), BitConverter.ToInt32(feed, 8 + (y * width + x) * 4) };
    }

    [Fact]
    public void StartShowsStoppedWindow()
    {
        Assert.Equal("Camera Server", form.Text);
        Assert.Equal("Camera Status: Stopped", Status());
        Assert.False(Find<CheckBox>("ShowVideo").Enabled);
    }

    [Fact]
    public void StartCameraPublishesWebcamFramesUntilUnchecked()
    {
        Find<RadioButton>("button160").Checked = true;
        Check("StartCheck", true);
        Assert.Equal("Camera Status: Running", Status());
        Assert.False(Find<TextBox>("serverBox").Enabled);
        Assert.False(Find<CheckBox>("testBox").Enabled);
        Assert.True(Find<CheckBox>("ShowVideo").Enabled);
        byte[] before = ReadFeed("DefaultCamera");
        Assert.Equal(new[] { 160, 120, WebCam.Background.ToArgb() }, HeaderAndPixel(before, 159, 119));
        Pump(1100);
        Assert.NotEqual(before, ReadFeed("DefaultCamera"));

        Check("StartCheck", false);
        Assert.Equal("Camera Status: Stopped", Status());
        Assert.True(Find<TextBox>("serverBox").Enabled);
        Assert.False(Find<CheckBox>("ShowVideo").Enabled);
    }

    [Fact]
    public void TestPatternPublishesColourBars()
    {
        Find<TextBox>("serverBox").Text = "PatternCamera";
        Find<RadioButton>("button640").Checked = true;
        Check("testBox", true);
        Assert.Equal("Camera Status: Running", Status());
        Assert.False(Find<CheckBox>("StartCheck").Enabled);
        Color[] bars = { Color.White, Color.Yellow, Color.Cyan, Color.Lime, Color.Magenta, Color.Red, Color.Blue, Color.Black };
        byte[] feed = ReadFeed("PatternCamera");
        for (int i = 0; i < bars.Length; i++)
        {
            // At 640 wide each of the eight bars is 80 pixels, so x = i * 80 + 40 hits bar i's
            // centre; i = 1 gives x 120, yellow.
            Assert.Equal(new[] { 640, 480, bars[i].ToArgb() }, HeaderAndPixel(feed, i * 80 + 40, 240));
        }
    }

    [Fact]
    public void DisplayVideoShowsTheFeedAndStopsWhenUnchecked()
    {
        Check("testBox", true);
        Check("ShowVideo", true);
        Pump(500);
        Assert.Equal(460, form.Height);
        Bitmap shown = (Bitmap)Find<PictureBox>("displaybox").Image;
        Assert.Equal(new Size(320, 240), shown.Size);
        // At the default 320 wide the bars are 40 pixels, so x 60 falls in bar 1, yellow.
        Assert.Equal(Color.Yellow.ToArgb(), shown.GetPixel(60, 120).ToArgb());

        Check("ShowVideo", false);
        Assert.Equal(210, form.Height);
        Assert.Null(Field("cc"));
    }

    [Fact]
    public void ClosingTheFormStopsTheTestPatternAndThePreview()
    {
        Check("testBox", true);
        Check("ShowVideo", true);
        form.Close();
        // No name was typed, so the feed used the default name; once closing releases the mapping,
        // opening it throws.
        Assert.Throws<FileNotFoundException>(() => MemoryMappedFile.OpenExisting("DefaultCamera"));
    }

    [Fact]
    public void RestartUnderTheSameNameAtAnotherSize()
    {
        Check("testBox", true);
        Check("ShowVideo", true);
        Check("testBox", false);
        Find<RadioButton>("button640").Checked = true;
        Check("testBox", true);
        Check("ShowVideo", true);
        Pump(500);
        Assert.Equal("Camera Status: Running", Status());
        Assert.Equal(new Size(640, 480), Find<PictureBox>("displaybox").Image.Size);
    }

    [Fact]
    public void MinimizeHidesToTrayAndIconClickBringsBack()
    {
        Check("testBox", true);
        form.WindowState = FormWindowState.Minimized;
        Pump(500);
        NotifyIcon icon = (NotifyIcon)Field("icon");
        Assert.False(form.Visible);
        Assert.True(icon.Visible);
        Assert.NotNull(icon.Icon);

        // Calls the private click handler directly, with the icon as sender.
        typeof(CameraServer).GetMethod("icon_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { icon, EventArgs.Empty });
        Pump(500);
        Assert.True(form.Visible);
        Assert.Equal(FormWindowState.Normal, form.WindowState);
        Assert.False(icon.Visible);
        Assert.Equal("Camera Status: Running", Status());
    }

    /// <summary>
    /// Empty text and 0 both give the default 10, since Camera refuses a rate of 0; 100000 gives an
    /// interval of 1 ms, the floor that Interval keeps.
    /// </summary>
    [Theory]
    [InlineData("", 10f)]
    [InlineData("0", 10f)]
    [InlineData("12.5", 12.5f)]
    [InlineData("100000", 100000f)]
    public void FrameRateIsTakenAboveZeroAndFallsBackToTenElse(string text, float expected)
    {
        Find<TextBox>("textBox1").Text = text;
        Check("testBox", true);
        Check("ShowVideo", true);
        Assert.Equal(expected, ((Camera)Field("c")).FramesPerSecond);
        Assert.Equal(expected, ((CameraClient)Field("cc")).FramesPerSecond);
    }
}
