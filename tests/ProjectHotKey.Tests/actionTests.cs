using System.IO;
using CoreAudioApi;
using Xunit;

namespace ProjectHotKey.Tests
{
    public class actionTests
    {
        private AudioEndpointVolume volume = new MMDeviceEnumerator().GetDefaultAudioEndpoint(EDataFlow.eRender, ERole.eMultimedia).AudioEndpointVolume;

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
    }
}
