/*
 * A drawing surface control that sends mouse and key input to the current tool and draws the
 * working frame with the tool's feedback on top. Mouse positions are mapped into document
 * coordinates with TranslateIn and passed to currTool. After each call, the area given by the
 * tool's EraseRect is mapped back to pixels and invalidated. The tool reports back through the
 * events wired in SetDrawingTool, and the canvas then updates the frame or selection and raises
 * its own events. OnPaint draws the onion skin in pixels, rebuilds the off-screen bitmap only when
 * ForceRedraw is set, copies it in, and draws the overlays in document coordinates. CreateSurface
 * must run (from OnResize) before the first paint that rebuilds the bitmap, since the Graphics it
 * uses starts out null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

using SelsaRo;

namespace TELVELORCanvas
{
    public class Canvas : Viewport
    {
        #region Events

        /// <summary>
        /// Raised after a frame change, a tool change that clears the selection, a completed shape,
        /// or a SelectionChanged from the tool.
        /// </summary>
        public event EventHandler SelectionChanged;
        /// <summary>
        /// Raised only from Tool_ShapeComplete, after a completed shape has been handled.
        /// </summary>
        public event EventHandler DocumentModified;
        /// <summary>
        /// Raised when the canvas replaces the current tool with a new ToolPointer, either on a
        /// frame change or when an unlocked tool completes.
        /// </summary>
        public event EventHandler ToolReset;

        #endregion

        /// <summary>
        /// Frame whose XObjects are drawn into the off-screen bitmap and receive completed shapes
        /// in Drawing mode.
        /// </summary>
        private SelsaRo.Frame currFrame = new SelsaRo.Frame();
        /// <summary>
        /// Off-screen bitmap holding the rendered frame objects; the 1x1 placeholder is replaced by
        /// CreateSurface on the first resize to a non-zero size.
        /// </summary>
        private Bitmap memImage = new Bitmap(1, 1);
        /// <summary>
        /// Graphics drawing into memImage; it is replaced together with memImage on each resize.
        /// </summary>
        private Graphics surface;
        /// <summary>
        /// Default fill and line colours handed to every tool passed to SetDrawingTool.
        /// </summary>
        private XColor defaultFill = new XColor(ColorType.Solid, Color.Blue);
        private XColor defaultLine = new XColor(ColorType.Solid, Color.Black);
        
        /// <summary>
        /// Starts as a pointer tool; the constructor runs it through SetDrawingTool so it is wired
        /// like any later tool.
        /// </summary>
        private Tool currTool = new ToolPointer();

        /// <summary>
        /// The canvas clears and refills this list but never replaces it, so the list passed to
        /// each tool and returned by SelectedObjects is always the same object.
        /// </summary>
        private List<XObject> selObjects = new List<XObject>();

        /// <summary>
        /// When true, a tool that reports completion stays active instead of being replaced by a
        /// pointer.
        /// </summary>
        private bool toolLocked;

        private System.ComponentModel.IContainer components;

        #region Constructor
        public Canvas()
        {
            InitializeComponent();
            // Gives the field-initialised pointer tool the frame's objects, the selection, the
            // default colours and the canvas's event handlers.
            this.SetDrawingTool(this.currTool, false);
        }
        #endregion

        #region Public Properties

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public SelsaRo.Frame WorkingFrame
        {
            get { return this.currFrame; }
            // The value must not be null, because SetDrawingTool reads its XObjects.
            set 
            { 
                // The selection is cleared because its objects belong to the old frame. A fresh
                // pointer tool is then given the new frame's XObjects, and ForceRedraw makes the
                // next paint redraw the bitmap from the new frame.
                this.currFrame = value;
                this.ForceRedraw = true;
                this.SelectedObjects.Clear();
                this.OnSelectionChanged();
                // Passes false because the selection was already cleared and reported two lines
                // above.
                this.SetDrawingTool(new ToolPointer(), false);
                this.OnToolReset();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Never changed after construction, so it stays the identity. Setting it on the Graphics
        /// makes drawing use raw pixel coordinates.
        /// </summary>
        private Matrix clearMatrix = new Matrix();

        /// <summary>
        /// Gets a list of selected objects.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public List<XObject> SelectedObjects
        {
            // Returns the live list, so changes made by a caller change what the canvas draws
            // without raising SelectionChanged.
            get { return this.selObjects; }
        }

        /// <summary>
        /// In Drawing mode, completed shapes go into the frame; in every other mode they are
        /// attached as motions to the first selected object. Animation mode also shows motion paths
        /// and selectors.
        /// </summary>
        private DrawingMode mode;

        public DrawingMode Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Tool DrawingTool 
        {
            get { return this.currTool; }
            set 
            {
                // The pointer, point-edit and animation-path tool types keep the current
                // selection. Every other tool type clears it and raises SelectionChanged. A null
                // value throws on reading ToolType.
                switch (value.ToolType)
                {
                    case DrawingToolType.Pointer:
                        this.SetDrawingTool(value, false); break;
                    case DrawingToolType.PointEdit:
                        this.SetDrawingTool(value, false); break;
                    case DrawingToolType.AnimPointer:
                        this.SetDrawingTool(value, false); break;
                    case DrawingToolType.AnimPointEdit:
                        this.SetDrawingTool(value, false); break;
                    case DrawingToolType.AnimPath:
                        this.SetDrawingTool(value, false); break;
                    default: this.SetDrawingTool(value, true); break;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Optional bitmap drawn under the frame in pixel coordinates; null draws nothing.
        /// </summary>
        private Bitmap onionSkin = null;

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Bitmap OnionSkin
        {
            get { return this.onionSkin; }
            set 
            { 
                this.onionSkin = value;
                this.ForceRedraw = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// A null tool is ignored and the current tool stays. Otherwise the tool gets the canvas's
        /// shared state, its events are hooked to the canvas handlers, and it becomes currTool,
        /// whose cursor the control then takes.
        /// </summary>
        private void SetDrawingTool(Tool tool, bool clearSelection)
        {
            if (tool != null)
            {
                ///
                /// If requested, clear the selection,
                /// notify parent application of clearing, 
                /// and set the current selection
                /// 

                if (clearSelection)
                {
                    this.selObjects.Clear();
                    this.OnSelectionChanged();
                }

                tool.SelectedObjects = this.selObjects;
                tool.XObjects = this.currFrame.XObjects;
                // The surface is null until the first resize with a non-zero size calls
                // CreateSurface. A tool set before that receives null until CreateSurface hands
                // the current tool the new surface.
                tool.ParentSurface = this.surface;
                tool.DefaultFill = this.defaultFill;
                tool.DefaultLine = this.defaultLine;

                ///
                /// Attach events;
                ///

                tool.ShapeComplete += new EventHandler<ToolEventArgs>(Tool_ShapeComplete);
                tool.ToolComplete += new EventHandler<ToolEventArgs>(Tool_ToolComplete);
                tool.CursorChange += new EventHandler<ToolEventArgs>(Tool_CursorChange);
                tool.Refresh += new EventHandler<ToolEventArgs>(Tool_Refresh);
                tool.SelectionChanged += new EventHandler(Tool_SelectionChanged);
                this.currTool = tool;


                this.Cursor = currTool.GetToolCursor();
            }
        }

        /// <summary>
        /// The three On* raisers do nothing when no handler is attached.
        /// </summary>
        private void OnSelectionChanged()
        {
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, EventArgs.Empty);
            }
        }

        private void OnDocumentModified()
        {
            if (this.DocumentModified != null)
            {
                this.DocumentModified(this, EventArgs.Empty);
            }
        }

        private void OnToolReset()
        {
            if (this.ToolReset != null)
            {
                this.ToolReset(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Tool Event Handlers

        /// <summary>
        /// ForcePaint rebuilds the whole bitmap and repaints the control. Otherwise only the tool's
        /// inflated erase area is invalidated, without child controls; the area is empty when the
        /// tool has no current shape.
        /// </summary>
        void Tool_Refresh(object sender, ToolEventArgs e)
        {
            ///
            /// If the erase rectangle is larger then the 
            /// shape bounds, trigger a full rewrite. 
            /// 

            if (e.ForcePaint)
            {
                this.ForceRedraw = true;
                Invalidate();
            }
            else
            {
                this.Invalidate(this.GetAffectedRect(), false);
            }
        }

        void Tool_CursorChange(object sender, ToolEventArgs e)
        {
            this.Cursor = e.ToolCursor;
        }

        public bool ToolLocked
        {
            get { return toolLocked; }
            set { toolLocked = value; }
        }

        /// <summary>
        /// Keeps the selection and installs a fresh pointer tool. With ToolLocked set, the same
        /// tool stays for the next shape.
        /// </summary>
        void Tool_ToolComplete(object sender, ToolEventArgs e)
        {
            if (!toolLocked)
            {
                this.SetDrawingTool(new ToolPointer(), false);
                this.OnToolReset();
            }

        }

        /// <summary>
        /// In Drawing mode the finished shape is added to the frame and becomes the only
        /// selection. In other modes it is cast to Motion and attached to the first selected
        /// object. A non-Motion shape throws, and an empty selection drops it.
        /// </summary>
        void Tool_ShapeComplete(object sender, ToolEventArgs e)
        {
            switch (this.mode)
            {
                // Reads the shape from currTool rather than from the event args, so the tool must
                // still hold it when this event is raised.
                case DrawingMode.Drawing:

                    /// Add objects to the collection

                    this.currFrame.XObjects.Add(this.currTool.CurrentShape);

                    /// And select new objects

                    this.selObjects.Clear();
                    this.selObjects.Add(this.currTool.CurrentShape);

                    break;
                default:
                    if (this.selObjects.Count > 0)
                    {
                        this.selObjects[0].Motions.Add((Motion)this.currTool.CurrentShape);
                    }
                    break;
            }

            // Both events are raised even in the case where an empty selection dropped the motion.
            this.OnSelectionChanged();
            this.OnDocumentModified();

            // ForceRedraw makes the next OnPaint clear the bitmap and draw every frame object
            // again, including one just added.
            this.ForceRedraw = true;
            this.Invalidate();
        }

        void Tool_SelectionChanged(object sender, EventArgs e)
        {
            this.OnSelectionChanged();
        }

        #endregion

        #region Drawing Functions

        /// <summary>
        /// Creates the backbuffer surface and initializes the rendering quality.
        /// </summary>
        private void CreateSurface()
        {
            // The old Graphics is disposed before its bitmap. The new bitmap matches View, which
            // is Bounds minus any visible scroll bar: for a 527x351 control with 17-pixel bars,
            // the bitmap is 510x334.
            if (this.surface != null) this.surface.Dispose();
            this.memImage.Dispose();
            this.memImage = new Bitmap(this.View.Width, this.View.Height);
            this.surface = Graphics.FromImage(this.memImage);
            // The current tool is handed the new Graphics because the old one has just been
            // disposed.
            this.currTool.ParentSurface = this.surface;
            this.surface.CompositingQuality = CompositingQuality.HighQuality;
            this.surface.SmoothingMode = SmoothingMode.AntiAlias;
            // Transparent pixels let the white page that Viewport.OnPaint draws show through when
            // the bitmap is copied with SourceOver.
            this.surface.Clear(Color.Transparent);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Typed characters belong to the tool (OnKeyPress), not to the menus' mnemonics.
        /// </summary>
        protected override bool IsInputChar(char charCode)
        {
            return true;
        }

        /// <summary>
        /// Only non-control characters are passed to the tool, with the current modifier keys and
        /// Caps Lock state. Control characters such as backspace are skipped here; Tab, Delete and
        /// Back reach the tool through ProcessDialogKey.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                default:
                    if (!Char.IsControl(e.KeyChar))
                    {
                        currTool.OnKeyDown(e.KeyChar, Control.ModifierKeys,
                            Control.IsKeyLocked(Keys.CapsLock));
                        this.Invalidate(this.GetAffectedRect());
                    }
                    break;
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {

            // Tab is passed as a tab character. Delete and Back are passed as a space with the key
            // itself in the modifier argument, and with Caps Lock reported as off.
            switch (keyData)
            {
                case Keys.Tab:
                    this.currTool.OnKeyDown('\t', Keys.None, Control.IsKeyLocked(
                        Keys.CapsLock));
                    break;
                case Keys.Delete:
                    this.currTool.OnKeyDown(' ', Keys.Delete, false);
                    break;
                case Keys.Back:
                    this.currTool.OnKeyDown(' ', Keys.Back, false);
                    this.Invalidate(this.GetAffectedRect());
                    break;
            }

            // Delete and Tab return false without calling the base method, so the parent never
            // sees them and Tab does not move focus. Back still goes on to base handling after its
            // invalidate.
            switch (keyData)
            {
                case Keys.Delete:
                case Keys.Tab:
                    this.Invalidate(this.GetAffectedRect());
                    return false;
            }

            return base.ProcessDialogKey(keyData);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking focus lets key presses that follow a click reach the tool.
            this.Focus();

            // The right button never reaches the tool. The other buttons skip base.OnMouseDown, so
            // MouseDown subscribers do not see them.
            if (e.Button == MouseButtons.Right)
            {
                base.OnMouseDown(e);
                return;
            }

            // TranslateIn maps the pixel location through the inverse view matrix into document
            // coordinates, the space the tool and the objects use.
            currTool.MouseDown(this.TranslateIn(e.Location), e.Button, e.Clicks);
            this.Invalidate(this.GetAffectedRect());
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            currTool.MouseMove(this.TranslateIn(e.Location), e.Button, e.Clicks);

            Rectangle rect = this.GetAffectedRect();
            // Nothing is invalidated when the tool has no shape or an empty erase area.
            // OnMouseMove, OnMouseUp and OnMouseDoubleClick all skip their base methods.
            if (rect.Height > 0 && rect.Width > 0)
            {
                this.Invalidate(rect);
            }
        }
        
        protected override void OnMouseUp(MouseEventArgs e)
        {
            currTool.MouseUp(this.TranslateIn(e.Location), e.Button, e.Clicks);
            this.Invalidate(this.GetAffectedRect());
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            currTool.MouseDoubleClick(this.TranslateIn(e.Location), e.Button, e.Clicks);
            this.Invalidate(this.GetAffectedRect());
        }

        /// <summary>
        /// Maps the tool's EraseRect from document to pixel coordinates and rounds it outward with
        /// Rectangle.Ceiling. For example, at zoom 2 with offset (100,50), an erase rect of
        /// (10,10,20,5) becomes (120,70,40,10), then (110,60,60,30) after inflating. An empty
        /// rectangle comes back when there is no current shape, and a zero-size area is returned
        /// without inflating.
        /// </summary>
        private Rectangle GetAffectedRect()
        {
            ///
            /// I added a +10 fudge factor
            /// here. That should take care of
            /// anti-aliasing issues, but may have to be adjusted.
            /// 

            if (currTool != null && currTool.CurrentShape != null)
            {
                Rectangle rect = Rectangle.Ceiling(this.TranslateOut(currTool.EraseRect));

                if (rect.Height >0 && rect.Width > 0)
                {
                    // The extra 10 pixels on every side cover anti-aliasing spill.
                    rect.Inflate(10, 10);
                }
                
                return rect;
            }
            return new Rectangle();
        }

        /// <summary>
        /// Base painting draws the grey background and the white page first. Then come the onion
        /// skin in pixels, the frame bitmap copied in pixels, and the overlays drawn in document
        /// coordinates through OutMatrix.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            ///
            /// Paint Document, 
            /// WorkingFrame, 
            /// Selected Objects
            /// 

            // 
            // Note: The matrices need to switch out 
            // for multiple draw loops to work, OnionSkin
            // needs to be drawn in device coordinates, and
            // all drawing operations need to be in document
            // coordinates. 
            //
            // I've built a new clearMatrix matrix that just
            // does the x/y offset.

            g.Transform = this.clearMatrix;
            
            /// Base Graphics Object Rendering
                        
            this.DrawOnionSkin(g);

            g.Transform = this.OutMatrix;

            /// WorkingFrame Rendering

            if (this.ForceRedraw)
            {
                // The bitmap is rebuilt only when ForceRedraw is set, which zoom, scroll, resize,
                // frame, onion-skin and completed-shape changes do. Otherwise the cached pixels
                // are reused.
                this.surface.Clear(Color.Transparent);
                this.Redraw();
                this.ForceRedraw = false;
            }

            /// Draw the backbuffer
            ///
            /// backbuffer
            ///

            g.Transform = this.clearMatrix;
            g.CompositingMode = CompositingMode.SourceOver;
            g.CompositingQuality = CompositingQuality.HighSpeed;
            
            // The clip rectangle is used as both source and destination, so only the invalid area
            // is copied, pixel for pixel. This relies on the bitmap's origin being the control's
            // top-left corner.
            g.DrawImage(this.memImage, e.ClipRectangle, 
                e.ClipRectangle, GraphicsUnit.Pixel);

            g.Transform = this.OutMatrix;

            /// Overlay Rendering 

            this.DrawCurrent(g);
            this.DrawSelectedObjects(g);
            this.DrawSelectors(g);
            this.DrawPathMarkers(g);
            this.DrawControlPoints(g);
            this.DrawBezierControls(g);
            this.DrawAnimations(g);
        }

        /// <summary>
        /// Handles the form resizing.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            // The base handler runs first; it moves the scroll bars and recomputes OutMatrix,
            // which the Redraw below needs.
            base.OnResize(e);

            // A zero-size control is skipped because the bitmap needs a positive size.
            if (this.Width > 0 && this.Height > 0)
            {
                // Each resize replaces the bitmap and Graphics and hands the new surface to the
                // current tool.
                this.CreateSurface();
                this.Invalidate();
                this.Redraw();
            }
        }
        #endregion

        #region Draw Functions
        /// <summary>
        /// Redraws the XObjects from the current frame.
        /// </summary>
        private void Redraw()
        {
            // Objects are drawn through OutMatrix into the bitmap, so document coordinates land on
            // the right pixels, and in list order, so later objects cover earlier ones.
            if (this.currFrame != null && this.OutMatrix != null)
            {
                this.surface.Transform = this.OutMatrix;

                for (int i = 0; i < this.currFrame.XObjects.Count; i++)
                {
                    this.currFrame.XObjects[i].Draw(surface);
                }
            }
        }

        private void DrawOnionSkin(Graphics g)
        {
            /// What should we do with the frozen
            /// values if we're bound to a live connection
            /// to something else?

            if (this.onionSkin != null)
            {
                // Placed at the truncated view offset, which is where the document origin lands in
                // pixels. It is not scaled by zoom.
                g.DrawImageUnscaled(this.onionSkin, 
                    (int)this.XOffset, (int)this.YOffset);
            }
        }

        /// <summary>
        /// Draws any current shape.
        /// </summary>
        /// <param name="g"></param>
        private void DrawCurrent(Graphics g)
        {
            if (this.currTool.CurrentShape != null)
            {
                currTool.CurrentShape.DrawGhost(g);
            }
        }

        /// <summary>
        /// Draws Animation Paths.
        /// </summary>
        /// <param name="g"></param>
        private void DrawAnimations(Graphics g)
        {
            // Motion paths are drawn only in Animation mode, and only for the objects that are
            // selected.
            if (this.mode == DrawingMode.Animation)
            {
                for (int i = 0; i < this.selObjects.Count; i++)
                {
                    if (this.selObjects[i].Motions.Count > 0)
                    {
                        for (int j = 0; j < this.selObjects[i].Motions.Count; j++)
                        {
                            this.selObjects[i].Motions[j].Draw(g);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws selections boxes for the selected objects.
        /// </summary>
        /// <param name="g"></param>
        private void DrawSelectors(Graphics g)
        {
            // Selectors are drawn in Animation mode with any tool, and in other modes only while
            // the pointer tool is active. The flag passed on tells each object whether Animation
            // mode is on.
            if ((mode != DrawingMode.Animation) && 
                (currTool == null || currTool.ToolType != DrawingToolType.Pointer))
                return;

            for (int i = 0; i < this.selObjects.Count; i++)
            {
                this.selObjects[i].DrawSelectors(g, this.currTool.SelectorMode, 
                    this.mode == DrawingMode.Animation);
            }
        }

        /// <summary>
        /// Draws the selected objects to the parent surface.
        /// </summary>
        /// <param name="g"></param>
        private void DrawSelectedObjects(Graphics g)
        {
            if (this.currFrame != null)
            {
                // Ghosts of the selection are drawn only while a pointer tool is rotating, sizing
                // or moving it.
                if (this.currTool.ToolType == DrawingToolType.Pointer || 
                    this.currTool.ToolType == DrawingToolType.AnimPointer)
                {
                    if (this.currTool.Mode == ToolMode.Rotating || 
                        this.currTool.Mode == ToolMode.Sizing || 
                        this.currTool.Mode == ToolMode.Moving)
                    {
                        for (int i = 0; i < this.selObjects.Count; i++)
                        {
                            this.selObjects[i].DrawGhost(g);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renders the path point markers.
        /// </summary>
        /// <param name="g"></param>
        private void DrawPathMarkers(Graphics g)
        {
            if (this.currTool == null)
                return;

            // The casts assume the ToolType matches the concrete tool class, or they throw. Each
            // point-edit tool passes its own selected markers, the path tool passes null, and
            // every object type is drawn the same way.
            switch (this.currTool.ToolType)
            {
                case DrawingToolType.PointEdit:

                    ToolPointEdit toolPointEdit = (ToolPointEdit)this.currTool;

                    for (int i = 0; i < this.selObjects.Count; i++)
                    {
                        switch (selObjects[i].Type)
                        {
                            default:

                                this.selObjects[i].DrawPathMarkers(g, 
                                    toolPointEdit.SelectedPathMarkers);

                                break; 
                        }
                    }

                    break;

                case DrawingToolType.AnimPointEdit:

                    ToolAnimPointEdit toolAnimPointEdit = (ToolAnimPointEdit)this.currTool;

                    for (int i = 0; i < this.selObjects.Count; i++)
                    {
                        switch (selObjects[i].Type)
                        {
                            default:

                                this.selObjects[i].DrawPathMarkers(g, 
                                    toolAnimPointEdit.SelectedPathMarkers);

                                break;
                        }
                    }

                    break;

                case DrawingToolType.AnimPath:

                    ToolAnimPath toolAnimPath = (ToolAnimPath)this.currTool;

                    for (int i = 0; i < this.selObjects.Count; i++)
                    {
                        switch (selObjects[i].Type)
                        {
                            default:

                                this.selObjects[i].DrawPathMarkers(g, null);

                                break;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Renders the control points on the portions of a shape that have control points.
        /// </summary>
        /// <param name="g"></param>
        private void DrawControlPoints(Graphics g)
        {
            ///
            /// First check to see if we're actually in point edit mode,
            /// then cast to make tool dependent options available.
            /// 

            if (this.currTool == null || 
                this.currTool.ToolType != DrawingToolType.PointEdit)
            {
                return;
            }

            // Only objects whose Type is Shape get control points; others are skipped.
            for (int i = 0; i < this.selObjects.Count; i++)
            {
                /// Draw Control Points 

                if (this.selObjects[i].Type == XObjectType.Shape)
                {
                    Shape shape = (Shape)this.selObjects[i];

                    shape.DrawControlPoints(g);
                }
            }
        }

        /// <summary>
        /// Draws straight line guides for bezier segments. 
        /// </summary>
        /// <param name="g"></param>
        private void DrawBezierControls(Graphics g)
        {
            if (this.currTool == null || 
                this.currTool.ToolType != DrawingToolType.PointEdit)
            {
                /// No need to go any further.
                return;
            }

            for (int i = 0; i < this.selObjects.Count; i++)
            {
                // The test matches the exact type, so classes derived from ShapeBezier get no
                // guides. The segment shown comes from the point-edit tool.
                if (this.selObjects[i].GetType() == typeof(ShapeBezier))
                {
                    ShapeBezier shape = (ShapeBezier)this.selObjects[i];
                    ToolPointEdit tool = (ToolPointEdit)this.currTool;

                    shape.DrawBezierControls(g, tool.SelectedSegment);
                }
            }
        }

        #endregion

        #region Clean Up

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Releases the bitmap, its Graphics and the identity matrix, but only when
                // disposing is true.
                this.memImage.Dispose();
                if (this.surface != null) this.surface.Dispose();
                this.clearMatrix.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// DoubleBuffered lets WinForms buffer the whole paint. This is separate from memImage,
        /// which caches only the rendered frame objects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Canvas
            // 
            this.BackColor = System.Drawing.Color.White;
            this.DoubleBuffered = true;
            this.Name = "Canvas";
            this.Size = new System.Drawing.Size(527, 351);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
