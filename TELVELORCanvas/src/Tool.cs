using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using SelsaRo;

namespace TELVELORCanvas
{
    /*
        Implementation detail:
        The tool algrithms were all implemented as procedures. The MouseDown,
        MouseMove and MouseUp methods contain the code for the tool algorithm.
        All tools use the same methods but have options controlled by setting
        the options in variables. This will simplify implementation and
        reduce to a minimum the amount of code that needs to be written.
        The state and mode of the Tool can be controlled by setting variables
        like mode and selMode.
     */

    /// <summary>
    /// This is the base class for drawing tools.
    /// </summary>
    public class Tool
    {
        protected XColor defaultFill;
        protected XColor defaultLine;
        protected DrawingToolType toolType = DrawingToolType.Undefined;
        // flag to indicate tool mode.
        protected ToolMode mode = ToolMode.None;
        protected ToolSelectorMode selMode = ToolSelectorMode.None;
        // the Shape being drawn by the tool.
        protected Shape currentShape;
        protected PointF prevPoint;
        protected List<XObject> xObjects;
        protected List<XObject> selObjects;
        // The Graphics properties of the Image Surface being 
        // drawn to. This is used to determine drawing paths
        // and Matrix transforms that rely on Page Unit and PixelOffsetMode
        // information. 
        protected Graphics parentSurface;

        public event EventHandler<ToolEventArgs> ShapeComplete;
        public event EventHandler<ToolEventArgs> ToolComplete;
        public event EventHandler<ToolEventArgs> CursorChange;
        public event EventHandler<ToolEventArgs> Refresh;
        public event EventHandler SelectionChanged;

        #region Properties

        /// <summary>
        /// The type of drawing tool.
        /// </summary>
        public DrawingToolType ToolType
        {
            get { return toolType; }
            set { toolType = value; }
        }

        public Shape CurrentShape
        {
            get { return currentShape; }
        }

        public XColor DefaultFill
        {
            get { return defaultFill; }
            set { defaultFill = value; }
        }

        public XColor DefaultLine
        {
            get { return defaultLine; }
            set { defaultLine = value; }
        }

        public virtual RectangleF EraseRect
        {
            get { return GetEraseArea(); }
        }

        public ToolMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public ToolSelectorMode SelectorMode
        {
            get { return selMode; }
            set { selMode = value; }
        }

        public List<XObject> XObjects
        {
            get { return xObjects; }
            set { xObjects = value; }
        }

        public virtual List<XObject> SelectedObjects
        {
            get { return selObjects; }
            set { selObjects = value; }
        }

        /// <summary>
        /// The PageUnit and PixelOffsetMode are used by some Tools to
        /// determine the parent Graphics transform.
        /// </summary>
        public Graphics ParentSurface
        {
            set
            {
                parentSurface = value;
            }
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Builds the repaint area for the shape being drawn. The shape's bounds are stretched to
        /// include prevPoint, then grown by 20 on every side. Example: bounds (10,10)-(50,30) with
        /// prevPoint (60,5) gives (10,5)-(60,30), then (-10,-15)-(80,50). If there is no current
        /// shape, an empty rectangle is returned.
        /// </summary>
        private RectangleF GetEraseArea()
        {
            RectangleF retval = new RectangleF();
            if (currentShape != null)
            {
                retval = currentShape.Bounds;
                PointF pt1 = new PointF(retval.Left, retval.Top);
                PointF pt2 = new PointF(retval.Right, retval.Bottom);
                
                if (prevPoint.X < pt1.X)
                    pt1.X = prevPoint.X;
                if (prevPoint.Y < pt1.Y)
                    pt1.Y = prevPoint.Y;
                if (prevPoint.X > pt2.X)
                    pt2.X = prevPoint.X;
                if (prevPoint.Y > pt2.Y)
                    pt2.Y = prevPoint.Y;

                // FromLTRB needs the corners ordered, and the comparisons above guarantee left <=
                // right and top <= bottom.
                retval = RectangleF.FromLTRB(pt1.X, pt1.Y, pt2.X, pt2.Y);
                // Adds a 20-unit margin on each side, so a 40x20 area becomes 80x60.
                retval.Inflate(20, 20);
            }
            return retval;
        }

        #endregion

        #region Drawing Tool Methods
        /*
            Only the DrawingTool.MouseDown, DrawingTool.MouseMove and
            DrawingTool.MouseUp methods should be implemented for the tools.
            The Form is responsible for calling MouseDown when the Left
            button of the mouse was pressed, MouseUp when the Left button
            was released and MouseMove in all other situations.
         */

        /// <summary>
        /// This method will be called by the GUI Form to indicate a mouse
        /// button was pressed on the image surface.
        /// </summary>
        public virtual void MouseDown(PointF location, MouseButtons button, int clicks)
        {
        }

        /// <summary>
        /// This will be called by the GUI Form to indicate the mouse
        /// has moved on top of the image surface.
        /// </summary>
        public virtual void MouseMove(PointF location, MouseButtons button, int clicks)
        {
        }

        /// <summary>
        /// This method is called by the GUI Form to indicate a mouse
        /// button was released.
        /// </summary>
        public virtual void MouseUp(PointF location, MouseButtons button, int clicks)
        {
        }

        public virtual void MouseDoubleClick(PointF location, MouseButtons button, int clicks)
        {
        }

        /// <summary>
        /// This is used to provide key events to tools.
        /// </summary>
        public virtual void OnKeyDown(char keyChar, Keys modifiers, bool capsLock)
        {
        }

        /// <summary>
        /// This will return the Cursor associated with the drawing tool.
        /// </summary>
        public virtual Cursor GetToolCursor()
        {
            return Cursors.Default;
        }

        #endregion

        /// <summary>
        /// A Shape has been completed and notification needs to be
        /// sent to the GUI form for processing.
        /// </summary>
        protected virtual void OnShapeComplete(bool isComplete)
        {
            // The shape is cleared only when a ShapeComplete handler is attached. With no
            // subscriber, currentShape stays set. The isComplete argument is ignored, and the
            // event always carries true.
            if (this.ShapeComplete != null)
            {
                ToolEventArgs args = new ToolEventArgs(true);
                ShapeComplete(this, args);
                // This runs after the handlers return, so a handler can still read CurrentShape
                // during the event.
                currentShape = null;
            }
        }

        /// <summary>
        /// The isComplete argument is ignored here too, and the args always carry true.
        /// </summary>
        protected virtual void OnToolComplete(bool isComplete)
        {
            if (this.ToolComplete != null)
            {
                ToolEventArgs args = new ToolEventArgs(true);
                ToolComplete(this, args);
            }
        }

        protected virtual void OnCursorChange(Cursor cursor)
        {
            // The args are built even when nobody subscribes, and then dropped.
            ToolEventArgs args = new ToolEventArgs();
            args.ToolCursor = cursor;
            if (this.CursorChange != null)
                CursorChange(this, args);
        }

        protected virtual void OnRefresh(bool forcePaint)
        {
            ToolEventArgs args = new ToolEventArgs();
            args.ForcePaint = forcePaint;
            if (this.Refresh != null)
                Refresh(this, args);
        }

        protected void OnSelectionChanged()
        {
            if(this.SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        #region HitTest
        /// <summary>
        /// Scans from the end of the list, so when objects overlap, the one added last wins.
        /// Returns the index into xObjects, or -1 when the list is null or nothing is hit.
        /// </summary>
        protected int HitTestObjects(PointF p)
        {
            if (xObjects != null)
            {
                for (int i = xObjects.Count - 1; i >= 0; i--)
                {
                    if (xObjects[i].HitTest(parentSurface, p))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Same scan as above, but it only accepts an exact runtime type. Instances of subclasses
        /// of objType are skipped.
        /// </summary>
        protected int HitTestObjects(PointF p, Type objType)
        {
            if (xObjects != null)
            {
                for (int i = xObjects.Count - 1; i >= 0; i--)
                {
                    if ( (xObjects[i].HitTest(parentSurface, p)) && 
                        (xObjects[i].GetType() == objType))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
        #endregion
    }
}
