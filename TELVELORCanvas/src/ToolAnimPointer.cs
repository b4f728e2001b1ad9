/*
 * Implements a pointer tool that selects shapes, drags them, resizes them by their handles and
 * switches them into rotate mode. MouseDown looks at the hit object, the Shift key and selMode to
 * pick the ToolMode for the drag. MouseMove then acts on that mode using the distance from
 * prevPoint. MouseUp finishes a rubber-band selection and sets mode back to None. The selection
 * lives in the selObjects list shared with the base class, so MouseDown expects that list to be
 * assigned before use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using SelsaRo;
using System.Drawing;

namespace TELVELORCanvas
{
    public class ToolAnimPointer : Tool
    {
        /// <summary>
        /// The handle grabbed on MouseDown, cast from the handle hit index and passed to every
        /// Resize call while Sizing; it names a real handle only when that index was zero or more.
        /// </summary>
        private SizeDirection direction = SizeDirection.None;

        public ToolAnimPointer()
        {
            toolType = DrawingToolType.AnimPointer;
        }

        public override RectangleF EraseRect
        {
            get { return GetEraseRect(); }
        }

        /// <summary>
        /// Unites the bounds of every selected shape with prevPoint and grows the result by 20
        /// units on each side, so a repaint covers both the shapes and the pointer. Example: one
        /// shape at (10,10,30,30) with prevPoint (100,5) gives (10,5,90,35), inflated to
        /// (-10,-15,130,75). Each selected object is cast to Shape, so a non-Shape selection throws
        /// here.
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
        /// Shift-click on an object toggles whether it is selected. A plain click on an unselected
        /// object makes it the only selection. A click on an already selected object flips selMode
        /// between Rotate and MoveSize, and None goes to Rotate. Shift-click on empty canvas resets
        /// both modes and starts no drag. A plain click on empty canvas clears the selection and
        /// starts rubber-band boxing.
        /// </summary>
        public override void MouseDown(PointF location, MouseButtons button, int clicks)
        {
            prevPoint = location;
            // HitTestObjects scans from the end of the list, so this is the topmost hit object, or
            // -1.
            int selIndex = HitTestObjects(location);
            bool isSelected = IsObjectSelected(selIndex);
            if (selIndex >= 0)
            {
                if (Control.ModifierKeys == Keys.Shift)
                {
                    if (isSelected)
                    {
                        selObjects.Remove(xObjects[selIndex]);
                    }
                    else
                    {
                        selObjects.Add(xObjects[selIndex]);
                    }
                    this.OnSelectionChanged();
                }
                else if (!isSelected)
                {
                    selObjects.Clear();
                    selObjects.Add(xObjects[selIndex]);
                    this.OnSelectionChanged();
                }
                else if (selMode == ToolSelectorMode.Rotate)
                {
                    selMode = ToolSelectorMode.MoveSize;
                }
                else if ((selMode == ToolSelectorMode.MoveSize) ||
                    (selMode == ToolSelectorMode.None))
                {
                    selMode = ToolSelectorMode.Rotate;
                }
            }
            else
            {
                if (Control.ModifierKeys == Keys.Shift)
                {
                    selMode = ToolSelectorMode.None;
                    mode = ToolMode.None;
                    return;
                }
                else
                {
                    // SelectionChanged is not raised here; MouseUp raises it once the box
                    // selection is finished.
                    selObjects.Clear();
                }
            }
            // With a selection, a hit on one of its handles means Sizing or Rotating, chosen by
            // selMode; a hit anywhere else means Moving the whole selection.
            if (selObjects.Count > 0)
            {
                // Hit test selectors
                selIndex = HitTestSelectors(location);
                direction = (SizeDirection)selIndex;
                if (selIndex >= 0)
                {
                    if (selMode == ToolSelectorMode.Rotate)
                    {
                        this.mode = ToolMode.Rotating;
                    }
                    else
                    {
                        this.mode = ToolMode.Sizing;
                    }
                }
                else
                {
                    this.mode = ToolMode.Moving;
                }
            }
            else
            {
                // With an empty selection, starts a ShapeSelect rectangle anchored at the press
                // point; MouseMove stretches it and MouseUp turns it into a selection.
                selMode = ToolSelectorMode.None;
                mode = ToolMode.Boxing;
                currentShape = new ShapeSelect();
                currentShape.AppendPoint(location, false);
            }
        }

        /// <summary>
        /// Each branch works on the step since the last call, because prevPoint advances at the
        /// end; the hover and rotate branches return before that update.
        /// </summary>
        public override void MouseMove(PointF location, MouseButtons button, int clicks)
        {
            switch (mode)
            {
                case ToolMode.None:
                    // Hovering with a selection only changes the cursor over handles. In Rotate
                    // selMode the cursor is loaded from rotate.cur in the startup folder;
                    // otherwise it follows the handle direction through GetCursor.
                    if (selObjects != null && selObjects.Count > 0)
                    {
                        int selIndex = HitTestSelectors(location);
                        if (selIndex >= 0)
                        {
                            string filepath = Path.Combine(Application.StartupPath, "rotate.cur");
                            if (selMode == ToolSelectorMode.Rotate)
                            {
                                OnCursorChange(new Cursor(filepath));
                            }
                            else
                            {
                                OnCursorChange(GetCursor((SizeDirection)selIndex));
                            }
                        }
                        else
                        {
                            OnCursorChange(Cursors.Default);
                        }
                        return;
                    }
                    break;
                case ToolMode.Moving:
                    // Incremental offset: prevPoint (50,50) and location (53,48) give (3,-2),
                    // which is applied to each selected object.
                    PointF mDist = new PointF(location.X - prevPoint.X, location.Y - prevPoint.Y);
                    for (int i = 0; i < selObjects.Count; i++)
                    {
                        selObjects[i].Move(mDist);
                        OnRefresh(false);
                    }
                    break;
                case ToolMode.Sizing:
                    PointF sDist = new PointF(location.X - prevPoint.X, location.Y - prevPoint.Y);
                    for (int i = 0; i < selObjects.Count; i++)
                    {
                        // Each drag resizes towards the handle grabbed on MouseDown.
                        selObjects[i].Resize(
                            direction, sDist);
                    }
                    break;
                case ToolMode.Rotating:
                    // While rotating, this branch only swaps the cursor between a cross over a
                    // handle and the default cursor, and it leaves prevPoint unchanged.
                    if (selObjects != null && selObjects.Count > 0)
                    {
                        int selIndex = HitTestSelectors(location);
                        if (selIndex >= 0)
                        {
                            OnCursorChange(Cursors.Cross);
                        }
                        else
                        {
                            OnCursorChange(Cursors.Default);
                        }
                        return;
                    }
                    break;
                case ToolMode.Boxing:
                    currentShape.AppendPoint(location, true);
                    break;
            }
            prevPoint = location;
        }

        /// <summary>
        /// Every mode gets the forced refresh and the reset to None; only boxing also adds the
        /// objects under the rectangle to the selection.
        /// </summary>
        public override void MouseUp(PointF location, MouseButtons button, int clicks)
        {
            if (mode == ToolMode.Boxing)
            {
                // The selection was cleared when boxing began, so it ends up holding just the
                // objects the rectangle hits, topmost first.
                SelectObjects(currentShape.Bounds);
                currentShape = null;
                this.OnSelectionChanged();
            }
            this.OnRefresh(true);
            mode = ToolMode.None;
        }

        /// <summary>
        /// Compares with == against each selected entry; an index of -1 or an unassigned list gives
        /// false.
        /// </summary>
        private bool IsObjectSelected(int index)
        {
            if ((xObjects != null) && (selObjects != null))
            {
                if (index >= 0)
                {
                    for (int i = 0; i < selObjects.Count; i++)
                    {
                        if (xObjects[index] == selObjects[i])
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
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

        /// <summary>
        /// Returns the first handle hit among the selected Shapes, in selection order, and skips
        /// non-Shape objects. selMode is passed on so each shape tests the handles for that mode.
        /// </summary>
        private int HitTestSelectors(PointF p)
        {
            for (int i = 0; i < selObjects.Count; i++)
            {
                if (selObjects[i].Type == XObjectType.Shape)
                {
                    Shape shp = (Shape)selObjects[i];
                    int selIndex = shp.HitTestSelectors(parentSurface, p, selMode);
                    if (selIndex >= 0)
                    {
                        return selIndex;
                    }
                }
            }
            return -1;
        }
        #endregion

        #region Cursor Methods
        /// <summary>
        /// This returns the appropriate Cursor associated with the provided
        /// SizeDirection.
        /// </summary>
        protected Cursor GetCursor(SizeDirection dir)
        {
            // Opposite corners share a diagonal cursor and opposite edges share a straight one;
            // any other value, including None, gets SizeAll.
            switch (dir)
            {
                case SizeDirection.NorthWest:
                    return Cursors.SizeNWSE;
                case SizeDirection.North:
                    return Cursors.SizeNS;
                case SizeDirection.NorthEast:
                    return Cursors.SizeNESW;
                case SizeDirection.West:
                    return Cursors.SizeWE;
                case SizeDirection.East:
                    return Cursors.SizeWE;
                case SizeDirection.SouthWest:
                    return Cursors.SizeNESW;
                case SizeDirection.South:
                    return Cursors.SizeNS;
                case SizeDirection.SouthEast:
                    return Cursors.SizeNWSE;
                default:
                    return Cursors.SizeAll;
            }
        }
        #endregion
    }
}
