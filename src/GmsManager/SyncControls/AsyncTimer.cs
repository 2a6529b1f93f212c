using System;
using System.Collections.Generic;
using System.Threading;
using Eto.Forms;


namespace GmsManager.SyncControls
{
    /// <summary>
    /// Counts short one-shot steps and raises Tick after MaximumCounter counted steps. Interval 30
    /// gives stepInterval 3 and MaximumCounter 10, so Tick fires on the 10th step, about 30 ms
    /// after start.
    /// </summary>
    public class AsyncTimer
    {
        private System.Threading.Timer timer;
        public int MaximumCounter;
        public int Counter;
        private int stepInterval;
        //
        // Zusammenfassung:
        //     Gets or sets the interval at which to raise the event, in milliseconds. The
        //     value must be greater than zero.
        //
        // Rückgabewerte:
        //     The time, in milliseconds, between internal timer steps.
        public double Interval
        {
            // Returns the step length, not the value assigned: setting 30 reads back 3.
            get
            {
                return stepInterval;
            }
            set
            {
                stepInterval = MathBase.Ceiling(value / 10);
                // If stepInterval comes out 0, this division throws DivideByZeroException.
                MaximumCounter = (int)value / stepInterval;
                if (this.timer == null)
                {
                    return;
                }
                // While running, the pending step restarts with the new length.
                timer.Change(stepInterval, Timeout.Infinite);
            }
        }

        //
        // Zusammenfassung:
        //     Indicates whether the timer is running.
        //
        // Rückgabewerte:
        //     true if the timer is currently enabled; otherwise, false.
        public bool Enabled
        {
            get
            {
                return timer != null;
            }
            set
            {
                if ((value == false))
                {
                    // The old timer is only dropped, not disposed; a step already scheduled may
                    // still run Tick_Ausfuehren once.
                    timer = null;
                    Counter = 0;
                    return;
                }

                // One-shot timer: Tick_Ausfuehren schedules the next step after the handler
                // returns. Callbacks run on a thread-pool thread, not the UI thread.
                timer = new System.Threading.Timer(new TimerCallback((object state) => Tick_Ausfuehren(this, null)), null, stepInterval, Timeout.Infinite);
            }
        }

        public void Stop()
        {
            Enabled = false;
        }

        public void Start()
        {
            Enabled = true;
        }

        private EventHandler<EventArgs> tickHandler;
        //
        // Zusammenfassung:
        //     Occurs when the specified timer interval has elapsed and the timer is enabled.
        public event EventHandler<EventArgs> Tick
        {
            add
            {
                EventHandler<EventArgs> eventHandler = tickHandler;
                EventHandler<EventArgs> eventHandler2;
                // Retries until no other thread changed tickHandler between the read and the swap.
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)System.Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref tickHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<EventArgs> eventHandler = tickHandler;
                EventHandler<EventArgs> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)System.Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref tickHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        public void Tick_Ausfuehren(object sender, EventArgs e)
        {
            if ((Counter < MaximumCounter - 1))
            {
                Counter++;
            }
            else
            {
                if ((tickHandler != null))
                {
                    tickHandler(sender, e);
                }
                Counter = 0;
            }
            System.Threading.Timer currentTimer = this.timer;
            if (currentTimer == null)
            {
                return;
            }
            currentTimer.Change(stepInterval, Timeout.Infinite);
        }
    }
}
