using System;
using System.Windows.Forms;
using SelsaRo;

namespace TELVELOR
{
    /// <summary>
    /// Represents the Shape Navigator Dialog form.
    /// </summary>
    public partial class FormShapeNav : Form
    {
        public FormShapeNav()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Assigning through the property fills the tree at once.
        /// </summary>
        public FormShapeNav(Frame frame)
        {
            InitializeComponent();
            WorkingFrame = frame;
        }

        private Frame frame;
        /// <summary>
        /// Gets or sets the working frame containing the objects to navigate.
        /// </summary>
        /// <value>
        /// The working frame.
        /// </value>
        public Frame WorkingFrame
        {
            get { return frame; }
            set
            {
                // Every assignment rebuilds the tree. Assigning null leaves it empty.
                frame = value;
                LoadObjects();
            }
        }

        #region Events

        /// <summary>
        /// Raised when the selection of the treeview changes.
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// Raised when the text being edited by the TreeView is changed.
        /// </summary>
        public event EventHandler ObjectNameChanged;

        #endregion

        #region Functions

        /// <summary>
        /// Populates the nodes/treeview based on the working frame structure.
        /// </summary>
        private void LoadObjects()
        {
            // Cleared first so that reassigning a frame does not add the old nodes a second time.
            treeObjects.Nodes.Clear();

            if (frame != null)
            {
                for (int i = 0; i < frame.XObjects.Count; i++)
                    CreateNodes(treeObjects.Nodes, frame.XObjects[i]);
            }
        }

        /// <summary>
        /// Creates the nodes recursively.
        /// </summary>
        /// <param name="nodes">The nodes.</param>
        /// <param name="obj">The object to use for the current node.</param>
        private void CreateNodes(TreeNodeCollection nodes, XObject obj)
        {
            // Each node carries the object's name and the object itself. Recursion goes as deep as
            // the groups are nested.
            TreeNode newnode = new TreeNode();
            newnode.Text = obj.Name;
            newnode.Tag = obj;
            nodes.Add(newnode);

            // Only objects whose Type is Group are cast and descended into, so Type must agree
            // with the runtime class.
            if (obj.Type == XObjectType.Group)
            {
                XGroup group = (XGroup)obj;

                for (int i = 0; i < group.Children.Count; i++)
                    CreateNodes(newnode.Nodes, group.Children[i]);
            }
        }

        /// <summary>
        /// Raises the SelectionChanged event.
        /// </summary>
        private void OnSelectionChange()
        {
            // The args name the selected node's object and its index among its siblings.
            ShapeNavEventArgs e = new ShapeNavEventArgs();
            e.ObjectName = treeObjects.SelectedNode.Text;
            e.AffectedObject = (XObject)treeObjects.SelectedNode.Tag;
            e.Index = treeObjects.SelectedNode.Index;

            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }


        /// <summary>
        /// Raises the ObjectNameChanged event.
        /// </summary>
        /// <param name="name">The new name of the currently selected object.</param>
        private void OnObjectNameChange(string name)
        {
            ShapeNavEventArgs e = new ShapeNavEventArgs();
            e.ObjectName = name;

            if (ObjectNameChanged != null)
                ObjectNameChanged(this, e);
        }

        #endregion

        #region Handlers

        private void treeObjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            OnSelectionChange();
        }

        private void treeObjects_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // TreeView sets Label to null when an edit is cancelled or left unchanged. That null
            // is passed on as ObjectName.
            OnObjectNameChange(e.Label);
        }

        #endregion
    }

    /// <summary>
    /// Represents the EventArgs class for the ShapeNavigator object name change.
    /// </summary>
    public class ShapeNavEventArgs : EventArgs
    {
        /// <summary>
        /// Empty unless a name is assigned. It may still be set to null.
        /// </summary>
        private string objName = string.Empty;
        /// <summary>
        /// Gets or sets the new name of the object.
        /// </summary>
        /// <value>
        /// The name of the object.
        /// </value>
        public string ObjectName
        {
            get { return objName; }
            set { objName = value; }
        }

        private XObject affectedObj;
        /// <summary>
        /// Gets or sets the affected XObject.
        /// </summary>
        /// <value>
        /// The affected XObject.
        /// </value>
        public XObject AffectedObject
        {
            get { return affectedObj; }
            set { affectedObj = value; }
        }

        private int index;
        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        /// <value>
        /// The index.
        /// </value>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
    }
}
