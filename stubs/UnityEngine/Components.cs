// Stand-in for the Unity engine's built-in components and assets that the game's scripts use
// (Animator, AudioSource, AudioClip, ParticleSystem, Renderer, ParticleRenderer, Sprite,
// CanvasGroup, CanvasRenderer), not Unity itself: they keep what is set on them, and nothing is
// drawn or heard.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>The state last played (the stand-in's own, for the host to read).</summary>
        public string state;

        public void Play(string stateName, int layer = -1, float normalizedTime = 0)
        {
            state = stateName;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>A blank placeholder sound.</summary>
    public class AudioClip : Object
    {
    }

    /// <summary>A blank placeholder picture.</summary>
    public class Sprite : Object
    {
    }

    public class ParticleSystem : Component
    {
    }

    public class Renderer : Component
    {
        public string sortingLayerName;
    }

    public class ParticleRenderer : Renderer
    {
    }

    public class CanvasGroup : Behaviour
    {
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    public class CanvasRenderer : Component
    {
        float alpha = 1;

        public void SetAlpha(float alpha) { this.alpha = alpha; }
        public float GetAlpha() { return alpha; }
    }
}
