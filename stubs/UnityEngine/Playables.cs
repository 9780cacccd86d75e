// Stand-in for the Unity engine (not Unity's code): a timeline director whose time runs with the
// frames. Nothing is animated; it raises stopped at its end or on Stop.
using System;

namespace UnityEngine.Playables
{
    public class PlayableDirector : Behaviour
    {
        private bool playing;

        public double duration { get; set; }
        private double time;

        public event Action<PlayableDirector> stopped;

        public void Play()
        {
            time = 0;
            playing = true;
        }

        public void Stop()
        {
            if (playing)
            {
                playing = false;
                time = 0;
                stopped?.Invoke(this);
            }
        }

        internal override void EngineUpdate(float deltaTime)
        {
            if (playing && enabled)
            {
                time += deltaTime;
                if (time >= duration)
                {
                    Stop();
                }
            }
        }
    }
}
