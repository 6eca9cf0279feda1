// Stand-in for Unity's UI (UnityEngine.UI's Image and Button) and UnityEngine.Events' UnityEvent,
// not Unity itself: an Image keeps its sprite, colour and renderer alpha; nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = Color.white;

        public CanvasRenderer canvasRenderer
        {
            get { return GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>(); }
        }

        /// <summary>Fades the renderer's alpha to alpha over duration seconds.</summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            StartCoroutine(Fade(canvasRenderer, alpha, duration));
        }

        static IEnumerator Fade(CanvasRenderer target, float alpha, float duration)
        {
            float from = target.GetAlpha();
            for (float t = 0; t < duration; t += Time.deltaTime)
            {
                target.SetAlpha(from + (alpha - from) * t / duration);
                yield return null;
            }
            target.SetAlpha(alpha);
        }
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }
}
