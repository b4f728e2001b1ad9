/*
 * Draws a selection shape as a thin dashed black rectangle over the bounding box of its points,
 * the same for Draw and DrawGhost.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using SelsaRo;

namespace SelsaRo
{
    [Serializable]
    public class ShapeSelect : Shape
    {
        public override void Draw(Graphics g)
        {
            DrawGhost(g);
        }
        public override void DrawGhost(Graphics g)
        {
            Pen pen = new Pen(Color.Black, 1);
            pen.DashStyle = DashStyle.Dash;
            g.DrawRectangle(pen, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
        }
    }
}
