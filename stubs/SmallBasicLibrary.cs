// A stand-in for Small Basic's runtime library (SmallBasicLibrary.dll), which no registry serves:
// only the members that the game calls, drawing in a Windows Forms window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
	public delegate void SmallBasicCallback();

	public struct Primitive
	{
		private readonly string text;

		private Primitive(string text)
		{
			this.text = text;
		}

		internal double Number
		{
			get
			{
				double number;
				double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
				return number;
			}
		}

		public override string ToString()
		{
			return text ?? "";
		}

		public static implicit operator Primitive(string text)
		{
			return new Primitive(text);
		}

		public static implicit operator Primitive(double number)
		{
			return new Primitive(number.ToString(CultureInfo.InvariantCulture));
		}

		public static implicit operator Primitive(bool value)
		{
			return new Primitive(value ? "True" : "False");
		}

		/// <summary>
		/// Plus always adds as numbers in this stub, and text that does not parse counts as 0;
		/// Small Basic's own Primitive joins non-numeric text as a string instead.
		/// </summary>
		public static Primitive operator +(Primitive a, Primitive b)
		{
			return a.Number + b.Number;
		}

		public static Primitive operator -(Primitive a, Primitive b)
		{
			return a.Number - b.Number;
		}

		public static bool operator <(Primitive a, Primitive b)
		{
			return a.Number < b.Number;
		}

		public static bool operator >(Primitive a, Primitive b)
		{
			return a.Number > b.Number;
		}

		/// <summary>
		/// Equality compares only the numeric values, so any two non-numeric texts count as equal
		/// in this stub, unlike Small Basic, which compares such text as strings.
		/// </summary>
		public static bool operator ==(Primitive a, Primitive b)
		{
			return a.Number == b.Number;
		}

		public static bool operator !=(Primitive a, Primitive b)
		{
			return a.Number != b.Number;
		}

		public static Primitive op_Or(Primitive a, Primitive b)
		{
			return ConvertToBoolean(a) || ConvertToBoolean(b);
		}

		public static bool ConvertToBoolean(Primitive value)
		{
			return value.text == "True";
		}
	}

	internal sealed class Window : Form
	{
		private readonly Dictionary<string, RectangleF> shapes = new Dictionary<string, RectangleF>();

		internal Window()
		{
			DoubleBuffered = true;
		}

		internal void Place(string name, PointF location, SizeF size)
		{
			shapes[name] = new RectangleF(location, size);
			Invalidate();
		}

		internal void MoveShape(string name, PointF location)
		{
			RectangleF shape;
			if (shapes.TryGetValue(name, out shape))
			{
				Place(name, location, shape.Size);
			}
		}

		/// <summary>
		/// Every shape is filled SlateBlue whatever colours the program sets, since this stub keeps
		/// no brush or pen colours.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			foreach (KeyValuePair<string, RectangleF> shape in shapes)
			{
				if (shape.Key.StartsWith("Ellipse"))
				{
					e.Graphics.FillEllipse(Brushes.SlateBlue, shape.Value);
				}
				else
				{
					e.Graphics.FillRectangle(Brushes.SlateBlue, shape.Value);
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			GraphicsWindow.OnMouseMove(e.X);
		}
	}

	public static class GraphicsWindow
	{
		internal static Window window;
		private static Primitive mouseX;

		public static event SmallBasicCallback MouseMove;

		public static Primitive Title
		{
			set
			{
				Run(() => window.Text = value.ToString());
			}
		}

		public static Primitive BackgroundColor
		{
			set
			{
				Run(() => window.BackColor = Color.FromName(value.ToString()));
			}
		}

		public static Primitive Width
		{
			set
			{
				Run(() => window.ClientSize = new Size((int)value.Number, window.ClientSize.Height));
			}
		}

		public static Primitive Height
		{
			get
			{
				return window.ClientSize.Height;
			}
			set
			{
				Run(() => window.ClientSize = new Size(window.ClientSize.Width, (int)value.Number));
			}
		}

		public static Primitive MouseX
		{
			get
			{
				return mouseX;
			}
		}

		public static void ShowMessage(Primitive text, Primitive title)
		{
			Run(() => MessageBox.Show(window, text.ToString(), title.ToString()));
		}

		internal static void Run(Action action)
		{
			window.Invoke(action);
		}

		internal static void OnMouseMove(int x)
		{
			mouseX = x;
			if (MouseMove != null)
			{
				MouseMove();
			}
		}
	}

	public static class Shapes
	{
		private static int count;

		public static Primitive AddRectangle(Primitive width, Primitive height)
		{
			return Add("Rectangle", width, height);
		}

		public static Primitive AddEllipse(Primitive width, Primitive height)
		{
			return Add("Ellipse", width, height);
		}

		public static void Move(Primitive name, Primitive x, Primitive y)
		{
			PointF location = new PointF((float)x.Number, (float)y.Number);
			GraphicsWindow.Run(() => GraphicsWindow.window.MoveShape(name.ToString(), location));
		}

		private static Primitive Add(string kind, Primitive width, Primitive height)
		{
			string name = kind + ++count;
			GraphicsWindow.Run(() => GraphicsWindow.window.Place(name, PointF.Empty, new SizeF((float)width.Number, (float)height.Number)));
			return name;
		}
	}

	public static class Math
	{
		private static readonly Random random = new Random();

		public static Primitive GetRandomNumber(Primitive maxNumber)
		{
			return random.Next(1, (int)maxNumber.Number + 1);
		}
	}

	public static class Program
	{
		public static void Delay(Primitive milliseconds)
		{
			Thread.Sleep((int)milliseconds.Number);
		}

		public static void End()
		{
			Environment.Exit(0);
		}
	}

	public static class TextWindow
	{
		/// <summary>
		/// Empty in this stub; Small Basic waits for a key press here when its text window is
		/// showing.
		/// </summary>
		public static void PauseIfVisible()
		{
		}
	}

	namespace Internal
	{
		public static class SmallBasicApplication
		{
			private static Thread thread;

			public static void BeginProgram()
			{
				ManualResetEvent shown = new ManualResetEvent(false);
				thread = new Thread(() =>
				{
					GraphicsWindow.window = new Window();
					GraphicsWindow.window.Shown += (sender, e) => shown.Set();
					Application.Run(GraphicsWindow.window);
				});
				thread.Start();
				shown.WaitOne();
			}

			public static void EndProgram()
			{
				thread.Join();
			}
		}
	}
}
