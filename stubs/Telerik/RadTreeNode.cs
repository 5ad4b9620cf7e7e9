// Stand-in for Telerik's RadTreeNode: a WinForms TreeNode that can be hidden, has a check state of its own and finds its ancestors by depth.
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public class RadTreeNode : TreeNode
    {
        private readonly RadTreeNodeCollection nodes;
        private bool isChecked;
        private bool visible = true;
        private bool showCheckBox = true;

        /// <summary>The collection holding this node, or null while it is not in one.</summary>
        internal RadTreeNodeCollection Owner;

        public RadTreeNode(string text) : base(text)
        {
            nodes = new RadTreeNodeCollection(this, null, base.Nodes);
        }

        /// <summary>The child nodes, hidden ones included.</summary>
        public new RadTreeNodeCollection Nodes
        {
            get { return nodes; }
        }

        internal RadTreeNode ParentNode
        {
            get { return Owner?.OwnerNode; }
        }

        /// <summary>The tree view the node belongs to, even while the node is hidden.</summary>
        internal RadTreeView RadView
        {
            get
            {
                RadTreeNode root = this;
                while (root.ParentNode != null)
                {
                    root = root.ParentNode;
                }
                return root.Owner?.View;
            }
        }

        /// <summary>0 for a root node, one more for each parent.</summary>
        public new int Level
        {
            get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
        }

        /// <summary>The ancestor (or the node itself) at the given depth, or null if there is none.</summary>
        public RadTreeNode GetParentByDepth(int depth)
        {
            RadTreeNode node = this;
            while (node != null && node.Level > depth)
            {
                node = node.ParentNode;
            }
            return node != null && node.Level == depth ? node : null;
        }

        /// <summary>A hidden node stays in its parent's Nodes but is not shown.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                {
                    return;
                }
                visible = value;
                Owner?.ShowOrHide(this);
            }
        }

        public new bool Checked
        {
            get { return isChecked; }
            set { SetChecked(value, true, true); }
        }

        /// <summary>A node without a check box takes no part in checking.</summary>
        public bool ShowCheckBox
        {
            get { return showCheckBox; }
            set { showCheckBox = value; }
        }

        public Font Font
        {
            get { return NodeFont ?? RadView?.Font ?? Control.DefaultFont; }
            set { NodeFont = value; }
        }

        public bool Selected
        {
            get { return IsSelected; }
            set
            {
                TreeView view = base.TreeView;
                if (view == null)
                {
                    return;
                }
                if (value)
                {
                    view.SelectedNode = this;
                }
                else if (view.SelectedNode == this)
                {
                    view.SelectedNode = null;
                }
            }
        }

        /// <summary>
        /// Sets the state, shows it in the check box and raises NodeCheckedChanged. In TriStateMode the
        /// children follow (toDescendants) and then the parent is checked exactly when all its children are (toParent).
        /// </summary>
        private void SetChecked(bool value, bool toDescendants, bool toParent)
        {
            if (isChecked == value)
            {
                return;
            }
            isChecked = value;
            base.Checked = value;
            RadTreeView view = RadView;
            view?.OnNodeCheckedChanged(this);
            if (view == null || !view.TriStateMode)
            {
                return;
            }
            if (toDescendants)
            {
                foreach (RadTreeNode child in nodes)
                {
                    if (child.ShowCheckBox)
                    {
                        child.SetChecked(value, true, false);
                    }
                }
            }
            if (toParent)
            {
                ParentNode?.CheckFromChildren();
            }
        }

        private void CheckFromChildren()
        {
            bool any = false;
            bool all = true;
            foreach (RadTreeNode child in nodes)
            {
                if (child.ShowCheckBox)
                {
                    any = true;
                    all &= child.isChecked;
                }
            }
            if (any)
            {
                SetChecked(all, false, true);
            }
        }
    }
}
