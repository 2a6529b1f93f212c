/*
 * A timer widget that hands its interval, start and stop to a platform handler and raises Elapsed
 * only once every several ticks. The handler reports each tick through the shared Callback, which
 * enters the platform context and passes the tick to HandleTick. HandleTick counts ticks in
 * Counter, fires Elapsed once Counter has reached MaximumCounter, then resets Counter. After
 * Dispose, Start, Stop, HandleTick and OnElapsed return early, and Interval reads 1.0 and ignores
 * sets.
 */
using System;
using System.ComponentModel;

namespace Eto.Forms
{
    [Handler(typeof(UITimer.IHandler))]
    public class UITimer : Widget
    {
        public interface ICallback : Widget.ICallback
        {
            void OnElapsed(UITimer timer, EventArgs e);
        }

        public interface IHandler : Widget.IHandler
        {
            double Interval { get; set; }
            void Start();
            void Stop();
        }

        bool isDisposed;
        EventHandler<EventArgs> elapsed;

        public int Counter;
        public int MaximumCounter;

   
        IHandler TimerHandler
        {
            get { return (IHandler)Handler; }
        }

        protected override void Dispose(bool disposing)
        {
            // Set before the base disposal, so any tick that arrives later is dropped by
            // HandleTick.
            isDisposed = true;
            base.Dispose(disposing);
        }

        internal void HandleTick(EventArgs e)
        {
            if (isDisposed)
            {
                return;
            }
            // Elapsed fires every MaximumCounter+1 ticks from a zero Counter; with MaximumCounter
            // 2, ticks one and two raise Counter to 1 and 2, and tick three fires and resets it,
            // while the default 0 fires on every tick.
            if (Counter >= MaximumCounter)
            {
                OnElapsed(e);
                Counter = 0;
            }
            else
            {
                Counter++;
            }
        }

        /// <summary>
        /// Raised on the tick after Counter reaches MaximumCounter (see HandleTick).
        /// </summary>
        public event EventHandler<EventArgs> Elapsed
        {
            add { elapsed += value; }
            remove { elapsed -= value; }
        }

        protected virtual void OnElapsed(EventArgs e)
        {
            if (isDisposed)
            {
                return;
            }
            if (elapsed != null)
                elapsed(this, e);
        }

        [DefaultValue(1.0)]
        public double Interval
        {
            get
            {
                if (!isDisposed)
                    return TimerHandler.Interval;
                else
                    return 1.0;
            }
            set
            {
                if (!isDisposed)
                    TimerHandler.Interval = value;
            }
        }

        bool started;
        public bool Started
        {
            get { return started; }
            private set { started = value; }
        }

        public void Start()
        {
            if (isDisposed)
            {
                return;
            }
            Started = true;
            TimerHandler.Start();
        }

        public void Stop()
        {
            if (isDisposed)
            {
                return;
            }
            // Resetting here makes a restarted timer count a full cycle again.
            Counter = 0;
            Started = false;
            TimerHandler.Stop();
        }

        public bool Enabled
        {
            get { return Started; }
            set
            {
                // Acts only on a change of state, so setting the current value neither restarts
                // the timer nor resets Counter.
                if (value && !Started)
                    Start();
                else if (!value && Started)
                    Stop();
            }
        }

        protected class Callback : ICallback
        {
            public void OnElapsed(UITimer h, EventArgs e)
            {
                using (h.Platform.Context)
                {
                    h.HandleTick(e);
                }
            }
        }
        /// <summary>
        /// One stateless instance serves every timer, since each call receives its timer as an
        /// argument.
        /// </summary>
        static readonly object callback = new Callback();
        protected override object GetCallback()
        {
            return callback;
        }
    }
}
