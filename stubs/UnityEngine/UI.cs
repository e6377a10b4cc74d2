// Stand-in for the Unity engine's UI and events, not the engine: only what the scripts, the start
// and the tests use.
namespace UnityEngine.UI
{
    public class Button : Component { }

    public class Image : Component
    {
        float from = 1, to = 1, start, duration;

        /// <summary>Moves the alpha evenly from where it is to the target over duration seconds of game time.</summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            from = this.alpha;
            to = alpha;
            start = Scene.time;
            this.duration = duration;
        }

        public float alpha => Scene.time >= start + duration ? to : from + (to - from) * (Scene.time - start) / duration;
    }
}

namespace UnityEngine.Events
{
    /// <summary>Only makes the namespace exist: the scripts import it and use nothing in it.</summary>
    public class UnityEvent { }
}
