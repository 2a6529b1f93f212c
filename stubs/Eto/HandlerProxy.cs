// Stands in for an Eto platform (Gtk, Wpf, WinForms, Mac), none of which a package registry here
// serves: every handler interface is answered by a proxy that keeps what is set on it and draws nothing.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Eto.Drawing;
using Eto.Forms;

namespace Eto.StandIn
{
	/// <summary>
	/// Implements a handler interface: a call goes to the public member of the same name and
	/// parameters on its <see cref="Behaviour"/>, else to the behaviour's property store.
	/// </summary>
	sealed class HandlerProxy : RealProxy
	{
		static readonly ConcurrentDictionary<(Type, MethodBase), MethodInfo> targets = new ConcurrentDictionary<(Type, MethodBase), MethodInfo>();
		public readonly Behaviour Behaviour;

		HandlerProxy(Type handlerType, Behaviour behaviour) : base(handlerType)
		{
			Behaviour = behaviour;
		}

		public static object Create(Type handlerType, Behaviour behaviour) => new HandlerProxy(handlerType, behaviour).GetTransparentProxy();

		public static Behaviour Of(object handler) => ((HandlerProxy)System.Runtime.Remoting.RemotingServices.GetRealProxy(handler)).Behaviour;

		public override IMessage Invoke(IMessage msg)
		{
			var call = (IMethodCallMessage)msg;
			var method = (MethodInfo)call.MethodBase;
			var args = call.Args;
			var target = targets.GetOrAdd((Behaviour.GetType(), method), key => key.Item1.GetMethod(method.Name, method.GetParameters().Select(p => p.ParameterType).ToArray()) is MethodInfo m && m.ReturnType == method.ReturnType ? m : null);
			try
			{
				var result = target != null && target.DeclaringType != typeof(object) ? target.Invoke(Behaviour, args) : Behaviour.Default(method, args);
				return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
			}
			catch (TargetInvocationException e)
			{
				return new ReturnMessage(e.InnerException, call);
			}
			catch (Exception e)
			{
				return new ReturnMessage(e, call);
			}
		}
	}

	/// <summary>
	/// A handler's state: property values by name, with the defaults a native control starts with;
	/// subclasses add the members whose behaviour matters.
	/// </summary>
	public class Behaviour
	{
		static readonly Dictionary<string, object> defaults = new Dictionary<string, object>
		{
			["Enabled"] = true, ["Visible"] = true, ["Resizable"] = true, ["Maximizable"] = true, ["Minimizable"] = true,
			["Closeable"] = true, ["ShowInTaskbar"] = true, ["Opacity"] = 1.0, ["Interval"] = 1.0, ["SelectedIndex"] = -1,
			["Scale"] = 1f, ["RealScale"] = 1f, ["LogicalPixelSize"] = 1f, ["PointsPerPixel"] = 1f, ["ScaleFactor"] = 1f,
			["Editable"] = true, ["AllowColumnReordering"] = true, ["BitsPerPixel"] = 32, ["IsPrimary"] = true, ["Xx"] = 1f, ["Yy"] = 1f,
			["ControlText"] = Colors.Black, ["Control"] = Color.FromGrayscale(0.94f), ["ControlBackground"] = Colors.White,
			["Highlight"] = Color.FromArgb(0, 120, 215), ["HighlightText"] = Colors.White, ["WindowBackground"] = Colors.White,
			["DisabledText"] = Colors.Gray, ["Selection"] = Color.FromArgb(0, 120, 215), ["SelectionText"] = Colors.White,
			["LinkText"] = Colors.Blue, ["Bounds"] = new RectangleF(0, 0, 1920, 1080), ["WorkingArea"] = new RectangleF(0, 0, 1920, 1040),
			["CommonModifier"] = Keys.Control, ["AlternateModifier"] = Keys.Alt, ["QuitIsSupported"] = true, ["IsActive"] = true,
		};

		protected readonly Dictionary<string, object> Values;

		public Behaviour() : this(new Dictionary<string, object>()) { }

		protected Behaviour(Dictionary<string, object> values)
		{
			Values = values;
		}

		public Widget Widget { get => Get<Widget>("Widget"); set => Values["Widget"] = value; }

		protected T Get<T>(string name) => (T)Get(name, typeof(T));

		object Get(string name, Type type)
		{
			if (Values.TryGetValue(name, out var value))
				return value;
			if (defaults.TryGetValue(name, out value) && type.IsInstanceOfType(value))
				return value;
			// An ID never set is null, as on Eto's platforms; other text starts empty.
			if (type == typeof(string))
				return name == "ID" ? null : "";
			if (type.IsValueType)
				return Activator.CreateInstance(type);
			if (type == typeof(Font))
				value = SystemFonts.Default();
			else if (type == typeof(Screen))
				value = Screen.PrimaryScreen;
			else if (type.IsArray)
				value = Array.CreateInstance(type.GetElementType(), 0);
			else if (type.IsInterface && type.IsGenericType)
			{
				var list = typeof(List<>).MakeGenericType(type.GetGenericArguments()[0]);
				value = type.IsAssignableFrom(list) ? Activator.CreateInstance(list) : null;
			}
			if (value != null)
				Values[name] = value;
			return value;
		}

		/// <summary>
		/// A setter stores its value and, as a native control does, a change raises the widget's
		/// matching <c>On…Changed</c> callback; a getter answers the stored or default value. A shared
		/// handler's (brush, pen) <c>Create(…)</c> makes the object's state from its arguments, which
		/// its <c>GetX(obj)</c>/<c>SetX(obj, value)</c> read and write.
		/// </summary>
		public object Default(MethodInfo method, object[] args)
		{
			var name = method.Name;
			if (name.StartsWith("get_") && args.Length == 0)
				return Get(name.Substring(4), method.ReturnType);
			if (name.StartsWith("set_") && args.Length == 1)
			{
				name = name.Substring(4);
				var changed = !Equals(Get(name, method.GetParameters()[0].ParameterType), args[0]);
				Values[name] = args[0];
				if (changed && Widget != null)
					Raise("On" + name + "Changed", EventArgs.Empty);
				return null;
			}
			if (name == "Create" && method.ReturnType == typeof(object))
				return method.GetParameters().Select((p, i) => (p.Name, args[i])).ToDictionary(a => a.Name, a => a.Item2, StringComparer.OrdinalIgnoreCase);
			if (args.Length > 0 && args[0] is IControlObjectSource source && source.ControlObject is Dictionary<string, object> state)
			{
				if (name.StartsWith("Get") && args.Length == 1)
					return state.TryGetValue(name.Substring(3), out var value) ? value : Get("", method.ReturnType);
				if (name.StartsWith("Set") && args.Length == 2)
					state[name.Substring(3)] = args[1];
			}
			return method.ReturnType == typeof(void) ? null : Get("", method.ReturnType);
		}

		/// <summary>Calls the widget's callback <paramref name="name"/>(widget, <paramref name="e"/>) where it has one.</summary>
		public void Raise(string name, EventArgs e)
		{
			var callback = ((ICallbackSource)Widget).Callback;
			var method = callback?.GetType().GetInterfaces().Select(i => i.GetMethod(name)).FirstOrDefault(m => m != null && m.GetParameters().Length == 2);
			if (method != null && method.GetParameters()[1].ParameterType.IsInstanceOfType(e))
			{
				try
				{
					method.Invoke(callback, new object[] { Widget, e });
				}
				catch (TargetInvocationException ex)
				{
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				}
			}
		}

		public Size Size { get => Get<Size>("Size"); set => Values["Size"] = value; }
		public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
		public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
		public Size ClientSize { get => Size; set => Size = value; }
		public Point Location { get => Get<Point>("Location"); set => Values["Location"] = value; }
		public Rectangle Bounds { get => new Rectangle(Location, Size); set { Location = value.Location; Size = value.Size; } }

		/// <summary>A point on a control on the screen: its location added to it and to each container's up to its window's.</summary>
		public PointF PointToScreen(PointF point) => Widget is Control { Parent: Control parent } ? parent.PointToScreen(point + Location) : point + Location;
		public PointF PointFromScreen(PointF point) => point - PointToScreen(PointF.Empty);

		public SizeF GetPreferredSize(SizeF availableSize) => Size;
	}
}
