/*
 * Wraps an Eto UITimer that elapses at a tenth of the set interval, and counts those elapses in
 * Tick_Ausfuehren, raising the public Tick event once every MaximumCounter of them. Interval
 * should be set before starting: MaximumCounter stays zero until then, so Tick would fire on every
 * elapse. Stopping resets the count, and Dispose detaches the handler and releases the inner
 * timer.
 */
using System;
using Eto.Drawing;
using Eto.Forms;

namespace GmsManager
{
    public class TimerKlasse
    {
        private UITimer timer;
        public int Counter, MaximumCounter;
        private int intervall;
        private Boolean disposed;

        public TimerKlasse()
        {
            this.timer = new UITimer();
            this.timer.Elapsed += new EventHandler<EventArgs>(Tick_Ausfuehren);
        }
        ~TimerKlasse()
        {
            this.Dispose(false);
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only the disposing path touches the inner timer; the finalizer path just marks the
        /// object disposed.
        /// </summary>
        public void Dispose(Boolean disposing)
        {
            if (disposed == false)
            {
                if (disposing == true)
                {
                    Stop();
                    if (timer is null == false)
                    {
                        // Removing a fresh delegate works because delegates compare equal by
                        // target and method.
                        this.timer.Elapsed -= new EventHandler<EventArgs>(Tick_Ausfuehren);
                        this.timer.Dispose();
                    }
                }
                disposed = true;
            }
        }
        public Double Interval
        {
            get { return intervall; }
            set
            {
                // The program's UITimer counts milliseconds: each tick is a tenth of the interval,
                // e.g. 5000 gives 500.
                this.timer.Interval = value / 10d;
                // With 5000, intervall is 500 and MaximumCounter is 10; the getter returns this
                // stored tenth, not the value that was set.
                intervall = MathBase.Ceiling(value / 10d);
                MaximumCounter = (int)value / intervall;
            }
        }
        public Boolean Enabled
        {
            get { return timer.Enabled; }
            set
            {
                timer.Enabled = value;
                // Clearing Counter makes the next Start begin a full cycle.
                if (value == false)
                    Counter = 0;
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
        public event EventHandler<EventArgs> Tick;

        // Interne funtkionen
        public void Tick_Ausfuehren(Object sender, EventArgs e)
        {
            // With MaximumCounter 10, Counter runs from 0 to 9 and the tenth elapse raises Tick.
            if (Counter < MaximumCounter - 1)
            {
                Counter++;
            }
            else
            {
                // Reached on the tick that completes MaximumCounter sub-ticks; the count then
                // restarts at zero.
                if (Tick is null == false)
                    Tick(sender, new EventArgs());
                Counter = 0;
            }
        }
    }
}
