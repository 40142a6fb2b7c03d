/*
 * Tests Media against a two-frame MJPG AVI in the temp folder: the frame rate, the colour of each
 * frame in order, and a null ReadFrame at end of stream, for a missing file and after Close.
 */
using System.IO;
using OpenCvSharp;
using SoltaRen;
using Xunit;

public class MediaTests
{
    // A red frame then a blue one, in BGR order as OpenCV writes them.
    static string WriteVideo()
    {
        var path = Path.Combine(Path.GetTempPath(), "soltaren-test.avi");
        using var writer = new VideoWriter(path, FourCC.MJPG, 29.97, new Size(8, 8));
        writer.Write(new Mat(8, 8, MatType.CV_8UC3, new Scalar(0, 0, 255)));
        writer.Write(new Mat(8, 8, MatType.CV_8UC3, new Scalar(255, 0, 0)));
        return path;
    }

    [Fact]
    public void ReadsFrameRateAndFramesInOrder()
    {
        using var media = new Media(WriteVideo());
        // The video is written at 29.97 fps, and this expects capSourceFPS to read back as 30.
        Assert.Equal(30, media.capSourceFPS);
        var red = media.ReadFrame().GetPixel(4, 4);
        // Thresholds allow for lossy MJPG compression shifting the pixel values.
        Assert.True(red.R > 200 && red.B < 50);
        var blue = media.ReadFrame().GetPixel(4, 4);
        Assert.True(blue.B > 200 && blue.R < 50);
        Assert.Null(media.ReadFrame());
    }

    [Fact]
    public void MissingOrClosedReadsNull()
    {
        Assert.Null(new Media("missing.avi").ReadFrame());
        var media = new Media(WriteVideo());
        media.Close();
        Assert.Null(media.ReadFrame());
    }
}
