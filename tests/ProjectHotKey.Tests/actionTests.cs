/*
 * Drives hotKeyFunctions.callFunction against the real machine and checks the results there: the
 * default playback endpoint's level and mute, a screenshot in a folder, a power or session command
 * found on PATH, and mouse clicks on a shown Form1. Each test builds a hotKeyFunctions and sets
 * only the fields for the action under test. It also sets setVolume to -1, which the first test
 * shows leaves the level alone. Results are read back from the audio endpoint, the file system, a
 * click counter, or marker files written by scripts that reach.newScript creates.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CoreAudioApi;
using Xunit;

namespace ProjectHotKey.Tests
{
    public class actionTests
    {
        /// <summary>
        /// One endpoint shared by the volume and mute tests; they change the real level and mute
        /// state and do not put them back.
        /// </summary>
        private AudioEndpointVolume volume = new MMDeviceEnumerator().GetDefaultAudioEndpoint(EDataFlow.eRender, ERole.eMultimedia).AudioEndpointVolume;

        /// <summary>
        /// Levels here are scalars from 0 to 1, while setVolume and changeVolume are percentages,
        /// so 30 reads back as 0.3.
        /// </summary>
        private float levelAfter(float level, float setVolume, float changeVolume)
        {
            volume.MasterVolumeLevelScalar = level;
            hotKeyFunctions hotKey = new hotKeyFunctions();
            hotKey.setVolume = setVolume;
            hotKey.changeVolume = changeVolume;
            hotKey.callFunction();
            return volume.MasterVolumeLevelScalar;
        }

        [Fact]
        public void aSetVolumeWinsOverAChangeThatIsClampedToTheRange()
        {
            // From 0.8, a set of 30 with a change of 20 gives 0.3, so the set wins. From 0.5, a
            // change of -20 gives 0.3. From 0.8, +30 clamps to 1.0, and from 0.1, -30 clamps to
            // 0.0.
            Assert.Equal(0.3f, levelAfter(0.8f, 30, 20), 3);
            Assert.Equal(0.3f, levelAfter(0.5f, -1, -20), 3);
            Assert.Equal(1.0f, levelAfter(0.8f, -1, 30), 3);
            Assert.Equal(0.0f, levelAfter(0.1f, -1, -30), 3);
        }

        [Fact]
        public void muteWinsOverUnMute()
        {
            hotKeyFunctions hotKey = new hotKeyFunctions();
            hotKey.setVolume = -1;
            // With both flags true the sound ends muted; once only unMuteSound stays true, the
            // next call unmutes it.
            hotKey.muteSound = true;
            hotKey.unMuteSound = true;
            hotKey.callFunction();
            Assert.True(volume.Mute);

            hotKey.muteSound = false;
            hotKey.callFunction();
            Assert.False(volume.Mute);
        }

        [Fact]
        public void aScreenShotIsSavedInsideTheChosenFolder()
        {
            string folder = reach.newFolder();
            hotKeyFunctions hotKey = new hotKeyFunctions();
            hotKey.setVolume = -1;
            hotKey.screenShot = true;
            hotKey.screenShotSavePath = folder;

            hotKey.callFunction();

            Assert.Single(Directory.GetFiles(folder, "ScreenShot - *.jpg"));
        }

        [Fact]
        public void theFirstSetPowerOrSessionActionIsTheOneDone()
        {
            string folder = reach.newFolder();
            string marker = Path.Combine(folder, "asked");
            // The marker script is renamed Shutdown and put first on PATH, so a started power or
            // session action runs it and records its arguments in marker instead of running the
            // system command.
            File.Move(reach.newScript(folder, marker), Path.Combine(folder, "Shutdown"));
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                hotKeyFunctions hotKey = new hotKeyFunctions();
                hotKey.setVolume = -1;
                hotKey.standBy = true;
                hotKey.shutDown = true;
                // Stand By comes first, so Shutdown is not started.
                hotKey.callFunction();
                // The pause gives a wrongly started Shutdown time to write the marker before its
                // absence is checked.
                Thread.Sleep(1000);
                Assert.False(File.Exists(marker));

                hotKey.standBy = false;
                // With Stand By cleared, the next call starts Shutdown, and the marker shows -i as
                // its only argument.
                hotKey.lockComputer = true;
                hotKey.callFunction();
                Assert.True(reach.waitFor(marker));
                Assert.Equal("-i", File.ReadAllText(marker).Trim());
            }
            finally
            {
                // PATH is put back even when an assertion fails, so later tests find the real
                // commands again.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void aClickReachesTheWindowAtItsPointAndAutoClickRunsUntilToggledAgain()
        {
            Form1 form = reach.newForm1();
            // A fixed position and a shown form give HotKeyList real screen coordinates to click.
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(100, 100);
            form.Show();
            ListBox list = reach.get<ListBox>(form, "HotKeyList");
            int clicks = 0;
            list.MouseDown += delegate { clicks++; };
            // The target is the middle of HotKeyList in screen coordinates, which is what
            // mouseClickX and mouseClickY take.
            Point point = list.PointToScreen(new Point(list.Width / 2, list.Height / 2));
            hotKeyFunctions hotKey = new hotKeyFunctions();
            hotKey.setVolume = -1;
            hotKey.clickMouse = true;
            hotKey.mouseClickX = point.X;
            hotKey.mouseClickY = point.Y;
            // Pumps the message loop in 20 ms steps for the given time, so queued mouse events
            // reach the list before the count is read.
            Func<int, int> clicksAfter = milliseconds =>
            {
                for (int waited = 0; waited < milliseconds; waited += 20)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                return clicks;
            };

            // The form handles the events of its showing before the click.
            Cursor.Position = Point.Empty;
            // With no action called, half a second of pumping must leave the count at 0, so later
            // clicks come from the action.
            Assert.Equal(0, clicksAfter(500));
            hotKey.callFunction();
            // One call with clickMouse gives exactly one click at the point.
            Assert.Equal(1, clicksAfter(1000));

            hotKey.clickMouse = false;
            // The first call with toggleAutoclick starts clicking, with intervals between 20 and
            // 50; the second call on the same object stops it.
            hotKey.toggleAutoclick = true;
            hotKey.clickIntervalMin = 20;
            hotKey.clickIntervalMax = 50;
            hotKey.callFunction();
            int whileOn = clicksAfter(1500);
            hotKey.callFunction();
            int stopped = clicksAfter(1000);
            // More than 3 clicks in 1.5 s shows the clicking repeats. An unchanged count over a
            // further second, read after a second of settling, shows it stopped.
            Assert.True(whileOn > 3);
            Assert.Equal(stopped, clicksAfter(1000));
            form.Close();
        }
    }
}
