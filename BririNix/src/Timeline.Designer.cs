namespace BririNix
{
    partial class Timeline
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Timeline));
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.toolStripLayers = new System.Windows.Forms.ToolStrip();
            this.btnAddLayer = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteLayer = new System.Windows.Forms.ToolStripButton();
            this.btnMoveLayerUp = new System.Windows.Forms.ToolStripButton();
            this.btnMoveLayerDown = new System.Windows.Forms.ToolStripButton();
            this.btnLayerVisible = new System.Windows.Forms.ToolStripButton();
            this.btnLayerLocked = new System.Windows.Forms.ToolStripButton();
            this.btnOnionSkin = new System.Windows.Forms.ToolStripSplitButton();
            this.btnNone = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOnionSkinLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOnionSkinAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuFrames = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuShift = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.layersPanel = new BririNix.ItemPanel();
            this.framesPanel = new BririNix.ItemPanel();
            this.timeRuler = new BririNix.TimeRuler();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.toolStripLayers.SuspendLayout();
            this.contextMenuFrames.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(3, 23);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.layersPanel);
            this.splitMain.Panel1.Controls.Add(this.toolStripLayers);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.AutoScroll = true;
            this.splitMain.Panel2.Controls.Add(this.framesPanel);
            this.splitMain.Size = new System.Drawing.Size(644, 292);
            this.splitMain.SplitterDistance = 208;
            this.splitMain.TabIndex = 0;
            this.splitMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitMain_SplitterMoved);
            // 
            // toolStripLayers
            // 
            this.toolStripLayers.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripLayers.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripLayers.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLayers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddLayer,
            this.btnDeleteLayer,
            this.btnMoveLayerUp,
            this.btnMoveLayerDown,
            this.btnLayerVisible,
            this.btnLayerLocked,
            this.btnOnionSkin});
            this.toolStripLayers.Location = new System.Drawing.Point(0, 265);
            this.toolStripLayers.Name = "toolStripLayers";
            this.toolStripLayers.Size = new System.Drawing.Size(208, 27);
            this.toolStripLayers.TabIndex = 2;
            this.toolStripLayers.Text = "toolStrip1";
            // 
            // btnAddLayer
            // 
            this.btnAddLayer.AutoSize = false;
            this.btnAddLayer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddLayer.Image = ((System.Drawing.Image)(resources.GetObject("btnAddLayer.Image")));
            this.btnAddLayer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddLayer.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btnAddLayer.Name = "btnAddLayer";
            this.btnAddLayer.Size = new System.Drawing.Size(23, 24);
            this.btnAddLayer.ToolTipText = "Add layer";
            this.btnAddLayer.Click += new System.EventHandler(this.btnAddLayer_Click);
            // 
            // btnDeleteLayer
            // 
            this.btnDeleteLayer.AutoSize = false;
            this.btnDeleteLayer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteLayer.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteLayer.Image")));
            this.btnDeleteLayer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteLayer.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btnDeleteLayer.Name = "btnDeleteLayer";
            this.btnDeleteLayer.Size = new System.Drawing.Size(23, 24);
            this.btnDeleteLayer.ToolTipText = "Delete selected layer";
            this.btnDeleteLayer.Click += new System.EventHandler(this.btnDeleteLayer_Click);
            // 
            // btnMoveLayerUp
            // 
            this.btnMoveLayerUp.AutoSize = false;
            this.btnMoveLayerUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveLayerUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLayerUp.Image")));
            this.btnMoveLayerUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveLayerUp.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btnMoveLayerUp.Name = "btnMoveLayerUp";
            this.btnMoveLayerUp.Size = new System.Drawing.Size(23, 24);
            this.btnMoveLayerUp.ToolTipText = "Move selected layer up one";
            this.btnMoveLayerUp.Click += new System.EventHandler(this.btnMoveLayerUp_Click);
            // 
            // btnMoveLayerDown
            // 
            this.btnMoveLayerDown.AutoSize = false;
            this.btnMoveLayerDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMoveLayerDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLayerDown.Image")));
            this.btnMoveLayerDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveLayerDown.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btnMoveLayerDown.Name = "btnMoveLayerDown";
            this.btnMoveLayerDown.Size = new System.Drawing.Size(23, 24);
            this.btnMoveLayerDown.ToolTipText = "Move selected layer down one";
            this.btnMoveLayerDown.Click += new System.EventHandler(this.btnMoveLayerDown_Click);
            // 
            // btnLayerVisible
            // 
            this.btnLayerVisible.AutoSize = false;
            this.btnLayerVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLayerVisible.Image = ((System.Drawing.Image)(resources.GetObject("btnLayerVisible.Image")));
            this.btnLayerVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLayerVisible.Name = "btnLayerVisible";
            this.btnLayerVisible.Size = new System.Drawing.Size(23, 24);
            this.btnLayerVisible.ToolTipText = "Toggle layer visiblity";
            this.btnLayerVisible.Click += new System.EventHandler(this.btnLayerVisible_Click);
            // 
            // btnLayerLocked
            // 
            this.btnLayerLocked.AutoSize = false;
            this.btnLayerLocked.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLayerLocked.Image = ((System.Drawing.Image)(resources.GetObject("btnLayerLocked.Image")));
            this.btnLayerLocked.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLayerLocked.Name = "btnLayerLocked";
            this.btnLayerLocked.Size = new System.Drawing.Size(23, 24);
            this.btnLayerLocked.ToolTipText = "Toggle layer lock status";
            this.btnLayerLocked.Click += new System.EventHandler(this.btnLayerLocked_Click);
            // 
            // btnOnionSkin
            // 
            this.btnOnionSkin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOnionSkin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNone,
            this.toolStripSeparator4,
            this.btnOnionSkinLayer,
            this.btnOnionSkinAll});
            this.btnOnionSkin.Image = ((System.Drawing.Image)(resources.GetObject("btnOnionSkin.Image")));
            this.btnOnionSkin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOnionSkin.Name = "btnOnionSkin";
            this.btnOnionSkin.Size = new System.Drawing.Size(32, 24);
            this.btnOnionSkin.Text = "toolStripButton1";
            // 
            // btnNone
            // 
            this.btnNone.Name = "btnNone";
            this.btnNone.Size = new System.Drawing.Size(150, 22);
            this.btnNone.Text = "None";
            this.btnNone.Click += new System.EventHandler(this.btnNone_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(147, 6);
            // 
            // btnOnionSkinLayer
            // 
            this.btnOnionSkinLayer.Name = "btnOnionSkinLayer";
            this.btnOnionSkinLayer.Size = new System.Drawing.Size(150, 22);
            this.btnOnionSkinLayer.Text = "Loaded Layer";
            this.btnOnionSkinLayer.Click += new System.EventHandler(this.btnOnionSkinLayer_Click);
            // 
            // btnOnionSkinAll
            // 
            this.btnOnionSkinAll.Name = "btnOnionSkinAll";
            this.btnOnionSkinAll.Size = new System.Drawing.Size(150, 22);
            this.btnOnionSkinAll.Text = "All Layers";
            this.btnOnionSkinAll.Click += new System.EventHandler(this.btnOnionSkinAll_Click);
            // 
            // contextMenuFrames
            // 
            this.contextMenuFrames.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLoad,
            this.toolStripSeparator1,
            this.mnuDuplicate,
            this.toolStripSeparator2,
            this.mnuInsert,
            this.mnuDelete,
            this.toolStripSeparator3,
            this.mnuShift});
            this.contextMenuFrames.Name = "contextMenuFrames";
            this.contextMenuFrames.Size = new System.Drawing.Size(153, 154);
            this.contextMenuFrames.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuFrames_Opening);
            // 
            // mnuLoad
            // 
            this.mnuLoad.Name = "mnuLoad";
            this.mnuLoad.Size = new System.Drawing.Size(152, 22);
            this.mnuLoad.Text = "Load";
            this.mnuLoad.Click += new System.EventHandler(this.mnuLoad_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuDuplicate
            // 
            this.mnuDuplicate.Name = "mnuDuplicate";
            this.mnuDuplicate.Size = new System.Drawing.Size(152, 22);
            this.mnuDuplicate.Text = "Duplicate";
            this.mnuDuplicate.Click += new System.EventHandler(this.mnuDuplicate_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuInsert
            // 
            this.mnuInsert.Name = "mnuInsert";
            this.mnuInsert.Size = new System.Drawing.Size(152, 22);
            this.mnuInsert.Text = "Insert";
            this.mnuInsert.Click += new System.EventHandler(this.mnuInsert_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(152, 22);
            this.mnuDelete.Text = "Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuShift
            // 
            this.mnuShift.Name = "mnuShift";
            this.mnuShift.Size = new System.Drawing.Size(152, 22);
            this.mnuShift.Text = "Shift";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitMain, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.timeRuler, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(650, 318);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // layersPanel
            // 
            this.layersPanel.BackColor = System.Drawing.Color.White;
            this.layersPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layersPanel.Location = new System.Drawing.Point(0, 0);
            this.layersPanel.Name = "layersPanel";
            this.layersPanel.Size = new System.Drawing.Size(208, 265);
            this.layersPanel.TabIndex = 3;
            this.layersPanel.Text = "itemPanel2";
            // 
            // framesPanel
            // 
            this.framesPanel.BackColor = System.Drawing.Color.White;
            this.framesPanel.ContextMenuStrip = this.contextMenuFrames;
            this.framesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.framesPanel.Location = new System.Drawing.Point(0, 0);
            this.framesPanel.Name = "framesPanel";
            this.framesPanel.Size = new System.Drawing.Size(432, 292);
            this.framesPanel.TabIndex = 0;
            this.framesPanel.Text = "itemPanel1";
            // 
            // timeRuler
            // 
            this.timeRuler.Dock = System.Windows.Forms.DockStyle.Top;
            this.timeRuler.Location = new System.Drawing.Point(3, 3);
            this.timeRuler.MaximumSize = new System.Drawing.Size(0, 20);
            this.timeRuler.MinimumSize = new System.Drawing.Size(0, 20);
            this.timeRuler.Name = "timeRuler";
            this.timeRuler.Size = new System.Drawing.Size(644, 20);
            this.timeRuler.TabIndex = 1;
            this.timeRuler.SelectionChange += new System.EventHandler(this.timeRuler_SelectionChange);
            // 
            // Timeline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Timeline";
            this.Size = new System.Drawing.Size(650, 318);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel1.PerformLayout();
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.toolStripLayers.ResumeLayout(false);
            this.toolStripLayers.PerformLayout();
            this.contextMenuFrames.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitMain;
        private TimeRuler timeRuler;
        private System.Windows.Forms.ToolStrip toolStripLayers;
        private System.Windows.Forms.ToolStripButton btnAddLayer;
        private System.Windows.Forms.ToolStripButton btnDeleteLayer;
        private System.Windows.Forms.ToolStripButton btnMoveLayerUp;
        private System.Windows.Forms.ToolStripButton btnMoveLayerDown;
        private System.Windows.Forms.ToolStripButton btnLayerVisible;
        private System.Windows.Forms.ToolStripButton btnLayerLocked;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ItemPanel framesPanel;
        private ItemPanel layersPanel;
        private System.Windows.Forms.ContextMenuStrip contextMenuFrames;
        private System.Windows.Forms.ToolStripMenuItem mnuLoad;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripMenuItem mnuInsert;
        private System.Windows.Forms.ToolStripSplitButton btnOnionSkin;
        private System.Windows.Forms.ToolStripMenuItem btnOnionSkinLayer;
        private System.Windows.Forms.ToolStripMenuItem btnOnionSkinAll;
        private System.Windows.Forms.ToolStripMenuItem mnuDuplicate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuShift;
        private System.Windows.Forms.ToolStripMenuItem btnNone;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
