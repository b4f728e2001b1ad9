/*
 * Clones an object picked with the mouse and places copies of it. The first press on an object
 * makes a copy that then follows the mouse. Each later single click commits the current copy
 * through OnShapeComplete and starts a new one, positioned from the source's spot. A double click
 * reports completion and forgets the source. cloneObj holds the source, currentShape the copy
 * being placed, sourcePoint the pick-up point, and prevPoint the point the last move was measured
 * from.
 */
using System.Drawing;
using System.Windows.Forms;

using SelsaRo;

namespace TELVELORCanvas
{
    public class ToolClone : Tool
    {
        /// <summary>
        /// Makes MouseMove set the hand cursor once, and only while no clone is in progress.
        /// </summary>
        private bool cursorSet = false;
        private bool cloning = false;
        private XObject cloneObj;
        /// <summary>
        /// Each new copy starts on top of the source, so moving it by location minus sourcePoint
        /// keeps the cursor's offset. A pick at (10,10) and a click at (50,30) moves the copy by
        /// (40,20).
        /// </summary>
        private PointF sourcePoint = PointF.Empty;

        public ToolClone()
        {
            this.OnCursorChange(Cursors.Hand);
        }

        public override RectangleF EraseRect
        {
            get
            {
                return base.EraseRect;
            }
        }

        public override void MouseDown(PointF location, MouseButtons button, int clicks)
        {
            // Start Cloning
            if (this.cloneObj == null)
            {
                // A miss (-1) leaves the tool waiting for another press. A hit object that does
                // not clone to a Shape throws on the cast.
                int hit = this.HitTestObjects(location);
                if (hit != -1)
                {
                    this.cloneObj = this.xObjects[hit];
                    this.currentShape = (Shape)AnimIO.CloneObject(this.cloneObj);
                    this.OnCursorChange(Cursors.Default);
                    this.sourcePoint = this.prevPoint = location;
                    this.cloning = true;
                    return;
                }
            }
            else if (clicks == 1)
            {
                // Commits the current copy before making the next one, so each click leaves one
                // placed clone. The second press of a double click, which ends the tool, commits
                // none.
                this.OnShapeComplete(true);

                this.currentShape = (Shape)AnimIO.CloneObject(this.cloneObj);
                // Measuring from sourcePoint moves the new copy from the source's position to the
                // cursor; prevPoint then tracks the cursor for the moves that follow.
                this.prevPoint = this.sourcePoint;
                this.PositionClone(location);

                this.prevPoint = location;
            }
        }

        public override void MouseMove(PointF location, MouseButtons button, int clicks)
        {
            if (!this.cursorSet && !this.cloning)
            {
                this.OnCursorChange(Cursors.Hand);
                this.cursorSet = true;
            }

            if (this.cloneObj != null && this.currentShape != null)
            {
                // Moves the copy by the mouse's change since the last press or move.
                this.PositionClone(location);
                this.prevPoint = location;
            }
        }

        public override void MouseDoubleClick(PointF location, MouseButtons button, int clicks)
        {
            // Forgetting the source means a later press, if the tool stays active, picks a new
            // object.
            this.OnToolComplete(true);
            this.cloneObj = null;
            this.cloning = false;
        }

        /// <summary>
        /// Positions the current shape on the parent graphic surface.
        /// </summary>
        /// <param name="location"></param>
        private void PositionClone(PointF location)
        {
            // A shape with no path points is left where it is.
            if (this.currentShape != null &&
                this.currentShape.Path.Points.Count > 0)
            {
                PointF delta = new PointF(location.X - this.prevPoint.X,
                    location.Y - this.prevPoint.Y);
                this.currentShape.Move(delta);               
            }
        }
    }
}
