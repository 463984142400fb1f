/// <summary>
/// Runs a paddle-and-ball game in the Small Basic graphics window. _Main sets up the window, a 200
/// by 20 rectangle in bar and a 20 by 20 ellipse in top, then loops, moving the ball 5 pixels on
/// each axis every 10 ms. move runs on each mouse move and puts the bar under the pointer. It
/// writes barx, which the loop turns into barxx to test whether the ball landed on the bar. The
/// static fields are the state shared by the loop and that callback, and yon holds one of four
/// diagonal directions, switched when the ball nears a window edge.
/// </summary>
internal sealed class _SmallBasicProgram
{
	private static Microsoft.SmallBasic.Library.Primitive topx;
	private static Microsoft.SmallBasic.Library.Primitive bar;
	private static Microsoft.SmallBasic.Library.Primitive top;
	private static Microsoft.SmallBasic.Library.Primitive barx;
	private static Microsoft.SmallBasic.Library.Primitive bary;
	private static Microsoft.SmallBasic.Library.Primitive topy;
	private static Microsoft.SmallBasic.Library.Primitive yon;
	private static Microsoft.SmallBasic.Library.Primitive i;
	private static Microsoft.SmallBasic.Library.Primitive barxx;
	internal static void _Main()
	{
		Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
		Microsoft.SmallBasic.Library.GraphicsWindow.Title = (Microsoft.SmallBasic.Library.Primitive)"az yakan çok kaçan top";
		Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = (Microsoft.SmallBasic.Library.Primitive)"Yellow";
		Microsoft.SmallBasic.Library.GraphicsWindow.Width = (Microsoft.SmallBasic.Library.Primitive)1000.0;
		Microsoft.SmallBasic.Library.GraphicsWindow.Height = (Microsoft.SmallBasic.Library.Primitive)700.0;
		// The handler must be attached before the loop starts, since after this point barx changes
		// only through move.
		Microsoft.SmallBasic.Library.GraphicsWindow.MouseMove += new Microsoft.SmallBasic.Library.SmallBasicCallback(move);
		bar = Microsoft.SmallBasic.Library.Shapes.AddRectangle((Microsoft.SmallBasic.Library.Primitive)200.0, (Microsoft.SmallBasic.Library.Primitive)20.0);
		top = Microsoft.SmallBasic.Library.Shapes.AddEllipse((Microsoft.SmallBasic.Library.Primitive)20.0, (Microsoft.SmallBasic.Library.Primitive)20.0);
		barx = Microsoft.SmallBasic.Library.GraphicsWindow.MouseX;
		bary = Microsoft.SmallBasic.Library.GraphicsWindow.Height;
		Microsoft.SmallBasic.Library.Shapes.Move(bar, (Microsoft.SmallBasic.Library.Primitive)0.0, bary - (Microsoft.SmallBasic.Library.Primitive)20.0);
		// The ball starts at the top, at a random x shifted 100 pixels to the right of the random
		// value.
		topx = Microsoft.SmallBasic.Library.Math.GetRandomNumber((Microsoft.SmallBasic.Library.Primitive)700.0) + (Microsoft.SmallBasic.Library.Primitive)100.0;
		topy = (Microsoft.SmallBasic.Library.Primitive)0.0;
		yon = (Microsoft.SmallBasic.Library.Primitive)2.0;
		// The shown code never changes i, so the loop keeps running until Program.End is called on
		// a miss.
		i = (Microsoft.SmallBasic.Library.Primitive)1.0;
		while (true)
		{
			if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i < (Microsoft.SmallBasic.Library.Primitive)2.0)))
			{
				break;
			}
			// barxx is the bar's left edge, because move draws the bar 100 pixels left of the
			// pointer; for example, barx 500 gives a bar from 400 to 600.
			barxx = barx - (Microsoft.SmallBasic.Library.Primitive)100.0;
			// Past y 650 the ball counts as missed unless topx lies within barxx to barxx plus
			// 200, both ends included; with barxx 400, topx 610 ends the game and topx 600 does
			// not.
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((topy > (Microsoft.SmallBasic.Library.Primitive)650.0)))
			{
				if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Primitive.op_Or((topx > barxx + (Microsoft.SmallBasic.Library.Primitive)200.0), (topx < barxx))))
				{
					Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage((Microsoft.SmallBasic.Library.Primitive)"yandınız!", (Microsoft.SmallBasic.Library.Primitive)"game ovva");
					Microsoft.SmallBasic.Library.Program.Delay((Microsoft.SmallBasic.Library.Primitive)500.0);
					Microsoft.SmallBasic.Library.Program.End();
				}
			}
			// Direction codes are 1 for right and up, 2 for right and down, 3 for left and down,
			// and 4 for left and up. The four checks are separate ifs in this order, so a
			// direction set in one block can run in a later block of the same pass and move the
			// ball twice.
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(yon == (Microsoft.SmallBasic.Library.Primitive)1.0))
			{
				topx += (Microsoft.SmallBasic.Library.Primitive)5.0;
				topy -= (Microsoft.SmallBasic.Library.Primitive)5.0;
				Microsoft.SmallBasic.Library.Shapes.Move(top, topx, topy);
				if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((topy < (Microsoft.SmallBasic.Library.Primitive)10.0)))
				{
					yon = (Microsoft.SmallBasic.Library.Primitive)2.0;
				}
				if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((topx > (Microsoft.SmallBasic.Library.Primitive)970.0)))
				{
					yon = (Microsoft.SmallBasic.Library.Primitive)4.0;
				}
			}
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(yon == (Microsoft.SmallBasic.Library.Primitive)2.0))
			{
				topx += (Microsoft.SmallBasic.Library.Primitive)5.0;
				topy += (Microsoft.SmallBasic.Library.Primitive)5.0;
				Microsoft.SmallBasic.Library.Shapes.Move(top, topx, topy);
				if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((topx > (Microsoft.SmallBasic.Library.Primitive)970.0)))
				{
					yon = (Microsoft.SmallBasic.Library.Primitive)3.0;
				}
				// Going below y 670 bounces the ball upward, but the miss test above has already
				// run on any pass where topy was over 650.
				if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((topy > (Microsoft.SmallBasic.Library.Primitive)670.0)))
				{
					yon = (Microsoft.SmallBasic.Library.Primitive)1.0;
				}
			}
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(yon == (Microsoft.SmallBasic.Library.Primitive)3.0))
			{
				topx -= (Microsoft.SmallBasic.Library.Primitive)5.0;
				topy += (Microsoft.SmallBasic.Library.Primitive)5.0;
				Microsoft.SmallBasic.Library.Shapes.Move(top, topx, topy);
				if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((topy > (Microsoft.SmallBasic.Library.Primitive)670.0)))
				{
					yon = (Microsoft.SmallBasic.Library.Primitive)4.0;
				}
				if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((topx < (Microsoft.SmallBasic.Library.Primitive)10.0)))
				{
					yon = (Microsoft.SmallBasic.Library.Primitive)2.0;
				}
			}
			if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(yon == (Microsoft.SmallBasic.Library.Primitive)4.0))
			{
				topx -= (Microsoft.SmallBasic.Library.Primitive)5.0;
				topy -= (Microsoft.SmallBasic.Library.Primitive)5.0;
				Microsoft.SmallBasic.Library.Shapes.Move(top, topx, topy);
				if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((topx < (Microsoft.SmallBasic.Library.Primitive)10.0)))
				{
					yon = (Microsoft.SmallBasic.Library.Primitive)1.0;
				}
				if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((topy < (Microsoft.SmallBasic.Library.Primitive)10.0)))
				{
					yon = (Microsoft.SmallBasic.Library.Primitive)3.0;
				}
			}
			// Each pass moves the ball 5 pixels per axis, or more when a direction change lets a
			// second block run, and then waits 10 ms.
			Microsoft.SmallBasic.Library.Program.Delay((Microsoft.SmallBasic.Library.Primitive)10.0);
		}
		Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
		Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
	}
	internal static void move()
	{
		barx = Microsoft.SmallBasic.Library.GraphicsWindow.MouseX;
		bary = Microsoft.SmallBasic.Library.GraphicsWindow.Height;
		// The bar is centred on the pointer's x and drawn 20 pixels, its own height, above the
		// window's bottom, with Height read again on each call.
		Microsoft.SmallBasic.Library.Shapes.Move(bar, barx - (Microsoft.SmallBasic.Library.Primitive)100.0, bary - (Microsoft.SmallBasic.Library.Primitive)20.0);
	}
}
