/*
 * Reads each frame of the video in args[0], saves the first as a BMP to args[1], then prints frame
 * rate and count.
 */
#:project src
using System;
using System.Drawing.Imaging;
using SoltaRen;

var media = new Media(args[0]);
var frames = 0;
for (var frame = media.ReadFrame(); frame != null; frame = media.ReadFrame())
{
    if (frames++ == 0)
        frame.Save(args[1], ImageFormat.Bmp);
    frame.Dispose();
}
Console.WriteLine($"{media.capSourceFPS} fps, {frames} frames");
media.Close();
