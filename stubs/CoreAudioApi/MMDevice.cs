// Stand-in for the Windows audio device (the CoreAudioApi wrapper of Windows' MMDevice API).
// There is no audio device here: one default playback device, shared by every enumerator, keeps
// its mute flag and level and prints each change.
using System;

namespace CoreAudioApi
{
    public enum EDataFlow
    {
        eRender,
        eCapture,
        eAll
    }

    public enum ERole
    {
        eConsole,
        eMultimedia,
        eCommunications
    }

    public class MMDeviceEnumerator
    {
        private static MMDevice defaultDevice = new MMDevice();

        public MMDevice GetDefaultAudioEndpoint(EDataFlow dataFlow, ERole role)
        {
            return defaultDevice;
        }
    }

    public class MMDevice
    {
        private AudioEndpointVolume audioEndpointVolume = new AudioEndpointVolume();

        public AudioEndpointVolume AudioEndpointVolume
        {
            get { return audioEndpointVolume; }
        }
    }

    public class AudioEndpointVolume
    {
        private bool mute = false;
        private float masterVolumeLevelScalar = 0.5f;

        public bool Mute
        {
            get { return mute; }
            set
            {
                mute = value;
                Console.WriteLine("audio stand-in: mute " + value);
            }
        }

        /// <summary>
        /// The level from 0.0 to 1.0.
        /// </summary>
        public float MasterVolumeLevelScalar
        {
            get { return masterVolumeLevelScalar; }
            set
            {
                masterVolumeLevelScalar = value;
                Console.WriteLine("audio stand-in: volume " + value);
            }
        }
    }
}
