// Stand-in for Microsoft.DirectX.AudioVideoPlayback: there is no sound or video device here. A
// file is opened and its length read with TagLibSharp; the position runs with the clock while
// playing and holds while paused or stopped; volume, balance and the video's owner are kept.
// Nothing is heard or shown.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    public enum StateFlags
    {
        Stopped = 0,
        Paused = 1,
        Running = 2
    }

    public enum SeekPositionFlags
    {
        NoPositioning = 0,
        AbsolutePositioning = 1,
        RelativePositioning = 2
    }

    public class Audio : IDisposable
    {
        private readonly Stopwatch clock = new Stopwatch();
        private double startPosition;
        private double duration;
        private StateFlags state = StateFlags.Stopped;
        private bool disposed;

        /// <summary>
        /// -10000 (silent) to 0 (full).
        /// </summary>
        public int Volume;

        /// <summary>
        /// -10000 (left only) to 10000 (right only).
        /// </summary>
        public int Balance;

        public Audio(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("The media file was not found.", fileName);
            using (TagLib.File file = TagLib.File.Create(fileName))
            {
                duration = file.Properties.Duration.TotalSeconds;
            }
        }

        public double Duration
        {
            get { return duration; }
        }

        public double CurrentPosition
        {
            get { return Math.Min(duration, startPosition + clock.Elapsed.TotalSeconds); }
            set
            {
                startPosition = Math.Max(0, Math.Min(duration, value));
                if (clock.IsRunning)
                    clock.Restart();
                else
                    clock.Reset();
            }
        }

        public StateFlags State
        {
            get { return state; }
        }

        public bool Playing
        {
            get { return state == StateFlags.Running; }
        }

        public void Play()
        {
            if (disposed)
                throw new ObjectDisposedException("Audio");
            clock.Start();
            state = StateFlags.Running;
        }

        public void Pause()
        {
            Hold(StateFlags.Paused);
        }

        public void Stop()
        {
            Hold(StateFlags.Stopped);
        }

        private void Hold(StateFlags newState)
        {
            startPosition = CurrentPosition;
            clock.Reset();
            state = newState;
        }

        public void SeekCurrentPosition(double time, SeekPositionFlags flags)
        {
            if (flags == SeekPositionFlags.AbsolutePositioning)
                CurrentPosition = time;
            else if (flags == SeekPositionFlags.RelativePositioning)
                CurrentPosition = CurrentPosition + time;
        }

        public void Dispose()
        {
            Stop();
            disposed = true;
        }
    }

    /// <summary>
    /// A video is its own sound track: Audio is the same clock, volume and balance.
    /// </summary>
    public class Video : Audio
    {
        public Control Owner;

        public Video(string fileName) : base(fileName)
        {
        }

        public Audio Audio
        {
            get { return this; }
        }
    }
}
