// Stands in for DOTween (DG.Tweening): a linear local-x move of a Transform, advanced by the
// engine stand-in's frame loop, with a callback when it ends.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// One running move; it starts from where the target is at its first frame.
    /// </summary>
    public class Tweener
    {
        private static readonly List<Tweener> running = new List<Tweener>();

        private readonly Transform target;
        private readonly float endValue;
        private readonly float duration;
        private float startValue;
        private int frames;
        private TweenCallback onComplete;

        internal Tweener(Transform target, float endValue, float duration)
        {
            this.target = target;
            this.endValue = endValue;
            this.duration = duration;
            running.Add(this);
        }

        /// <summary>
        /// Runs action once the move has ended.
        /// </summary>
        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        /// <summary>
        /// Moves every tween on by one frame; one whose target is destroyed is dropped.
        /// </summary>
        internal static void UpdateAll()
        {
            foreach (Tweener tween in running.ToArray())
            {
                tween.Step();
            }
        }

        internal static void KillAll()
        {
            running.Clear();
        }

        private void Step()
        {
            if (target == null)
            {
                running.Remove(this);
                return;
            }
            if (frames == 0)
            {
                startValue = target.localPosition.x;
            }
            frames++;
            float t = duration <= 0 ? 1 : frames * Time.deltaTime / duration;
            Vector3 p = target.localPosition;
            p.x = t >= 1 ? endValue : startValue + (endValue - startValue) * t;
            target.localPosition = p;
            if (t >= 1)
            {
                running.Remove(this);
                if (onComplete != null)
                {
                    try
                    {
                        onComplete();
                    }
                    catch (System.Exception e)
                    {
                        Debug.LogError(e);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The tween shortcuts on engine objects.
    /// </summary>
    public static class ShortcutExtensions
    {
        /// <summary>
        /// Moves the transform's local x to endValue over duration seconds of frames.
        /// </summary>
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return new Tweener(target, endValue, duration);
        }
    }
}
