/*
 * One-shot callback guard. TryFire runs Handler only when Enabled is on, IsFired is clear, and
 * more than CooldownPeriod seconds have passed since the last fire in UTC. Once fired, IsFired
 * blocks further fires until Reset, or immediately afterwards when AutoReset is on. Reset clears
 * IsFired but not LastFired, so the cooldown still applies.
 */
using System;

namespace CyleRa.Compete.Library
{
    public class Trigger
    {
        public bool Enabled { get; set; } = true;
        public bool AutoReset { get; set; } // If true, `Reset()` is called automatically after `Handler` is invoked.
        public double CooldownPeriod { get; set; } // Trigger cooldown in seconds.
        
        public bool IsFired { get; protected set; }

        protected Action Handler { get; }
        
        protected DateTime? LastFired { get; set; }

        public Trigger(Action handler)
        {
            Handler = handler;
        }

        public void TryFire()
        {
            if (!CanFire())
            {
                return;
            }

            // Set before the handler runs, so a TryFire call made from inside the handler is
            // refused.
            IsFired = true;
            LastFired = DateTime.UtcNow;

            Handler?.Invoke();

            if (AutoReset)
            {
                Reset();
            }
        }

        public void Reset()
        {
            IsFired = false;
        }

        protected bool CanFire()
        {
            if (!Enabled || IsFired)
            {
                return false;
            }
        
            // With no earlier fire, MinValue plus the cooldown lies far in the past. The <=
            // comparison means a call exactly at the end of the cooldown is still refused.
            DateTime lastFired = LastFired ?? DateTime.MinValue;
            if (DateTime.UtcNow <= lastFired.AddSeconds(CooldownPeriod))
            {
                return false;
            }
            
            return true;
        }
    }
}
