/*
 * Opens a video file through OpenCV and hands out its frames one at a time as bitmaps, with the
 * file's frame rate exposed as a whole number. A null frame means the stream has ended or a read
 * failed. Close and Dispose share one guarded release path.
 */
using System;
using System.Drawing;
using OpenCvSharp;
using OpenCvSharp.Extensions;

namespace SoltaRen
{
    public class Media : IDisposable
    {
        private VideoCapture capSource;
        public UInt16 capSourceFPS { get; }
        private bool disposedValue;
        public Media(string filename)
        {
            capSource = VideoCapture.FromFile(filename, VideoCaptureAPIs.ANY);
            // Convert.ToUInt16 rounds to the nearest integer, so 29.97 becomes 30; a rate above
            // 65535 or below zero throws.
            capSourceFPS = Convert.ToUInt16(capSource.Fps);
        }

        public Bitmap ReadFrame()
        {
            try
            {
                using (var mat = new Mat())
                {
                    if (capSource.Read(mat))
                        return BitmapConverter.ToBitmap(mat);
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        public void Close()
        {
            Dispose();
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Close or Dispose calls do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    capSource.Dispose();
                }
                disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(disposing: true);
        }
    }
}
