// Stands in for Android.Animation.Animator (Mono.Android): an animation. The stand-in has no
// frames: Start jumps to the end state at once and tells the listeners it started and ended.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Animation
{
    [Register("android/animation/Animator", DoNotGenerateAcw = true)]
    public abstract class Animator : Java.Lang.Object
    {
        readonly List<IAnimatorListener> listeners = new List<IAnimatorListener>();

        public event EventHandler AnimationStart;

        public event EventHandler AnimationEnd;

        public long Duration { get; protected set; } = 300;

        public ITimeInterpolator Interpolator { get; private set; }

        /// <summary>Always false once Start returns: the stand-in's animations finish at once.</summary>
        public bool IsRunning { get; private set; }

        public void AddListener(IAnimatorListener listener) => listeners.Add(listener);

        public virtual void SetInterpolator(ITimeInterpolator value) => Interpolator = value;

        public virtual void Start()
        {
            IsRunning = true;
            AnimationStart?.Invoke(this, EventArgs.Empty);
            foreach (var listener in listeners.ToArray())
                listener.OnAnimationStart(this);
            Run();
            IsRunning = false;
            AnimationEnd?.Invoke(this, EventArgs.Empty);
            foreach (var listener in listeners.ToArray())
                listener.OnAnimationEnd(this);
        }

        public virtual void Cancel()
        {
            if (!IsRunning)
                return;
            IsRunning = false;
            foreach (var listener in listeners.ToArray())
                listener.OnAnimationCancel(this);
        }

        /// <summary>Brings the target to the animation's end state.</summary>
        internal abstract void Run();

        /// <summary>Stands in for Animator.AnimatorListener.</summary>
        public interface IAnimatorListener
        {
            void OnAnimationStart(Animator animation);

            void OnAnimationEnd(Animator animation);

            void OnAnimationCancel(Animator animation);

            void OnAnimationRepeat(Animator animation);
        }
    }
}
