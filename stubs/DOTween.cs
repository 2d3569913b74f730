// Stand-in for DOTween (Demigiant): tweens of transforms and of getter/setter values over game time,
// driven like the real one by a hidden "[DOTween]" object whose Update steps every live tween by Time.deltaTime.
// Linear easing; loops (-1 = for ever) with Yoyo; relative end values; sequences with Append/Join/Insert.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    /// <summary>
    /// Only Yoyo is defined here, whereas the library also offers Restart and Incremental loops.
    /// </summary>
    public enum LoopType { Yoyo }

    public enum LogBehaviour { ErrorsOnly }

    public abstract class Tween
    {
        internal int loops = 1;
        internal LoopType loopType = LoopType.Yoyo;
        internal bool relative;
        internal bool started;
        float elapsed;

        internal abstract float CycleDuration { get; }
        internal abstract void Begin();
        internal abstract void Apply(float cycleTime);
        internal virtual bool TargetGone => false;

        internal float FullDuration => loops < 0 ? float.PositiveInfinity : CycleDuration * loops;

        // Puts the tween at `time` seconds from its start (loops included); answers whether it has ended.
        internal bool Goto(float time)
        {
            if (!started) { started = true; Begin(); }
            float cycle = CycleDuration;
            if (time >= FullDuration) { Apply(loops % 2 == 0 && loopType == LoopType.Yoyo ? 0f : cycle); return true; }
            if (cycle <= 0f) { Apply(0f); return false; }
            int n = (int)Math.Floor(time / cycle);
            float local = time - n * cycle;
            Apply(loopType == LoopType.Yoyo && n % 2 == 1 ? cycle - local : local);
            return false;
        }

        internal bool Step(float deltaTime)
        {
            elapsed += deltaTime;
            return Goto(elapsed);
        }
    }

    // A tween of a Vector3 through a getter and a setter; axis -1 tweens all three, 0/1/2 only x/y/z.
    sealed class Tweener : Tween
    {
        readonly DOGetter<Vector3> getter;
        readonly DOSetter<Vector3> setter;
        readonly Vector3 endValue;
        readonly float duration;
        readonly int axis;
        readonly bool shortestAngle;
        readonly UnityEngine.Object target;
        Vector3 from, to;

        internal Tweener(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration,
                         int axis = -1, UnityEngine.Object target = null, bool shortestAngle = false)
        {
            this.getter = getter; this.setter = setter; this.endValue = endValue; this.duration = duration;
            this.axis = axis; this.target = target; this.shortestAngle = shortestAngle;
        }

        internal override float CycleDuration => duration;
        /// <summary>
        /// A tween whose target has been destroyed is dropped in every case, whatever useSafeMode
        /// was given to Init.
        /// </summary>
        internal override bool TargetGone => !ReferenceEquals(target, null) && target == null;

        internal override void Begin()
        {
            from = getter();
            to = relative ? from + endValue : endValue;
            if (shortestAngle && !relative)
                to = from + new Vector3(Wrap(to.x - from.x), Wrap(to.y - from.y), Wrap(to.z - from.z));
        }

        static float Wrap(float degrees)
        {
            degrees %= 360f;
            if (degrees > 180f) degrees -= 360f;
            if (degrees <= -180f) degrees += 360f;
            return degrees;
        }

        internal override void Apply(float cycleTime)
        {
            // Progress is linear in time here, whereas the library eases with OutQuad by default
            // unless told otherwise.
            float t = duration <= 0f ? 1f : cycleTime / duration;
            Vector3 v = from + (to - from) * t;
            if (axis >= 0)
            {
                Vector3 current = getter();
                if (axis == 0) current.x = v.x; else if (axis == 1) current.y = v.y; else current.z = v.z;
                v = current;
            }
            setter(v);
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween)> items = new List<(float, Tween)>();
        float lastAt;

        internal override float CycleDuration => items.Count == 0 ? 0f : items.Max(i => i.at + i.tween.FullDuration);
        internal override bool TargetGone => items.Any(i => i.tween.TargetGone);

        internal Sequence Add(float at, Tween tween)
        {
            DOTween.Detach(tween);
            items.Add((at, tween));
            lastAt = at;
            return this;
        }

        internal float LastAt => lastAt;

        internal override void Begin() { }

        internal override void Apply(float cycleTime)
        {
            foreach (var (at, tween) in items)
            {
                float local = cycleTime - at;
                if (local >= 0f) tween.Goto(Math.Min(local, tween.FullDuration));
                else if (tween.started) tween.Goto(0f);
            }
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> live = new List<Tween>();
        static GameObject driver;

        static DOTween()
        {
            Engine.Resetting += () => { live.Clear(); driver = null; };
        }

        /// <summary>
        /// All three settings are ignored: the call only makes the driver object. The library
        /// applies the recycling, safe-mode and logging choices it is given.
        /// </summary>
        public static void Init(bool recycleAllByDefault, bool useSafeMode, LogBehaviour logBehaviour)
        {
            EnsureDriver();
        }

        public static Sequence Sequence() => Play(new Sequence());

        /// <summary>
        /// Only the Vector3 form of To exists in this stub, whereas the library has overloads for
        /// many value types.
        /// </summary>
        public static Tween To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
            => Play(new Tweener(getter, setter, endValue, duration));

        internal static T Play<T>(T tween) where T : Tween
        {
            EnsureDriver();
            live.Add(tween);
            return tween;
        }

        internal static void Detach(Tween tween) => live.Remove(tween);

        static void EnsureDriver()
        {
            if (driver != null) return;
            driver = new GameObject("[DOTween]");
            driver.AddComponent<DOTweenComponent>();
            UnityEngine.Object.DontDestroyOnLoad(driver);
        }

        internal static void Update(float deltaTime)
        {
            foreach (var tween in live.ToArray())
                if (tween.TargetGone || tween.Step(deltaTime)) live.Remove(tween);
        }
    }

    sealed class DOTweenComponent : MonoBehaviour
    {
        void Update() => DOTween.Update(Time.deltaTime);
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMove(this Transform target, Vector3 endValue, float duration)
            => DOTween.Play(new Tweener(() => target.position, v => target.position = v, endValue, duration, -1, target));

        public static Tween DOMoveX(this Transform target, float endValue, float duration)
            => DOTween.Play(new Tweener(() => target.position, v => target.position = v, new Vector3(endValue, 0f, 0f), duration, 0, target));

        public static Tween DOMoveY(this Transform target, float endValue, float duration)
            => DOTween.Play(new Tweener(() => target.position, v => target.position = v, new Vector3(0f, endValue, 0f), duration, 1, target));

        public static Tween DOScaleY(this Transform target, float endValue, float duration)
            => DOTween.Play(new Tweener(() => target.localScale, v => target.localScale = v, new Vector3(0f, endValue, 0f), duration, 1, target));

        public static Tween DORotate(this Transform target, Vector3 endValue, float duration)
            => DOTween.Play(new Tweener(() => target.rotation.eulerAngles,
                                        v => { var q = Quaternion.identity; q.eulerAngles = v; target.rotation = q; },
                                        endValue, duration, -1, target, shortestAngle: true));
    }

    public static class TweenSettingsExtensions
    {
        public static T SetRelative<T>(this T t) where T : Tween { t.relative = true; return t; }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t) => s.Add(s.CycleDuration, t);

        public static Sequence Join(this Sequence s, Tween t) => s.Add(s.LastAt, t);

        public static Sequence Insert(this Sequence s, float atPosition, Tween t) => s.Add(atPosition, t);
    }

    public static class TweenExtensions
    {
        public static float Duration(this Tween t, bool includeLoops) => includeLoops ? t.FullDuration : t.CycleDuration;
    }
}
