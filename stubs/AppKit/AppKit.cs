// Stands in for the macOS bindings (Xamarin.Mac: AppKit.NSWorkspace, AppKit.NSEvent, Foundation.NSUrl),
// which are served for no platform here. Opening a URL hands it to Eto's Application.Open.
using System.Collections.Generic;

namespace Foundation
{
	public class NSUrl
	{
		public NSUrl(string urlString) { AbsoluteString = urlString; }

		public string AbsoluteString { get; }
	}
}

namespace AppKit
{
	public class NSWorkspace
	{
		public static NSWorkspace SharedWorkspace { get; } = new NSWorkspace();

		/// <summary>The URLs opened, in order.</summary>
		public static readonly List<string> OpenedUrls = new List<string>();

		public bool OpenUrl(Foundation.NSUrl url)
		{
			OpenedUrls.Add(url.AbsoluteString);
			Eto.Forms.Application.Instance?.Open(url.AbsoluteString);
			return true;
		}
	}

	public static class NSEvent
	{
		/// <summary>The system's double-click interval in seconds (the macOS default).</summary>
		public static double DoubleClickInterval => 0.5;
	}
}
