using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace SelsaRo {
	[Serializable]
	public class ShapeText : Shape {
		public override void Draw(Graphics g) {
			Pen p = LineColor.GetPen(Bounds, LineSettings.Width);
			Brush fillBrush = FillColor.GetBrush(Bounds);
			// An empty or null Text skips drawing, so AddString never sees it.
			if( !String.IsNullOrEmpty(Text) )
				DrawText(g, p, fillBrush);
		}
		//=====================================================================
		public override void DrawGhost(System.Drawing.Graphics g) {
			Pen p = new Pen(Color.Blue, 1);
			p.DashStyle = DashStyle.Dash;

			// The preview passes no brush, so only the dashed glyph outline shows.
			if( !String.IsNullOrEmpty(Text) )
				DrawText(g, p, null);

			// The box is drawn even without text, so an empty text shape still has a visible
			// preview.
			g.DrawRectangle(p, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
		}
		//DrawGhost
		//=====================================================================
		public override void DrawTextMarker(System.Drawing.Graphics g, int position) {
			Pen p = new Pen(Color.Blue, 1);
			p.DashStyle = DashStyle.Dash;
		}//DrawTextMarker
	 //=====================================================================
		private void DrawText(Graphics g, Pen p, Brush b) {
			// The outline is drawn before the fill, so the fill covers the inner half of a wide
			// pen.
			GraphicsPath gp = CreateTextPath();
			g.DrawPath(p, gp);
			if( b != null )
				g.FillPath(b, gp);
		}//DrawText
		private GraphicsPath CreateTextPath() {
			GraphicsPath gp = new GraphicsPath();
			// Glyphs are anchored at the first path point, so Path must hold at least one point.
			// The size is taken in path units, not points.
			gp.AddString(Text, TextFont.GetFamily(), 0, TextFont.Size, Path.Points[0].Point, StringFormat.GenericDefault);
			// When stretching, the matrix maps the text's own bounds onto three corners of Bounds:
			// top-left, top-right and bottom-left. For example, text 50 wide and 10 high placed
			// into a 100 by 40 box is scaled 2x across and 4x down.
			if( this.StretchText ) {
				PointF[] corners = new PointF[]
				{
					this.Bounds.Location, new PointF(this.Bounds.Right, this.Bounds.Top),
					new PointF(this.Bounds.Left, this.Bounds.Bottom)
				};
				Matrix M = new Matrix(gp.GetBounds(), corners);
				gp.Transform(M);
			}
			return gp;
		}//CreateTextPath
		//=====================================================================
		public override bool HitTest(Graphics g, PointF p) {
			// The text path is rebuilt from the current Text and Bounds, so the hit area always
			// matches what Draw paints. Like Draw, an empty Text has nothing to hit.
			if (String.IsNullOrEmpty(Text)) return false;
			GraphicsPath gp = CreateTextPath();

			//Test if point is in path
			if (gp.IsVisible(p)) return true;

			//check edges
			Pen pen = LineColor.GetPen(Bounds, LineSettings.Width);
			// The pen width widens the hit area along the glyph edges.
			if (gp.IsOutlineVisible(p, pen)) return true;
			return false;
		}//HitTest

		//=====================================================================
		public override ShapeBezier ConvertToPath() {
			GraphicsPath gp = new GraphicsPath();
			// This builds the same geometry as CreateTextPath, so the converted shape lines up
			// with the drawn text.
			gp.AddString(Text, TextFont.GetFamily(), 0, TextFont.Size, Path.Points[0].Point, StringFormat.GenericDefault);
			if( StretchText ) {
				PointF[] corners = new PointF[]{
					Bounds.Location, 
					new PointF(Bounds.Right, Bounds.Top),
					new PointF(Bounds.Left, Bounds.Bottom)
				};
				Matrix M = new Matrix(gp.GetBounds(), corners);
				gp.Transform(M);
			}

			// The outline's points go into a new Path for the Bezier shape; the text shape keeps
			// its own.
			ObjectPath textPath = this.Path;
			this.Path = new ObjectPath();
			PathFromGraphicsPath(gp);
			ShapeBezier sb= new ShapeBezier();
			sb.ControlPoint = this.ControlPoint;
			sb.FillColor = this.FillColor;
			sb.LineColor = this.LineColor;
			sb.LineSettings = this.LineSettings;
			sb.Motions = this.Motions;
			sb.Name = this.Name;
			sb.Type = this.Type;
			// The Bezier shape is given this shape's Path, style and motions, so it keeps the same
			// look and animation.
			sb.Path = this.Path;
			this.Path = textPath;
			return sb;
		}//ConvertToPath
		//=====================================================================
		private XObject PathFromGraphicsPath(GraphicsPath gp) {
			XGroup ss = new XGroup();
			int t;
			ShapeBezier o = new ShapeBezier();

			// Clearing first means the loop adds exactly one entry per GraphicsPath point. The
			// curves are flattened first, so straight segments between the points follow them.
			Path.Points.Clear();
			gp.Flatten();

			for (t = 0; t < gp.PathPoints.Length; t++) {
			//for each PathPoint, determine what segment type we need...
				bool flagFin = false;
				PathPoint pp = new PathPoint(gp.PathPoints[t]);
				while (!flagFin) {
					PathPointType p = (PathPointType)gp.PathTypes[t];
					switch (p) {
							#region Caso PathTypeMask: //and...
						case PathPointType.Start:
							break;
						case PathPointType.Line:
							break;
						case PathPointType.Bezier:
							break;
						// PathTypeMask holds the type bits alone, so a closing or marker flag on a
						// point makes it a different value from the cases listed here.
						case PathPointType.PathTypeMask:
							#endregion
							ss.Children.Add(o);
							o = new ShapeBezier();
							break;
						default:
							break;
					}
					flagFin = true;
				}
				Path.Points.Add(pp);
			}//ends FOR loop
			return ss;
		}//Path from PathPoints
	} //ShapeText

	[Serializable]
	public class ShapeShadow : Shape {
		public override void Draw(Graphics g) {
			// These text variants draw plain filled text at the first path point, with no outline.
			// They need Path to hold at least one point.
			g.DrawString(Text, TextFont.GetFont(), FillColor.GetBrush(Bounds), Path.Points[0].Point);
		}
	} //ShapeShadow

	[Serializable]
	public class ShapeClone : Shape {
		public override void Draw(Graphics g) {
			g.DrawString(Text, TextFont.GetFont(), FillColor.GetBrush(Bounds), Path.Points[0].Point);
		}
	} //ShapeClone

	[Serializable]
	public class ShapePattern : Shape {
		public override void Draw(Graphics g) {
			g.DrawString(Text, TextFont.GetFont(), FillColor.GetBrush(Bounds), Path.Points[0].Point);
		}
	} //ShapePattern

	[Serializable]
	public class ShapeZoom : Shape {
		public override void Draw(Graphics g) {
			g.DrawString(Text, TextFont.GetFont(), FillColor.GetBrush(Bounds), Path.Points[0].Point);
		}
	} //ShapeZoom
}
