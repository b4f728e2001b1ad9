/*
 * Implements point editing on one selected shape: dragging path markers, dragging the Bezier
 * control handles of a chosen segment, deleting markers and inserting points into Bezier segments.
 * MouseDown picks an edit target and records what was hit, whether a marker, a segment index or a
 * handle index. MouseMove drags according to that target, using the distance from prevPoint.
 * MouseUp only clears the target, so the chosen segment and markers last between drags. Every edit
 * applies to selObjects[0].
 */
using System;
using System.Collections.Generic;
using SelsaRo;
using System.Windows.Forms;
using System.Drawing;

namespace TELVELORCanvas
{
    public class ToolPointEdit : Tool
    {
        /// <summary>
        /// Chosen on MouseDown, it decides what MouseMove drags; MouseUp resets it to None.
        /// </summary>
        private PointEditTarget target = PointEditTarget.None;
        /// <summary>
        /// PathPoints picked by clicking their markers; MouseMove drags the first one and the
        /// Delete key removes all of them.
        /// </summary>
        private List<PathPoint> selPathMarkers = new List<PathPoint>();
        private PointF selObjControlPoint = PointF.Empty;
        private PointF selPathControlPoint = PointF.Empty;
        /// <summary>
        /// Index of the chosen Bezier segment, which runs from Path.Points[i] to Path.Points[i+1];
        /// -1 when no segment is chosen.
        /// </summary>
        private int selPathSegment = -1;
        /// <summary>
        /// The control handle hit on the chosen segment: 0 belongs to the segment's start point and
        /// any other value to its end point.
        /// </summary>
        int selBezierControl = -1;

        public ToolPointEdit()
        {
            this.toolType = DrawingToolType.PointEdit;
        }

        public override List<XObject> SelectedObjects
        {
            get { return selObjects; }
            // Trims the assigned list itself down to its first object, so the caller's list
            // changes too; value must not be null.
            set
            {
                this.selObjects = value;
                // If more than one thing is set select only the 1st one.
                if (selObjects.Count > 0)
                {
                    XObject theOne = selObjects[0];
                    selObjects.Clear();
                    selObjects.Add(theOne);
                }
            }
        }

        public List<PathPoint> SelectedPathMarkers
        {
            get { return selPathMarkers; }
        }

        public int SelectedSegment
        {
            get { return this.selPathSegment; }
        }

        public override RectangleF EraseRect
        {
            get { return GetEraseRect(); }
        }

        /// <summary>
        /// Uses the same union of selected bounds and prevPoint, grown by 20, as the pointer tool.
        /// This class never assigns mode or currentShape, so which branch runs depends on values
        /// set from outside.
        /// </summary>
        private RectangleF GetEraseRect()
        {
            RectangleF retval;

            if (selObjects != null && selObjects.Count > 0 && mode != ToolMode.None)
            {
                Shape shp = (Shape)selObjects[0];
                retval = shp.Bounds;

                for (int i = 1; i < selObjects.Count; i++)
                {
                    Shape s = (Shape)selObjects[i];
                    retval = RectangleF.Union(retval, s.Bounds);
                }
                RectangleF r = new RectangleF(prevPoint.X, prevPoint.Y, 0, 0);
                retval = RectangleF.Union(retval, r);
                retval.Inflate(20, 20);
            }
            else if (currentShape != null)
            {
                retval = currentShape.Bounds;
            }
            else
                retval = new RectangleF();

            return retval;
        }

        /// <summary>
        /// Ctrl-click selects only the hit object; the modifier test is exact, so Ctrl has to be
        /// the only key held. Otherwise the tests run in a fixed order: a marker hit returns at
        /// once, and each later hit overwrites target, so a segment hit wins over a Bezier handle
        /// hit in the same click.
        /// </summary>
        public override void MouseDown(PointF location, MouseButtons button, int clicks)
        {
            int selIndex;
            if (Control.ModifierKeys == Keys.Control)
            {
                selIndex = HitTestObjects(location);
                if (selIndex > -1)
                {
                    selObjects.Clear();
                    selObjects.Add(xObjects[selIndex]);
                    this.OnSelectionChanged();
                    return;
                }
            }
            else if (selObjects != null && selObjects.Count > 0)
            {
                Shape sel = (Shape)selObjects[0];
                // This is a Path marker
                selIndex = HitTestMarkers(location);
                // The marker index is read against the first selected shape's points. Earlier
                // marker and segment choices are cleared, so the drag starts from this one marker.
                if (selIndex >= 0)
                {
                    ClearSelections();
                    selPathMarkers.Add(sel.Path.Points[selIndex]);
                    // prevPoint is set only for the two targets that MouseMove drags: markers and
                    // Bezier handles.
                    prevPoint = location;
                    this.target = PointEditTarget.PathMarker;
                    return;
                }
                // selObjControlPoint
                selIndex = HitTestObjectControlPoint(location);
                if (selIndex >= 0)
                {
                    target = PointEditTarget.ObjectControlPoint;
                }
                // selPathControlPoint - a Bezier curve contol node
                selIndex = HitTestBezierControls(location);
                // A handle can only be hit if an earlier click set selPathSegment, because the hit
                // test skips every shape while it is -1.
                if(selIndex >= 0)
                {
                    this.selBezierControl = selIndex;
                    this.target = PointEditTarget.BezierControlPoint;
                    prevPoint = location;
                }
                selIndex = HitTestPathSegments(location);
                if(selIndex >= 0)
                {
                    // Only a ShapeBezier can have a chosen segment. Choosing one prepares its
                    // control points so that a later click can grab a handle.
                    if(selObjects[0].GetType() == typeof(ShapeBezier))
                    {
                        this.selPathSegment = selIndex;
                        ShapeBezier shp = (ShapeBezier)selObjects[0];
                        shp.InitializeControlPoints(selPathSegment);
                        this.target = PointEditTarget.PathSegment;
                    }
                }
            }
        }

        private void ClearSelections()
        {
            selObjControlPoint = PointF.Empty;
            selPathControlPoint = PointF.Empty;
            selPathSegment = -1;
            selPathMarkers.Clear();
        }

        /// <summary>
        /// Each drag step applies location minus prevPoint, then advances prevPoint and forces a
        /// repaint.
        /// </summary>
        public override void MouseMove(PointF location, MouseButtons button, int clicks)
        {
            switch (target)
            {
                case PointEditTarget.PathMarker:
                    Shape shp = (Shape)selObjects[0];
                    PointF pt = new PointF(location.X - prevPoint.X, location.Y - prevPoint.Y);
                    shp.MoveMarker(pt, selPathMarkers[0]);
                    prevPoint = location;
                    this.OnRefresh(true);
                    break;
                case PointEditTarget.BezierControlPoint:
                    ShapeBezier shpBez = (ShapeBezier)selObjects[0];
                    PointF mDist = new PointF(location.X - prevPoint.X, location.Y - prevPoint.Y);
                    PathPoint pp = null;
                    if (selBezierControl == 0)
                    {
                        #region Control point numbering
                        /*
                        * Bezier curve control point index goes counterclockwise.
                        * 
                        *      *   *
                        *      0   1 <- Segment Index (2)
                        *    * |   | *
                        *    |       |
                        *    |       |
                        *    * |   | *
                        *    3       2
                        *      *   *
                        *      0 <- Segment Index (1)
                        */
                        #endregion Control point numbering
                        pp = shpBez.Path.Points[selPathSegment];
                    }
                    else
                    {
                        // A non-zero handle belongs to the segment's end point; for example,
                        // selPathSegment 2 with handle 1 moves the control of Points[3].
                        pp = shpBez.Path.Points[selPathSegment + 1];
                    }
                    shpBez.MoveBezierControl(pp, mDist, selBezierControl);
                    prevPoint = location;
                    this.OnRefresh(true);
                    break;
                // A chosen segment or object control point has no drag behaviour.
                case PointEditTarget.PathSegment:
                    break;
                case PointEditTarget.ObjectControlPoint:
                    break;
            }
        }

        /// <summary>
        /// Selected markers and the chosen segment are kept for the next click or for a Delete key.
        /// </summary>
        public override void MouseUp(PointF location, MouseButtons button, int clicks)
        {
            this.target = PointEditTarget.None;
        }

        protected override void OnCursorChange(Cursor cursor)
        {
            base.OnCursorChange(cursor);
        }

        protected override void OnRefresh(bool forcePaint)
        {
            base.OnRefresh(forcePaint);
        }

        public override void OnKeyDown(char keyChar, Keys modifiers, bool capsLock)
        {
            // The Delete key arrives in the modifiers argument. Markers are removed, through
            // List.Remove, only from a ShapeBezier path.
            if (modifiers == Keys.Delete)
            {
                if (this.SelectedPathMarkers.Count > 0)
                {
                    if ((selObjects.Count > 0) &&
                       (selObjects[0].GetType() == typeof(ShapeBezier)))
                    {
                        for (int i = 0; i < SelectedPathMarkers.Count; i++)
                        {
                            Shape s = (Shape)selObjects[0];
                            s.Path.Points.Remove(SelectedPathMarkers[i]);
                        }
                        this.OnRefresh(true);
                    }
                }
            }
        }

        /// <summary>
        /// Splits the Bezier segment under the pointer at the clicked location. Example: a hit on
        /// segment 1 divides the curve between Points[1] and Points[2] and inserts the new point at
        /// index 2, so the old Points[2] becomes Points[3].
        /// </summary>
        public override void MouseDoubleClick(PointF location, MouseButtons button, int clicks)
        {
            if ((selObjects.Count > 0) &&
               (selObjects[0].GetType() == typeof(ShapeBezier)))
            {
                int selIndex = HitTestPathSegments(location);
                if (selIndex >= 0)
                {
                    this.selPathSegment = selIndex;
                    ShapeBezier s = (ShapeBezier)selObjects[0];
                    PathPoint pp = s.Path.DivideBezier(location, s.Path.Points[selIndex], s.Path.Points[selIndex + 1]);
                    s.Path.Points.Insert(selIndex + 1, pp);
                    this.OnRefresh(true);
                }
            }
        }

        #region HitTest Methods
        private void SelectObjects(RectangleF r)
        {
            if (xObjects != null)
            {
                for (int i = xObjects.Count - 1; i >= 0; i--)
                {
                    if (xObjects[i].HitTest(parentSurface, r))
                    {
                        selObjects.Add(xObjects[i]);
                    }
                }
            }
        }
        #endregion

        #region HitTest methods
        /// <summary>
        /// Returns the first marker hit, as an index into that object's path points, or -1 if none
        /// is hit.
        /// </summary>
        private int HitTestMarkers(PointF p)
        {
            for (int i = 0; i < selObjects.Count; i++)
            {
                int index = selObjects[i].HitTestPathMarkers(parentSurface, p);
                if (index >= 0)
                    return index;
            }
            return -1;
        }

        private int HitTestObjectControlPoint(PointF p)
        {
            for (int i = 0; i < selObjects.Count; i++)
            {
                int index = selObjects[i].HitTestPathMarkers(parentSurface, p);
                if (index >= 0)
                    return index;
            }
            return -1;
        }

        /// <summary>
        /// Always -1 while no segment is chosen, because the handles tested are those of
        /// selPathSegment.
        /// </summary>
        private int HitTestBezierControls(PointF p)
        {
            // Iterate through the selected object list and call the
            // bezier object's control hit test methods.

            for (int i = 0; i < selObjects.Count; i++)
            {
                if (selObjects[i].GetType() == typeof(ShapeBezier) &&
                    (selPathSegment >= 0))
                {
                    ShapeBezier shp = (ShapeBezier)selObjects[i];
                    int index = shp.HitTestBezierControls(parentSurface, p, selPathSegment);
                    if (index >= 0)
                        return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the segment index from the first ShapeBezier that reports a hit; other shape
        /// types never match.
        /// </summary>
        private int HitTestPathSegments(PointF p)
        {
            for (int i = 0; i < selObjects.Count; i++)
            {
                if (selObjects[i].GetType() == typeof(ShapeBezier))
                {
                    ShapeBezier shp = (ShapeBezier)selObjects[i];
                    int index = shp.HitTestSegment(parentSurface, p);
                    if (index >= 0)
                    {
                        return index;
                    }
                }
            }
            return -1;
        }
        #endregion
    }
}
