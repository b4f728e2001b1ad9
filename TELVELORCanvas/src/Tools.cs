/*
 * Turns mouse and keyboard input on the canvas into new or edited shapes, with one Tool subclass
 * for each style of input. Each tool keeps the shape it is building in the inherited currentShape
 * field and feeds it points through AppendPoint as the mouse moves. When a gesture ends, the tool
 * calls OnShapeComplete and then OnToolComplete, in that order. Selection tools work on the shared
 * xObjects and selObjects lists and the prevPoint field, and apply each move as the offset from
 * the last location. ToolEventArgs carries the cursor, repaint and completion flags in tool
 * events, and the enums list the tool types, modes and point-edit targets.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo;
//Namespace Declaration
namespace TELVELORCanvas
{
    #region Tool for drawing dependent shapes
    /// <summary>
    /// Tool for drawing a dependent shape with point designation
    /// </summary>
    public class ToolDiPoint : Tool
    {
        /// <summary>
        /// Builds a tool for one of the two-point shape types; toolType picks which shape
        /// CreateShape makes on the next press.
        /// </summary>
        public ToolDiPoint(DrawingToolType toolType)
        {
            this.toolType = toolType;
        }

        public ToolDiPoint()
            : base()
        {
        }

        #region EventHandlers
        /// <summary>
        /// A press starts a new shape at the cursor. Moves and the release then keep changing it
        /// until the release completes it.
        /// </summary>
        public override void MouseDown(PointF location, MouseButtons button, int clicks)
        {
            prevPoint = location;
            CreateShape(location);

        }

        public override void MouseMove(PointF location, MouseButtons button, int clicks)
        {
            prevPoint = location;
            if (currentShape != null)
			{
                // Moves with no shape in progress are ignored, so hovering before the first press
                // has no effect.
                currentShape.AppendPoint(location, true);
			}
        }

        public override void MouseUp(PointF location, MouseButtons button, int clicks)
        {
			prevPoint = location;
            // Reads currentShape without a null check, so it relies on a press having created the
            // shape first. The release point is appended before completion so the finished shape
            // ends where the button was let go.
            currentShape.AppendPoint(location, true);
            // The shape is completed before the tool, and currentShape is not cleared here; the
            // next press replaces it through CreateShape.
            OnShapeComplete(true);
            OnToolComplete(true);
        }

        public override Cursor GetToolCursor()
        {
            return Cursors.Cross;
        }
        #endregion

        private void CreateShape(PointF startPoint)
        {
            // Only the listed tool types create a shape; any other value leaves currentShape as it
            // was before this call.
            switch (ToolType)
            {
                case DrawingToolType.Rectangle:
                    currentShape = new ShapeRectangle();
                    break;
                case DrawingToolType.Ellipse:
                    currentShape = new ShapeEllipse();
                    break;
                case DrawingToolType.Line:
                    currentShape = new ShapeLine();
                    break;
                case DrawingToolType.Shadow:
                    currentShape = new ShapeShadow();
                    break;
                case DrawingToolType.FivePointStar:
                    currentShape = new ShapeFivePtStar();
                    break;
                case DrawingToolType.SixPointStar:
                    currentShape = new ShapeSixPtStar();
                    break;
                case DrawingToolType.RightTriangle:
                    currentShape = new ShapeRightTriangle();
                    break;
                case DrawingToolType.IsoscelesTriangle:
                    currentShape = new ShapeIsoscelesTriangle();
                    break;
                case DrawingToolType.Pentagon:
                    currentShape = new ShapePentagon();
                    break;
                case DrawingToolType.Hexagon:
                    currentShape = new ShapeHexagon();
                    break;
                case DrawingToolType.Octagon:
                    currentShape = new ShapeOctagon();
                    break;
                case DrawingToolType.Parallelogram:
                    currentShape = new ShapeParallelogram();
                    break;
                case DrawingToolType.Trapezoid:
                    currentShape = new ShapeTrapezoid();
                    break;
            }
            // Every new shape starts at the press point and gets its own clone of the default fill
            // and line colors, so later changes to the defaults do not alter shapes already drawn.
            currentShape.AppendPoint(startPoint, true);
            currentShape.FillColor = defaultFill.Clone();
            currentShape.LineColor = defaultLine.Clone();
        }

        protected override void OnShapeComplete(bool isComplete)
        {
            base.OnShapeComplete(isComplete);
        }

        /// <summary>
        /// Called by a tool to indicate it is finished
        /// </summary>
        /// <param name="isComplete">Is the tool done</param>
        protected override void OnToolComplete(bool isComplete)
        {
            base.OnToolComplete(isComplete);
        }

    }
    #endregion

    #region Tool for drawing animation paths
    /// <summary>
    /// Tool for drawing animation paths with multi-click designation
    /// </summary>
    public class ToolAnimPath : Tool
    {
        /// <summary>
        /// Builds the path tool for a given type, though CreateShape only creates a shape for
        /// AnimPath.
        /// </summary>
        public ToolAnimPath(DrawingToolType toolType)
        {
            this.toolType = toolType;
        }

        public ToolAnimPath()
            : base()
        {
            // The parameterless form fixes the type to AnimPath.
            toolType = DrawingToolType.AnimPath;
        }

        #region EventHandlers
        /// <summary>
        /// The first press starts a motion path at the center of the first selected object, not at
        /// the cursor, so selObjects must hold at least one object. Each later press adds the
        /// clicked location as a fixed point.
        /// </summary>
        public override void MouseDown(PointF location, MouseButtons button, int clicks)
        {
            if (currentShape == null)
            {
                CreateShape(selObjects[0].CenterPoint);
                // The center point is appended a second time after CreateShape has already
                // appended it once.
                currentShape.AppendPoint(selObjects[0].CenterPoint, true);
                
            }
            else
            {
                currentShape.AppendPoint(location, false);
            }
        }

        public override void MouseMove(PointF location, MouseButtons button, int clicks)
        {
            if (currentShape != null)
            {
                // Between clicks the move location is appended with true, the same flag used at
                // the start of the path.
                currentShape.AppendPoint(location, true); 
            }
        }

        public override void MouseUp(PointF location, MouseButtons button, int clicks)
        {
            base.MouseUp(location, button, clicks);
        }

        /// <summary>
        /// A double-click adds the last point, completes the shape and then the tool, and clears
        /// currentShape so the next press starts a new path from the selection's center.
        /// </summary>
        public override void MouseDoubleClick(PointF location, MouseButtons button, int clicks)
        {
            currentShape.AppendPoint(location, false);
            OnShapeComplete(true);
            OnToolComplete(true);
            currentShape = null;
        }

        public override Cursor GetToolCursor()
        {
            return Cursors.Cross;
        }
        #endregion

        private void CreateShape(PointF startPoint)
        {
            switch (ToolType)
            {
                case DrawingToolType.AnimPath:
                    currentShape = new Motion(MotionType.MotionPath);
                    break;
            }
            currentShape.AppendPoint(startPoint, true);
            currentShape.FillColor = defaultFill.Clone();
            currentShape.LineColor = defaultLine.Clone();
        }
    }
    #endregion

    #region Tool for drawing freehand tools
    /// <summary>
    /// Tool for drawing freehand lines and spray brush, with point designation
    /// </summary>
    public class ToolFreehand : Tool
    {
        /// <summary>
        /// Builds the freehand tool; CreateShape handles Freehand and Spray.
        /// </summary>
        public ToolFreehand(DrawingToolType toolType)
        {
            this.toolType = toolType;
        }

        public ToolFreehand()
            : base()
        {
        }

        #region EventHandlers
        /// <summary>
        /// Only a press with no stroke in progress starts a new stroke.
        /// </summary>
        public override void MouseDown(PointF location, MouseButtons button, int clicks)
        {
            if (currentShape == null)
            {
                CreateShape(location);
            }
        }

        public override void MouseMove(PointF location, MouseButtons button, int clicks)
        {
            if (currentShape != null)
			{
                // Every move while a stroke is in progress appends the location with false, so the
                // stroke takes in each sampled mouse position.
                currentShape.AppendPoint(location, false);
            }
        }

        /// <summary>
        /// The release adds the last point, completes the stroke and the tool, and clears
        /// currentShape so the next press starts a separate stroke.
        /// </summary>
        public override void MouseUp(PointF location, MouseButtons button, int clicks)
        {
            currentShape.AppendPoint(location, false);
            OnShapeComplete(true);
            OnToolComplete(true);
            currentShape = null;
        }

        public override Cursor GetToolCursor()
        {
            return Cursors.Cross;
        }
        #endregion

        /// <summary>
        /// Chooses ShapeFreeHand or ShapeSpray by tool type, then sets the start point and cloned
        /// default colors.
        /// </summary>
        private void CreateShape(PointF startPoint)
        {
            switch (ToolType)
            {
                case DrawingToolType.Freehand:
                    currentShape = new ShapeFreeHand();
                    break;
                case DrawingToolType.Spray:
                    currentShape = new ShapeSpray();
                    break;
            }
            currentShape.AppendPoint(startPoint, true);
            currentShape.FillColor = defaultFill.Clone();
            currentShape.LineColor = defaultLine.Clone();
        }

        protected override void OnShapeComplete(bool isComplete)
        {
            base.OnShapeComplete(isComplete);
        }

        /// <summary>
        /// Called by a tool to indicate it is finished
        /// </summary>
        /// <param name="isComplete">Is the tool done</param>
        protected override void OnToolComplete(bool isComplete)
        {
            base.OnToolComplete(isComplete);
        }


    }
    #endregion

    #region Tool for drawing Bezier curves
    /// <summary>
    /// Tool for drawing Bezier curves (multple points)
    /// </summary>
    public class ToolBezier : Tool
    {
        public ToolBezier(DrawingToolType toolType)
        {
            this.toolType = toolType;
        }

        public ToolBezier()
            : base()
        {
        }

        #region EventHandlers
        /// <summary>
        /// The first press creates the curve and appends the press point again on top of the start
        /// point set by CreateShape. Later presses add points only while clicks is below 2, so the
        /// second press of a double-click adds nothing.
        /// </summary>
        public override void MouseDown(PointF location, MouseButtons button, int clicks)
        {
            if (currentShape == null)
            {
                CreateShape(location);
                currentShape.AppendPoint(location, true);
            }
            else if (currentShape != null && clicks < 2)
			{
                currentShape.AppendPoint(location, false);
            }
        }

        public override void MouseMove(PointF location, MouseButtons button, int clicks)
        {
			if (currentShape != null)
			{
				// Every move appends the cursor with true while a curve is in progress.
				currentShape.AppendPoint(location, true);
			}
		}

		/// <summary>
		/// Releasing the button does nothing; the curve stays open until a double-click.
		/// </summary>
		public override void MouseUp(PointF location, MouseButtons button, int clicks)
        {
           
        }

        /// <summary>
        /// A double-click completes the shape and the tool and clears currentShape, so the next
        /// single press starts a new curve.
        /// </summary>
        public override void MouseDoubleClick(PointF location, MouseButtons button, int clicks)
        {
            OnShapeComplete(true);
            OnToolComplete(true);
            currentShape = null;
        }

        public override Cursor GetToolCursor()
        {
            return Cursors.Cross;
        }
        #endregion

        /// <summary>
        /// Creates a ShapeBezier only for the Bezier type, then sets the start point and cloned
        /// default colors.
        /// </summary>
        private void CreateShape(PointF startPoint)
        {
            switch (ToolType)
            {
                case DrawingToolType.Bezier:
                    currentShape = new ShapeBezier();
                    break;
            }
            currentShape.AppendPoint(startPoint, true);
            currentShape.FillColor = defaultFill.Clone();
            currentShape.LineColor = defaultLine.Clone();
        }
    }
    #endregion

    /// <summary>
    ///  Tool for drawing 1D shapes with shadebanding
    /// </summary>
    public class ToolShadow : ToolDiPoint
    {
        /// <summary>
        /// Fixes the inherited two-point tool to the Shadow type, so it draws a ShapeShadow with
        /// the same press, drag and release flow.
        /// </summary>
        public ToolShadow()
            : base(DrawingToolType.Shadow)
        {
        }
    }

    #region Tool for inserting text
    /// <summary>
    /// Tool for adding text to the surface (using the ShapeText class)
    /// </summary>
    public class ToolText : Tool
    {
        /// <summary>
        /// True only while a new text box is being dragged out after a press. Presses that pick an
        /// existing text shape leave it false, so their moves do not reshape it.
        /// </summary>
        private bool capturing = false;

        public ToolText()
            : base()
        {
            this.toolType = DrawingToolType.Text;
        }

        #region EventHandlers
        /// <summary>
        /// A press does one of two things. If the shape in progress already has text, that shape is
        /// committed and nothing new starts until the next press. Otherwise the press either picks
        /// the topmost existing ShapeText under the cursor for editing or starts a new one.
        /// </summary>
        public override void MouseDown(PointF location, MouseButtons button, int clicks)
        {
            if (currentShape != null &&
				!String.IsNullOrEmpty(currentShape.Text))
            {
                OnShapeComplete(true);
                OnToolComplete(true);
                capturing = false;
            }
            else
            {
                // Hit-tests only objects of type ShapeText, so other shapes under the cursor do
                // not block a new text box.
                int index = HitTestObjects(location, typeof(ShapeText));
                if (index >= 0)
                {
                    // The existing text object becomes currentShape, so keystrokes go into it
                    // without creating a new shape.
                    currentShape = (Shape)xObjects[index];
                }
                else
                {
                    CreateShape(location);
                    capturing = true;
                }
                prevPoint = location;
            }
        }

        public override void MouseMove(PointF location, MouseButtons button, int clicks)
		{
            if (capturing)
            {
                prevPoint = location;
                if (currentShape != null)
                {
                    // Each move during capture appends the cursor with true to the new text box.
                    currentShape.AppendPoint(location, true);
                }
            }
        }

        public override void MouseUp(PointF location, MouseButtons button, int clicks)
        {
            if (capturing)
            {
                prevPoint = location;
                // Reads currentShape without a null check; capturing is only set right after
                // CreateShape, so a shape exists here.
                currentShape.AppendPoint(location, true);
                capturing = false;
            }
        }

        /// <summary>
        /// Keystrokes go to currentShape only; with no text shape in progress, input is ignored.
        /// </summary>
        public override void OnKeyDown(char keyChar, Keys modifiers, bool capsLock)
        {
            if (currentShape != null)
            {
                bool hasShift = false;
                // Caps Lock and Shift cancel each other out. For example, Caps Lock on with no
                // modifier gives upper case, and Caps Lock on with Shift gives lower case. Because
                // the checks compare for equality, Shift combined with another modifier does not
                // count as Shift.
                if ((capsLock &&
                    modifiers != Keys.Shift) ||
                    (!capsLock &&
                    modifiers == Keys.Shift))
                {
                    hasShift = true;
                }
                // The canvas sends Backspace as Keys.Back; it erases the last character.
                if (modifiers == Keys.Back)
                {
                    // Backspace on empty or null text does nothing, so Substring is never called
                    // with a negative length.
                    if (!string.IsNullOrEmpty(currentShape.Text))
                        currentShape.Text = currentShape.Text.Substring(0, currentShape.Text.Length - 1);
                }
                else if (hasShift)
                {
                    currentShape.Text += keyChar.ToString().ToUpper();
                }
                else
                {
                    currentShape.Text += keyChar.ToString().ToLower();
                }
            }
		}

		public override Cursor GetToolCursor()
        {
            return Cursors.Cross;
        }
        #endregion

        /// <summary>
        /// Text shapes are always ShapeText, with the press point as their first point and cloned
        /// default colors.
        /// </summary>
        private void CreateShape(PointF startPoint)
        {
            currentShape = new ShapeText();
            currentShape.AppendPoint(startPoint, true);
            currentShape.FillColor = defaultFill.Clone();
            currentShape.LineColor = defaultLine.Clone();
        }

        protected override void OnShapeComplete(bool isComplete)
        {
            base.OnShapeComplete(isComplete);
        }

        /// <summary>
        /// Called by a tool to indicate it is finished
        /// </summary>
        /// <param name="isComplete">Is the tool done</param>
        protected override void OnToolComplete(bool isComplete)
        {
            base.OnToolComplete(isComplete);
        }

    }
    #endregion

    #region Tool event data class
    /// <summary>
    /// Represents data to pass when an action by a tool changes the tool showing on the drawing surface.
    /// </summary>
    public class ToolEventArgs : EventArgs
    {
        /// <summary>
        /// Defaults to false, so events do not ask for a full repaint unless a tool sets it.
        /// </summary>
        private bool forcePaint = false;
        /// <summary>
        /// Defaults to the standard arrow cursor.
        /// </summary>
        private Cursor toolCursor = Cursors.Default;

        public ToolEventArgs()
            : base()
        {
        }

        /// <summary>
        /// Sets only IsComplete; the cursor and repaint flags keep their defaults.
        /// </summary>
        public ToolEventArgs(bool isComplete)
        {
            IsComplete = isComplete;
        }

        public Cursor ToolCursor { get { return toolCursor; } set { toolCursor = value; } }

		public bool ForcePaint { get { return forcePaint; } set { forcePaint = value; } }

		/// <summary>
		/// Reports whether the shape or tool that raised the event has finished.
		/// </summary>
		public bool IsComplete {set;get;}

	}
    #endregion

    /// <summary>
    /// Not Implemeted
    /// </summary>
    public class ToolPattern : Tool
    {
        /// <summary>
        /// Adds no overrides, so this tool does only what the base Tool does.
        /// </summary>
        public ToolPattern() : base() { }
    }

    #region Tool for spraying and cloning
    /// <summary>
    /// Tool for copying a graphic shape and spraying copies of it onto the surface
    /// </summary>
    public class ToolSpray : Tool
    {
        /// <summary>
        /// Set on the first move made while not cloning, so the hand cursor is sent only once per
        /// tool instance.
        /// </summary>
        private bool cursorSet = false;
        /// <summary>
        /// True from the time a source object is picked until a double-click, and stops the hand
        /// cursor from being set again while cloning.
        /// </summary>
        private bool cloning = false;
        /// <summary>
        /// The object picked as the source. Every stamped copy is cloned from it, not from the
        /// previous copy.
        /// </summary>
        private XObject cloneObj;
        /// <summary>
        /// The press point on the source object. Each new copy is moved by its offset from here, so
        /// copies keep the cursor's position relative to the picked point.
        /// </summary>
        private PointF sourcePoint = PointF.Empty;

        public ToolSpray()
            :base()
        {
            // The hand cursor is shown from the start to prompt for picking a source object.
            this.OnCursorChange(Cursors.Hand);
        }

        public override RectangleF EraseRect
        {
            get
            {
                return base.EraseRect;
            }
        }

        #region EventHandlers
        /// <summary>
        /// The first press that hits an object picks the source and creates a floating clone at its
        /// position. Every later press commits the current clone, then starts a new one from the
        /// source and moves it into place.
        /// </summary>
        public override void MouseDown(PointF location, MouseButtons button, int clicks)
		{
            if (cloneObj == null)
            {
                int index = HitTestObjects(location);
                if (index != -1)
                {
                    cloneObj = xObjects[index];
                    // The clone starts exactly over the source. Later moves shift it by cursor
                    // deltas, so it follows the pointer while keeping the grab offset.
                    currentShape = (Shape)AnimIO.CloneObject(cloneObj);
                    this.OnCursorChange(Cursors.Default);
                    sourcePoint = prevPoint = location;
                    cloning = true;
                }
            }
            else
            {
                OnShapeComplete(true);
                
				currentShape = (Shape)AnimIO.CloneObject(cloneObj);
                // Resetting prevPoint to sourcePoint makes PositionClone move the fresh copy by
                // the whole offset from the pick point. For example, a source picked at (10,10)
                // and a press at (50,30) moves the copy by (40,20).
                prevPoint = sourcePoint;
                PositionClone(location);
                prevPoint = location;
            }
        }

        public override void MouseMove(PointF location, MouseButtons button, int clicks)
        {
            if (!cursorSet && !cloning)
            {
                this.OnCursorChange(Cursors.Hand);
                cursorSet = true;
            }
            
            if (cloneObj != null && currentShape != null)
            {
                // The floating clone follows the cursor by the change since the last location.
                PositionClone(location);
                prevPoint = location;
            }
        }

        /// <summary>
        /// A double-click ends the tool and forgets the source, so the next press picks a new one.
        /// currentShape is not cleared here.
        /// </summary>
        public override void MouseDoubleClick(PointF location, MouseButtons button, int clicks)
        {
            OnToolComplete(true);
            cloneObj = null;
            cloning = false;
        }
        #endregion

        /// <summary>
        /// Moves the clone by location minus prevPoint; the caller updates prevPoint afterwards.
        /// Clones with no path points are not moved.
        /// </summary>
        private void PositionClone(PointF location)
        {
            if (currentShape != null && currentShape.Path.Points.Count > 0)
            {
                PointF p = new PointF(location.X - prevPoint.X,
                    location.Y - prevPoint.Y);
                currentShape.Move(p);
                
            }
        }
    }
    #endregion

    #region Tool for selecting objects
    /// <summary>
    /// Tool for selecting objects (global or non-animated)
    /// </summary>
    public class ToolPointer : Tool
    {
        /// <summary>
        /// The selector handle hit by the last press. Moves that resize use it until the next
        /// press.
        /// </summary>
        private SizeDirection direction = SizeDirection.None;

        public ToolPointer()
        {
            this.toolType = DrawingToolType.Pointer;
        }

		public override RectangleF EraseRect
		{
			get
			{
				return GetEraseRect();
			}
		}

        /// <summary>
        /// Returns the area to repaint. While a selection is being worked on, it is the union of
        /// all selected bounds and the last mouse point, grown by 20 on every side. For example,
        /// bounds (0,0,10,10) and prevPoint (30,5) give (0,0,30,10), then (-20,-20,70,50). A rubber
        /// band gets its own bounds grown by 20, and otherwise the result is an empty rectangle.
        /// </summary>
        private RectangleF GetEraseRect()
		{
			RectangleF r;
			if (selObjects != null && selObjects.Count > 0 && mode != ToolMode.None)
			{
				// Every selected object is cast to Shape, so the selection list is expected to
				// hold only shapes here.
				Shape reference = (Shape)selObjects[0];
				r = reference.Bounds;
				for (int i = 1; i < selObjects.Count; i++)
				{
					Shape s = (Shape)selObjects[i];
					r = RectangleF.Union(r, s.Bounds);
				}
				//gotta include the previous location
				RectangleF prev = new RectangleF(this.prevPoint.X, 
					this.prevPoint.Y, 0, 0);
				r = RectangleF.Union(r, prev);
				r.Inflate(20,20);
			}
			else if (currentShape != null)
			{
				r = currentShape.Bounds;
                r.Inflate(20, 20);

			}
			else
			{
				r = new RectangleF();
			}
			return r;
        }

        #region Event Handlers
        public override void MouseDown(PointF location, MouseButtons button, int clicks)
		{
			//record the mouse position
			prevPoint = location;
			//is there an object at the point clicked?
			int index = HitTestObjects(location);
			// Selector handles are tested only when something is already selected; a handle hit
			// takes priority over selecting the object beneath it.
			if (selObjects.Count > 0) 
			{
				direction = (SizeDirection)HitTestSelectors(location);
			}
			// Shift-click on an object toggles it in or out of the selection. A plain click on an
			// unselected object makes it the only selection.
			bool isSelected = IsObjectSelected(index);
			//if there is an object at the point of the click...
			if (index >= 0 && direction == SizeDirection.None)
			{
				//was the shift key pressed?
				if (Control.ModifierKeys ==	Keys.Shift)
				{
					//add/remove the selection from the list
					if (isSelected)
					{
						selObjects.Remove(xObjects[index]);
					}
					else
					{
						selObjects.Add(xObjects[index]);
					}
					this.OnSelectionChanged();
				}
				else 
				{
					//if the object isn't selected...
					if (!isSelected)
					{
						//clear the list
						selObjects.Clear();
						selObjects.Add(xObjects[index]);
						this.OnSelectionChanged();
					}
						//if its already selected, and its a rotating selector...
					else if (selMode == ToolSelectorMode.Rotate)
					{
						//switch to sizing selectors
						selMode = ToolSelectorMode.MoveSize;
					}
						//if its already selected and its sizing...
					else if (selMode == ToolSelectorMode.MoveSize || 
						selMode == ToolSelectorMode.None)
					{
						//...switch to rotating 
						selMode = ToolSelectorMode.Rotate;
					}
				}
			}
				//if the mouse button is pressed in the absence of an object...
			else if (direction == SizeDirection.None)
			{
				//unless the shift key is present, deselect all objects
				if (Control.ModifierKeys !=	Keys.Shift)
				{
					selObjects.Clear();
				}
				else 
				{
					selMode = ToolSelectorMode.None;
					mode = ToolMode.None;
					return;
				}
			}
			
			// The drag mode follows from the press. A handle hit means resize, or rotate when
			// rotate handles are showing. A hit on a selected object means move. An empty
			// selection starts a rubber band.
			if (selObjects.Count > 0)
			{
				if ((int)direction >= 0)
				{
					if (selMode == ToolSelectorMode.Rotate)
						mode = ToolMode.Rotating;
					else
						mode = ToolMode.Sizing;
				}
				else 
				{
					mode = ToolMode.Moving;
				}
			}
			else 
			{
				selMode = ToolSelectorMode.None;
				mode = ToolMode.Boxing;
				// A rubber-band press creates a ShapeSelect at the press point; MouseMove
				// stretches it and MouseUp selects by its bounds.
				currentShape = new ShapeSelect();
				currentShape.AppendPoint(location, false); 
			}
		}

		public override void MouseMove(PointF location, MouseButtons button, int clicks)
        {
			// Every mode except hover works with deltas from prevPoint, which is updated at the
			// end of each move so each step applies only the change since the last event.
			switch (mode)
			{
				case ToolMode.None:
					// When hovering over a selection, the cursor shows what a press would do: the
					// rotate cursor file from the startup folder, a resize arrow for the handle's
					// direction, or the default arrow. It returns early, so prevPoint is not
					// updated while hovering.
					if (selObjects != null && selObjects.Count > 0)
					{
						int hitIndex = HitTestSelectors(location);
						if (hitIndex >= 0)
						{
							string fileName = System.IO.Path.Combine(Application.StartupPath, "rotate.cur");
							if (selMode == ToolSelectorMode.Rotate)
							{
								this.OnCursorChange(new Cursor(fileName));
							}
							else
							{
								this.OnCursorChange(GetCursor((SizeDirection)hitIndex));
							}
						}
						else
						{
							this.OnCursorChange(Cursors.Default);
						}
						return;
					}
				break;
				case ToolMode.Moving:
				{
					PointF delta = new PointF(location.X - prevPoint.X,
						location.Y - prevPoint.Y);
					for (int n = 0; n < selObjects.Count; n++)
					{
						// All selected objects move by the same delta, so their positions relative
						// to each other stay the same.
						selObjects[n].Move(delta);
						OnRefresh(false);
					}
                }
				break;
				case ToolMode.Sizing:
				{
					PointF delta = new PointF(location.X - prevPoint.X,
						location.Y - prevPoint.Y);
					for (int n = 0; n < selObjects.Count; n++)
					{
						// Each selected object is resized along the handle direction from the
						// press, by the same delta.
						selObjects[n].Resize(direction, delta);
					}
					OnRefresh(false);
					break;
				}
				case ToolMode.Rotating:
				{
					if (selObjects != null && selObjects.Count > 0)
					{
						for (int n = 0; n < selObjects.Count; n++)
						{
							// Before rotating, an object may be turned into a path object. When it
							// is, the new object replaces the old one at the same index in
							// xObjects and in selObjects, so both lists stay in step.
							XObject po = selObjects[n].ConvertToPath();
							if (po != null)
							{
								int index = xObjects.IndexOf(selObjects[n]);
								xObjects[index] = po;
								selObjects[n] = po;
							}
							// The rotation is the change in angle around the object's own center
							// between the last and current cursor points, so each object turns
							// about its own center.
							float a1 = selObjects[n].GetAngle(selObjects[n].CenterPoint, prevPoint);
							float a2 = selObjects[n].GetAngle(selObjects[n].CenterPoint, location);
							selObjects[n].Rotate(a2 - a1);
						}
						OnRefresh(false);
					}
				}
				break;
				case ToolMode.Boxing:
				{
					currentShape.AppendPoint(location, true);
					break;
				}
			}
			prevPoint = location;
        }

        public override void MouseUp(PointF location, MouseButtons button, int clicks)
		{
			if (mode == ToolMode.Boxing)
			{
				// Selects every object whose hit test passes against the rubber band's bounds,
				// adds them to the current selection, and then drops the band.
				this.SelectObjects(currentShape.Bounds);
				currentShape = null;
				this.OnSelectionChanged();
			}
			// Every release forces a full repaint and ends the drag, whatever the mode was.
			OnRefresh(true);
			mode = ToolMode.None;
		}
        #endregion

		/// <summary>
		/// Compares references, so the object counts as selected only if that same instance is in
		/// selObjects. A negative index (no hit) returns false.
		/// </summary>
		private bool IsObjectSelected(int index)
		{
			if (xObjects != null && selObjects != null && index >= 0)
			{
				for (int n = 0; n < selObjects.Count; n++)
				{
					if (xObjects[index] == selObjects[n])
					{
						return true;
					}
				}
			}
			return false;
		}

		private void SelectObjects(RectangleF r)
		{
			if (xObjects != null)
			{
                // Walks from the end of xObjects to the start, so matches are added to the
                // selection in reverse list order.
                for (int n = xObjects.Count - 1; n >= 0; n--)
				{
					if (xObjects[n].HitTest(parentSurface, r))
					{
						selObjects.Add(xObjects[n]);
					}
				}
			}
		}

		/// <summary>
		/// Returns the handle index from the first selected Shape whose selectors contain the
		/// point, using the current handle mode, or -1 if none do. Non-shape selections are
		/// skipped.
		/// </summary>
		private int HitTestSelectors(PointF p)
		{
			for (int n = 0; n < selObjects.Count; n++)
			{
				if (selObjects[n].Type == XObjectType.Shape)
				{
					Shape s = (Shape)selObjects[n];
					int hitIndex = s.HitTestSelectors(parentSurface, p, selMode);
					if (hitIndex >= 0)
					{
						return hitIndex;
					}
				}
			}
			return -1;
		}

        /// <summary>
        /// Diagonal handles share cursors: north-west with south-east, and north-east with
        /// south-west. Any other direction gets the four-way move cursor.
        /// </summary>
        protected Cursor GetCursor(SizeDirection dir)
		{
			switch (dir)
			{
				case SizeDirection.NorthWest:
					return Cursors.SizeNWSE;
				case SizeDirection.North:
					return Cursors.SizeNS;
				case SizeDirection.NorthEast:
					return Cursors.SizeNESW;
				case SizeDirection.East:
					return Cursors.SizeWE;
				case SizeDirection.West:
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
    }
    #endregion

    #region Tool for editing points
    /// <summary>
    /// Tool for editing points on a non-animated surface
    /// </summary>
    public class ToolAnimPointEdit : Tool
    {
        /// <summary>
        /// What the last press grabbed. Only PathMarker is acted on during moves, and MouseUp sets
        /// it back to None.
        /// </summary>
        PointEditTarget target = PointEditTarget.None;
        /// <summary>
        /// Holds the marker being dragged; a new marker press clears it first, so it holds at most
        /// one entry at a time.
        /// </summary>
        List<PathPoint> selPathMarkers = new List<PathPoint>();
        PointF selObjControlPoint = PointF.Empty;
        PointF selPathControlPoint = PointF.Empty;
        int selPathSegment = -1;

        public ToolAnimPointEdit()
        {
            this.toolType = DrawingToolType.AnimPointEdit;
        } 

        /// <summary>
        /// Setting the selection keeps only its first object, because point editing works on one
        /// shape at a time.
        /// </summary>
        public override List<XObject> SelectedObjects
        {
            get
            {
                return base.SelectedObjects;
            }
            set
            {
                base.SelectedObjects = value;
                //only one obj can be selected at a time
				if (this.selObjects.Count > 0)
				{
					XObject ref1 = selObjects[0];
					this.selObjects.Clear();
					this.selObjects.Add(ref1);
				}
			}
        }

        public List<PathPoint> SelectedPathMarkers
        {
            get { return selPathMarkers; }
        }

		public override RectangleF EraseRect
		{
			get
			{
				return GetEraseRect();
			}
		}

        /// <summary>
        /// Same repaint area as the pointer tool while a selection is being edited. Otherwise it is
        /// the current shape's bounds with no margin, or an empty rectangle.
        /// </summary>
        private RectangleF GetEraseRect()
		{
			RectangleF r = new RectangleF();
			if (selObjects != null && selObjects.Count > 0 && mode != ToolMode.None)
			{
				Shape reference = (Shape)selObjects[0];
				r = reference.Bounds;
				for (int i = 1; i < selObjects.Count; i++)
				{
					Shape s = (Shape)selObjects[i];
					r = RectangleF.Union(r, s.Bounds);
				}
				//gotta include the previous location
				RectangleF prev = new RectangleF(this.prevPoint.X, 
					this.prevPoint.Y, 0, 0);
				r = RectangleF.Union(r, prev);
				r.Inflate(20,20);
			}
			else if (this.currentShape != null)
			{
				r = this.currentShape.Bounds;
			}
			return r;
        }

        #region EventHandlers
        /// <summary>
        /// Ctrl-click makes the object under the cursor the only selection. With Ctrl held and no
        /// hit, nothing happens. Without Ctrl, presses on the selected shape look for a marker to
        /// drag.
        /// </summary>
        public override void MouseDown(PointF location, MouseButtons button, int clicks)
        {
			//if the control key is down, select an object
			if (Control.ModifierKeys == Keys.Control)
			{
				int index = this.HitTestObjects(location);
				if (index > -1)
				{
					selObjects.Clear();
					selObjects.Add(xObjects[index]);
					this.OnSelectionChanged();
					return;
				}

			}
			//if we have a selection
			else if (selObjects != null && selObjects.Count > 0)
            {
				Shape s = (Shape)selObjects[0];
				int index = HitTestMarkers(location);
				//if we hit a marker..
				if (index >= 0)
				{
					//make sure we clear out every thing else.
					ClearSelections();
					// The marker index from the hit test is taken from the first selected shape's
					// path points, which matches because the setter keeps a single selected
					// object.
					selPathMarkers.Add(s.Path.Points[index]);
					prevPoint = location;
					target = PointEditTarget.PathMarker;
				}
				else
				{
					// These three tests run one after another, and each hit replaces the target
					// set by the one before it. A press that hits a segment therefore ends with
					// PathSegment as the target.
					index = HitTestObjectControlPoint(location);
					if (index >= 0)
					{
						target = PointEditTarget.ObjectControlPoint;
					}
					index = HitTestPathControlPoints(location);
					if (index >= 0)
					{
						target = PointEditTarget.BezierControlPoint;
					}
					index = HitTestPathSegments(location);
					if (index >= 0)
					{
						target = PointEditTarget.PathSegment;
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

        public override void MouseMove(PointF location, MouseButtons button, int clicks)
        {
			// Only dragging a path marker changes anything. It moves the marker by the change
			// since the last event and forces a repaint at each step.
			switch (target)
			{
				case PointEditTarget.PathMarker:
				{
					Shape s = (Shape)selObjects[0];
					PointF delta = new PointF(location.X - prevPoint.X,
						location.Y - prevPoint.Y);
					s.MoveMarker(delta, selPathMarkers[0]);
					prevPoint = location;
					OnRefresh(true);
				}
				break;
			}
        }

        public override void MouseUp(PointF location, MouseButtons button, int clicks)
        {
			target = PointEditTarget.None;
        }

        protected override void OnCursorChange(Cursor cursor)
        {
            base.OnCursorChange(cursor);
        }

        protected override void OnRefresh(bool forcePaint)
        {
            base.OnRefresh(forcePaint);
        }
        #endregion

        /// <summary>
        /// Adds every object whose hit test passes against the rectangle, walking the list from the
        /// end to the start.
        /// </summary>
        private void SelectObjects(RectangleF r)
		{
			if (xObjects != null)
			{
                for (int n = xObjects.Count - 1; n >= 0; n--)
				{
					if (xObjects[n].HitTest(parentSurface, r))
					{
						selObjects.Add(xObjects[n]);
					}
				}
			}
		}

		/// <summary>
		/// Returns the index of the first path marker hit on any selected object, or -1 if none is
		/// hit.
		/// </summary>
		private int HitTestMarkers(PointF p)
		{
            for (int n = 0; n < this.selObjects.Count; n++)
            {
                int index = this.selObjects[n].HitTestPathMarkers(parentSurface, p);
                if (index >= 0)
                {
                    return index;
                }
            }
            return -1;
		}

		/// <summary>
		/// Uses the same path-marker hit test as HitTestMarkers and returns the first index found,
		/// or -1.
		/// </summary>
		private int HitTestObjectControlPoint(PointF p)
		{
            for (int n = 0; n < selObjects.Count; n++)
            {
                int index = selObjects[n].HitTestPathMarkers(parentSurface, p);
                if (index >= 0)
                {
                    return index;
                }
            }
            return -1;
		}

        /// <summary>
        /// Uses the same path-marker hit test and returns the first index found, or -1.
        /// </summary>
        private int HitTestPathControlPoints(PointF p)
        {
            for (int n = 0; n < selObjects.Count; n++)
            {
                int index = selObjects[n].HitTestPathMarkers(parentSurface, p);
                if (index >= 0)
                {
                    return index;
                }
            }
            return -1;
        }

		/// <summary>
		/// Uses the same path-marker hit test and returns the first index found, or -1.
		/// </summary>
		private int HitTestPathSegments(PointF p)
		{
			for (int n = 0; n < selObjects.Count; n++)
			{
			    int index = selObjects[n].HitTestPathMarkers(parentSurface, p);
			    if (index >= 0)
			    {
			        return index;
			    }
			}
			return -1;
		}

    }

    #endregion

    /// <summary>
    /// The same set of targets as PointEditTarget, except that it has PathControlPoint where
    /// PointEditTarget has BezierControlPoint.
    /// </summary>
    public enum AnimPointEditTarget
    {
        PathMarker,
        PathControlPoint,
        PathSegment,
        ObjectControlPoint,
        Object,
        None
    }

	#region Enums for drawing & tools
	/// <summary>
	/// Chooses which tool is active and which shape a drawing tool's CreateShape makes. Undefined
	/// is the value for no particular tool.
	/// </summary>
	public enum DrawingToolType
	{
		AnimPointer,
		AnimPointEdit,
		AnimPath,
		Pointer,
		PointEdit,
		Rectangle,
		Ellipse,
		Line,
		Bezier,
		Text,
		Freehand,
		Spray,
		Pattern,
		RightTriangle,
		IsoscelesTriangle,
		Pentagon,
		Hexagon,
		Octagon,
		Parallelogram,
		Trapezoid,
		FivePointStar,
		SixPointStar,
		Clone,
		Shadow,
		Undefined
	}

    public enum DrawingMode 
    { 
        Drawing,
        Animation
    }

    /// <summary>
    /// The pointer and point-edit tools' drag state: Boxing for a rubber-band selection, Moving,
    /// Sizing and Rotating for drags on a selection, and None between drags.
    /// </summary>
    public enum ToolMode
    {
        Adding, 
        Boxing, 
        Moving, 
        None, 
        Sizing, 
        Rotating
    }

    /// <summary>
    /// What a point-edit press landed on. Only PathMarker leads to changes when the mouse moves.
    /// </summary>
    public enum PointEditTarget
    {
        PathMarker,
        BezierControlPoint,
        PathSegment,
        ObjectControlPoint,
        Object,
        None
    }
	#endregion


}
