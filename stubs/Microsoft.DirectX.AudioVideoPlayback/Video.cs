// Stand-in for Managed DirectX's Video class, a Windows-only renderer: it opens AVI files and plays
// their sound track's clock, keeping Owner and Fullscreen as set, but draws nothing.
using System;
using System.Windows.Forms;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    public class Video : IDisposable
    {
        /// <summary>
        /// The length comes from the main AVI header: microseconds per frame times total frames.
        /// </summary>
        public Video(string fileName)
        {
            byte[] data = Riff.Read(fileName, "AVI ");
            int header = Riff.Find(data, "avih");
            double length = (double)BitConverter.ToUInt32(data, header) * BitConverter.ToUInt32(data, header + 16) / 1000000;
            Audio = new Audio(length);
        }

        /// <summary>
        /// The sound track, on the same clock as the picture.
        /// </summary>
        public Audio Audio { get; private set; }

        public Control Owner { get; set; }

        public bool Fullscreen { get; set; }

        public void Play()
        {
            Audio.Play();
        }

        /// <summary>
        /// Does nothing after Dispose, as the sound track's Stop does nothing then.
        /// </summary>
        public void Stop()
        {
            Audio.Stop();
        }

        public void Dispose()
        {
            Audio.Dispose();
        }
    }
}
