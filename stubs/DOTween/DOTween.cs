// Stand-in for DOTween (DG.Tweening): tweens of transforms and sprite colours on the engine's game
// time, run from one object that survives scene loads. Own code, written from the scripts' calls.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// Without SetEase a tween eases out (quadratic).
    /// </summary>
    public enum Ease
    {
        /// <summary>
        /// Only Linear and OutBack exist here. DOTween's Ease has many more, such as InQuad and
        /// OutBounce, and any of them can be passed to SetEase.
        /// </summary>
        Linear,
        OutBack
    }

    /// <summary>
    /// One tween of a value (up to three floats) of its target. It takes its start value when it
    /// starts, after its delay, and ends on the exact end value.
    /// </summary>
    public class Tweener
    {
        internal readonly Component target;
        readonly Func<Vector3> getter;
        readonly Action<Vector3> setter;
        readonly Vector3 endValue;
        readonly float duration;
        Vector3 startValue;
        TweenCallback onStart, onComplete;
        Ease? ease;
        float delay;
        int loops = 1, loopsDone;
        double elapsed;
        bool started;
        internal bool paused, finished;

        internal Tweener(Component target, Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            DOTweenRunner.Add(this);
        }

        public Tweener OnStart(TweenCallback action) { onStart = action; return this; }
        public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }
        public Tweener SetEase(Ease ease) { this.ease = ease; return this; }
        public Tweener SetDelay(float delay) { this.delay = delay; return this; }

        /// <summary>
        /// -1 loops for ever; each loop runs again from the start value.
        /// </summary>
        public Tweener SetLoops(int loops) { this.loops = loops; return this; }

        internal void Update(float deltaTime)
        {
            elapsed += deltaTime;
            if (!started)
            {
                if (elapsed < delay - 1e-6)
                {
                    return;
                }
                started = true;
                elapsed -= delay;
                startValue = getter();
                onStart?.Invoke();
            }
            if (elapsed < duration - 1e-6)
            {
                setter(Vector3.Lerp(startValue, endValue, Eased((float)(elapsed / duration))));
                return;
            }
            setter(endValue);
            loopsDone++;
            if (loops < 0 || loopsDone < loops)
            {
                elapsed -= duration;
                setter(startValue);
                return;
            }
            finished = true;
            onComplete?.Invoke();
        }

        float Eased(float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.OutBack:
                    const float s = 1.70158f;
                    t -= 1f;
                    return t * t * ((s + 1f) * t + s) + 1f;
                default:
                    return t * (2f - t);
            }
        }
    }

    /// <summary>
    /// Runs every tween each frame from an object kept across scene loads; a tween whose target
    /// is destroyed is dropped.
    /// </summary>
    class DOTweenRunner : MonoBehaviour
    {
        static DOTweenRunner runner;
        readonly List<Tweener> tweens = new List<Tweener>();

        internal static void Add(Tweener tween)
        {
            if (runner == null || runner.destroyed)
            {
                GameObject go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                runner = go.AddComponent<DOTweenRunner>();
            }
            runner.tweens.Add(tween);
        }

        internal static int Pause(Component target)
        {
            List<Tweener> found = runner == null || runner.destroyed ? new List<Tweener>() : runner.tweens.FindAll(t => t.target == target);
            found.ForEach(t => t.paused = true);
            return found.Count;
        }

        void Update()
        {
            foreach (Tweener tween in tweens.ToArray())
            {
                if (tween.target.destroyed)
                {
                    tweens.Remove(tween);
                }
                else if (!tween.paused)
                {
                    // Each frame moves every tween on by the engine's fixed 1/60 s, whereas
                    // DOTween by default uses Unity's own scaled frame time.
                    tween.Update(Engine.deltaTime);
                    if (tween.finished)
                    {
                        tweens.Remove(tween);
                    }
                }
            }
        }
    }

    public static class ShortcutExtensions
    {
        static Tweener Axis(Component target, Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            return new Tweener(target, () => new Vector3(getter(), 0, 0), v => setter(v.x), new Vector3(endValue, 0, 0), duration);
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, () => target.position, v => target.position = v, endValue, duration);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
        {
            return Axis(target, () => target.position.x, x => { Vector3 p = target.position; p.x = x; target.position = p; }, endValue, duration);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return Axis(target, () => target.localPosition.y, y => { Vector3 p = target.localPosition; p.y = y; target.localPosition = p; }, endValue, duration);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return new Tweener(target, () => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return Axis(target, () => target.localScale.y, y => { Vector3 s = target.localScale; s.y = y; target.localScale = s; }, endValue, duration);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            // Each Euler angle runs straight from its start value to its end value, whereas
            // DOTween's default rotate mode takes the shortest way round. From 350 to 10 degrees
            // this turns back through 180, 340 degrees in all, where DOTween turns 20.
            return new Tweener(target, () => target.eulerAngles, v => target.eulerAngles = v, endValue, duration);
        }

        /// <summary>
        /// Pauses the tweens of this transform; returns how many.
        /// </summary>
        public static int DOPause(this Transform target)
        {
            return DOTweenRunner.Pause(target);
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return Axis(target, () => target.color.a, a => { Color c = target.color; c.a = a; target.color = c; }, endValue, duration);
        }
    }
}
