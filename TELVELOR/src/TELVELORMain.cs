/*
 * Drives the animation editor window: the designer code wires the menus, toolbars, timeline and
 * canvas events to the handlers below. At load, every document control is disabled. New or Open
 * then builds a movie in fileMan, LoadAnimation mirrors its layers and frames into the timeline,
 * and EnableInput reveals the editing area. Tool buttons put a fresh tool object into
 * canvas1.DrawingTool, and UnCheckTools keeps one tool highlighted. Object commands pass the
 * working frame's list and the canvas selection to TELVELORActions, then force a repaint. Timeline
 * events copy edits back into fileMan.Movie by layer and frame index, so both lists must stay in
 * the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SelsaRo;
using TELVELORCanvas;
using BririNix;

namespace TELVELOR
{
    /// <summary>
    /// Main form for animation.
    /// </summary>
    public partial class TELVELORMain : Form
    {
        /// <summary>
        /// Holds the current movie and its file name. Every document handler reads fileMan.Movie
        /// directly. The controls that reach those handlers stay disabled until New or Open has
        /// succeeded and called EnableInput(true).
        /// </summary>
        FileManager fileMan = new FileManager();

        /// <summary>
        /// A modeless dialog, created on first use. It is recreated when IsDisposed is true,
        /// because a form shown with Show is disposed when the user closes it. It is hidden when
        /// animation mode is switched on.
        /// </summary>
        private DralaVo.ColorPickerDialog colorDialog;
        /// <summary>
        /// Created by CreateMotionsDialog on the first Animation &gt; Settings click. It is fed the
        /// Motions of the first selected object, and is hidden when animation mode is switched off.
        /// </summary>
        private FormMotions motionDialog;

        #region Main Form

        /// <summary>
        /// InitializeComponent must run first, because Initialize reads toolMain.BackColor and
        /// toolMain exists only after the designer code has created it.
        /// </summary>
        public TELVELORMain()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// ToolStripManager.Renderer is a static, application-wide setting, so every tool strip
        /// using the manager's render mode gets this color table, not only this form's strips. The
        /// table is built from toolMain's back color, which the designer sets to ControlLight.
        /// </summary>
        void Initialize()
        {
            // Set professional renderer with custom color scheme
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new TELVELORToolStripColorTable(this.toolMain.BackColor));
        }

        private void TELVELORMain_Load(object sender, EventArgs e)
        {
            // The designer already hides splitMain and disables toolDrawing. This call also
            // disables the save, edit, view and object controls, so nothing can act on a movie
            // before one exists.
            EnableInput(false);
        }

        #endregion

        #region Drawing Tools

        /// <summary>
        /// The canvas mode picks between the drawing and animation variants of the pointer. Each
        /// click builds a new tool instance, so any state kept by the previous tool is dropped.
        /// </summary>
        private void btnPointer_Click(object sender, EventArgs e)
        {
            if (canvas1.Mode == DrawingMode.Drawing)
            {
                canvas1.DrawingTool = new ToolPointer();
            }
            else
            {
                canvas1.DrawingTool = new ToolAnimPointer();
            }
            UnCheckTools(btnPointer);
        }

        private void btnPointEdit_Click(object sender, EventArgs e)
        {
            // Point editing has separate tools for drawing mode and animation mode, chosen at
            // click time. Switching mode later does not replace the tool that is already active.
            if (canvas1.Mode == DrawingMode.Drawing)
            {
                canvas1.DrawingTool = new ToolPointEdit();
            }
            else
            {
                canvas1.DrawingTool = new ToolAnimPointEdit();
            }
            UnCheckTools(btnPointEdit);
        }

        private void btnRectangle_Click(object sender, EventArgs e)
        {
            // Rectangle, ellipse and line share the ToolDiPoint class and differ only in ToolType,
            // which is set after construction. The pattern handlers pass the type to the
            // constructor instead.
            canvas1.DrawingTool = new ToolDiPoint();
            canvas1.DrawingTool.ToolType = DrawingToolType.Rectangle;
            UnCheckTools(btnRectangle);
        }

        private void btnEllipse_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolDiPoint();
            canvas1.DrawingTool.ToolType = DrawingToolType.Ellipse;
            UnCheckTools(btnEllipse);
        }

        private void btnLine_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolDiPoint();
            canvas1.DrawingTool.ToolType = DrawingToolType.Line;
            UnCheckTools(btnLine);
        }

        private void btnBezier_Click(object sender, EventArgs e)
        {
            // In animation mode the bezier button yields a path tool of type AnimPath instead of a
            // bezier drawing tool.
            if (canvas1.Mode == DrawingMode.Drawing)
            {
                canvas1.DrawingTool = new ToolBezier(DrawingToolType.Bezier);
            }
            else
            {
                canvas1.DrawingTool = new ToolAnimPath(DrawingToolType.AnimPath);
            }
            UnCheckTools(btnBezier);
        }

        private void btnText_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolText();
            UnCheckTools(btnText);
        }

        private void btnFreehand_Click(object sender, EventArgs e)
        {
            // Freehand and spray share the ToolFreehand class and differ only in the type passed
            // to the constructor.
            canvas1.DrawingTool = new ToolFreehand(DrawingToolType.Freehand);
            UnCheckTools(btnFreehand);
        }

        private void btnSpray_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolFreehand(DrawingToolType.Spray);
            UnCheckTools(btnSpray);
        }

        /// <summary>
        /// Pattern entries are ToolStripMenuItems inside btnPattern's drop-down. UnCheckTools only
        /// forces ToolStripButtons to checked, so these items rely on their designer CheckOnClick
        /// to show the tick.
        /// </summary>
        private void btnRightTriangle_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolDiPoint(DrawingToolType.RightTriangle);
            UnCheckTools(btnRightTriangle);
        }

        private void btnIsoscelesTriangle_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolDiPoint(DrawingToolType.IsoscelesTriangle);
            UnCheckTools(btnIsoscelesTriangle);
        }

        private void btnPentagon_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolDiPoint(DrawingToolType.Pentagon);
            UnCheckTools(btnPentagon);
        }

        private void btnHexagon_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolDiPoint(DrawingToolType.Hexagon);
            UnCheckTools(btnHexagon);
        }

        private void btnOctagon_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolDiPoint(DrawingToolType.Octagon);
            UnCheckTools(btnOctagon);
        }

        private void btnParallelogram_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolDiPoint(DrawingToolType.Parallelogram);
            UnCheckTools(btnParallelogram);
        }

        private void btnTrapezoid_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolDiPoint(DrawingToolType.Trapezoid);
            UnCheckTools(btnTrapezoid);
        }

        private void btn5PointStar_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolDiPoint(DrawingToolType.FivePointStar);
            UnCheckTools(btn5PointStar);
        }

        private void btn6PointStar_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolDiPoint(DrawingToolType.SixPointStar);
            UnCheckTools(btn6PointStar);
        }

        private void btnClone_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolClone();
            UnCheckTools(btnClone);
        }

        private void btnShadow_Click(object sender, EventArgs e)
        {
            canvas1.DrawingTool = new ToolShadow();
            UnCheckTools(btnShadow);
        }

        private void btnLockTool_Click(object sender, EventArgs e)
        {
            // CheckOnClick flips Checked before Click fires, so Checked already holds the new
            // state here. The lock button is not in UnCheckTools' list, so picking a different
            // tool leaves the lock as it was.
            canvas1.ToolLocked = btnLockTool.Checked;
        }

        /// <summary>
        /// Keeps exactly one drawing tool highlighted across the vertical toolbar and the pattern
        /// menu. It compares references against each of the twenty tool controls. Any new tool
        /// control must be added here, or it stays checked after another tool is picked.
        /// </summary>
        private void UnCheckTools(object checkedTool)
        {
            // An exact type match, so only ToolStripButtons are forced on. This matters because
            // CheckOnClick toggles a button: clicking the pointer while it is already checked
            // would uncheck it while it stays the active tool, and this line checks it again.
            if (checkedTool.GetType() == typeof(ToolStripButton))
            {
                ((ToolStripButton)checkedTool).Checked = true;
            }

            // A reference comparison. Passing an object that is none of these controls simply
            // unchecks them all.
            if (btnPointer != checkedTool)
            {
                btnPointer.Checked = false;
            }

            if (btnPointEdit != checkedTool)
            {
                btnPointEdit.Checked = false;
            }

            if (btnRectangle != checkedTool)
            {
                btnRectangle.Checked = false;
            }

            if (btnEllipse != checkedTool)
            {
                btnEllipse.Checked = false;
            }

            if (btnLine != checkedTool)
            {
                btnLine.Checked = false;
            }

            if (btnBezier != checkedTool)
            {
                btnBezier.Checked = false;
            }

            if (btnText != checkedTool)
            {
                btnText.Checked = false;
            }

            if (btnFreehand != checkedTool)
            {
                btnFreehand.Checked = false;
            }

            if (btnSpray != checkedTool)
            {
                btnSpray.Checked = false;
            }

            if (btnClone != checkedTool)
            {
                btnClone.Checked = false;
            }

            if (btnShadow != checkedTool)
            {
                btnShadow.Checked = false;
            }

            if (btnRightTriangle != checkedTool)
            {
                btnRightTriangle.Checked = false;
            }

            if (btnIsoscelesTriangle != checkedTool)
            {
                btnIsoscelesTriangle.Checked = false;
            }

            if (btnPentagon != checkedTool)
            {
                btnPentagon.Checked = false;
            }

            if (btnHexagon != checkedTool)
            {
                btnHexagon.Checked = false;
            }

            if (btnOctagon != checkedTool)
            {
                btnOctagon.Checked = false;
            }

            if (btnParallelogram != checkedTool)
            {
                btnParallelogram.Checked = false;
            }

            if (btnTrapezoid != checkedTool)
            {
                btnTrapezoid.Checked = false;
            }

            if (btn5PointStar != checkedTool)
            {
                btn5PointStar.Checked = false;
            }

            if (btn6PointStar != checkedTool)
            {
                btn6PointStar.Checked = false;
            }
        }

        #endregion

        #region Main Toolbar

        /// <summary>
        /// Create new animation project.
        /// </summary>
        private void btnNewMovie_Click(object sender, EventArgs e)
        {
            FormNew frmNew = new FormNew();

            // The dialog is modal. On Cancel nothing changes, and any movie already open stays
            // loaded.
            DialogResult user = frmNew.ShowDialog(this);
            if (user == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;

                if (fileMan == null)
                {
                    fileMan = new FileManager();
                }


                Size resolution = new Size((int)frmNew.ResolutionWidth, (int)frmNew.ResolutionHeight);
                // Create builds a fresh movie with the chosen resolution and frame rate.
                // LoadAnimation must come after it, because it reads fileMan.Movie to rebuild the
                // timeline.
                fileMan.Create(resolution, (int)frmNew.FPS);

                LoadAnimation();
                EnableInput(true);

                canvas1.Document = resolution;
                // Fits the zoom to the canvas view for the new resolution. Focus then returns
                // keyboard input to the canvas after the modal dialog has closed.
                canvas1.SetZoom(canvas1.View); 
                this.canvas1.Focus();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Open animation project.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (fileMan == null)
            {
                fileMan = new FileManager();
            }

            // The document size is set before the zoom, so fitting to the view uses the opened
            // resolution. A cancelled or failed open changes nothing.
            if (!fileMan.Open()) return;
            // LoadAnimation rebuilds the timeline only when the opened movie has at least one
            // layer; otherwise the previous rows stay.
            LoadAnimation();
            EnableInput(true);

            canvas1.Document = fileMan.Movie.Resolution;
            canvas1.SetZoom(canvas1.View);
        }

        /// <summary>
        /// Saves current animation project.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (fileMan != null)
            {
                // Shared by the Save toolbar button and File > Save. Whether a file name is
                // requested is up to FileManager.Save.
                fileMan.Save();
            }
        }

        /// <summary>
        /// Saves current animation project under a name the user picks.
        /// </summary>
        private void mnuSaveAs_Click(object sender, EventArgs e)
        {
            // No null check here. mnuSaveAs stays disabled until EnableInput(true) runs, which
            // happens only after a movie has been created or opened.
            fileMan.SaveAs();
        }

        /// <summary>
        /// Toggles, as a group, the controls that need an open movie. Showing splitMain reveals
        /// both the timeline and the canvas. New and Open are never touched, so a movie can always
        /// be started. btnOutlineDropdown, btnToolSettings and btnTextProperties are not in this
        /// list and keep their designer state.
        /// </summary>
        private void EnableInput(bool enable)
        {
            this.splitMain.Visible = enable;
            this.toolDrawing.Enabled = enable;
            this.btnSave.Enabled = enable;
            this.btnCut.Enabled = enable;
            this.btnCopy.Enabled = enable;
            this.btnPaste.Enabled = enable;
            this.btnUndo.Enabled = enable;
            this.btnRedo.Enabled = enable;
            this.btnDocProperties.Enabled = enable;
            this.btnColor.Enabled = enable;
            this.btnTimeline.Enabled = enable;
            this.btnAnimationMode.Enabled = enable;
            this.btnShapeNavigator.Enabled = enable;
            this.btnZoom.Enabled = enable;
            this.btnOrderDropDown.Enabled = enable;
            this.btnGroupDropDown.Enabled = enable;
            this.btnAlignDropdown.Enabled = enable;
            this.btnRotateDropdown.Enabled = enable;
            this.btnDrawConstrained.Enabled = enable;
            this.btnEffects.Enabled = enable;

            this.mnuEdit.Enabled = enable;
            this.mnuView.Enabled = enable;
            this.mnuObject.Enabled = enable;
            this.mnuLayer.Enabled = enable;
            this.mnuSave.Enabled = enable;
            this.mnuSaveAs.Enabled = enable;
            this.mnuImport.Enabled = enable;
            this.mnuRender.Enabled = enable;
        }

        #endregion

        #region Titlebar

        /// <summary>
        /// Load animation data in animator.
        /// </summary>
        void LoadAnimation()
        {
            // Does nothing when there is no movie or it has zero layers. Otherwise it builds one
            // timeline row per movie layer, in the same order, so that LayerIndex in timeline
            // events addresses the matching movie layer.
            if (fileMan.Movie != null && fileMan.Movie.Layers.Count > 0)
            {
                // Cleared first, so reopening or creating a movie replaces the rows instead of
                // appending to the old ones.
                this.timeline.Items.Clear();

                FrameItem frameItem;
                TimeLineFrame frame;

                for (int i = 0; i < fileMan.Movie.Layers.Count; i++)
                {
                    frameItem = new FrameItem();
                    for (int j = 0; j < fileMan.Movie.Layers[i].Frames.Count; j++)
                    {
                        // One timeline cell per movie frame, copying StartFrame and Span. For
                        // example, a frame at 1 with span 5 is followed by one at 6, which matches
                        // how the duplicate handler places copies.
                        frame = new TimeLineFrame();
                        frame.StartCell = fileMan.Movie.Layers[i].Frames[j].StartFrame;
                        frame.Span = fileMan.Movie.Layers[i].Frames[j].Span;
                        frameItem.Frames.Add(frame);
                    }

                    // The layer item is built with its defaults; no layer settings from the movie
                    // are copied into it here.
                    LayerItem layer = new LayerItem();
                    TimelineItem timelineItem = new TimelineItem(layer, frameItem);
                    this.timeline.Items.Add(timelineItem);
                }

                // Assumes layer 0 holds at least one frame. Its first frame becomes the canvas
                // working frame, so the canvas shows the start of the movie.
                this.canvas1.WorkingFrame = fileMan.Movie.Layers[0].Frames[0];
            }
        }

        #endregion

        #region Edit

        private void btnCut_Click(object sender, EventArgs e)
        {
            // With an empty selection nothing reaches the clipboard and nothing is removed.
            if (canvas1.SelectedObjects.Count > 0)
            {
                IDataObject d = new DataObject();
                // The selection is cloned through AnimIO before it goes to the clipboard, so the
                // clipboard holds its own objects. The format name ADNOBJECTLIST must match in
                // cut, copy and paste.
                d.SetData("ADNOBJECTLIST", SelsaRo.AnimIO.CloneObject(canvas1.SelectedObjects));
                Clipboard.SetDataObject(d);

                // Removal happens after the clipboard is filled, so the data is already stored
                // when the objects leave the working frame.
                TELVELORActions.Edit.Cut(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects);

                // Every object edit in this form ends the same way: set ForceRedraw, then
                // Invalidate. Invalidate only queues a paint, so the flag is already set when that
                // paint runs.
                canvas1.ForceRedraw = true;
                canvas1.Invalidate();
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (canvas1.SelectedObjects.Count > 0)
            {
                IDataObject d = new DataObject();
                // The same cloned ADNOBJECTLIST payload as Cut, but the working frame is left
                // unchanged.
                d.SetData("ADNOBJECTLIST", SelsaRo.AnimIO.CloneObject(canvas1.SelectedObjects));
                Clipboard.SetDataObject(d);
            }
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            IDataObject d = Clipboard.GetDataObject();
            // Only data stored under this form's own format name is accepted; other clipboard
            // content is ignored.
            if (d.GetDataPresent("ADNOBJECTLIST"))
            {
                // Paste in working frame
                List<XObject> objs = (List<XObject>)Clipboard.GetData("ADNOBJECTLIST");
                if (objs != null && objs.Count > 0)
                {
                    // The pasted objects are appended at the end of the working frame's list, with
                    // no position offset.
                    canvas1.WorkingFrame.XObjects.AddRange(objs);

                    canvas1.ForceRedraw = true;
                    canvas1.Invalidate();
                }
            }
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {

        }

        private void btnRedo_Click(object sender, EventArgs e)
        {

        }

        private void btnDocProperties_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Color Fill and Line Effects

        private void btnColor_Click(object sender, EventArgs e)
        {
            // Shared by the toolbar button, View > Color Editor and the canvas menu's Line / Fill
            // item. It creates the dialog, or shows it again if it was hidden.
            if (colorDialog == null || colorDialog.IsDisposed)
            {
                CreateColorDialog();
            }
            else
            {
                if (!colorDialog.Visible)
                {
                    colorDialog.Show(this);
                }
            }

            // Only the first selected object loads its colors and line width into the dialog. If
            // that object is not a Shape, the dialog keeps its previous values.
            if (canvas1.SelectedObjects.Count > 0 && canvas1.SelectedObjects[0].Type == XObjectType.Shape)
            {
                Shape shp = (Shape)canvas1.SelectedObjects[0];
                colorDialog.LineColor = shp.LineColor.GetColors();
                colorDialog.FillColor = shp.FillColor.GetColors();
                colorDialog.LineSettings.Width = shp.LineSettings.Width;
            }
        }

        /// <summary>
        /// Places the dialog 15 pixels inside the form's bottom-left corner. For example, with Left
        /// 0, Bottom 800 and a dialog height of 300, it lands at (15, 485). The ColorChanged
        /// handler is attached to each new instance, so a recreated dialog is wired again.
        /// </summary>
        private void CreateColorDialog()
        {
            colorDialog = new DralaVo.ColorPickerDialog();
            colorDialog.Owner = this;
            colorDialog.StartPosition = FormStartPosition.Manual;
            Point location = new Point(Left, Bottom - colorDialog.Height);
            location.Offset(15, -15);
            colorDialog.Location = location;

            colorDialog.ColorChanged += new EventHandler(ColorDialog_ColorChanged);
            colorDialog.Show(this);
        }

        #endregion

        #region Tool Settings

        private void btnToolSettings_Click(object sender, EventArgs e)
        {

        }
        
        #endregion

        #region Text Properties

        private DralaVo.FontEditorDialog fontDialog;

        private void btnTextProperties_Click(object sender, EventArgs e)
        {
            // Mirrors btnColor_Click: a disposed or never-created dialog is rebuilt, and a hidden
            // one is shown again.
            if (fontDialog == null || fontDialog.IsDisposed)
            {
                CreateTextDialog();
            }
            else
            {
                if (!fontDialog.Visible)
                {
                    fontDialog.Show();
                }
            }

            if (canvas1.SelectedObjects.Count > 0 && canvas1.SelectedObjects[0].GetType() == typeof(ShapeText))
            {
                ShapeText txt = (ShapeText)canvas1.SelectedObjects[0];
            }
        }

        /// <summary>
        /// Places the dialog near the form's top-right corner. For example, with Right 1000, a
        /// dialog width of 250 and Top 0, Offset(15, -15) puts it at (765, -15).
        /// </summary>
        private void CreateTextDialog()
        {
            fontDialog = new DralaVo.FontEditorDialog();
            fontDialog.Owner = this;
            fontDialog.StartPosition = FormStartPosition.Manual;
            Point location = new Point(Right - fontDialog.Width, Top);
            location.Offset(15, -15);
            fontDialog.Location = location;

            fontDialog.FontChanged += new EventHandler(FontDialog_FontChanged);
            fontDialog.Show(this);
        }

        private void FontDialog_FontChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region View Menu

        private void btnTimeline_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled the button. An unchecked button collapses Panel1,
            // which holds the timeline, so the canvas takes the full height of the split.
            this.splitMain.Panel1Collapsed = !btnTimeline.Checked;
        }
        
        private void btnAnimationMode_Click(object sender, EventArgs e)
        {
            // The button's Checked state was flipped by CheckOnClick just before this runs, so it
            // already names the wanted mode.
            EnableAnimationMode(btnAnimationMode.Checked);
        }

        private void mnuMode_Click(object sender, EventArgs e)
        {
            // Both Mode menu items share this handler. The Animation item gives true and any other
            // sender gives false. Setting Checked in code raises no Click, so the mode is applied
            // explicitly on the next line.
            btnAnimationMode.Checked = sender == mnuModeAnimation;
            EnableAnimationMode(btnAnimationMode.Checked);
        }

        /// <summary>
        /// Switches the canvas mode and disables the tools that have no animation variant. Pointer,
        /// point edit, rectangle and bezier stay enabled. The active DrawingTool is not replaced
        /// here; the pointer, point edit and bezier handlers pick their animation variants only on
        /// their next click.
        /// </summary>
        private void EnableAnimationMode(bool enable)
        {
            if (enable)
            {
                canvas1.Mode = DrawingMode.Animation;
            }
            else
            {
                canvas1.Mode = DrawingMode.Drawing;
            }

            btnEllipse.Enabled = !enable;
            btnLine.Enabled = !enable;
            btnText.Enabled = !enable;
            btnFreehand.Enabled = !enable;
            btnSpray.Enabled = !enable;
            btnPattern.Enabled = !enable;
            btnClone.Enabled = !enable;
            btnShadow.Enabled = !enable;
            btnLockTool.Enabled = !enable;

            // menuCanvas_Opening also sets this, together with its separator, each time the
            // context menu opens.
            mnuAnimation.Visible = enable;

            // Hide keeps the instance alive, so reopening the dialog reuses it with its last
            // values.
            if (enable && colorDialog != null)
            {
                colorDialog.Hide();
            }

            if (!enable && motionDialog != null)
            {
                motionDialog.Hide();
            }
        }

        private void btnShapeNavigator_Click(object sender, EventArgs e)
        {
            // A new navigator form is made on each click, so several can be open at once. Each is
            // handed the working frame current at that moment.
            if (canvas1.WorkingFrame != null)
            {
                FormShapeNav frmShapeNav = new FormShapeNav();
                frmShapeNav.WorkingFrame = canvas1.WorkingFrame;
                frmShapeNav.SelectionChanged += new EventHandler(ShapeNavigator_SelectionChanged);
                frmShapeNav.ObjectNameChanged += new EventHandler(ShapeNavigator_ObjectNameChanged);

                frmShapeNav.Show(this);
            }
        }

        private void btnZoom_ButtonClick(object sender, EventArgs e)
        {
            // The Zoom button, View > Zoom and Fit Document all fit the zoom to the canvas view.
            canvas1.SetZoom(canvas1.View);
        }

        private void btnZoomDoc_Click(object sender, EventArgs e)
        {
            canvas1.SetZoom(canvas1.View);
        }

        private void btnZoomSelection_Click(object sender, EventArgs e)
        {

        }

        private void btnZoomPercent_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem itemSelected = (ToolStripMenuItem)sender;
            // Each zoom item's Tag holds a whole-number percent as text, scaled to a factor. For
            // example, "400" gives 4.0 and "10" gives 0.1. A new item needs a numeric Tag, or
            // Parse throws.
            double percent = double.Parse((string)itemSelected.Tag) / 100;
            canvas1.SetZoom((float)percent);
        }

        #endregion

        #region Object Menu

        #region Order

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // The order actions receive the working frame's whole list along with the selection,
            // because they change positions within that list.
            TELVELORActions.Order.MoveUp(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();

        }

        private void btnMoveTop_Click(object sender, EventArgs e)
        {
            TELVELORActions.Order.MoveTop(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            TELVELORActions.Order.MoveDown(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnMoveBottom_Click(object sender, EventArgs e)
        {
            TELVELORActions.Order.MoveBottom(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        #endregion

        #region Group

        private void btnGroup_Click(object sender, EventArgs e)
        {
            // Grouping changes which objects the frame list holds directly, so the list is passed
            // with the selection.
            TELVELORActions.Group.GroupSelected(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnUngroup_Click(object sender, EventArgs e)
        {
            TELVELORActions.Group.UngroupSelected(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnUngroupAll_Click(object sender, EventArgs e)
        {
            TELVELORActions.Group.UngroupAll(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        #endregion

        #region Align

        private void btnAlignLeft_Click(object sender, EventArgs e)
        {
            // Align and distribute calls receive only the selection. Order, group, mirror and
            // rotate also receive the working frame's list.
            TELVELORActions.Align.AlignLeft(canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnAlignCenter_Click(object sender, EventArgs e)
        {
            TELVELORActions.Align.AlignCenter(canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnAlignRight_Click(object sender, EventArgs e)
        {
            TELVELORActions.Align.AlignRight(canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnAlignTop_Click(object sender, EventArgs e)
        {
            TELVELORActions.Align.AlignTop(canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnAlignMiddle_Click(object sender, EventArgs e)
        {
            TELVELORActions.Align.AlignMiddle(canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnAlignBottom_Click(object sender, EventArgs e)
        {
            TELVELORActions.Align.AlignBottom(canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void mnuDistributeHoriz_Click(object sender, EventArgs e)
        {
            // Distribution acts on the selected objects only, like the align commands, followed by
            // the usual forced repaint.
            TELVELORActions.Align.DistributeHoriz(canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void mnuDistributeVert_Click(object sender, EventArgs e)
        {
            TELVELORActions.Align.DistributeVert(canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        #endregion

        #region Outline

        private void btnSimplify_Click(object sender, EventArgs e)
        {

        }

        private void btnOutline_Click(object sender, EventArgs e)
        {

        }


        private void btnUnion_Click(object sender, EventArgs e)
        {

        }

        private void btnDifference_Click(object sender, EventArgs e)
        {

        }

        private void btnIntersection_Click(object sender, EventArgs e)
        {

        }

        private void btnExclusion_Click(object sender, EventArgs e)
        {

        }

        private void btnDivision_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Rotate or Flip

        private void btnFlipHoriz_Click(object sender, EventArgs e)
        {
            // Flip acts on the selection alone. The mirror and rotate actions below also receive
            // the frame list.
            TELVELORActions.Rotate.FlipHoriz(canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnFlipVertical_Click(object sender, EventArgs e)
        {
            TELVELORActions.Rotate.FlipVert(canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnMirrorVertTop_Click(object sender, EventArgs e)
        {
            // Both mirror variants pass a MirrorDirection: Top and Bottom go to MirrorVert, Left
            // and Right go to MirrorHoriz.
            TELVELORActions.Rotate.MirrorVert(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects, TELVELORActions.MirrorDirection.Top);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnMirrorVertBottom_Click(object sender, EventArgs e)
        {
            TELVELORActions.Rotate.MirrorVert(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects, TELVELORActions.MirrorDirection.Bottom);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnMirrorHorizRight_Click(object sender, EventArgs e)
        {
            TELVELORActions.Rotate.MirrorHoriz(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects, TELVELORActions.MirrorDirection.Right);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnMirrorHorizLeft_Click(object sender, EventArgs e)
        {
            TELVELORActions.Rotate.MirrorHoriz(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects, TELVELORActions.MirrorDirection.Left);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnRotate90CW_Click(object sender, EventArgs e)
        {
            // Clockwise and reverse rotations share the same arguments and differ only in the
            // action method called.
            TELVELORActions.Rotate.Rotate90(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }

        private void btnRotate90Rev_Click(object sender, EventArgs e)
        {
            TELVELORActions.Rotate.Rotate90Rev(canvas1.WorkingFrame.XObjects, canvas1.SelectedObjects);

            canvas1.ForceRedraw = true;
            canvas1.Invalidate();
        }
        
        #endregion

        #region Constrain

        private void btnConstrainInterior_Click(object sender, EventArgs e)
        {

        }

        private void btnConstrainExterior_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Effects

        private void btnDropShadow_Click(object sender, EventArgs e)
        {

        }

        private void btnBlur_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #endregion

        #region Shape Settings

        /// <summary>
        /// Applies the dialog's current values to every selected Shape, not only the first one, and
        /// skips other object types. A single repaint follows the loop.
        /// </summary>
        void ColorDialog_ColorChanged(object sender, EventArgs e)
        {
            if (canvas1.SelectedObjects != null)
            {
                for (int i = 0; i < canvas1.SelectedObjects.Count; i++)
                {
                    if (canvas1.SelectedObjects[i].Type == XObjectType.Shape)
                    {
                        Shape shp = (Shape)canvas1.SelectedObjects[i];
                        if (colorDialog.FillColor != null)
                        {
                            shp.FillColor.SetColors(colorDialog.FillColor);
                            // The fill type follows the color count. For example, two stops such
                            // as red and blue give LinearGradient with the dialog's Angle, while a
                            // single color gives Solid.
                            if (colorDialog.FillColor.Colors.Length > 1)
                            {
                                shp.FillColor.Type = ColorType.LinearGradient;
                            }
                            else
                            {
                                shp.FillColor.Type = ColorType.Solid;
                            }
                            shp.FillColor.Angle = colorDialog.Angle;
                        }

                        if (colorDialog.LineColor != null)
                        {
                            shp.LineColor.SetColors(colorDialog.LineColor);
                            if (colorDialog.LineColor.Colors.Length > 1)
                            {
                                shp.LineColor.Type = ColorType.LinearGradient;
                            }
                            else
                            {
                                shp.LineColor.Type = ColorType.Solid;
                            }

                            // Line and fill share the one Angle value from the dialog.
                            shp.LineColor.Angle = colorDialog.Angle;
                        }

                        if (colorDialog.LineSettings != null)
                        {
                            shp.LineSettings.Width = colorDialog.LineSettings.Width;
                        }
                    }
                }

                canvas1.ForceRedraw = true;
                canvas1.Invalidate();
            }
        }

        #endregion

        #region Shape Navigator

        void ShapeNavigator_ObjectNameChanged(object sender, EventArgs e)
        {

        }

        void ShapeNavigator_SelectionChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region Timeline

        void timeline_FrameAdded(object sender, TimelineEventArgs e)
        {
            if (fileMan != null)
            {
                SelsaRo.Frame newFrame = new SelsaRo.Frame(e.FrameStart, e.FrameSpan);
                // An index at or past the end appends; otherwise the new frame is inserted and
                // later frames move up. For example, with 3 frames, index 3 appends, and index 1
                // inserts, so the old frame 1 becomes frame 2. This keeps the movie order equal to
                // the timeline order that the index-based handlers depend on.
                if (e.FrameIndex >= fileMan.Movie.Layers[e.LayerIndex].Frames.Count)
                {
                    fileMan.Movie.Layers[e.LayerIndex].Frames.Add(newFrame);
                }
                else
                {
                    fileMan.Movie.Layers[e.LayerIndex].Frames.Insert(e.FrameIndex, newFrame);
                }
            }
        }

        void timeline_FrameLoaded(object sender, TimelineEventArgs e)
        {
            if (fileMan != null)
            {
                // The canvas edits the movie frame the timeline selected, and the indexes must be
                // valid in the movie.
                canvas1.WorkingFrame = fileMan.Movie.Layers[e.LayerIndex].Frames[e.FrameIndex];
            }
        }

        void timeline_FrameMoved(object sender, TimelineEventArgs e)
        {
            if (fileMan != null)
            {
                // Start and span are updated in place; the frame keeps its position in the layer
                // list.
                fileMan.Movie.Layers[e.LayerIndex].Frames[e.FrameIndex].StartFrame = e.FrameStart;
                fileMan.Movie.Layers[e.LayerIndex].Frames[e.FrameIndex].Span = e.FrameSpan;
            }
        }

        void timeline_FrameRemoved(object sender, TimelineEventArgs e)
        {

        }

        void timeline_FrameDuplicated(object sender, TimelineEventArgs e)
        {
            if (fileMan != null)
            {
                // The duplicate is a deep clone appended at the end of the layer, as the timeline
                // appends its copy. The arguments describe the source frame, and the copy starts
                // where the source ends.
                SelsaRo.Frame frm = (SelsaRo.Frame)SelsaRo.AnimIO.CloneObject(fileMan.Movie.Layers[e.LayerIndex].Frames[e.FrameIndex]);
                // For example, a source frame at 10 with span 4 gives a copy starting at 14.
                frm.StartFrame = e.FrameStart + e.FrameSpan;
                fileMan.Movie.Layers[e.LayerIndex].Frames.Add(frm);
            }
        }

        void timeline_FramesShifted(object sender, TimelineEventArgs e)
        {

        }

        void timeline_LayerAdded(object sender, TimelineEventArgs e)
        {
            if (fileMan != null)
            {
                // Appends an empty layer, matching the timeline's new row at the end, so that
                // later LayerIndex values line up.
                fileMan.Movie.Layers.Add(new SelsaRo.Layer());
            }
        }

        void timeline_LayerLockChanged(object sender, TimelineEventArgs e)
        {

        }

        void timeline_LayerMoved(object sender, TimelineEventArgs e)
        {

        }

        void timeline_LayerRemoved(object sender, TimelineEventArgs e)
        {

        }

        void timeline_LayerVisibleChanged(object sender, TimelineEventArgs e)
        {

        }

        void timeline_OnionSkinChanged(object sender, TimelineEventArgs e)
        {

        }

        void timeline_RulerSelectionChanged(object sender, TimelineEventArgs e)
        {
            Renderer renderer = new Renderer();
            // The background is rendered at the zoomed canvas size, and the casts truncate. For
            // example, a 640 by 480 document at zoom 1.5 gives 960 by 720, while zoom 0.33 gives
            // 211 by 158.
            Bitmap bmp = renderer.RenderBackground(fileMan.Movie, new Size((int)(canvas1.Document.Width * canvas1.Zoom), (int)(canvas1.Document.Height * canvas1.Zoom)), e.OnionSkinFrame, e.LayerIndex, e.SelectedFrame);
            // A null result keeps the previous onion-skin bitmap on the canvas.
            if (bmp != null)
            {
                canvas1.OnionSkin = bmp;
            }
        }
        #endregion

        #region Canvas Events

        void Canvas_SelectionChanged(object sender, EventArgs e)
        {
            // The open color dialog follows the selection only in drawing mode, and only from the
            // first selected object when it is a Shape.
            if (colorDialog != null && !colorDialog.IsDisposed && canvas1.Mode == DrawingMode.Drawing && canvas1.SelectedObjects.Count > 0 && canvas1.SelectedObjects[0].Type == XObjectType.Shape)
            {
                Shape fsh = (Shape)canvas1.SelectedObjects[0];
                colorDialog.LineColor = fsh.LineColor.GetColors();
                colorDialog.FillColor = fsh.FillColor.GetColors();
                colorDialog.LineSettings.Width = fsh.LineSettings.Width;
            }

            // The open motion dialog follows the selection only in animation mode, and only when
            // the first selected object has Motions.
            if (motionDialog != null && !motionDialog.IsDisposed && canvas1.Mode == DrawingMode.Animation && canvas1.SelectedObjects.Count > 0 && canvas1.SelectedObjects[0].Motions != null)
            {
                motionDialog.Motions = canvas1.SelectedObjects[0].Motions;
            }
        }

        void Canvas_ToolReset(object sender, EventArgs e)
        {
            // Resets only the toolbar to the pointer; it does not assign canvas1.DrawingTool.
            UnCheckTools(btnPointer);
            btnPointer.Checked = true;
        }

        #region Context Menu

        private void menuCanvas_Opening(object sender, CancelEventArgs e)
        {
            // Recomputed on every opening, so the Animation submenu and its separator track the
            // current canvas mode.
            if (canvas1.Mode == DrawingMode.Animation)
            {
                mnuAnimation.Visible = mnuAnimSeparator.Visible = true;
            }
            else
            {
                mnuAnimation.Visible = mnuAnimSeparator.Visible = false;
            }
        }

        private void mnuAnimSettings_Click(object sender, EventArgs e)
        {
            // Creates the dialog on first use or after it was closed. Otherwise the existing
            // instance is reused.
            if (motionDialog == null || motionDialog.IsDisposed)
            {
                CreateMotionsDialog();
            }

            // With no selection, the dialog keeps whatever Motions it last showed.
            if (canvas1.SelectedObjects != null && canvas1.SelectedObjects.Count > 0)
            {
                motionDialog.Motions = canvas1.SelectedObjects[0].Motions;
            }
            motionDialog.Show(this);
        }

        /// <summary>
        /// Only builds and positions the dialog; the caller loads Motions and shows it.
        /// </summary>
        private void CreateMotionsDialog()
        {
            motionDialog = new FormMotions();
            motionDialog.Owner = this;
            motionDialog.StartPosition = FormStartPosition.CenterScreen;
        }

        private void mnuAnimLineFill_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimSize_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimOrder_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimSwap_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimMorphPath_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimMorph_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimFX_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimRotation_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimObjMotionPath_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimCamMotionPath_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimPtMotionPath_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimGrpMotionPath_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimSquash_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimStretch_Click(object sender, EventArgs e)
        {

        }

        private void mnuAnimClear_Click(object sender, EventArgs e)
        {

        }


        #endregion

        #endregion

        #region Menu


        #region File

        private void mnuRender_Click(object sender, EventArgs e)
        {
            FormRender frmRender = new FormRender();
            // Frames are numbered from 1, so the default range runs from the first frame to the
            // movie's total frame count.
            frmRender.StartFrame = 1;
            frmRender.EndFrame = fileMan.Movie.GetTotalFrames();
            frmRender.Resolution = fileMan.Movie.Resolution;

            // For a saved movie whose file exists, the output goes to a folder named Output beside
            // the file. The folder is created before the dialog opens. An unsaved movie leaves the
            // dialog's own default directory.
            if (!string.IsNullOrEmpty(fileMan.FileName) && System.IO.File.Exists(fileMan.FileName))
            {
                frmRender.OutputDirectory = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fileMan.FileName), "Output");
                if (!System.IO.Directory.Exists(frmRender.OutputDirectory))
                {
                    System.IO.Directory.CreateDirectory(frmRender.OutputDirectory);
                }
            }

            DialogResult answer = frmRender.ShowDialog(this);
            if (answer == DialogResult.OK)
            {
                Renderer renderer = new Renderer();
                // Renders frames to PNG files, using the range, resolution, directory and layer
                // setting chosen in the dialog. Cancel renders nothing.
                renderer.RenderPNG(fileMan.Movie, frmRender.Resolution, frmRender.OutputDirectory, frmRender.KeepLayers, frmRender.StartFrame, frmRender.EndFrame);
            }
        }

        #endregion

        #region View

        private void mnuMovieProperties_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #endregion
    }
}
