// Stand-in for Vlc.DotNet.Forms / Vlc.DotNet.Core (the VLC renderer): a plain control that keeps the
// media it is given, plays and pauses it, and declares the events that the program attaches. It
// decodes nothing: the media's duration is unknown (zero), its position does not move, and it has no
// audio tracks.
using System;
using System.IO;
using System.Windows.Forms;

namespace Vlc.DotNet.Core
{
    public class VlcMediaPlayerPositionChangedEventArgs : EventArgs
    {
        public float NewPosition { get; }
    }

    public class VlcMediaPlayerTimeChangedEventArgs : EventArgs
    {
        public long NewTime { get; }
    }

    public class VlcMediaPlayerStoppedEventArgs : EventArgs
    {
    }

    public class VlcMediaPlayerPlayingEventArgs : EventArgs
    {
    }

    public class VlcMediaPlayerEncounteredErrorEventArgs : EventArgs
    {
    }

    public class VlcMedia
    {
        public TimeSpan Duration
        {
            get { return TimeSpan.Zero; }
        }
    }
}

namespace Vlc.DotNet.Forms
{
    using Vlc.DotNet.Core;

    public class VlcLibDirectoryNeededEventArgs : EventArgs
    {
        public DirectoryInfo VlcLibDirectory { get; set; }
    }

    public class AudioTracks
    {
        public int Count
        {
            get { return 0; }
        }
    }

    public class AudioManagement
    {
        public AudioTracks Tracks { get; } = new AudioTracks();

        public int Volume { get; set; } = 100;
    }

    public class VideoManagement
    {
        public string AspectRatio { get; set; }
    }

    public class VlcControl : Control
    {
        private VlcMedia media;
        private bool libraryFound;

        public AudioManagement Audio { get; } = new AudioManagement();

        public VideoManagement Video { get; } = new VideoManagement();

        public bool IsPlaying { get; private set; }

        public event EventHandler<VlcLibDirectoryNeededEventArgs> VlcLibDirectoryNeeded;
        public event EventHandler<VlcMediaPlayerPlayingEventArgs> Playing;
        public event EventHandler<VlcMediaPlayerPositionChangedEventArgs> PositionChanged;
        public event EventHandler<VlcMediaPlayerTimeChangedEventArgs> TimeChanged;
        public event EventHandler<VlcMediaPlayerStoppedEventArgs> Stopped;
        public event EventHandler<VlcMediaPlayerEncounteredErrorEventArgs> EncounteredError;

        public void SetMedia(FileInfo file, params string[] options)
        {
            media = new VlcMedia();
        }

        public VlcMedia GetCurrentMedia()
        {
            return media;
        }

        /// <summary>
        /// Asks once for the library folder (VlcLibDirectoryNeeded), then plays the media set.
        /// </summary>
        public void Play()
        {
            if (!libraryFound)
            {
                var args = new VlcLibDirectoryNeededEventArgs();
                VlcLibDirectoryNeeded?.Invoke(this, args);
                libraryFound = true;
            }
            if (media == null)
            {
                EncounteredError?.Invoke(this, new VlcMediaPlayerEncounteredErrorEventArgs());
                return;
            }
            IsPlaying = true;
            Playing?.Invoke(this, new VlcMediaPlayerPlayingEventArgs());
        }

        public void Pause()
        {
            IsPlaying = !IsPlaying;
        }
    }
}
