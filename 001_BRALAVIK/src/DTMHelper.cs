using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;

namespace BRALAVIK
{
    /// <summary>
    /// Shared data of the views: the always-view and SV items of the view initialised last, and
    /// the navigation tree of a view.
    /// </summary>
    internal static class DTMHelper
    {
        /// <summary>
        /// Set by each view's Init; the view initialised last wins.
        /// </summary>
        internal static IAlwaysView objAlwaysView;
        internal static DTGSVItems objSvItems;

        /// <summary>
        /// Fills a view's navigation tree: one root node named after the view, with the view's
        /// page under it. The caller sets the root's text afterwards.
        /// </summary>
        /// <param name="radTreeView">The view's navigation tree; its nodes are replaced.</param>
        /// <param name="strViewName">The view name, e.g. "Calibration"; its upper-case form is the
        /// resource id of the page text.</param>
        internal static void MakeTree(ref RadTreeView radTreeView, string strViewName)
        {
            radTreeView.Nodes.Clear();
            RadTreeNode rootNode = new RadTreeNode(strViewName);
            rootNode.Name = strViewName;
            string strPageText = strViewName.ToUpperInvariant();
            if (objAlwaysView != null)
            {
                strPageText = objAlwaysView.LoadResString(strPageText);
            }
            RadTreeNode pageNode = new RadTreeNode(strPageText);
            pageNode.Name = strViewName.ToUpperInvariant();
            rootNode.Nodes.Add(pageNode);
            radTreeView.Nodes.Add(rootNode);
        }
    }
}
