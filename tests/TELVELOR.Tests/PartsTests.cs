/*
 * Tests the canvas, drawing tools, timeline, frame rows, file saving and loading, shapes, colours,
 * the renderer and alignment directly, without the main window. Drag feeds a left-button press,
 * one move and a release to whatever tool the canvas holds. Shape<T> builds a shape from a flat
 * list of x, y pairs. Private Timeline members are reached by reflection, and row and ruler mouse
 * events are sent through DralaVoTests.Mouse by handler name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BririNix;
using SelsaRo;
using TELVELORCanvas;
using Xunit;

namespace TELVELOR.Tests
{
    public class PartsTests
    {
        /// <summary>
        /// The press and release pass a click count of 1 and the move passes 0. Only one move is
        /// sent, so the tool sees just the start and end points.
        /// </summary>
        internal static void Drag(Canvas canvas, PointF from, PointF to)
        {
            canvas.DrawingTool.MouseDown(from, MouseButtons.Left, 1);
            canvas.DrawingTool.MouseMove(to, MouseButtons.Left, 0);
            canvas.DrawingTool.MouseUp(to, MouseButtons.Left, 1);
        }

        [Fact]
        public void RectangleDrawnOnCanvasIsAddedToTheWorkingFrame()
        {
            Canvas canvas = new Canvas();
            int modified = 0;
            canvas.DocumentModified += (s, e) => modified++;
            canvas.DrawingTool = new ToolDiPoint(DrawingToolType.Rectangle);
            // A drag from (10,10) to (60,40) is expected to give bounds x 10, y 10, width 50,
            // height 30.
            Drag(canvas, new PointF(10, 10), new PointF(60, 40));

            Assert.Equal(1, modified);
            ShapeRectangle rect = Assert.IsType<ShapeRectangle>(Assert.Single(canvas.WorkingFrame.XObjects));
            Assert.Same(rect, Assert.Single(canvas.SelectedObjects));
            Assert.Equal(new RectangleF(10, 10, 50, 30), rect.Bounds);
            // Once the rectangle is drawn, the canvas is expected to be back on the Pointer tool.
            Assert.Equal(DrawingToolType.Pointer, canvas.DrawingTool.ToolType);
        }

        [Fact]
        public void FirstPointerSelectsAfterAResizeAndANewFrameClearsTheSelection()
        {
            Canvas canvas = new Canvas();
            int selections = 0;
            canvas.SelectionChanged += (s, e) => selections++;
            ShapeRectangle rect = new ShapeRectangle();
            rect.AppendPoint(new PointF(10, 10), true);
            rect.AppendPoint(new PointF(40, 40), true);
            canvas.WorkingFrame.XObjects.Add(rect);
            // The canvas is resized after the shape is added, so this checks that the first
            // pointer click still selects correctly after a resize.
            canvas.Size = new Size(300, 200);

            // (20,20) lies inside the rectangle spanned by (10,10) and (40,40).
            canvas.DrawingTool.MouseDown(new PointF(20, 20), MouseButtons.Left, 1);
            canvas.DrawingTool.MouseUp(new PointF(20, 20), MouseButtons.Left, 1);
            Assert.Same(rect, Assert.Single(canvas.SelectedObjects));

            // The counter is reset so that only the events caused by swapping the frame are
            // counted.
            selections = 0;
            canvas.WorkingFrame = new SelsaRo.Frame();
            Assert.Empty(canvas.SelectedObjects);
            Assert.Equal(1, selections);
        }

        static Canvas PlacedCanvas(Point location)
        {
            // A 400x300 page at zoom 2 is 800x600, which is larger than the 500x400 control.
            Canvas canvas = new Canvas { Location = location, Size = new Size(500, 400) };
            canvas.Document = new Size(400, 300);
            canvas.SetZoom(2f);
            return canvas;
        }

        [Fact]
        public void ViewportCentresThePageScalesItsBoundsAndZoomsToARegion()
        {
            int resized = 0;
            Canvas canvas = new Canvas();
            canvas.Resize += (s, e) => resized++;
            canvas.Size = new Size(500, 400);
            Assert.Equal(1, resized);

            // The page is centred in the control wherever the control sits in its parent.
            RectangleF bounds = PlacedCanvas(new Point(100, 50)).DocumentBounds;
            // Equal bounds at parent locations (100,50) and (0,0) show that DocumentBounds is
            // measured in the control's own coordinates.
            Assert.Equal(PlacedCanvas(Point.Empty).DocumentBounds, bounds);
            Assert.Equal(new SizeF(800, 600), bounds.Size);

            // A 100x100 region against 400x300 gives ratios of 4 and 3; the expected zoom is 3,
            // the smaller of the two.
            canvas.SetZoom(new Rectangle(0, 0, 100, 100), new Rectangle(0, 0, 400, 300));
            Assert.Equal(3f, canvas.Zoom);
        }

        [Fact]
        public void AnimationPathAddsAMotionPathToTheSelectedObject()
        {
            Canvas canvas = new Canvas();
            canvas.DrawingTool = new ToolDiPoint(DrawingToolType.Rectangle);
            Drag(canvas, new PointF(10, 10), new PointF(30, 30));
            // The rectangle that was just drawn is selected, as the first test shows, so it
            // becomes the target of the path.
            XObject shape = canvas.SelectedObjects[0];

            canvas.Mode = DrawingMode.Animation;
            canvas.DrawingTool = new ToolAnimPath(DrawingToolType.AnimPath);
            // The press starts the path, the button-less move adds a point, and the double click
            // ends it.
            canvas.DrawingTool.MouseDown(new PointF(100, 100), MouseButtons.Left, 1);
            canvas.DrawingTool.MouseMove(new PointF(150, 120), MouseButtons.None, 0);
            canvas.DrawingTool.MouseDoubleClick(new PointF(150, 120), MouseButtons.Left, 2);

            Motion motion = Assert.Single(shape.Motions);
            Assert.Equal(MotionType.MotionPath, motion.MotionType);
            // The path is stored as a Motion on the shape and does not add a second object to the
            // frame.
            Assert.Single(canvas.WorkingFrame.XObjects);
        }

        [Fact]
        public void TimelineAddLayerButtonRaisesLayerAdded()
        {
            Timeline timeline = new Timeline();
            int added = 0;
            timeline.LayerAdded += (s, e) => added++;
            // ToolStrip items are not controls, so they are gathered from each strip's Items after
            // Find returns the strips.
            ToolStripItem button = timeline.Controls.Find("toolStripLayers", true).OfType<ToolStrip>()
                .SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Name == "btnAddLayer");
            button.PerformClick();

            Assert.Equal(1, added);
            Assert.Single(timeline.Items);
        }

        /// <summary>
        /// The row first sees the pointer hover over the press point with no button down, then sees
        /// the press there and the release at toX. All events are at y 10, inside the 20 px row.
        /// </summary>
        static void Press(FrameItem row, int fromX, int toX)
        {
            DralaVoTests.Mouse(row, "OnMouseMove", fromX, 10, 0);
            DralaVoTests.Mouse(row, "OnMouseDown", fromX, 10);
            DralaVoTests.Mouse(row, "OnMouseUp", toX, 10);
        }

        [Fact]
        public void FrameRowSizesToTheReleaseCellAndRefusesEveryOverlap()
        {
            // The frames fill cells 0–1, cell 4 and cells 8–10.
            FrameItem row = new FrameItem { Size = new Size(300, 20) };
            row.Frames.Add(new TimeLineFrame { StartCell = 0, Span = 2 });
            row.Frames.Add(new TimeLineFrame { StartCell = 4, Span = 1 });
            row.Frames.Add(new TimeLineFrame { StartCell = 8, Span = 3 });

            // Cells are 12 px wide; a frame's sizer sits 2 to 5 px inside its right end.
            Press(row, 20, 2 * 12 + 3);
            Assert.Equal(3, row.Frames[0].Span);
            // The sizer of the widened frame spans 31–34. The release at 63 is in cell 5, and a
            // span reaching it would cover frame 1 in cell 4, so the span stays 3.
            Press(row, 32, 5 * 12 + 3);
            Assert.Equal(3, row.Frames[0].Span);

            // 51 lies in cell 4 but outside that frame's sizer (55–58), so this is a move. Cell 8
            // is taken by frame 2, so the start stays 4.
            Press(row, 4 * 12 + 3, 8 * 12 + 3);
            Assert.Equal(4, row.Frames[1].StartCell);
            // At cell 3, a three-cell frame would cover cells 3–5 and so overlap frame 1 in cell
            // 4; the move is refused.
            Press(row, 8 * 12 + 3, 3 * 12 + 3);
            Assert.Equal(8, row.Frames[2].StartCell);
        }

        [Fact]
        public void TimelineNamesTheMovedLayerAndCopesWithNoFrameOrLayer()
        {
            Timeline timeline = new Timeline();
            ToolStripItem[] buttons = timeline.Controls.Find("toolStripLayers", true).OfType<ToolStrip>()
                .SelectMany(t => t.Items.Cast<ToolStripItem>()).ToArray();
            ToolStripItem add = buttons.First(i => i.Name == "btnAddLayer");
            add.PerformClick();
            add.PerformClick();
            TimelineItem second = timeline.Items[1];
            ItemListEventArgs moved = null;
            timeline.Items.ItemMoved += (s, e) => moved = e;
            // Moving index 1 up reports the layer at index 0, and moving it back down reports
            // index 1.
            timeline.Items.MoveUp(1);
            Assert.Same(second, moved.Item);
            Assert.Equal(0, moved.CurrentIndex);
            timeline.Items.MoveDown(0);
            Assert.Same(second, moved.Item);
            Assert.Equal(1, moved.CurrentIndex);

            System.Reflection.MethodInfo opening = typeof(Timeline).GetMethod("contextMenuFrames_Opening",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // The private menu-opening handler is invoked with a null sender and a fresh
            // CancelEventArgs.
            opening.Invoke(timeline, new object[] { null, new System.ComponentModel.CancelEventArgs() });
            // The new layers hold no frame, so Insert, which reports the selected frame, is off.
            Assert.False(((ToolStripItem)typeof(Timeline).GetField("mnuInsert",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(timeline)).Enabled);
            ToolStripItem delete = buttons.First(i => i.Name == "btnDeleteLayer");
            delete.PerformClick();
            delete.PerformClick();
            // After both layers are deleted, nothing is selected and the index is -1.
            Assert.Equal(-1, timeline.SelectedIndex);
            opening.Invoke(timeline, new object[] { null, new System.ComponentModel.CancelEventArgs() });
            // With no layers left, the menu handler and a ruler click must still run without
            // throwing.
            DralaVoTests.Mouse(DralaVoTests.Find<Control>(timeline, "timeRuler"), "OnMouseClick", 20, 5);
        }

        [Fact]
        public void AnimationSavedAndLoadedKeepsLayersFramesAndShapes()
        {
            Animation movie = new Animation { Resolution = new Size(320, 240), FPS = 12 };
            // The test expects GetTotalFrames to report 3 for this single frame.
            SelsaRo.Frame frame = new SelsaRo.Frame(0, 3);
            ShapeRectangle rect = new ShapeRectangle();
            rect.AppendPoint(new PointF(5, 5), true);
            rect.AppendPoint(new PointF(25, 15), true);
            frame.XObjects.Add(rect);
            movie.Layers.Add(new Layer());
            movie.Layers[0].Frames.Add(frame);
            string file = Path.GetTempFileName();

            Assert.True(AnimIO.Save(file, movie));
            Animation loaded = AnimIO.Load(file);
            // The truncated XML must make Load return null instead of throwing.
            File.WriteAllText(file + ".bad", "<Animation><Layers>");
            Assert.Null(AnimIO.Load(file + ".bad"));

            Assert.Equal(new Size(320, 240), loaded.Resolution);
            Assert.Equal(3, loaded.GetTotalFrames());
            XObject shape = Assert.Single(loaded.Layers[0].Frames[0].XObjects);
            // The points (5,5) and (25,15) come back as bounds 5, 5, 20, 10.
            Assert.Equal(new RectangleF(5, 5, 20, 10), shape.Bounds);
        }

        static T Shape<T>(params float[] xy) where T : Shape, new()
        {
            T shape = new T();
            // Reads values in pairs, so an odd count makes xy[i + 1] throw
            // IndexOutOfRangeException.
            for (int i = 0; i < xy.Length; i += 2)
                shape.AppendPoint(new PointF(xy[i], xy[i + 1]), true);
            return shape;
        }

        [Fact]
        public void HitTestsMissPathsOfOnePointAndEmptyText()
        {
            // Even a click on the only point misses a one-point Bezier, freehand line or Motion. A
            // text shape with no text set misses inside its own box.
            Assert.False(Shape<ShapeBezier>(10, 10).HitTest(null, new PointF(10, 10)));
            Assert.False(Shape<ShapeFreeHand>(10, 10).HitTest(null, new PointF(10, 10)));
            Motion motion = new Motion();
            motion.AppendPoint(new PointF(10, 10), true);
            Assert.False(motion.HitTest(null, new PointF(10, 10)));
            Assert.False(Shape<ShapeText>(10, 10, 60, 40).HitTest(null, new PointF(20, 20)));
        }

        [Fact]
        public void StarsHaveFiveAndSixPoints()
        {
            ShapeFivePtStar five = Shape<ShapeFivePtStar>(0, 0, 100, 100);
            // In a 0–100 box, (50,3) lies near the top tip of the star and (5,95) lies in the
            // bottom-left corner, outside it.
            Assert.True(five.HitTest(null, new PointF(50, 3)));
            Assert.False(five.HitTest(null, new PointF(5, 95)));
            ShapeSixPtStar six = Shape<ShapeSixPtStar>(0, 0, 100, 100);
            Assert.True(six.HitTest(null, new PointF(85, 28)));
            Assert.False(six.HitTest(null, new PointF(10, 90)));
        }

        [Fact]
        public void TextConvertsToItsOutlineAndKeepsItsOwnPath()
        {
            ShapeText text = Shape<ShapeText>(10, 10, 110, 60);
            text.Text = "Hi";

            ShapeBezier outline = text.ConvertToPath();

            // The outline of "Hi" must have more than 8 points and start 10–20 px from the left
            // edge. The text keeps its own 100x50 box.
            Assert.True(outline.Path.Points.Count > 8);
            Assert.InRange(outline.Bounds.Left, 10f, 20f);
            Assert.True(outline.Bounds.Width > 5);
            Assert.Equal(new RectangleF(10, 10, 100, 50), text.Bounds);
        }

        [Fact]
        public void BezierResizesFromTheGrabbedEdgeAndAFlatOneKeepsItsHeight()
        {
            ShapeBezier line = Shape<ShapeBezier>(10, 20, 110, 20);
            // Pulling the west edge by -10 moves the left side from 10 to 0 while the right side
            // stays at 110.
            line.Resize(SizeDirection.West, new PointF(-10, 0));
            Assert.Equal(0f, line.Bounds.Left, 3);
            Assert.Equal(110f, line.Bounds.Right, 3);
            // Pulling the south-east corner by (11,5) moves the right side from 110 to 121, leaves
            // left and top as they were, and keeps the flat line at height 0.
            line.Resize(SizeDirection.SouthEast, new PointF(11, 5));
            Assert.Equal(121f, line.Bounds.Right, 3);
            Assert.Equal(new PointF(0, 20), new PointF((float)Math.Round(line.Bounds.Left, 3), line.Bounds.Top));
            Assert.Equal(0f, line.Bounds.Height);
        }

        [Fact]
        public void PathGradientGivesABrush()
        {
            XColor color = new XColor(ColorType.PathGradient, Color.Red);
            Assert.IsType<System.Drawing.Drawing2D.PathGradientBrush>(color.GetBrush(new RectangleF(0, 0, 40, 20)));
        }

        [Fact]
        public void OnionSkinShowsEveryLayer()
        {
            Animation movie = new Animation { Resolution = new Size(100, 100) };
            foreach (float x in new[] { 10f, 60f })
            {
                SelsaRo.Frame frame = new SelsaRo.Frame(0, 1);
                frame.XObjects.Add(Shape<ShapeRectangle>(x, 10, x + 20, 30));
                movie.Layers.Add(new Layer { Frames = { frame } });
            }

            // Each layer has a rectangle at x 10–30 or 60–80 and y 10–30. Nonzero alpha at (20,20)
            // and at (70,20) shows that both layers were drawn.
            Bitmap skin = new Renderer().RenderBackground(movie, new Size(100, 100), 0, 0, 0);

            Assert.NotEqual(0, skin.GetPixel(20, 20).A);
            Assert.NotEqual(0, skin.GetPixel(70, 20).A);
        }

        [Fact]
        public void AlignLeftMovesEveryShapeToTheLeftmostEdge()
        {
            Canvas canvas = new Canvas();
            canvas.DrawingTool = new ToolDiPoint(DrawingToolType.Rectangle);
            Drag(canvas, new PointF(10, 10), new PointF(30, 30));
            canvas.DrawingTool = new ToolDiPoint(DrawingToolType.Ellipse);
            Drag(canvas, new PointF(50, 60), new PointF(90, 80));
            List<XObject> all = new List<XObject>(canvas.WorkingFrame.XObjects);

            // The rectangle's left edge is at 10 and the ellipse's is at 50, so both should end up
            // at 10.
            TELVELORActions.Align.AlignLeft(all);

            Assert.All(all, o => Assert.Equal(10f, o.Bounds.Left, 3));
        }
    }
}
