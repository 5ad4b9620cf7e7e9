// Stand-in for Telerik's RadTreeNodeCollection: the nodes of a tree or node, hidden ones included; the visible ones are mirrored into the WinForms tree.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI.Data
{
    public class RadTreeNodeCollection : IEnumerable<RadTreeNode>
    {
        private readonly List<RadTreeNode> items = new List<RadTreeNode>();
        private readonly TreeNodeCollection shown;

        internal RadTreeNodeCollection(RadTreeNode ownerNode, RadTreeView view, TreeNodeCollection shown)
        {
            OwnerNode = ownerNode;
            View = view;
            this.shown = shown;
        }

        /// <summary>The node whose children these are; null for the root nodes of a tree.</summary>
        internal RadTreeNode OwnerNode { get; }

        /// <summary>The tree whose root nodes these are; null for a node's children.</summary>
        internal RadTreeView View { get; }

        public int Count
        {
            get { return items.Count; }
        }

        public RadTreeNode this[int index]
        {
            get { return items[index]; }
        }

        public void Add(RadTreeNode node)
        {
            items.Add(node);
            node.Owner = this;
            if (node.Visible)
            {
                shown.Add(node);
            }
        }

        /// <summary>Adds a new node with the given text and returns it.</summary>
        public RadTreeNode Add(string text)
        {
            RadTreeNode node = new RadTreeNode(text);
            Add(node);
            return node;
        }

        public void Clear()
        {
            foreach (RadTreeNode node in items)
            {
                node.Owner = null;
            }
            items.Clear();
            shown.Clear();
        }

        /// <summary>Puts a node that became visible back in its place among the shown ones, or takes a hidden one out.</summary>
        internal void ShowOrHide(RadTreeNode node)
        {
            if (!node.Visible)
            {
                shown.Remove(node);
                return;
            }
            int index = 0;
            foreach (RadTreeNode item in items)
            {
                if (item == node)
                {
                    break;
                }
                if (item.Visible)
                {
                    index++;
                }
            }
            shown.Insert(index, node);
        }

        public IEnumerator<RadTreeNode> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
