// Stand-in for the DOTween plug-in (DG.Tweening): the three Transform tweens the scripts call. Each moves its
// value from where it stands to the end value over the duration in scaled time, a step every frame, and ends
// when its object is destroyed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum RotateMode
    {
        Fast,
        FastBeyond360
    }

    public static class DOTween
    {
        sealed class Tween
        {
            public Transform target;
            public float duration, elapsed;
            public Action<float> apply;
        }

        static readonly List<Tween> tweens = new List<Tween>();

        static void Add(Transform target, float duration, Action<float> apply)
        {
            tweens.Add(new Tween { target = target, duration = duration, apply = apply });
        }

        public static void DOScale(this Transform target, float endValue, float duration)
        {
            Vector3 from = target.localScale;
            Add(target, duration, k => target.localScale = from + (new Vector3(endValue, endValue, endValue) - from) * k);
        }

        public static void DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float from = target.position.y;
            Add(target, duration, k => target.position = new Vector3(target.position.x, from + (endValue - from) * k, target.position.z));
        }

        /// <summary>Fast: the shorter way round to the end angles. FastBeyond360: each angle runs the whole way to
        /// its end value, so a change of 360 turns once round.</summary>
        public static void DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            if (mode == RotateMode.FastBeyond360)
            {
                Vector3 fromAngles = target.eulerAngles;
                Add(target, duration, k => target.eulerAngles = fromAngles + (endValue - fromAngles) * k);
            }
            else
            {
                Quaternion from = target.rotation, to = Quaternion.Euler(endValue);
                Add(target, duration, k => target.rotation = Quaternion.Slerp(from, to, k));
            }
        }

        internal static void Step()
        {
            foreach (Tween t in tweens.ToArray())
            {
                t.elapsed += Time.deltaTime;
                float k = Math.Min(1, t.elapsed / t.duration);
                if (t.target)
                {
                    t.apply(k);
                }
                if (!t.target || k >= 1)
                {
                    tweens.Remove(t);
                }
            }
        }
    }
}
