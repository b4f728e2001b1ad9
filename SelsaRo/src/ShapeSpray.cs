/*
 * Declares a spray shape whose Draw paints nothing, while its ghost preview falls back to the base
 * Shape's DrawGhost.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace SelsaRo {
	[Serializable]
	public class ShapeSpray : Shape {
		public override void Draw(Graphics g) {}
		//=====================================================================
		public override void DrawGhost(System.Drawing.Graphics g) {
			base.DrawGhost(g);
		}//DrawGhost
	} //ShapeSpray
}
