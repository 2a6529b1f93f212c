// Stands in for an Eto platform (Gtk, Wpf, WinForms, Mac), none of which a package registry here
// serves: the handlers whose behaviour matters to a program that runs without a screen.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Eto.Drawing;
using Eto.Forms;

namespace Eto.StandIn
{
	class ApplicationBehaviour : Behaviour
	{
		public void Run()
		{
			Raise("OnInitialized", EventArgs.Empty);
			Loop.Run();
		}

		public void RunIteration() => Loop.RunIteration();

		public void Quit()
		{
			var e = new CancelEventArgs();
			Raise("OnTerminating", e);
			if (!e.Cancel)
				Loop.Stop();
		}

		public void AsyncInvoke(Action action) => Loop.Post(action);

		/// <summary>Runs <paramref name="action"/> on the loop's thread and waits for it; on that thread it runs at once.</summary>
		public void Invoke(Action action)
		{
			if (Loop.OnLoopThread)
			{
				action();
				return;
			}
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				Loop.Post(() =>
				{
					try { action(); }
					catch (Exception e) { error = e; }
					finally { done.Set(); }
				});
				done.Wait();
			}
			if (error != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
		}
	}

	/// <summary>Serves Eto's UITimer, whose Interval is in seconds, and the program's own, which counts
	/// it in milliseconds as the WinForms timer it stands for does (cursor 500, file watch 2000).</summary>
	class TimerBehaviour : Behaviour
	{
		public DateTime Due;

		double Seconds => Get<double>("Interval") / (Widget?.GetType().Assembly == typeof(Application).Assembly ? 1 : 1000);

		public void Start()
		{
			Due = DateTime.UtcNow.AddSeconds(Seconds);
			Loop.Schedule(this, true);
		}

		public void Stop() => Loop.Schedule(this, false);

		public void Tick()
		{
			Due = DateTime.UtcNow.AddSeconds(Seconds);
			Raise("OnElapsed", EventArgs.Empty);
		}
	}

	/// <summary>Forms and dialogs: Show raises Shown; Close raises Closing and Closed, and closing the main form quits.</summary>
	class WindowBehaviour : Behaviour
	{
		public void Show()
		{
			Values["Visible"] = true;
			Raise("OnShown", EventArgs.Empty);
		}

		public void Close()
		{
			var e = new CancelEventArgs();
			Raise("OnClosing", e);
			if (e.Cancel)
				return;
			Values["Visible"] = false;
			Raise("OnClosed", EventArgs.Empty);
			if (Widget == Application.Instance?.MainForm)
				Application.Instance.Quit();
		}

		/// <summary>Never blocks: shows, lets <see cref="StandInPlatform.DialogShown"/> act, carries out pending calls, and closes the dialog if still open.</summary>
		public void ShowModal()
		{
			Show();
			StandInPlatform.DialogShown?.Invoke((Dialog)Widget);
			Loop.RunIteration();
			if (Get<bool>("Visible"))
				Close();
		}

		public Task ShowModalAsync()
		{
			ShowModal();
			return Task.FromResult(0);
		}
	}

	class CommonDialogBehaviour : Behaviour
	{
		/// <summary>As a platform does, a chosen file is also the open dialog's whole selection (Filenames) when the answer chose no list.</summary>
		public DialogResult ShowDialog(Window parent)
		{
			var result = StandInPlatform.CommonDialogAnswer?.Invoke((CommonDialog)Widget) ?? DialogResult.Cancel;
			if (result == DialogResult.Ok && Widget is OpenFileDialog && Get<IEnumerable<string>>("Filenames") is List<string> names && names.Count == 0 && Get<string>("FileName").Length > 0)
				names.Add(Get<string>("FileName"));
			return result;
		}
	}

	class MessageBoxBehaviour : Behaviour
	{
		public DialogResult ShowDialog(Control parent)
		{
			var text = Get<string>("Text");
			StandInPlatform.Messages.Add(text);
			var answer = StandInPlatform.MessageBoxAnswer?.Invoke(text, Get<string>("Caption"));
			if (answer != null)
				return answer.Value;
			var yesNo = Get<MessageBoxButtons>("Buttons") == MessageBoxButtons.YesNo || Get<MessageBoxButtons>("Buttons") == MessageBoxButtons.YesNoCancel;
			switch (Get<MessageBoxDefaultButton>("DefaultButton"))
			{
				case MessageBoxDefaultButton.Cancel: return DialogResult.Cancel;
				case MessageBoxDefaultButton.No: return yesNo ? DialogResult.No : DialogResult.Cancel;
				default: return yesNo ? DialogResult.Yes : DialogResult.Ok;
			}
		}
	}

	/// <summary>One store for every Clipboard instance, as the system's clipboard is one.</summary>
	class ClipboardBehaviour : Behaviour
	{
		static readonly Dictionary<string, object> shared = new Dictionary<string, object>();

		public ClipboardBehaviour() : base(shared) { }

		public bool ContainsText => Get<string>("Text") != "";

		public void Clear()
		{
			shared.Remove("Text");
			shared.Remove("Html");
			shared.Remove("Image");
		}
	}

	/// <summary>
	/// The data of a drag and drop: keeps the text, html, image and files set on it, and data by
	/// type, and gives them back, as a native data object does.
	/// </summary>
	class DataObjectBehaviour : Behaviour
	{
		readonly Dictionary<string, object> byType = new Dictionary<string, object>();

		public bool ContainsText => !string.IsNullOrEmpty(Get<string>("Text"));
		public bool ContainsHtml => !string.IsNullOrEmpty(Get<string>("Html"));
		public bool ContainsImage => Get<Image>("Image") != null;
		public bool ContainsUris => Get<Uri[]>("Uris")?.Length > 0;

		public string[] Types => byType.Keys.ToArray();
		public bool Contains(string type) => byType.ContainsKey(type);
		public void SetString(string value, string type) => byType[type] = value;
		public string GetString(string type) => byType.TryGetValue(type, out var value) ? value as string : null;
		public void SetData(byte[] value, string type) => byType[type] = value;
		public byte[] GetData(string type) => byType.TryGetValue(type, out var value) ? value as byte[] : null;

		public void Clear()
		{
			byType.Clear();
			foreach (var name in new[] { "Text", "Html", "Image", "Uris" })
				Values.Remove(name);
		}
	}

	/// <summary>Selects the first page inserted, as a native tab control does.</summary>
	class TabControlBehaviour : Behaviour
	{
		public void InsertTab(int index, TabPage page)
		{
			if (Get<int>("SelectedIndex") < 0)
				Values["SelectedIndex"] = 0;
		}

		public void RemoveTab(int index, TabPage page)
		{
			if (Get<int>("SelectedIndex") >= ((TabControl)Widget).Pages.Count)
				Values["SelectedIndex"] = ((TabControl)Widget).Pages.Count - 1;
		}

		public void ClearTabs() => Values["SelectedIndex"] = -1;
	}

	class DrawableBehaviour : Behaviour
	{
		public bool SupportsCreateGraphics => true;

		public Graphics CreateGraphics() => new Graphics(new Bitmap(Math.Max(1, Width), Math.Max(1, Height), PixelFormat.Format32bppRgba));
	}

	class ScreensBehaviour : Behaviour
	{
		readonly Screen primary = new Screen((Screen.IHandler)HandlerProxy.Create(typeof(Screen.IHandler), new Behaviour()));

		public Screen PrimaryScreen => primary;

		public IEnumerable<Screen> Screens => new[] { primary };
	}

	/// <summary>Plain monospace metrics from the size: each character is 0.6 × size wide, a line 1.2 × size high.</summary>
	class FontBehaviour : Behaviour
	{
		public void Create(FontFamily family, float size, FontStyle style, FontDecoration decoration)
		{
			Values["Family"] = family;
			Values["Size"] = size;
			Values["FontStyle"] = style;
			Values["FontDecoration"] = decoration;
		}

		public void Create(SystemFont systemFont, float? size, FontDecoration decoration) => Create(new FontFamily(FontFamilies.MonospaceFamilyName), size ?? 10f, systemFont == SystemFont.Bold ? FontStyle.Bold : FontStyle.None, decoration);

		public void Create(FontTypeface typeface, float size, FontDecoration decoration) => Create(typeface.Family, size, typeface.FontStyle, decoration);

		public new float Size => Get<float>("Size");
		public string FamilyName => Get<FontFamily>("Family").Name;
		public float Ascent => Size * 0.8f;
		public float Descent => Size * 0.2f;
		public float Leading => Size * 0.2f;
		public float LineHeight => Size * 1.2f;
		public float Baseline => Ascent;
		public float XHeight => Size * 0.5f;
		public float UnderlinePosition => Size * 0.1f;
		public float UnderlineThickness => Size * 0.05f;

		public SizeF MeasureString(string text)
		{
			var lines = (text ?? "").Split('\n');
			return new SizeF(lines.Max(l => l.TrimEnd('\r').Length) * Size * 0.6f, lines.Length * LineHeight);
		}
	}

	class FontFamilyBehaviour : Behaviour
	{
		public void Create(string familyName) => Values["Name"] = familyName;

		public string LocalizedName => Get<string>("Name");
	}

	class FontsBehaviour : Behaviour
	{
		public IEnumerable<FontFamily> AvailableFontFamilies => new[] { FontFamilies.MonospaceFamilyName, FontFamilies.SansFamilyName, FontFamilies.SerifFamilyName }.Select(n => new FontFamily(n));

		public bool FontFamilyAvailable(string fontFamily) => true;
	}

	/// <summary>Measures text by its font; draws nothing except Clear, which fills the bitmap it was made on, and keeps the texts drawn.</summary>
	class GraphicsBehaviour : Behaviour
	{
		public readonly List<string> DrawnTexts = new List<string>();

		public void DrawText(FormattedText formattedText, PointF location) => DrawnTexts.Add(formattedText.Text);

		public void DrawText(Font font, Brush brush, float x, float y, string text) => DrawnTexts.Add(text);

		public void CreateFromImage(Bitmap image) => Values["Image"] = image;

		public SizeF MeasureString(Font font, string text) => font.MeasureString(text);

		public RectangleF ClipBounds => new RectangleF(Get<Bitmap>("Image")?.Size ?? Size.Empty);

		public IMatrix CurrentTransform => Matrix.Create();

		public void Clear(SolidBrush brush)
		{
			if (Get<Bitmap>("Image") is Bitmap image)
				((BitmapBehaviour)HandlerProxy.Of(image.Handler)).Fill(brush?.Color ?? Colors.Transparent);
		}
	}

	/// <summary>Keeps the pixels in memory; Save writes them as a real image file.</summary>
	class BitmapBehaviour : Behaviour
	{
		int[] pixels = new int[0];

		public void Create(int width, int height, PixelFormat pixelFormat)
		{
			Size = new Size(width, height);
			pixels = new int[width * height];
		}

		public void Create(int width, int height, Graphics graphics) => Create(width, height, PixelFormat.Format32bppRgba);

		public void Create(Image image, int width, int height, ImageInterpolation interpolation) => Create(width, height, PixelFormat.Format32bppRgba);

		public void Create(string fileName)
		{
			using (var stream = File.OpenRead(fileName))
				Create(stream);
		}

		public void Create(Stream stream)
		{
			using (var image = new System.Drawing.Bitmap(stream))
			{
				Create(image.Width, image.Height, PixelFormat.Format32bppRgba);
				for (int i = 0; i < pixels.Length; i++)
					pixels[i] = image.GetPixel(i % Width, i / Width).ToArgb();
			}
		}

		public Color GetPixel(int x, int y) => Color.FromArgb(pixels[y * Width + x]);

		public void Fill(Color color)
		{
			for (int i = 0; i < pixels.Length; i++)
				pixels[i] = color.ToArgb();
		}

		public Bitmap Clone(Rectangle? rectangle)
		{
			var area = rectangle ?? new Rectangle(Size);
			var copy = new Bitmap(area.Width, area.Height, PixelFormat.Format32bppRgba);
			var target = (BitmapBehaviour)HandlerProxy.Of(copy.Handler);
			for (int i = 0; i < target.pixels.Length; i++)
				target.pixels[i] = pixels[(area.Y + i / area.Width) * Width + area.X + i % area.Width];
			return copy;
		}

		public void Save(string fileName, ImageFormat format)
		{
			using (var stream = File.Create(fileName))
				Save(stream, format);
		}

		public void Save(Stream stream, ImageFormat format)
		{
			using (var image = new System.Drawing.Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
			{
				for (int i = 0; i < pixels.Length; i++)
					image.SetPixel(i % Width, i / Width, System.Drawing.Color.FromArgb(pixels[i]));
				var formats = new Dictionary<ImageFormat, System.Drawing.Imaging.ImageFormat>
				{
					[ImageFormat.Jpeg] = System.Drawing.Imaging.ImageFormat.Jpeg, [ImageFormat.Bitmap] = System.Drawing.Imaging.ImageFormat.Bmp,
					[ImageFormat.Gif] = System.Drawing.Imaging.ImageFormat.Gif, [ImageFormat.Tiff] = System.Drawing.Imaging.ImageFormat.Tiff,
				};
				image.Save(stream, formats.TryGetValue(format, out var f) ? f : System.Drawing.Imaging.ImageFormat.Png);
			}
		}
	}
}
