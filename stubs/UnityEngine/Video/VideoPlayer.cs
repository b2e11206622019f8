// Stand-in for UnityEngine.Video's VideoPlayer and VideoClip (Unity is not available here): nothing is decoded or
// shown, but the playback clock runs.
namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        /// <summary>Seconds; set by whoever makes the clip, as there is no file to read it from.</summary>
        public double length { get; set; }
        public double frameRate { get; set; }
    }

    /// <summary>While playing, time advances by the frame's Time.deltaTime; at the clip's end it raises
    /// loopPointReached and wraps when looping, else stops there.</summary>
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler prepareCompleted;
        public event EventHandler loopPointReached;

        VideoClip clipValue;
        double timeValue;
        bool preparing;

        public bool isLooping { get; set; }
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public bool isPrepared { get; private set; }
        public double length => clipValue ? clipValue.length : 0.0;
        public long frame => clipValue ? (long)(timeValue * clipValue.frameRate) : -1;

        public VideoClip clip
        {
            get => clipValue;
            set
            {
                if (clipValue == value) return;
                clipValue = value;
                timeValue = 0.0;
                isPrepared = preparing = false;
            }
        }

        public double time
        {
            get => timeValue;
            set => timeValue = System.Math.Clamp(value, 0.0, length);
        }

        /// <summary>Prepared at the next frame, as Unity prepares asynchronously.</summary>
        public void Prepare()
        {
            if (clipValue && !isPrepared) preparing = true;
        }

        public void Play()
        {
            if (!clipValue) return;
            Prepare();
            isPlaying = true;
            isPaused = false;
        }

        public void Pause()
        {
            if (!isPlaying) return;
            isPlaying = false;
            isPaused = true;
        }

        public void Stop()
        {
            isPlaying = isPaused = isPrepared = preparing = false;
            timeValue = 0.0;
        }

        void Update()
        {
            if (preparing)
            {
                preparing = false;
                isPrepared = true;
                prepareCompleted?.Invoke(this);
                return;
            }
            if (!isPlaying || !isPrepared) return;
            timeValue += Time.deltaTime;
            if (timeValue < length) return;
            if (isLooping && length > 0.0) timeValue %= length;
            else
            {
                timeValue = length;
                isPlaying = false;
            }
            loopPointReached?.Invoke(this);
        }
    }
}
