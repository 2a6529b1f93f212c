// Stands in for an Eto platform (Gtk, Wpf, WinForms, Mac), none of which a package registry here
// serves: widgets keep what is set on them, nothing is drawn, and Application.Run runs a plain loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Eto.Drawing;
using Eto.Forms;

namespace Eto.StandIn
{
	/// <summary>
	/// The platform: <c>new Application(new StandInPlatform())</c>. Every handler interface of Eto
	/// (and the program's own <c>Eto.Forms.UITimer</c>) is answered by a <see cref="HandlerProxy"/>.
	/// </summary>
	public class StandInPlatform : Platform
	{
		static readonly Dictionary<Type, Func<Behaviour>> behaviours = new Dictionary<Type, Func<Behaviour>>
		{
			[typeof(Application.IHandler)] = () => new ApplicationBehaviour(),
			[typeof(Eto.Forms.UITimer.IHandler)] = () => new TimerBehaviour(),
			[typeof(Application).Assembly.GetType("Eto.Forms.UITimer+IHandler")] = () => new TimerBehaviour(),
			[typeof(Window.IHandler)] = () => new WindowBehaviour(),
			[typeof(CommonDialog.IHandler)] = () => new CommonDialogBehaviour(),
			[typeof(MessageBox.IHandler)] = () => new MessageBoxBehaviour(),
			[typeof(Clipboard.IHandler)] = () => new ClipboardBehaviour(),
			[typeof(DataObject.IHandler)] = () => new DataObjectBehaviour(),
			[typeof(TabControl.IHandler)] = () => new TabControlBehaviour(),
			[typeof(Drawable.IHandler)] = () => new DrawableBehaviour(),
			[typeof(Screen.IScreensHandler)] = () => new ScreensBehaviour(),
			[typeof(Font.IHandler)] = () => new FontBehaviour(),
			[typeof(FontFamily.IHandler)] = () => new FontFamilyBehaviour(),
			[typeof(Fonts.IHandler)] = () => new FontsBehaviour(),
			[typeof(Graphics.IHandler)] = () => new GraphicsBehaviour(),
			[typeof(Bitmap.IHandler)] = () => new BitmapBehaviour(),
		};

		/// <summary>What a message box answers, from its text and caption; null (the default) answers its default button.</summary>
		public static Func<string, string, DialogResult?> MessageBoxAnswer;

		/// <summary>The texts of the message boxes shown, in order.</summary>
		public static readonly List<string> Messages = new List<string>();

		/// <summary>What a file, folder, colour, font or print dialog answers; it may set the dialog's FileName first. Cancel when null.</summary>
		public static Func<CommonDialog, DialogResult> CommonDialogAnswer;

		/// <summary>
		/// Called while a dialog is shown modally: it may set the dialog's controls and close it with
		/// a result. <c>ShowModal</c> then carries out pending calls and returns, closing the dialog if still open.
		/// </summary>
		public static Action<Dialog> DialogShown;

		public StandInPlatform()
		{
			var types = typeof(Platform).Assembly.GetTypes().Where(t => t.IsInterface && t.IsNestedPublic && t.Name.EndsWith("Handler"));
			foreach (var type in types.Append(typeof(Eto.Forms.UITimer.IHandler)))
			{
				var behaviour = new[] { type }.Concat(type.GetInterfaces()).Select(i => behaviours.TryGetValue(i, out var b) ? b : null).FirstOrDefault(b => b != null) ?? (() => new Behaviour());
				Add(type, (Func<object>)typeof(StandInPlatform).GetMethod(nameof(Factory), BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(type).Invoke(null, new object[] { behaviour }));
			}
		}

		/// <summary>Eto finds some handlers as <c>Func&lt;T&gt;</c>, so each factory is made with the handler's own type.</summary>
		static Func<T> Factory<T>(Func<Behaviour> behaviour) => () => (T)HandlerProxy.Create(typeof(T), behaviour());

		public override string ID => "StandIn";

		public override bool IsDesktop => true;

		/// <summary>Raises <paramref name="drawable"/>'s Paint with <paramref name="graphics"/> (e.g. one on a Bitmap) over the drawable's size.</summary>
		public static void Paint(Drawable drawable, Graphics graphics)
		{
			HandlerProxy.Of(drawable.Handler).Raise("OnPaint", new PaintEventArgs(graphics, new RectangleF(drawable.Size)));
		}
	}

	/// <summary>The loop thread's context, as each platform installs one: posted calls (a BackgroundWorker's progress and completion) run on the loop.</summary>
	sealed class LoopContext : SynchronizationContext
	{
		public override void Post(SendOrPostCallback d, object state) => Loop.Post(() => d(state));
		public override SynchronizationContext CreateCopy() => this;
	}

	/// <summary>The application loop: queued calls and due timer ticks run on the thread that called Run, until Quit.</summary>
	static class Loop
	{
		static readonly Queue<Action> queue = new Queue<Action>();
		static readonly List<TimerBehaviour> timers = new List<TimerBehaviour>();
		static Thread thread;
		static bool running;

		public static bool OnLoopThread => thread == null || thread == Thread.CurrentThread;

		public static void Run()
		{
			thread = Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext(new LoopContext());
			running = true;
			while (running)
			{
				RunIteration();
				lock (queue)
				{
					if (running && queue.Count == 0)
					{
						Monitor.Wait(queue, timers.Count == 0 ? Timeout.InfiniteTimeSpan : new TimeSpan(Math.Max(0, (timers.Min(t => t.Due) - DateTime.UtcNow).Ticks)));
					}
				}
			}
		}

		public static void Stop()
		{
			lock (queue)
			{
				running = false;
				Monitor.PulseAll(queue);
			}
		}

		public static void Post(Action action)
		{
			lock (queue)
			{
				queue.Enqueue(action);
				Monitor.PulseAll(queue);
			}
		}

		public static void RunIteration()
		{
			TimerBehaviour[] due;
			lock (queue)
				due = timers.Where(t => t.Due <= DateTime.UtcNow).ToArray();
			foreach (var timer in due)
				timer.Tick();
			while (true)
			{
				Action action;
				lock (queue)
				{
					if (queue.Count == 0)
						return;
					action = queue.Dequeue();
				}
				action();
			}
		}

		public static void Schedule(TimerBehaviour timer, bool on)
		{
			lock (queue)
			{
				timers.Remove(timer);
				if (on)
					timers.Add(timer);
				Monitor.PulseAll(queue);
			}
		}
	}
}
