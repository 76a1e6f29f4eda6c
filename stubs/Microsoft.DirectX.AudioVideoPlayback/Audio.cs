// Stand-in for Managed DirectX's Audio class, a Windows-only renderer: it opens WAVE files and keeps
// their playback clock, with Ending raised at the end, but draws nothing and makes no sound.
using System;
using System.Diagnostics;
using System.Threading;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    public class Audio : IDisposable
    {
        readonly Stopwatch clock = new Stopwatch();
        readonly Timer endTimer;
        double startPosition;
        bool ended;
        bool disposed;

        public event EventHandler Ending;

        /// <summary>
        /// The length is the data chunk's size over the fmt chunk's bytes per second.
        /// </summary>
        public Audio(string fileName)
            : this(WaveLength(Riff.Read(fileName, "WAVE")))
        {
        }

        internal Audio(double duration)
        {
            Duration = duration;
            endTimer = new Timer(CheckEnding, null, 50, 50);
        }

        static double WaveLength(byte[] data)
        {
            int bytesPerSecond = BitConverter.ToInt32(data, Riff.Find(data, "fmt ") + 8);
            return (double)BitConverter.ToUInt32(data, Riff.Find(data, "data") - 4) / bytesPerSecond;
        }

        public double Duration { get; private set; }

        public double CurrentPosition
        {
            get
            {
                lock (clock)
                    return Math.Min(startPosition + clock.Elapsed.TotalSeconds, Duration);
            }
            set
            {
                lock (clock)
                {
                    startPosition = Math.Max(0, Math.Min(value, Duration));
                    ended = false;
                    if (clock.IsRunning)
                        clock.Restart();
                    else
                        clock.Reset();
                }
            }
        }

        public int Volume { get; set; }

        public int Balance { get; set; }

        public bool Paused { get; private set; }

        public void Play()
        {
            lock (clock)
            {
                clock.Start();
                Paused = false;
            }
        }

        public void Pause()
        {
            lock (clock)
            {
                Hold(CurrentPosition);
                Paused = true;
            }
        }

        public void Stop()
        {
            if (disposed)
                return;
            lock (clock)
            {
                Hold(0);
                ended = false;
            }
        }

        void Hold(double position)
        {
            startPosition = Math.Min(position, Duration);
            clock.Reset();
        }

        /// <summary>
        /// Raises Ending once, from the timer's thread, when a playing clock reaches the end.
        /// </summary>
        void CheckEnding(object state)
        {
            lock (clock)
            {
                if (!clock.IsRunning || ended || startPosition + clock.Elapsed.TotalSeconds < Duration)
                    return;
                ended = true;
            }
            EventHandler handler = Ending;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            endTimer.Dispose();
            lock (clock)
                clock.Reset();
        }
    }
}
