// Stand-in for Telerik's RadTreeView: a WinForms TreeView with the tree's node collection, check propagation and NodeCheckedChanged.
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public class RadTreeView : TreeView, ISupportInitialize
    {
        public delegate void TreeViewEventHandler(object sender, RadTreeViewEventArgs e);

        /// <summary>Raised whenever a node's Checked changes, by the user or by code.</summary>
        public event TreeViewEventHandler NodeCheckedChanged;

        private readonly RadTreeNodeCollection nodes;

        public RadTreeView()
        {
            // The designers give the tree a transparent back colour.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            nodes = new RadTreeNodeCollection(null, this, base.Nodes);
        }

        /// <summary>The root nodes, hidden ones included.</summary>
        public new RadTreeNodeCollection Nodes
        {
            get { return nodes; }
        }

        /// <summary>Checking a node checks or clears its children; a parent is checked when all its children are.</summary>
        public bool TriStateMode { get; set; }

        public bool ShowExpandCollapse
        {
            get { return ShowPlusMinus; }
            set { ShowPlusMinus = value; }
        }

        public bool ShowItemToolTips
        {
            get { return ShowNodeToolTips; }
            set { ShowNodeToolTips = value; }
        }

        /// <summary>Kept only: this tree has no built-in context menu.</summary>
        public bool AllowDefaultContextMenu { get; set; }

        /// <summary>Kept only: there are no themes.</summary>
        public string ThemeName { get; set; }

        /// <summary>Kept only: all nodes are added by code, none are loaded later.</summary>
        public bool LoadOnDemand { get; set; }

        void ISupportInitialize.BeginInit()
        {
            BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            EndUpdate();
        }

        internal void OnNodeCheckedChanged(RadTreeNode node)
        {
            NodeCheckedChanged?.Invoke(this, new RadTreeViewEventArgs(node));
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            // A node without a check box cannot be checked by the user.
            RadTreeNode node = e.Node as RadTreeNode;
            if (node != null && !node.ShowCheckBox && e.Action != TreeViewAction.Unknown)
            {
                e.Cancel = true;
            }
            base.OnBeforeCheck(e);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            // A click on a check box: take the box's state into the node.
            RadTreeNode node = e.Node as RadTreeNode;
            if (node != null && node.Checked != e.Node.Checked)
            {
                node.Checked = e.Node.Checked;
            }
        }
    }
}
