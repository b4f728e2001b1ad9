namespace TELVELOR
{
    partial class TELVELORMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TELVELORMain));
            BririNix.ItemFormat itemFormat1 = new BririNix.ItemFormat();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRender = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMovieProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuObjectProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuColorEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTextProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShapeNav = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModeAnimation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModeDrawing = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuObject = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMain = new System.Windows.Forms.ToolStrip();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.btnNewMovie = new System.Windows.Forms.ToolStripButton();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCut = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.btnPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnUndo = new System.Windows.Forms.ToolStripButton();
            this.btnRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDocProperties = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnColor = new System.Windows.Forms.ToolStripButton();
            this.btnTimeline = new System.Windows.Forms.ToolStripButton();
            this.btnAnimationMode = new System.Windows.Forms.ToolStripButton();
            this.btnShapeNavigator = new System.Windows.Forms.ToolStripButton();
            this.btnZoom = new System.Windows.Forms.ToolStripSplitButton();
            this.btnZoomDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.btnZoomSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.btnZoomPercent = new System.Windows.Forms.ToolStripMenuItem();
            this.btnZoom400 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnZoom300 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnZoom200 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnZoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnZoom50 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnZoom25 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnZoom10 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOrderDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMoveTop = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMoveBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGroupDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUngroup = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUngroupAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAlignDropdown = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnAlignLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAlignCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAlignRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAlignTop = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAlignMiddle = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAlignBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDistributeHoriz = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDistributeVert = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOutlineDropdown = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnSimplify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOutline = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUnion = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDifference = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIntersection = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExclusion = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDivision = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRotateDropdown = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnFlipHoriz = new System.Windows.Forms.ToolStripMenuItem();
            this.btnFlipVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMirrorHorizRight = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMirrorHorizLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMirrorVertTop = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMirrorVertBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRotate90CW = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRotate90Rev = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDrawConstrained = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnConstrainInterior = new System.Windows.Forms.ToolStripMenuItem();
            this.btnConstrainExterior = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEffects = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnDropShadow = new System.Windows.Forms.ToolStripMenuItem();
            this.btnBlur = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDrawing = new System.Windows.Forms.ToolStrip();
            this.btnPointer = new System.Windows.Forms.ToolStripButton();
            this.btnPointEdit = new System.Windows.Forms.ToolStripButton();
            this.btnRectangle = new System.Windows.Forms.ToolStripButton();
            this.btnEllipse = new System.Windows.Forms.ToolStripButton();
            this.btnLine = new System.Windows.Forms.ToolStripButton();
            this.btnBezier = new System.Windows.Forms.ToolStripButton();
            this.btnText = new System.Windows.Forms.ToolStripButton();
            this.btnFreehand = new System.Windows.Forms.ToolStripButton();
            this.btnPattern = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnRightTriangle = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIsoscelesTriangle = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPentagon = new System.Windows.Forms.ToolStripMenuItem();
            this.btnHexagon = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOctagon = new System.Windows.Forms.ToolStripMenuItem();
            this.btnParallelogram = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTrapezoid = new System.Windows.Forms.ToolStripMenuItem();
            this.btn5PointStar = new System.Windows.Forms.ToolStripMenuItem();
            this.btn6PointStar = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSpray = new System.Windows.Forms.ToolStripButton();
            this.btnClone = new System.Windows.Forms.ToolStripButton();
            this.btnShadow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnLockTool = new System.Windows.Forms.ToolStripButton();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.timeline = new BririNix.Timeline();
            this.canvas1 = new TELVELORCanvas.Canvas();
            this.menuCanvas = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAnimation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAnimAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimLineFill = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimRotation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimSwap = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimMorph = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimMorphPath = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimFX = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimSquash = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimStretch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAnimObjMotionPath = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimCamMotionPath = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimPtMotionPath = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimGrpMotionPath = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimClear = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnimSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.orderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTextProperties = new System.Windows.Forms.ToolStripButton();
            this.btnToolSettings = new System.Windows.Forms.ToolStripButton();
            this.menuMain.SuspendLayout();
            this.toolMain.SuspendLayout();
            this.toolDrawing.SuspendLayout();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.menuCanvas.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuView,
            this.mnuObject,
            this.mnuLayer});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(890, 24);
            this.menuMain.TabIndex = 0;
            this.menuMain.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuOpen,
            this.toolStripSeparator10,
            this.mnuSave,
            this.mnuSaveAs,
            this.toolStripSeparator11,
            this.mnuRender,
            this.toolStripSeparator14,
            this.mnuImport});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuNew
            // 
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.Size = new System.Drawing.Size(124, 22);
            this.mnuNew.Text = "&New";
            this.mnuNew.Click += new System.EventHandler(this.btnNewMovie_Click);
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Size = new System.Drawing.Size(124, 22);
            this.mnuOpen.Text = "&Open";
            this.mnuOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(121, 6);
            // 
            // mnuSave
            // 
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.Size = new System.Drawing.Size(124, 22);
            this.mnuSave.Text = "&Save";
            this.mnuSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // mnuSaveAs
            // 
            this.mnuSaveAs.Name = "mnuSaveAs";
            this.mnuSaveAs.Size = new System.Drawing.Size(124, 22);
            this.mnuSaveAs.Text = "Save &As";
            this.mnuSaveAs.Click += new System.EventHandler(this.mnuSaveAs_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(121, 6);
            // 
            // mnuRender
            // 
            this.mnuRender.Name = "mnuRender";
            this.mnuRender.Size = new System.Drawing.Size(124, 22);
            this.mnuRender.Text = "&Render";
            this.mnuRender.Click += new System.EventHandler(this.mnuRender_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(121, 6);
            // 
            // mnuImport
            // 
            this.mnuImport.Name = "mnuImport";
            this.mnuImport.Size = new System.Drawing.Size(124, 22);
            this.mnuImport.Text = "Import";
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUndo,
            this.mnuRedo,
            this.toolStripSeparator12,
            this.mnuCut,
            this.mnuCopy,
            this.mnuPaste});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(37, 20);
            this.mnuEdit.Text = "&Edit";
            // 
            // mnuUndo
            // 
            this.mnuUndo.Name = "mnuUndo";
            this.mnuUndo.Size = new System.Drawing.Size(112, 22);
            this.mnuUndo.Text = "&Undo";
            // 
            // mnuRedo
            // 
            this.mnuRedo.Name = "mnuRedo";
            this.mnuRedo.Size = new System.Drawing.Size(112, 22);
            this.mnuRedo.Text = "&Redo";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(109, 6);
            // 
            // mnuCut
            // 
            this.mnuCut.Name = "mnuCut";
            this.mnuCut.Size = new System.Drawing.Size(112, 22);
            this.mnuCut.Text = "Cu&t";
            this.mnuCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(112, 22);
            this.mnuCopy.Text = "&Copy";
            this.mnuCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(112, 22);
            this.mnuPaste.Text = "&Paste";
            this.mnuPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuZoom,
            this.toolStripSeparator13,
            this.mnuMovieProperties,
            this.mnuObjectProperties,
            this.mnuColorEditor,
            this.mnuTextProperties,
            this.mnuToolSettings,
            this.mnuShapeNav,
            this.toolStripSeparator15,
            this.mnuMode});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(41, 20);
            this.mnuView.Text = "&View";
            // 
            // mnuZoom
            // 
            this.mnuZoom.Name = "mnuZoom";
            this.mnuZoom.Size = new System.Drawing.Size(169, 22);
            this.mnuZoom.Text = "Zoom";
            this.mnuZoom.Click += new System.EventHandler(this.btnZoom_ButtonClick);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(166, 6);
            // 
            // mnuMovieProperties
            // 
            this.mnuMovieProperties.Name = "mnuMovieProperties";
            this.mnuMovieProperties.Size = new System.Drawing.Size(169, 22);
            this.mnuMovieProperties.Text = "Movie Properties";
            this.mnuMovieProperties.Click += new System.EventHandler(this.mnuMovieProperties_Click);
            // 
            // mnuObjectProperties
            // 
            this.mnuObjectProperties.Name = "mnuObjectProperties";
            this.mnuObjectProperties.Size = new System.Drawing.Size(169, 22);
            this.mnuObjectProperties.Text = "Object Properties";
            // 
            // mnuColorEditor
            // 
            this.mnuColorEditor.Name = "mnuColorEditor";
            this.mnuColorEditor.Size = new System.Drawing.Size(169, 22);
            this.mnuColorEditor.Text = "Color Editor";
            this.mnuColorEditor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // mnuTextProperties
            // 
            this.mnuTextProperties.Name = "mnuTextProperties";
            this.mnuTextProperties.Size = new System.Drawing.Size(169, 22);
            this.mnuTextProperties.Text = "Text Properties";
            this.mnuTextProperties.Click += new System.EventHandler(this.btnTextProperties_Click);
            // 
            // mnuToolSettings
            // 
            this.mnuToolSettings.Name = "mnuToolSettings";
            this.mnuToolSettings.Size = new System.Drawing.Size(169, 22);
            this.mnuToolSettings.Text = "Tool Settings";
            // 
            // mnuShapeNav
            // 
            this.mnuShapeNav.Name = "mnuShapeNav";
            this.mnuShapeNav.Size = new System.Drawing.Size(169, 22);
            this.mnuShapeNav.Text = "Shape Navigator";
            this.mnuShapeNav.Click += new System.EventHandler(this.btnShapeNavigator_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(166, 6);
            // 
            // mnuMode
            // 
            this.mnuMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuModeAnimation,
            this.mnuModeDrawing});
            this.mnuMode.Name = "mnuMode";
            this.mnuMode.Size = new System.Drawing.Size(169, 22);
            this.mnuMode.Text = "Mode";
            // 
            // mnuModeAnimation
            // 
            this.mnuModeAnimation.Name = "mnuModeAnimation";
            this.mnuModeAnimation.Size = new System.Drawing.Size(132, 22);
            this.mnuModeAnimation.Text = "Animation";
            this.mnuModeAnimation.Click += new System.EventHandler(this.mnuMode_Click);
            // 
            // mnuModeDrawing
            // 
            this.mnuModeDrawing.Name = "mnuModeDrawing";
            this.mnuModeDrawing.Size = new System.Drawing.Size(132, 22);
            this.mnuModeDrawing.Text = "Drawing";
            this.mnuModeDrawing.Click += new System.EventHandler(this.mnuMode_Click);
            // 
            // mnuObject
            // 
            this.mnuObject.Name = "mnuObject";
            this.mnuObject.Size = new System.Drawing.Size(51, 20);
            this.mnuObject.Text = "&Object";
            // 
            // mnuLayer
            // 
            this.mnuLayer.Name = "mnuLayer";
            this.mnuLayer.Size = new System.Drawing.Size(46, 20);
            this.mnuLayer.Text = "&Layer";
            // 
            // toolMain
            // 
            this.toolMain.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolMain.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton13,
            this.btnNewMovie,
            this.btnOpen,
            this.btnSave,
            this.toolStripSeparator2,
            this.btnCut,
            this.btnCopy,
            this.btnPaste,
            this.toolStripSeparator4,
            this.btnUndo,
            this.btnRedo,
            this.toolStripSeparator5,
            this.btnDocProperties,
            this.toolStripSeparator6,
            this.btnToolSettings,
            this.btnTextProperties,
            this.btnColor,
            this.btnTimeline,
            this.btnAnimationMode,
            this.btnShapeNavigator,
            this.btnZoom,
            this.btnOrderDropDown,
            this.btnGroupDropDown,
            this.btnAlignDropdown,
            this.btnOutlineDropdown,
            this.btnRotateDropdown,
            this.btnDrawConstrained,
            this.btnEffects});
            this.toolMain.Location = new System.Drawing.Point(0, 24);
            this.toolMain.Name = "toolMain";
            this.toolMain.Size = new System.Drawing.Size(890, 29);
            this.toolMain.TabIndex = 1;
            this.toolMain.Text = "toolStrip1";
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton13.Enabled = false;
            this.toolStripButton13.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton13.Image")));
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(26, 26);
            this.toolStripButton13.Text = "toolStripButton13";
            // 
            // btnNewMovie
            // 
            this.btnNewMovie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewMovie.Image = ((System.Drawing.Image)(resources.GetObject("btnNewMovie.Image")));
            this.btnNewMovie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewMovie.Name = "btnNewMovie";
            this.btnNewMovie.Size = new System.Drawing.Size(26, 26);
            this.btnNewMovie.Text = "New animation";
            this.btnNewMovie.Click += new System.EventHandler(this.btnNewMovie_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(26, 26);
            this.btnOpen.Text = "Open animation";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(26, 26);
            this.btnSave.Text = "Save animation";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
            // 
            // btnCut
            // 
            this.btnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCut.Image = ((System.Drawing.Image)(resources.GetObject("btnCut.Image")));
            this.btnCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCut.Name = "btnCut";
            this.btnCut.Size = new System.Drawing.Size(26, 26);
            this.btnCut.Text = "Cut selected items";
            this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(26, 26);
            this.btnCopy.Text = "Copy selected items";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
            this.btnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(26, 26);
            this.btnPaste.Text = "Paste";
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 29);
            // 
            // btnUndo
            // 
            this.btnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
            this.btnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(26, 26);
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRedo.Image = ((System.Drawing.Image)(resources.GetObject("btnRedo.Image")));
            this.btnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(26, 26);
            this.btnRedo.Text = "Redo";
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 29);
            // 
            // btnDocProperties
            // 
            this.btnDocProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDocProperties.Image = ((System.Drawing.Image)(resources.GetObject("btnDocProperties.Image")));
            this.btnDocProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDocProperties.Name = "btnDocProperties";
            this.btnDocProperties.Size = new System.Drawing.Size(26, 26);
            this.btnDocProperties.Text = "Document properties";
            this.btnDocProperties.Click += new System.EventHandler(this.btnDocProperties_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 29);
            // 
            // btnColor
            // 
            this.btnColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColor.Image = ((System.Drawing.Image)(resources.GetObject("btnColor.Image")));
            this.btnColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(26, 26);
            this.btnColor.Text = "Set color for selected shapes";
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnTimeline
            // 
            this.btnTimeline.Checked = true;
            this.btnTimeline.CheckOnClick = true;
            this.btnTimeline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnTimeline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTimeline.Image = ((System.Drawing.Image)(resources.GetObject("btnTimeline.Image")));
            this.btnTimeline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTimeline.Name = "btnTimeline";
            this.btnTimeline.Size = new System.Drawing.Size(26, 26);
            this.btnTimeline.Text = "Show or hide the timeline";
            this.btnTimeline.Click += new System.EventHandler(this.btnTimeline_Click);
            // 
            // btnAnimationMode
            // 
            this.btnAnimationMode.CheckOnClick = true;
            this.btnAnimationMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAnimationMode.Image = ((System.Drawing.Image)(resources.GetObject("btnAnimationMode.Image")));
            this.btnAnimationMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAnimationMode.Name = "btnAnimationMode";
            this.btnAnimationMode.Size = new System.Drawing.Size(26, 26);
            this.btnAnimationMode.Text = "Toggle animation mode";
            this.btnAnimationMode.Click += new System.EventHandler(this.btnAnimationMode_Click);
            // 
            // btnShapeNavigator
            // 
            this.btnShapeNavigator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShapeNavigator.Image = ((System.Drawing.Image)(resources.GetObject("btnShapeNavigator.Image")));
            this.btnShapeNavigator.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShapeNavigator.Name = "btnShapeNavigator";
            this.btnShapeNavigator.Size = new System.Drawing.Size(26, 26);
            this.btnShapeNavigator.Text = "Shape navigator";
            this.btnShapeNavigator.Click += new System.EventHandler(this.btnShapeNavigator_Click);
            // 
            // btnZoom
            // 
            this.btnZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnZoomDoc,
            this.btnZoomSelection,
            this.btnZoomPercent});
            this.btnZoom.Image = ((System.Drawing.Image)(resources.GetObject("btnZoom.Image")));
            this.btnZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.Size = new System.Drawing.Size(38, 26);
            this.btnZoom.Text = "Zoom";
            this.btnZoom.ButtonClick += new System.EventHandler(this.btnZoom_ButtonClick);
            // 
            // btnZoomDoc
            // 
            this.btnZoomDoc.Name = "btnZoomDoc";
            this.btnZoomDoc.Size = new System.Drawing.Size(148, 22);
            this.btnZoomDoc.Text = "Fit Document";
            this.btnZoomDoc.Click += new System.EventHandler(this.btnZoomDoc_Click);
            // 
            // btnZoomSelection
            // 
            this.btnZoomSelection.Name = "btnZoomSelection";
            this.btnZoomSelection.Size = new System.Drawing.Size(148, 22);
            this.btnZoomSelection.Text = "Fit Selection";
            this.btnZoomSelection.Click += new System.EventHandler(this.btnZoomSelection_Click);
            // 
            // btnZoomPercent
            // 
            this.btnZoomPercent.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnZoom400,
            this.btnZoom300,
            this.btnZoom200,
            this.btnZoom100,
            this.btnZoom50,
            this.btnZoom25,
            this.btnZoom10});
            this.btnZoomPercent.Name = "btnZoomPercent";
            this.btnZoomPercent.Size = new System.Drawing.Size(148, 22);
            this.btnZoomPercent.Text = "Percent";
            // 
            // btnZoom400
            // 
            this.btnZoom400.Name = "btnZoom400";
            this.btnZoom400.Size = new System.Drawing.Size(103, 22);
            this.btnZoom400.Tag = "400";
            this.btnZoom400.Text = "400";
            this.btnZoom400.Click += new System.EventHandler(this.btnZoomPercent_Click);
            // 
            // btnZoom300
            // 
            this.btnZoom300.Name = "btnZoom300";
            this.btnZoom300.Size = new System.Drawing.Size(103, 22);
            this.btnZoom300.Tag = "300";
            this.btnZoom300.Text = "300";
            this.btnZoom300.Click += new System.EventHandler(this.btnZoomPercent_Click);
            // 
            // btnZoom200
            // 
            this.btnZoom200.Name = "btnZoom200";
            this.btnZoom200.Size = new System.Drawing.Size(103, 22);
            this.btnZoom200.Tag = "200";
            this.btnZoom200.Text = "200";
            this.btnZoom200.Click += new System.EventHandler(this.btnZoomPercent_Click);
            // 
            // btnZoom100
            // 
            this.btnZoom100.Name = "btnZoom100";
            this.btnZoom100.Size = new System.Drawing.Size(103, 22);
            this.btnZoom100.Tag = "100";
            this.btnZoom100.Text = "100";
            this.btnZoom100.Click += new System.EventHandler(this.btnZoomPercent_Click);
            // 
            // btnZoom50
            // 
            this.btnZoom50.Name = "btnZoom50";
            this.btnZoom50.Size = new System.Drawing.Size(103, 22);
            this.btnZoom50.Tag = "50";
            this.btnZoom50.Text = "50";
            this.btnZoom50.Click += new System.EventHandler(this.btnZoomPercent_Click);
            // 
            // btnZoom25
            // 
            this.btnZoom25.Name = "btnZoom25";
            this.btnZoom25.Size = new System.Drawing.Size(103, 22);
            this.btnZoom25.Tag = "25";
            this.btnZoom25.Text = "25";
            this.btnZoom25.Click += new System.EventHandler(this.btnZoomPercent_Click);
            // 
            // btnZoom10
            // 
            this.btnZoom10.Name = "btnZoom10";
            this.btnZoom10.Size = new System.Drawing.Size(103, 22);
            this.btnZoom10.Tag = "10";
            this.btnZoom10.Text = "10";
            this.btnZoom10.Click += new System.EventHandler(this.btnZoomPercent_Click);
            // 
            // btnOrderDropDown
            // 
            this.btnOrderDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOrderDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMoveUp,
            this.btnMoveTop,
            this.btnMoveDown,
            this.btnMoveBottom});
            this.btnOrderDropDown.Image = ((System.Drawing.Image)(resources.GetObject("btnOrderDropDown.Image")));
            this.btnOrderDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOrderDropDown.Name = "btnOrderDropDown";
            this.btnOrderDropDown.Size = new System.Drawing.Size(35, 26);
            this.btnOrderDropDown.Text = "Order";
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(148, 22);
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveTop
            // 
            this.btnMoveTop.Name = "btnMoveTop";
            this.btnMoveTop.Size = new System.Drawing.Size(148, 22);
            this.btnMoveTop.Text = "Move Top";
            this.btnMoveTop.Click += new System.EventHandler(this.btnMoveTop_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(148, 22);
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveBottom
            // 
            this.btnMoveBottom.Name = "btnMoveBottom";
            this.btnMoveBottom.Size = new System.Drawing.Size(148, 22);
            this.btnMoveBottom.Text = "Move Bottom";
            this.btnMoveBottom.Click += new System.EventHandler(this.btnMoveBottom_Click);
            // 
            // btnGroupDropDown
            // 
            this.btnGroupDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGroupDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnGroup,
            this.btnUngroup,
            this.btnUngroupAll});
            this.btnGroupDropDown.Image = ((System.Drawing.Image)(resources.GetObject("btnGroupDropDown.Image")));
            this.btnGroupDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGroupDropDown.Name = "btnGroupDropDown";
            this.btnGroupDropDown.Size = new System.Drawing.Size(35, 26);
            this.btnGroupDropDown.Text = "Group or Ungroup";
            // 
            // btnGroup
            // 
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(140, 22);
            this.btnGroup.Text = "Group";
            this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnUngroup
            // 
            this.btnUngroup.Name = "btnUngroup";
            this.btnUngroup.Size = new System.Drawing.Size(140, 22);
            this.btnUngroup.Text = "Ungroup";
            this.btnUngroup.Click += new System.EventHandler(this.btnUngroup_Click);
            // 
            // btnUngroupAll
            // 
            this.btnUngroupAll.Name = "btnUngroupAll";
            this.btnUngroupAll.Size = new System.Drawing.Size(140, 22);
            this.btnUngroupAll.Text = "Ungroup All";
            this.btnUngroupAll.Click += new System.EventHandler(this.btnUngroupAll_Click);
            // 
            // btnAlignDropdown
            // 
            this.btnAlignDropdown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlignDropdown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAlignLeft,
            this.btnAlignCenter,
            this.btnAlignRight,
            this.toolStripSeparator1,
            this.btnAlignTop,
            this.btnAlignMiddle,
            this.btnAlignBottom,
            this.toolStripSeparator18,
            this.mnuDistributeHoriz,
            this.mnuDistributeVert});
            this.btnAlignDropdown.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignDropdown.Image")));
            this.btnAlignDropdown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAlignDropdown.Name = "btnAlignDropdown";
            this.btnAlignDropdown.Size = new System.Drawing.Size(35, 26);
            this.btnAlignDropdown.Text = "Align";
            // 
            // btnAlignLeft
            // 
            this.btnAlignLeft.Name = "btnAlignLeft";
            this.btnAlignLeft.Size = new System.Drawing.Size(190, 22);
            this.btnAlignLeft.Text = "Left";
            this.btnAlignLeft.Click += new System.EventHandler(this.btnAlignLeft_Click);
            // 
            // btnAlignCenter
            // 
            this.btnAlignCenter.Name = "btnAlignCenter";
            this.btnAlignCenter.Size = new System.Drawing.Size(190, 22);
            this.btnAlignCenter.Text = "Center";
            this.btnAlignCenter.Click += new System.EventHandler(this.btnAlignCenter_Click);
            // 
            // btnAlignRight
            // 
            this.btnAlignRight.Name = "btnAlignRight";
            this.btnAlignRight.Size = new System.Drawing.Size(190, 22);
            this.btnAlignRight.Text = "Right";
            this.btnAlignRight.Click += new System.EventHandler(this.btnAlignRight_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
            // 
            // btnAlignTop
            // 
            this.btnAlignTop.Name = "btnAlignTop";
            this.btnAlignTop.Size = new System.Drawing.Size(190, 22);
            this.btnAlignTop.Text = "Top";
            this.btnAlignTop.Click += new System.EventHandler(this.btnAlignTop_Click);
            // 
            // btnAlignMiddle
            // 
            this.btnAlignMiddle.Name = "btnAlignMiddle";
            this.btnAlignMiddle.Size = new System.Drawing.Size(190, 22);
            this.btnAlignMiddle.Text = "Middle";
            this.btnAlignMiddle.Click += new System.EventHandler(this.btnAlignMiddle_Click);
            // 
            // btnAlignBottom
            // 
            this.btnAlignBottom.Name = "btnAlignBottom";
            this.btnAlignBottom.Size = new System.Drawing.Size(190, 22);
            this.btnAlignBottom.Text = "Bottom";
            this.btnAlignBottom.Click += new System.EventHandler(this.btnAlignBottom_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(187, 6);
            // 
            // mnuDistributeHoriz
            // 
            this.mnuDistributeHoriz.Name = "mnuDistributeHoriz";
            this.mnuDistributeHoriz.Size = new System.Drawing.Size(190, 22);
            this.mnuDistributeHoriz.Text = "Distribute Horizontally";
            this.mnuDistributeHoriz.Click += new System.EventHandler(this.mnuDistributeHoriz_Click);
            // 
            // mnuDistributeVert
            // 
            this.mnuDistributeVert.Name = "mnuDistributeVert";
            this.mnuDistributeVert.Size = new System.Drawing.Size(190, 22);
            this.mnuDistributeVert.Text = "Distribute Vertically";
            this.mnuDistributeVert.Click += new System.EventHandler(this.mnuDistributeVert_Click);
            // 
            // btnOutlineDropdown
            // 
            this.btnOutlineDropdown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOutlineDropdown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSimplify,
            this.toolStripSeparator8,
            this.btnOutline,
            this.btnUnion,
            this.btnDifference,
            this.btnIntersection,
            this.btnExclusion,
            this.btnDivision});
            this.btnOutlineDropdown.Image = ((System.Drawing.Image)(resources.GetObject("btnOutlineDropdown.Image")));
            this.btnOutlineDropdown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOutlineDropdown.Name = "btnOutlineDropdown";
            this.btnOutlineDropdown.Size = new System.Drawing.Size(35, 26);
            this.btnOutlineDropdown.Text = "Outline effects";
            // 
            // btnSimplify
            // 
            this.btnSimplify.Name = "btnSimplify";
            this.btnSimplify.Size = new System.Drawing.Size(143, 22);
            this.btnSimplify.Text = "Simplify";
            this.btnSimplify.Click += new System.EventHandler(this.btnSimplify_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(140, 6);
            // 
            // btnOutline
            // 
            this.btnOutline.Name = "btnOutline";
            this.btnOutline.Size = new System.Drawing.Size(143, 22);
            this.btnOutline.Text = "Outline";
            this.btnOutline.Click += new System.EventHandler(this.btnOutline_Click);
            // 
            // btnUnion
            // 
            this.btnUnion.Name = "btnUnion";
            this.btnUnion.Size = new System.Drawing.Size(143, 22);
            this.btnUnion.Text = "Union";
            this.btnUnion.Click += new System.EventHandler(this.btnUnion_Click);
            // 
            // btnDifference
            // 
            this.btnDifference.Name = "btnDifference";
            this.btnDifference.Size = new System.Drawing.Size(143, 22);
            this.btnDifference.Text = "Difference";
            this.btnDifference.Click += new System.EventHandler(this.btnDifference_Click);
            // 
            // btnIntersection
            // 
            this.btnIntersection.Name = "btnIntersection";
            this.btnIntersection.Size = new System.Drawing.Size(143, 22);
            this.btnIntersection.Text = "Intersection";
            this.btnIntersection.Click += new System.EventHandler(this.btnIntersection_Click);
            // 
            // btnExclusion
            // 
            this.btnExclusion.Name = "btnExclusion";
            this.btnExclusion.Size = new System.Drawing.Size(143, 22);
            this.btnExclusion.Text = "Exclusion";
            this.btnExclusion.Click += new System.EventHandler(this.btnExclusion_Click);
            // 
            // btnDivision
            // 
            this.btnDivision.Name = "btnDivision";
            this.btnDivision.Size = new System.Drawing.Size(143, 22);
            this.btnDivision.Text = "Division";
            this.btnDivision.Click += new System.EventHandler(this.btnDivision_Click);
            // 
            // btnRotateDropdown
            // 
            this.btnRotateDropdown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRotateDropdown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFlipHoriz,
            this.btnFlipVertical,
            this.toolStripSeparator7,
            this.btnMirrorHorizRight,
            this.btnMirrorHorizLeft,
            this.btnMirrorVertTop,
            this.btnMirrorVertBottom,
            this.toolStripSeparator9,
            this.btnRotate90CW,
            this.btnRotate90Rev});
            this.btnRotateDropdown.Image = ((System.Drawing.Image)(resources.GetObject("btnRotateDropdown.Image")));
            this.btnRotateDropdown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRotateDropdown.Name = "btnRotateDropdown";
            this.btnRotateDropdown.Size = new System.Drawing.Size(35, 26);
            this.btnRotateDropdown.Text = "Rotate or flip";
            // 
            // btnFlipHoriz
            // 
            this.btnFlipHoriz.Name = "btnFlipHoriz";
            this.btnFlipHoriz.Size = new System.Drawing.Size(200, 22);
            this.btnFlipHoriz.Text = "Flip Horizontal";
            this.btnFlipHoriz.Click += new System.EventHandler(this.btnFlipHoriz_Click);
            // 
            // btnFlipVertical
            // 
            this.btnFlipVertical.Name = "btnFlipVertical";
            this.btnFlipVertical.Size = new System.Drawing.Size(200, 22);
            this.btnFlipVertical.Text = "Flip Vertical";
            this.btnFlipVertical.Click += new System.EventHandler(this.btnFlipVertical_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(197, 6);
            // 
            // btnMirrorHorizRight
            // 
            this.btnMirrorHorizRight.Name = "btnMirrorHorizRight";
            this.btnMirrorHorizRight.Size = new System.Drawing.Size(200, 22);
            this.btnMirrorHorizRight.Text = "Mirror Horizontal (Right)";
            this.btnMirrorHorizRight.Click += new System.EventHandler(this.btnMirrorHorizRight_Click);
            // 
            // btnMirrorHorizLeft
            // 
            this.btnMirrorHorizLeft.Name = "btnMirrorHorizLeft";
            this.btnMirrorHorizLeft.Size = new System.Drawing.Size(200, 22);
            this.btnMirrorHorizLeft.Text = "Mirror Horzontal (Left)";
            this.btnMirrorHorizLeft.Click += new System.EventHandler(this.btnMirrorHorizLeft_Click);
            // 
            // btnMirrorVertTop
            // 
            this.btnMirrorVertTop.Name = "btnMirrorVertTop";
            this.btnMirrorVertTop.Size = new System.Drawing.Size(200, 22);
            this.btnMirrorVertTop.Text = "Mirror Vertical (Top)";
            this.btnMirrorVertTop.Click += new System.EventHandler(this.btnMirrorVertTop_Click);
            // 
            // btnMirrorVertBottom
            // 
            this.btnMirrorVertBottom.Name = "btnMirrorVertBottom";
            this.btnMirrorVertBottom.Size = new System.Drawing.Size(200, 22);
            this.btnMirrorVertBottom.Text = "Mirror Vertical (Bottom)";
            this.btnMirrorVertBottom.Click += new System.EventHandler(this.btnMirrorVertBottom_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(197, 6);
            // 
            // btnRotate90CW
            // 
            this.btnRotate90CW.Name = "btnRotate90CW";
            this.btnRotate90CW.Size = new System.Drawing.Size(200, 22);
            this.btnRotate90CW.Text = "Rotate 90 Clockwise";
            this.btnRotate90CW.Click += new System.EventHandler(this.btnRotate90CW_Click);
            // 
            // btnRotate90Rev
            // 
            this.btnRotate90Rev.Name = "btnRotate90Rev";
            this.btnRotate90Rev.Size = new System.Drawing.Size(200, 22);
            this.btnRotate90Rev.Text = "Rotate 90 Reverse";
            this.btnRotate90Rev.Click += new System.EventHandler(this.btnRotate90Rev_Click);
            // 
            // btnDrawConstrained
            // 
            this.btnDrawConstrained.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDrawConstrained.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConstrainInterior,
            this.btnConstrainExterior});
            this.btnDrawConstrained.Image = ((System.Drawing.Image)(resources.GetObject("btnDrawConstrained.Image")));
            this.btnDrawConstrained.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDrawConstrained.Name = "btnDrawConstrained";
            this.btnDrawConstrained.Size = new System.Drawing.Size(35, 26);
            this.btnDrawConstrained.Text = "Constrain drawing";
            // 
            // btnConstrainInterior
            // 
            this.btnConstrainInterior.Name = "btnConstrainInterior";
            this.btnConstrainInterior.Size = new System.Drawing.Size(176, 22);
            this.btnConstrainInterior.Text = "Interior Constraint";
            this.btnConstrainInterior.Click += new System.EventHandler(this.btnConstrainInterior_Click);
            // 
            // btnConstrainExterior
            // 
            this.btnConstrainExterior.Name = "btnConstrainExterior";
            this.btnConstrainExterior.Size = new System.Drawing.Size(176, 22);
            this.btnConstrainExterior.Text = "Exterior Constraint";
            this.btnConstrainExterior.Click += new System.EventHandler(this.btnConstrainExterior_Click);
            // 
            // btnEffects
            // 
            this.btnEffects.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEffects.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDropShadow,
            this.btnBlur});
            this.btnEffects.Image = ((System.Drawing.Image)(resources.GetObject("btnEffects.Image")));
            this.btnEffects.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEffects.Name = "btnEffects";
            this.btnEffects.Size = new System.Drawing.Size(35, 26);
            this.btnEffects.Text = "Effects";
            // 
            // btnDropShadow
            // 
            this.btnDropShadow.Name = "btnDropShadow";
            this.btnDropShadow.Size = new System.Drawing.Size(149, 22);
            this.btnDropShadow.Text = "Drop Shadow";
            this.btnDropShadow.Click += new System.EventHandler(this.btnDropShadow_Click);
            // 
            // btnBlur
            // 
            this.btnBlur.Name = "btnBlur";
            this.btnBlur.Size = new System.Drawing.Size(149, 22);
            this.btnBlur.Text = "Blur";
            this.btnBlur.Click += new System.EventHandler(this.btnBlur_Click);
            // 
            // toolDrawing
            // 
            this.toolDrawing.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolDrawing.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolDrawing.Enabled = false;
            this.toolDrawing.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolDrawing.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolDrawing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPointer,
            this.btnPointEdit,
            this.btnRectangle,
            this.btnEllipse,
            this.btnLine,
            this.btnBezier,
            this.btnText,
            this.btnFreehand,
            this.btnPattern,
            this.btnSpray,
            this.btnClone,
            this.btnShadow,
            this.toolStripSeparator3,
            this.btnLockTool});
            this.toolDrawing.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolDrawing.Location = new System.Drawing.Point(0, 53);
            this.toolDrawing.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.toolDrawing.Name = "toolDrawing";
            this.toolDrawing.Padding = new System.Windows.Forms.Padding(0);
            this.toolDrawing.Size = new System.Drawing.Size(26, 443);
            this.toolDrawing.Stretch = true;
            this.toolDrawing.TabIndex = 2;
            this.toolDrawing.Text = "toolStrip2";
            // 
            // btnPointer
            // 
            this.btnPointer.CheckOnClick = true;
            this.btnPointer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPointer.Image = ((System.Drawing.Image)(resources.GetObject("btnPointer.Image")));
            this.btnPointer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPointer.Name = "btnPointer";
            this.btnPointer.Size = new System.Drawing.Size(25, 26);
            this.btnPointer.Text = "Pointer - select, move or resize";
            this.btnPointer.Click += new System.EventHandler(this.btnPointer_Click);
            // 
            // btnPointEdit
            // 
            this.btnPointEdit.CheckOnClick = true;
            this.btnPointEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPointEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnPointEdit.Image")));
            this.btnPointEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPointEdit.Name = "btnPointEdit";
            this.btnPointEdit.Size = new System.Drawing.Size(25, 26);
            this.btnPointEdit.Text = "Edit points";
            this.btnPointEdit.Click += new System.EventHandler(this.btnPointEdit_Click);
            // 
            // btnRectangle
            // 
            this.btnRectangle.CheckOnClick = true;
            this.btnRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRectangle.Image = ((System.Drawing.Image)(resources.GetObject("btnRectangle.Image")));
            this.btnRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRectangle.Name = "btnRectangle";
            this.btnRectangle.Size = new System.Drawing.Size(25, 26);
            this.btnRectangle.Text = "Draw rectangle";
            this.btnRectangle.Click += new System.EventHandler(this.btnRectangle_Click);
            // 
            // btnEllipse
            // 
            this.btnEllipse.CheckOnClick = true;
            this.btnEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEllipse.Image = ((System.Drawing.Image)(resources.GetObject("btnEllipse.Image")));
            this.btnEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEllipse.Name = "btnEllipse";
            this.btnEllipse.Size = new System.Drawing.Size(25, 26);
            this.btnEllipse.Text = "Draw circle";
            this.btnEllipse.Click += new System.EventHandler(this.btnEllipse_Click);
            // 
            // btnLine
            // 
            this.btnLine.CheckOnClick = true;
            this.btnLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLine.Image = ((System.Drawing.Image)(resources.GetObject("btnLine.Image")));
            this.btnLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLine.Name = "btnLine";
            this.btnLine.Size = new System.Drawing.Size(25, 26);
            this.btnLine.Text = "Draw line";
            this.btnLine.Click += new System.EventHandler(this.btnLine_Click);
            // 
            // btnBezier
            // 
            this.btnBezier.CheckOnClick = true;
            this.btnBezier.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBezier.Image = ((System.Drawing.Image)(resources.GetObject("btnBezier.Image")));
            this.btnBezier.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBezier.Name = "btnBezier";
            this.btnBezier.Size = new System.Drawing.Size(25, 26);
            this.btnBezier.Text = "Draw bezier lines";
            this.btnBezier.Click += new System.EventHandler(this.btnBezier_Click);
            // 
            // btnText
            // 
            this.btnText.CheckOnClick = true;
            this.btnText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnText.Image = ((System.Drawing.Image)(resources.GetObject("btnText.Image")));
            this.btnText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(25, 26);
            this.btnText.Text = "Draw text";
            this.btnText.Click += new System.EventHandler(this.btnText_Click);
            // 
            // btnFreehand
            // 
            this.btnFreehand.CheckOnClick = true;
            this.btnFreehand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFreehand.Image = ((System.Drawing.Image)(resources.GetObject("btnFreehand.Image")));
            this.btnFreehand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFreehand.Name = "btnFreehand";
            this.btnFreehand.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btnFreehand.Size = new System.Drawing.Size(25, 27);
            this.btnFreehand.Text = "Draw freehand lines";
            this.btnFreehand.Click += new System.EventHandler(this.btnFreehand_Click);
            // 
            // btnPattern
            // 
            this.btnPattern.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPattern.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRightTriangle,
            this.btnIsoscelesTriangle,
            this.btnPentagon,
            this.btnHexagon,
            this.btnOctagon,
            this.btnParallelogram,
            this.btnTrapezoid,
            this.btn5PointStar,
            this.btn6PointStar});
            this.btnPattern.Image = ((System.Drawing.Image)(resources.GetObject("btnPattern.Image")));
            this.btnPattern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPattern.Name = "btnPattern";
            this.btnPattern.ShowDropDownArrow = false;
            this.btnPattern.Size = new System.Drawing.Size(25, 26);
            this.btnPattern.Text = "Patterns";
            // 
            // btnRightTriangle
            // 
            this.btnRightTriangle.CheckOnClick = true;
            this.btnRightTriangle.Name = "btnRightTriangle";
            this.btnRightTriangle.Size = new System.Drawing.Size(170, 22);
            this.btnRightTriangle.Text = "Right Triangle";
            this.btnRightTriangle.Click += new System.EventHandler(this.btnRightTriangle_Click);
            // 
            // btnIsoscelesTriangle
            // 
            this.btnIsoscelesTriangle.CheckOnClick = true;
            this.btnIsoscelesTriangle.Name = "btnIsoscelesTriangle";
            this.btnIsoscelesTriangle.Size = new System.Drawing.Size(170, 22);
            this.btnIsoscelesTriangle.Text = "Isosceles Triangle";
            this.btnIsoscelesTriangle.Click += new System.EventHandler(this.btnIsoscelesTriangle_Click);
            // 
            // btnPentagon
            // 
            this.btnPentagon.CheckOnClick = true;
            this.btnPentagon.Name = "btnPentagon";
            this.btnPentagon.Size = new System.Drawing.Size(170, 22);
            this.btnPentagon.Text = "Pentagon";
            this.btnPentagon.Click += new System.EventHandler(this.btnPentagon_Click);
            // 
            // btnHexagon
            // 
            this.btnHexagon.CheckOnClick = true;
            this.btnHexagon.Name = "btnHexagon";
            this.btnHexagon.Size = new System.Drawing.Size(170, 22);
            this.btnHexagon.Text = "Hexagon";
            this.btnHexagon.Click += new System.EventHandler(this.btnHexagon_Click);
            // 
            // btnOctagon
            // 
            this.btnOctagon.CheckOnClick = true;
            this.btnOctagon.Name = "btnOctagon";
            this.btnOctagon.Size = new System.Drawing.Size(170, 22);
            this.btnOctagon.Text = "Octagon";
            this.btnOctagon.Click += new System.EventHandler(this.btnOctagon_Click);
            // 
            // btnParallelogram
            // 
            this.btnParallelogram.CheckOnClick = true;
            this.btnParallelogram.Name = "btnParallelogram";
            this.btnParallelogram.Size = new System.Drawing.Size(170, 22);
            this.btnParallelogram.Text = "Parallelogram";
            this.btnParallelogram.Click += new System.EventHandler(this.btnParallelogram_Click);
            // 
            // btnTrapezoid
            // 
            this.btnTrapezoid.CheckOnClick = true;
            this.btnTrapezoid.Name = "btnTrapezoid";
            this.btnTrapezoid.Size = new System.Drawing.Size(170, 22);
            this.btnTrapezoid.Text = "Trapezoid";
            this.btnTrapezoid.Click += new System.EventHandler(this.btnTrapezoid_Click);
            // 
            // btn5PointStar
            // 
            this.btn5PointStar.CheckOnClick = true;
            this.btn5PointStar.Name = "btn5PointStar";
            this.btn5PointStar.Size = new System.Drawing.Size(170, 22);
            this.btn5PointStar.Text = "5 Point Star";
            this.btn5PointStar.Click += new System.EventHandler(this.btn5PointStar_Click);
            // 
            // btn6PointStar
            // 
            this.btn6PointStar.CheckOnClick = true;
            this.btn6PointStar.Name = "btn6PointStar";
            this.btn6PointStar.Size = new System.Drawing.Size(170, 22);
            this.btn6PointStar.Text = "6 Point Star";
            this.btn6PointStar.Click += new System.EventHandler(this.btn6PointStar_Click);
            // 
            // btnSpray
            // 
            this.btnSpray.CheckOnClick = true;
            this.btnSpray.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSpray.Image = ((System.Drawing.Image)(resources.GetObject("btnSpray.Image")));
            this.btnSpray.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSpray.Name = "btnSpray";
            this.btnSpray.Size = new System.Drawing.Size(25, 26);
            this.btnSpray.Text = "Spray";
            this.btnSpray.Click += new System.EventHandler(this.btnSpray_Click);
            // 
            // btnClone
            // 
            this.btnClone.CheckOnClick = true;
            this.btnClone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClone.Image = ((System.Drawing.Image)(resources.GetObject("btnClone.Image")));
            this.btnClone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new System.Drawing.Size(25, 26);
            this.btnClone.Text = "Clone";
            this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
            // 
            // btnShadow
            // 
            this.btnShadow.CheckOnClick = true;
            this.btnShadow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShadow.Image = ((System.Drawing.Image)(resources.GetObject("btnShadow.Image")));
            this.btnShadow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShadow.Name = "btnShadow";
            this.btnShadow.Size = new System.Drawing.Size(25, 26);
            this.btnShadow.Text = "Shadow";
            this.btnShadow.Click += new System.EventHandler(this.btnShadow_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(25, 6);
            // 
            // btnLockTool
            // 
            this.btnLockTool.CheckOnClick = true;
            this.btnLockTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLockTool.Image = ((System.Drawing.Image)(resources.GetObject("btnLockTool.Image")));
            this.btnLockTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLockTool.Name = "btnLockTool";
            this.btnLockTool.Size = new System.Drawing.Size(25, 26);
            this.btnLockTool.Text = "Lock tool for repeated drawing";
            this.btnLockTool.Click += new System.EventHandler(this.btnLockTool_Click);
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(26, 53);
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.timeline);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.canvas1);
            this.splitMain.Size = new System.Drawing.Size(864, 443);
            this.splitMain.SplitterDistance = 102;
            this.splitMain.TabIndex = 3;
            this.splitMain.Visible = false;
            // 
            // timeline
            // 
            this.timeline.Dock = System.Windows.Forms.DockStyle.Fill;
            itemFormat1.ItemBackColor = System.Drawing.Color.White;
            itemFormat1.ItemHeight = 20;
            itemFormat1.ItemSelectedBackColor = System.Drawing.Color.LightBlue;
            this.timeline.Format = itemFormat1;
            this.timeline.Location = new System.Drawing.Point(0, 0);
            this.timeline.Name = "timeline";
            this.timeline.SelectedIndex = -1;
            this.timeline.Size = new System.Drawing.Size(864, 102);
            this.timeline.TabIndex = 0;
            this.timeline.RulerSelectionChanged += new BririNix.Timeline.TimelineEventHandler(this.timeline_RulerSelectionChanged);
            this.timeline.LayerRemoved += new BririNix.Timeline.TimelineEventHandler(this.timeline_LayerRemoved);
            this.timeline.FramesShifted += new BririNix.Timeline.TimelineEventHandler(this.timeline_FramesShifted);
            this.timeline.FrameAdded += new BririNix.Timeline.TimelineEventHandler(this.timeline_FrameAdded);
            this.timeline.LayerAdded += new BririNix.Timeline.TimelineEventHandler(this.timeline_LayerAdded);
            this.timeline.LayerMoved += new BririNix.Timeline.TimelineEventHandler(this.timeline_LayerMoved);
            this.timeline.FrameRemoved += new BririNix.Timeline.TimelineEventHandler(this.timeline_FrameRemoved);
            this.timeline.LayerLockChanged += new BririNix.Timeline.TimelineEventHandler(this.timeline_LayerLockChanged);
            this.timeline.FrameMoved += new BririNix.Timeline.TimelineEventHandler(this.timeline_FrameMoved);
            this.timeline.OnionSkinChanged += new BririNix.Timeline.TimelineEventHandler(this.timeline_OnionSkinChanged);
            this.timeline.LayerVisibleChanged += new BririNix.Timeline.TimelineEventHandler(this.timeline_LayerVisibleChanged);
            this.timeline.FrameLoaded += new BririNix.Timeline.TimelineEventHandler(this.timeline_FrameLoaded);
            this.timeline.FrameDuplicated += new BririNix.Timeline.TimelineEventHandler(this.timeline_FrameDuplicated);
            // 
            // canvas1
            // 
            this.canvas1.BackColor = System.Drawing.Color.White;
            this.canvas1.ContextMenuStrip = this.menuCanvas;
            this.canvas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas1.Document = new System.Drawing.Size(1, 1);
            this.canvas1.ForceRedraw = false;
            this.canvas1.Location = new System.Drawing.Point(0, 0);
            this.canvas1.Mode = TELVELORCanvas.DrawingMode.Drawing;
            this.canvas1.Name = "canvas1";
            this.canvas1.Size = new System.Drawing.Size(864, 337);
            this.canvas1.TabIndex = 0;
            this.canvas1.Text = "canvas1";
            this.canvas1.ToolLocked = false;
            this.canvas1.Zoom = 1F;
            this.canvas1.ToolReset += new System.EventHandler(this.Canvas_ToolReset);
            this.canvas1.SelectionChanged += new System.EventHandler(this.Canvas_SelectionChanged);
            // 
            // menuCanvas
            // 
            this.menuCanvas.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAnimation,
            this.mnuAnimSeparator,
            this.propertiesToolStripMenuItem,
            this.toolStripSeparator19,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator20,
            this.orderToolStripMenuItem,
            this.groupToolStripMenuItem,
            this.alignToolStripMenuItem,
            this.flipToolStripMenuItem,
            this.zoomToolStripMenuItem});
            this.menuCanvas.Name = "menuCanvas";
            this.menuCanvas.Size = new System.Drawing.Size(133, 242);
            this.menuCanvas.Opening += new System.ComponentModel.CancelEventHandler(this.menuCanvas_Opening);
            // 
            // mnuAnimation
            // 
            this.mnuAnimation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAnimSettings,
            this.toolStripSeparator16,
            this.mnuAnimAdd,
            this.mnuAnimClear});
            this.mnuAnimation.Name = "mnuAnimation";
            this.mnuAnimation.Size = new System.Drawing.Size(132, 22);
            this.mnuAnimation.Text = "Animation";
            // 
            // mnuAnimSettings
            // 
            this.mnuAnimSettings.Name = "mnuAnimSettings";
            this.mnuAnimSettings.Size = new System.Drawing.Size(124, 22);
            this.mnuAnimSettings.Text = "Settings";
            this.mnuAnimSettings.Click += new System.EventHandler(this.mnuAnimSettings_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(121, 6);
            // 
            // mnuAnimAdd
            // 
            this.mnuAnimAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAnimLineFill,
            this.mnuAnimSize,
            this.mnuAnimRotation,
            this.mnuAnimOrder,
            this.mnuAnimSwap,
            this.mnuAnimMorph,
            this.mnuAnimMorphPath,
            this.mnuAnimFX,
            this.mnuAnimSquash,
            this.mnuAnimStretch,
            this.toolStripSeparator17,
            this.mnuAnimObjMotionPath,
            this.mnuAnimCamMotionPath,
            this.mnuAnimPtMotionPath,
            this.mnuAnimGrpMotionPath});
            this.mnuAnimAdd.Name = "mnuAnimAdd";
            this.mnuAnimAdd.Size = new System.Drawing.Size(124, 22);
            this.mnuAnimAdd.Text = "Add ";
            // 
            // mnuAnimLineFill
            // 
            this.mnuAnimLineFill.Name = "mnuAnimLineFill";
            this.mnuAnimLineFill.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimLineFill.Text = "Line or Fill";
            this.mnuAnimLineFill.Click += new System.EventHandler(this.mnuAnimLineFill_Click);
            // 
            // mnuAnimSize
            // 
            this.mnuAnimSize.Name = "mnuAnimSize";
            this.mnuAnimSize.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimSize.Text = "Size";
            this.mnuAnimSize.Click += new System.EventHandler(this.mnuAnimSize_Click);
            // 
            // mnuAnimRotation
            // 
            this.mnuAnimRotation.Name = "mnuAnimRotation";
            this.mnuAnimRotation.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimRotation.Text = "Rotation";
            this.mnuAnimRotation.Click += new System.EventHandler(this.mnuAnimRotation_Click);
            // 
            // mnuAnimOrder
            // 
            this.mnuAnimOrder.Name = "mnuAnimOrder";
            this.mnuAnimOrder.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimOrder.Text = "Order";
            this.mnuAnimOrder.Click += new System.EventHandler(this.mnuAnimOrder_Click);
            // 
            // mnuAnimSwap
            // 
            this.mnuAnimSwap.Name = "mnuAnimSwap";
            this.mnuAnimSwap.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimSwap.Text = "Swap Group";
            this.mnuAnimSwap.Click += new System.EventHandler(this.mnuAnimSwap_Click);
            // 
            // mnuAnimMorph
            // 
            this.mnuAnimMorph.Name = "mnuAnimMorph";
            this.mnuAnimMorph.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimMorph.Text = "Morph";
            this.mnuAnimMorph.Click += new System.EventHandler(this.mnuAnimMorph_Click);
            // 
            // mnuAnimMorphPath
            // 
            this.mnuAnimMorphPath.Name = "mnuAnimMorphPath";
            this.mnuAnimMorphPath.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimMorphPath.Text = "Morph Path";
            this.mnuAnimMorphPath.Click += new System.EventHandler(this.mnuAnimMorphPath_Click);
            // 
            // mnuAnimFX
            // 
            this.mnuAnimFX.Name = "mnuAnimFX";
            this.mnuAnimFX.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimFX.Text = "FX";
            this.mnuAnimFX.Click += new System.EventHandler(this.mnuAnimFX_Click);
            // 
            // mnuAnimSquash
            // 
            this.mnuAnimSquash.Name = "mnuAnimSquash";
            this.mnuAnimSquash.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimSquash.Text = "Squash";
            this.mnuAnimSquash.Click += new System.EventHandler(this.mnuAnimSquash_Click);
            // 
            // mnuAnimStretch
            // 
            this.mnuAnimStretch.Name = "mnuAnimStretch";
            this.mnuAnimStretch.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimStretch.Text = "Stretch";
            this.mnuAnimStretch.Click += new System.EventHandler(this.mnuAnimStretch_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(179, 6);
            // 
            // mnuAnimObjMotionPath
            // 
            this.mnuAnimObjMotionPath.Name = "mnuAnimObjMotionPath";
            this.mnuAnimObjMotionPath.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimObjMotionPath.Text = "Object Motion Path";
            this.mnuAnimObjMotionPath.Click += new System.EventHandler(this.mnuAnimObjMotionPath_Click);
            // 
            // mnuAnimCamMotionPath
            // 
            this.mnuAnimCamMotionPath.Name = "mnuAnimCamMotionPath";
            this.mnuAnimCamMotionPath.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimCamMotionPath.Text = "Camera Motion Path";
            this.mnuAnimCamMotionPath.Click += new System.EventHandler(this.mnuAnimCamMotionPath_Click);
            // 
            // mnuAnimPtMotionPath
            // 
            this.mnuAnimPtMotionPath.Name = "mnuAnimPtMotionPath";
            this.mnuAnimPtMotionPath.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimPtMotionPath.Text = "Point Motion Path";
            this.mnuAnimPtMotionPath.Click += new System.EventHandler(this.mnuAnimPtMotionPath_Click);
            // 
            // mnuAnimGrpMotionPath
            // 
            this.mnuAnimGrpMotionPath.Name = "mnuAnimGrpMotionPath";
            this.mnuAnimGrpMotionPath.Size = new System.Drawing.Size(182, 22);
            this.mnuAnimGrpMotionPath.Text = "Group Motion Path";
            this.mnuAnimGrpMotionPath.Click += new System.EventHandler(this.mnuAnimGrpMotionPath_Click);
            // 
            // mnuAnimClear
            // 
            this.mnuAnimClear.Name = "mnuAnimClear";
            this.mnuAnimClear.Size = new System.Drawing.Size(124, 22);
            this.mnuAnimClear.Text = "Clear";
            this.mnuAnimClear.Click += new System.EventHandler(this.mnuAnimClear_Click);
            // 
            // mnuAnimSeparator
            // 
            this.mnuAnimSeparator.Name = "mnuAnimSeparator";
            this.mnuAnimSeparator.Size = new System.Drawing.Size(129, 6);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.propertiesToolStripMenuItem.Text = "Line / Fill";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(129, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(129, 6);
            // 
            // orderToolStripMenuItem
            // 
            this.orderToolStripMenuItem.Name = "orderToolStripMenuItem";
            this.orderToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.orderToolStripMenuItem.Text = "Order";
            // 
            // groupToolStripMenuItem
            // 
            this.groupToolStripMenuItem.Name = "groupToolStripMenuItem";
            this.groupToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.groupToolStripMenuItem.Text = "Group";
            // 
            // alignToolStripMenuItem
            // 
            this.alignToolStripMenuItem.Name = "alignToolStripMenuItem";
            this.alignToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.alignToolStripMenuItem.Text = "Align";
            // 
            // flipToolStripMenuItem
            // 
            this.flipToolStripMenuItem.Name = "flipToolStripMenuItem";
            this.flipToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.flipToolStripMenuItem.Text = "Flip";
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            this.zoomToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.zoomToolStripMenuItem.Text = "Zoom";
            // 
            // btnTextProperties
            // 
            this.btnTextProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTextProperties.Image = ((System.Drawing.Image)(resources.GetObject("btnTextProperties.Image")));
            this.btnTextProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTextProperties.Name = "btnTextProperties";
            this.btnTextProperties.Size = new System.Drawing.Size(26, 26);
            this.btnTextProperties.Text = "toolStripButton1";
            this.btnTextProperties.ToolTipText = "Change the settings for the selected text (font, size etc)";
            this.btnTextProperties.Click += new System.EventHandler(this.btnTextProperties_Click);
            // 
            // btnToolSettings
            // 
            this.btnToolSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToolSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnToolSettings.Image")));
            this.btnToolSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToolSettings.Name = "btnToolSettings";
            this.btnToolSettings.Size = new System.Drawing.Size(26, 26);
            this.btnToolSettings.Text = "toolStripButton2";
            this.btnToolSettings.ToolTipText = "Display the settings window for the selected drawing tool.";
            this.btnToolSettings.Click += new System.EventHandler(this.btnToolSettings_Click);
            // 
            // TELVELORMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 496);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.toolDrawing);
            this.Controls.Add(this.toolMain);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "TELVELORMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Animate.NET";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TELVELORMain_Load);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.toolMain.ResumeLayout(false);
            this.toolMain.PerformLayout();
            this.toolDrawing.ResumeLayout(false);
            this.toolDrawing.PerformLayout();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.menuCanvas.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStrip toolMain;
        private System.Windows.Forms.ToolStripButton btnColor;
        private System.Windows.Forms.ToolStrip toolDrawing;
        private System.Windows.Forms.ToolStripButton btnPointer;
        private System.Windows.Forms.ToolStripButton btnTimeline;
        private System.Windows.Forms.ToolStripButton btnPointEdit;
        private System.Windows.Forms.ToolStripButton btnRectangle;
        private System.Windows.Forms.ToolStripButton btnEllipse;
        private System.Windows.Forms.ToolStripButton btnLine;
        private System.Windows.Forms.ToolStripButton btnBezier;
        private System.Windows.Forms.ToolStripButton btnText;
        private System.Windows.Forms.ToolStripButton btnFreehand;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.ToolStripButton btnNewMovie;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnDocProperties;
        private System.Windows.Forms.ToolStripButton btnCut;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStripButton btnPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnUndo;
        private System.Windows.Forms.ToolStripButton btnRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripDropDownButton btnOrderDropDown;
        private System.Windows.Forms.ToolStripDropDownButton btnGroupDropDown;
        private System.Windows.Forms.ToolStripDropDownButton btnAlignDropdown;
        private System.Windows.Forms.ToolStripDropDownButton btnOutlineDropdown;
        private System.Windows.Forms.ToolStripMenuItem btnGroup;
        private System.Windows.Forms.ToolStripMenuItem btnUngroup;
        private System.Windows.Forms.ToolStripMenuItem btnAlignLeft;
        private System.Windows.Forms.ToolStripMenuItem btnAlignCenter;
        private System.Windows.Forms.ToolStripMenuItem btnAlignRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem btnAlignTop;
        private System.Windows.Forms.ToolStripMenuItem btnAlignMiddle;
        private System.Windows.Forms.ToolStripMenuItem btnAlignBottom;
        private System.Windows.Forms.ToolStripSplitButton btnZoom;
        private System.Windows.Forms.ToolStripMenuItem btnZoomDoc;
        private System.Windows.Forms.ToolStripMenuItem btnZoomSelection;
        private System.Windows.Forms.ToolStripMenuItem btnZoomPercent;
        private System.Windows.Forms.ToolStripMenuItem btnZoom400;
        private System.Windows.Forms.ToolStripMenuItem btnZoom300;
        private System.Windows.Forms.ToolStripMenuItem btnZoom200;
        private System.Windows.Forms.ToolStripMenuItem btnZoom100;
        private System.Windows.Forms.ToolStripMenuItem btnZoom50;
        private System.Windows.Forms.ToolStripMenuItem btnZoom25;
        private System.Windows.Forms.ToolStripMenuItem btnZoom10;
        private System.Windows.Forms.ToolStripMenuItem btnMoveUp;
        private System.Windows.Forms.ToolStripMenuItem btnMoveTop;
        private System.Windows.Forms.ToolStripMenuItem btnMoveDown;
        private System.Windows.Forms.ToolStripMenuItem btnMoveBottom;
        private System.Windows.Forms.ToolStripMenuItem btnOutline;
        private System.Windows.Forms.ToolStripMenuItem btnUnion;
        private System.Windows.Forms.ToolStripMenuItem btnDifference;
        private System.Windows.Forms.ToolStripMenuItem btnIntersection;
        private System.Windows.Forms.ToolStripMenuItem btnExclusion;
        private System.Windows.Forms.ToolStripMenuItem btnDivision;
        private System.Windows.Forms.ToolStripDropDownButton btnRotateDropdown;
        private System.Windows.Forms.ToolStripMenuItem btnFlipHoriz;
        private System.Windows.Forms.ToolStripMenuItem btnFlipVertical;
        private System.Windows.Forms.ToolStripMenuItem btnRotate90CW;
        private System.Windows.Forms.ToolStripMenuItem btnRotate90Rev;
        private System.Windows.Forms.ToolStripButton btnLockTool;
        private System.Windows.Forms.ToolStripMenuItem btnSimplify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton btnSpray;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem btnMirrorVertTop;
        private System.Windows.Forms.ToolStripMenuItem btnMirrorHorizRight;
        private System.Windows.Forms.ToolStripDropDownButton btnDrawConstrained;
        private System.Windows.Forms.ToolStripMenuItem btnConstrainInterior;
        private System.Windows.Forms.ToolStripMenuItem btnConstrainExterior;
        private System.Windows.Forms.ToolStripButton btnClone;
        private System.Windows.Forms.ToolStripButton btnShapeNavigator;
        private System.Windows.Forms.ToolStripDropDownButton btnEffects;
        private System.Windows.Forms.ToolStripMenuItem btnDropShadow;
        private System.Windows.Forms.ToolStripButton btnShadow;
        private System.Windows.Forms.ToolStripMenuItem btnBlur;
        private System.Windows.Forms.ToolStripButton btnAnimationMode;
        private System.Windows.Forms.ToolStripMenuItem btnUngroupAll;
        private BririNix.Timeline timeline;
        private TELVELORCanvas.Canvas canvas1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuNew;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem mnuRender;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuUndo;
        private System.Windows.Forms.ToolStripMenuItem mnuRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mnuCut;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem mnuMovieProperties;
        private System.Windows.Forms.ToolStripMenuItem mnuShapeNav;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem mnuImport;
        private System.Windows.Forms.ToolStripMenuItem mnuObjectProperties;
        private System.Windows.Forms.ToolStripMenuItem mnuColorEditor;
        private System.Windows.Forms.ToolStripMenuItem mnuTextProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem mnuMode;
        private System.Windows.Forms.ToolStripMenuItem mnuModeAnimation;
        private System.Windows.Forms.ToolStripMenuItem mnuModeDrawing;
        private System.Windows.Forms.ToolStripMenuItem mnuObject;
        private System.Windows.Forms.ToolStripMenuItem mnuLayer;
        private System.Windows.Forms.ContextMenuStrip menuCanvas;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimation;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimClear;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimObjMotionPath;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimPtMotionPath;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimSwap;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimMorph;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimMorphPath;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimRotation;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimLineFill;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimCamMotionPath;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimGrpMotionPath;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimSize;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimFX;
        private System.Windows.Forms.ToolStripSeparator mnuAnimSeparator;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem orderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alignToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flipToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton btnPattern;
        private System.Windows.Forms.ToolStripMenuItem btnRightTriangle;
        private System.Windows.Forms.ToolStripMenuItem btnIsoscelesTriangle;
        private System.Windows.Forms.ToolStripMenuItem btnPentagon;
        private System.Windows.Forms.ToolStripMenuItem btnHexagon;
        private System.Windows.Forms.ToolStripMenuItem btnOctagon;
        private System.Windows.Forms.ToolStripMenuItem btnParallelogram;
        private System.Windows.Forms.ToolStripMenuItem btnTrapezoid;
        private System.Windows.Forms.ToolStripMenuItem btn5PointStar;
        private System.Windows.Forms.ToolStripMenuItem btn6PointStar;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimSquash;
        private System.Windows.Forms.ToolStripMenuItem mnuAnimStretch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem mnuDistributeHoriz;
        private System.Windows.Forms.ToolStripMenuItem mnuDistributeVert;
        private System.Windows.Forms.ToolStripMenuItem btnMirrorHorizLeft;
        private System.Windows.Forms.ToolStripMenuItem btnMirrorVertBottom;
        private System.Windows.Forms.ToolStripMenuItem mnuToolSettings;
        private System.Windows.Forms.ToolStripButton btnToolSettings;
        private System.Windows.Forms.ToolStripButton btnTextProperties;
    }
}
