using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using FVIL.Data;
using FVIL.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ColorExtraction_Sample.Tests
{
	/// <summary>
	/// Runs a test on a UI thread of its own and answers the modal windows that the form opens,
	/// as a user would (Mono's file dialog and message box are forms in Application.OpenForms).
	/// </summary>
	internal static class Ui
	{
		public static void Run(Action test)
		{
			Exception error = null;
			Thread thread = new Thread(() =>
			{
				try { test(); }
				catch (Exception ex) { error = ex is TargetInvocationException ? ex.InnerException : ex; }
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the test hung");
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		/// <summary>Runs action while answering every visible window that match picks out.</summary>
		public static int Answering(Func<Form, bool> match, Action<Form> answer, Action action)
		{
			int answered = 0;
			HashSet<Form> seen = new HashSet<Form>();
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
			{
				timer.Tick += (s, e) =>
				{
					Form form = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Visible && match(f) && !seen.Contains(f));
					if (form == null)
						return;
					seen.Add(form);
					answered++;
					answer(form);
				};
				timer.Start();
				action();
			}
			return answered;
		}

		/// <summary>Types path into the open or save file dialog and presses its button.</summary>
		public static int ChooseFile(string path, Action action)
		{
			return Answering(f => f.GetType().Name == "DialogForm", f =>
			{
				Controls<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				Controls<Button>(f).First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
			}, action);
		}

		/// <summary>Closes every message box that action shows, and gives their texts.</summary>
		public static List<string> MessageBoxes(Action action)
		{
			List<string> texts = new List<string>();
			Answering(f => f.GetType().Name == "MessageBoxForm", f =>
			{
				texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
				f.Close();
			}, action);
			return texts;
		}

		public static void PumpUntil(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public static IEnumerable<T> Controls<T>(Control parent) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				if (c is T)
					yield return (T)c;
				foreach (T inner in Controls<T>(c))
					yield return inner;
			}
		}

		/// <summary>Writes a PNG whose pixel (x, y) has colours[y][x] as R, G, B.</summary>
		public static string Png(int[][][] colours)
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
			using (Bitmap bitmap = new Bitmap(colours[0].Length, colours.Length, PixelFormat.Format24bppRgb))
			{
				for (int y = 0; y < colours.Length; y++)
					for (int x = 0; x < colours[y].Length; x++)
						bitmap.SetPixel(x, y, Color.FromArgb(colours[y][x][0], colours[y][x][1], colours[y][x][2]));
				bitmap.Save(path, ImageFormat.Png);
			}
			return path;
		}
	}

	/// <summary>
	/// The main form, started behind the licence dialog: the test calls its Load handler
	/// itself, then drives the other handlers as the buttons would.
	/// </summary>
	internal sealed class FormDriver : IDisposable
	{
		public readonly Form_ColorExtraction_Sample Form = new Form_ColorExtraction_Sample();

		public FormDriver()
		{
			Call("Form_ColorExtraction_Sample_Load");
		}

		public void Call(string handler)
		{
			typeof(Form_ColorExtraction_Sample).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Form, new object[] { Form, EventArgs.Empty });
		}

		public T Get<T>(string field)
		{
			return (T)typeof(Form_ColorExtraction_Sample).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public void LoadFile(string path)
		{
			Assert.Equal(1, Ui.ChooseFile(path, () => Call("ButtonLoadFile_Click")));
		}

		/// <summary>Checks 色票処理範囲設定 and drags on the view from one image pixel to another.</summary>
		public void MarkArea(int x0, int y0, int x1, int y1)
		{
			Get<CheckBox>("CheckBoxSetArea").Checked = true;
			DragOnView(ViewPoint(x0, y0), ViewPoint(x1, y1));
		}

		public Point ViewPoint(int x, int y)
		{
			double mag = Get<CFviImageView>("cFviImageView1").Display.Magnification;
			return new Point((int)((x + 0.5) * mag), (int)((y + 0.5) * mag));
		}

		public void DragOnView(Point from, Point to)
		{
			CFviImageView view = Get<CFviImageView>("cFviImageView1");
			Mouse(view, "OnMouseDown", from);
			Mouse(view, "OnMouseMove", to);
			Mouse(view, "OnMouseUp", to);
		}

		private static void Mouse(Control view, string method, Point p)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
		}

		/// <summary>The pixels of one of the form's images, R, G, B interleaved.</summary>
		public byte[] Pixels(string image)
		{
			return (byte[])typeof(CFviImage).GetField("pixels", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Get<CFviImage>(image));
		}

		public void Dispose()
		{
			Form.Dispose();
		}
	}
}
