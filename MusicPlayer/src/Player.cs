/*
 * Wraps one DirectX playback object, either an Audio or a Video picked at construction time,
 * behind a single API for play, pause, stop, seeking, volume, balance and duration. Every member
 * branches on isVideo, so exactly one of audio or video is in use for the life of a Player. Stop
 * disposes that object and sets stopped; the next Play rebuilds it from the stored file path, so
 * playback restarts from the beginning. Volume and balance are converted between simple linear
 * scales and DirectX's attenuation values with logarithms, and the Position setter briefly mutes
 * output around a jump.
 */
using System;
using Microsoft.DirectX.AudioVideoPlayback;

namespace MusicPlayer
{
    public class Player
    {
        /// <summary>
        /// Host control for video output; only set by the two-argument constructor when a video is
        /// opened, and shown or hidden as playback is rebuilt or stopped.
        /// </summary>
        System.Windows.Forms.Control VideoControl;
        /// <summary>
        /// True between Stop and the next Play, while the current audio or video object has been
        /// disposed; Volume, Pause and Play check it before touching that object.
        /// </summary>
        bool stopped;
        /// <summary>
        /// Path kept so Play can recreate the playback object after Stop, and so Duration can read
        /// the file's tag data.
        /// </summary>
        string file;
        Audio audio;
        Video video;
        bool isVideo = false;

        /// <summary>
        /// Current playback time in seconds from the active object.
        /// </summary>
        public double Position
        {
            get
            {
                if (isVideo == false)
                {
                    return audio.CurrentPosition;
                }
                else
                {
                    return video.CurrentPosition;
                }
            }
            // Only acts while playing; when paused or stopped the assignment is silently ignored.
            set
            {
                try
                {
                    if (isVideo == false)
                    {
                        if (audio.Playing == true)
                        {
                            // The old volume is saved and output is muted for about 10 ms on each
                            // side of the jump, then restored.
                            int vol = audio.Volume;
                            audio.Volume = -10000;
                            System.Threading.Thread.Sleep(10);
                            // Clamps the target into [0, Duration]: -3 becomes 0, and anything at
                            // or past Duration lands exactly on Duration.
                            if (value > 0)
                            {
                                if (value < audio.Duration)
                                {
                                    audio.CurrentPosition = value;
                                }
                                else
                                {
                                    audio.CurrentPosition = audio.Duration;
                                }
                            }
                            else
                            {
                                audio.CurrentPosition = 0;
                            }

                            System.Threading.Thread.Sleep(10);
                            audio.Volume = vol;
                        }
                    }
                    else
                    {
                        // Same mute, clamp and restore sequence as the audio branch, applied to
                        // the video's sound track.
                        if (video.Playing == true)
                        {
                            int vol = video.Audio.Volume;
                            video.Audio.Volume = -10000;
                            System.Threading.Thread.Sleep(10);
                            if (value > 0)
                            {
                                if (value < video.Duration)
                                {
                                    video.CurrentPosition = value;
                                }
                                else
                                {
                                    video.CurrentPosition = video.Duration;
                                }
                            }
                            else
                            {
                                video.CurrentPosition = 0;
                            }
                            System.Threading.Thread.Sleep(10);
                            video.Audio.Volume = vol;
                        }
                    }
                }
                catch (AccessViolationException)
                {
                }
            }
        }

        /// <summary>
        /// Length in seconds, preferring the tag reader's value and falling back to DirectX's own
        /// figure.
        /// </summary>
        public double Duration
        {
            get
            {
                try
                {
                    MP3_Ripper.Tagger tags = new MP3_Ripper.Tagger(file);
                    // Milliseconds are truncated to an int before division, so 183456.7 ms gives
                    // 183.456 s.
                    int duration = (int)tags.Properties.Duration.TotalMilliseconds;
                    // A zero reading is treated as "unknown" and falls back to the DirectX
                    // duration rather than reporting 0.
                    if (duration != 0)
                    {
                        return duration / 1000.0;
                    }
                    else
                    {
                        if (isVideo == false)
                        {
                            return audio.Duration;
                        }
                        else
                        {
                            return video.Duration;
                        }
                    }
                }
                catch
                {
                    if (isVideo == false)
                    {
                        return audio.Duration;
                    }
                    else
                    {
                        return video.Duration;
                    }
                }
            }
        }

        /// <summary>
        /// Length in seconds as DirectX reports it, bypassing the tag reader that Duration tries
        /// first.
        /// </summary>
        public double DirectXDuration
        {
            get
            {
                if (isVideo == false)
                {
                    return audio.Duration;
                }
                else
                {
                    return video.Duration;
                }
            }
        }

        /// <summary>
        /// Maps the DirectX balance value to a scale of roughly -10 to 10, the inverse of the
        /// setter's logarithm.
        /// </summary>
        public int Balance
        {
            get
            {
                if (isVideo == false)
                {
                    if(audio.Balance < 0)
                    {
                        // For a negative balance b the result is (10^((b+5000)/1250) - 5000) /
                        // 500; b = -752 gives about 2502, so (2502-5000)/500 is about -5.
                        return (int)Math.Round(((Math.Pow(10.0, ((audio.Balance + 5000.0) / 1250.0))) - 5000.0) / 500.0);

                    }
                    else
                        if (audio.Balance > 0)
                        {
                            // Mirror of the negative case with the sign flipped: b = 752 yields
                            // about 5.
                            return (int)Math.Round(-(((Math.Pow(10.0, ((-audio.Balance + 5000.0) / 1250.0)))) - 5000.0) / 500.0);
                        }
                        else
                            return audio.Balance;
                }
                else
                {
                    // Same conversion as the audio branch, read from the video's sound track.
                    if (video.Audio.Balance < 0)
                    {
                        return (int)Math.Round(((Math.Pow(10.0, ((video.Audio.Balance + 5000.0) / 1250.0))) - 5000.0) / 500.0);

                    }
                    else
                        if (video.Audio.Balance > 0)
                        {
                            return (int)Math.Round(-(((Math.Pow(10.0, ((-video.Audio.Balance + 5000.0) / 1250.0)))) - 5000.0) / 500.0);
                        }
                        else
                            return video.Audio.Balance;
                }
            }
            // Converts a value on the -10 to 10 scale into a DirectX balance; it only acts while
            // playing, so changes made when paused or stopped are dropped.
            set
            {
                try
                {
                    if (isVideo == false)
                    {
                        if (audio.Playing == true)
                        {
                            if (value < 0)
                            {
                                double bal = value;
                                // -10 would make the Log10 argument exactly 0; nudging it to
                                // -9.999 leaves 0.5, so the result is about -5376 instead of an
                                // infinity.
                                if (bal == -10)
                                {
                                    bal = -9.999;
                                }
                                // Worked example: value -5 gives -2500+5000 = 2500, Log10 is about
                                // 3.398, times 1250 is about 4247.5, minus 5000 gives -752.
                                int newbalance = (int)((Math.Log10((bal * 500.0) + 5000.0) * 1250.0) - 5000.0);
                                if (bal > -5000.0)
                                {
                                    // A negative input must give a negative balance; otherwise it
                                    // falls back to -5000.
                                    if (newbalance < 0)
                                    {
                                        audio.Balance = newbalance;
                                    }
                                    else
                                    {
                                        audio.Balance = -5000;
                                    }
                                }
                                else
                                {
                                    audio.Balance = -5000;
                                }
                            }
                            else
                                if (value > 0)
                                {
                                    // Positive side mirrors the formula on the negated value: 5
                                    // gives 752.
                                    int newbalance = (int)-((Math.Log10(((-value * 500.0) + 5000.0)) * 1250.0) - 5000.0);
                                    if (value < 5000.0)
                                    {
                                        // A non-positive result from the logarithm falls back to
                                        // the fixed value 5000.
                                        if (newbalance > 0)
                                        {
                                            audio.Balance = newbalance;
                                        }
                                        else
                                        {
                                            audio.Balance = 5000;
                                        }
                                    }
                                    else
                                    {
                                        audio.Balance = 5000;
                                    }
                                }
                                else
                                {
                                    // Zero maps straight to a centred balance of 0 without going
                                    // through the logarithm.
                                    audio.Balance = 0;
                                }
                        }
                    }
                    else
                    {
                        if (video.Audio.Playing == true)
                        {
                            // Same conversion rules as the audio branch above, applied to the
                            // video's sound track.
                            if (value < 0)
                            {
                                double bal = value;
                                if (bal == -10)
                                {
                                    bal = -9.999;
                                }
                                int newbalance = (int)((Math.Log10((bal * 500.0) + 5000.0) * 1250.0) - 5000.0);
                                if (bal > -5000.0)
                                {
                                    if (newbalance < 0)
                                    {
                                        video.Audio.Balance = newbalance;
                                    }
                                    else
                                    {
                                        video.Audio.Balance = -5000;
                                    }
                                }
                                else
                                {
                                    video.Audio.Balance = -5000;
                                }
                            }
                            else
                                if (value > 0)
                                {
                                    int newbalance = (int)-((Math.Log10(((-value * 500.0) + 5000.0)) * 1250.0) - 5000.0);
                                    if (value < 5000.0)
                                    {
                                        if (newbalance > 0)
                                        {
                                            video.Audio.Balance = newbalance;
                                        }
                                        else
                                        {
                                            video.Audio.Balance = 5000;
                                        }
                                    }
                                    else
                                    {
                                        video.Audio.Balance = 5000;
                                    }
                                }
                                else
                                {
                                    video.Audio.Balance = 0;
                                }
                        }
                    }
                }
                catch (AccessViolationException)
                {
                }
            }
        }

        /// <summary>
        /// Volume on a 0 to 100 scale, converted to and from DirectX's attenuation range of -10000
        /// (silent) to 0 (full).
        /// </summary>
        public int Volume
        {
            get
            {
                // Inverse of the setter: 10^((v+10000)/2500)/100, so 0 gives 100, -2500 gives 10
                // and -10000 gives 0.
                return (int)(Math.Pow(10, (((isVideo == false ? audio.Volume : video.Audio.Volume) + 10000.0) / 2500.0)) / 100.0);
            }
            // Skipped while stopped, because the playback object has been disposed; unlike Balance
            // it also applies while paused. Exceptions are swallowed.
            set
            {
                try
                {
                    if (isVideo == false)
                    {
                        if (stopped == false)
                        {
                            // Example: 10 gives Log10(1000) = 3, so 3*2500 - 10000 = -2500; 100
                            // gives 0, full volume.
                            int newvol = (int)((Math.Log10(value * 100) * 2500.0) - 10000);
                            // Zero or negative input is sent straight to -10000 (silent), so the
                            // logarithm's result is not used for them.
                            if (value > 0)
                            {
                                // Values above 100 would give a positive result, so they are
                                // capped at 0.
                                if (newvol < 0)
                                {
                                    audio.Volume = newvol;
                                }
                                else
                                {
                                    audio.Volume = 0;
                                }
                            }
                            else
                            {
                                audio.Volume = -10000;
                            }
                        }
                    }
                    else
                    {
                        if (stopped == false)
                        {
                            int newvol = (int)((Math.Log10(value * 100) * 2500.0) - 10000);
                            if (value > 0)
                            {
                                if (newvol < 0)
                                {
                                    video.Audio.Volume = newvol;
                                }
                                else
                                {
                                    video.Audio.Volume = 0;
                                }
                            }
                            else
                            {
                                video.Audio.Volume = -10000;
                            }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Raw DirectX state flags of the active object, returned without translation.
        /// </summary>
        public StateFlags PlayingState
        {
            get
            {
                if (isVideo == false)
                {
                    return audio.State;
                }
                else
                {
                    return video.State;
                }
            }
        }

        /// <summary>
        /// Always opens the file as audio, whatever its extension.
        /// </summary>
        public Player(string AudioFileToPlay)
        {
            file = AudioFileToPlay;

            audio = new Audio(AudioFileToPlay);
        }

        public Player(string AudioFileToPlay, System.Windows.Forms.Control pnlVideo)
        {
            file = AudioFileToPlay;

            // Extension test is case-insensitive via ToLower; only .mp4, .3gp and .m4v go to
            // Video, everything else to Audio.
            if (System.IO.Path.GetExtension(AudioFileToPlay).ToLower() == ".mp4" || System.IO.Path.GetExtension(AudioFileToPlay).ToLower() == ".3gp" || System.IO.Path.GetExtension(AudioFileToPlay).ToLower() == ".m4v")
            {
                video = new Video(AudioFileToPlay);
                isVideo = true;
                VideoControl = pnlVideo;
                // The video renders into the supplied control, which is made visible straight
                // away.
                video.Owner = VideoControl;
                VideoControl.Visible = true;
            }
            else
            {
                audio = new Audio(AudioFileToPlay);
            }
        }

        /// <summary>
        /// Rebuilds the playback object if Stop disposed it, then starts playback only if it isn't
        /// already playing.
        /// </summary>
        public void Play()
        {
            if (stopped == true)
            {
                if (isVideo == false)
                {
                    audio = new Audio(file);
                }
                else
                {
                    // A rebuilt video must be re-attached to the stored control and the control
                    // shown again, because Stop hid it.
                    video = new Video(file);
                    video.Owner = VideoControl;
                    VideoControl.Visible = true;
                }
                stopped = false;
            }

            if (isVideo == false)
            {
                if (audio.Playing == false)
                {
                    audio.Play();
                }
            }
            else
            {
                if (video.Playing == false)
                {
                    video.Play();
                }
            }
        }

        /// <summary>
        /// Acts as a toggle: pauses if playing, otherwise resumes, unless stopped, in which case it
        /// does nothing.
        /// </summary>
        public void Pause()
        {
            if (isVideo == false)
            {
                if (audio.Playing == true)
                {
                    audio.Pause();
                }
                else if (stopped == false)
                {
                    audio.Play();
                }
            }
            else
            {
                if (video.Playing == true)
                {
                    video.Pause();
                }
                else if (stopped == false)
                {
                    video.Play();
                }
            }
        }

        /// <summary>
        /// Stops, disposes and flags the player as stopped; a second call does nothing because of
        /// the flag check.
        /// </summary>
        public void Stop()
        {
            if (isVideo == false)
            {
                if (stopped == false)
                {
                    stopped = true;
                    audio.Stop();
                    audio.Dispose();
                }
            }
            else
            {
                if (stopped == false)
                {
                    stopped = true;
                    video.Stop();
                    video.Dispose();
                    // The video panel is hidden so no stale frame stays on screen.
                    VideoControl.Visible = false;
                }
            }
        }

        /// <summary>
        /// Seeks to an absolute position with the value passed straight through, without the
        /// clamping or muting done by the Position setter.
        /// </summary>
        public void Seek(double SeekValue)
        {
            if (isVideo == false)
            {
                audio.SeekCurrentPosition(SeekValue, SeekPositionFlags.AbsolutePositioning);
            }
            else
            {
                video.SeekCurrentPosition(SeekValue, SeekPositionFlags.AbsolutePositioning);
            }
        }

        /// <summary>
        /// Same as Seek above but with caller-chosen seek flags, such as relative positioning.
        /// </summary>
        public void Seek(double SeekValue, SeekPositionFlags flags)
        {
            if (isVideo == false)
            {
                audio.SeekCurrentPosition(SeekValue, flags);
            }
            else
            {
                video.SeekCurrentPosition(SeekValue, flags);
            }
        }
    }
}
