/*
 * Drives the main window end to end, starting each test from a fresh 400 by 300 project. Tests
 * press toolbar buttons and menu items by name. They feed pointer input straight to the canvas's
 * current drawing tool instead of sending Windows messages. The file and render dialogs are
 * answered by callbacks queued with OnDialog before the click that opens them. Assertions read the
 * working frame's objects, the selection, the movie's layers and frames, and the PNG files that a
 * render writes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BririNix;
using DralaVo;
using SelsaRo;
using TELVELORCanvas;
using Xunit;

namespace TELVELOR.Tests
{
    /// <summary>
    /// The main window's jobs, each driven through its buttons, menus and the canvas's tool events.
    /// </summary>
    public class JobTests : WindowTestBase
    {
        public JobTests()
        {
            // Later tests rely on this 400 by 300 size when they check the reopened document and
            // the rendered PNGs.
            NewProject("Custom", 400, 300, 10);
        }

        List<XObject> Objects
        {
            // The list is read again on each use, so after Open or a frame load it is the new
            // working frame's list.
            get { return Canvas.WorkingFrame.XObjects; }
        }

        void Press(PointF p, int clicks = 1)
        {
            // Canvas.DrawingTool is looked up on every call because clicking a tool button
            // replaces it.
            Canvas.DrawingTool.MouseDown(p, MouseButtons.Left, clicks);
        }

        void Move(PointF p)
        {
            Canvas.DrawingTool.MouseMove(p, MouseButtons.Left, 0);
        }

        void Release(PointF p)
        {
            Canvas.DrawingTool.MouseUp(p, MouseButtons.Left, 1);
        }

        void Drag(PointF from, PointF to)
        {
            Press(from);
            // A midpoint move comes between the press and the release, so the tool gets two steps
            // rather than one jump to the end.
            Move(new PointF((from.X + to.X) / 2, (from.Y + to.Y) / 2));
            Move(to);
            Release(to);
        }

        XObject Draw(string button, float x1, float y1, float x2, float y2)
        {
            // The new shape is taken as the last object in the frame, so this helper relies on
            // shapes being appended at the end of the list.
            Click(button);
            Drag(new PointF(x1, y1), new PointF(x2, y2));
            return Objects.Last();
        }

        static string TempDir()
        {
            // A GUID in N format names a fresh folder on each call, so saves and renders from
            // different tests do not share files.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static void OnFileDialog(string path)
        {
            // The handler types the path into the file dialog's editable combo box and presses its
            // Save or Open button. It acts only on forms whose type is named DialogForm, so other
            // forms are left alone.
            OnDialog<Form>(dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            }, dialog => dialog.GetType().Name == "DialogForm");
        }

        [Fact]
        public void SaveSaveAsAndOpenBringBackTheShapesAndFrames()
        {
            string file = Path.Combine(TempDir(), "movie.xml");
            Draw("btnRectangle", 10, 10, 60, 40);
            // Save As goes through the dialog. The later Save writes to the same file with no
            // dialog, so the ellipse drawn in between must also reach the file.
            OnFileDialog(file);
            Click("mnuSaveAs");
            Assert.True(File.Exists(file));

            Draw("btnEllipse", 100, 100, 150, 160);
            Click("btnSave");

            // A different preset clears the shapes, so everything seen after Open must come from
            // the file.
            NewProject("SDDVD_4:3");
            Assert.Empty(Objects);
            OnFileDialog(file);
            Click("mnuOpen");

            Assert.Equal(new[] { typeof(ShapeRectangle), typeof(ShapeEllipse) }, Objects.Select(o => o.GetType()));
            Assert.Equal(new RectangleF(100, 100, 50, 60), Objects[1].Bounds);
            Assert.Single(Timeline.Items);
            // The document size comes back as 400 by 300 from the file, not as the preset's size.
            Assert.Equal(new Size(400, 300), Canvas.Document);

            // A file that is not an animation is refused and the open project stays.
            File.WriteAllText(file + ".bad", "<Animation><Layers>");
            // The truncated XML is not a readable animation. The queued handler records the
            // message box and closes it, since a modal box left open would block the test.
            OnFileDialog(file + ".bad");
            bool refused = false;
            OnDialog<Form>(box => { refused = true; box.Close(); }, box => box.GetType().Name == "MessageBoxForm");
            Click("mnuOpen");
            Assert.True(refused);
            Assert.Equal(2, Objects.Count);
            // The file manager still names the earlier file, so a later Save would not target the
            // bad one.
            Assert.Equal(file, Field<FileManager>("fileMan").FileName);
        }

        [Fact]
        public void EveryDrawingToolAddsItsShape()
        {
            // Fifteen tool buttons, each paired with the shape type it must add. The Bézier path
            // is drawn separately below.
            var tools = new Dictionary<string, Type>
            {
                { "btnRectangle", typeof(ShapeRectangle) }, { "btnEllipse", typeof(ShapeEllipse) },
                { "btnLine", typeof(ShapeLine) }, { "btnRightTriangle", typeof(ShapeRightTriangle) },
                { "btnIsoscelesTriangle", typeof(ShapeIsoscelesTriangle) }, { "btnPentagon", typeof(ShapePentagon) },
                { "btnHexagon", typeof(ShapeHexagon) }, { "btnOctagon", typeof(ShapeOctagon) },
                { "btnParallelogram", typeof(ShapeParallelogram) }, { "btnTrapezoid", typeof(ShapeTrapezoid) },
                { "btn5PointStar", typeof(ShapeFivePtStar) }, { "btn6PointStar", typeof(ShapeSixPtStar) },
                { "btnShadow", typeof(ShapeShadow) }, { "btnFreehand", typeof(ShapeFreeHand) }, { "btnSpray", typeof(ShapeSpray) },
            };
            foreach (var tool in tools)
            {
                Assert.IsType(tool.Value, Draw(tool.Key, 20, 20, 80, 70));
                // After each shape the tool returns to the pointer, which is why every pass clicks
                // its button again.
                Assert.Equal(DrawingToolType.Pointer, Canvas.DrawingTool.ToolType);
            }

            Click("btnBezier");
            // Presses at (10, 10) and (50, 80) and a double-click at (90, 10) build one path, with
            // a move before each.
            Press(new PointF(10, 10));
            Move(new PointF(50, 80));
            Press(new PointF(50, 80));
            Move(new PointF(90, 10));
            Canvas.DrawingTool.MouseDoubleClick(new PointF(90, 10), MouseButtons.Left, 2);
            Assert.IsType<ShapeBezier>(Objects.Last());
            // Fifteen shapes come from the loop, plus the one Bézier path.
            Assert.Equal(15 + 1, Objects.Count);
        }

        [Fact]
        public void TextToolTakesTypedCharacters()
        {
            Click("btnText");
            Drag(new PointF(20, 20), new PointF(120, 60));
            // A typed key is offered to the form's mnemonics first (WM_CHAR), then reaches OnKeyPress.
            foreach (char c in "Hi there")
            {
                // 0x102 is WM_CHAR, with the character as wParam. OnKeyPress runs only when
                // pre-processing does not report the message as processed, as the message loop
                // would do.
                Message m = Message.Create(Canvas.Handle, 0x102, (IntPtr)c, IntPtr.Zero);
                if (Canvas.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
                {
                    typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(Canvas, new object[] { new KeyPressEventArgs(c) });
                }
            }
            // Backspace is a dialog key: it erases a character and repaints.
            int repaints = 0;
            Canvas.Invalidated += (s, e) => repaints++;
            // 0x100 is WM_KEYDOWN carrying Keys.Back. Only the key-down is sent, because Backspace
            // is handled during pre-processing.
            Message back = Message.Create(Canvas.Handle, 0x100, (IntPtr)Keys.Back, IntPtr.Zero);
            Canvas.PreProcessControlMessage(ref back);
            Assert.NotEqual(0, repaints);
            // A press away from the text follows, and the frame must then hold exactly one object,
            // the text shape.
            Press(new PointF(300, 250));

            ShapeText text = Assert.IsType<ShapeText>(Assert.Single(Objects));
            // The expected text is what the shape holds after pre-processing and the Backspace,
            // not the raw typed string.
            Assert.Equal("hi ther", text.Text);
        }

        [Fact]
        public void CloneToolPlacesCopiesAndLockKeepsTheTool()
        {
            XObject source = Draw("btnRectangle", 10, 10, 50, 50);
            Click("btnClone");
            // Pressing at (30, 30) picks the rectangle, and the later presses and double-click at
            // (130, 30) place the copy. The copy is moved by (100, 0), so its bounds start at
            // (110, 10) and keep the 40 by 40 size.
            Press(new PointF(30, 30));
            Move(new PointF(130, 30));
            Press(new PointF(130, 30));
            Press(new PointF(130, 30), 2);
            Canvas.DrawingTool.MouseDoubleClick(new PointF(130, 30), MouseButtons.Left, 2);
            Assert.Equal(2, Objects.Count);
            Assert.Equal(new RectangleF(110, 10, 40, 40), Objects[1].Bounds);

            // With the lock on, the ellipse tool stays active after a shape. The plain drag then
            // adds a second ellipse, for 2 + 2 = 4 objects.
            Click("btnLockTool");
            Draw("btnEllipse", 200, 200, 250, 250);
            Drag(new PointF(260, 200), new PointF(300, 250));
            Assert.Equal(4, Objects.Count);
            Assert.Equal(DrawingToolType.Ellipse, Canvas.DrawingTool.ToolType);
        }

        [Fact]
        public void PointerSelectsBoxSelectsMovesResizesAndRotates()
        {
            XObject a = Draw("btnRectangle", 10, 10, 50, 50);
            XObject b = Draw("btnRectangle", 100, 100, 140, 160);
            Click("btnPointer");

            // A click inside a selects it alone.
            Press(new PointF(30, 30)); Release(new PointF(30, 30));
            Assert.Same(a, Assert.Single(Canvas.SelectedObjects));

            // A click on empty canvas at (200, 200) clears the selection. The drag from (5, 5) to
            // (150, 170) then encloses both rectangles, since b ends at (140, 160).
            Press(new PointF(200, 200)); Release(new PointF(200, 200));
            Drag(new PointF(5, 5), new PointF(150, 170));
            Assert.Equal(2, Canvas.SelectedObjects.Count);

            Press(new PointF(200, 200)); Release(new PointF(200, 200));
            // Dragging inside a by (10, 20) moves it from (10, 10) to (20, 30) and keeps its 40 by
            // 40 size.
            Drag(new PointF(30, 30), new PointF(40, 50));
            Assert.Equal(new RectangleF(20, 30, 40, 40), a.Bounds);

            // (60, 70) is a's bottom-right corner after the move. Dragging it by (20, 20) grows a
            // to 60 by 60 with its top-left fixed.
            Drag(new PointF(60, 70), new PointF(80, 90));
            Assert.Equal(new RectangleF(20, 30, 60, 60), a.Bounds);

            Press(new PointF(50, 60)); Release(new PointF(50, 60));
            // A press on the already selected shape and a drag from its corner must turn it about
            // its centre. The centre stays at (20 + 30, 30 + 30) = (50, 60), and the bounds of the
            // turned box widen past 70.
            Drag(new PointF(80, 90), new PointF(50, 102));
            XObject rotated = Canvas.SelectedObjects.Single();
            Assert.Equal(50f, rotated.CenterPoint.X, 2);
            Assert.Equal(60f, rotated.CenterPoint.Y, 2);
            Assert.True(rotated.Bounds.Width > 70);
        }

        [Fact]
        public void AnimationPointerResizesFromTheGrabbedHandle()
        {
            XObject box = Draw("btnRectangle", 10, 10, 50, 50);
            Click("mnuModeAnimation");
            Click("btnPointer");
            // In animation mode the pointer button selects ToolAnimPointer.
            Assert.IsType<ToolAnimPointer>(Canvas.DrawingTool);

            // Each press on the selected shape switches its handles: rotate, then size.
            Press(new PointF(10, 30)); Release(new PointF(10, 30));
            // The drag takes the handle at the middle of the left edge from x = 10 to x = 0. The
            // box grows from 40 to 50 wide, and its right edge and height stay.
            Drag(new PointF(10, 30), new PointF(0, 30));

            Assert.Equal(new RectangleF(0, 10, 50, 40), box.Bounds);
        }

        [Fact]
        public void PointEditMovesAPathPoint()
        {
            Click("btnBezier");
            // Two presses and a double-click build a two-point path from (10, 10) to (100, 10).
            Press(new PointF(10, 10));
            Move(new PointF(100, 10));
            Press(new PointF(100, 10));
            Canvas.DrawingTool.MouseDoubleClick(new PointF(100, 10), MouseButtons.Left, 2);
            Shape path = (Shape)Objects.Last();
            Click("btnPointer");
            // Clicking the middle of the path at (55, 10) selects it for point editing.
            Press(new PointF(55, 10)); Release(new PointF(55, 10));

            Click("btnPointEdit");
            // Dragging the end point at (100, 10) must place Points[1] exactly at (120, 50).
            Drag(new PointF(100, 10), new PointF(120, 50));

            Assert.Equal(new PointF(120, 50), path.Path.Points[1].Point);
        }

        [Fact]
        public void CutCopyAndPasteSelectedShapes()
        {
            XObject rect = Draw("btnRectangle", 10, 10, 50, 50);
            Click("propertiesToolStripMenuItem");
            Assert.True(Field<ColorPickerDialog>("colorDialog").Visible);
            // Copy then paste must add a separate object with the same bounds.
            Click("copyToolStripMenuItem");
            Click("mnuPaste");
            Assert.Equal(2, Objects.Count);
            Assert.NotSame(rect, Objects[1]);
            Assert.Equal(rect.Bounds, Objects[1].Bounds);

            // Cut removes the original rectangle, and pasting the cut shape brings the count back
            // to two.
            Click("cutToolStripMenuItem");
            Assert.Single(Objects);
            Assert.DoesNotContain(rect, Objects);
            Click("pasteToolStripMenuItem");
            Assert.Equal(2, Objects.Count);
        }

        [Fact]
        public void ColorDialogAppliesFillGradientAngleLineAndWidth()
        {
            Shape shape = (Shape)Draw("btnRectangle", 10, 10, 50, 50);
            Click("mnuColorEditor");
            ColorPickerDialog dialog = Field<ColorPickerDialog>("colorDialog");
            // DoEvents lets the dialog opened by the menu finish showing before its children are
            // looked up.
            Application.DoEvents();
            DralaVo.PaletteBox palette = DralaVoTests.Find<DralaVo.PaletteBox>(dialog, "paletteBox");

            // This click is expected to land on the red swatch, which makes the fill solid red.
            DralaVoTests.Mouse(palette, "OnMouseClick", 36, 5);
            Assert.Equal(ColorType.Solid, shape.FillColor.Type);
            Assert.Equal(Color.Red.ToArgb(), shape.FillColor.GetColors().Colors.Single().ToArgb());

            DralaVo.GradientStrip strip = DralaVoTests.Find<DralaVo.GradientStrip>(dialog, "gradientStrip");
            // A double-click on the strip adds a second stop, which turns the fill into a
            // two-colour linear gradient.
            DralaVoTests.Mouse(strip, "OnMouseDoubleClick", 300, 25, 2);
            AnglePreview angle = DralaVoTests.Find<AnglePreview>(dialog, "anglePreview");
            int presses = 0;
            angle.MouseDown += (s, e) => presses++;
            angle.MouseUp += (s, e) => presses++;
            DralaVoTests.Mouse(angle, "OnMouseDown", angle.Width / 2, angle.Height - 1);
            DralaVoTests.Mouse(angle, "OnMouseUp", angle.Width / 2, angle.Height - 1);
            // The counters show that the synthetic press and release reach the control's events.
            // The click at the bottom centre then sets the angle, which must be 90.
            Assert.Equal(2, presses);
            DralaVoTests.Mouse(angle, "OnMouseClick", angle.Width / 2, angle.Height - 1);
            Assert.Equal(ColorType.LinearGradient, shape.FillColor.Type);
            Assert.Equal(2, shape.FillColor.GetColors().Colors.Length);
            Assert.Equal(90f, shape.FillColor.Angle, 0);

            // With the line option checked, the palette click and the width go to the line, and
            // the fill must keep its two colours.
            DralaVoTests.Find<RadioButton>(dialog, "rbLine").Checked = true;
            DralaVoTests.Mouse(palette, "OnMouseClick", 52, 5);
            DralaVoTests.Find<NumericUpDown>(dialog, "numLineWidth").Value = 4;
            Assert.Equal(Color.Green.ToArgb(), shape.LineColor.GetColors().Colors.Single().ToArgb());
            Assert.Equal(4f, shape.LineSettings.Width);
            Assert.Equal(2, shape.FillColor.GetColors().Colors.Length);
        }

        [Fact]
        public void TextPropertiesAndShapeNavigatorOpen()
        {
            Draw("btnRectangle", 10, 10, 50, 50);
            Draw("btnEllipse", 60, 60, 90, 90);
            Click("mnuTextProperties");
            Assert.True(Field<FontEditorDialog>("fontDialog").Visible);

            Click("mnuShapeNav");
            // Single fails if more than one navigator form is open.
            FormShapeNav nav = Application.OpenForms.OfType<FormShapeNav>().Single();
            TreeView tree = DralaVoTests.Find<TreeView>(nav, "treeObjects");
            Assert.Equal(2, tree.Nodes.Count);
            ShapeNavEventArgs selected = null;
            // Selecting the second node must raise SelectionChanged with that shape and index 1.
            // Closing the non-modal form at the end disposes it.
            nav.SelectionChanged += (s, e) => selected = (ShapeNavEventArgs)e;
            tree.SelectedNode = tree.Nodes[1];
            Assert.Same(Objects[1], selected.AffectedObject);
            Assert.Equal(1, selected.Index);
            nav.Close();
        }

        [Fact]
        public void ZoomFitsTheViewAndSetsEachPercentage()
        {
            foreach (string percent in new[] { "10", "25", "50", "100", "200", "300", "400" })
            {
                // Each button sets Zoom to its percentage divided by 100, so btnZoom25 gives 0.25.
                Click("btnZoom" + percent);
                Assert.Equal(float.Parse(percent) / 100, Canvas.Zoom, 3);
            }
            Click("mnuZoom");
            Rectangle view = Canvas.View;
            // Zoom to fit takes the smaller of the view's width and height ratios against 500 by
            // 400, so the whole area fits in both directions.
            Assert.Equal(Math.Min(view.Width / 500f, view.Height / 400f), Canvas.Zoom, 3);
        }

        [Fact]
        public void OrderAndGroupChangeTheStack()
        {
            XObject a = Draw("btnRectangle", 10, 10, 50, 50);
            XObject b = Draw("btnEllipse", 60, 60, 90, 90);
            XObject c = Draw("btnLine", 100, 100, 150, 150);
            // The selection is set on the canvas list directly, which fixes both which objects are
            // selected and their order.
            Canvas.SelectedObjects.Clear(); Canvas.SelectedObjects.Add(a);
            // Moving up swaps a with the next object, b. Top moves it to the end of the list, and
            // down and bottom undo those steps.
            Click("btnMoveUp");
            Assert.Equal(new[] { b, a, c }, Objects);
            Click("btnMoveTop");
            Assert.Equal(new[] { b, c, a }, Objects);
            Click("btnMoveDown");
            Assert.Equal(new[] { b, a, c }, Objects);
            Click("btnMoveBottom");
            Assert.Equal(new[] { a, b, c }, Objects);

            // Two neighbours, the lower one selected first, rise and fall together.
            Canvas.SelectedObjects.Add(b);
            // With a then b selected, moving up carries the pair past c. A second move up changes
            // nothing because b is already last.
            Click("btnMoveUp");
            Assert.Equal(new[] { c, a, b }, Objects);
            Click("btnMoveUp");
            Assert.Equal(new[] { c, a, b }, Objects);
            // Reversing the selection puts b first, and moving down then returns the order to a,
            // b, c.
            Canvas.SelectedObjects.Reverse();
            Click("btnMoveDown");
            Assert.Equal(new[] { a, b, c }, Objects);
            Canvas.SelectedObjects.Clear(); Canvas.SelectedObjects.Add(a);

            Canvas.SelectedObjects.Add(b);
            // Grouping a and b appends the group last. Grouping c with that group leaves a single
            // outer group, and one Ungroup releases only the outer level.
            Click("btnGroup");
            XGroup inner = Assert.IsType<XGroup>(Objects.Last());
            Canvas.SelectedObjects.Add(c);
            Click("btnGroup");
            XGroup outer = Assert.IsType<XGroup>(Assert.Single(Objects));
            Click("btnUngroup");
            Assert.Equal(new XObject[] { c, inner }, Objects);

            Canvas.SelectedObjects.Clear(); Canvas.SelectedObjects.Add(c); Canvas.SelectedObjects.Add(inner);
            Click("btnGroup");
            // Ungroup All flattens every level, leaving a and b as separate objects after c.
            Click("btnUngroupAll");
            Assert.Equal(new[] { c, a, b }, Objects);
        }

        [Fact]
        public void AlignAndDistribute()
        {
            XObject a = Draw("btnRectangle", 10, 10, 30, 30);
            XObject b = Draw("btnRectangle", 100, 50, 140, 90);
            XObject c = Draw("btnRectangle", 40, 200, 50, 210);
            Canvas.SelectedObjects.Clear(); Canvas.SelectedObjects.AddRange(new[] { a, b });
            // Each button must make the named edge or centre of a and b equal.
            Click("btnAlignLeft"); Assert.Equal(a.Bounds.Left, b.Bounds.Left);
            Click("btnAlignRight"); Assert.Equal(a.Bounds.Right, b.Bounds.Right);
            Click("btnAlignCenter"); Assert.Equal(a.CenterPoint.X, b.CenterPoint.X);
            Click("btnAlignTop"); Assert.Equal(a.Bounds.Top, b.Bounds.Top);
            Click("btnAlignBottom"); Assert.Equal(a.Bounds.Bottom, b.Bounds.Bottom);
            Click("btnAlignMiddle"); Assert.Equal(a.CenterPoint.Y, b.CenterPoint.Y);

            // a is moved to (0, 0) and b to (300, 250). c is inserted between them in the
            // selection, so it is the one spaced out.
            a.Move(new PointF(-a.Bounds.Left, -a.Bounds.Top));
            b.Move(new PointF(300 - b.Bounds.Left, 250 - b.Bounds.Top));
            Canvas.SelectedObjects.Insert(1, c);
            Click("mnuDistributeHoriz");
            Click("mnuDistributeVert");
            // Distribution must leave equal gaps between neighbours on each axis, to two decimal
            // places.
            Assert.Equal(c.Bounds.Left - a.Bounds.Right, b.Bounds.Left - c.Bounds.Right, 2);
            Assert.Equal(c.Bounds.Top - a.Bounds.Bottom, b.Bounds.Top - c.Bounds.Bottom, 2);
        }

        [Fact]
        public void FlipMirrorAndRotate()
        {
            Shape tri = (Shape)Draw("btnRightTriangle", 10, 10, 50, 30);
            RectangleF bounds = tri.Bounds;
            PointF first = tri.Path.Points[0].Point;
            Click("btnFlipHoriz");
            Assert.Equal(bounds, tri.Bounds);
            // A flip keeps the bounds and reflects each point inside them: x becomes left + right
            // − x.
            Assert.Equal(bounds.Left + bounds.Right - first.X, tri.Path.Points[0].Point.X, 3);
            Click("btnFlipVertical");
            Assert.Equal(bounds.Top + bounds.Bottom - first.Y, tri.Path.Points[0].Point.Y, 3);

            // Each mirror adds a copy next to the 40 by 20 triangle at (10, 10): right at x = 50,
            // left at 10 − 40 = −30, above at 10 − 20 = −10 and below at 30.
            var mirrors = new Dictionary<string, RectangleF>
            {
                { "btnMirrorHorizRight", new RectangleF(50, 10, 40, 20) }, { "btnMirrorHorizLeft", new RectangleF(-30, 10, 40, 20) },
                { "btnMirrorVertTop", new RectangleF(10, -10, 40, 20) }, { "btnMirrorVertBottom", new RectangleF(10, 30, 40, 20) },
            };
            foreach (var mirror in mirrors)
            {
                Click(mirror.Key);
                Assert.Equal(mirror.Value, Objects.Last().Bounds);
            }

            Draw("btnRectangle", 100, 100, 140, 120);
            // A 40 by 20 rectangle turned 90 degrees clockwise has a 20 by 40 bounding box, and
            // turning it back restores the 40 width.
            Click("btnRotate90CW");
            XObject turned = Canvas.SelectedObjects.Single();
            Assert.Equal(20f, turned.Bounds.Width, 2);
            Assert.Equal(40f, turned.Bounds.Height, 2);
            Click("btnRotate90Rev");
            Assert.Equal(40f, Canvas.SelectedObjects.Single().Bounds.Width, 2);
        }

        [Fact]
        public void TimelineAddsLayersAndFramesAndDrawsTheOnionSkin()
        {
            Draw("btnRectangle", 10, 10, 200, 200);
            // The timeline button collapses the split container's first panel, and a second click
            // restores it.
            Click("btnTimeline");
            Assert.True(Field<SplitContainer>("splitMain").Panel1Collapsed);
            Click("btnTimeline");
            Assert.False(Field<SplitContainer>("splitMain").Panel1Collapsed);

            FrameItem row = Timeline.Items[0].Frame;
            // The test takes each frame cell as 12 pixels wide, so 5 × 12 + 3 lands in cell 5. A
            // double-click there must add a frame starting at 5.
            DralaVoTests.Mouse(row, "OnMouseDown", 5 * 12 + 3, 5);
            DralaVoTests.Mouse(row, "OnMouseDoubleClick", 5 * 12 + 3, 5, 2);
            Assert.Equal(2, Movie.Layers[0].Frames.Count);
            Assert.Equal(5, Movie.Layers[0].Frames[1].StartFrame);

            // Pressing in cell 5 and releasing in cell 8 moves that frame to start at 8.
            DralaVoTests.Mouse(row, "OnMouseDown", 5 * 12 + 3, 5);
            DralaVoTests.Mouse(row, "OnMouseUp", 8 * 12 + 3, 5);
            Assert.Equal(8, Movie.Layers[0].Frames[1].StartFrame);

            // The first frame is selected at cell 0 and duplicated. The new frame starts at 1 and
            // holds its own copy of the rectangle, not the same object.
            DralaVoTests.Mouse(row, "OnMouseDown", 3, 5);
            DralaVoTests.Mouse(row, "OnMouseUp", 3, 5);
            TimelineMenu("mnuDuplicate");
            Assert.Equal(3, Movie.Layers[0].Frames.Count);
            Assert.Equal(1, Movie.Layers[0].Frames[2].StartFrame);
            Assert.Single(Movie.Layers[0].Frames[2].XObjects);
            Assert.NotSame(Movie.Layers[0].Frames[0].XObjects[0], Movie.Layers[0].Frames[2].XObjects[0]);

            DralaVoTests.Mouse(row, "OnMouseDown", 8 * 12 + 3, 5);
            DralaVoTests.Mouse(row, "OnMouseUp", 8 * 12 + 3, 5);
            // Load makes the frame at cell 8 the canvas's working frame.
            TimelineMenu("mnuLoad");
            Assert.Same(Movie.Layers[0].Frames[1], Canvas.WorkingFrame);

            Control ruler = DralaVoTests.Find<Control>(Timeline, "timeRuler");
            // The x is the row's left edge in ruler coordinates plus 3, whatever the two controls'
            // offsets. After the click, the rectangle at (100, 100) scaled by Zoom must be visible
            // in the onion skin.
            DralaVoTests.Mouse(ruler, "OnMouseClick", row.PointToScreen(Point.Empty).X - ruler.PointToScreen(Point.Empty).X + 3, 5);
            Assert.NotNull(Canvas.OnionSkin);
            Assert.NotEqual(0, Canvas.OnionSkin.GetPixel((int)(100 * Canvas.Zoom), (int)(100 * Canvas.Zoom)).A);

            // Add Layer is reached through the timeline's layer strip, and both the movie and the
            // timeline rows must grow to two.
            Timeline.Controls.Find("toolStripLayers", true).OfType<ToolStrip>().Single().Items["btnAddLayer"].PerformClick();
            Assert.Equal(2, Movie.Layers.Count);
            Assert.Equal(2, Timeline.Items.Count);
        }

        void TimelineMenu(string name)
        {
            // The frame menu is a private field of Timeline, read by reflection and clicked
            // without being shown.
            ContextMenuStrip menu = (ContextMenuStrip)typeof(Timeline).GetField("contextMenuFrames",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Timeline);
            menu.Items[name].PerformClick();
        }

        [Fact]
        public void AnimationPathIsFollowedByTheRenderedObject()
        {
            XObject box = Draw("btnRectangle", 0, 0, 20, 20);
            // A span of 5 lets the box be rendered into F_0 to F_4.
            Movie.Layers[0].Frames[0].Span = 5;
            Click("mnuModeAnimation");
            Assert.True(Field<ToolStripButton>("btnAnimationMode").Checked);
            Assert.Equal(DrawingMode.Animation, Canvas.Mode);

            Click("btnBezier");
            // In animation mode the Bézier tool adds exactly one motion from (300, 300) to (210,
            // 10) to the box.
            Press(new PointF(300, 300));
            Move(new PointF(210, 10));
            Canvas.DrawingTool.MouseDoubleClick(new PointF(210, 10), MouseButtons.Left, 2);
            Motion motion = Assert.Single(box.Motions);

            Canvas.SelectedObjects.Clear(); Canvas.SelectedObjects.Add(box);
            Click("mnuAnimSettings");
            FormMotions settings = Field<FormMotions>("motionDialog");
            // Setting the spinner raises ValueChanged. FormMotions writes the value straight into
            // the Motion object it was given, so no OK step is needed.
            DralaVoTests.Find<NumericUpDown>(settings, "spinDuration").Value = 4;
            Assert.Equal(4, motion.Duration);

            string dir = Render();
            using (Bitmap first = new Bitmap(Path.Combine(dir, "Layer_0", "F_0.png")))
            using (Bitmap last = new Bitmap(Path.Combine(dir, "Layer_0", "F_4.png")))
            {
                // With a duration of 4, pixel (10, 10) of frame 0 is covered by the box at the
                // start, frame 4 leaves that pixel empty, and (210, 10) is filled at the path's
                // end.
                Assert.NotEqual(0, first.GetPixel(10, 10).A);
                Assert.Equal(0, last.GetPixel(10, 10).A);
                Assert.NotEqual(0, last.GetPixel(210, 10).A);
            }

            // A frame that starts later follows the path from its own first frame.
            Movie.Layers[0].Frames[0].StartFrame = 3;
            // With the frame starting at 3, F_3 must show the box at its start position again.
            dir = Render();
            using (Bitmap first = new Bitmap(Path.Combine(dir, "Layer_0", "F_3.png")))
                Assert.NotEqual(0, first.GetPixel(10, 10).A);

            // Drawing mode unchecks the animation button and returns the canvas to drawing.
            Click("mnuModeDrawing");
            Assert.False(Field<ToolStripButton>("btnAnimationMode").Checked);
            Assert.Equal(DrawingMode.Drawing, Canvas.Mode);
        }

        string Render(int startFrame = 1)
        {
            string dir = TempDir();
            // The handler sets the folder and the start frame and presses OK, then the menu opens
            // the dialog. Each call renders into a fresh folder.
            OnDialog<FormRender>(dialog =>
            {
                dialog.OutputDirectory = dir;
                dialog.StartFrame = startFrame;
                Press(dialog, "btnOK");
            });
            Click("mnuRender");
            return dir;
        }

        [Fact]
        public void RenderWritesAPngPerLayerAndFrame()
        {
            Draw("btnRectangle", 10, 10, 50, 50);
            Movie.Layers[0].Frames[0].Span = 3;
            // This layer holds one frame, yet its folder is still expected to hold three images.
            Movie.Layers.Add(new Layer { Frames = { new SelsaRo.Frame(0, 2) } });

            string dir = Render();

            // GetFiles gives no order, so the names are sorted. Starting at 1 produces F_0 to F_2
            // and starting at 2 produces F_1 and F_2, so each name's number is the dialog's frame
            // minus one.
            Assert.Equal(new[] { "F_0.png", "F_1.png", "F_2.png" }, Directory.GetFiles(Path.Combine(dir, "Layer_0")).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(3, Directory.GetFiles(Path.Combine(dir, "Layer_1")).Length);
            using (Bitmap png = new Bitmap(Path.Combine(dir, "Layer_0", "F_2.png")))
            {
                // Each PNG is the document's 400 by 300, and (30, 30) lies inside the rectangle
                // drawn from (10, 10) to (50, 50).
                Assert.Equal(new Size(400, 300), png.Size);
                Assert.NotEqual(0, png.GetPixel(30, 30).A);
            }

            dir = Render(2);
            Assert.Equal(new[] { "F_1.png", "F_2.png" }, Directory.GetFiles(Path.Combine(dir, "Layer_0")).Select(Path.GetFileName).OrderBy(n => n));
        }
    }
}
