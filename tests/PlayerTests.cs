/*
 * Takes MusicPlayer.Player through its states with short MP3s from Media.Mp3 and a two-second .M4V
 * built by Media.M4a. It covers playing, pausing, resuming, stopping, setting the position, volume
 * and balance, and showing video on a panel. Short sleeps let the position advance, and position
 * checks allow a small range.
 */
using System.Threading;
using System.Windows.Forms;
using Microsoft.DirectX.AudioVideoPlayback;
using MusicPlayer;
using Xunit;

namespace Tests
{
    public class PlayerTests
    {
        [Fact]
        public void PlaysPausesResumesStopsAndPlaysAgain()
        {
            string song = Media.Mp3(Media.NewFolder(), "song.mp3", 5);
            Player player = new Player(song);
            // TagLib's length is cut to whole milliseconds and then given in seconds: 5.0157 s
            // gives 5015 and then 5.015.
            Assert.Equal((int)TagLib.File.Create(song).Properties.Duration.TotalMilliseconds / 1000.0, player.Duration);
            player.Play();
            Assert.Equal(StateFlags.Running, player.PlayingState);
            Thread.Sleep(300);
            player.Pause();
            double paused = player.Position;
            // After 300 ms of play the position lies between 0.2 and 1.0 seconds, and it holds
            // still while paused.
            Assert.InRange(paused, 0.2, 1.0);
            Thread.Sleep(200);
            Assert.Equal(paused, player.Position);
            Assert.Equal(StateFlags.Paused, player.PlayingState);

            // A second Pause resumes play, so Pause toggles between Paused and Running.
            player.Pause();
            Assert.Equal(StateFlags.Running, player.PlayingState);
            Thread.Sleep(200);
            Assert.True(player.Position > paused);

            player.Stop();
            Assert.Equal(StateFlags.Stopped, player.PlayingState);
            // Play after Stop starts again near 0.
            player.Play();
            Assert.Equal(StateFlags.Running, player.PlayingState);
            Assert.InRange(player.Position, 0, 0.2);
        }

        [Fact]
        public void PositionIsClampedAndOnlyMovesWhilePlaying()
        {
            Player player = new Player(Media.Mp3(Media.NewFolder(), "song.mp3", 4));
            // Before Play, setting Position has no effect and it reads 0.
            player.Position = 2;
            Assert.Equal(0, player.Position);
            player.Play();
            player.Position = 2;
            Assert.InRange(player.Position, 2, 2.2);
            // Values past the end clamp to DirectXDuration, and negative ones to about 0.
            player.Position = 100;
            Assert.Equal(player.DirectXDuration, player.Position);
            player.Position = -5;
            Assert.InRange(player.Position, 0, 0.2);
            player.Seek(3);
            Assert.InRange(player.Position, 3, 3.2);
        }

        [Fact]
        public void VolumeAndBalanceGoToTheDeviceScales()
        {
            Player player = new Player(Media.Mp3(Media.NewFolder(), "song.mp3", 2));
            player.Play();
            foreach (int volume in new int[] { 1, 50, 100 })
            {
                // Volume reads back as set for 1, 50, 100 and 0, and balance for values from -10
                // to 10.
                player.Volume = volume;
                Assert.Equal(volume, player.Volume);
            }
            player.Volume = 0;
            Assert.Equal(0, player.Volume);
            foreach (int balance in new int[] { -10, -3, 0, 4, 10 })
            {
                player.Balance = balance;
                Assert.Equal(balance, player.Balance);
            }
        }

        [Fact]
        public void VideoPlaysOnThePanelAgainAfterStop()
        {
            Panel panel = new Panel();
            panel.Visible = false;
            // With a panel given, the constructor makes it visible for the .M4V file.
            Player player = new Player(Media.M4a(Media.NewFolder(), "clip.M4V", "Clip", "Maker"), panel);
            Assert.True(panel.Visible);
            // 2 seconds, from the mvhd that Media.M4a writes: 2000 units at 1000 per second.
            Assert.Equal(2, player.Duration);
            player.Play();
            Thread.Sleep(200);
            Assert.True(player.Position > 0);
            player.Volume = 50;
            Assert.Equal(50, player.Volume);
            player.Stop();
            // Stop hides the panel, and Play shows it again.
            Assert.False(panel.Visible);
            Assert.Equal(StateFlags.Stopped, player.PlayingState);
            player.Play();
            Assert.True(panel.Visible);
            // The private video field stays on the same panel after the restart.
            Assert.Same(panel, MainMenuTests.Field<Video>(player, "video").Owner);
        }
    }
}
