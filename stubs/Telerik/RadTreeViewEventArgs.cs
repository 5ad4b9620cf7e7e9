// Stand-in for Telerik's RadTreeViewEventArgs: the node an event of RadTreeView is about.
using System;

namespace Telerik.WinControls.UI
{
    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node)
        {
            Node = node;
        }

        public RadTreeNode Node { get; }
    }
}
