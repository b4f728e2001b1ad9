using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace SelsaRo {
	[Serializable]
	public class ShapeFreeHand : Shape {
		public override void Draw(Graphics g) {
			// At least two points are needed; AddLines needs a segment, so a single click draws
			// nothing.
			if (Path.Points.Count > 1) {
				GraphicsPath gp = new GraphicsPath();
				gp.AddLines(Path.GetPoints());
				Pen p = LineColor.GetPen(Bounds, LineSettings.Width);
				// The fill goes first so the outline stays on top of it. An open stroke is filled
				// as if closed from its last point back to its first.
				g.FillPath(FillColor.GetBrush(Bounds), gp);
				g.DrawPath(p, gp);
			}
		}
		public override void DrawGhost(System.Drawing.Graphics g) {
			if (Path.Points.Count > 1) {
				GraphicsPath gp = new GraphicsPath();
				gp.AddLines(Path.GetPoints());
				Pen p = new Pen(Color.Black, 1);
				p.DashStyle = DashStyle.Dash;
				g.DrawPath(p, gp);
			}
		}
		/// <summary>
		/// The interior test comes first. The outline test then uses the same pen width as Draw, so
		/// clicks near a thin or open stroke still count.
		/// </summary>
		public override bool HitTest(Graphics g, PointF p) {
			// Like Draw, fewer than two points have nothing to hit.
			if (Path.Points.Count < 2) return false;
			GraphicsPath sPath = new GraphicsPath();
			//add all line segments to my path
			sPath.AddLines(Path.GetPoints());

			//Test if point is in path
			if (sPath.IsVisible(p)) return true;

			//check edges
			Pen pen = LineColor.GetPen(Bounds, LineSettings.Width);
			if (sPath.IsOutlineVisible(p, pen)) return true;
			return false;
		}

	} //ShapeFreeHand
}
