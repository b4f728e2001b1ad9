/*
 * Builds closed outline shapes (stars, triangles and polygons) whose geometry is computed fresh
 * from Bounds on every call rather than stored. Each class has a private CreateShapePath that
 * returns a new GraphicsPath, and its Draw, DrawGhost and HitTest all go through it, so the
 * painted, previewed and clickable outlines agree. Draw fills with FillColor and then strokes with
 * LineColor at the LineSettings width. DrawGhost strokes a dashed one-pixel black pen, and HitTest
 * accepts a point inside the fill or under that same stroke, so a resize needs only Bounds to
 * change.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace SelsaRo
{

	[Serializable]
	public class ShapeFivePtStar : Shape
	{
		/// <summary>
		/// Star vertices come from StarPoints, given the Bounds, the number of points and the inner
		/// ratio, and all of them go into one polyline.
		/// </summary>
		private GraphicsPath CreateShapePath()
		{
			GraphicsPath gp = new GraphicsPath();
			// 0.382 is the inner ratio of a regular five-pointed star.
			gp.AddLines(StarPoints(Bounds, 5, 0.382f));
			return gp;
		}
		//=====================================================================
		public override void Draw(Graphics g)
		{
			// The fill is painted first so the stroke lies on top of it; swapping the two calls
			// would let the fill cover the inner half of a wide line.
			GraphicsPath gp = CreateShapePath();
			g.FillPath(FillColor.GetBrush(Bounds), gp);
			g.DrawPath(LineColor.GetPen(Bounds, LineSettings.Width), gp);
		}

		//=====================================================================
		public override void DrawGhost(System.Drawing.Graphics g)
		{
			// The ghost ignores FillColor, LineColor and LineSettings, so every shape's preview
			// uses the same thin dashed outline.
			Pen p = new Pen(Color.Black, 1);
			p.DashStyle = DashStyle.Dash;
			GraphicsPath gp = CreateShapePath();
			g.DrawPath(p, gp);
			// The pen and path made here are released at once, since both are rebuilt on each
			// ghost draw.
			p.Dispose();
			gp.Dispose();
		}

		//=====================================================================
		public override bool HitTest(Graphics g, PointF p)
		{
			// The interior is tested first: IsVisible covers every point the fill would paint, so
			// a click inside the shape succeeds without the pen test.
			GraphicsPath sPath = CreateShapePath();
			//Test if point is in path
			if (sPath.IsVisible(p))
				return true;

			//check edges
			Pen pen = LineColor.GetPen(Bounds, LineSettings.Width);
			// A point just outside the fill still hits when it lies under the stroke; with a line
			// width of 10 the band reaches about 5 units past each edge.
			if (sPath.IsOutlineVisible(p, pen)) return true;
			return false;
		}
	} //ShapeFivePtStar

	[Serializable]
	public class ShapeSixPtStar : Shape
	{
		/// <summary>
		/// The path is built the same way as the five-point star's, differing only in the point
		/// count and inner ratio passed to StarPoints.
		/// </summary>
		private GraphicsPath CreateShapePath()
		{
			GraphicsPath gp = new GraphicsPath();
			// 0.577 is the inner ratio of two crossed equilateral triangles.
			gp.AddLines(StarPoints(Bounds, 6, 0.577f));
			return gp;
		}
		//=====================================================================
		public override void Draw(Graphics g)
		{
			GraphicsPath gp = CreateShapePath();
			g.FillPath(FillColor.GetBrush(Bounds), gp);
			g.DrawPath(LineColor.GetPen(Bounds, LineSettings.Width), gp);
		}

		//=====================================================================
		public override void DrawGhost(System.Drawing.Graphics g)
		{
			Pen p = new Pen(Color.Black, 1);
			p.DashStyle = DashStyle.Dash;
			GraphicsPath gp = CreateShapePath();
			g.DrawPath(p, gp);
			p.Dispose();
			gp.Dispose();
		}

		//=====================================================================
		public override bool HitTest(Graphics g, PointF p)
		{
			GraphicsPath sPath = CreateShapePath();
			//Test if point is in path
			if (sPath.IsVisible(p))
				return true;

			//check edges
			Pen pen = LineColor.GetPen(Bounds, LineSettings.Width);
			if (sPath.IsOutlineVisible(p, pen)) return true;
			return false;
		}
	} //ShapeSixPtStar

	[Serializable]
	public class ShapeRightTriangle : Shape
	{
		private GraphicsPath CreateShapePath()
		{
			GraphicsPath gp = new GraphicsPath();
			// The right angle sits at the bottom-left corner: the polyline runs top-left,
			// bottom-right, bottom-left and back to top-left, so the hypotenuse is the diagonal of
			// Bounds.
			PointF[] Points = new PointF[] {
				new PointF(Bounds.Left, Bounds.Top),
				new PointF(Bounds.Right, Bounds.Bottom),
				new PointF(Bounds.Left, Bounds.Bottom),
				new PointF(Bounds.Left, Bounds.Top)
			};

			gp.AddLines(Points);
			return gp;
		}
		//=====================================================================
		public override void Draw(Graphics g)
		{
			GraphicsPath gp = CreateShapePath();
			g.FillPath(FillColor.GetBrush(Bounds), gp);
			g.DrawPath(LineColor.GetPen(Bounds, LineSettings.Width), gp);
		}

		//=====================================================================
		public override void DrawGhost(System.Drawing.Graphics g)
		{
			Pen p = new Pen(Color.Black, 1);
			p.DashStyle = DashStyle.Dash;
			GraphicsPath gp = CreateShapePath();
			g.DrawPath(p, gp);
			p.Dispose();
			gp.Dispose();
		}

		//=====================================================================
		public override bool HitTest(Graphics g, PointF p)
		{
			GraphicsPath sPath = CreateShapePath();
			//Test if point is in path
			if (sPath.IsVisible(p))
				return true;

			//check edges
			Pen pen = LineColor.GetPen(Bounds, LineSettings.Width);
			if (sPath.IsOutlineVisible(p, pen)) return true;
			return false;
		}
	} //ShapeRightTriangle

	[Serializable]
	public class ShapeIsoscelesTriangle : Shape
	{
		private GraphicsPath CreateShapePath()
		{
			GraphicsPath gp = new GraphicsPath();
			// The apex is at the horizontal centre of the top edge, so for Bounds from x 10 to 50
			// it lands at x 30, while the base spans the whole bottom edge.
			PointF[] Points = new PointF[] {
				new PointF((Bounds.Left + Bounds.Right)/2, Bounds.Top),
				new PointF(Bounds.Right, Bounds.Bottom),
				new PointF(Bounds.Left, Bounds.Bottom),
				new PointF((Bounds.Left + Bounds.Right)/2, Bounds.Top)
			};

			// Repeating the apex as the last point makes the stroked outline meet itself, because
			// AddLines leaves the figure open even though FillPath fills it as closed.
			gp.AddLines(Points);
			return gp;
		}
		//=====================================================================
		public override void Draw(Graphics g)
		{
			GraphicsPath gp = CreateShapePath();
			g.FillPath(FillColor.GetBrush(Bounds), gp);
			g.DrawPath(LineColor.GetPen(Bounds, LineSettings.Width), gp);
		}

		//=====================================================================
		public override void DrawGhost(System.Drawing.Graphics g)
		{
			Pen p = new Pen(Color.Black, 1);
			p.DashStyle = DashStyle.Dash;
			GraphicsPath gp = CreateShapePath();
			g.DrawPath(p, gp);
			p.Dispose();
			gp.Dispose();
		}

		//=====================================================================
		public override bool HitTest(Graphics g, PointF p)
		{
			GraphicsPath sPath = CreateShapePath();
			//Test if point is in path
			if (sPath.IsVisible(p))
				return true;

			//check edges
			Pen pen = LineColor.GetPen(Bounds, LineSettings.Width);
			if (sPath.IsOutlineVisible(p, pen)) return true;
			return false;
		}
	} //Isosceles

	[Serializable]
	public class ShapePentagon : Shape
	{
		private GraphicsPath CreateShapePath()
		{
			GraphicsPath gp = new GraphicsPath();
			PointF[] Points = new PointF[6];
			float a = 0;
			// Vertices lie on the ellipse inscribed in Bounds, centred at Left + Width/2 and Top +
			// Height/2. The first is at angle 0, the middle of the right edge: for Bounds
			// 0,0,100,100 that is (100, 50), and the second is near (65.5, 97.6). Because screen y
			// grows downward the vertices advance clockwise, and the pentagon points right rather
			// than up.
			for (int i = 0; i < 5; i++) {
				Points[i] = new PointF(
				Bounds.Left + (Bounds.Width / 2) * (float)Math.Cos(a) + Bounds.Width / 2,
				Bounds.Top + (Bounds.Height / 2) * (float)Math.Sin(a) + Bounds.Height / 2);
				// 1.2566371 radians is a fifth of a full turn (2π/5), the step between
				// neighbouring vertices.
				a += (float)1.2566371;
			}
			// Copying the first vertex into the sixth slot closes the stroke; without it DrawPath
			// would leave out the edge from the fifth vertex back to the first.
			Points[5] = Points[0];
			gp.AddLines(Points);
			return gp;
		}
		//=====================================================================
		public override void Draw(Graphics g)
		{
			GraphicsPath gp = CreateShapePath();
			g.FillPath(FillColor.GetBrush(Bounds), gp);
			g.DrawPath(LineColor.GetPen(Bounds, LineSettings.Width), gp);
		}

		//=====================================================================
		public override void DrawGhost(System.Drawing.Graphics g)
		{
			Pen p = new Pen(Color.Black, 1);
			p.DashStyle = DashStyle.Dash;
			GraphicsPath gp = CreateShapePath();
			g.DrawPath(p, gp);
			p.Dispose();
			gp.Dispose();
		}

		//=====================================================================
		public override bool HitTest(Graphics g, PointF p)
		{
			GraphicsPath sPath = CreateShapePath();
			//Test if point is in path
			if (sPath.IsVisible(p))
				return true;

			//check edges
			Pen pen = LineColor.GetPen(Bounds, LineSettings.Width);
			if (sPath.IsOutlineVisible(p, pen)) return true;
			return false;
		}
	} //ShapePentagon

	[Serializable]
	public class ShapeHexagon : Shape
	{
		private GraphicsPath CreateShapePath()
		{
			GraphicsPath gp = new GraphicsPath();
			float b, c;
			// b is a quarter of the width, so the top and bottom edges take the middle half, and c
			// is half the height, putting the side points at mid-height. For Bounds 0,0,100,60 the
			// vertices are (25,0), (75,0), (100,30), (75,60), (25,60) and (0,30).
			b = (Bounds.Right - Bounds.Left) / 4;
			c = (Bounds.Bottom - Bounds.Top) / 2;
			PointF[] Points = new PointF[] {
				new PointF(Bounds.Left + b, Bounds.Top),
				new PointF(Bounds.Right - b, Bounds.Top),
				new PointF(Bounds.Right, Bounds.Top + c),
				new PointF(Bounds.Right - b, Bounds.Bottom),
				new PointF(Bounds.Left + b, Bounds.Bottom),
				new PointF(Bounds.Left, Bounds.Top + c),
				new PointF(Bounds.Left + b, Bounds.Top)
			};

			gp.AddLines(Points);
			return gp;
		}
		//=====================================================================
		public override void Draw(Graphics g)
		{
			GraphicsPath gp = CreateShapePath();
			g.FillPath(FillColor.GetBrush(Bounds), gp);
			g.DrawPath(LineColor.GetPen(Bounds, LineSettings.Width), gp);
		}

		//=====================================================================
		public override void DrawGhost(System.Drawing.Graphics g)
		{
			Pen p = new Pen(Color.Black, 1);
			p.DashStyle = DashStyle.Dash;
			GraphicsPath gp = CreateShapePath();
			g.DrawPath(p, gp);
			p.Dispose();
			gp.Dispose();
		}

		//=====================================================================
		public override bool HitTest(Graphics g, PointF p)
		{
			GraphicsPath sPath = CreateShapePath();
			//Test if point is in path
			if (sPath.IsVisible(p))
				return true;

			//check edges
			Pen pen = LineColor.GetPen(Bounds, LineSettings.Width);
			if (sPath.IsOutlineVisible(p, pen)) return true;
			return false;
		}
	} //ShapeHexagon

	[Serializable]
	public class ShapeOctagon : Shape
	{
		private GraphicsPath CreateShapePath()
		{
			GraphicsPath gp = new GraphicsPath();
			float b, c;
			// Each corner is cut by a third of the width and a third of the height: for Bounds
			// 0,0,90,60 the top edge runs from x 30 to 60 and the right edge from y 20 to 40. The
			// diagonal edges are at 45 degrees only when Bounds is square.
			b = (Bounds.Right - Bounds.Left) / 3;
			c = (Bounds.Bottom - Bounds.Top) / 3;
			PointF[] Points = new PointF[] {
				new PointF(Bounds.Left + b, Bounds.Top),
				new PointF(Bounds.Right - b, Bounds.Top),
				new PointF(Bounds.Right, Bounds.Top + c),
				new PointF(Bounds.Right, Bounds.Bottom - c),
				new PointF(Bounds.Right - b, Bounds.Bottom),
				new PointF(Bounds.Left + b, Bounds.Bottom),
				new PointF(Bounds.Left, Bounds.Bottom - c),
				new PointF(Bounds.Left, Bounds.Top + c),
				new PointF(Bounds.Left + b, Bounds.Top)
			};

			gp.AddLines(Points);
			return gp;
		}
		//=====================================================================
		public override void Draw(Graphics g)
		{
			GraphicsPath gp = CreateShapePath();
			g.FillPath(FillColor.GetBrush(Bounds), gp);
			g.DrawPath(LineColor.GetPen(Bounds, LineSettings.Width), gp);
		}

		//=====================================================================
		public override void DrawGhost(System.Drawing.Graphics g)
		{
			Pen p = new Pen(Color.Black, 1);
			p.DashStyle = DashStyle.Dash;
			GraphicsPath gp = CreateShapePath();
			g.DrawPath(p, gp);
			p.Dispose();
			gp.Dispose();
		}

		//=====================================================================
		public override bool HitTest(Graphics g, PointF p)
		{
			GraphicsPath sPath = CreateShapePath();
			//Test if point is in path
			if (sPath.IsVisible(p))
				return true;

			//check edges
			Pen pen = LineColor.GetPen(Bounds, LineSettings.Width);
			if (sPath.IsOutlineVisible(p, pen)) return true;
			return false;
		}
	} //ShapeOctagon

	[Serializable]
	public class ShapeParallelogram : Shape
	{
		private GraphicsPath CreateShapePath()
		{
			GraphicsPath gp = new GraphicsPath();
			float b;
			// The slant is a third of the width, with the top edge shifted right and the bottom
			// edge left by b. For Bounds 0,0,90,40 the top runs from x 30 to 90 and the bottom
			// from 0 to 60.
			b = (Bounds.Right - Bounds.Left) / 3;
			PointF[] Points = new PointF[] {
				new PointF(Bounds.Left + b, Bounds.Top),
				new PointF(Bounds.Right, Bounds.Top),
				new PointF(Bounds.Right - b, Bounds.Bottom),
				new PointF(Bounds.Left, Bounds.Bottom),
				new PointF(Bounds.Left + b, Bounds.Top)
			};

			gp.AddLines(Points);
			return gp;
		}
		//=====================================================================
		public override void Draw(Graphics g)
		{
			GraphicsPath gp = CreateShapePath();
			g.FillPath(FillColor.GetBrush(Bounds), gp);
			g.DrawPath(LineColor.GetPen(Bounds, LineSettings.Width), gp);
		}

		//=====================================================================
		public override void DrawGhost(System.Drawing.Graphics g)
		{
			Pen p = new Pen(Color.Black, 1);
			p.DashStyle = DashStyle.Dash;
			GraphicsPath gp = CreateShapePath();
			g.DrawPath(p, gp);
			p.Dispose();
			gp.Dispose();
		}

		//=====================================================================
		public override bool HitTest(Graphics g, PointF p)
		{
			GraphicsPath sPath = CreateShapePath();
			//Test if point is in path
			if (sPath.IsVisible(p))
				return true;

			//check edges
			Pen pen = LineColor.GetPen(Bounds, LineSettings.Width);
			if (sPath.IsOutlineVisible(p, pen)) return true;
			return false;
		}
	} //ShapeParallelogram

	[Serializable]
	public class ShapeTrapezoid : Shape
	{
		private GraphicsPath CreateShapePath()
		{
			GraphicsPath gp = new GraphicsPath();
			float b;
			// The top edge spans the full width and the bottom edge is inset by b on each side, so
			// for a width of 90 the bottom runs from x 30 to 60, one third as long as the top.
			b = (Bounds.Right - Bounds.Left) / 3;
			PointF[] Points = new PointF[] {
				new PointF(Bounds.Left, Bounds.Top),
				new PointF(Bounds.Right, Bounds.Top),
				new PointF(Bounds.Right - b, Bounds.Bottom),
				new PointF(Bounds.Left + b, Bounds.Bottom),
				new PointF(Bounds.Left, Bounds.Top)
			};

			gp.AddLines(Points);
			return gp;
		}
		//=====================================================================
		public override void Draw(Graphics g)
		{
			// Neither the path nor the brush and pen are kept between draws: each call passes the
			// current Bounds to FillColor.GetBrush and LineColor.GetPen, so a resize shows on the
			// next draw.
			GraphicsPath gp = CreateShapePath();
			g.FillPath(FillColor.GetBrush(Bounds), gp);
			g.DrawPath(LineColor.GetPen(Bounds, LineSettings.Width), gp);
		}

		//=====================================================================
		public override void DrawGhost(System.Drawing.Graphics g)
		{
			Pen p = new Pen(Color.Black, 1);
			p.DashStyle = DashStyle.Dash;
			GraphicsPath gp = CreateShapePath();
			g.DrawPath(p, gp);
			p.Dispose();
			gp.Dispose();
		}

		//=====================================================================
		public override bool HitTest(Graphics g, PointF p)
		{
			// The hit area is rebuilt from the current Bounds, so it follows a resize with no
			// cached state to refresh, and the edge test uses the same width that Draw strokes
			// with.
			GraphicsPath sPath = CreateShapePath();
			//Test if point is in path
			if (sPath.IsVisible(p))
				return true;

			//check edges
			Pen pen = LineColor.GetPen(Bounds, LineSettings.Width);
			if (sPath.IsOutlineVisible(p, pen)) return true;
			return false;
		}
	} //ShapeTrapezoid
}
