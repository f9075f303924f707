// Stand-in for DOTween (DG.Tweening).
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear,
        OutBack
    }

    public class Tweener
    {
        public Tweener OnStart(TweenCallback action) { return this; }
        public Tweener OnComplete(TweenCallback action) { return this; }
        public Tweener SetLoops(int loops) { return this; }
        public Tweener SetEase(Ease ease) { return this; }
        public Tweener SetDelay(float delay) { return this; }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) { return new Tweener(); }
        public static Tweener DOMoveX(this Transform target, float endValue, float duration) { return new Tweener(); }
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration) { return new Tweener(); }
        public static Tweener DOScale(this Transform target, float endValue, float duration) { return new Tweener(); }
        public static Tweener DOScaleY(this Transform target, float endValue, float duration) { return new Tweener(); }
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration) { return new Tweener(); }
        public static int DOPause(this Transform target) { return 0; }
        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration) { return new Tweener(); }
    }
}
